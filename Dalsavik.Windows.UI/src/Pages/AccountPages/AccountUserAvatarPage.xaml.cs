/*
 * Code-behind for the avatar editing page. The user picks an image file, which becomes the view
 * model's AvatarPreview and gets a square cropping adorner. The cropped bitmap is written to
 * ImgSrc at creation and again on every CropChanged event. ShowUploadImage(false) hides the
 * preview and tears the adorner down, and it runs before every new pick and on apply or cancel.
 * Apply and cancel both navigate to a fresh AccountUserDetailPage, and cancel also restores the
 * avatar from the profile model.
 */
using System.Windows.Media.Effects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;
using System.Xml.XPath;
using Dalsavik.Windows.Common;
using Dalsavik.Presentation;
using Dalsavik.Presentation.Tools;
using Dalsavik.Windows.UI.Adorners;
using Dalsavik.Presentation.ViewModel;
using System.Windows.Media.Imaging;


namespace Dalsavik.Windows.UI.Pages.AccountPages
{
    public partial class AccountUserAvatarPage : Page, System.ComponentModel.INotifyPropertyChanged
    {
        #region NotifyBaseCode

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private void RaisePropertyChanged(string name)
        {
            if(this.PropertyChanged!=null)
            {
                this.PropertyChanged(this,new System.ComponentModel.PropertyChangedEventArgs(name));
            }            
        }
        #endregion

        #region data affectation        
        /// <summary>
        /// A shared mask fill for the area outside the crop: black at alpha 110 of 255, so it is
        /// semi-transparent. It is frozen, which makes it immutable.
        /// </summary>
        private readonly SolidColorBrush m_cropBrush;
        private ProfileEditorViewModel m_data;
        /// <summary>
        /// Holds the single live adorner. KillAdorner unhooks it and clears it, and SetCrop
        /// replaces it.
        /// </summary>
        private CroppingAdorner m_cropAdorner;


        public AccountUserAvatarPage()
        {
            InitializeComponent();
            // This runs before m_cropBrush is set. That causes no problem, because the hide path
            // only touches the panels and a still-null adorner.
            ShowUploadImage(false);

            m_cropBrush = new SolidColorBrush(Color.FromArgb(110, 0, 0, 0));
            m_cropBrush.Freeze();
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(AccountUserAvatarPage_DataContextChanged);
        }

        private void AccountUserAvatarPage_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Becomes null when the DataContext is not a ProfileEditorViewModel. The handlers
            // below dereference m_data without a check, so they need that view model to be in
            // place.
            m_data = DataContext as ProfileEditorViewModel;
        }
        #endregion

        #region public methods

