/*
 * Fills in avatar image paths for profile items, either from a per-user disk cache or by
 * downloading them on a background queue. LoadAvatar runs on its own dispatcher thread, where it
 * checks for a cache file named after the photo id. If the file exists it sets the path at once;
 * if not, it enqueues an ImageWork item. The queue's handler either downloads the file from the
 * configured external base URL with WebClient, or asks the profile for the avatar bytes and blocks
 * until that callback fires, then writes the bytes on the same dispatcher. A failed external
 * download deletes the partial file and calls LoadAvatar again with the external store disabled.
 */
using Dalsavik.Presentation.Configuration;
using Dalsavik.IM.Model.Results;
using Dalsavik.Tools.Sys;
using Dalsavik.Tools.Threading;
using log4net;
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Threading;

namespace Dalsavik.Presentation.Data
{
    public class ImageLoader : IDisposable
    {
        /// <summary>
        /// Queue of pending downloads; each item is handed to LoadAvatarFromNetwork on the queue's
        /// thread.
        /// </summary>
        private WorkerQueue<ImageWork> worker;
        public CustomDispatcher LoadDispatcher
        {
            get
            {
                return loadDispatcher;
            }
        }
        private CustomDispatcher loadDispatcher;
        /// <summary>
        /// Cache files are named by the photo id's GUID string with no extension, and the mere
        /// existence of such a file counts as a cache hit.
        /// </summary>
        string CacheDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Dalsavik\\ImageCache";

        public ImageLoader()
        {
            // The directory is created up front because both the existence check and the later
            // writes assume it is there.
            if (!System.IO.Directory.Exists(CacheDirectory))
                System.IO.Directory.CreateDirectory(CacheDirectory);

            loadDispatcher = new CustomDispatcher("Contacts images dispatcher", ThreadPriority.Normal);

            m_ExternalImageBaseUrl = DalsavikSettings.Instance.ExternalAvatarBaseUrl;
            // A whitespace-only or empty setting counts as unset, so every download goes through
            // the profile's own loader.
            m_UseExternalImageBaseUrl = !string.IsNullOrWhiteSpace(m_ExternalImageBaseUrl);
            worker = new WorkerQueue<ImageWork>(LoadAvatarFromNetwork);
        }

        /// <summary>
        /// Passing forceDalsavik as true skips the external store. It is used as the retry path
        /// when an external download fails.
        /// </summary>
        internal void LoadAvatar(IProfilImage img, bool forceDalsavik = false)
        {
            // The existence check and serializeAvatar's write both run on this dispatcher, so a
            // check never runs at the same moment as a write posted to it.
            LoadDispatcher.BeginInvoke(new Action(() =>
            {
                // Items without a profile or with an empty PhotoId are skipped, and their
                // ImagePath is left unchanged.
                if (img.Profile != null && img.Profile.PhotoId != Guid.Empty)
                {
                    var filename = img.Profile.PhotoId.ToString();
                    string newPath = System.IO.Path.Combine(CacheDirectory, filename);

                    if (!System.IO.File.Exists(newPath))
                    {
                        // Nothing removes duplicates: two calls for the same uncached id, made
                        // before its file appears, enqueue two items. UseExternal is fixed here,
                        // at enqueue time.
                        worker.EnqueueItem(new ImageWork
                        {
                            Image = img,
                            UseExternal = !forceDalsavik && m_UseExternalImageBaseUrl
                        });
                    }
                    else
                        img.ImagePath = new Uri(newPath);
                }

            }), DispatcherPriority.Normal);
        }

        private void LoadAvatarFromNetwork(ImageWork toLoad)
        {
            // The flag set at enqueue time picks the source; the retry path always arrives with it
            // false.
            if (toLoad.UseExternal)
                LoadAvatarFromS3(toLoad.Image);
            else
                LoadAvatarFromDalsavik(toLoad.Image);
        }

        private void LoadAvatarFromDalsavik(IProfilImage picturedItem)
        {

            if (picturedItem != null)
            {
                var filename = picturedItem.Profile.PhotoId.ToString();
                string newPath = Path.Combine(CacheDirectory, filename);

                // A manual-reset handle lets the queue thread block until the profile's
                // asynchronous callback has run.
                var Imageloaded = new EventWaitHandle(false, EventResetMode.ManualReset);
                picturedItem.Profile.LoadAvatar(result =>
                {
                    // If reading result.Result or its Avatar throws, the error is logged at debug
                    // level and no path is set for this item.
                    try
                    {
                        var imgBytes = result.Result.Avatar;
                        LoadDispatcher.BeginInvoke(new Action(() =>
                        {
                            serializeAvatar(newPath, imgBytes);
                            picturedItem.ImagePath = new System.Uri(newPath);
                        }), DispatcherPriority.Normal);

                    }
                    catch
                    {
                        _log.Debug("Avatar cache loader error");

                    }
                    finally
                    {
                        // Set runs in finally so that WaitOne below returns on both success and
                        // failure.
                        Imageloaded.Set();
                    }
                });
                // Blocking here makes the queue process profile-based loads one at a time.
                Imageloaded.WaitOne();

            }
        }

        private void LoadAvatarFromS3(IProfilImage picturedItem)
        {
            if (picturedItem != null)
            {
                var filename = picturedItem.Profile.PhotoId.ToString();
                string newPath = Path.Combine(CacheDirectory, filename);

                try
                {

                    using (WebClient client = new WebClient())
                    {
                        // On error the partial file is deleted, so a later existence check does
                        // not treat it as cached. The avatar is then requeued with forceDalsavik
                        // set, which prevents a second external attempt.
                        client.DownloadFileCompleted += (o, a) =>
                        {
                            // A cancelled download neither sets a path nor triggers a retry.
                            if (!a.Cancelled)
                            {
                                if (a.Error == null)
                                {
                                    picturedItem.ImagePath = new Uri(newPath);
                                }else
                                {
                                    try
                                    {
                                        System.IO.File.Delete(newPath); // delete local cache
                                    }catch { }
                                    // The retry goes back through LoadAvatar, which checks the
                                    // cache file again on the dispatcher before enqueueing.
                                    LoadAvatar(picturedItem, true);
                                }
                            }
                        };
                        // The URL is the base setting plus the GUID string, so the setting must
                        // already end with any needed separator. DownloadFileAsync returns right
                        // away, so the queue moves on before the file has arrived.
                        client.DownloadFileAsync(new System.Uri(m_ExternalImageBaseUrl + filename), newPath, newPath);
                    }

                }
                catch { }
            }
        }

        void S3DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
        }

        /// <summary>
        /// An existing file is truncated first, so no tail of it remains. Any write failure is
        /// silently ignored.
        /// </summary>
        private void serializeAvatar(string path, byte[] image)
        {
            try
            {
                using (FileStream fs = System.IO.File.Create(path))
                {
                    fs.Write(image, 0, image.Length);
                    fs.Close();
                }
            }
            catch { }
        }

        public void Dispose()
        {
            loadDispatcher.Stop();
            worker.Shutdown(false);
        }
        private static ILog _log = LogManager.GetLogger(typeof(ImageLoader));
        private bool m_UseExternalImageBaseUrl;
        private string m_ExternalImageBaseUrl;

        #region Tricks

        /// <summary>
        /// One queued request: the item to update, plus whether to try the external store first.
        /// </summary>
        internal class ImageWork
        {
            public IProfilImage Image
            {
                get;
                set;
            }

            public bool UseExternal
            {
                get;
                set;
            }
        }

        #endregion Tricks
    }
}
