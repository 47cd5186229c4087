/*
 * Drives a Windows Forms window that edits saved settings and, while running, watches one program
 * file and writes a schedule through BootTimerReserver.Instance.ReserveSchedule on a background
 * thread. The Configuration property copies values between the controls and a
 * GuiConfigurationBean. LoadConfigurationData reads that bean from an XML file beside the
 * executable at construction, and SaveConfigurationData writes it on close. Run builds a
 * FileSystemWatcher and, depending on the settings, a ProcessWatcher and a
 * SystemTimeChangingWatcher; Stop disposes them. Run, Stop and Reserve all take SyncObject, so a
 * reservation never overlaps watcher setup or teardown. IsRunning and NowReserving switch the
 * Enabled state of the controls to match.
 */
using System;
using System.Threading;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using log4net;
using log4net.Config;
using log4net.Core;
using log4net.Repository;
using log4net.Repository.Hierarchy;
using Net.SeldeVex.Multimedia.Capture.Bon.Util.ETBBTReserve.Lib;
using Net.SeldeVex.Multimedia.Capture.Bon.Util.ETBBTReserve.GUI;
using Net.SeldeVex.Multimedia.Capture.Bon.Util.ETBBTReserve.GUI.Properties;

namespace ETBBTReserveGUI {
	/// <summary>
	/// メインウインドウ
	/// </summary>
	public partial class ETBBTReserveGUI : Form {

		/// <summary>
		/// LoadConfigurationData later sets the root level of this logger's repository, so
		/// DebugMode affects every logger that inherits from root.
		/// </summary>
		private static ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.Name);

		/// <summary>
		/// Windows message sent when the session is about to end; WndProc checks for it.
		/// </summary>
		private const Int32 WM_QUERYENDSESSION = 0x0011;
		/// <summary>
		/// Time of the previous FileChanged call. It is updated on every call, so for events at 0,
		/// 300 and 600 ms only the first reserves: each later gap is 300 ms, which is under the 500
		/// ms limit.
		/// </summary>
		private DateTime prevChangedTime = DateTime.Now;
		/// <summary>
		/// Backing field for IsInTaskTray; true while the form is hidden behind the notification
		/// area icon.
		/// </summary>
		private Boolean _isintasktray;
		/// <summary>
		/// Shared by Run, Stop and Reserve. C# lock is reentrant, so Run can call Stop while
		/// already holding it.
		/// </summary>
		private Object SyncObject = new Object();
		/// <summary>
		/// Backing field for NowReserving; it is written only through that property, from delegates
		/// that Reserve posts to the UI thread.
		/// </summary>
		private volatile Boolean nowReserving;
		/// <summary>
		/// Created by Run and disposed and set to null by Stop; null whenever watching is stopped.
		/// </summary>
		private FileSystemWatcher watcher;
		/// <summary>
		/// Only created when the form was constructed with isCyclic true and the settings enable
		/// it.
		/// </summary>
		private SystemTimeChangingWatcher systemTimeChangingWatcher;
		/// <summary>
		/// Only created when the settings enable process watching.
		/// </summary>
		private ProcessWatcher epgDataCapBonWatcher;