        private void ImageDefPanel_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.pickImage();
        }


        private void BtnLoadImage_Click(object sender, RoutedEventArgs e)
        {
            this.pickImage();
        }

        private void pickImage()
        {
            // Clears any previous preview and adorner before the dialog opens, so a cancelled pick
            // leaves the page with nothing shown.
            this.ShowUploadImage(false);
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Filter = "Images|*.jpg;*.png;*.bmp";
            bool? result = dlg.ShowDialog();
            // ShowDialog returns a nullable bool. Only true, meaning a file was chosen, continues;
            // false and null are both treated as a cancel.
            if (result == true)
            {
                this.CropImage(new Uri(dlg.FileName)); 
                
            }
        }

        /// <summary>
        /// Loads the chosen file as the preview, reveals the preview panel, then schedules the
        /// cropper.
        /// </summary>
        private void CropImage(Uri uri)
        {
            m_data.AvatarPreview = new BitmapImage(uri);
            this.ShowUploadImage(true);
            SetCrop();
        }
        /// <summary>
        /// For a remote image the cropper is only set up once DownloadCompleted fires, because the
        /// bitmap has no size before then.
        /// </summary>
        private void DownloadAndCropImage(System.Uri uri)
        {
            m_data.AvatarPreview = new BitmapImage(uri);
            m_data.AvatarPreview.DownloadCompleted += new EventHandler(AvatarPreview_DownloadCompleted);
            this.ShowUploadImage(true);
        }

        void AvatarPreview_DownloadCompleted(object sender, EventArgs e)
        {
            SetCrop();
        }

        private void SetCrop()
        {
            // The adorner setup runs through DelayTask.Execute with 200 rather than inline. The
            // sizing below reads ImagePrev's ActualWidth and ActualHeight, which WPF only fills in
            // after layout.
            DelayTask.Execute(delegate
            {
                AdornerLayer aal = AdornerLayer.GetAdornerLayer(ImagePrev);

                // Size the control based on the minimum of the width and height of the
                // avatar's source to maximize the size of the resizable control
                double size = Math.Min(ImagePrev.ActualWidth, ImagePrev.ActualHeight);


                // Centres the square on the preview. For example, with a 300×200 preview the size
                // is 200 and the rect is (50, 0, 200, 200).
                m_cropAdorner = new CroppingAdorner(ImagePrev, new Rect(
                    (ImagePrev.ActualWidth - size) / 2,
                    (ImagePrev.ActualHeight - size) / 2,
                    size,
                    size));

                m_cropAdorner.Fill = m_cropBrush;

                aal.Add(m_cropAdorner);
                // Publishes an initial crop straight away, so ImgSrc holds a value even if the
                // user never moves the cropper.
                m_data.ImgSrc = m_cropAdorner.BpsCrop();
                this.m_cropAdorner.CropChanged += new RoutedEventHandler(m_CropAdorner_CropChanged);
            }, 200);
        }

        private void KillAdorner()
        {
            if (m_cropAdorner != null)
            {
                // Removing with a new delegate works, because delegates to the same method on the
                // same instance compare equal.
                m_cropAdorner.CropChanged -= new RoutedEventHandler(m_CropAdorner_CropChanged);

                AdornerLayer aal = AdornerLayer.GetAdornerLayer(ImagePrev);
                aal.Remove(m_cropAdorner);
                m_cropAdorner = null;
            }
        }

        /// <summary>
        /// Recomputes ImgSrc from whichever adorner raised the event. Any sender that is not a
        /// CroppingAdorner is ignored.
        /// </summary>
        void m_CropAdorner_CropChanged(object sender, RoutedEventArgs e)
        {
            CroppingAdorner adorner = sender as CroppingAdorner;
            if (adorner != null)
            {
                m_data.ImgSrc = adorner.BpsCrop();
            }
        }


#endregion

#region private methods

        private void BtnApplyLoadImage_Click(object sender, RoutedEventArgs e)
        {
            // Hiding also removes the adorner. ImgSrc keeps the last crop that was produced.
            this.ShowUploadImage(false);
            this.NavigationService.Navigate(new AccountUserDetailPage());
        }
        private void BtnCancelLoadImage_Click(object sender, RoutedEventArgs e)
        {
            // Resets the displayed avatar from the profile model's stored Avatar URI and drops the
            // cropped image before CancelAvatar runs.
            m_data.Avatar = new BitmapImage(m_data.ProfileModel.Avatar);
            m_data.ImgSrc = null;
            this.ShowUploadImage(false);
            m_data.CancelAvatar(); 
            this.NavigationService.Navigate(new AccountUserDetailPage());
        }

        /// <summary>
        /// Toggles the preview UI together with the Set button.
        /// </summary>
        private void ShowUploadImage(bool show)
        {
            if (show)
            {
                ImagePrevPanel.Visibility = System.Windows.Visibility.Visible;
                HelpCropText.Visibility = System.Windows.Visibility.Visible;
                BtnSetImage.IsEnabled = true;
            }
            else
            {
                // The preview panel is Hidden, so it keeps its layout space, while the help text
                // is Collapsed and releases its space. Hiding also removes the crop adorner.
                ImagePrevPanel.Visibility = System.Windows.Visibility.Hidden;
                HelpCropText.Visibility = System.Windows.Visibility.Collapsed;
                BtnSetImage.IsEnabled = false;
                KillAdorner();                
            }
        }


#endregion

    }
}
