using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Castle.Windsor;
using Dalsavik.IM;
using Dalsavik.IM.API;
using Dalsavik.IM.Configuration;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Results;
using Pelmevel.DotNETKit.Configuration;

namespace DalsavikServer.Tests
{
    /// <summary>
    /// One client as the program builds it (CoreManager's container: IMInstaller with the
    /// messagingConfiguration section of the shipped environment.config, which installs
    /// ProtobufInstaller), pointed at the stand-in's port.
    /// </summary>
    internal sealed class Client : IDisposable
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(15);
        private readonly IWindsorContainer m_container;

        public Client(int port)
        {
            string config = Path.Combine(Path.GetTempPath(), "environment." + Guid.NewGuid() + ".config");
            File.WriteAllText(config, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "environment.config")).Replace("4520", port.ToString()));
            IMSettings settings = (IMSettings)ConfigurationLoader.LoadConfigurationFileFromName(config).GetSection(IMSettings.SECTION_NAME);
            m_container = new WindsorContainer().Install(new IMInstaller(settings));
        }

        public T Get<T>()
        {
            return m_container.Resolve<T>();
        }

        public LoginResult Login(string login, string password)
        {
            return Call<LoginResult>(cb => Get<IAuthenticationService>().Login(login, Sha1(password), "test", PresenceType.AVAILABLE, cb));
        }

        /// <summary>The client hashes the password this way before it sends it (PasswordEncrypter).</summary>
        public static byte[] Sha1(string password)
        {
            using (SHA1 sha = SHA1.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(password));
            }
        }

        /// <summary>Runs an asynchronous call and hands back its result, or throws what it failed with.</summary>
        public static T Call<T>(Action<Action<ExecutionCallback<T>>> call)
        {
            return Wait(call).Result;
        }

        public static void Call(Action<Action<ExecutionCallback>> call)
        {
            Wait(call);
        }

        private static TCallback Wait<TCallback>(Action<Action<TCallback>> call) where TCallback : ExecutionCallback
        {
            TCallback done = null;
            using (ManualResetEventSlim signal = new ManualResetEventSlim())
            {
                call(result => { done = result; signal.Set(); });
                if (!signal.Wait(Timeout))
                {
                    throw new TimeoutException();
                }
            }
            if (!done.Success)
            {
                throw done.InnerException.Cause;
            }
            return done;
        }

        /// <summary>Waits until a condition set by an event handler holds.</summary>
        public static void Await(Func<bool> condition)
        {
            if (!SpinWait.SpinUntil(condition, Timeout))
            {
                throw new TimeoutException();
            }
        }

        public void Dispose()
        {
            m_container.Dispose();
        }
    }
}
