using System;

namespace Dalsavik.IM.Engine.Statistics
{
    /// <summary>
    /// Names a property read as one statistic of its [StatisticBean] class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class StatisticAttribute : Attribute
    {
        public StatisticAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
