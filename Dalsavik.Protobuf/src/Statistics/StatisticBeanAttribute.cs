using System;

namespace Dalsavik.IM.Engine.Statistics
{
    /// <summary>
    /// Names a class whose [Statistic] properties make up one group of statistics.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class StatisticBeanAttribute : Attribute
    {
        public StatisticBeanAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
