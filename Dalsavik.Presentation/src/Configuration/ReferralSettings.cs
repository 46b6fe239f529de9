/*
 * Loads the referral page address from the common manifest node and does not read the platform
 * node; Url raises a change notification only when its value differs.
 */
namespace Dalsavik.Presentation.Configuration
{
    using System;
    using System.Xml;
    using Dalsavik.Tools.Configuration;

    /// <summary>
    /// The referral programme page of the manifest's common node: &lt;referral url="https://..." /&gt;.
    /// </summary>
    public class ReferralSettings : DalsavikSettingsBase
    {
        public const string UrlPropertyName = "Url";

        private Uri m_Url;

        public Uri Url
        {
            get { return m_Url; }
            private set
            {
                // Uri equality compares the addresses, so loading the same url twice raises no
                // second notification.
                if (m_Url == value)
                {
                    return;
                }
                m_Url = value;
                RaisePropertyChanged(UrlPropertyName);
            }
        }

        public override void Load(XmlNode common, XmlNode platform)
        {
            Uri url;
            // A value that is not an absolute URI, such as a relative path, leaves Url null.
            Url = Uri.TryCreate(ReadAttribute(common, "referral", "url"), UriKind.Absolute, out url) ? url : null;
        }
    }
}
