namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// DEFAULT, RECEIVED, REQUESTED_* and DELETED are the server's well-known groups, USER a group
    /// the user made, DEMO a local one. Received, Requested and Mail are the same members under
    /// the names the presentation uses.
    /// </summary>
    public enum GroupType
    {
        UNKNOWN,
        DEFAULT,
        USER,
        RECEIVED,
        REQUESTED_BY_MAIL,
        REQUESTED_IN_APP,
        REQUESTED_IN_SN,
        DELETED,
        DEMO,

        Received = RECEIVED,
        Requested = REQUESTED_IN_APP,
        Mail = REQUESTED_BY_MAIL
    }
}
