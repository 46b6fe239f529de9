/*
 * Every member here is a getter, so a conference is changed through other types; Owner is the
 * exception, returning a profile whose names and photo id have setters.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// Meeting details and dial-in data of a conference.
    /// </summary>
    public interface IConferenceInfos
    {
        Guid Id { get; }
        ConferenceType Type { get; }
        string Title { get; }
        string Description { get; }
        string Location { get; }
        IBaseProfile Owner { get; }
        String PstnPinCode { get; }
        String PstnDefaultNumber { get; }
        String DisplayPstnDefaultNumber { get; }
        Guid MeetingId { get; }
        IEnumerable<PhoneNode> SelectedPstnIdNodes { get; }
    }
}
