/*
 * Formats TimeSpan values as a SQL Server time expression or as zero-padded clock strings; the
 * nullable overloads return "" for null.
 */
using System;

namespace Veldazo
{
    public class HelperTime
    {
        /// <summary>
        /// Hours, minutes and seconds are unpadded and milliseconds are padded to three digits. So
        /// 6 h 8 min 31 s 192 ms gives " CONVERT(time(2), '6:8:31.192', 0) ", and any days part is
        /// dropped.
        /// </summary>
        public static string FormatSQLTime(TimeSpan time)
        {
            //So for a time that is 6 Hours, 8 Minutes, 31 Seconds and 192 millisec. It would lok something like this
            //SELECT CONVERT(time(2), '06:08:31.192', 0) "time(2)"
            string sqlTime = " CONVERT(time(2), '" + time.Hours.ToString() + ":" + time.Minutes.ToString() + ":" +
                             time.Seconds.ToString() + "." + time.Milliseconds.ToString("000") + "', 0) ";
            return sqlTime;
        }

        //http://stackoverflow.com/questions/326643/how-do-you-format-a-timespan-in-net-4
        public static string FormatAsMinutesAndSeconds(Nullable<TimeSpan> time)
        {
            if (time == null)
                return "";
            return FormatAsMinutesAndSeconds(time.Value);
        }
        /// <summary>
        /// Only the Minutes and Seconds components are used, so hours vanish: 3725 seconds gives
        /// "02:05".
        /// </summary>
        public static string FormatAsMinutesAndSeconds(TimeSpan time)
        {
            return string.Format("{0:D2}:{1:D2}", time.Minutes, time.Seconds);
        }
        public static string FormatAsMinutesAndSeconds(int duration)
        {
            var span = TimeSpan.FromSeconds(duration);
            return FormatAsMinutesAndSeconds(span);
        }
        public static string FormatAsHoursAndMinutesAndSeconds(Nullable<TimeSpan> time)
        {
            if (time == null)
                return "";
            return FormatAsHoursAndMinutesAndSeconds(time.Value);
        }
        /// <summary>
        /// The Days component is dropped, so 26 hours prints as "02:00:00".
        /// </summary>
        public static string FormatAsHoursAndMinutesAndSeconds(TimeSpan time)
        {
            return string.Format("{0:D2}:{1:D2}:{2:D2}", time.Hours, time.Minutes, time.Seconds);
        }
    }
}