		/// <summary>
		/// BootTimerConfig分類
		/// </summary>
		private GroupBox groupBootTimerConfig;
		/// <summary>
		/// EpgTimerConfig分類
		/// </summary>
		private GroupBox groupEpgTimerConfig;
		private Label lblSchedulePath;
		private Button btnSchedulePathSelectDialogOpen;
		/// <summary>
		/// Shared by both "..." buttons; ShowOpenFileDialog resets it after each use.
		/// </summary>
		private OpenFileDialog openFileDialog;
		private Button btnProgramPathSelectDialogOpen;
		private Label lblProgramPath;
		private TextBox txtBxProgramPath;
		private Button btnWatchStart;
		private Button btnWatchSuspend;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel tsslMode;
		private Label lblReserveMargin;
		private NumericUpDown nudReserveMargin;
		private NotifyIcon niTaskTray;
		private MenuStrip menuStrip;
		private ContextMenuStrip contextMenuStrip;
		private ToolStripMenuItem tsMenuItemContext_ExitApp;
		private ToolStripMenuItem 終了XToolStripMenuItem;
		private ToolStripMenuItem ToolStripMenuItemAppExit;
		private CheckBox chkbxIsRunOnStartup;
		private ToolStripMenuItem tsMenuItemContext_Start;
		private ToolStripMenuItem tsMenuItemContext_Suspend;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem tsMenuItemFile;
		private ToolStripMenuItem tsMenuItemFile_Start;
		private ToolStripMenuItem tsMenuItemFile_Suspend;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem tsMenuItemFile_ExitApp;
		private CheckBox chkbxIsInTaskTrayOnStartup;
		private ToolStripStatusLabel tsStatusLabel;
		private TextBox txtBxSchedulePath;
		private Button btnReflesh;
		private ToolStripStatusLabel tsMessageLabel;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem tsMenuItemContext_RefreshNow;
		/// <summary>
		/// Not editable in the form: it is taken from the loaded settings and written back
		/// unchanged by the Configuration getter.
		/// </summary>
		private Int32 internalBufferSize;
		private CheckBox chkbxIsDebug;
		/// <summary>
		/// 設定
		/// </summary>
		private ConfigurationBean conf;
		/// <summary>
		/// 予約処理をサイクリックに行う・行わないフラグ
		/// </summary>
		private Boolean isCyclic;
		/// <summary>
		/// <para>フォーム終了要求フラグです。</para>
		/// <para>予約処理中にフォームの終了が要求されると<see langword="true"/>になります。通常時は、<see langword="false"/>です。</para>
		/// <para>このフラグが<see langword="true"/>になると予約処理完了後にフォームを閉じます。</para>
		/// <para>デフォルト値：<see langword="false"/></para>
		/// </summary>
		private Boolean ActFormClosingEvent;

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <remarks>
		/// <para>BootTimerBonコネクタアプリケーションのGUI部分を、実現し起動する。</para>
		/// <para>予約処理をサイクリックに行う・行わないはコンストラクタの引数で与える。</para>
		/// </remarks>
		/// <param name="isCyclic">予約処理をサイクリックに行う・行わない</param>
		public ETBBTReserveGUI(Boolean isCyclic) {
			// （デザイナからの呪文）
			InitializeComponent();

			// The window icon always uses the running image; only the tray icon changes, in
			// IsRunning.
			this.Icon = Resources.niRunning;
			this.isCyclic = isCyclic;
			// 設定ファイルが存在しなければ新規作成、存在すれば読込
			LoadConfigurationData();

			// IsInTaskTray was just set from IsInTasktrayOnStartup by the Configuration setter, so
			// the form starts minimized and shown only as a tray icon.
			if (this.IsInTaskTray) {
				this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
				this.ShowInTaskbar = false;
				this.niTaskTray.Visible = true;
			}
		}
		/// <summary>
		/// BootTimerBonコネクタアプリケーションの動作状況を表すプロパティをアクセサメソッドとプロパティで実装したものです。
		/// </summary>
		/// <remarks>
		/// <para>GUIに対してのEnabledを切り替える。</para>
		/// </remarks>
		internal Boolean IsRunning {
			// The running state is not stored separately; it is read back from the stop button.
			// NowReserving also disables that button, so IsRunning reads false while a reservation
			// is in progress.
			get { return this.btnWatchSuspend.Enabled; }
			set {
				this.lblProgramPath.Enabled = !value;
				this.txtBxProgramPath.Enabled = !value;
				this.lblSchedulePath.Enabled = !value;
				this.txtBxSchedulePath.Enabled = !value;
				this.btnReflesh.Enabled = value;
				this.lblReserveMargin.Enabled = !value;
				this.nudReserveMargin.Enabled = !value;
				this.btnProgramPathSelectDialogOpen.Enabled = !value;
				this.btnSchedulePathSelectDialogOpen.Enabled = !value;
				this.chkbxIsInTaskTrayOnStartup.Enabled = !value;
				this.chkbxIsRunOnStartup.Enabled = !value;
				this.btnWatchStart.Enabled = !value;
				this.btnWatchSuspend.Enabled = value;
				this.chkbxIsDebug.Enabled = !value;
				// The status text and the tray icon switch between the running and suspended
				// resources.
				this.tsStatusLabel.Text = value ? Resources.STATUS_START : Resources.STATUS_SUSPEND;
				this.niTaskTray.Icon = value ? Resources.niRunning : Resources.niSuspend;
				groupBootTimerConfig.Enabled = !value;
				groupEpgTimerConfig.Enabled = !value;
				this.tsMenuItemContext_Start.Enabled = !value;
				this.tsMenuItemContext_Suspend.Enabled = value;
				this.tsMenuItemFile_Start.Enabled = !value;
				this.tsMenuItemFile_Suspend.Enabled = value;
				this.tsMenuItemContext_RefreshNow.Enabled = value;
			}
		}
		internal Boolean IsInTaskTray { get { return _isintasktray; } set { _isintasktray = value; } }

