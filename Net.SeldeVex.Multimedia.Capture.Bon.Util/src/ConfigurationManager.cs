/*
 * Validates the reservation settings before watching starts, and saves or loads any settings
 * object as XML. Check reports every problem at once rather than stopping at the first. The two
 * XML helpers work as a pair: whatever SerializeToXml writes under the object's runtime type is
 * read back by passing that same type to DeserializeFromXml.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.ETBBTReserve.Lib
{
    /// <summary>
    /// 設定の検査と、XMLファイルへの保存・読込。
    /// </summary>
    public static class ConfigurationManager
    {
        private const string MSG_PROGRAMTXT_EMPTY = "Program.txtのPathが設定されていません。";
        private const string MSG_PROGRAMTXT_NOTFOUND = "Program.txtが見つかりません。：{0}";
        private const string MSG_SCHEDULEINI_EMPTY = "Schedule.iniのPathが設定されていません。";
        private const string MSG_SCHEDULEINI_DIR_NOTFOUND = "Schedule.iniのフォルダが見つかりません。：{0}";

        /// <summary>
        /// 監視を開始できる設定かを検査する。
        /// </summary>
        /// <param name="conf">設定</param>
        /// <param name="message">問題があれば、そのすべてを1行ずつ</param>
        /// <returns>問題がなければtrue</returns>
        public static Boolean Check(ConfigurationBean conf, ref String message)
        {
            StringBuilder sb = new StringBuilder();
            // The Program.txt path gets at most one message: either not set or not found.
            if (String.IsNullOrEmpty(conf.EpgTimerProgramTxtPath))
            {
                sb.AppendLine(MSG_PROGRAMTXT_EMPTY);
            }
            else if (!File.Exists(conf.EpgTimerProgramTxtPath))
            {
                sb.AppendLine(String.Format(MSG_PROGRAMTXT_NOTFOUND, conf.EpgTimerProgramTxtPath));
            }
            if (String.IsNullOrEmpty(conf.BootTimerScheduleIniPath))
            {
                sb.AppendLine(MSG_SCHEDULEINI_EMPTY);
            }
            else
            {
                // Only the folder of Schedule.ini must exist, since writing the file creates it; a
                // relative path is first resolved against the current directory.
                String dir = Path.GetDirectoryName(Path.GetFullPath(conf.BootTimerScheduleIniPath));
                if (!Directory.Exists(dir))
                {
                    sb.AppendLine(String.Format(MSG_SCHEDULEINI_DIR_NOTFOUND, dir));
                }
            }
            // The message is replaced even on success, so a passing check leaves it empty.
            message = sb.ToString();
            return sb.Length == 0;
        }

        /// <summary>
        /// XMLファイルから読み込む。
        /// </summary>
        /// <returns>読み込んだオブジェクト。ファイルがなければnull</returns>
        public static Object DeserializeFromXml(String path, Type type)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            using (Stream st = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // Errors from a malformed file reach the caller, which must also cast the returned
                // object.
                return new XmlSerializer(type).Deserialize(st);
            }
        }

        /// <summary>
        /// XMLファイルに保存する。
        /// </summary>
        public static void SerializeToXml(Object obj, String path)
        {
            using (Stream st = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                // Because the runtime type is used, a GuiConfigurationBean passed as object saves
                // both its own members and its base members.
                new XmlSerializer(obj.GetType()).Serialize(st, obj);
            }
        }
    }
}
