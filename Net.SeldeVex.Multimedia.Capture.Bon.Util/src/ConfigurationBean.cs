/*
 * Shared reservation settings that ConfigurationManager checks and BootTimerReserver reads. Both
 * paths start empty, which Check reports as not set, and the margin starts at five minutes.
 */
using System;

namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.ETBBTReserve.Lib
{
    /// <summary>
    /// 予約処理の設定。XmlSerializerで保存・読込する。
    /// </summary>
    public class ConfigurationBean
    {
        // BootTimerのSchedule.iniのパス
        public String BootTimerScheduleIniPath { get; set; }

        // EpgTimer_BonのProgram.txtのパス
        public String EpgTimerProgramTxtPath { get; set; }

        // 予約マージン(分)。番組開始のこの分数前に起動する
        public Int32 ReserveMargin { get; set; }

        public ConfigurationBean()
        {
            BootTimerScheduleIniPath = "";
            EpgTimerProgramTxtPath = "";
            ReserveMargin = 5;
        }
    }
}