		/// <summary>
		/// While true, the stop and refresh controls are disabled so a reservation cannot be
		/// stopped or triggered again mid-run. Setting it to false enables them again.
		/// </summary>
		private Boolean NowReserving {
			get { return nowReserving; }
			set {
				nowReserving = value;
				this.btnWatchSuspend.Enabled = !value;
				this.btnReflesh.Enabled = !value;
				this.tsMenuItemFile_Suspend.Enabled = !value;
				this.tsMenuItemContext_Suspend.Enabled = !value;
				this.tsMenuItemContext_RefreshNow.Enabled = !value;
			}
		}
		/// <summary>
		/// <para>Propertyの宣言です。</para>
		/// <para>画面の入力内容とクライアントアプリケーション設定を相互に反映します。</para>
		/// </summary>
		/// <value>クライアントアプリケーション設定</value>
		/// <returns>クライアントアプリケーション設定</returns>
		/// <seealso cref="ConfigurationBean"/>
		internal GuiConfigurationBean Configuration {
			get {
				// When settings are loaded, the getter overwrites the fields of the existing conf
				// object and returns that same instance. Settings with no control, such as the
				// watcher options, therefore carry through unchanged.
				GuiConfigurationBean newConfiguration = (conf != null ? (GuiConfigurationBean)conf : new GuiConfigurationBean());
				newConfiguration.BootTimerScheduleIniPath = this.txtBxSchedulePath.Text;
				newConfiguration.EpgTimerProgramTxtPath = this.txtBxProgramPath.Text;
				// The control range is 0 to 10 (Maximum 10, Minimum left at its default of 0), and
				// the decimal is cast to Int32.
				newConfiguration.ReserveMargin = (Int32)this.nudReserveMargin.Value;
				newConfiguration.IsInTasktrayOnStartup = this.chkbxIsInTaskTrayOnStartup.Checked;
				newConfiguration.IsRunOnStartup = this.chkbxIsRunOnStartup.Checked;
				newConfiguration.InternalBuffseSize = this.internalBufferSize;
				newConfiguration.DebugMode = this.chkbxIsDebug.Checked;
				return newConfiguration;
			}
			set {
				this.txtBxSchedulePath.Text = value.BootTimerScheduleIniPath;
				this.txtBxProgramPath.Text = value.EpgTimerProgramTxtPath;
				// NumericUpDown throws ArgumentOutOfRangeException when Value lies outside 0 to
				// 10, so a saved margin must stay within that range.
				this.nudReserveMargin.Value = value.ReserveMargin;
				this.chkbxIsInTaskTrayOnStartup.Checked = value.IsInTasktrayOnStartup;
				this.IsInTaskTray = value.IsInTasktrayOnStartup;
				this.chkbxIsRunOnStartup.Checked = value.IsRunOnStartup;
				// IsRunning follows IsRunOnStartup; LoadConfigurationData then checks it to decide
				// whether to call Run.
				this.IsRunning = value.IsRunOnStartup;
				this.internalBufferSize = value.InternalBuffseSize;
				this.chkbxIsDebug.Checked = value.DebugMode;
				// Stored last, so later reads of the getter reuse this object.
				conf = value;
			}
		}

