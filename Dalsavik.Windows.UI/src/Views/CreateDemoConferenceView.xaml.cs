/*
 * A view built on DalsavikPage whose content comes entirely from its XAML. The extra constructor
 * accepts a parameter only to chain to the default one.
 */
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Windows;
using Dalsavik.Windows.UI;
using Dalsavik.Windows.UI.Controls;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Windows.UI.Views
{
    /// <summary>
    /// Interaction logic for CreateDemoConferenceView.xaml
    /// </summary>
    public partial class CreateDemoConferenceView
        : DalsavikPage
    {
        /// <summary>
        /// The parameter is ignored. A call with no arguments binds to the parameterless
        /// constructor, because C# prefers the overload without optional parameters.
        /// </summary>
        public CreateDemoConferenceView(object parm = null)
            : this()
        {
        }

        public CreateDemoConferenceView()
        {
            InitializeComponent();
        }

        #region Implementation
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }

        #endregion

    }
}
