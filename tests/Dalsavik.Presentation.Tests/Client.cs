using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Threading;
using Castle.Facilities.TypedFactory;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using CommonServiceLocator;
using CommonServiceLocator.WindsorAdapter;
using Dalsavik.IM;
using Dalsavik.IM.Configuration;
using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.ViewModel;
using GalaSoft.MvvmLight.Threading;

namespace Dalsavik.Presentation.Tests
{
    /// <summary>
    /// The part of ModelsModule whose classes load under Mono: Mono has no PresentationFramework or
    /// PresentationCore, so a class with a field of a WPF type (ContactsViewModel, ConferenceViewModel,
    /// UIMeetingDetails, ProfileEditorViewModel...) cannot load and makes ModelsModule throw.
    /// The registrations are ModelsModule's own.
    /// </summary>
    internal class MonoModelsModule : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            container.Register(
                Component.For<IProfileElementEmailFactory>().AsFactory(),
                Component.For<IProfileElementPhoneFactory>().AsFactory(),
                Component.For<ContactManager>().LifeStyle.Singleton,
                Component.For<LoginViewModel>().LifeStyle.Singleton,
                Component.For<ProfileViewModel>().LifeStyle.Singleton,
                // Made without its constructor, which reads AudioDevicesViewModel (WPF fields): the
                // login's ConferencesViewModel.Start() (empty) then runs, as does what follows it.
                Component.For<ConferencesViewModel>().UsingFactoryMethod(() => (ConferencesViewModel)FormatterServices.GetUninitializedObject(typeof(ConferencesViewModel))).LifeStyle.Singleton,
                Component.For<RegistrationViewModel>().LifeStyle.Transient,
                Component.For<ProfileElementEmail>().LifeStyle.Transient,
                Component.For<ProfileElementPhone>().LifeStyle.Transient,
                Component.For<GroupsViewModel>().LifeStyle.Singleton,
                Component.For<StatusServiceViewModel>().LifeStyle.Singleton,
                Component.For<NetworkViewModel>().LifeStyle.Singleton,
                Component.For<MeetingsViewModel>().LifeStyle.Singleton,
                Component.For<ProfilesLoader>().LifeStyle.Singleton,
                Component.For<ImageLoader>().LifeStyle.Singleton);
        }
    }

    /// <summary>
    /// The client as CoreManager.RestartCore starts it (containers from environment.config, service
    /// locator, Network, StatusService, Login), against the server stand-in on a free loopback port,
    /// with a UI dispatcher on its own thread.
    /// </summary>
    public sealed class Client : IDisposable
    {
        private readonly object m_server;
        private readonly WindsorContainer m_engine;
        private readonly WindsorContainer m_container;
        private bool m_loggedIn;

        public Client()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            Type server = Type.GetType("Dalsavik.Server.Server, DalsavikServer", true);
            m_server = Activator.CreateInstance(server, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { 0, Path.Combine(dir, "users.txt") }, null);
            server.GetMethod("Start").Invoke(m_server, null);
            Port = (int)server.GetProperty("Port").GetValue(m_server);
            // Where ViewModelLocator looks: the base directory and the name put together as they are
            // (the test host gives the directory without its closing separator).
            File.WriteAllText(dir + "environment.config",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><configSections>" +
                "<section name=\"messagingConfiguration\" type=\"Dalsavik.IM.Configuration.IMSettings, Dalsavik.IM\" />" +
                "</configSections><messagingConfiguration port=\"" + Port + "\"><servers>" +
                "<add name=\"local\" host=\"127.0.0.1\" port=\"" + Port + "\" /></servers></messagingConfiguration></configuration>");

            var ready = new ManualResetEvent(false);
            new Thread(() => { DispatcherHelper.Initialize(); ready.Set(); Dispatcher.Run(); }) { IsBackground = true, Name = "UI" }.Start();
            ready.WaitOne();

            // WPF registers the pack scheme of the default avatar's URI; Mono does not.
            if (!UriParser.IsKnownScheme("pack"))
            {
                UriParser.Register(new GenericUriParser(GenericUriParserOptions.GenericAuthority), "pack", -1);
            }

            // The view models go in a child of the engine's container: the engine's event broker looks
            // through the methods of every component its container creates for subscriptions, and
            // under Mono a method with a WPF parameter (ProfileViewModel.SetAvatar) cannot be looked at.
            var config = ViewModelLocator.DalsavikConfiguration.GetSection("messagingConfiguration") as IMSettings;
            m_engine = new WindsorContainer();
            m_engine.Install(new IMInstaller(config));
            m_container = new WindsorContainer();
            m_engine.AddChildContainer(m_container);
            m_container.AddFacility<TypedFactoryFacility>();
            m_container.Install(new MonoModelsModule());
            ServiceLocator.SetLocatorProvider(() => new WindsorServiceLocator(m_container));
            ViewModelLocator.Instance.Network.Start();
            ViewModelLocator.Instance.StatusService.StartCheck();
            ViewModelLocator.Instance.Login.Start();
            // The login screen lets the user sign in once the server check is over.
            Until(() => ViewModelLocator.Instance.Login.LoginConnectionState == LoginViewModel.ConnectionState.None, 60);
        }

        public int Port { get; private set; }

        /// <summary>
        /// Signs alice in through the login view model, once.
        /// </summary>
        public void LogIn()
        {
            if (m_loggedIn)
            {
                return;
            }
            var login = ViewModelLocator.Instance.Login;
            login.UserLogin = "alice@dalsavik.test";
            login.Password = "alice-pass";
            login.Login();
            Until(() => ViewModelLocator.DalsavikSession != null);
            m_loggedIn = true;
        }

        public static void Until(Func<bool> condition, int seconds = 20)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException();
                }
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            m_server.GetType().GetMethod("Stop").Invoke(m_server, null);
        }
    }
}
