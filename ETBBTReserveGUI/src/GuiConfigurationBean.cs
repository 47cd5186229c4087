/*
 * Holds the window application's settings on top of the shared reservation settings, with two
 * nested beans for process watching and clock watching. The constructors set the defaults: an
 * 8192-byte watcher buffer, last-write and size changes of Program.txt, EpgDataCap_Bon.exe with a
 * 60-second exit time, and a one-minute interval, 1000 ms margin and one-minute threshold for the
 * clock check. Every IsWatching flag starts false, and SchedulingCount stays 0. The nested beans
 * are created up front, so callers can set their members at once without a null check, as
 * ConfigurationTests does.
 */
using System;
using System.IO;
using Net.SeldeVex.Multimedia.Capture.Bon.Util.ETBBTReserve.Lib;

namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.ETBBTReserve.GUI {
	/// <summary>
	/// GUIアプリケーションの設定。exeと同じ場所の「exe名.setting.xml」に保存する。
	/// </summary>
	public class GuiConfigurationBean : ConfigurationBean {
		// タスクトレイに格納した状態で起動する
		public Boolean IsInTasktrayOnStartup { get; set; }
		// 起動時に監視を開始する
		public Boolean IsRunOnStartup { get; set; }
		// FileSystemWatcherの内部バッファサイズ(バイト)
		public Int32 InternalBuffseSize { get; set; }
		// デバッグログを出力する
		public Boolean DebugMode { get; set; }
		// Program.txtの監視対象とする変更
		public NotifyFilters NotifyFiltersEnum { get; set; }
		// EpgDataCap_Bonの起動の監視
		public WatchingProcessBean WatchingEpgDataCap_Bon { get; set; }
		// システム時刻の変更の監視
		public WatchingSystemTimeBean SystemTimeChanged { get; set; }

		public GuiConfigurationBean() {
			InternalBuffseSize = 8192;
			NotifyFiltersEnum = NotifyFilters.LastWrite | NotifyFilters.Size;
			WatchingEpgDataCap_Bon = new WatchingProcessBean();
			SystemTimeChanged = new WatchingSystemTimeBean();
		}
	}

	/// <summary>
	/// プロセスの起動の監視の設定。
	/// </summary>
	public class WatchingProcessBean {
		public Boolean IsWatching { get; set; }
		// 監視する実行ファイル。フルパスでなければファイル名だけで探す
		public String ExePath { get; set; }
		// プロセス終了後、InvisibleWindow.exeが終了するまでの時間(秒)
		public Int32 ExitTimeOnProcessTerminated { get; set; }

		public WatchingProcessBean() {
			ExePath = "EpgDataCap_Bon.exe";
			ExitTimeOnProcessTerminated = 60;
		}
	}

	/// <summary>
	/// システム時刻の変更の監視の設定。
	/// </summary>
	public class WatchingSystemTimeBean {
		public Boolean IsWatching { get; set; }
		// 調べる間隔(分)
		public Int32 UpdateIntervalMin { get; set; }
		// 無視する差(ミリ秒)
		public Int32 MarginMilliSec { get; set; }
		// 調べる回数(0なら停止まで)
		public Int32 SchedulingCount { get; set; }
		// 時刻が変更されたとみなす差(分)
		public Int32 ThresholdMin { get; set; }

		public WatchingSystemTimeBean() {
			UpdateIntervalMin = 1;
			MarginMilliSec = 1000;
			ThresholdMin = 1;
		}
	}
}
