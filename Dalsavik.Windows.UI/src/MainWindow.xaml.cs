/*
 * Hosts the application's borderless main window. It swaps the window's whole layout in answer to
 * application-state messages and stacks popups above it on three layers. ApplicationStateMessage
 * drives SetApplicationState, which can pick a menu page (SetMenu, inside a
 * FixedContactListWindowContent), a main page beside the menu (SetMain, inside a
 * DoubleWindowContent), or a FixedAccountWindowContent when there is no session. Layout changes go
 * through the WindowLayout dependency property, whose change callback resizes and repositions the
 * window for the new layout and the current screen. UIMessage broadcasts become popups on the
 * contact, conference or application layer, and window position and layout size are saved to
 * settings when the window closes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Effects;
using GalaSoft.MvvmLight.Messaging;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Windows.Common.ApplicationMessage;
using Dalsavik.Windows.Loader;
using Dalsavik.Windows.UI.Commands.ContactView;
using Dalsavik.Windows.UI.Controls;
using Dalsavik.Windows.UI.MainWindowTools;
using Dalsavik.Windows.UI.Pages;
using Dalsavik.Windows.UI.ViewsPages;
using System.Collections.Generic;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.Presentation;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.Messages.Contents;
using Dalsavik.Windows.Common.Helpers;
using Dalsavik.Windows.UI.Popups;
using Dalsavik.Windows.UI.Views;
using Audio = NAudio.Wave;

namespace Dalsavik.Windows.UI
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Common.CustomWindow.BorderLessWindow, IReduceWindow, INotifyPropertyChanged
	{
		/// <summary>
		/// Menu pages that SetMenu maps to a page type: login to LoginView, logout to LogoutView,
		/// contacts to ContactsView.
		/// </summary>
		enum MenusItems
		{
			login,
			logout,
			contacts
		};

		/// <summary>
		/// Main-area pages that SetMain maps to a page type; externalImportContacts and
		/// searchContacts both resolve to SearchView.
		/// </summary>
		enum MainItems
		{
			inAppSettings,
			createConference,
			createDemoConference,
			conference,
			searchContacts,
			showDetailsContact,
			showDetailsActivity,
			externalImportContacts,
			startupWizzard,
			howToScheduleAConf,
			scheduleAConf,
			MeetingDetails
		}

		#region 
		/// <summary>
		/// Identifies the ContactLayers dependency property.
		/// </summary>
		public static readonly DependencyProperty ContactLayersProperty =
			DependencyProperty.Register("ContactLayers", typeof (LayeredContent), typeof (MainWindow),
				new UIPropertyMetadata(null));

		/// <summary>
		/// Identifies the ConferenceLayers dependency property.
		/// </summary>
		public static readonly DependencyProperty ConferenceLayersProperty =
			DependencyProperty.Register("ConferenceLayers", typeof (LayeredContent), typeof (MainWindow),
				new UIPropertyMetadata(null));

		/// <summary>
		/// Identifies the ApplicationLayers dependency property.
		/// </summary>
		public static readonly DependencyProperty ApplicationLayersProperty =
			DependencyProperty.Register("ApplicationLayers", typeof (LayeredContent), typeof (MainWindow),
				new UIPropertyMetadata(null));

		/// <summary>
		/// Gets or sets the layers.
		/// </summary>
		/// <value>The layered container respresent every layers.</value>
		public LayeredContent ContactLayers
		{
			// The three layer properties are dependency properties, so bindings see the
			// LayeredContent instances the constructor creates after InitializeComponent.
			get { return (LayeredContent) GetValue(ContactLayersProperty); }
			protected set { SetValue(ContactLayersProperty, value); }
		}

		public LayeredContent ConferenceLayers
		{
			get { return (LayeredContent) GetValue(ConferenceLayersProperty); }
			protected set { SetValue(ConferenceLayersProperty, value); }
		}

		public LayeredContent ApplicationLayers
		{
			get { return (LayeredContent) GetValue(ApplicationLayersProperty); }
			protected set { SetValue(ApplicationLayersProperty, value); }
		}

		/// <summary>
		/// Marshals to the UI thread and empties all three popup stacks, including the application
		/// layer that clearPopup leaves in place; it is used on logout.
		/// </summary>
		private void RemoveAllLayers()
		{
			DispatcherHelper.CheckBeginInvokeOnUI(() =>
			{
				ApplicationLayers.RemoveAll();
				ConferenceLayers.RemoveAll();
				ContactLayers.RemoveAll();
			});
		}

		/// <summary>
		/// Turns a broadcast UIMessage into a popup on one of the three layers, chosen by the
		/// message's runtime type, or by Postion for UIMessageContent. If a layer item was created,
		/// a UIMessageProcessor is built whose Close removes that item again.
		/// </summary>
		private void ExecuteUserActionMessage(Presentation.Messages.UIMessage msg)
		{
			bool isCommand = false;

			LayerItemContainer container = null;

			// The subtype checks run in order, so a message that is both UIResendEmail and
			// UIMessageAction is handled only as a resend; the popup gets the message's Resend
			// method as its callback.
			if (msg is UIResendEmail)
			{
				var msgResend = msg as UIResendEmail;
				DispatcherHelper.CheckBeginInvokeOnUI(() =>
				{
					container = ContactLayers.AddLayer(
						new AccountNotValidatedPopup(new Action(msgResend.Resend))
					);
				});
			}
			else if (msg is UIMessageAction)
			{
				Action actionContact = null;

				var msgAction = msg as UIMessageAction;

				// Conference messages and phone-validation requests go to the conference layer;
				// contacts-list messages go to the contact layer.
				if (msgAction is UIConferenceMessage)
				{
					DispatcherHelper.CheckBeginInvokeOnUI(() =>
					{
						container = ConferenceLayers.AddLayer(
							new MessagePopup(msgAction)
						);
					});
				}
				else if (msgAction is UIPhoneValidationMessage)
				{
					var msgphone = msgAction as UIPhoneValidationMessage;
					DispatcherHelper.CheckBeginInvokeOnUI(() =>
					{
						container = ConferenceLayers.AddLayer(
							new ValidationPhonePopup(msgphone.Phone)
						);
					});
				}
				else if (msgAction is UIContactsListMessage)
				{
					// Contacts-list messages that carry conference content, or contact events
					// Match, NoMatch or Refreshing, produce no popup and return before any
					// processor is made.
					if (msgAction.Content is UIConferenceMessageContent)
					{
						return;
					}

					var msgConver = msgAction.Content as UIContactMessageContent;
					if (msgConver != null)
					{
						if (msgConver.Event == UIContactMessageContent.ContactEvent.Match
							|| msgConver.Event == UIContactMessageContent.ContactEvent.NoMatch
							|| msgConver.Event == UIContactMessageContent.ContactEvent.Refreshing)
						{
							return;
						}
					}


					if (actionContact == null)
					{
						actionContact = new Action(() =>
						{
							container = ContactLayers.AddLayer(
								new MessagePopup(msgAction)
							);
						});
					}

					DispatcherHelper.CheckBeginInvokeOnUI(actionContact);
				}
			}
			else if (msg is UIMessageContent)
			{
				Action actionContact = null, actioConference = null, actionApp = null;

				var msgContent = msg as UIMessageContent;
				// A Postion outside contactlist, conference and application matches no case, so no
				// layer is touched and container stays null.
				switch (msgContent.Postion)
				{
					case location.contactlist:
						{
							if (actionContact == null)
							{
								actionContact = new Action(() =>
								{
									container = ContactLayers.AddLayer(msgContent.Content);
								});
							}

							DispatcherHelper.CheckBeginInvokeOnUI(actionContact);
						}
						break;

					case location.conference:
						{
							if (actioConference == null)
							{
								actioConference = new Action(() =>
								{
									container = ConferenceLayers.AddLayer(msgContent.Content);
								});
							}

							DispatcherHelper.CheckBeginInvokeOnUI(actioConference);
						}
						break;

					case location.application:
						{
							if (actionApp == null)
							{
								actionApp = new Action(() =>
								{
									container = ApplicationLayers.AddLayer(msgContent.Content);
								});
							}

							DispatcherHelper.CheckBeginInvokeOnUI(actionApp);
						}
						break;
				}
			}


			// CheckBeginInvokeOnUI runs the action at once on the UI thread and queues it
			// otherwise, so container is set here only when the message arrived on the UI thread.
			if (container != null)
			{
				UIMessageProcessor processor = new UIMessageProcessor(msg, isCommand);

				processor.Close = () => container.Remove();
			}
		}

		#endregion


		public MainWindow()
		{
			// Restores the window's right edge and top from the values OnClosing saved last time.
			Right = Properties.Settings.Default.WindowRight;
			Top = Properties.Settings.Default.WindowTop;

			// The window is its own DataContext, so XAML binds directly to ContactLayers,
			// ConferenceLayers, ApplicationLayers and Reduced.
			DataContext = this;
			this.Focusable = true;

			// State and command handlers are registered before InitializeComponent, so messages
			// sent while the template loads already reach this window.
			ApplicationStateMessage.Register(this, SetApplicationState);
			ApplicationCommandMessage.Register(this, SetApplicationCommand);
			InitializeComponent();

			// The true argument also delivers messages of types derived from UIMessage, which
			// ExecuteUserActionMessage relies on to see UIResendEmail, UIMessageAction and
			// UIMessageContent.
			Messenger.Default.Register<UIMessage>(this, true, ExecuteUserActionMessage);

			ContactLayers = new LayeredContent();
			ConferenceLayers = new LayeredContent();
			ApplicationLayers = new LayeredContent();
		}

		/// <summary>
		/// Shared conferences view model; its CurentConferenceID decides whether a fallback state
		/// resumes a conference.
		/// </summary>
		private ConferencesViewModel Model
		{
			get { return ViewModelLocator.Instance.Conferences; }
		}

		#region Window dependency properties

		/// <summary>
		/// Identifies the BaseWindowContent.WindowLayout dependency property.
		/// </summary>
		public static readonly DependencyProperty WindowLayoutProperty =
			DependencyProperty.Register("WindowLayout", typeof (BaseWindowContent), typeof (MainWindow),
				new UIPropertyMetadata(null, WindowLayoutChanged));

		/// <summary>
		/// Gets or sets window layout.
		/// </summary>
		/// <value>Window layout.</value>
		internal BaseWindowContent WindowLayout
		{
			get { return (BaseWindowContent) GetValue(WindowLayoutProperty); }
			set
			{
				// Assigning the layout already shown skips SetValue, so WindowLayoutChanged runs
				// only when a different layout object is set.
				if (value != WindowLayout)
				{
					SetValue(WindowLayoutProperty, value);
				}
			}
		}

#endregion


		#region inotify properties

		public const string WindowLayoutPropertyName = "WindowLayout";
		public const string ReducedPropertyName = "Reduced";

		private bool m_Reduced;

		public bool Reduced
		{
			// Reduced is a plain field exposed through INotifyPropertyChanged, not a dependency
			// property; PropertyChanged is raised only when the value really changes.
			get { return m_Reduced; }
			set
			{
				if (m_Reduced == value)
				{
					return;
				}

				m_Reduced = value;

				RaisePropertyChanged(ReducedPropertyName);
			}
		}
		#endregion

		#region switching content visibility

		/// <summary>
		/// Fits the window to a newly assigned layout. By the time this callback runs,
		/// sender.WindowLayout already returns the new value, so its CanMaximize is the new
		/// layout's.
		/// </summary>
		private static void WindowLayoutChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var sender = d as MainWindow;
			var oldLayout = sender.WindowLayout;
			var newLayout = e.NewValue as BaseWindowContent;

			if (sender.WindowState == WindowState.Maximized && !sender.WindowLayout.CanMaximize)
			{
				sender.WindowState = WindowState.Normal;
			}

			// Storing the outgoing layout's size while the window is Normal lets that layout come
			// back later at the size the user left it, because the Width and Height below are read
			// from the layout being shown.
			if (e.OldValue != null && sender.WindowState == WindowState.Normal)
			{
				var oldBaseece = e.OldValue as BaseWindowContent;
				oldBaseece.Width = sender.Width;
				oldBaseece.Height = sender.Height;
			}

			var screen = CurrentScreen();

			sender.MinHeight = newLayout.MinHeight;
			sender.MinWidth = newLayout.MinWidth;
			sender.MaxHeight = newLayout.MaxHeight;
			sender.MaxWidth = newLayout.MaxWidth;
			sender.CanMaximize = sender.WindowLayout.CanMaximize;

			// The layout's size is clamped to the working area. For example, a 400x1200 layout on
			// a 1920x1040 area becomes 400x1040.
			sender.SetWindowSize(new Size(Math.Min(newLayout.Width, screen.WorkingArea.Width),
				Math.Min(newLayout.Height, screen.WorkingArea.Height)));

			// The screen is read again after resizing, because the new size can move the window
			// onto another monitor's working area.
			screen = CurrentScreen();
			if (sender.Top + sender.Height < screen.WorkingArea.Y)
			{
				sender.Top = screen.WorkingArea.Y;
			}

			// A window running past the bottom of the working area is centred vertically. With
			// area Y 0, height 1040 and window height 900, Top becomes (1040-900)/2 = 70.
			if (sender.Top + sender.Height > screen.WorkingArea.Y + screen.WorkingArea.Height)
			{
				sender.Top = screen.WorkingArea.Y + (screen.WorkingArea.Height - sender.Height)/2;
			}

			// A window whose right edge passes the working area is pulled in to touch it. On a
			// 1920-wide area at X 0, a 400-wide window gets Left 1520.
			if (sender.Right > screen.WorkingArea.Width + screen.WorkingArea.X)
			{
				sender.Left = screen.WorkingArea.Width + screen.WorkingArea.X - sender.Width;
			}

			if (sender.Right < screen.WorkingArea.X + sender.Width)
			{
				sender.Left = screen.WorkingArea.X;
			}
		}

		/// <summary>
		/// Only Restart is acted on: it re-navigates the current menu page with msg.Param, and only
		/// when the layout has a menu.
		/// </summary>
		private void SetApplicationCommand(ApplicationCommandMessage msg)
		{
			var cmd = msg.NewCommand;
			switch (cmd)
			{
				case ApplicationCommand.Restart:
					if (WindowLayout is ILayoutMenu)
					{
						var layout = WindowLayout as ILayoutMenu;
						layout.MenuContent.NavigateTo(msg.Param);
					}
					break;
			}
		}

		private void SetApplicationState(ApplicationStateMessage msg)
		{
			SetApplicationState(msg.NewState, msg.Param);
		}


		/// <summary>
		/// Central state switch. It records the state for OnClosed and then picks a menu, a main
		/// page or a fixed account layout. Without a session, conference states fill a
		/// FixedAccountWindowContent instead of the two-pane layout.
		/// </summary>
		private void SetApplicationState(ApplicationState state, object param = null)
		{
			m_lastState = state;
			switch (state)
			{
				case ApplicationState.None:
					break;
				case ApplicationState.Login:
					SetMenu(MenusItems.login, param);
					break;
				case ApplicationState.Register:
					// Register builds its layout inside a UI dispatch because state messages may
					// arrive on another thread.
					DispatcherHelper.CheckBeginInvokeOnUI(
						() =>
						{
							var datacontext = new FixedAccountWindowContent();
							datacontext.Content = new CreateAccountView();
							WindowLayout = datacontext;
						});
					break;

				case ApplicationState.Contacts:
					SetMenu(MenusItems.contacts, param);
					break;

				case ApplicationState.CreateDalsavikConference:
					if (ViewModelLocator.DalsavikSession == null)
					{
						DispatcherHelper.CheckBeginInvokeOnUI(() =>
						{
							var datacontext = WindowLayout as FixedAccountWindowContent;
							// With no session, the create-conference page replaces the content of
							// the account layout already shown instead of a new one.
							datacontext.Content = new CreateConferenceView();
						});
					}
					else
					{
						SetMain(MainItems.createConference, param);
					}
					break;
				case ApplicationState.CreateDemoConference:
					if (ViewModelLocator.DalsavikSession == null)
					{
						DispatcherHelper.CheckBeginInvokeOnUI(() =>
						{
							var datacontext = new FixedAccountWindowContent();
							datacontext.Content = new CreateDemoConferenceView();
							WindowLayout = datacontext;
						});
					}
					else
					{
						SetMain(MainItems.createDemoConference);
					}
					break;
				case ApplicationState.Conference:
					if (ViewModelLocator.DalsavikSession == null)
					{
						DispatcherHelper.CheckBeginInvokeOnUI(() =>
						{
							var datacontext = WindowLayout as FixedAccountWindowContent;
							datacontext.Content = new ConferenceView(param as string);
						});
					}
					else
					{
						SetMain(MainItems.conference, param as string);
					}
					break;

				case ApplicationState.Logout:
					// Logout clears all popups first, then shows the logout menu, then broadcasts
					// LogoutMessage(true).
					RemoveAllLayers();
					SetMenu(MenusItems.logout);
					Messenger.Default.Send(new LogoutMessage(true));
					break;

				case ApplicationState.InAppSettings:
					SetMain(MainItems.inAppSettings, param);
					break;
				case ApplicationState.SearchView:
				case ApplicationState.CallContactDirectoryCreateFromAddContactNow:
					SetMain(MainItems.searchContacts, param);
					break;

				case ApplicationState.DisplayNotification:
					// The "Experience Dalsavik" favorite starts the demo conference, as its help tip does.
					ConferenceStateMessage.Send(null, Presentation.Enums.ConferenceState.CreatingDemo);
					break;

				case ApplicationState.ExternalImportView:
					SetMain(MainItems.externalImportContacts, param);
					break;
				case ApplicationState.ShowDetailsContact:
					{
						SetMain(MainItems.showDetailsContact, param);
					}
					break;
				case ApplicationState.ShowDetailsActivity:
					{
						// For a BaseContactViewCommand that is not valid, the user goes back to
						// the contacts menu; any other parameter, including null, opens activity
						// details.
						var com = param as BaseContactViewCommand;
						if (com != null)
						{
							if (com.isValid)
							{
								SetMain(MainItems.showDetailsActivity, param);
							}
							else
							{
								SetMenu(MenusItems.contacts, param);
							}
						}
						else
						{
							SetMain(MainItems.showDetailsActivity, param);
						}
					}
					break;
				case ApplicationState.HowToScheduleAConf:
					SetMain(MainItems.howToScheduleAConf, param);
					break;
				case ApplicationState.ScheduleAConf:
					SetMain(MainItems.scheduleAConf, param);
					break;
				case ApplicationState.MeetingDetails:
					SetMain(MainItems.MeetingDetails, param);
					break;
				case ApplicationState.ExternalSettings:
					SetMain(MainItems.startupWizzard, param);
					break;

				case ApplicationState.LoginSettings:
					// Unlike the neighbouring branches, LoginSettings sets WindowLayout without a
					// UI dispatch, so it must already be on the UI thread.
					var loginSetting = new FixedAccountWindowContent();
					loginSetting.Content = new LoginSettingsPage();
					WindowLayout = loginSetting;
					break;
				case ApplicationState.Shutdown:
					CloseWithoutShutdown();
					break;
				default:
					// The fallback chooses by session and conference. With no session it shows
					// login. With a session but no current conference id it shows contacts.
					// Otherwise it calls itself with Conference and that id.
					if (ViewModelLocator.DalsavikSession == null)
					{
						SetMenu(MenusItems.login, param);
					}
					else
					{
						if (String.IsNullOrEmpty(Model.CurentConferenceID))
						{
							SetMenu(MenusItems.contacts, param);
						}
						else
						{
							SetApplicationState(ApplicationState.Conference, Model.CurentConferenceID);
						}
					}

					break;
			}
		}

		/// <summary>
		/// Shows the menu page of the given type. It keeps an existing
		/// FixedContactListWindowContent and keeps the current menu page instance when its type
		/// already matches, and otherwise creates one with Activator. The type must derive from
		/// DalsavikPage and have a parameterless constructor.
		/// </summary>
		private void CheckOrSetMenu(Type menu, object param = null)
		{
			DispatcherHelper.CheckBeginInvokeOnUI(() =>
			{
				// Contact and conference popups are cleared before each menu change;
				// application-layer popups stay.
				clearPopup();

				FixedContactListWindowContent Layout;
				if (WindowLayout is FixedContactListWindowContent)
				{
					Layout = WindowLayout as FixedContactListWindowContent;
				}
				else
				{
					Layout = new FixedContactListWindowContent();
				}
				if (WindowLayout is ILayoutMenu)
				{
					var l = WindowLayout as ILayoutMenu;
					if (l.MenuContent.GetType() == menu)
					{
						Layout.MenuContent = l.MenuContent;
					}
					else
					{
						Layout.MenuContent = (DalsavikPage) Activator.CreateInstance(menu);
					}
				}
				else
				{
					Layout.MenuContent = (DalsavikPage) Activator.CreateInstance(menu);
				}

				// The menu page is navigated with param before the layout is assigned, so it
				// already holds the parameter when WindowLayoutChanged fits the window.
				Layout.MenuContent.NavigateTo(param);
				WindowLayout = Layout;
			});
		}

		private void SetMenu(MenusItems menu, object param = null)
		{
			switch (menu)
			{
				case MenusItems.login:
					CheckOrSetMenu(typeof (LoginView), param); 
					break;
				case MenusItems.logout:
					CheckOrSetMenu(typeof (LogoutView), param);
					break;

				case MenusItems.contacts:
					CheckOrSetMenu(typeof (ContactsView), param);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Touches the layers without marshalling, so it is only called from inside UI-thread
		/// actions.
		/// </summary>
		private void clearPopup()
		{
			ContactLayers.RemoveAll();
			ConferenceLayers.RemoveAll();
		}

		/// <summary>
		/// Shows a page of the given type in the main pane of a DoubleWindowContent. An existing
		/// page is kept if its type matches, the current menu page is carried over, and
		/// ContactsView is used when there is no menu.
		/// </summary>
		private void CheckOrSetContent(Type menu, object param = null)
		{
			DispatcherHelper.CheckBeginInvokeOnUI(() =>
			{
				clearPopup();

				DoubleWindowContent Layout;
				if (WindowLayout is DoubleWindowContent)
				{
					Layout = WindowLayout as DoubleWindowContent;
					if (Layout.Content.GetType() != menu)
					{
						Layout.Content = (DalsavikPage) Activator.CreateInstance(menu);
					}
				}
				else
				{
					Layout = new DoubleWindowContent();
					Layout.Content = (DalsavikPage) Activator.CreateInstance(menu);
				}

				if (WindowLayout is ILayoutMenu)
				{
					var l = WindowLayout as ILayoutMenu;
					Layout.MenuContent = l.MenuContent;
				}

				if (Layout.MenuContent == null)
				{
					Layout.MenuContent = new ContactsView();
				}


				Layout.Content.NavigateTo(param);
				// Contact commands also go to the menu page, so the menu can follow the contact or
				// activity opened in the main pane.
				if (param is BaseContactViewCommand)
				{
					Layout.MenuContent.NavigateTo(param);
				}

				WindowLayout = Layout;
			});
		}

		/// <summary>
		/// Unlike CheckOrSetContent, this always creates a fresh ConferenceView for the id and
		/// leaves open popups in place.
		/// </summary>
		private void CheckOrSetContentConference (string id)
		{
			DispatcherHelper.CheckBeginInvokeOnUI (() => {
				DoubleWindowContent Layout;
				if (WindowLayout is DoubleWindowContent) {
					Layout = WindowLayout as DoubleWindowContent;
				} else {
					Layout = new DoubleWindowContent ();					
				}

				if (WindowLayout is ILayoutMenu) {
					var l = WindowLayout as ILayoutMenu;
					Layout.MenuContent = l.MenuContent;
				}

				if (Layout.MenuContent == null) {
					Layout.MenuContent = new ContactsView ();
				}

				Layout.Content = new ConferenceView (id);

				WindowLayout = Layout;
			});
		}

		private void SetMain(MainItems main, object param = null)
		{
			switch (main)
			{
				case MainItems.conference:
					CheckOrSetContentConference(param as string);
					break;
				case MainItems.inAppSettings:
					CheckOrSetContent(typeof (InAppSettingsPage), param);
					break;

				case MainItems.createConference:
					CheckOrSetContent(typeof (CreateConferenceView), param);
					break;

				case MainItems.createDemoConference:
					CheckOrSetContent(typeof (CreateDemoConferenceView), param);
					break;

				case MainItems.searchContacts:
					CheckOrSetContent(typeof (SearchView), param);
					break;

				case MainItems.showDetailsContact:
					CheckOrSetContent(typeof(UserDetailsView), param);
					break;
				case MainItems.showDetailsActivity:
					CheckOrSetContent(typeof (ActivityDetailsView), param);
					break;

				case MainItems.externalImportContacts:
					// ExternalImportView is a Page built for one network; SearchView hosts it in its frame.
					CheckOrSetContent(typeof (SearchView), param);
					break;

				case MainItems.startupWizzard:
					CheckOrSetContent(typeof(WizzardView), param);
					break;

				case MainItems.howToScheduleAConf:
					CheckOrSetContent(typeof(HelpScheduledConferenceView), param);
				break;

				case MainItems.scheduleAConf:
					CheckOrSetContent(typeof(CreateScheduledConferenceView), param);
				break;

				case MainItems.MeetingDetails:
					CheckOrSetContent(typeof(MeetingDetailsView), param);
				break;

				default:
					break;
			}
		}

#endregion

#region sizechanged

		/// <summary>
		/// Sizes and places the window once the template is applied, then restores the state
		/// CoreMessageProcess reports. On first launch the window sits 30 pixels inside the working
		/// area's right edge and is centred vertically: with X 0, width 1920 and a 320-wide layout,
		/// Right is 1890 and Left is 1570.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();


			if (Properties.Settings.Default.FirstLauch)
			{
				var screen = CurrentScreen();

				Right = screen.WorkingArea.X + screen.WorkingArea.Width - 30;
				Left = Right - Properties.Settings.Default.FixedContactListWindowContentWidth;
				Top = screen.WorkingArea.Y + (screen.WorkingArea.Height - Properties.Settings.Default.WindowContentHeight)
					/2;
			}
			else
			{
				SetWindowSize(new Size(
					Properties.Settings.Default.FixedContactListWindowContentWidth,
					Properties.Settings.Default.WindowContentHeight));
			}

			var state = CoreMessageProcess.Instance.ApplicationState;
			switch (state)
			{
				case ApplicationState.Conference:
					SetApplicationState(state, Model.CurentConferenceID);
					break;

				case ApplicationState.CreateDalsavikConference:
					SetApplicationState(state, Model.CurentConferenceID);
					break;

				case ApplicationState.Contacts:
					{
						// When there are missed or live conferences, the contacts menu opens with
						// "Activities" as its navigation parameter.
						if (ViewModelLocator.Instance.Badges.MissedConferences > 0
							|| ViewModelLocator.Instance.Badges.LiveConferences > 0)
						{
							SetApplicationState(ApplicationState.Contacts, "Activities");
						}
						else
						{
							SetApplicationState(ApplicationState.Contacts);
						}
					}
					break;

				default:
					SetApplicationState(state);
					break;
			}
		}

		protected override void OnGotFocus(RoutedEventArgs e)
		{
			base.OnGotFocus(e);
			this.StopFlashingWindow();
		}

		protected override void OnClosed(EventArgs e)
		{
			Properties.Settings.Default.Save();

			// Closing shuts the application down only when the last state was Login and
			// CloseWithoutShutdown did not clear the flag first.
			if (m_lastState == ApplicationState.Login && shutdown)
			{
				Application.Current.Shutdown();
			}
			base.OnClosed(e);
		}

		/// <summary>
		/// Clears the shutdown flag before closing, so OnClosed does not end the application; Close
		/// is queued through the UI dispatcher.
		/// </summary>
		public void CloseWithoutShutdown()
		{
			shutdown = false;
			DispatcherHelper.CheckBeginInvokeOnUI(Close);
		}

		private bool shutdown = true;
		private ApplicationState m_lastState;

		protected override void OnClosing(CancelEventArgs e)
		{
			// During a conference, closing is cancelled and the window is minimized instead, and
			// message registrations and layers stay alive. Otherwise handlers are unregistered and
			// the three layers disposed.
			if (CoreMessageProcess.Instance.ApplicationState != ApplicationState.Conference)
			{
				ApplicationStateMessage.UnRegister(this);
				Messenger.Default.Unregister<UIMessage>(this);
				ContactLayers.Dispose();
				ConferenceLayers.Dispose();
				ApplicationLayers.Dispose();
			}
			else
			{
				e.Cancel = true;
				WindowState = WindowState.Minimized;
			}

			// Size and position are saved only in the Normal state; a window just minimized for a
			// conference skips this step.
			if (WindowState == WindowState.Normal && WindowLayout != null)
			{
				WindowLayout.Width = this.Width;
				WindowLayout.Height = this.Height;
				Properties.Settings.Default.WindowTop = Top;
				Properties.Settings.Default.WindowRight = Right;
			}

			Properties.Settings.Default.Save();
		}

#endregion

		/// <summary>
		/// Casts the command parameter to ApplicationState (a parameter of another type throws) and
		/// broadcasts it, so it comes back through SetApplicationState like any other state
		/// message.
		/// </summary>
		private void ChangeStateCommand_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			var state = (ApplicationState) e.Parameter;
			ApplicationStateMessage.Send(state);
		}

		#region on property changed

		public event PropertyChangedEventHandler PropertyChanged;

		private void RaisePropertyChanged(string name)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}

		#endregion
	}
}
