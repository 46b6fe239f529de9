namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// One address to invite by mail, with the nickname and id the invitation shows.
    /// </summary>
    internal class EmailsInfos
    {
        public string Id { get; set; }
        public string NickName { get; set; }
        public string Email { get; set; }

        internal Protobuf.Protocol.InvitationEmailInfo ToProtocolInvitation()
        {
            return Protobuf.Protocol.InvitationEmailInfo.CreateBuilder().SetId(Id).SetNickName(NickName).SetEmail(Email).Build();
        }
    }
}
