/*
 * Template selector that gives HeaderedContentControl items the Fixed template and every other
 * item, null included, the Scrollable template. Both templates are plain settable properties and
 * stay null unless assigned.
 */
using System;

using System.Windows;
using System.Windows.Controls;

using Dalsavik.Presentation;
using Dalsavik.Windows.UI.Controls;

namespace Dalsavik.Windows.UI.Pages
{
    public class TabTemplateSelector : DataTemplateSelector
    {
        public DataTemplate Fixed { get; set; }
        public DataTemplate Scrollable { get; set; }

        public override DataTemplate SelectTemplate(Object item, DependencyObject container)
        {
            if (item is HeaderedContentControl)
            {
                return Fixed;
            }
            return Scrollable;
        }
    }
}
