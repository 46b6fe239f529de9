/*
 * Social shortcuts user control; its code-behind only builds the layout declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;



namespace Dalsavik.Windows.UI.ViewsControls
{
    /// <summary>
    /// Logique d'interaction pour SocialShortCuts.xaml
    /// </summary>
    public partial class SocialShortCuts : UserControl
    {
        public SocialShortCuts()
        {
            
            InitializeComponent();
        
 
        }

       

    }
}
