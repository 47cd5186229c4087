/*
 * Polls the running processes once a second on a thread-pool timer. It raises Started the first
 * time it sees a process that matches one of the added executable paths. One lock guards the path
 * list, the set of reported IDs and the timer, and the timer callback still holds that lock while
 * it raises Started. Add paths, subscribe, then call Start. Stop and Dispose only drop the timer,
 * so the reported IDs survive a restart.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.ETBBTReserve.Lib
{
    /// <summary>
    /// 実行ファイルを指定してプロセスの起動を監視する。
    /// 起動中のプロセスを一定間隔で調べ、まだ知らせていないプロセスごとに一度Startedを発生させる。
    /// </summary>
    public class ProcessWatcher : IDisposable
    {
        // 調べる間隔(ミリ秒)
        private const Int32 INTERVAL_MILLISEC = 1000;

        private readonly List<String> paths = new List<String>();
        // 知らせたプロセスのID
        private readonly HashSet<Int32> firedPIds = new HashSet<Int32>();
        private readonly Object syncObject = new Object();
        private Timer timer;

        // 監視対象のプロセスが見つかった(タイマーのスレッドで発生する)
        public event EventHandler<ProcessEventArgs> Started;

        /// <summary>
        /// 監視対象を実行ファイルのパスで追加する。フルパスでなければファイル名だけで探す。
        /// </summary>
        public void AddWatchProcessByFileName(String path)
        {
            lock (syncObject)
            {
                paths.Add(path);
            }
        }

        public void Start()
        {
            lock (syncObject)
            {
                if (timer == null)
                {
                    // A due time of zero runs the first check at once; callbacks that overlap
                    // queue up on the lock.
                    timer = new Timer(Check, null, 0, INTERVAL_MILLISEC);
                }
            }
        }

        public void Stop()
        {
            lock (syncObject)
            {
                if (timer != null)
                {
                    timer.Dispose();
                    timer = null;
                }
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void Check(Object state)
        {
            lock (syncObject)
            {
                // A callback already queued when Stop ran finds the timer null here and does
                // nothing.
                if (timer == null)
                {
                    return;
                }
                HashSet<Int32> runningPIds = new HashSet<Int32>();
                foreach (String path in paths)
                {
                    // Process names carry no extension, so EpgDataCap_Bon.exe is looked up as
                    // EpgDataCap_Bon; a path added twice yields the same IDs, which the set
                    // merges.
                    foreach (Process process in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(path)))
                    {
                        using (process)
                        {
                            if (IsExecutedFrom(process, path))
                            {
                                runningPIds.Add(process.Id);
                            }
                        }
                    }
                }
                // 終了したプロセスのIDは忘れる(IDは再利用されるため)
                firedPIds.IntersectWith(runningPIds);
                foreach (Int32 pid in runningPIds)
                {
                    // Add returns true only for an ID not yet reported. The ID is recorded even
                    // when no handler is attached, so a process already running before Started
                    // gets a handler is not reported while it runs.
                    if (firedPIds.Add(pid) && Started != null)
                    {
                        Started(this, new ProcessEventArgs(pid));
                    }
                }
            }
        }

        private static Boolean IsExecutedFrom(Process process, String path)
        {
            // A bare file name accepts every process of that name; a rooted path must match the
            // full path of the main module, ignoring case.
            if (!Path.IsPathRooted(path))
            {
                return true;
            }
            try
            {
                return String.Equals(Path.GetFullPath(process.MainModule.FileName), Path.GetFullPath(path), StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // 終了した、または権限がなく調べられないプロセス
                return false;
            }
        }
    }
}
