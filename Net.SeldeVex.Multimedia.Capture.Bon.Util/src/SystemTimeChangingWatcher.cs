/*
 * Detects a stepped system clock by comparing DateTime.Now with a Stopwatch, both measured from a
 * shared reference point. Start sets the reference and launches one background thread, which
 * sleeps on the lock's monitor between checks. Stop wakes that thread through PulseAll, so it
 * exits without waiting out the interval. Reset and Check carry the whole measurement and can be
 * driven directly with chosen times, as WatcherTests does.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.ETBBTReserve.Lib
{
    /// <summary>
    /// <para>システム時刻の変更(タイマー起動後の時刻合わせなど)を監視する。</para>
    /// <para>Start後、IntervalMin分ごとにScheduleCount回(0なら停止まで)調べる。基準の時点からDateTime.Nowが動いた量と
    /// Stopwatchで計った経過時間を比べ、その差がMarginMillsecミリ秒以内ならタイマーの揺らぎとして無視する。
    /// 差がTippingPoitMinutes分以上ならChangedを発生させ、それより小さければ今を新しい基準にするだけにする。
    /// Changedを発生させたときも今を新しい基準にする。</para>
    /// <para>Changedは監視スレッドで発生する。Stopは実行中のChangedの処理を待たない。</para>
    /// </summary>
    public class SystemTimeChangingWatcher : IDisposable
    {
        private readonly Object syncObject = new Object();
        private readonly Stopwatch stopwatch = new Stopwatch();
        private DateTime referenceTime;
        /// <summary>
        /// True while no watch thread runs; it starts true so that the first Start goes ahead.
        /// </summary>
        private Boolean stopped = true;

        // 調べる間隔(分)
        public Int32 IntervalMin { get; set; }
        // 無視する差(ミリ秒)
        public Int32 MarginMillsec { get; set; }
        // 調べる回数(0なら停止まで)
        public Int32 ScheduleCount { get; set; }
        // 時刻が変更されたとみなす差(分)
        public Int32 TippingPoitMinutes { get; set; }

        // システム時刻が変更された
        public event EventHandler<SystemTimeChangingEventArgs> Changed;

        public void Start()
        {
            lock (syncObject)
            {
                if (!stopped)
                {
                    return;
                }
                stopped = false;
                Reset(DateTime.Now);
                Thread thread = new Thread(Watch);
                thread.IsBackground = true;
                thread.Start();
            }
        }

        public void Stop()
        {
            lock (syncObject)
            {
                stopped = true;
                Monitor.PulseAll(syncObject);
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void Watch()
        {
            // ScheduleCount is read on every pass. Once the count runs out, the thread ends with
            // stopped still false, so Start returns at once until Stop is called.
            for (Int32 count = 0; ScheduleCount == 0 || count < ScheduleCount; count++)
            {
                lock (syncObject)
                {
                    if (!stopped)
                    {
                        // Wait releases the lock while it sleeps; an IntervalMin of 0 makes the
                        // checks run back to back.
                        Monitor.Wait(syncObject, TimeSpan.FromMinutes(IntervalMin));
                    }
                    if (stopped)
                    {
                        return;
                    }
                }
                Check(DateTime.Now);
            }
        }

        // nowとStopwatchを新しい基準にする
        internal void Reset(DateTime now)
        {
            referenceTime = now;
            stopwatch.Restart();
        }

        // 基準からnowまでの時刻の動きをStopwatchの経過時間と比べる
        internal void Check(DateTime now)
        {
            // Example: with the reference at 10:00 and 30 s elapsed, a clock reading 10:06:30
            // gives a difference of 6 minutes.
            TimeSpan difference = (now - referenceTime) - stopwatch.Elapsed;
            // A difference inside the margin leaves the reference untouched, so small drift adds
            // up over several checks until it passes the margin.
            if (difference.Duration() <= TimeSpan.FromMilliseconds(MarginMillsec))
            {
                return;
            }
            Reset(now);
            if (difference.Duration() >= TimeSpan.FromMinutes(TippingPoitMinutes) && Changed != null)
            {
                Changed(this, new SystemTimeChangingEventArgs(difference));
            }
        }
    }
}
