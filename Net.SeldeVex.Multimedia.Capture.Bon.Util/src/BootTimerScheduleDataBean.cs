/*
 * One Schedule.ini entry, fixed at construction from a reservation and a margin in minutes, and
 * rendered as the wake-up time and the title joined by a comma.
 */
using System;
using System.Globalization;

namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.RecScheduleToBTReserve.Lib
{
    /// <summary>
    /// BootTimerのSchedule.iniに書く起動予約1件。
    /// </summary>
    public class BootTimerScheduleDataBean
    {
        public static readonly string SEPARETOR = ",";
        public static readonly string DATETIME_FORMAT = "yyyy/MM/dd HH:mm:ss";

        // 起動日時(番組開始日時から予約マージンを引いたもの)
        public DateTime WakeUpDateTime
        {
            get;
            private set;
        }

        // 番組名
        public String Title
        {
            get;
            private set;
        }

        /// <param name="schedule">録画予約</param>
        /// <param name="reserveMargin">予約マージン(分)</param>
        public BootTimerScheduleDataBean(IRecScheduleBean schedule, int reserveMargin)
        {
            // The subtraction crosses dates when needed: 2026/12/22 00:05 with a margin of 10
            // gives 2026/12/21 23:55.
            WakeUpDateTime = schedule.StartDateTime.AddMinutes(-reserveMargin);
            Title = schedule.Title;
        }

        /// <summary>
        /// Schedule.iniでの値。「起動日時,番組名」の形式。
        /// </summary>
        public override string ToString()
        {
            // The invariant culture keeps the slash and colon separators whatever the machine's
            // culture is.
            return WakeUpDateTime.ToString(DATETIME_FORMAT, CultureInfo.InvariantCulture) + SEPARETOR + Title;
        }
    }
}
