/*
 * Converts the protocol's ConferenceQualityIndicator into the API's ConferenceQuality, matching
 * five named indicators one-to-one. Any other value falls through to the default branch and maps
 * to ULTRA_HIGH, so every input yields a defined quality.
 */
using Dalsavik.IM.API;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.IM.Model.Domain
{
    internal static class ConferenceQualityExtensions
    {
        public static ConferenceQuality ToQuality(this ConferenceQualityIndicator indicator)
        {
            switch (indicator)
            {
                case ConferenceQualityIndicator.PSTN_QUALITY:
                    return ConferenceQuality.PSTN;
                case ConferenceQualityIndicator.ULTRA_LOW:
                    return ConferenceQuality.ULTRA_LOW;
                case ConferenceQualityIndicator.LOW:
                    return ConferenceQuality.LOW;
                case ConferenceQualityIndicator.MEDIUM:
                    return ConferenceQuality.MEDIUM;
                case ConferenceQualityIndicator.HIGH:
                    return ConferenceQuality.HIGH;
                // An unlisted value, such as an integer cast to the enum, also yields ULTRA_HIGH.
                default:
                    return ConferenceQuality.ULTRA_HIGH;
            }
        }
    }
}
