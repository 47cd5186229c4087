/*
 * One parsed reservation. BootTimerReserver writes an entry only when IsVaildSchedule is true, and
 * takes the start time and title from it.
 */
using System;

namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.RecScheduleToBTReserve.Lib
{
    /// <summary>
    /// 録画予約1件分の情報。
    /// </summary>
    public interface IRecScheduleBean
    {
        // 番組開始日時
        DateTime StartDateTime
        {
            get;
        }

        // 番組終了日時
        DateTime EndDateTime
        {
            get;
        }

        // 番組名
        String Title
        {
            get;
        }

        // BootTimerに予約すべき予約ならtrue
        bool IsVaildSchedule
        {
            get;
        }
    }
}
