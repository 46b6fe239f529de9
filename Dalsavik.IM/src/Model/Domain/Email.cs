namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// One of the user's email addresses with its flags.
    /// </summary>
    internal class Email : IEmail
    {
        public string Address { get; set; }
        public bool Validated { get; set; }
        public bool IsDefault { get; set; }
    }
}
