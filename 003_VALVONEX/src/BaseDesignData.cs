/*
 * Holds a design file's header values as public fields and starts them at fixed defaults in the
 * constructor. It tells which application produced the data by substring tests on AppName, and
 * writes the values as tab-separated label/value rows into a caller's StringBuilder. Other code
 * reads and writes the fields directly; the instance itself is the only state.
 */
using System;
using System.Linq;


namespace VALVONEX
{
    //コンテナクラス
    public class BaseDesignData
    {
        public double AppVer;// アプリバージョン
        public string AppName;
        public string Title, dDate, Name;
        public int Unit, nX, nY, RouteX, RouteY;//ファイル入力用
        public int RouteXss, RouteYss;
        public double BpGamX, BpGamY, BrBetX, BrBetY,BrBetaX,BrBetaY,BrEtaX,BrEtaY;//ファイル入力用
        public int LsType;//ファイル入力用
        public double LsAlp1, LsAlp2;//ファイル入力用
        public int LwTypeX, LwTypeY;//ファイル入力用

        /// <summary>
        /// AppName and the text fields start as empty strings, so the AppIs checks return false
        /// instead of throwing before a name is set. The route, BpGam and LsAlp values start
        /// non-zero, while the other numbers start at zero.
        /// </summary>
        public BaseDesignData()
        {
            AppVer = 0;
            AppName = "";
            Title = dDate = Name = "";
            Unit = nX = nY = 0;
            RouteX = RouteY = 1;
            RouteXss = RouteYss = 1;
            BpGamX = BpGamY = 1;
            BrBetX = BrBetY = 0.0;
            BrBetaX = BrBetaY = BrEtaX = BrEtaY = 0.0;

            LsType = 0;
            LsAlp1 = 0.7;
            LsAlp2 = 0.35;
            LwTypeX = LwTypeY = 0;
        }


        /// <summary>
        /// Each AppIs check is a case-sensitive ordinal substring test on AppName, so a marker
        /// found anywhere in the name matches, and a null AppName throws.
        /// </summary>
        public bool AppIsSS3_SS7() { return AppName.Contains("Super Build"); }

        public bool AppIsBUS_NBUS() { return AppName.Contains("BUS"); }

        //BUILD一貫・SEIN
        public bool AppIsBUILDIKKAN_SEIN() { 
            if (AppName.Contains("BUILD.一貫")) { return true; } 
            if (AppName.Contains("SEIN")) { return true; } 
            return false; 
        }

        //BUILD一貫
        public bool AppIsBUILDIKKAN() { return AppName.Contains("BUILD.一貫"); }
       
        //A-SCAL
        public bool AppIsASCAL() { if (AppName.Contains("ASCAL")) { return true; } return false; }

        //A-BRAIN
        public bool AppIsBRAIN() { if (AppName.Contains("BRAIN")) { return true; } return false; }


        /// <summary>
        /// Each label is followed by a tab and its values, and a three-tab gap keeps a second group
        /// on the same row. Rows end in CRLF except the last LW row, so a caller appending more
        /// text must add its own separator.
        /// </summary>
        public void logText(System.Text.StringBuilder sb)
        {
            sb.Append("TITLE").Append("\t").Append(Title).Append("\t\t\t");
            sb.Append("AppVer").Append("\t").Append(AppVer).Append("\t");
            sb.Append("AppName").Append("\t").Append(AppName).Append("\r\n");
            sb.Append("DATE").Append("\t").Append(dDate).Append("\r\n");
            sb.Append("NAME").Append("\t").Append(Name).Append("\r\n");
            sb.Append("UNIT").Append("\t").Append(Unit).Append("\t\t\t");
            sb.Append("AXISnX").Append("\t").Append(nX).Append("\t");
            sb.Append("AXISnY").Append("\t").Append(nY).Append("\r\n");
            sb.Append("ROOT").Append("\t").Append(RouteX).Append("\t").Append(RouteY).Append("\r\n");
            sb.Append("ROUTE").Append("\t").Append(RouteX).Append("\t").Append(RouteY).Append("\r\n");
            sb.Append("BPGAM").Append("\t").Append(BpGamX).Append("\t").Append(BpGamY).Append("\r\n");
            sb.Append("BRBET").Append("\t").Append(BrBetX).Append("\t").Append(BrBetY).Append("\r\n");
            sb.Append("BPBETA").Append("\t").Append(BrBetX).Append("\t").Append(BrBetY).Append("\r\n");
            sb.Append("LS").Append("\t").Append(LsType).Append("\t").Append(LsAlp1).Append("\t").Append(LsAlp2).Append("\r\n");
            sb.Append("LW").Append("\t").Append(LwTypeX).Append("\t").Append(LwTypeY);
        }
    }
}
