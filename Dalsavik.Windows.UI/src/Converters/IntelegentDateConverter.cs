/*
 * Formats a DateTime as a short relative label for lists. It shows the time alone for today,
 * "Yesterday" plus the time, the weekday plus the time within the current week, and longer date
 * forms for older entries. Branches are tested in order and the first match wins. Every comparison
 * uses the local clock through DateTime.Today.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Dalsavik.Presentation.Data.ConferenceHistory;
using Dalsavik.Presentation.Tools;

namespace Dalsavik.Windows.UI.Converters
{
    class IntelegentDateConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // This is an unboxing cast, so a null or non-DateTime value throws instead of getting
            // a fallback label.
            DateTime timestamp = (DateTime)value;
            DateTime onlyDate = timestamp.Date;
            string result = "";
            //term today, and less than this week.
            if (onlyDate == DateTime.Today)
            {
                result = timestamp.ToString("t", culture);
            }
            else if (onlyDate == DateTime.Today.AddDays(-1))
            {
                result = ModelLocalization.Localize("Yesterday", null) + ", " + timestamp.ToString("t", culture);
            }
            else if (timestamp >= ActivityPeriodGenerator.GetFirstDayOfWeek(DateTime.Today))
            {
                result = timestamp.ToString("dddd", culture) + ", " + timestamp.ToString("t", culture);
            }
            else if (onlyDate.Year == DateTime.Today.Year && (onlyDate.Month == DateTime.Today.Month))
            {
                result = timestamp.ToString("dddd", culture) + " " + timestamp.Day + ", " + timestamp.ToString("t", culture);
            }
            else if (onlyDate.Year == DateTime.Today.Year && onlyDate.Month != DateTime.Today.Month)
            {
                // "m" is the culture's month-day pattern. Entries from earlier years skip this
                // branch and use the general "g" date-time pattern.
                result = timestamp.ToString("m", culture) + ", " + timestamp.ToString("t", culture);
            }
            else
            {
                result = timestamp.ToString("g", culture);
            }
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion IValueConverter Members
    }
}
