/*
 * Reduces a DateTime to a day label without a time. It shows today, yesterday, the weekday name
 * within the current week, month and day within this year, and otherwise the culture's short date.
 * The branch order matches IntelegentDateConverter.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Dalsavik.Presentation.Data.ConferenceHistory;
using Dalsavik.Presentation.Tools;

namespace Dalsavik.Windows.UI.Converters
{
    class TimeStampDayConverter : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            DateTime timestamp = (DateTime)value;
            DateTime onlyDate = timestamp.Date;
            string result = "";
            //term today, and less than this week.
            if (onlyDate == DateTime.Today)
            {
                // Unlike the yesterday branch, this literal is not passed through
                // ModelLocalization.
                result = "Today";
            }
            else if (onlyDate == DateTime.Today.AddDays(-1))
            {
                result = ModelLocalization.Localize("Yesterday", null);
            }
            else if (timestamp >= ActivityPeriodGenerator.GetFirstDayOfWeek(DateTime.Today))
            {
                result = timestamp.ToString("dddd", culture);
            }
            else if (onlyDate.Year == DateTime.Today.Year)
            {
                // In a custom pattern "/" is replaced by the culture's date separator, so the
                // order stays month first in every culture.
                result = timestamp.ToString("MM/dd", culture);
            }
            else
            {
                // Entries from earlier years use the culture's short date pattern "d".
                result = timestamp.ToString("d", culture);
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
