/*
 * Converts between Recurring modes and iCalendar-style recurrence rule strings, and builds English
 * descriptions of a mode for a given date. Analyse maps a rule string to a mode, GetRule builds
 * the rule for a mode and start date, and GetRuleString gives matching text. GetRule and
 * GetRuleString derive the monthly week number from the day of the month in the same way. DayCode
 * and AddOrdinal format the weekday code and the ordinal suffix.
 */
using System;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Presentation.Tools
{
    public class RecurringTool
    {
        private const string WeeklyRule = "FREQ=WEEKLY";
        private const string TwoWeekRule = "FREQ=WEEKLY;INTERVAL=2";
        private const string OnceAMonthRule = "FREQ=MONTHLY;BYDAY=";

        /// <summary>
        /// Matching is exact after upper-casing, so a rule with extra parts such as COUNT or
        /// INTERVAL=1 falls through to null. Blank or null input means no recurrence.
        /// </summary>
        public static Recurring? Analyse(string rule)
        {
            if (String.IsNullOrWhiteSpace(rule))
                return Recurring.none;

            rule = rule.ToUpper();

            if (rule == WeeklyRule)
                return Recurring.Weekly;

            if (rule == TwoWeekRule)
                return Recurring.TwoWeek;

            // Only the prefix is checked, and the BYDAY value is not parsed.
            if (rule.StartsWith(OnceAMonthRule)) // Example OnceAMOnthRule="FREQ=MONTHLY;BYDAY=3FR"
                return Recurring.OnceAMonth;

            return null;
        }

        public static string GetRule(Recurring mode, DateTime date)
        {
            var str = "";

            switch (mode)
            {
                case Recurring.none:
                    str = "";
                    break;
                case Recurring.Weekly:
                    str = WeeklyRule;
                    break;
                case Recurring.TwoWeek:
                    str = TwoWeekRule;
                    break;
                case Recurring.OnceAMonth:
                    // The week of the month comes from the day: days 1-7 give 1 and days 8-14 give
                    // 2, so the 17th gives 16/7+1 = 3 and the 29th gives 5.
                    var day = (date.Day - 1) / 7 + 1;
                    str = String.Format("{0}{1}{2}", OnceAMonthRule, day, DayCode(date.DayOfWeek)); // like: FREQ=MONTHLY;BYDAY=3FR
                    break;
            }

            return str;
        }

        public static string DayCode(DayOfWeek day)
        {
            switch (day)
            {
                case DayOfWeek.Friday: return "FR";
                case DayOfWeek.Monday: return "MO";
                case DayOfWeek.Saturday: return "SA";
                case DayOfWeek.Sunday: return "SU";
                case DayOfWeek.Thursday: return "TH";
                case DayOfWeek.Tuesday: return "TU";
                case DayOfWeek.Wednesday: return "WE";
                // Only a DayOfWeek value outside the seven named days gets an empty code.
                default: return "";
            }
        }

        public static string GetRuleString(Recurring mode, DateTime date)
        {
            var str = "";
               
            switch (mode)
            {
                case Recurring.none:
                    str = string.Format("Non recurring", date);
                    break;
                case Recurring.Weekly:
                    str = string.Format("Once a week", date.DayOfWeek);
                    break;
                case Recurring.TwoWeek:
                    str = string.Format("Once every other week", date.DayOfWeek);
                    break;
                case Recurring.OnceAMonth:
                    var day = AddOrdinal((date.Day - 1)/7 + 1);
                    str = string.Format("Every {0} {1} of the month", day, date.DayOfWeek);
                    break;
            }

            return str;
        }

        public static string AddOrdinal(int num)
        {
            if (num <= 0) return num.ToString();

            // 11, 12 and 13 take th even though they end in 1-3, and checking num % 100 also
            // covers numbers such as 111 or 212.
            switch (num % 100)
            {
                case 11:
                case 12:
                case 13:
                    return num + "th";
            }

            switch (num % 10)
            {
                case 1:
                    return num + "st";
                case 2:
                    return num + "nd";
                case 3:
                    return num + "rd";
                default:
                    return num + "th";
            }
        }
    }
}
