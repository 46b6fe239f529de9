/*
 * Plays one sound file in a loop on a DirectSound device chosen by id, replacing whatever it
 * played before. Each Play clears the current buffer and device on the caller's thread, then
 * starts a task that waits for the previous task, clears again, opens the device and, if the file
 * exists, starts looping it. m_device and m_buffer are shared by callers and these tasks. Stop
 * only halts and drops the buffer, while Clear also disposes the device.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Threading;
using Microsoft.DirectX.DirectSound;


namespace Dalsavik.Windows.Common.Audio
{
    public class SoundPlayer : IDisposable
    {
        /// <summary>
        /// The desktop window handle serves as the owner window for the device's cooperative level.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr GetDesktopWindow();

        Device m_device;
        SecondaryBuffer m_buffer;
        Task m_task;
        /// <summary>
        /// Same settings as SoundItem's description: volume control only, global focus, static
        /// buffer.
        /// </summary>
        static BufferDescription d = new BufferDescription();
        
        static SoundPlayer()
        {
            d.ControlPan = false;
            d.ControlVolume = true;
            d.ControlFrequency = false;
            d.ControlEffects = false;
            d.GlobalFocus = true;
            d.StaticBuffer = true;
        }

        public void Play(Guid id,string file)
        {
            Clear();

            // The previous task is captured before m_task is replaced, so each new task waits
            // until the earlier one has finished.
            Task previous = m_task;
            m_task = Task.Factory.StartNew(() =>
            {
                if (previous != null)
                {
                    previous.Wait();
                }
                // Cleared again because the previous task may have created a device and buffer
                // after the first Clear ran.
                Clear();

                try
                {
                    m_device = new Device(id);

                    // If the file is missing, the device stays open but nothing plays. The next
                    // Clear disposes it.
                    if (File.Exists(file))
                    {
                        m_device.SetCooperativeLevel(GetDesktopWindow(), CooperativeLevel.Priority);
                        m_buffer = new SecondaryBuffer(file, d, m_device);
                        m_buffer.Play(0, BufferPlayFlags.Looping);
                    }
                }
                catch 
                {
                    m_buffer = null;
                }
            });
        }

        /// <summary>
        /// The device is left open. The buffer reference is dropped even when stopping throws.
        /// </summary>
        public void Stop()
        {
            try
            {
                if (m_buffer != null)
                {
                    m_buffer.Stop();
                }
            }
            catch
            {
            }
            finally
            {
                m_buffer = null;
            }
        }

        /// <summary>
        /// Stops first, then disposes the device. m_device ends up null whether or not disposal
        /// throws.
        /// </summary>
        void Clear()
        {
            Stop();

            try
            {
                if (m_device != null)
                {
                    m_device.Dispose();
                }
                m_device = null;
            }
            catch
            {
            }
            finally
            {
                m_device = null;
            }
        }

        public void Dispose()
        {
            Clear();
        }
    }
}
