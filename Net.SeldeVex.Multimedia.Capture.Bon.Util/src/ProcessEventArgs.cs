/*
 * Event data for ProcessWatcher.Started: the constructor wraps the process ID it is given in a
 * FiredProcessBean, which exposes the ID read-only.
 */
using System;

namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.ETBBTReserve.Lib
{
    /// <summary>
    /// 監視対象のプロセスが見つかったことを知らせるイベントデータ。
    /// </summary>
    public class ProcessEventArgs : EventArgs
    {
        // 見つかったプロセス
        public FiredProcessBean FiredProcess
        {
            get;
            private set;
        }

        public ProcessEventArgs(Int32 pid)
        {
            FiredProcess = new FiredProcessBean(pid);
        }
    }

    /// <summary>
    /// 見つかったプロセス。
    /// </summary>
    public class FiredProcessBean
    {
        // プロセスID
        public Int32 PId
        {
            get;
            private set;
        }

        public FiredProcessBean(Int32 pid)
        {
            PId = pid;
        }
    }
}
