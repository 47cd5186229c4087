/*
 * Entry point: it reads the log4net settings, turns on visual styles and runs the ETBBTReserveGUI
 * window on this STA thread until the window closes.
 */
using System;
using System.Windows.Forms;
using log4net.Config;

namespace ETBBTReserveGUI {
	static class Program {
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main() {
			// ログの設定はApp.config(exe名.config)のlog4netセクションから読む
			XmlConfigurator.Configure();
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new ETBBTReserveGUI(true));
		}
	}
}
