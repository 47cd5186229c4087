/*
 * Event data for SystemTimeChangingWatcher.Changed: how far the wall clock moved beyond the
 * elapsed time that the Stopwatch measured.
 */
using System;

namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.ETBBTReserve.Lib
{
    /// <summary>
    /// システム時刻が変更されたことを知らせるイベントデータ。
    /// </summary>
    public class SystemTimeChangingEventArgs : EventArgs
    {
        // 時刻が動かされた量(進められたなら正、戻されたなら負)
        public TimeSpan Difference
        {
            get;
            private set;
        }

        public SystemTimeChangingEventArgs(TimeSpan difference)
        {
            Difference = difference;
        }
    }
}
