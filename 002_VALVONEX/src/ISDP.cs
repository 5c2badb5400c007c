/*
 * Loads a fixed set of data files at startup into static lists, then answers column lookups
 * against those lists. LoadISDPdb runs the load in a set order. First getAppPaths and
 * checkUserFile set the folders and read the user XML when it exists. Then the size tables, the Cn
 * tables and the Bp tables each resolve a path through existsDBtable and import it. Each table
 * that fails adds one to the returned count, and existsDBtable appends the name and path of each
 * missing file to Sb. The FindFile flag is shared by ref through every step, and when it ends
 * false the config XML is written. The public query methods only read the static lists, so they
 * return meaningful results only after LoadISDPdb has filled them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace VALVONEX {
    /// <summary>
    /// Every member is static, so the loaded tables are shared by all callers in the process rather
    /// than held per instance.
    /// </summary>
    public class ISDP {
        // フォルダ名
        const string DbDir = "database";

        // データベースファイル名
        const string IbSizeTbl = "isbsizeTbl.ibdat";
        /// <summary>
        /// Bare file names. existsDBtable joins them to the fallback folder, and ToShortName
        /// matches against them to build the short name shown in error text.
        /// </summary>
        const string IbSizeTblHinge = "isbsizeTblHinge.ibdat";
        const string CnBCP = "BCP.ibdat";
        const string CnSHC = "SHC.ibdat";
        const string CnSQ_SMSN = "SQ_SMSN.ibdat";
        const string CnSTKR = "STKR.ibdat";
        const string CnBCR = "BCR.ibdat";
        const string CnTSC = "TSC.ibdat";
        const string CnBCHT = "BCHT.ibdat";
        const string CnBSH = "BSH.ibdat";
        const string CnUBCR = "UBCR.ibdat";
        const string CnSQ_G = "SQ_G.ibdat";
        const string CnJBCR = "JBCR.ibdat";
        const string CnTMCP = "TMCP.ibdat";
        const string CnSTK = "STK.ibdat";
        const string CnHJIS = "Hsteel.ibdat";
        const string ISDB_SP = "ISDB_SP.ibdat";
        const string ISDB_SPT = "ISDB_SPT.ibdat";
        const string ISDB_SH = "ISDB_SH.ibdat";
        const string ISDB_SHU = "ISDB_SHU.ibdat";
        const string ISDB_CP = "ISDB_CP.ibdat";
        const string ISDB_CH = "ISDB_CH.ibdat";
        const string ISDB_HP = "ISDB_HP.ibdat";
        const string ISDB_HPS = "ISDB_HPS.ibdat";
        const string ISDB_HH = "ISDB_HH.ibdat";
        const string ISDB_ABolt = "ISDB_ABolt.ibdat";

        // ISDPアプリケーションデータ
        //　角形鋼管
        public static List<DB2_SqSteelTubes> CnTableBCP = new List<DB2_SqSteelTubes>();
        /// <summary>
        /// Filled by GenSteel.ImportSqSteelTubes in getCnTable. GetCnTableSq picks one of these
        /// lists by substring of the steel name.
        /// </summary>
        public static List<DB2_SqSteelTubes> CnTableSHC = new List<DB2_SqSteelTubes>();
        public static List<DB2_SqSteelTubes> CnTableSQ_SMSN = new List<DB2_SqSteelTubes>();
        public static List<DB2_SqSteelTubes> CnTableSTKR = new List<DB2_SqSteelTubes>();
        public static List<DB2_SqSteelTubes> CnTableBCR = new List<DB2_SqSteelTubes>();
        public static List<DB2_SqSteelTubes> CnTableTSC = new List<DB2_SqSteelTubes>();
        public static List<DB2_SqSteelTubes> CnTableBCHT = new List<DB2_SqSteelTubes>();
        public static List<DB2_SqSteelTubes> CnTableBSH = new List<DB2_SqSteelTubes>();
        public static List<DB2_SqSteelTubes> CnTableUBCR = new List<DB2_SqSteelTubes>();
        public static List<DB2_SqSteelTubes> CnTableSQ_G = new List<DB2_SqSteelTubes>();
        public static List<DB2_SqSteelTubes> CnTableJBCR = new List<DB2_SqSteelTubes>();
        public static List<DB2_SqSteelTubes> CnTableTMCP = new List<DB2_SqSteelTubes>();
        //　円形鋼管
        public static List<DB2_SteelTubes> CnTableSTK = new List<DB2_SteelTubes>();
        //　H形鋼
        public static List<DB2_Hsections> CnTableHJIS = new List<DB2_Hsections>();

        // 材種テーブルから作成したリスト(isbsize_table)
        public static List<issizeTag> IBsizeTbl = new List<issizeTag>();
        /// <summary>
        /// IsHingeType chooses between this list and IBsizeTbl in both MakeSteelList and
        /// MakeTelriLixList.
        /// </summary>
        public static List<issizeTag> IBhingeTbl = new List<issizeTag>();

        // ベースプレートリスト
        public static List<TelriLixDB> BpTable_SP = new List<TelriLixDB>();
        /// <summary>
        /// The public getBpTable and getBpTableHinge return these lists singly or joined in pairs.
        /// BpTable_ABolt has its own element type and is only filled and logged in this class.
        /// </summary>
        public static List<TelriLixDB> BpTable_SPT = new List<TelriLixDB>();
        public static List<TelriLixDB> BpTable_SH = new List<TelriLixDB>();
        public static List<TelriLixDB> BpTable_SHU = new List<TelriLixDB>();
        public static List<TelriLixDB> BpTable_CP = new List<TelriLixDB>();
        public static List<TelriLixDB> BpTable_CH = new List<TelriLixDB>();
        public static List<TelriLixDB> BpTable_HP = new List<TelriLixDB>();
        public static List<TelriLixDB> BpTable_HPS = new List<TelriLixDB>();
        public static List<TelriLixDB> BpTable_HH = new List<TelriLixDB>();
        public static List<ABoltDB> BpTable_ABolt = new List<ABoltDB>();

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// ISDPデータベース作成
        /// </summary>
        /// <param name="Sb">エラー出力</param>
        /// <returns></returns>
        public static int LoadISDPdb(ref StringBuilder Sb) {
            // Order matters here. checkUserFile needs ISBapp.UserConfigDir and UserConfigXml from
            // getAppPaths, and the imports below read path fields in UserConfig that checkUserFile
            // may have just loaded from the XML.
            getAppPaths();                      // 各アプリケーションのパス取得
            bool FindFile = checkUserFile();    // ユーザーファイルの取得
            int err = 0;
            // FindFile starts true only if the XML was read. Any table whose configured path is
            // empty or missing clears it, and later tables never set it back to true.
            err += getISBsizeTable(ref Sb, ref FindFile);   // isb-sizeテーブルファイル取得 & インポート
            err += getCnTable(ref Sb, ref FindFile);        // 鋼管ライブラリ取得
            err += getBpTableV3(ref Sb, ref FindFile);      // ベースプレートデータ取得 - ver.3

            // The dump below runs after all three groups, so it shows whatever each list holds,
            // including lists left empty by failed imports.
            if (log.ImportDB) {
                // インポートログ取得用のデバッグ文字列出力
                debugWriteLineCnTable();
                debugWriteLineBpTable();
            }

            // XMLデータを新規作成
            if (!FindFile) UserConfig.writeConfigXml();

            return err;
        }

        /// <summary>
        /// Sets the shared ISBapp paths that checkUserFile and existsDBtable depend on. The XML
        /// path is always userfile4.xml inside the config folder.
        /// </summary>
        static void getAppPaths() {
            // ユーザーデータのフォルダをMyDocuments内に作成する
            ISBapp.UserConfigDir = UserConfig.getConfigDirPath();
            ISBapp.UserConfigXml = Path.Combine(ISBapp.UserConfigDir, "userfile4.xml");
            // フォルダのパス、起動ファイルのパス取得
            ISBapp.CurrentDir = Application.StartupPath;
            ISBapp.ExecutablePath = Application.ExecutablePath;
        }

        // ユーザーファイルの取得
        static bool checkUserFile() {
            bool FindFile = false;
            if (!Directory.Exists(ISBapp.UserConfigDir)) {
                Directory.CreateDirectory(ISBapp.UserConfigDir);
                FindFile = false;
            } else if (!File.Exists(ISBapp.UserConfigXml)) {
                FindFile = false;
            } else {
                UserConfig.readConfigXml();     // ユーザーファイル(XML)からファイル読み込み
                FindFile = true;
            }
            return FindFile;
        }

        /// <summary>
        /// Dbファイルパス確認用(既定パスと一致すること)
        /// </summary>
        /// <param name="DBname">DBファイル名</param>
        /// <param name="DBpath">未登録DBパス取得</param>
        /// <returns></returns>
        static bool existsDBtable(string DBname, ref string DBpath, ref StringBuilder Sb, ref bool FindFile) {
            if (String.IsNullOrEmpty(DBpath)) {
                log.userConfigDBpath(DBpath, true);
                string tmpDir = Path.Combine(ISBapp.CurrentDir, DbDir);
                DBpath = Path.Combine(tmpDir, DBname);
                FindFile = false;
            } else {
                log.userConfigDBpath(DBpath, false);
                // UserConfigの記載通りにdb位置を設定
                if (!File.Exists(DBpath)) {
                    string tmpDir = Path.Combine(ISBapp.CurrentDir, DbDir);
                    DBpath = Path.Combine(tmpDir, DBname);
                    FindFile = false;
                }
            }
            // Logs the path that will actually be used, after any fallback has been applied.
            log.defaultDBpath(DBpath, FindFile);            // 初期状態のDBパスからインポート

            // database内のdb確認
            if (File.Exists(DBpath)) return true;
            // On a miss, Sb gets the short name in 【】 on one line, then the resolved path on the
            // next, so the caller can show every missing file together.
            string existsName = "【"+ToShortName(DBname)+"】";
            Sb.Append(existsName);
            Sb.Append("\r\n");
            Sb.Append(DBpath);
            Sb.AppendLine("");
            log.defaultDBexists(existsName, DBpath);
            return false;
        }

        /// <summary>
        /// Maps a file name to its short label, or to an empty string when nothing matches. The
        /// order of tests matters because Contains is a substring test. BCR.ibdat is inside
        /// UBCR.ibdat and JBCR.ibdat, so CnUBCR and CnJBCR are tested before CnBCR.
        /// </summary>
        static string ToShortName(string DBname) {
            string Outstr = "";
            if (DBname.Contains(IbSizeTbl)) {
                Outstr = "IbSizeTbl";
            } else if (DBname.Contains(IbSizeTblHinge)) {
                Outstr = "IbSizeTblHinge";
            } else if (DBname.Contains(CnSTKR)) {
                Outstr = "CnSTKR";
            } else if (DBname.Contains(CnUBCR)) {
                Outstr = "CnUBCR";
            } else if (DBname.Contains(CnJBCR)) {
                Outstr = "CnJBCR";
            } else if (DBname.Contains(CnBCHT)) {
                Outstr = "CnBCHT";
            } else if (DBname.Contains(CnBSH)) {
                Outstr = "CnBSH";
            } else if (DBname.Contains(CnSHC)) {
                Outstr = "CnSHC";
            } else if (DBname.Contains(CnSQ_SMSN)) {
                Outstr = "CnSQ_SMSN";
            } else if (DBname.Contains(CnSQ_G)) {
                Outstr = "CnSQ_G";
            } else if (DBname.Contains(CnTMCP)) {
                Outstr = "CnTMCP";
            } else if (DBname.Contains(CnTSC)) {
                Outstr = "CnTSC";
            } else if (DBname.Contains(CnBCR)) {
                Outstr = "CnBCR";
            } else if (DBname.Contains(CnBCP)) {
                Outstr = "CnBCP";
            } else if (DBname.Contains(CnSTK)) {
                Outstr = "CnSTK";
            } else if (DBname.Contains(CnHJIS)) {
                Outstr = "CnHJIS";
            } else if (DBname.Contains(ISDB_SP)) {
                Outstr = "ISDB_SP";
            } else if (DBname.Contains(ISDB_SPT)) {
                Outstr = "ISDB_SPT";
            } else if (DBname.Contains(ISDB_SH)) {
                Outstr = "ISDB_SH";
            } else if (DBname.Contains(ISDB_SHU)) {
                Outstr = "ISDB_SHU";
            } else if (DBname.Contains(ISDB_CP)) {
                Outstr = "ISDB_CP";
            } else if (DBname.Contains(ISDB_CH)) {
                Outstr = "ISDB_CH";
            } else if (DBname.Contains(ISDB_HP)) {
                Outstr = "ISDB_HP";
            } else if (DBname.Contains(ISDB_HPS)) {
                Outstr = "ISDB_HPS";
            } else if (DBname.Contains(ISDB_HH)) {
                Outstr = "ISDB_HH";
            } else if (DBname.Contains(ISDB_ABolt)) {
                Outstr = "ISDB_ABolt";
            }
            return Outstr;
        }

        /// <summary>
        /// Loads the normal and hinge size tables. It returns 0 to 2: one for each file that is
        /// missing or whose import throws.
        /// </summary>
        static int getISBsizeTable(ref StringBuilder Sb, ref bool FindFile) {
            int err = 0;
            try {
                // IBsizeTbl - csvファイルの読み込み ～ ISDPデータ取得
                if (existsDBtable(IbSizeTbl, ref UserConfig.IBsizeDB, ref Sb, ref FindFile)) {
                    // The import reads UserConfig.IBsizeDB after existsDBtable has possibly
                    // replaced it with the fallback path, so it opens the file that was just
                    // checked.
                    err += tryImport(() => GenTelriLix.ImportTelriLixSizeTable(UserConfig.IBsizeDB, ref IBsizeTbl));    // 材種テーブルから対応材種データ取得
                } else {
                    err++;
                }
                if (existsDBtable(IbSizeTblHinge, ref UserConfig.IBsizeHingeDB, ref Sb, ref FindFile)) {
                    err += tryImport(() => GenTelriLix.ImportTelriLixSizeTable(UserConfig.IBsizeHingeDB, ref IBhingeTbl));    // 材種テーブルから対応材種データ取得
                } else {
                    err++;
                }
            } catch (Exception ex) {
                showMessage.Exception(ex);
            }
            return err;
        }

        // 全ての鋼管ライブラリ取得
        static int getCnTable(ref StringBuilder Sb, ref bool FindFile) {
            int err = 0;
            try {
                if (existsDBtable(CnBCP, ref UserConfig.CnTbBCP, ref Sb, ref FindFile)) {
                    err += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbBCP, ref CnTableBCP));
                } else {
                    err++;
                }

                if (existsDBtable(CnSHC, ref UserConfig.CnTbSHC, ref Sb, ref FindFile)) {
                    err += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbSHC, ref CnTableSHC));
                } else {
                    err++;
                }

                if (existsDBtable(CnSQ_SMSN, ref UserConfig.CnTbSQ_SMSN, ref Sb, ref FindFile)) {
                    err += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbSQ_SMSN, ref CnTableSQ_SMSN));
                } else {
                    err++;
                }

                if (existsDBtable(CnSTKR, ref UserConfig.CnTbSTKR, ref Sb, ref FindFile)) {
                    err += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbSTKR, ref CnTableSTKR));
                } else {
                    err++;
                }

                if (existsDBtable(CnBCR, ref UserConfig.CnTbBCR, ref Sb, ref FindFile)) {
                    err += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbBCR, ref CnTableBCR));
                } else {
                    err++;
                }

                if (existsDBtable(CnTSC, ref UserConfig.CnTbTSC, ref Sb, ref FindFile)) {
                    err += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbTSC, ref CnTableTSC));
                } else {
                    err++;
                }

                if (existsDBtable(CnBCHT, ref UserConfig.CnTbBCHT, ref Sb, ref FindFile)) {
                    err += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbBCHT, ref CnTableBCHT));
                } else {
                    err++;
                }

                if (existsDBtable(CnBSH, ref UserConfig.CnTbBSH, ref Sb, ref FindFile)) {
                    err += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbBSH, ref CnTableBSH));
                } else {
                    err++;
                }

                if (existsDBtable(CnUBCR, ref UserConfig.CnTbUBCR, ref Sb, ref FindFile)) {
                    err += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbUBCR, ref CnTableUBCR));
                } else {
                    err++;
                }

                if (existsDBtable(CnSQ_G, ref UserConfig.CnTbSQ_G, ref Sb, ref FindFile)) {
                    err += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbSQ_G, ref CnTableSQ_G));
                } else {
                    err++;
                }

                if (existsDBtable(CnJBCR, ref UserConfig.CnTbJBCR, ref Sb, ref FindFile)) {
                    err += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbJBCR, ref CnTableJBCR));
                } else {
                    err++;
                }

                if (existsDBtable(CnTMCP, ref UserConfig.CnTbTMCP, ref Sb, ref FindFile)) {
                    err += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbTMCP, ref CnTableTMCP));
                } else {
                    err++;
                }

                // This table and the next use different element types and importers from the
                // twelve above, matching the lists GetCnTableC and GetCnTableH return.
                if (existsDBtable(CnSTK, ref UserConfig.CnTbSTK, ref Sb, ref FindFile)) {
                    err += tryImport(() => GenSteel.ImportSteelTubes(UserConfig.CnTbSTK, ref CnTableSTK));
                } else {
                    err++;
                }

                if (existsDBtable(CnHJIS, ref UserConfig.CnTbHJIS, ref Sb, ref FindFile)) {
                    err += tryImport(() => GenSteel.ImportHsections(UserConfig.CnTbHJIS, ref CnTableHJIS));
                } else {
                    err++;
                }

            } catch (Exception ex) {
                showMessage.Exception(ex);
            }
            return err;
        }

        /// <summary>
        /// Loads nine TelriLixDB tables and one ABoltDB table. It returns 0 to 10, because each
        /// helper returns 1 for a missing file or a failed import.
        /// </summary>
        static int getBpTableV3(ref StringBuilder Sb, ref bool FindFile) {
            int err = 0;
            try {
                err += getBpTable(ISDB_SP, ref UserConfig.BpName_SP, ref BpTable_SP, ref Sb, ref FindFile);
                err += getBpTable(ISDB_SPT, ref UserConfig.BpName_SPT, ref BpTable_SPT, ref Sb, ref FindFile);
                err += getBpTable(ISDB_SH, ref UserConfig.BpName_SH, ref BpTable_SH, ref Sb, ref FindFile);
                err += getBpTable(ISDB_SHU, ref UserConfig.BpName_SHU, ref BpTable_SHU, ref Sb, ref FindFile);
                err += getBpTable(ISDB_CP, ref UserConfig.BpName_CP, ref BpTable_CP, ref Sb, ref FindFile);
                err += getBpTable(ISDB_CH, ref UserConfig.BpName_CH, ref BpTable_CH, ref Sb, ref FindFile);
                err += getBpTable(ISDB_HP, ref UserConfig.BpName_HP, ref BpTable_HP, ref Sb, ref FindFile);
                err += getBpTable(ISDB_HPS, ref UserConfig.BpName_HPS, ref BpTable_HPS, ref Sb, ref FindFile);
                err += getBpTable(ISDB_HH, ref UserConfig.BpName_HH, ref BpTable_HH, ref Sb, ref FindFile);
                err += getABoltTable(ISDB_ABolt, ref UserConfig.BpName_ABolt, ref BpTable_ABolt, ref Sb, ref FindFile);
            } catch (Exception ex) {
                showMessage.Exception(ex);
            }
            return err;
        }

        /// <summary>
        /// Private overload that shares its name with the public getBpTable(ColumnDesign). The
        /// parameter lists keep them apart. UcDBname is the UserConfig field passed by ref, so a
        /// fallback path replaces the stored value.
        /// </summary>
        static int getBpTable(string DBname, ref string UcDBname, ref List<TelriLixDB> BpTable, ref StringBuilder Sb, ref bool FindFile) {
            if (existsDBtable(DBname, ref UcDBname, ref Sb, ref FindFile)) {
                try {
                    GenTelriLix.ImportBplateDB(UcDBname, ref BpTable);
                } catch (Exception ex) {
                    showMessage.Exception(ex);
                    return 1;
                }
            } else {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Same flow as getBpTable, but for the ABoltDB list and its own importer.
        /// </summary>
        static int getABoltTable(string DBname, ref string UcDBname, ref List<ABoltDB> ABoltTable, ref StringBuilder Sb, ref bool FindFile) {
            if(existsDBtable(DBname, ref UcDBname, ref Sb, ref FindFile)) {
                try {
                    GenTelriLix.ImportABoltDB(UcDBname, ref ABoltTable);
                } catch (Exception ex) {
                    showMessage.Exception(ex);
                    return 1;
                }
            } else {
                return 1;
            }
            return 0;
        }

        // インポート実行(例外時は1を返す)
        private static int tryImport(Action import) {
            try {
                import();
                return 0;
            } catch (Exception ex) {
                showMessage.Exception(ex);
                return 1;
            }
        }

        /// <summary>
        /// Calls DebugWriteLine on every element of the 14 Cn lists, in the same order they are
        /// loaded.
        /// </summary>
        static void debugWriteLineCnTable() {
            CnTableBCP.ForEach(b => { b.DebugWriteLine(); });
            CnTableSHC.ForEach(b => { b.DebugWriteLine(); });
            CnTableSQ_SMSN.ForEach(b => { b.DebugWriteLine(); });
            CnTableSTKR.ForEach(b => { b.DebugWriteLine(); });
            CnTableBCR.ForEach(b => { b.DebugWriteLine(); });
            CnTableTSC.ForEach(b => { b.DebugWriteLine(); });
            CnTableBCHT.ForEach(b => { b.DebugWriteLine(); });
            CnTableBSH.ForEach(b => { b.DebugWriteLine(); });
            CnTableUBCR.ForEach(b => { b.DebugWriteLine(); });
            CnTableSQ_G.ForEach(b => { b.DebugWriteLine(); });
            CnTableJBCR.ForEach(b => { b.DebugWriteLine(); });
            CnTableTMCP.ForEach(b => { b.DebugWriteLine(); });
            CnTableSTK.ForEach(b => { b.DebugWriteLine(); });
            CnTableHJIS.ForEach(b => { b.DebugWriteLine(); });
        }

        /// <summary>
        /// Also dumps the two size tables, which are loaded by getISBsizeTable rather than with the
        /// Bp data.
        /// </summary>
        static void debugWriteLineBpTable() {
            IBsizeTbl.ForEach(b => { b.DebugWriteLine(); });
            IBhingeTbl.ForEach(b => { b.DebugWriteLine(); });

            BpTable_SP.ForEach(b => { b.DebugWriteLine(); });
            BpTable_SPT.ForEach(b => { b.DebugWriteLine(); });
            BpTable_SH.ForEach(b => { b.DebugWriteLine(); });
            BpTable_SHU.ForEach(b => { b.DebugWriteLine(); });
            BpTable_CP.ForEach(b => { b.DebugWriteLine(); });
            BpTable_CH.ForEach(b => { b.DebugWriteLine(); });
            BpTable_HP.ForEach(b => { b.DebugWriteLine(); });
            BpTable_HPS.ForEach(b => { b.DebugWriteLine(); });
            BpTable_HH.ForEach(b => { b.DebugWriteLine(); });
            BpTable_ABolt.ForEach(b => { b.DebugWriteLine(); });
        }

        //////////////////////////////////////////////////////////////////////////

        public static List<string> MakeSteelList(ColumnDesign Clm, bool IsHingeType) {
            if (string.IsNullOrEmpty(Clm.McstName)) return null;
            List<string> mcstList = new List<string>();

            // Hinge-type columns search IBhingeTbl and all others search IBsizeTbl. The two lists
            // come from separate files and may hold different rows.
            List<issizeTag> tbl = (IsHingeType) ? IBhingeTbl : IBsizeTbl;
            foreach (issizeTag ib in tbl) {
                   string[] tArr = GenTelriLix.GetTelriLixThickness(Clm, ib);
                    if (!(ib.IsNullArray(tArr))) {
                        foreach (string t in tArr) {
                            // 空白行=テーブルの規定行数を超えたタイミング
                            if (string.IsNullOrEmpty(t)) break;

                            string scName = ib.ScName + "x" + t;
                            // Find returns null when no equal string is present, so a name already
                            // added from an earlier row is skipped and not tested again.
                            string tmp = mcstList.Find((string ss) => { return ss == scName; });
                            if (tmp == null) {
                                // 柱断面と一致かつ柱鋼材と一致するかどうか
                                // 各配列に対応したメソッド
                                if (IsMatchSteel(Clm, scName)) mcstList.Add(scName);
                            }
                        }
                    }
                }
            return mcstList;
        }

        /// <summary>
        /// Picks the tube or section list for the column's shape and its McstName, then asks that
        /// type whether the built name appears in it. Any shape that is not Sq, Cr or an H section
        /// gives false.
        /// </summary>
        static bool IsMatchSteel(ColumnDesign Clm, string sztmp) {
            Column clmType = Clm.SteelType;
            string McstName = Clm.McstName;

            bool IsMatch = false;
            // 規定する断面形状で処理分け
            if (clmType == Column.Sq) {
                List<DB2_SqSteelTubes> McstSq = GetCnTableSq(McstName);
                IsMatch = DB2_SqSteelTubes.IsMatchSteelName(sztmp, McstSq);
            } else if (clmType == Column.Cr) {
                List<DB2_SteelTubes> McstC = GetCnTableC(McstName);
                IsMatch = DB2_SteelTubes.IsMatchSteelName(sztmp, McstC);
            } else if (clmType.IsHsection()) {
                List<DB2_Hsections> McstH = GetCnTableH(McstName);
                IsMatch = DB2_Hsections.IsMatchSteelName(sztmp, McstH);
            }
            return IsMatch;
        }

        /// <summary>
        /// Chooses the list by the first substring found, so order decides the result. For example,
        /// "UBCR" goes to CnTableUBCR because that test comes before "BCR". A name containing a
        /// capital G goes to CnTableSQ_G before TMCP is checked. Any name matching none of the
        /// tests falls through to CnTableSTKR.
        /// </summary>
        public static List<DB2_SqSteelTubes> GetCnTableSq(string McstName) {
            if (McstName.Contains("BCP")) {
                return CnTableBCP;
            } else if (McstName.Contains("SHC")) {
                return CnTableSHC;
            } else if (McstName.Contains("SM")) {
                return CnTableSQ_SMSN;
            } else if (McstName.Contains("SN")) {
                return CnTableSQ_SMSN;
            } else if (McstName.Contains("UBCR")) {
                return CnTableUBCR;
            } else if (McstName.Contains("JBCR")) {
                return CnTableJBCR;
            } else if (McstName.Contains("BCR")) {
                return CnTableBCR;
            } else if (McstName.Contains("TSC")) {
                return CnTableTSC;
            } else if (McstName.Contains("BCHT")) {
                return CnTableBCHT;
            } else if (McstName.Contains("BSH")) {
                return CnTableBSH;
            } else if (McstName.Contains("G")) {
                return CnTableSQ_G;
            } else if (McstName.Contains("TMCP")) {
                return CnTableTMCP;
            } else {
                return CnTableSTKR;
            }
        }

        /// <summary>
        /// Every branch returns CnTableSTK, so any name gives the same list.
        /// </summary>
        public static List<DB2_SteelTubes> GetCnTableC(string Steel) {
            if (Steel.Contains("400")) {
                return CnTableSTK;
            } else if (Steel.Contains("490")) {
                return CnTableSTK;
            } else {
                return CnTableSTK;
            }
        }

        /// <summary>
        /// Every branch returns CnTableHJIS, so any name gives the same list.
        /// </summary>
        public static List<DB2_Hsections> GetCnTableH(string Steel) {
            if (Steel.Contains("SS")) {
                return CnTableHJIS;
            } else if (Steel.Contains("SM")) {
                return CnTableHJIS;
            } else if (Steel.Contains("SN")) {
                return CnTableHJIS;
            } else {
                return CnTableHJIS;
            }
        }

        //　使用鋼材のリストを作成
        public static List<string> MakeTelriLixList(bool IsHingeType, ColumnDesign Clm) {
            if (String.IsNullOrEmpty(Clm.Ctitle)) return null;
            List<string> TelriLixList = new List<string>();
            List<issizeTag> tbl = (IsHingeType) ? IBhingeTbl : IBsizeTbl;

            foreach (issizeTag ib in tbl) {
                string[] tArr = GenTelriLix.GetTelriLixThickness(Clm, ib);
                if (!(ib.IsNullArray(tArr))) {
                    foreach (string t in tArr) {
                        // 空白行=テーブルの規定行数を超えたタイミング
                        if (string.IsNullOrEmpty(t)) break;
                        string scName = ib.ScName + "x" + t;
                        // ISBStandard.Ctitle  -  ISBDiagramName.ScName + "x" + ISBThickness.thk
                        if (Clm.Ctitle == scName) {
                            // Deduplicates on ISName, not on scName, so rows that share an ISName
                            // add it only once.
                            string tmp = TelriLixList.Find((string ss) => { return ss == ib.ISName; });
                            if (tmp == null) {
                                TelriLixList.Add(ib.ISName);
                            }
                        }
                    }
                }
            }
            return TelriLixList;
        }

        /// <summary>
        /// For square columns, the SP and SPT lists are joined into a new list, so the static lists
        /// stay unchanged. For circular columns, BpTable_CP itself is returned, so changes made by
        /// a caller would reach the shared table. For H sections, HP and HPS are joined into a new
        /// list. Any McstName the GenSteel checks reject gives null.
        /// </summary>
        public static List<TelriLixDB> getBpTable(ColumnDesign Clm) {
            if (Clm.SteelType.IsHsection() == false) {
                if (GenSteel.IsSqType(Clm.McstName) == true) {
                    List<TelriLixDB> SqBpTable = BpTable_SP.ToList();
                    SqBpTable.AddRange(BpTable_SPT);
                    return SqBpTable;
                } else if (GenSteel.IsCrType(Clm.McstName) == true) {
                    return BpTable_CP;
                } else return null;
            } else {
                if (GenSteel.IsHLType(Clm.McstName) == true) {
                    List<TelriLixDB> HBpTable = BpTable_HP.ToList();
                    HBpTable.AddRange(BpTable_HPS);
                    return HBpTable;
                } else return null;
            }
        }

        /// <summary>
        /// Hinge counterpart of getBpTable. Square columns get a new list of SH then SHU, with
        /// IsSqType called with the extra true argument. Circular columns get the shared
        /// BpTable_CH, and H sections get the shared BpTable_HH. Any other case gives null.
        /// </summary>
        public static List<TelriLixDB> getBpTableHinge(ColumnDesign Clm) {
            if (Clm.SteelType.IsHsection() == false) {
                if (GenSteel.IsSqType(Clm.McstName, true) == true) {
                    List<TelriLixDB> SqBpTable = BpTable_SH.ToList();
                    SqBpTable.AddRange(BpTable_SHU);
                    return SqBpTable;
                } else if (GenSteel.IsCrType(Clm.McstName) == true) {
                    return BpTable_CH;
                } else return null;
            } else {
                if (GenSteel.IsHLType(Clm.McstName) == true) {
                    return BpTable_HH;
                } else return null;
            }
        }
    }
}
