using System;
using System.Windows;

namespace Dalsavik.Windows.UI.Tools
{
    /// <summary>
    /// represents Find options for the Editor Find action.
    /// </summary>
    [Flags]
    public enum FindOptions
    {
        /// <summary>
        /// No option for the Find action.
        /// </summary>
        None = 0x0000,

        /// <summary>
        /// the search is case sensitive.
        /// </summary>
        MatchCase = 0x0001,

        /// <summary>
        /// the search will only return whole words results.
        /// </summary>
        MatchWholeWord = 0x0002,
    }
}
