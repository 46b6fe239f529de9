/*
 * Settings tab that hosts the audio control and passes apply and cancel down to it before the base
 * tab does its own handling.
 */
namespace Dalsavik.Windows.UI.Pages {
    using Dalsavik.Windows.UI.Controls;

    /// <summary>
    /// Logique d'interaction pour AudioSettingsTab.xaml
    /// </summary>
    public partial class AudioSettingsTab : InteractiveTabItem {
        public AudioSettingsTab() {
            InitializeComponent();
        }

        public override void OnApply(){
            AudioCtrl.OnApply();
            base.OnApply();
        }

        public override void OnCancel() {
            AudioCtrl.OnCancel();
            base.OnCancel();
        }
    }
}
