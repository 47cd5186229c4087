namespace ETBBTReserveGUI {
	partial class ETBBTReserveGUI {
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.groupBootTimerConfig = new System.Windows.Forms.GroupBox();
			this.lblReserveMargin = new System.Windows.Forms.Label();
			this.nudReserveMargin = new System.Windows.Forms.NumericUpDown();
			this.btnSchedulePathSelectDialogOpen = new System.Windows.Forms.Button();
			this.lblSchedulePath = new System.Windows.Forms.Label();
			this.txtBxSchedulePath = new System.Windows.Forms.TextBox();
			this.groupEpgTimerConfig = new System.Windows.Forms.GroupBox();
			this.txtBxProgramPath = new System.Windows.Forms.TextBox();
			this.lblProgramPath = new System.Windows.Forms.Label();
			this.btnProgramPathSelectDialogOpen = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.btnWatchStart = new System.Windows.Forms.Button();
			this.btnWatchSuspend = new System.Windows.Forms.Button();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.tsStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsMessageLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsslMode = new System.Windows.Forms.ToolStripStatusLabel();
			this.niTaskTray = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsMenuItemContext_Start = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMenuItemContext_Suspend = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsMenuItemContext_RefreshNow = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsMenuItemContext_ExitApp = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.tsMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMenuItemFile_Start = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMenuItemFile_Suspend = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsMenuItemFile_ExitApp = new System.Windows.Forms.ToolStripMenuItem();
			this.終了XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemAppExit = new System.Windows.Forms.ToolStripMenuItem();
			this.chkbxIsRunOnStartup = new System.Windows.Forms.CheckBox();
			this.chkbxIsInTaskTrayOnStartup = new System.Windows.Forms.CheckBox();
			this.btnReflesh = new System.Windows.Forms.Button();
			this.chkbxIsDebug = new System.Windows.Forms.CheckBox();
			this.groupBootTimerConfig.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudReserveMargin)).BeginInit();
			this.groupEpgTimerConfig.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.contextMenuStrip.SuspendLayout();
			this.menuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBootTimerConfig
			// 
			this.groupBootTimerConfig.Controls.Add(this.lblReserveMargin);
			this.groupBootTimerConfig.Controls.Add(this.nudReserveMargin);
			this.groupBootTimerConfig.Controls.Add(this.btnSchedulePathSelectDialogOpen);
			this.groupBootTimerConfig.Controls.Add(this.lblSchedulePath);
			this.groupBootTimerConfig.Controls.Add(this.txtBxSchedulePath);
			this.groupBootTimerConfig.Location = new System.Drawing.Point(12, 34);
			this.groupBootTimerConfig.Name = "groupBootTimerConfig";
			this.groupBootTimerConfig.Size = new System.Drawing.Size(387, 104);
			this.groupBootTimerConfig.TabIndex = 0;
			this.groupBootTimerConfig.TabStop = false;
			this.groupBootTimerConfig.Text = "BootTimerBon設定";
			// 
			// lblReserveMargin
			// 
			this.lblReserveMargin.AutoSize = true;
			this.lblReserveMargin.Location = new System.Drawing.Point(13, 68);
			this.lblReserveMargin.Name = "lblReserveMargin";
			this.lblReserveMargin.Size = new System.Drawing.Size(93, 12);
			this.lblReserveMargin.TabIndex = 0;
			this.lblReserveMargin.Text = "予約マージン(min)";
			// 
			// nudReserveMargin
			// 
			this.nudReserveMargin.Location = new System.Drawing.Point(115, 66);
			this.nudReserveMargin.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nudReserveMargin.Name = "nudReserveMargin";
			this.nudReserveMargin.Size = new System.Drawing.Size(56, 19);
			this.nudReserveMargin.TabIndex = 3;
			this.nudReserveMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// btnSchedulePathSelectDialogOpen
			// 
			this.btnSchedulePathSelectDialogOpen.Location = new System.Drawing.Point(345, 27);
			this.btnSchedulePathSelectDialogOpen.Name = "btnSchedulePathSelectDialogOpen";
			this.btnSchedulePathSelectDialogOpen.Size = new System.Drawing.Size(33, 23);
			this.btnSchedulePathSelectDialogOpen.TabIndex = 2;
			this.btnSchedulePathSelectDialogOpen.Text = "...";
			this.btnSchedulePathSelectDialogOpen.UseVisualStyleBackColor = true;
			this.btnSchedulePathSelectDialogOpen.Click += new System.EventHandler(this.btnSchedulePathSelectDialogOpen_Click);
			// 
			// lblSchedulePath
			// 
			this.lblSchedulePath.AutoSize = true;
			this.lblSchedulePath.Location = new System.Drawing.Point(13, 32);
			this.lblSchedulePath.Name = "lblSchedulePath";
			this.lblSchedulePath.Size = new System.Drawing.Size(98, 12);
			this.lblSchedulePath.TabIndex = 0;
			this.lblSchedulePath.Text = "Schedule.iniのPath";
			// 
			// txtBxSchedulePath
			// 
			this.txtBxSchedulePath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.txtBxSchedulePath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
			this.txtBxSchedulePath.Location = new System.Drawing.Point(115, 29);
			this.txtBxSchedulePath.Name = "txtBxSchedulePath";
			this.txtBxSchedulePath.Size = new System.Drawing.Size(224, 19);
			this.txtBxSchedulePath.TabIndex = 1;
			// 
			// groupEpgTimerConfig
			// 
			this.groupEpgTimerConfig.Controls.Add(this.txtBxProgramPath);
			this.groupEpgTimerConfig.Controls.Add(this.lblProgramPath);
			this.groupEpgTimerConfig.Controls.Add(this.btnProgramPathSelectDialogOpen);
			this.groupEpgTimerConfig.Location = new System.Drawing.Point(12, 156);
			this.groupEpgTimerConfig.Name = "groupEpgTimerConfig";
			this.groupEpgTimerConfig.Size = new System.Drawing.Size(387, 75);
			this.groupEpgTimerConfig.TabIndex = 1;
			this.groupEpgTimerConfig.TabStop = false;
			this.groupEpgTimerConfig.Text = "EgpTimer設定";
			// 
			// txtBxProgramPath
			// 
			this.txtBxProgramPath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.txtBxProgramPath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
			this.txtBxProgramPath.Location = new System.Drawing.Point(115, 27);
			this.txtBxProgramPath.Name = "txtBxProgramPath";
			this.txtBxProgramPath.Size = new System.Drawing.Size(224, 19);
			this.txtBxProgramPath.TabIndex = 1;
			// 
			// lblProgramPath
			// 
			this.lblProgramPath.AutoSize = true;
			this.lblProgramPath.Location = new System.Drawing.Point(13, 30);
			this.lblProgramPath.Name = "lblProgramPath";
			this.lblProgramPath.Size = new System.Drawing.Size(96, 12);
			this.lblProgramPath.TabIndex = 0;
			this.lblProgramPath.Text = "Program.txtのPath";
			// 
			// btnProgramPathSelectDialogOpen
			// 
			this.btnProgramPathSelectDialogOpen.Location = new System.Drawing.Point(345, 25);
			this.btnProgramPathSelectDialogOpen.Name = "btnProgramPathSelectDialogOpen";
			this.btnProgramPathSelectDialogOpen.Size = new System.Drawing.Size(33, 22);
			this.btnProgramPathSelectDialogOpen.TabIndex = 2;
			this.btnProgramPathSelectDialogOpen.Text = "...";
			this.btnProgramPathSelectDialogOpen.UseVisualStyleBackColor = true;
			this.btnProgramPathSelectDialogOpen.Click += new System.EventHandler(this.btnProgramPathSelectDialogOpen_Click);
			// 
			// btnWatchStart
			// 
			this.btnWatchStart.Location = new System.Drawing.Point(243, 316);
			this.btnWatchStart.Name = "btnWatchStart";
			this.btnWatchStart.Size = new System.Drawing.Size(75, 23);
			this.btnWatchStart.TabIndex = 5;
			this.btnWatchStart.Text = "開始";
			this.btnWatchStart.UseVisualStyleBackColor = true;
			this.btnWatchStart.Click += new System.EventHandler(this.btnWatchStart_Click);
			// 
			// btnWatchSuspend
			// 
			this.btnWatchSuspend.Location = new System.Drawing.Point(324, 316);
			this.btnWatchSuspend.Name = "btnWatchSuspend";
			this.btnWatchSuspend.Size = new System.Drawing.Size(75, 23);
			this.btnWatchSuspend.TabIndex = 6;
			this.btnWatchSuspend.Text = "停止";
			this.btnWatchSuspend.UseVisualStyleBackColor = true;
			this.btnWatchSuspend.Click += new System.EventHandler(this.btnWatchSuspend_Click);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsStatusLabel,
            this.tsMessageLabel});
			this.statusStrip.Location = new System.Drawing.Point(0, 342);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(411, 22);
			this.statusStrip.SizingGrip = false;
			this.statusStrip.TabIndex = 0;
			this.statusStrip.Text = "statusStrip1";
			// 
			// tsStatusLabel
			// 
			this.tsStatusLabel.AutoSize = false;
			this.tsStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.tsStatusLabel.Name = "tsStatusLabel";
			this.tsStatusLabel.Size = new System.Drawing.Size(40, 17);
			this.tsStatusLabel.Text = "停止";
			this.tsStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tsMessageLabel
			// 
			this.tsMessageLabel.AutoSize = false;
			this.tsMessageLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.tsMessageLabel.Name = "tsMessageLabel";
			this.tsMessageLabel.Size = new System.Drawing.Size(368, 17);
			this.tsMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tsslMode
			// 
			this.tsslMode.Name = "tsslMode";
			this.tsslMode.Size = new System.Drawing.Size(114, 17);
			this.tsslMode.Text = "toolStripStatusLabel1";
			// 
			// niTaskTray
			// 
			this.niTaskTray.ContextMenuStrip = this.contextMenuStrip;
			this.niTaskTray.Text = "EpgTimer_Bon BootTimer 連携";
			this.niTaskTray.Click += new System.EventHandler(this.niTaskTray_Click);
			this.niTaskTray.DoubleClick += new System.EventHandler(this.niTaskTray_DoubleClick);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemContext_Start,
            this.tsMenuItemContext_Suspend,
            this.toolStripSeparator3,
            this.tsMenuItemContext_RefreshNow,
            this.toolStripSeparator1,
            this.tsMenuItemContext_ExitApp});
			this.contextMenuStrip.Name = "contextMenuStrip1";
			this.contextMenuStrip.Size = new System.Drawing.Size(141, 104);
			// 
			// tsMenuItemContext_Start
			// 
			this.tsMenuItemContext_Start.Name = "tsMenuItemContext_Start";
			this.tsMenuItemContext_Start.Size = new System.Drawing.Size(140, 22);
			this.tsMenuItemContext_Start.Text = "開始(&S)";
			this.tsMenuItemContext_Start.Click += new System.EventHandler(this.btnWatchStart_Click);
			// 
			// tsMenuItemContext_Suspend
			// 
			this.tsMenuItemContext_Suspend.Name = "tsMenuItemContext_Suspend";
			this.tsMenuItemContext_Suspend.Size = new System.Drawing.Size(140, 22);
			this.tsMenuItemContext_Suspend.Text = "停止(&T)";
			this.tsMenuItemContext_Suspend.Click += new System.EventHandler(this.btnWatchSuspend_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(137, 6);
			// 
			// tsMenuItemContext_RefreshNow
			// 
			this.tsMenuItemContext_RefreshNow.Name = "tsMenuItemContext_RefreshNow";
			this.tsMenuItemContext_RefreshNow.Size = new System.Drawing.Size(140, 22);
			this.tsMenuItemContext_RefreshNow.Text = "今すぐ更新(&R)";
			this.tsMenuItemContext_RefreshNow.Click += new System.EventHandler(this.FileChanged);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(137, 6);
			// 
			// tsMenuItemContext_ExitApp
			// 
			this.tsMenuItemContext_ExitApp.Name = "tsMenuItemContext_ExitApp";
			this.tsMenuItemContext_ExitApp.Size = new System.Drawing.Size(140, 22);
			this.tsMenuItemContext_ExitApp.Text = "終了(&X)";
			this.tsMenuItemContext_ExitApp.Click += new System.EventHandler(this.ToolStripMenuItemExitApp_Click);
			// 
			// menuStrip
			// 
			this.menuStrip.BackColor = System.Drawing.SystemColors.Control;
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemFile});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.menuStrip.Size = new System.Drawing.Size(411, 24);
			this.menuStrip.TabIndex = 7;
			this.menuStrip.Text = "menuStrip1";
			// 
			// tsMenuItemFile
			// 
			this.tsMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemFile_Start,
            this.tsMenuItemFile_Suspend,
            this.toolStripSeparator2,
            this.tsMenuItemFile_ExitApp});
			this.tsMenuItemFile.Name = "tsMenuItemFile";
			this.tsMenuItemFile.Size = new System.Drawing.Size(60, 20);
			this.tsMenuItemFile.Text = "ﾌｧｲﾙ(&F)";
			// 
			// tsMenuItemFile_Start
			// 
			this.tsMenuItemFile_Start.Name = "tsMenuItemFile_Start";
			this.tsMenuItemFile_Start.Size = new System.Drawing.Size(109, 22);
			this.tsMenuItemFile_Start.Text = "開始(&S)";
			this.tsMenuItemFile_Start.Click += new System.EventHandler(this.btnWatchStart_Click);
			// 
			// tsMenuItemFile_Suspend
			// 
			this.tsMenuItemFile_Suspend.Name = "tsMenuItemFile_Suspend";
			this.tsMenuItemFile_Suspend.Size = new System.Drawing.Size(109, 22);
			this.tsMenuItemFile_Suspend.Text = "停止(&T)";
			this.tsMenuItemFile_Suspend.Click += new System.EventHandler(this.btnWatchSuspend_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(106, 6);
			// 
			// tsMenuItemFile_ExitApp
			// 
			this.tsMenuItemFile_ExitApp.Name = "tsMenuItemFile_ExitApp";
			this.tsMenuItemFile_ExitApp.Size = new System.Drawing.Size(109, 22);
			this.tsMenuItemFile_ExitApp.Text = "終了(&X)";
			this.tsMenuItemFile_ExitApp.Click += new System.EventHandler(this.ToolStripMenuItemExitApp_Click);
			// 
			// 終了XToolStripMenuItem
			// 
			this.終了XToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemAppExit});
			this.終了XToolStripMenuItem.Name = "終了XToolStripMenuItem";
			this.終了XToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
			this.終了XToolStripMenuItem.Text = "ﾌｧｲﾙ(&F)";
			// 
			// ToolStripMenuItemAppExit
			// 
			this.ToolStripMenuItemAppExit.Name = "ToolStripMenuItemAppExit";
			this.ToolStripMenuItemAppExit.Size = new System.Drawing.Size(109, 22);
			this.ToolStripMenuItemAppExit.Text = "終了(&X)";
			// 
			// chkbxIsRunOnStartup
			// 
			this.chkbxIsRunOnStartup.AutoSize = true;
			this.chkbxIsRunOnStartup.Location = new System.Drawing.Point(187, 283);
			this.chkbxIsRunOnStartup.Name = "chkbxIsRunOnStartup";
			this.chkbxIsRunOnStartup.Size = new System.Drawing.Size(112, 16);
			this.chkbxIsRunOnStartup.TabIndex = 3;
			this.chkbxIsRunOnStartup.Text = "起動時に開始する";
			this.chkbxIsRunOnStartup.UseVisualStyleBackColor = true;
			// 
			// chkbxIsInTaskTrayOnStartup
			// 
			this.chkbxIsInTaskTrayOnStartup.AutoSize = true;
			this.chkbxIsInTaskTrayOnStartup.Location = new System.Drawing.Point(187, 261);
			this.chkbxIsInTaskTrayOnStartup.Name = "chkbxIsInTaskTrayOnStartup";
			this.chkbxIsInTaskTrayOnStartup.Size = new System.Drawing.Size(203, 16);
			this.chkbxIsInTaskTrayOnStartup.TabIndex = 2;
			this.chkbxIsInTaskTrayOnStartup.Text = "タスクトレイに格納した状態で起動する";
			this.chkbxIsInTaskTrayOnStartup.UseVisualStyleBackColor = true;
			// 
			// btnReflesh
			// 
			this.btnReflesh.Location = new System.Drawing.Point(108, 316);
			this.btnReflesh.Name = "btnReflesh";
			this.btnReflesh.Size = new System.Drawing.Size(75, 23);
			this.btnReflesh.TabIndex = 4;
			this.btnReflesh.Text = "今すぐ更新";
			this.btnReflesh.UseVisualStyleBackColor = true;
			this.btnReflesh.Click += new System.EventHandler(this.FileChanged);
			// 
			// chkbxIsDebug
			// 
			this.chkbxIsDebug.AutoSize = true;
			this.chkbxIsDebug.Location = new System.Drawing.Point(12, 283);
			this.chkbxIsDebug.Name = "chkbxIsDebug";
			this.chkbxIsDebug.Size = new System.Drawing.Size(130, 16);
			this.chkbxIsDebug.TabIndex = 8;
			this.chkbxIsDebug.Text = "デバッグログを出力する";
			this.chkbxIsDebug.UseVisualStyleBackColor = true;
			// 
			// ETBBTReserveGUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(411, 364);
			this.Controls.Add(this.chkbxIsDebug);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menuStrip);
			this.Controls.Add(this.chkbxIsInTaskTrayOnStartup);
			this.Controls.Add(this.groupBootTimerConfig);
			this.Controls.Add(this.btnWatchSuspend);
			this.Controls.Add(this.btnReflesh);
			this.Controls.Add(this.chkbxIsRunOnStartup);
			this.Controls.Add(this.groupEpgTimerConfig);
			this.Controls.Add(this.btnWatchStart);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "ETBBTReserveGUI";
			this.Text = "EpgTimer_Bon BootTimer 連携";
			this.Load += new System.EventHandler(this.ETBBTReserveGUI_Load);
			this.SizeChanged += new System.EventHandler(this.ETBBTReserveGUI_SizeChanged);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ETBBTReserveGUI_FormClosing);
			this.groupBootTimerConfig.ResumeLayout(false);
			this.groupBootTimerConfig.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudReserveMargin)).EndInit();
			this.groupEpgTimerConfig.ResumeLayout(false);
			this.groupEpgTimerConfig.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.contextMenuStrip.ResumeLayout(false);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
