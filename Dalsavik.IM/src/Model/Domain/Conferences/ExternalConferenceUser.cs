/*
 * Conference participant treated as external, adding a settable profile to the inherited
 * whispering, recall and ringing-timeout behaviour.
 */
namespace Dalsavik.IM.Model.Domain.Conferences
{
    class ExternalConferenceUser : ConferenceUser, IExternalConferenceUser
    {
        public ExternalConferenceUser(Services.IRequestExecutor executor, Services.ITimeService timeService, Conference conference) : base(executor, timeService, conference)
        {
        }

        public IBaseProfile Profile { get; set; }
    }
}
