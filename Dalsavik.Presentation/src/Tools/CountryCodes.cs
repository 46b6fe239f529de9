namespace Dalsavik.Presentation.Tools
{
    using System.Globalization;

    public static class CountryCodes
    {
        /// <summary>
        /// The country of the system's regional settings.
        /// </summary>
        public static Country SystemCountry
        {
            get
            {
                var region = RegionInfo.CurrentRegion;
                return new Country(region.TwoLetterISORegionName, region.DisplayName);
            }
        }
    }
}
