namespace Dalsavik.Presentation.Tools
{
    /// <summary>
    /// A country as the phone numbers name it: its ISO 3166 two-letter code.
    /// </summary>
    public class Country
    {
        public Country(string twoLetterCode, string name)
        {
            TwoLetterCode = twoLetterCode;
            Name = name;
        }

        public string TwoLetterCode { get; private set; }

        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
