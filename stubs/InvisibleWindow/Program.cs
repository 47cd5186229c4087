// Stand-in for InvisibleWindow.exe, which ETBBTReserveGUI starts when EpgDataCap_Bon starts and which is not
// in this project. Usage: InvisibleWindow.exe <process id> <exit time in seconds>. It holds a window that is
// never shown, waits until that process ends, then waits the exit time and exits.
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

static class Program {
	[STAThread]
	static void Main(String[] args) {
		Int32 pid = Int32.Parse(args[0]);
		Int32 exitTimeSec = Int32.Parse(args[1]);
		using (Form window = new Form()) {
			window.CreateControl();
			try {
				using (Process process = Process.GetProcessById(pid)) {
					while (!process.HasExited) {
						Thread.Sleep(500);
					}
				}
			}
			catch (ArgumentException) {
				// 既に終了している
			}
			Thread.Sleep(TimeSpan.FromSeconds(exitTimeSec));
		}
	}
}
