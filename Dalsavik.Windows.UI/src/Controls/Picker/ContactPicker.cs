/*
 * Shows chosen contacts and email addresses as chips in one list whose last entry is always the
 * text input, and keeps those chips in step with the bindable Contacts and Emails collections in
 * both directions. Typed text ending in a space or semicolon, pasted text, text left on lost focus
 * and text committed with Tab, Return, comma or semicolon is split, and any valid addresses become
 * email chips. When SugestContacts is on, three or more typed characters start a background search
 * of the contact manager's contacts by nickname, and its matches are posted to the UI thread into
 * a popup list. insertContact, insertEmail and each Delete end in checkMax, which hides the text
 * box once the picker is full.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.ObjectModel;
using Dalsavik.Presentation.Data;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.Presentation;
using Dalsavik.Presentation.Tools;

namespace Dalsavik.Windows.UI.Controls.Picker
{
    public class ContactPicker : UserControl
    {
        // Constants.

        public const string ContactsPropertyName = "Contacts";
        public const string EmailsPropertyName = "Emails";

        // Private Variables.

        public static readonly DependencyProperty ItemsSourceProperty = ItemsControl.ItemsSourceProperty.AddOwner(typeof(ContactPicker), new UIPropertyMetadata(null));

        /// <summary>
        /// Holds the chips followed by one ContactPickerInput, which must stay last: every insert
        /// goes at Items.Count - 1, and registerTextInput reads the last container.
        /// </summary>
        private BindingList<IPickerItem> Items;
        /// <summary>
        /// Filled by filtering only through the UI dispatcher, so the background search never
        /// touches it directly.
        /// </summary>
        private BindingList<UIContact> Sugested;

        /// <summary>
        /// The text box inside the input entry's container, found and hooked once by
        /// registerTextInput; it stays null until the list has generated that container.
        /// </summary>
        private TextBox m_TextInput;
        private ContactPickerInput m_currentInput;
        private ListBox m_DisplayItems;
        private ListBox m_sugestedItems;
        private Popup m_Popup;

        /// <summary>
        /// The current search and its cancel source; launchFiltering cancels and waits for the old
        /// task before starting another, so at most one search runs.
        /// </summary>
        private Task m_FilteringTask;
        private CancellationTokenSource m_cancelToken;
        private List<ContactPickerItem> m_filterAdded;

        // Constructor.

        public ContactPicker()
        {
            // Suggestions are on by default and can be turned off after construction.
            SugestContacts = true;
            Items = new BindingList<IPickerItem>();
            Sugested = new BindingList<UIContact>();
            // Adds the input entry as the first element of Items, so Items is never empty and
            // later inserts at Count - 1 land before it.
            CreateInput();
        }

        private void TryFocusTB()
        {
            if (TextInput != null)
            {
                TextInput.Focus();
            }
        }

        /// <summary>
        /// A click on empty picker area moves focus to the text box; marking it handled stops the
        /// click from bubbling further.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            TryFocusTB();
            e.Handled = true;
        }

        /// <summary>
        /// Preview runs before the child gets the click, so the text box is found and hooked before
        /// it can take focus.
        /// </summary>
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            registerTextInput();
        }

        public bool SugestContacts
        {
            get;
            set;
        }

        /// <summary>
        /// Used by scanEmails; a run of these characters splits tokens, and empty tokens are
        /// dropped.
        /// </summary>
        private char[] sparators = new char[] { ' ', ',', ';' };

        /// <summary>
        /// Makes the theme style keyed by this type supply the template, which must hold the PART_
        /// names read in OnApplyTemplate.
        /// </summary>
        static ContactPicker()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ContactPicker), new FrameworkPropertyMetadata(typeof(ContactPicker)));
        }

        /// <summary>
        /// Wait blocks the UI thread until the old search sees its cancel flag; only then are the
        /// chip snapshot and the cancel source replaced.
        /// </summary>
        private void launchFiltering(string filter)
        {
            if (m_FilteringTask != null)
            {
                m_cancelToken.Cancel();
                m_FilteringTask.Wait();
            }

            m_filterAdded = Items.OfType<ContactPickerItem>().ToList();
            m_cancelToken = new CancellationTokenSource();
            // The lambda ignores its argument; filtering polls the field m_cancelToken, which is
            // not replaced until the old task has ended. Lowercasing both the filter and each
            // nickname makes the match case-insensitive.
            m_FilteringTask = new Task(t => { filtering(filter.ToLower()); }, m_cancelToken);
            m_FilteringTask.Start();
        }

        private void filtering(string filter)
        {
            // Snapshot taken on the UI thread before the task started.
            var added = m_filterAdded;
            var contacts = Dalsavik.Presentation.ViewModelLocator.Instance.ContactManager.Contacts;

            // Clear is queued before any Add, and the dispatcher runs queued work in order, so old
            // suggestions go before new ones appear.
            DispatcherHelper.CheckBeginInvokeOnUI(Sugested.Clear);
            int total = 0;
            foreach (var contact in contacts)
            {
                // The check runs before each contact, so at most 11 matches are queued: after the
                // 11th, total is 11 and the next pass returns. A cancelled or capped run also
                // skips the closing step below.
                if (m_cancelToken.IsCancellationRequested || total > 10)
                {
                    return;
                }

                // Contacts that already have a chip are not suggested. Filter "ann" matches
                // nickname "Marianne"; a null nickname never matches.
                if (!added.Any(i => i.Contact == contact))
                {
                    if (contact.NickName != null && contact.NickName.ToLower().Contains(filter))
                    {
                        total++;
                        DispatcherHelper.CheckBeginInvokeOnUI(() =>
                        {
                            Sugested.Add(contact);
                            // Selecting the first suggestion lets Return or Tab in the list pick
                            // it without arrowing down.
                            if (Sugested.Count == 1)
                            {
                                m_sugestedItems.SelectedIndex = 0;
                            }
                        });
                    }
                }
            }

            // Queued after all adds, so Count includes this run's matches; the popup closes when
            // nothing matched.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                if (Sugested.Count == 0)
                {
                    m_Popup.IsOpen = false;
                }
            });
        }

        /// <summary>
        /// The template must supply PART_List and PART_Sugested as ListBox and PART_Popup as Popup;
        /// otherwise the cast gives null and the next dereference throws.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            m_DisplayItems = Template.FindName("PART_List", this) as ListBox;
            m_DisplayItems.ItemsSource = Items;

            m_sugestedItems = Template.FindName("PART_Sugested", this) as ListBox;
            m_sugestedItems.ItemsSource = Sugested;
            // Picks a suggestion on press rather than release, through listBox_MouseUp.
            m_sugestedItems.PreviewMouseDown += listBox_MouseUp;
            m_sugestedItems.KeyDown += listBox_KeyDown;
            m_Popup = Template.FindName("PART_Popup", this) as Popup;
        }

        /// <summary>
        /// Walks from the clicked element up to its ListBoxItem; a click outside any item, such as
        /// on the scroll bar, finds none and does nothing.
        /// </summary>
        private void listBox_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Get the clicked element.
            DependencyObject item = (DependencyObject)e.OriginalSource;
            while (item != null && (!(item is ListBoxItem)))
            { item = VisualTreeHelper.GetParent(item); }

            if (item != null)
            {
                UIContact res = m_sugestedItems.ItemContainerGenerator.ItemFromContainer(item) as UIContact;
                if (res != null)
                {
                    insertContact(res);
                }
            }
        }

        private void listBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Return || e.Key == Key.Tab)
            {
                insertContact(m_sugestedItems.SelectedItem as UIContact);
            }
        }

        /// <summary>
        /// Items includes the input entry, so Count - 1 is the chip count. With 7 chips plus the
        /// input, 8 - 1 = 7 ≥ 7 and the box collapses; deleting one chip shows it again. Returns
        /// true while there is room.
        /// </summary>
        private bool checkMax()
        {
            bool max = Items.Count - 1 >= 7;
            if (max)
            {
                TextInput.Visibility = Visibility.Collapsed;
            }
            else
            {
                TextInput.Visibility = Visibility.Visible;
            }

            return !max;
        }

        /// <summary>
        /// Adds a chip only when none exists for this contact, which keeps at most one chip per
        /// contact, as Delete's SingleOrDefault needs. With updateSelection, Contacts must be
        /// non-null; its Add comes back through Contacts_CollectionChanged as
        /// insertContact(contact, false), which finds the chip and adds nothing.
        /// </summary>
        private void insertContact(UIContact item, bool updateSelection = true)
        {
            if (!Items.OfType<ContactPickerItem>().Any(i => i.Contact == item))
            {
                Items.Insert(Items.Count - 1, new ContactPickerItem(this, item));
            }

            if (updateSelection && !Contacts.Contains(item))
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    Contacts.Add(item);
                });
            }

            // Setting Input to null raises its change, which the handler sees as empty and only
            // re-registers the text box.
            m_currentInput.Input = null;
            TryFocusTB();
            m_Popup.IsOpen = false;

            checkMax();
        }

        private bool scanEmails(string text)
        {
            bool res = false;
            var list = text.Split(sparators, StringSplitOptions.RemoveEmptyEntries).ToList();
            foreach (var i in list)
            {
                res |= insertEmail(i);
            }

            return res;
        }

        /// <summary>
        /// With Emails null only the chip is added. Adding to Emails re-enters through
        /// Emails_CollectionChanged, where the chip and the entry already exist, so nothing
        /// repeats. An invalid item returns false and leaves Input unchanged.
        /// </summary>
        private bool insertEmail(string item)
        {
            if (EmailsTool.IsValid(item))
            {
                if (!Items.OfType<EmailPickerItem>().Any(i => i.Email == item))
                {
                    Items.Insert(Items.Count - 1, new EmailPickerItem(this, item));
                }

                if (Emails != null && !Emails.Contains(item))
                {
                    Emails.Add(item);
                }

                m_currentInput.Input = null;
                TryFocusTB();
                checkMax();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Unhooks any previous input so its changes stop reaching the handler. The new input is
        /// appended, so it stays last only because the chips inserted later go before it.
        /// </summary>
        private void CreateInput()
        {
            if (m_currentInput != null)
            {
                m_currentInput.PropertyChanged -= m_currentInput_PropertyChanged;
            }
            m_currentInput = new ContactPickerInput();
            m_currentInput.PropertyChanged += m_currentInput_PropertyChanged;
            Items.Add(m_currentInput);
        }

        private void m_currentInput_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            string inp = m_currentInput.Input;
            if (!String.IsNullOrWhiteSpace(inp))
            {
                if (inp.EndsWith(";") || inp.EndsWith(" "))
                {
                    string text = inp.Substring(0, inp.Length - 1).Trim();
                    if (scanEmails(text))
                    {
                        return;
                    }
                }

                // "jo" (length 2) closes the popup, while "joh" starts a search. Empty or
                // whitespace input leaves the popup as it is.
                if (SugestContacts && inp.Length > 2)
                {
                    launchFiltering(inp);
                    m_Popup.IsOpen = true;
                }
                else
                {
                    m_Popup.IsOpen = false;
                }
            }

            registerTextInput();
        }

        /// <summary>
        /// The last container belongs to the input entry. Caching m_TextInput means the focus, key
        /// and paste handlers are hooked only once.
        /// </summary>
        private void registerTextInput()
        {
            if (m_TextInput == null && m_DisplayItems != null)
            {
                var container = (ListBoxItem)m_DisplayItems.ItemContainerGenerator.ContainerFromIndex(m_DisplayItems.Items.Count - 1);
                m_TextInput = FindVisualChild<TextBox>(container);
                m_TextInput.LostFocus += m_TextInput_LostFocus;
                m_TextInput.PreviewKeyDown += m_TextInput_PreviewKeyDown;
                DataObject.AddPastingHandler(m_TextInput, OnPaste);
            }
        }

        /// <summary>
        /// Pasted text with a valid address becomes chips, and the paste is cancelled so the raw
        /// text does not land in the box; other text pastes normally.
        /// </summary>
        private void OnPaste(object sender, DataObjectPastingEventArgs e)
        {
            bool isText = e.SourceDataObject.GetDataPresent(DataFormats.Text, true);
            if (!isText)
            {
                return;
            }

            var text = e.SourceDataObject.GetData(DataFormats.Text) as string;
            if (!String.IsNullOrWhiteSpace(text) && scanEmails(text))
            {
                e.CancelCommand();
            }
        }

        /// <summary>
        /// Each read first tries to find and hook the text box, so it returns null only while the
        /// input container does not exist yet.
        /// </summary>
        private TextBox TextInput
        {
            get
            {
                registerTextInput();
                return m_TextInput;
            }
        }

        /// <summary>
        /// Searches depth-first: each child is tested, then its subtree, before the next child.
        /// Returns the first match, or null.
        /// </summary>
        private childItem FindVisualChild<childItem>(DependencyObject obj)
            where childItem : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is childItem)
                    return (childItem)child;
                else
                {
                    childItem childOfChild = FindVisualChild<childItem>(child);
                    if (childOfChild != null)
                        return childOfChild;
                }
            }
            return null;
        }

        public ObservableCollection<UIContact> Contacts
        {
            get { return (ObservableCollection<UIContact>)GetValue(ContactsProperty); }
            set { SetValue(ContactsProperty, value); }
        }

        public static readonly DependencyProperty ContactsProperty =
            DependencyProperty.Register(ContactsPropertyName, typeof(ObservableCollection<UIContact>), typeof(ContactPicker), new UIPropertyMetadata(null, OnContactsPropertyChanged));

        /// <summary>
        /// On a swap, unhooks the old collection and drops chips whose contact is in it, then hooks
        /// the new one and adds chips for its contacts that are not already shown.
        /// </summary>
        private static void OnContactsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ContactPicker cp = d as ContactPicker;
            var oldContacts = e.OldValue as ObservableCollection<UIContact>;
            if (oldContacts != null)
            {
                oldContacts.CollectionChanged -= cp.Contacts_CollectionChanged;
                foreach (var item in cp.Items.OfType<ContactPickerItem>().Where(p => oldContacts.Contains(p.Contact)).ToList())
                {
                    cp.Items.Remove(item);
                }
            }

            if (cp.Contacts != null)
            {
                cp.Contacts.CollectionChanged += cp.Contacts_CollectionChanged;
            }

            if (cp.Contacts != null)
            {
                foreach (var contact in cp.Contacts)
                {
                    if (!cp.Items.OfType<ContactPickerItem>().Any(i => i.Contact == contact))
                    {
                        cp.Items.Insert(cp.Items.Count - 1, new ContactPickerItem(cp, contact));
                    }
                }
            }
        }

        public ObservableCollection<string> Emails
        {
            get { return (ObservableCollection<string>)GetValue(EmailsProperty); }
            set { SetValue(EmailsProperty, value); }
        }

        public static readonly DependencyProperty EmailsProperty =
            DependencyProperty.Register(EmailsPropertyName, typeof(ObservableCollection<string>), typeof(ContactPicker), new UIPropertyMetadata(null, OnEmailPropertyChanged));

        /// <summary>
        /// Same swap as for Contacts, matching chips by email string.
        /// </summary>
        private static void OnEmailPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ContactPicker cp = d as ContactPicker;
            var oldEmails = e.OldValue as ObservableCollection<string>;
            if (oldEmails != null)
            {
                oldEmails.CollectionChanged -= cp.Emails_CollectionChanged;
                foreach (var item in cp.Items.OfType<EmailPickerItem>().Where(p => oldEmails.Contains(p.Email)).ToList())
                {
                    cp.Items.Remove(item);
                }
            }

            if (cp.Emails != null)
            {
                cp.Emails.CollectionChanged += cp.Emails_CollectionChanged;
            }

            if (cp.Emails != null)
            {
                foreach (var email in cp.Emails)
                {
                    if (!cp.Items.OfType<EmailPickerItem>().Any(i => i.Email == email))
                    {
                        cp.Items.Insert(cp.Items.Count - 1, new EmailPickerItem(cp, email));
                    }
                }
            }
        }

        /// <summary>
        /// Added contacts are already in Contacts, so they are inserted with updateSelection false.
        /// Removed ones only lose their chip. Replace and Move change nothing.
        /// </summary>
        private void Contacts_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                var list = e.NewItems.OfType<UIContact>();
                foreach (var contact in list)
                {
                    insertContact(contact, false);
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                var list = e.OldItems.OfType<UIContact>();
                foreach (var contact in list)
                {
                    Delete(contact);
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
            {
                // After DelayTask's delay of 100, on the UI thread, removes chips whose contact is
                // no longer in Contacts, or every contact chip when Contacts is null.
                DelayTask.Execute(() =>
                    {
                        DispatcherHelper.CheckBeginInvokeOnUI(() =>
                            {
                                var all = Items.OfType<ContactPickerItem>().Where(p => Contacts == null || !Contacts.Contains(p.Contact)).ToList();
                                foreach (var i in all)
                                {
                                    Items.Remove(i);
                                }
                                checkMax();
                            });
                    }, 100);
            }
        }

        /// <summary>
        /// insertEmail skips invalid strings, so an invalid address added to Emails gets no chip.
        /// </summary>
        private void Emails_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                var list = e.NewItems.OfType<string>();
                foreach (var email in list)
                {
                    insertEmail(email);
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                var list = e.OldItems.OfType<string>();
                foreach (var email in list)
                {
                    Delete(email);
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
            {
                DelayTask.Execute(() =>
                {
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        var all = Items.OfType<EmailPickerItem>().Where(p => Emails == null || !Emails.Contains(p.Email)).ToList();
                        foreach (var i in all)
                        {
                            Items.Remove(i);
                        }
                        checkMax();
                    });
                }, 100);
            }
        }

        /// <summary>
        /// Leaving the box turns any valid addresses in its text into chips.
        /// </summary>
        private void m_TextInput_LostFocus(object sender, RoutedEventArgs e)
        {
            string text = TextInput.Text;
            scanEmails(text);
        }

        /// <summary>
        /// Tab, Return, comma and Oem1 (semicolon on US layouts) commit addresses first; if any is
        /// valid, the key is swallowed, so no separator is typed and focus stays put.
        /// </summary>
        private void m_TextInput_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab || e.Key == Key.Return || e.Key == Key.Return || e.Key == Key.OemComma || e.Key == Key.Oem1)
            {
                string text = TextInput.Text;
                if (scanEmails(text))
                {
                    e.Handled = true;
                    return;
                }
            }

            // Down moves focus into the open suggestion list so that arrows and listBox_KeyDown
            // work there.
            if (e.Key == Key.Down)
            {
                if (m_Popup.IsOpen && m_sugestedItems != null)
                {
                    if (!m_sugestedItems.IsFocused) m_sugestedItems.Focus();
                }
                return;
            }
            else if (e.Key == Key.Back)
            {
                // Backspace in an empty box removes the chip before the input: with [A, B, input],
                // Count - 2 = 1 picks B. Count > 1 means there is at least one chip.
                if (Items.Count > 1 && m_TextInput != null)
                {
                    if (String.IsNullOrEmpty(m_TextInput.Text))
                    {
                        var last = Items[Items.Count - 2] as PickerItem;
                        if (last != null)
                        {
                            Delete(last);
                        }
                    }
                }
                return;
            }
            else if (e.Key == Key.Tab || e.Key == Key.Return || e.Key == Key.Return)
            {
                // Reached only when no address was committed; takes the top suggestion, not the
                // selected one.
                if (m_Popup.IsOpen && Sugested.Count > 0)
                {
                    insertContact(Sugested.First());
                    e.Handled = true;
                }
                return;
            }
        }

        /// <summary>
        /// Removes only the chip, leaving Contacts alone; the collection handlers call it after
        /// Contacts itself has changed.
        /// </summary>
        internal void Delete(UIContact item)
        {
            var toDelete = Items.OfType<ContactPickerItem>().Where(cpi => cpi.Contact == item).SingleOrDefault();
            if (toDelete != null)
            {
                Items.Remove(toDelete);
            }

            checkMax();
        }

        internal void Delete(string email)
        {
            var toDelete = Items.OfType<EmailPickerItem>().Where(cpi => cpi.Email == email).SingleOrDefault();
            if (toDelete != null)
            {
                Items.Remove(toDelete);
            }

            checkMax();
        }

        /// <summary>
        /// Removes a chip at the user's request (Delete command or Backspace), then removes its
        /// value from Contacts (queued; Contacts must be non-null) or from Emails. Those removals
        /// come back through the collection handlers, which find no chip left.
        /// </summary>
        internal void Delete(PickerItem item)
        {
            Items.Remove(item);

            if (item is ContactPickerItem)
            {
                var cpi = item as ContactPickerItem;
                if (Contacts.Contains(cpi.Contact))
                {
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        Contacts.Remove(cpi.Contact);
                    });
                }
            }

            if (item is EmailPickerItem)
            {
                var epi = item as EmailPickerItem;
                if (Emails != null && Emails.Contains(epi.Email))
                {
                    Emails.Remove(epi.Email);
                }
            }

            checkMax();
            TryFocusTB();
        }
    }
}
