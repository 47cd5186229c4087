/*
 * Checks that Program.txt becomes Schedule.ini holding only valid entries shifted by the margin,
 * and that bad input throws while the old Schedule.ini stays in place.
 */
using System;
using System.IO;
using Net.SeldeVex.Multimedia.Capture.Bon.Util.ETBBTReserve.Lib;
using Net.SeldeVex.Multimedia.Capture.Bon.Util.RecScheduleToBTReserve.Lib;
using Xunit;

namespace ETBBTReserve.Tests
{
    public class ReservationTests
    {
        [Fact]
        public void ProgramTxtBecomesScheduleIniOfValidEntriesMarginBeforeStart()
        {
            using (TestFiles files = new TestFiles())
            {
                // Modes 1 and 2 are expected in the output and modes 5 and 9 are not, so the file
                // lists two of the four reservations.
                files.WriteProgramTxt(
                    TestFiles.Line("2026/12/20", "09:00:00", "ドリフターズ特別番組", "1"),
                    TestFiles.Line("2026/12/21", "21:30:00", "予約しない番組", "5"),
                    TestFiles.Line("2026/12/22", "00:05:00", "深夜アニメ", "2"),
                    TestFiles.Line("2026/12/23", "10:00:00", "録画モード不明", "9"));
                File.WriteAllText(files.ScheduleIni, "earlier content");
                ConfigurationBean conf = new ConfigurationBean { EpgTimerProgramTxtPath = files.ProgramTxt, BootTimerScheduleIniPath = files.ScheduleIni, ReserveMargin = 10 };

                BootTimerReserver.Instance.ReserveSchedule(conf);

                // A margin of 10 gives 08:50 for the first entry and moves the entry just after
                // midnight back to the previous day; the numbering skips the dropped line.
                Assert.Equal("[Schedule]\r\n1=2026/12/20 08:50:00,ドリフターズ特別番組\r\n2=2026/12/21 23:55:00,深夜アニメ\r\n",
                    File.ReadAllText(files.ScheduleIni, TestFiles.ShiftJis).Replace(Environment.NewLine, "\r\n"));
                // a recording ends its total recording time (seconds) after its start
                Assert.Equal(new DateTime(2026, 12, 20, 9, 30, 0), new EpgTimerProgramParser().Parse(files.ProgramTxt)[0].EndDateTime);
            }
        }

        [Fact]
        public void BadProgramTxtThrowsAndLeavesScheduleIni()
        {
            using (TestFiles files = new TestFiles())
            {
                // Program.txt does not exist yet, which gives the first failure.
                ConfigurationBean conf = new ConfigurationBean { EpgTimerProgramTxtPath = files.ProgramTxt, BootTimerScheduleIniPath = files.ScheduleIni };
                File.WriteAllText(files.ScheduleIni, "earlier content");

                // missing file, too few columns, a start time off the format
                Assert.Throws<FileNotFoundException>(() => BootTimerReserver.Instance.ReserveSchedule(conf));
                files.WriteProgramTxt("2026/12/20\t09:00:00\t1800");
                // This line has three columns instead of seventeen.
                Assert.Throws<IndexOutOfRangeException>(() => BootTimerReserver.Instance.ReserveSchedule(conf));
                files.WriteProgramTxt(TestFiles.Line("2026/12/20", "9:00:00", "番組", "1"));
                Assert.Throws<FormatException>(() => BootTimerReserver.Instance.ReserveSchedule(conf));

                // Each failure came before writing, so the earlier text survives all three calls.
                Assert.Equal("earlier content", File.ReadAllText(files.ScheduleIni));
            }
        }
    }
}
