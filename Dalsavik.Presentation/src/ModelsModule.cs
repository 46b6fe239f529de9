/*
 * Registers the presentation view models, helpers and factories with a Castle Windsor container.
 * Most view models are singletons, so every resolve shares one instance and its state; the forms
 * and profile elements marked transient come fresh on each resolve. The three factory interfaces
 * are implemented by Windsor's typed factory facility, which has to be added to the container
 * before this installer runs.
 */
using Castle.Facilities.TypedFactory;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Presentation
{
	class ModelsModule : IWindsorInstaller
	{
		public void Install(IWindsorContainer container, IConfigurationStore store)
		{
			container.Register(
				Component.For<IExternalImportViewModelFactory>().AsFactory(),
				Component.For<IProfileElementEmailFactory>().AsFactory(),
				Component.For<IProfileElementPhoneFactory>().AsFactory(),
				
				Component.For<ContactManager>().LifeStyle.Singleton,
				
				// Models
				Component.For<LoginViewModel>().LifeStyle.Singleton,
				Component.For<ContactsViewModel>().LifeStyle.Singleton,
				Component.For<ProfileViewModel>().LifeStyle.Singleton,
				Component.For<ProfileEditorViewModel>().LifeStyle.Singleton,
				Component.For<ConferencesViewModel>().LifeStyle.Singleton,
				Component.For<RegistrationViewModel>().LifeStyle.Transient,
				Component.For<ManagePasswordViewModel>().LifeStyle.Transient,
				Component.For<ProfileElementEmail>().LifeStyle.Transient,
				Component.For<ScheduledConferenceViewModel>().LifeStyle.Singleton,
				Component.For<ProfileElementPhone>().LifeStyle.Transient,
				Component.For<SearchContactViewModel>().LifeStyle.Singleton,
				Component.For<GroupsViewModel>().LifeStyle.Singleton,
				Component.For<ActivitiesViewModel>().LifeStyle.Singleton,
				Component.For<ContactsEventsViewModel>().LifeStyle.Singleton,
				Component.For<EventsViewModel>().LifeStyle.Singleton,
				Component.For<StatusServiceViewModel>().LifeStyle.Singleton,
				Component.For<NetworkViewModel>().LifeStyle.Singleton,
				Component.For<ReferralProgramViewModel>().LifeStyle.Singleton,
				Component.For<InviteByMailViewModel>().LifeStyle.Transient,
				Component.For<ExternalImportViewModel>().LifeStyle.Transient,
				Component.For<ExternalNetworksViewModel>().LifeStyle.Singleton,
				Component.For<BadgeViewModel>().LifeStyle.Singleton,
				Component.For<MeetingsViewModel>().LifeStyle.Singleton,
				Component.For<AudioDevicesViewModel>().LifeStyle.Singleton,
				Component.For<PstnNumberSearchViewModel>().LifeStyle.Singleton,

				Component.For<ProfilesLoader>().LifeStyle.Singleton,
				Component.For<ImageLoader>().LifeStyle.Singleton
			);
		}
	}
}