		/// <summary>    
		/// BootTimer Bon ETBBT Bonスケジュールファイルの場所を選択するボタンを押下した際のハンドラ
		/// </summary>    
		private void btnSchedulePathSelectDialogOpen_Click(Object sender, EventArgs e) {
			// 対象ファイルをユーザに選択させるダイアログを表示し、その結果がOKであれば
			if (ShowOpenFileDialog(Resources.FILE_FILTER_SCHEDULEINI,
					Resources.FILE_NAME_SCHEDULEINI, this.txtBxSchedulePath.Text.Length > 0 ? Path.GetDirectoryName(this.txtBxSchedulePath.Text) : "") == DialogResult.OK) {
				// 選択された場所をテキストボックスに設定
				this.txtBxSchedulePath.Text = openFileDialog.FileName;
			}
		}
		/// <summary>    
		/// エンコードファイルのプログラム情報ファイルの場所を選択するボタンを押下した際のハンドラ
		/// </summary>    
		private void btnProgramPathSelectDialogOpen_Click(Object sender, EventArgs e) {
			// 対象ファイルをユーザに選択させるダイアログを表示し、その結果がOKであれば
			if (ShowOpenFileDialog(Resources.FILE_FILTER_PROGRAMTXT,
					Resources.FILE_NAME_PROGRAMTXT, this.txtBxProgramPath.Text.Length > 0 ? Path.GetDirectoryName(this.txtBxProgramPath.Text) : "") == DialogResult.OK) {
				// 選択された場所をテキストボックスに設定
				this.txtBxProgramPath.Text = openFileDialog.FileName;
			}
		}
		/// <summary>    
		/// 監視停止ボタン押下時のイベントハンドラ
		/// </summary>    
		private void btnWatchSuspend_Click(Object sender, EventArgs e) {
			// Stop disposes the watchers; IsRunning false then enables the settings controls
			// again.
			Stop();
			IsRunning = false;
		}
		/// <summary>
		/// 監視開始ボタン押下時のイベントハンドラ
		/// </summary>
		private void btnWatchStart_Click(Object sender, EventArgs e) {
			// Check fills checkMessage when it fails. Reading Configuration here also writes the
			// control values into conf.
			String checkMessage = "";
			if (!ConfigurationManager.Check(Configuration, ref checkMessage)) {
				MessageBox.Show(checkMessage,
					Resources.MSG_TITLE_DEFAULT,
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// ウインドウを最小化しステートを監視開始へ
			this.WindowState = FormWindowState.Minimized;
			// The controls switch to the running state first; Run then receives a fresh read of
			// Configuration.
			IsRunning = true;
			// 監視処理開始
			Run(Configuration);
		}
		#region イベントディスパッチ
		/// <summary>
		/// フォーム終了処理前のイベントハンドラ
		/// </summary>
		private void ETBBTReserveGUI_FormClosing(Object sender, FormClosingEventArgs e) {
			// Refresh repaints at once so the closing text shows before the work below.
			tsStatusLabel.Text = Resources.STATUS_CLOSING;
			this.Refresh();
			// While a reservation runs, the close is cancelled. The flag makes Reserve post Close
			// afterwards, and it posts NowReserving false first, so that second close passes this
			// check.
			if (NowReserving) {
				e.Cancel = true;
				ActFormClosingEvent = true;
				return;
			}
			// 動いているモニタがあれば止める（強制停止）。
			Stop();
			// ファイルを閉じた後に、設定情報を保存
			SaveConfigurationData();
		}
		/// <summary>
		/// タスクトレイアイコンのダブルクリック時のイベントハンドラ
		/// </summary>
		private void niTaskTray_DoubleClick(Object sender, EventArgs e) {
			// Only a left-button click restores the form; any other button or event type is
			// ignored.
			if (!(e is MouseEventArgs)) return;
			MouseEventArgs m = (MouseEventArgs)e;
			if (m.Button == MouseButtons.Left) {
				RestoreForm();
			}
		}
		/// <summary>
		/// Shared by both exit menu items. Close raises FormClosing, which stops the watchers and
		/// saves the settings.
		/// </summary>
		private void ToolStripMenuItemExitApp_Click(Object sender, EventArgs e) {
			Close();
		}
		/// <summary>
		/// Minimizing by any route sends the form to the tray; any other size change restores it.
		/// </summary>
		private void ETBBTReserveGUI_SizeChanged(Object sender, EventArgs e) {
			if (WindowState == FormWindowState.Minimized) {
				IconizeForm();
			}
			else {
				RestoreForm();
			}
		}
		/// <summary>
		/// 監視対象のファイルが更新された。
		/// </summary>
		private void FileChanged(Object source, EventArgs e) {
			DateTime currentChangedTime = DateTime.Now;
			if ((currentChangedTime - prevChangedTime) > TimeSpan.FromMilliseconds(500)) {
				// FileChanged runs on the UI thread (the watcher's SynchronizingObject is the
				// form, and button and menu clicks arrive there too), so Configuration is read
				// there. It is handed over as state, so Reserve never reads the controls.
				ReserveQueryOfThreadPool(Configuration);
			}
			prevChangedTime = currentChangedTime;
		}
		/// <summary>
		/// The constructor minimizes the form when it starts in the tray, so this hides it.
		/// Otherwise the form is forced to Normal and shown.
		/// </summary>
		private void ETBBTReserveGUI_Load(Object sender, EventArgs e) {
			if (this.WindowState != System.Windows.Forms.FormWindowState.Minimized) {
				if (this.WindowState != System.Windows.Forms.FormWindowState.Normal) {
					this.WindowState = System.Windows.Forms.FormWindowState.Normal;
				}
				this.Show();
			}
			else {
				this.Hide();
			}
		}
		/// <summary>
		/// A single left click restores the form, the same as a double click.
		/// </summary>
		private void niTaskTray_Click(Object sender, EventArgs e) {
			if (!(e is MouseEventArgs)) return;
			MouseEventArgs m = (MouseEventArgs)e;
			if (m.Button == MouseButtons.Left) {
				RestoreForm();
			}
		}
		#endregion
		#region operator methods
		/// <summary>    
		/// OpenFileDialogを表示（ファイル選択ダイアログ）
		/// </summary>    
		/// <param name="filter">表示対象フィルタ文字列</param>
		/// <param name="fileName">ファイル名</param>
		/// <param name="initialDirectory">初期表示ディレクトリ</param>
		/// <returns>ダイアログの結果</returns>    
		private DialogResult ShowOpenFileDialog(String filter, String fileName, String initialDirectory) {
			// The finally block clears Filter and InitialDirectory whatever the result; FileName
			// is kept so the callers can read the chosen path.
			try {
				this.openFileDialog.Filter = filter;
				this.openFileDialog.FileName = fileName;
				this.openFileDialog.InitialDirectory = initialDirectory;
				return this.openFileDialog.ShowDialog();
			}
			finally {
				this.openFileDialog.Filter = "";
				this.openFileDialog.InitialDirectory = "";
			}
		}
		/// <summary>    
		/// 設定情報ファイルへの読み込み
		/// </summary>    
		private void LoadConfigurationData() {
			// The settings path is the executable path plus ".setting.xml", e.g. C:\app\x.exe
			// gives C:\app\x.exe.setting.xml. A null result is handled by starting from defaults.
			GuiConfigurationBean conf = (GuiConfigurationBean)ConfigurationManager.DeserializeFromXml(Application.ExecutablePath+".setting.xml", typeof(GuiConfigurationBean));
			if (conf == null) {
				Logger.Info(Resources.LOG_INFO_CONFIG_NOTFOUND);
				conf = new GuiConfigurationBean();
			}
			else {
				Logger.Info(Resources.LOG_INFO_CONFIG_LOADED);
			}
			// Assigning fills the controls and sets IsRunning from IsRunOnStartup, which the check
			// below relies on.
			Configuration = conf;
			((Hierarchy)Logger.Logger.Repository).Root.Level = conf.DebugMode ? Level.All : Level.Info;
			Logger.Info(Resources.LOG_INFO_DEBUG_MODE + conf.DebugMode);
			// With start-on-startup enabled, watching begins here, without the
			// ConfigurationManager.Check that the start button performs.
			if (this.IsRunning) {
				Run(Configuration);
			}
		}

		/// <summary>    
		/// 設定情報ファイルの保存
		/// </summary>    
		private void SaveConfigurationData() {
			// The getter first copies the current control values into conf, and that object is
			// serialized.
			ConfigurationManager.SerializeToXml(Configuration, Application.ExecutablePath+".setting.xml");
		}
		/// <summary>
		/// 監視処理を開始
		/// </summary>
		/// <param name="conf"></param>
		private void Run(GuiConfigurationBean conf) {
			// Holding the lock keeps any Reserve from running while the watchers are replaced.
			// Calling Stop first means a repeated Run still leaves only one set of watchers.
			lock (SyncObject) {
				Stop();

				Logger.Info(Resources.LOG_INFO_WATCH_START);

				watcher = new FileSystemWatcher();
				watcher.InternalBufferSize = conf.InternalBuffseSize;
				// 対象ディレクトリ
				watcher.Path = System.IO.Path.GetDirectoryName(conf.EpgTimerProgramTxtPath);
				Logger.Debug("WatchingFile : " + conf.EpgTimerProgramTxtPath);
				// 系統の定義
				watcher.NotifyFilter = conf.NotifyFiltersEnum;
				Logger.Debug(watcher.NotifyFilter.ToString());
				// 対象ファイル
				watcher.Filter = System.IO.Path.GetFileName(conf.EpgTimerProgramTxtPath);
				// SynchronizingObject
				watcher.SynchronizingObject = this;
				// ハンドラ接続
				watcher.Changed += new FileSystemEventHandler(FileChanged);

				if (Configuration.WatchingEpgDataCap_Bon.IsWatching) {
					this.epgDataCapBonWatcher = new ProcessWatcher();
					// Each start of the watched executable runs OpenInvisibleWindow.
					epgDataCapBonWatcher.Started += new EventHandler<ProcessEventArgs>(OpenInvisibleWindow);
					epgDataCapBonWatcher.AddWatchProcessByFileName(Configuration.WatchingEpgDataCap_Bon.ExePath);
					epgDataCapBonWatcher.Start();
				}

				// Cyclic rescheduling on system time changes happens only when the form was
				// constructed with isCyclic true.
				if (this.isCyclic && Configuration.SystemTimeChanged.IsWatching) {
					this.systemTimeChangingWatcher = new SystemTimeChangingWatcher {
						IntervalMin = Configuration.SystemTimeChanged.UpdateIntervalMin,
						MarginMillsec = Configuration.SystemTimeChanged.MarginMilliSec,
						ScheduleCount = Configuration.SystemTimeChanged.SchedulingCount,
						TippingPoitMinutes = Configuration.SystemTimeChanged.ThresholdMin
					};
					// This handler runs Reserve on the watcher's own thread, not through the thread
					// pool, with the settings that Run was given; the controls are not read there.
					this.systemTimeChangingWatcher.Changed += delegate(Object sender, SystemTimeChangingEventArgs args) {
						Reserve(conf);
					};
					this.systemTimeChangingWatcher.Start();
				}

				// 最後に監視開始
				watcher.EnableRaisingEvents = true;
			}
		}

		/// <summary>
		/// Launches the helper on a new thread and waits there for it to exit, so the watcher's
		/// event returns without waiting.
		/// </summary>
		private void OpenInvisibleWindow(Object sender, ProcessEventArgs args) {
			Thread th = new Thread(delegate() {
				using (Process process = CreateProcess(args)) {
					process.WaitForExit();
					process.Close();
				}
			});
			th.Start();
		}

		private Process CreateProcess(ProcessEventArgs args) {
			// Arguments are the started process's PId and ExitTimeOnProcessTerminated, separated
			// by a space, e.g. "1234 30". They are read from the conf field, not from the
			// controls.
			return Process.Start("InvisibleWindow.exe", args.FiredProcess.PId + " " + ((GuiConfigurationBean)conf).WatchingEpgDataCap_Bon.ExitTimeOnProcessTerminated);
		}

		/// <summary>
		/// 監視処理を停止
		/// </summary>
		private void Stop() {
			// Logs the suspend message even when nothing is running; Run calls Stop on every
			// start.
			Logger.Info(Resources.LOG_INFO_WATCH_SUSPEND);
			lock (SyncObject) {
				if (watcher != null) {
					// Events are turned off before Dispose so no further Changed calls are raised.
					watcher.EnableRaisingEvents = false;
					watcher.Dispose();
					this.watcher = null;
					Logger.Debug("FileSystemWatcher Disposed.");
				}
				if (this.epgDataCapBonWatcher != null) {
					this.epgDataCapBonWatcher.Stop();
					this.epgDataCapBonWatcher.Dispose();
					this.epgDataCapBonWatcher = null;
					Logger.Debug("ProcessWatcher Disposed.");
				}
				if (this.systemTimeChangingWatcher != null) {
					this.systemTimeChangingWatcher.Stop();
					this.systemTimeChangingWatcher.Dispose();
					this.systemTimeChangingWatcher = null;
					Logger.Debug("SystemTimeChangingWatcher Disposed.");
				}
			}
		}

		/// <summary>
		/// スレッドプール用のメソッドを実行する。
		/// </summary>
		/// <param name="conf">ConfigurationBean</param>
		private void ReserveQueryOfThreadPool(ConfigurationBean conf) {
			// QueueUserWorkItem returns at once; Reserve runs later on a pool thread.
			Logger.Debug("ThreadPool#QueueUserWorkItemに登録。");
			// スレッドプールスレッドに処理をゆだねる	
			ThreadPool.QueueUserWorkItem(new WaitCallback(Reserve), conf);
			Logger.Debug("ThreadPool#QueueUserWorkItem終了。");
		}

		/// <summary>
		/// スレッドプールで実行される処理。
		/// </summary>
		/// <param name="state"></param>
		private void Reserve(Object state) {
			// The lock serializes reservations, so triggers that arrive together run one after
			// another.
			lock (SyncObject) {
				Logger.Info(Resources.LOG_INFO_RESERVING);
				// BeginInvoke does not wait for the UI thread, because while this thread holds
				// SyncObject the UI thread may be waiting on that lock in Stop.
				this.BeginInvoke((MethodInvoker)(delegate() {
					this.NowReserving = true;
					this.tsMessageLabel.Text = String.Format(Resources.MSG_RESERVING, DateTime.Now);
					this.Refresh();
				}));
				Boolean sucess = false;
				Int32 cnt = 0;
				// The state must be a GuiConfigurationBean; the cast throws for a plain
				// ConfigurationBean.
				GuiConfigurationBean localconf = (GuiConfigurationBean)state;
				// At most five attempts with 500 ms between them. Failures at cnt 0 to 3 sleep and
				// retry; a failure at cnt 4 breaks, and finally still raises cnt to 5.
				while (!sucess && cnt < 5) {
					try {
						BootTimerReserver.Instance.ReserveSchedule(localconf);
						sucess = true;
					}
					catch (Exception ex) {
						sucess = false;
						Logger.Error(String.Format(Resources.LOG_ERROR_RETRY, cnt + 1, ex.Message));
						// GUIでのメッセージ表示用(cntが進む前に組み立てる)
						String retryMessage = String.Format(Resources.MSG_RETRY, DateTime.Now, cnt + 1, ex.Message);
						this.BeginInvoke((MethodInvoker)(delegate() {
							this.tsMessageLabel.Text = retryMessage;
							this.Refresh();
						}));
						// On the fifth failure the retries end; the failure message stays on the
						// status bar and NowReserving is still reset below.
						if (cnt == 4) {
							break;
						}
						Thread.Sleep(500);
					}
					finally {
						cnt++;
					}
				}
				// After a failure, only the per-attempt errors have been logged.
				if (sucess) {
					Logger.Info(Resources.LOG_INFO_RESERVED);
				}
				this.BeginInvoke((MethodInvoker)(delegate() {
					this.NowReserving = false;
					if (sucess) {
						this.tsMessageLabel.Text = String.Format(Resources.MSG_RESERVED, DateTime.Now);
					}
					this.Refresh();
				}));
				// Checked after the NowReserving reset was posted, so the posted Close runs after
				// that reset and FormClosing lets it through.
				if (ActFormClosingEvent) {
					this.BeginInvoke((MethodInvoker)(delegate() {
						Close();
					}));
				}
			}
		}
		/// <summary>
		/// タスクトレイへの格納と、ウィンドウの復元
		/// </summary>
		private void SwitchFormView() {
			// Chooses by the current flag: hide into the tray if set, otherwise restore.
			if (IsInTaskTray) {
				IconizeForm();
				return;
			}
			RestoreForm();
		}
		private void RestoreForm() {
			// Does nothing when the form is already restored. DoEvents handles pending messages
			// before the window is shown again.
			if (IsInTaskTray) {
				Application.DoEvents();
				this.Visible = true;
				this.WindowState = FormWindowState.Normal;
				this.ShowInTaskbar = true;
				this.IsInTaskTray = false;
				this.niTaskTray.Visible = false;
				Activate();
			}
		}
		private void IconizeForm() {
			// Does nothing when the form is already in the tray.
			if (!IsInTaskTray) {
				this.Visible = false;
				this.WindowState = FormWindowState.Minimized;
				this.ShowInTaskbar = false;
				this.IsInTaskTray = true;
				this.niTaskTray.Visible = true;
				this.Hide();
			}
		}
		protected override void WndProc(ref Message m) {
			// If a reservation is running, the delegate stops the watchers and calls Reserve
			// synchronously on the UI thread with the current settings. Reserve first waits on
			// SyncObject until the running reservation releases it.
			if (m.Msg == WM_QUERYENDSESSION) {
				// WM_QUERYENDSESSIONメッセージを受け取った
				Logger.Warn(Resources.LOG_WARN_NOW_WINDOWS_SHUTDOWNING);
				this.Invoke((MethodInvoker)(delegate() {
					if (NowReserving) {
						GuiConfigurationBean conf = Configuration;
						Stop();
						Reserve(conf);
					}
				}));
			}

			// The message is always passed on, so default handling still answers the session
			// query.
			base.WndProc(ref m);
		}
		#endregion
	}
}
