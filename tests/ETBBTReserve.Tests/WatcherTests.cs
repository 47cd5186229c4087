/*
 * Exercises both watchers: ProcessWatcher against a real process, and SystemTimeChangingWatcher
 * through direct calls with made-up clock readings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Net.SeldeVex.Multimedia.Capture.Bon.Util.ETBBTReserve.Lib;
using Xunit;

namespace ETBBTReserve.Tests
{
    public class WatcherTests
    {
        [Fact]
        public void ProcessWatcherFiresOnceForAStartedProcess()
        {
            using (TestFiles files = new TestFiles())
            using (ProcessWatcher watcher = new ProcessWatcher())
            {
                // a native program named like EpgDataCap_Bon (File.Copy keeps its mode)
                string exePath = Path.Combine(files.Dir, "EpgDataCap_Bon.exe");
                // The copy carries the watched name and runs until it is killed or its 30-second
                // argument ends.
                File.Copy("/bin/sleep", exePath);
                List<int> fired = new List<int>();
                // The handler runs on the timer thread, hence the lock around the list.
                watcher.Started += delegate(object sender, ProcessEventArgs args) { lock (fired) fired.Add(args.FiredProcess.PId); };
                watcher.AddWatchProcessByFileName(exePath);
                watcher.Start();

                using (Process process = Process.Start(exePath, "30"))
                {
                    try
                    {
                        Thread.Sleep(3500);
                        // About three checks have run by now, yet the process must appear exactly
                        // once.
                        lock (fired) Assert.Equal(new[] { process.Id }, fired);
                    }
                    finally
                    {
                        process.Kill();
                    }
                }
            }
        }

        [Fact]
        public void SystemTimeChangingWatcherRaisesOnlyForASetClock()
        {
            SystemTimeChangingWatcher watcher = new SystemTimeChangingWatcher { MarginMillsec = 1000, TippingPoitMinutes = 5 };
            List<TimeSpan> changes = new List<TimeSpan>();
            watcher.Changed += delegate(object sender, SystemTimeChangingEventArgs args) { changes.Add(args.Difference); };
            DateTime reference = DateTime.Now;
            // No thread is started; Reset and Check are called directly.
            watcher.Reset(reference);

            // a steady clock, then a step under the threshold: it becomes the new reference only
            watcher.Check(DateTime.Now);
            // Two minutes exceeds the one-second margin, so the reference moves to that reading,
            // but it stays under the five-minute threshold.
            watcher.Check(DateTime.Now.AddMinutes(2));
            Assert.Empty(changes);
            // the clock set forward 6 minutes from that new reference
            watcher.Check(DateTime.Now.AddMinutes(8));
            Assert.Single(changes);
            // Eight minutes measured against the reference set two minutes ahead leaves about six;
            // the range absorbs the time the calls take.
            Assert.InRange(changes[0].TotalMinutes, 5.9, 6.1);
        }
    }
}
