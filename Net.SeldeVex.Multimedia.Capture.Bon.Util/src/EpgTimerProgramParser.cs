/*
 * Reads an EpgTimer Program.txt file as Shift-JIS text and turns each non-empty line into an
 * EpgTimerProgramDataBean, in file order. The app name and file name it reports identify which
 * scheduler and file it handles.
 */
using System.Text;
using System.IO;
using System.Collections.Generic;
using Net.SeldeVex.Multimedia.Capture.Bon.Util.RecScheduleToBTReserve.Lib;

namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.ETBBTReserve.Lib
{
    /// <summary>
    /// EpgTimerの予約情報数値(program.txt)。
    /// </summary>
    public class EpgTimerProgramParser : IRecScheduleDataParser
    {
        /// <summary>
        /// ファイルエンコード文字コード
        /// </summary>
        private const string FILE_ENCODING = "shift-jis";

        //読み込むアプリの名前を取得
        public override string GetSchedularAppName()
        {
            return @"EpgTimer_Bon";
        }
        public override string GetScheduleFileName()
        {
            return @"Program.txt";
        }
        /// <summary>
        /// ファイルからbeanを生成。
        /// </summary>
        /// <param name="path">Program.txtファイルパス</param>
        public override List<IRecScheduleBean> Parse(string path)
        {
            List<IRecScheduleBean> schedulList = new List<IRecScheduleBean>();
            // Locking on the instance lets only one Parse call per parser read at a time.
            lock (this)
            {
                // Other processes may keep reading the file while it is open, but they cannot
                // write to it.
                using (Stream st = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (TextReader reader = new StreamReader(st, Encoding.GetEncoding(FILE_ENCODING)))
                    {
                        string strTextLine;

                        while ((strTextLine = reader.ReadLine()) != null)
                        {
                            // Blank lines are skipped, and a line that the bean constructor
                            // rejects with an exception ends the whole parse with no list
                            // returned.
                            if (strTextLine != null && strTextLine.Length > 0)
                            {
                                schedulList.Add(new EpgTimerProgramDataBean(strTextLine));
                            }
                        }

                        reader.Close();
                    }
                    st.Close();
                }
                return schedulList;
            }
        }
    }

}
