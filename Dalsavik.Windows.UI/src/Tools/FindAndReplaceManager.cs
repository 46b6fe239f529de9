/*
 * Walks the logical tree of a flow document down to its runs and rewrites each run's text in
 * place. Replace gathers the runs first, then scans each run left to right under the case and
 * whole-word options, and assigns the text back only when it changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;

namespace Dalsavik.Windows.UI.Tools
{
    /// <summary>
    /// Replaces text in the runs of a flow document. A match must lie within one run, so the
    /// formatting around it is kept.
    /// </summary>
    public class FindAndReplaceManager
    {
        private readonly FlowDocument m_document;

        public FindAndReplaceManager(FlowDocument document)
        {
            m_document = document;
        }

        public void Replace(string input, string replacement, FindOptions options)
        {
            var comparison = (options & FindOptions.MatchCase) != 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            // ToList collects every run before any text is assigned, so changing run text cannot
            // disturb the tree walk.
            foreach (var run in Runs(m_document).ToList())
            {
                string text = run.Text;
                int i = 0;
                while ((i = text.IndexOf(input, i, comparison)) >= 0)
                {
                    if ((options & FindOptions.MatchWholeWord) != 0 && !IsWholeWord(text, i, input.Length))
                    {
                        // A match that touches a letter or digit is left alone, and scanning goes
                        // on after it.
                        i += input.Length;
                        continue;
                    }
                    text = text.Substring(0, i) + replacement + text.Substring(i + input.Length);
                    // Scanning resumes after the inserted text, so a replacement containing the
                    // input is not replaced again: "a" to "aa" on "ab" gives "aab".
                    i += replacement.Length;
                }
                if (text != run.Text)
                    run.Text = text;
            }
        }

        private static bool IsWholeWord(string text, int start, int length)
        {
            int end = start + length;
            // The start and end of the run text count as word boundaries.
            return (start == 0 || !char.IsLetterOrDigit(text[start - 1]))
                && (end == text.Length || !char.IsLetterOrDigit(text[end]));
        }

        private static IEnumerable<Run> Runs(DependencyObject parent)
        {
            foreach (var child in LogicalTreeHelper.GetChildren(parent).OfType<DependencyObject>())
            {
                var run = child as Run;
                if (run != null)
                    yield return run;
                else
                    foreach (var inner in Runs(child))
                        yield return inner;
            }
        }
    }
}
