using System.Collections.Generic;

namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.RecScheduleToBTReserve.Lib
{
    /// <summary>
    /// 録画アプリの予約ファイルを読み込むパーサ。
    /// </summary>
    public abstract class IRecScheduleDataParser
    {
        //読み込むアプリの名前を取得
        public abstract string GetSchedularAppName();

        //読み込む予約ファイルの名前を取得
        public abstract string GetScheduleFileName();

        /// <summary>
        /// ファイルからbeanを生成。
        /// </summary>
        /// <param name="path">予約ファイルパス</param>
        public abstract List<IRecScheduleBean> Parse(string path);
    }
}
