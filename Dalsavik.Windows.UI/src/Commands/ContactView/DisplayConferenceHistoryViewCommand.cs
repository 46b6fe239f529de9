/*
 * These command objects carry a request to show a view in the contact area, and each one names its
 * target view through the base class. The two conference commands look up their conference in the
 * ViewModelLocator's Activities when they are constructed. If the id is empty or nothing is found,
 * isValid is false. The category command only carries a group and inherits the base isValid, which
 * is always true.
 */
using System;
using Dalsavik.Presentation.Data.ConferenceHistory;

namespace Dalsavik.Windows.UI.Commands.ContactView
{
    class BaseContactViewCommand
    {
        public BaseContactViewCommand(TagetConyactView target)
        {
            Target = target;
        }

        public TagetConyactView Target
        {
            get;
            private set;
        }

        /// <summary>
        /// The base class is valid by default, and subclasses override this property when their
        /// constructor lookup can fail.
        /// </summary>
        public virtual bool isValid
        {
            get
            {
                return true;
            }
        }
    }

    class DisplayConferenceHistoryViewCommand : BaseContactViewCommand
    {
        bool m_isValid;
        public DisplayConferenceHistoryViewCommand(Guid confId) :
            base(TagetConyactView.History)
        {
            this.ConfId = confId;
            // With Guid.Empty the lookup is skipped, so ConferenceHistory stays null and the
            // command is invalid.
            if (this.ConfId != Guid.Empty)
            {
                ConferenceHistory = Presentation.ViewModelLocator.Instance.Activities.FindConferenceHistory<Presentation.Data.ConferenceHistory.IUIConferenceActivity>(ConfId);
            }
            // Validity is fixed here, when the command is built, and later changes to Activities
            // do not update it.
            m_isValid = !(ConferenceHistory == null);
        }

        public override bool isValid
        {
            get
            {
                return m_isValid;
            }
        }

        public IUIConferenceActivity ConferenceHistory
        {
            get;
            private set;
        }

        public Guid ConfId
        {
            get;
            private set;
        }
    }

    class DisplayConferenceScheduledViewCommand : BaseContactViewCommand
    {
        bool m_isValid;
        /// <summary>
        /// Although this command is for a scheduled conference, it targets the same History view as
        /// the other commands.
        /// </summary>
        public DisplayConferenceScheduledViewCommand(string confId) :
            base(TagetConyactView.History)
        {
            this.ConfId = confId;
            // A null, empty or whitespace-only id skips FindScheduleConference and leaves the
            // command invalid.
            if (!string.IsNullOrWhiteSpace(ConfId))
            {
                ConferenceHistory = Presentation.ViewModelLocator.Instance.Activities.FindScheduleConference(ConfId);
            }
            m_isValid = !(ConferenceHistory == null);
        }

        public override bool isValid
        {
            get
            {
                return m_isValid;
            }
        }

        public UIScheduledConferenceHistory ConferenceHistory
        {
            get;
            private set;
        }

        public string ConfId
        {
            get;
            private set;
        }
    }

    class DisplayConferenceHistoryCategoryViewCommand : BaseContactViewCommand
    {
        /// <summary>
        /// grp is stored without a null check. EventsViewCommand can pass null for an unrecognised
        /// bundled event.
        /// </summary>
        public DisplayConferenceHistoryCategoryViewCommand(Presentation.Data.CustomGroup grp) :
            base(TagetConyactView.History)
        {
            this.Category = grp;
        }

        public Presentation.Data.CustomGroup Category
        {
            get;
            private set;
        }
    }
}
