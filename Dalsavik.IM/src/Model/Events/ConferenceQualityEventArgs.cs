/*
 * Event payload for a change in conference quality; the quality is fixed in the constructor and
 * exposed read-only.
 */
using System;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Events
{
    internal class ConferenceQualityEventArgs : EventArgs
    {
        readonly ConferenceQuality m_quality;

        public ConferenceQualityEventArgs(ConferenceQuality quality)
        {
            this.m_quality = quality;
        }

        public ConferenceQuality Quality
        {
            get { return this.m_quality; }
        }
    }
}
