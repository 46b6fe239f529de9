using System;
using System.Windows.Media.Imaging;
using Dalsavik.Presentation.Data;

namespace Dalsavik.Presentation.ViewModel
{
    /// <summary>
    /// Edits a copy of the signed-in user's profile for the account settings: the fields and the cropped
    /// avatar reach ProfileModel only on ApplyChanges, and ReLoad drops the edits.
    /// </summary>
    public class ProfileEditorViewModel : DisposableViewModelBase
    {
        public ProfileEditorViewModel(ProfileViewModel profile)
        {
            ProfileModel = profile;
        }

        /// <summary>
        /// The profile itself, which saves to the server.
        /// </summary>
        public ProfileViewModel ProfileModel { get; private set; }

        public const string ProfilePropertyName = "Profile";
        private ProfileInfos m_Profile;
        /// <summary>
        /// The copy the page edits, taken by ReLoad.
        /// </summary>
        public ProfileInfos Profile
        {
            get { return m_Profile; }
            private set
            {
                m_Profile = value;
                RaisePropertyChanged(ProfilePropertyName);
            }
        }

        public const string AvatarPropertyName = "Avatar";
        private BitmapSource m_Avatar;
        /// <summary>
        /// The avatar shown: the stored one, or the crop once it is chosen.
        /// </summary>
        public BitmapSource Avatar
        {
            get { return m_Avatar; }
            set
            {
                m_Avatar = value;
                RaisePropertyChanged(AvatarPropertyName);
            }
        }

        public const string AvatarPreviewPropertyName = "AvatarPreview";
        private BitmapImage m_AvatarPreview;
        /// <summary>
        /// The whole picked image, which the page crops.
        /// </summary>
        public BitmapImage AvatarPreview
        {
            get { return m_AvatarPreview; }
            set
            {
                m_AvatarPreview = value;
                RaisePropertyChanged(AvatarPreviewPropertyName);
            }
        }

        public const string ImgSrcPropertyName = "ImgSrc";
        private BitmapSource m_ImgSrc;
        /// <summary>
        /// The cropped avatar waiting for ApplyChanges; null when the avatar is not changed.
        /// </summary>
        public BitmapSource ImgSrc
        {
            get { return m_ImgSrc; }
            set
            {
                m_ImgSrc = value;
                if (value != null)
                {
                    Avatar = value;
                }
                RaisePropertyChanged(ImgSrcPropertyName);
            }
        }

        /// <summary>
        /// Takes a fresh copy of the profile and its avatar, dropping unapplied edits.
        /// </summary>
        public void ReLoad()
        {
            Profile = ProfileModel.CloneProfileInfos();
            CancelAvatar();
            Avatar = new BitmapImage(ProfileModel.Avatar);
        }

        /// <summary>
        /// Forgets the picked image and its crop.
        /// </summary>
        public void CancelAvatar()
        {
            AvatarPreview = null;
            ImgSrc = null;
        }

        /// <summary>
        /// Saves the edited fields when they pass the rules, and uploads the cropped avatar.
        /// </summary>
        public void ApplyChanges()
        {
            if (Profile != null)
            {
                Profile.CheckValidations();
                if (!Profile.HasErrors)
                {
                    var avatar = ProfileModel.Avatar;
                    ProfileModel.CopyFromProfileInfos(Profile);
                    ProfileModel.Avatar = avatar;
                    ProfileModel.SaveProfile();
                }
            }
            if (ImgSrc != null)
            {
                ProfileModel.SetAvatar(ImgSrc);
                CancelAvatar();
            }
        }
    }
}
