/*
 * Turns one tab-separated line of EpgTimer's Program.txt into a schedule record. The constructor
 * splits the line and stores the first 17 fields as raw strings in file order, and setting the
 * recording-mode field also derives an enum from it. The IRecScheduleBean members compute start,
 * end, title and validity from those strings on each access. ToString joins the 17 fields back
 * with tabs, and Equals and GetHashCode both compare that text, so two records match exactly when
 * every stored field matches.
 */
using System;
using System.Text;
using Net.SeldeVex.Multimedia.Capture.Bon.Util.RecScheduleToBTReserve.Lib;

namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.ETBBTReserve.Lib
{

    // アプリ独自のBeanクラス(EpgTimerのProgram.txtにマシでの情報が記載されていない為)
    public class EpgTimerProgramDataBean : IRecScheduleBean
    {

        // ソースコードより
        public static readonly string SEPARETOR = "\t";
        /// <summary>
        /// Date and time are joined with a space and parsed against this format; for example
        /// "2012/07/19" and "09:00:00" give 2012-07-19 09:00:00.
        /// </summary>
        public static readonly string DATETIME_FORMAT = "yyyy/MM/dd HH:mm:ss";

        DateTime IRecScheduleBean.StartDateTime
        {
            get
            {
                // The value is parsed anew on every read, using the current culture because the
                // provider is null, so a malformed date or time throws FormatException here rather
                // than in the constructor.
                return DateTime.ParseExact(No1_StrDate + " " + No2_StrStartTime, DATETIME_FORMAT, null);
            }
        }

        /// <summary>
        /// The cast to the interface is needed because StartDateTime is implemented explicitly. For
        /// example, a start of 09:00:00 with a total of "600" ends at 09:10:00, and a non-numeric
        /// total throws FormatException.
        /// </summary>
        DateTime IRecScheduleBean.EndDateTime
        {
            get
            {
                // The start date and time plus the total recording time, which is in seconds.
                return ((IRecScheduleBean)this).StartDateTime.AddSeconds(Int32.Parse(No3_StrTotalRecTime));
            }
        }

        String IRecScheduleBean.Title
        {
            get
            {
                return No4_StrTitle;
            }
        }

        bool IRecScheduleBean.IsVaildSchedule
        {
            get
            {
                // This is false when the mode is NOT_REC, which covers code "5" and also any
                // unrecognized or null code, since the setter maps those to NOT_REC as well.
                return (No13_RecMode != RESERVE_MODE.NOT_REC); //予約しないオプションなら
            }
        }
//        Date	1	2012/07/19
        // 番組日付

//        StartTime	8:00:00
        public String No1_StrDate
        {
            get;
            internal set;
        }

        // 番組開始時間
//        2	09:00:00
        public String No2_StrStartTime
        {
            get;
            internal set;
        }

//        TotalRecTime	600
        // 録画合計時間
        public String No3_StrTotalRecTime
        {
            get;
            internal set;
        }

//        Title	ドリフターズ 「ドリフターズ」メンバー加入50周年記念特別番組
        // 番組名
        public String No4_StrTitle
        {
            get;
            internal set;
        }

//        StationName	ＮＨＫ教育２（仙台)
        public String No5_StrStationName
        {
            get;
            internal set;
        }
//        ONID	4
        public String No6_StrONId
        {
            get;
            internal set;
        }
//        TSID	32737
        public String No7_StrTSId
        {
            get;
            internal set;
        }

//        SERVICEID	1024
        public String No8_StrServiceId
        {
            get;
            internal set;
        }

        public String No9_StrEventId
        {
            get;
            internal set;
        }

        public String No10_StrPriority
        {
            get;
            internal set;
        }

        public String No11_StrFollowing
        {
            get;
            internal set;
        }

        public String No12_StrId
        {
            get;
            internal set;
        }
        /// <summary>
        /// The raw text is kept in _No13 so ToString writes back exactly what was read, even an
        /// unknown code that No13_RecMode reduces to NOT_REC.
        /// </summary>
        public String No13_StrRecMode
        {
            get
            {
                return _No13;
            }
            // Parseメソッドないからよしとする(本来はプロパティで列挙すべし)
            internal set
            {
                _No13 = value;
                // A null value falls through to default, so No13_RecMode is NOT_REC whenever the
                // text is not one of "0" to "4".
                switch (value)
                {
                    case "0":
                        No13_RecMode = RESERVE_MODE.ALL_SERVICE_WITH_B25_DEC;
                        break;
                    case "1":
                        No13_RecMode = RESERVE_MODE.ALL_SERVICE_WITHOUT_B25_DEC;
                        break;
                    case "2":
                        No13_RecMode = RESERVE_MODE.TARGET_SERVICE_WITH_B25_DEC;
                        break;
                    case "3":
                        No13_RecMode = RESERVE_MODE.TARGET_SERVICE_WITHOUT_B25_DEC;
                        break;
                    case "4":
                        No13_RecMode = RESERVE_MODE.VIEW;
                        break;
                    case "5":
                        No13_RecMode = RESERVE_MODE.NOT_REC;
                        break;
                    default:
                        No13_RecMode = RESERVE_MODE.NOT_REC;
                        break;

                }
            }
        }
        private String _No13;

        public RESERVE_MODE No13_RecMode
        {
            get;
            private set;
        }

        /*
          0全サービス │標準 │B25デコードあり
          1全サービス │Raw  │B25デコードなし
          2指定サービス │標準 │B25デコードあり
          3指定サービス │Raw  │B25デコードなし
          4視聴         │    │
          5予約しない
         */
        public enum RESERVE_MODE {
            /// <summary>
            /// Members are declared in code order, so each member's underlying value equals its
            /// text code, though the setter maps codes with a switch rather than a cast.
            /// </summary>
            ALL_SERVICE_WITH_B25_DEC,
            ALL_SERVICE_WITHOUT_B25_DEC,
            TARGET_SERVICE_WITH_B25_DEC,
            TARGET_SERVICE_WITHOUT_B25_DEC,
            VIEW,
            NOT_REC
        };

        public String No14_StrJustRecMode
        {
            get;
            internal set;
        }

        public String No15_StrExecBat
        {
            get;
            internal set;
        }

        public String No16_StrExt3
        {
            get;
            internal set;
        }

        // ユーザーメモ
        public String No17_StrComment
        {
            get;
            internal set;
        }

        public override string ToString()
        {
            // The 17 fields are written in constructor order with a tab between each and none
            // after the last; a null field adds nothing, and fields past the 17th in the source
            // line are not reproduced.
            StringBuilder sb = new StringBuilder();
            // このような形式
            // 2012/07/23	13:00:00	15	浅草橋プラチナ街　秋葉原の店は秋葉
            //     けど浅草橋ですよ！「客じゃなくてタカラ」　ジャンパー配布！上戸彩モデルで大量販売開始【浜田＆劇団ひとり】	テレビ東京(東京) 1	1	0	312	31230	-1	-1			0		0		0	0																															35			9842745		35					0	4	0				0				乙	0		0								0	0	0	
            sb.Append(No1_StrDate).Append(SEPARETOR);
            sb.Append(No2_StrStartTime).Append(SEPARETOR);
            sb.Append(No3_StrTotalRecTime).Append(SEPARETOR);
            sb.Append(No4_StrTitle).Append(SEPARETOR);
            sb.Append(No5_StrStationName).Append(SEPARETOR);
            sb.Append(No6_StrONId).Append(SEPARETOR);
            sb.Append(No7_StrTSId).Append(SEPARETOR);
            sb.Append(No8_StrServiceId).Append(SEPARETOR);
            sb.Append(No9_StrEventId).Append(SEPARETOR);
            sb.Append(No10_StrPriority).Append(SEPARETOR);
            sb.Append(No11_StrFollowing).Append(SEPARETOR);
            sb.Append(No12_StrId).Append(SEPARETOR);
            sb.Append(No13_StrRecMode).Append(SEPARETOR);
            sb.Append(No14_StrJustRecMode).Append(SEPARETOR);
            sb.Append(No15_StrExecBat).Append(SEPARETOR);
            sb.Append(No16_StrExt3).Append(SEPARETOR);
            sb.Append(No17_StrComment);
            return sb.ToString();
        }
        public override bool Equals(object o)
        {

            if (o == null)
            {
                return false;
            }

            // This also matches subclasses, and the comparison uses the full ToString text, so it
            // is case- and whitespace-sensitive across all 17 fields.
            if (o is EpgTimerProgramDataBean)
            {
                return ((EpgTimerProgramDataBean)o).ToString().Equals(ToString());
            }
            else if (o is BootTimerScheduleDataBean)
            {
                // A BootTimerScheduleDataBean is never equal to this record, even with the same
                // times and title.
                return false;
            }
            // Other types fall back to reference equality from object.
            return base.Equals(o);
        }

        //ハッシュコード
        public override int GetHashCode()
        {
            // This hashes the same text that Equals compares, so equal records always get equal
            // hash codes.
            return ToString().GetHashCode();
        }

        public EpgTimerProgramDataBean(string strText)
        {
            if (isTargetText(strText))
            {
                // Splitting on the tab keeps empty fields, so positions stay fixed; a line with
                // fewer than 17 fields throws IndexOutOfRangeException partway through, and any
                // extra fields are ignored.
                string[] buf = strText.Split(SEPARETOR.ToCharArray());
                int no = 0;
                this.No1_StrDate = buf[no++];
                this.No2_StrStartTime = buf[no++];
                this.No3_StrTotalRecTime = buf[no++];
                this.No4_StrTitle = buf[no++];
                this.No5_StrStationName = buf[no++];
                this.No6_StrONId = buf[no++];
                this.No7_StrTSId = buf[no++];
                this.No8_StrServiceId = buf[no++];
                this.No9_StrEventId = buf[no++];
                this.No10_StrPriority = buf[no++];
                this.No11_StrFollowing = buf[no++];
                this.No12_StrId = buf[no++];
                // Assigning here runs the setter, which also fills No13_RecMode.
                this.No13_StrRecMode = buf[no++];
                this.No14_StrJustRecMode = buf[no++];
                this.No15_StrExecBat = buf[no++];
                this.No16_StrExt3 = buf[no++];
                this.No17_StrComment = buf[no++];
            }
        }
        private bool isTargetText(string strText)
        {
            return true;
        }
    }
}
