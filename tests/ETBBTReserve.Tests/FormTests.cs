/*
 * Drives the ETBBTReserveGUI window through reflection: private fields are read by name, private
 * handlers are invoked directly, and messages are pumped by hand. Each test runs on its own STA
 * thread that must finish within 30 seconds, so a hang becomes a failure instead of stalling the
 * run. The first test follows watching from start to suspend. The second follows a reservation
 * that cannot write Schedule.ini while the session ends.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ETBBTReserve.Tests
{
    public class FormTests
    {
        [Fact]
        public void WindowStartsStoppedWatchesProgramTxtAndSuspends()
        {
            OnOwnThread(delegate()
            {
                using (TestFiles files = new TestFiles())
                using (ETBBTReserveGUI.ETBBTReserveGUI form = new ETBBTReserveGUI.ETBBTReserveGUI(true))
                {
                    // Reading Handle forces the window handle to exist before any handler runs.
                    IntPtr handle = form.Handle;
                    Assert.Equal("停止", Field<ToolStripStatusLabel>(form, "tsStatusLabel").Text);
                    files.WriteProgramTxt(TestFiles.Line("2026/12/20", "09:00:00", "番組", "1"));
                    Field<TextBox>(form, "txtBxProgramPath").Text = files.ProgramTxt;
                    Field<TextBox>(form, "txtBxSchedulePath").Text = files.ScheduleIni;

                    Click(form, "btnWatchStart_Click");
                    Assert.Equal("監視", Field<ToolStripStatusLabel>(form, "tsStatusLabel").Text);
                    Pump(1000);
                    // Rewriting Program.txt after the watch has settled is the change that should
                    // trigger a reservation.
                    files.WriteProgramTxt(TestFiles.Line("2026/12/20", "09:00:00", "番組", "1"));
                    // until the reservation ends and Suspend is enabled again
                    Pump(5000, () => Field<Button>(form, "btnWatchSuspend").Enabled && File.Exists(files.ScheduleIni));
                    // Nine o'clock less the five-minute default margin gives 08:55; the line
                    // endings are normalised so the comparison holds on any platform.
                    Assert.Equal("[Schedule]\r\n1=2026/12/20 08:55:00,番組\r\n", File.ReadAllText(files.ScheduleIni, TestFiles.ShiftJis).Replace(Environment.NewLine, "\r\n"));

                    // Suspend while a reservation from 今すぐ更新 holds the lock (the window's messages wait meanwhile)
                    Pump(1000);
                    Click(form, "FileChanged");
                    // Sleeping without pumping gives the reservation time to begin before the
                    // suspend click.
                    Thread.Sleep(500);
                    Click(form, "btnWatchSuspend_Click");
                    Assert.Equal("停止", Field<ToolStripStatusLabel>(form, "tsStatusLabel").Text);
                    File.Delete(files.ScheduleIni);
                    files.WriteProgramTxt(TestFiles.Line("2026/12/20", "09:00:00", "番組", "1"));
                    Pump(1500);
                    // After suspending, a change to Program.txt must no longer produce
                    // Schedule.ini.
                    Assert.False(File.Exists(files.ScheduleIni));
                }
            });
        }

        [Fact]
        public void FailedReservationEndsWithItsMessageAndSessionEndWaitsForIt()
        {
            OnOwnThread(delegate()
            {
                using (TestFiles files = new TestFiles())
                using (ETBBTReserveGUI.ETBBTReserveGUI form = new ETBBTReserveGUI.ETBBTReserveGUI(true))
                {
                    IntPtr handle = form.Handle;
                    files.WriteProgramTxt(TestFiles.Line("2026/12/20", "09:00:00", "番組", "1"));
                    // Schedule.ini can't be written where a folder stands
                    Directory.CreateDirectory(files.ScheduleIni);
                    Field<TextBox>(form, "txtBxProgramPath").Text = files.ProgramTxt;
                    Field<TextBox>(form, "txtBxSchedulePath").Text = files.ScheduleIni;
                    Click(form, "btnWatchStart_Click");
                    Pump(1000);
                    Click(form, "FileChanged");
                    // Suspend turning disabled shows that the reservation is running.
                    Pump(3000, () => !Field<Button>(form, "btnWatchSuspend").Enabled);
                    // the session ends while the retries run: one more reservation follows them
                    Message end = Message.Create(handle, 0x0011, IntPtr.Zero, IntPtr.Zero);
                    // WndProc is called directly so that the session-end message reaches the form
                    // at once, while the retries are under way.
                    form.GetType().GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { end });
                    Pump(3000, () => Field<Button>(form, "btnWatchSuspend").Enabled);
                    // The status message must report the fifth failed attempt.
                    Assert.Contains("予約失敗(5回目)", Field<ToolStripStatusLabel>(form, "tsMessageLabel").Text);
                    Assert.True(Field<Button>(form, "btnWatchSuspend").Enabled);
                }
            });
        }

        /// <summary>Runs a test on a window thread of its own, so that a hang fails it.</summary>
        static void OnOwnThread(ThreadStart test)
        {
            // An exception is carried back to the test thread and rethrown with its original
            // stack.
            Exception failure = null;
            Thread thread = new Thread(delegate()
            {
                try { test(); }
                catch (Exception ex) { failure = ex; }
            });
            thread.IsBackground = true;
            // Windows Forms needs a single-threaded apartment for its windows.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(30000), "the window hung");
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        static T Field<T>(Form form, string name)
        {
            // Throws if the name or the type does not match a private instance field.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Click(Form form, string handler)
        {
            // Every handler is called with a null sender and EventArgs.Empty, so it must accept
            // both.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Runs the window's messages for up to the given time, or until done.</summary>
        static void Pump(int milliseconds, Func<bool> done = null)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            while (stopwatch.ElapsedMilliseconds < milliseconds && (done == null || !done()))
            {
                // DoEvents processes the pending messages, and the sleep keeps the loop from
                // spinning.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
