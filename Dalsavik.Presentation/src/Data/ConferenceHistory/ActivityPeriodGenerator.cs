/*
 * Sorts a timestamp into a relative period (today, yesterday, this or last week, this or last
 * month, or earlier) measured against the local date, using the current culture's first day of the
 * week.
 */
using System;
using System.Globalization;

namespace Dalsavik.Presentation.Data.ConferenceHistory {
    public static class ActivityPeriodGenerator {

        /// <summary>
        /// Checks run from newest to oldest with strict less-than, and the first boundary the date
        /// exceeds wins. A date exactly at today's midnight fails the Today test and lands in
        /// Yesterday, while future dates count as Today. Because the week checks come first, a date
        /// in last week is reported as LastWeek even when it falls in the previous month.
        /// </summary>
        public static ActivityPeriod From(DateTime date) {
            DateTime today = DateTime.Today;

            //Today
            if (today < date) {
                return ActivityPeriod.Today;
            }

            DateTime yesterday = today.AddDays(-1);
            //Yesterday
            if (yesterday < date) {
                return ActivityPeriod.Yesterday;
            }

            DateTime thisWeek = GetFirstDayOfWeek(today);
            //ThisWeek
            if (thisWeek < date) {
                return ActivityPeriod.ThisWeek;
            }

            DateTime lastWeek = thisWeek.AddDays(-7);
            //LastWeek
            if (lastWeek < date) {
                return ActivityPeriod.LastWeek;
            }

            DateTime thisMonth = new DateTime(today.Year, today.Month, 1);
            //ThisMonth
            if (thisMonth < date) {
                return ActivityPeriod.ThisMonth;
            }

            DateTime lastMonth = thisMonth.AddMonths(-1);
            //LastMonth
            if (lastMonth < date) {
                return ActivityPeriod.LastMonth;
            }

            //Previously
            return ActivityPeriod.Previously;
        }

        public static DateTime GetFirstDayOfWeek(DateTime dayInWeek, CultureInfo cultureInfo) {
            DayOfWeek firstDay = cultureInfo.DateTimeFormat.FirstDayOfWeek;
            DateTime firstDayInWeek = dayInWeek.Date;
            // Steps back one day at a time from the date with its time removed, taking at most six
            // steps; for example, with Monday as the first day, a Thursday walks back three days.
            while (firstDayInWeek.DayOfWeek != firstDay)
                firstDayInWeek = firstDayInWeek.AddDays(-1);

            return firstDayInWeek;
        }

        public static DateTime GetFirstDayOfWeek(DateTime dayInWeek) {
            CultureInfo defaultCultureInfo = CultureInfo.CurrentCulture;
            return GetFirstDayOfWeek(dayInWeek, defaultCultureInfo);
        }
    }
}
