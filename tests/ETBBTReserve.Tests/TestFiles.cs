/*
 * Each instance owns a fresh, randomly named folder under the temp directory, created at
 * construction and removed with its contents on Dispose. ProgramTxt and ScheduleIni are paths
 * inside it and need not exist.
 */
using System;
using System.IO;
using System.Text;

namespace ETBBTReserve.Tests
{
    /// <summary>A temporary folder with a Program.txt in it.</summary>
    sealed class TestFiles : IDisposable
    {
        public static readonly Encoding ShiftJis = Encoding.GetEncoding("shift-jis");
        public readonly string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public TestFiles()
        {
            Directory.CreateDirectory(Dir);
        }

        public string ProgramTxt { get { return Path.Combine(Dir, "Program.txt"); } }
        public string ScheduleIni { get { return Path.Combine(Dir, "Schedule.ini"); } }

        /// <summary>One Program.txt line of seventeen columns.</summary>
        public static string Line(string date, string time, string title, string mode)
        {
            // The third column is the recording time in seconds that sets the end time, and the
            // mode lands in the thirteenth column.
            return string.Join("\t", date, time, "1800", title, "ＮＨＫ総合", "4", "32737", "1024", "100", "1", "1", "1", mode, "0", "", "", "");
        }

        public void WriteProgramTxt(params string[] lines)
        {
            // Every line ends in CRLF, the last one included.
            File.WriteAllText(ProgramTxt, string.Join("\r\n", lines) + "\r\n", ShiftJis);
        }

        public void Dispose()
        {
            Directory.Delete(Dir, true);
        }
    }
}
