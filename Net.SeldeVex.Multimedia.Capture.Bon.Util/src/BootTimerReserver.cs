/*
 * Converts the reservations read from Program.txt into BootTimer wake-up entries and writes them
 * to Schedule.ini in Shift-JIS. ReserveSchedule is the only operation. The single shared instance
 * keeps no state between calls, so each call rebuilds the whole file from the current Program.txt.
 */
using System.IO;
using System.Text;
using Net.SeldeVex.Multimedia.Capture.Bon.Util.RecScheduleToBTReserve.Lib;

namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.ETBBTReserve.Lib
{
    /// <summary>
    /// EpgTimerの予約(Program.txt)をBootTimerの起動予約(Schedule.ini)に書き出す。
    /// </summary>
    public class BootTimerReserver
    {
        /// <summary>
        /// ファイルエンコード文字コード
        /// </summary>
        private const string FILE_ENCODING = "shift-jis";
        private const string SECTION = "[Schedule]";

        private static readonly BootTimerReserver instance = new BootTimerReserver();

        public static BootTimerReserver Instance
        {
            get { return instance; }
        }

        private BootTimerReserver()
        {
        }

        /// <summary>
        /// Program.txtの有効な予約をすべて、予約マージン分前に起動する予約としてSchedule.iniに書く。
        /// Schedule.iniの以前の内容は置き換える。読めない・解析できない・書けない場合は例外を投げる。
        /// </summary>
        public void ReserveSchedule(ConfigurationBean conf)
        {
            IRecScheduleDataParser parser = new EpgTimerProgramParser();
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(SECTION);
            // The numbers count valid entries only, so a skipped reservation leaves no gap: with
            // entries that are valid, invalid and valid, the keys are 1 and 2.
            int no = 0;
            // 書き込む前にすべて組み立てるので、解析に失敗してもSchedule.iniは壊れない
            foreach (IRecScheduleBean schedule in parser.Parse(conf.EpgTimerProgramTxtPath))
            {
                if (schedule.IsVaildSchedule)
                {
                    sb.Append(++no).Append('=').AppendLine(new BootTimerScheduleDataBean(schedule, conf.ReserveMargin).ToString());
                }
            }
            // Overwrites any earlier file; when no reservation is valid, the file still holds the
            // section line alone.
            File.WriteAllText(conf.BootTimerScheduleIniPath, sb.ToString(), Encoding.GetEncoding(FILE_ENCODING));
        }
    }
}
