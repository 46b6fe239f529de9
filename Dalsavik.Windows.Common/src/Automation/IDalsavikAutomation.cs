using System;

namespace Dalsavik.Windows.Common.Automation
{
    /// <summary>
    /// A scripted task run on the client; Terminated reports whether it succeeded.
    /// </summary>
    public interface IDalsavikAutomation
    {
        void Execute();

        Action<bool> Terminated { get; set; }
    }
}
