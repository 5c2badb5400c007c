/*
 * Loads the lookup tables the program works from at startup, then answers queries against them.
 * LoadISDPdb resolves each table file's path from the user configuration, falling back to a
 * database folder beside the executable. It imports each file into one of the public static lists
 * and returns how many tables could not be found or imported, while collecting the missing names
 * and paths in the caller's StringBuilder. Those static lists are the shared state that
 * MakeSteelList, MakeTelriLixList, the GetCnTable methods and the getBpTable overloads read later,
 * so LoadISDPdb has to run before any of them give useful results.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

#endregion

namespace VALVONEX
{
    public class ISDP
    {
        /// <summary>
        /// Folder under the startup directory where existsDBtable looks for a table file whose
        /// configured path is empty or names a file that isn't there.
        /// </summary>
        const String DbDir = "database";
        /// <summary>
        /// File names of the two size tables; existsDBtable joins them to the default folder, and
        /// ToShortName maps them back to short labels for the missing-table text.
        /// </summary>
        const String IbSizeTbl = "isbsizeTbl.ibdat";
        const String IbSizeTblHinge = "isbsizeTblHinge.ibdat";

        /// <summary>
        /// File names of the section tables; getCnTable loads each into the CnTable list with the
        /// same suffix.
        /// </summary>
        const String CnBCP = "BCP.ibdat";			// 冷間角型
        const String CnSHC = "SHC.ibdat";			// 冷間特殊肉厚角型
        const String CnSQ_SMSN = "SQ_SMSN.ibdat";	// 角形
        const String CnSTKR = "STKR.ibdat";			// 冷間角形
        const String CnBCR = "BCR.ibdat";			// 冷間角形（BCR）
        const String CnTSC = "TSC.ibdat";			// 冷間角形（TSC）
        const String CnBCHT = "BCHT.ibdat";			// 冷間角形（BCHT）
        const String CnBSH = "BSH.ibdat";			// 冷間角形（BSH）

        const String CnUBCR = "UBCR.ibdat";			// 冷間角形（Neo Kikko）
        const String CnSQ_G = "SQ_G.ibdat";			// 角形（Neo Kikko）
        const String CnJBCR = "JBCR.ibdat";			// 冷間角形（J‐BCR）
        const String CnTMCP = "TMCP.ibdat";			// 冷間角形（TMCP）

        const String CnSTK = "STK.ibdat";			// 丸形
        const String CnHJIS = "Hsteel.ibdat";		// H形JIS

        /// <summary>
        /// File names of the tables that getBpTableV3 loads into the BpTable lists with the same
        /// suffix; ISDB_ABolt alone goes through getABoltTable and a different row type.
        /// </summary>
        const String ISDB_SP = "ISDB_SP.ibdat";     // ISベース厚板
        const String ISDB_SPT = "ISDB_SPT.ibdat";   // ISベース板
        const String ISDB_SH = "ISDB_SH.ibdat";     // ISベース厚板
        const String ISDB_SHU = "ISDB_SHU.ibdat";   // ISベース厚板
        const String ISDB_CP = "ISDB_CP.ibdat";     // ISベース厚板
        const String ISDB_CH = "ISDB_CH.ibdat";     // ISベース厚板
        const String ISDB_HP = "ISDB_HP.ibdat";     // ISベース厚板
        const String ISDB_HPS = "ISDB_HPS.ibdat";   // ISベース厚板
        const String ISDB_HH = "ISDB_HH.ibdat";     // ISベース厚板
        const String ISDB_ABolt = "ISDB_ABolt.ibdat"; // ISベースアンカー

        #region Database variable

        /// <summary>
        /// Section tables filled by getCnTable and chosen among by GetCnTableSq, GetCnTableC and
        /// GetCnTableH; being public and static, one copy is shared by every caller for the life of
        /// the program.
        /// </summary>
        public static List<DB2_SqSteelTubes> CnTableBCP = new List<DB2_SqSteelTubes>();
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

        /// <summary>
        /// These two hold other row types than the square-tube lists, which is why getCnTable
        /// imports them with their own methods and IsMatchSteel looks them up through their own
        /// getters.
        /// </summary>
        public static List<DB2_SteelTubes> CnTableSTK = new List<DB2_SteelTubes>();
        public static List<DB2_Hsections> CnTableHJIS = new List<DB2_Hsections>();

        /// <summary>
        /// Rows enumerated by MakeSteelList and MakeTelriLixList; IsHingeType picks IBhingeTbl,
        /// otherwise IBsizeTbl is used.
        /// </summary>
        public static List<issizeTag> IBsizeTbl = new List<issizeTag>();
        public static List<issizeTag> IBhingeTbl = new List<issizeTag>();
        /// <summary>
        /// Read through the getBpTable and getBpTableHinge overloads that take a ColumnDesign,
        /// which either hand out one of these lists directly or merge two into a new list.
        /// </summary>
        public static List<TelriLixDB> BpTable_SP = new List<TelriLixDB>();
        public static List<TelriLixDB> BpTable_SPT = new List<TelriLixDB>();
        public static List<TelriLixDB> BpTable_SH = new List<TelriLixDB>();
        public static List<TelriLixDB> BpTable_SHU = new List<TelriLixDB>();
        public static List<TelriLixDB> BpTable_CP = new List<TelriLixDB>();
        public static List<TelriLixDB> BpTable_CH = new List<TelriLixDB>();
        public static List<TelriLixDB> BpTable_HP = new List<TelriLixDB>();
        public static List<TelriLixDB> BpTable_HPS = new List<TelriLixDB>();
        public static List<TelriLixDB> BpTable_HH = new List<TelriLixDB>();
        public static List<ABoltDB> BpTable_ABolt = new List<ABoltDB>();

        #endregion
        
        /// <summary>
        /// Returns the number of tables that were missing or failed to import, from 0 to 26: 2 size
        /// tables, 14 section tables and 10 from getBpTableV3. Sb gets a label and a path for each
        /// missing file. Import failures are not added to Sb; they are shown through
        /// showMessage.Exception instead.
        /// </summary>
        public static Int32 LoadISDPdb(ref StringBuilder Sb)
        {
            // Must run first, because checkUserFile and existsDBtable read the directories and XML
            // path set here.
            getAppPaths();
            // FindFile starts true only when the config XML already existed and was read; any
            // table that falls back to its default path clears it through the ref parameter.
            Boolean FindFile = checkUserFile();
            Int32 ErrorNo = 0;

            // Each loader adds its own failure count, so a missing file in one group doesn't stop
            // the other groups from loading.
            ErrorNo += getISBsizeTable(ref Sb, ref FindFile);
            ErrorNo += getCnTable(ref Sb, ref FindFile);
            ErrorNo += getBpTableV3(ref Sb, ref FindFile);

            // Row-by-row dump of every loaded table, done only when Log.ImportDB is set.
            if (Log.ImportDB)
            {
                debugWriteLineCnTable();
                debugWriteLineBpTable();
            }

            // Writes the config XML when it was absent or when at least one table path had to be
            // replaced by its default; by this point the replaced paths are already stored in the
            // UserConfig fields.
            if (!FindFile)
            {
                UserConfig.writeConfigXml(null);
            }

            return ErrorNo;
        }

        private static void getAppPaths()
        {
            // The ISBapp fields set here are read by checkUserFile and existsDBtable; default
            // table paths are built from the executable's startup folder, not from the working
            // directory.
            ISBapp.UserConfigDir = UserConfig.getConfigDirPath();
            ISBapp.UserConfigXml = Path.Combine(ISBapp.UserConfigDir, "userfile4.1.xml");
            ISBapp.CurrentDir = Application.StartupPath;
            ISBapp.ExecutablePath = Application.ExecutablePath;
        }

        /// <summary>
        /// Creates the config directory if it is missing and reads the config XML if it exists.
        /// Returns true only when the XML was found, so a first run (directory just created) or a
        /// missing file both give false.
        /// </summary>
        private static Boolean checkUserFile()
        {
            Boolean FindFile = false;

            // UserConfigDir
            if (!Directory.Exists(ISBapp.UserConfigDir))
            {
                Directory.CreateDirectory(ISBapp.UserConfigDir);
                FindFile = false;
            }
            else
            {
                if (File.Exists(ISBapp.UserConfigXml))
                {
                    UserConfig.readConfigXml(null);
                    FindFile = true;
                }
                else
                {
                    FindFile = false;
                }
            }

            return FindFile;
        }

        /// <summary>
        /// Resolves DBpath for table DBname and reports whether that file exists. An empty
        /// configured path, or one naming a file that isn't there, is replaced in place by
        /// CurrentDir\database\DBname and clears FindFile. Because DBpath is a ref to a UserConfig
        /// field, the replacement stays in UserConfig. A configured path that exists is kept and
        /// leaves FindFile as it was.
        /// </summary>
        private static Boolean existsDBtable(String DBname, ref String DBpath, ref StringBuilder Sb, ref Boolean FindFile)
        {
            if (String.IsNullOrEmpty(DBpath))
            {
                Log.userConfigDBpath(DBpath, true);

                String DbMainDir = Path.Combine(ISBapp.CurrentDir, DbDir);
                DBpath = Path.Combine(DbMainDir, DBname);
                FindFile = false;
            }
            else
            {
                Log.userConfigDBpath(DBpath, false);
                // A configured path to a file that is gone is not kept; it is overwritten with the
                // default, so later readers of the UserConfig field see the default path.
                if (!File.Exists(DBpath))
                {
                    String DbMainDir = Path.Combine(ISBapp.CurrentDir, DbDir);
                    DBpath = Path.Combine(DbMainDir, DBname);
                    FindFile = false;
                }
            }

            Log.defaultDBpath(DBpath, FindFile);

            // The default path may be missing too; only then is the table reported as not found.
            if (File.Exists(DBpath))
            {
                return true;
            }

            // Reaching here means the default path was tried, so the reported path is always the
            // default one, e.g. 【CnBCP】 on one line and then CurrentDir\database\BCP.ibdat on the
            // next.
            String DBnameShort = "【" + ToShortName(DBname) + "】";
            Sb.Append(DBnameShort);
            Sb.Append("\r\n");
            Sb.Append(DBpath);
            Sb.AppendLine("");

            Log.defaultDBexists(DBnameShort, DBpath);
            return false;
        }

        /// <summary>
        /// Maps a table file name back to the label used in the missing-table message, or returns
        /// an empty string when nothing matches. Matching uses Contains and stops at the first hit,
        /// so order matters: UBCR.ibdat and JBCR.ibdat both contain BCR.ibdat, and they are tested
        /// before CnBCR to get their own labels.
        /// </summary>
        private static String ToShortName(String DBname)
        {
            String retStr = "";

            if (DBname.Contains(IbSizeTbl))
            {
                retStr = "IbSizeTbl";
            }
            else if (DBname.Contains(IbSizeTblHinge))
            {
                retStr = "IbSizeTblHinge";
            }
            else if (DBname.Contains(CnSTKR))
            {
                retStr = "CnSTKR";
            }
            else if (DBname.Contains(CnUBCR))
            {
                retStr = "CnUBCR";
            }
            else if (DBname.Contains(CnJBCR))
            {
                retStr = "CnJBCR";
            }
            else if (DBname.Contains(CnBCHT))
            {
                retStr = "CnBCHT";
            }
            else if (DBname.Contains(CnBSH))
            {
                retStr = "CnBSH";
            }
            else if (DBname.Contains(CnSHC))
            {
                retStr = "CnSHC";
            }
            else if (DBname.Contains(CnSQ_SMSN))
            {
                retStr = "CnSQ_SMSN";
            }
            else if (DBname.Contains(CnSQ_G))
            {
                retStr = "CnSQ_G";
            }
            else if (DBname.Contains(CnTMCP))
            {
                retStr = "CnTMCP";
            }
            else if (DBname.Contains(CnTSC))
            {
                retStr = "CnTSC";
            }
            else if (DBname.Contains(CnBCR))
            {
                retStr = "CnBCR";
            }
            else if (DBname.Contains(CnBCP))
            {
                retStr = "CnBCP";
            }
            else if (DBname.Contains(CnSTK))
            {
                retStr = "CnSTK";
            }
            else if (DBname.Contains(CnHJIS))
            {
                retStr = "CnHJIS";
            }

            else if (DBname.Contains(ISDB_SP))
            {
                retStr = "ISDB_SP";
            }
            else if (DBname.Contains(ISDB_SPT))
            {
                retStr = "ISDB_SPT";
            }
            else if (DBname.Contains(ISDB_SH))
            {
                retStr = "ISDB_SH";
            }
            else if (DBname.Contains(ISDB_SHU))
            {
                retStr = "ISDB_SHU";
            }
            else if (DBname.Contains(ISDB_CP))
            {
                retStr = "ISDB_CP";
            }
            else if (DBname.Contains(ISDB_CH))
            {
                retStr = "ISDB_CH";
            }
            else if (DBname.Contains(ISDB_HP))
            {
                retStr = "ISDB_HP";
            }
            else if (DBname.Contains(ISDB_HPS))
            {
                retStr = "ISDB_HPS";
            }
            else if (DBname.Contains(ISDB_HH))
            {
                retStr = "ISDB_HH";
            }
            else if (DBname.Contains(ISDB_ABolt))
            {
                retStr = "ISDB_ABolt";
            }

            return retStr;
        }

        /// <summary>
        /// Loads the two size tables; returns 0 to 2, counting one for each table that is missing
        /// or whose import threw.
        /// </summary>
        private static Int32 getISBsizeTable(ref StringBuilder Sb, ref Boolean FindFile)
        {
            Int32 noFind = 0;

            try
            {
                // UserConfig.IBsizeDB is passed by ref, so a fallback path chosen by existsDBtable
                // is the one the import then reads.
                if (existsDBtable(IbSizeTbl, ref UserConfig.IBsizeDB, ref Sb, ref FindFile))
                {
                    // tryImport shows an import exception and turns it into a count of 1, so the
                    // hinge table below is still attempted.
                    noFind += tryImport(() => GenTelriLix.ImportTelriLixSizeTable(UserConfig.IBsizeDB, ref IBsizeTbl));
                }
                else
                {
                    noFind++;
                }

                if (existsDBtable(IbSizeTblHinge, ref UserConfig.IBsizeHingeDB, ref Sb, ref FindFile))
                {
                    noFind += tryImport(() => GenTelriLix.ImportTelriLixSizeTable(UserConfig.IBsizeHingeDB, ref IBhingeTbl));
                }
                else
                {
                    noFind++;
                }
            }
            catch (Exception exc)
            {
                // Reached only by an exception outside tryImport, such as one from existsDBtable.
                // It is shown, and the count gathered so far is returned, which leaves the later
                // table unloaded and uncounted.
                showMessage.Exception(exc);
            }

            return noFind;
        }

        /// <summary>
        /// Loads the 14 section tables in a fixed sequence, each with the same find-then-import
        /// steps, and returns how many were missing or failed (0 to 14). The twelve square-tube
        /// tables use ImportSqSteelTubes, STK uses ImportSteelTubes and Hsteel uses
        /// ImportHsections, matching the row type of each target list.
        /// </summary>
        private static Int32 getCnTable(ref StringBuilder Sb, ref Boolean FindFile)
        {
            Int32 noFind = 0;

            try
            {
    			if (existsDBtable(CnBCP, ref UserConfig.CnTbBCP, ref Sb, ref FindFile))
			    {
                    noFind += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbBCP, ref CnTableBCP));
			    }
                else
                {
                    noFind++;
                }

                if (existsDBtable(CnSHC, ref UserConfig.CnTbSHC, ref Sb, ref FindFile))
                {
                    noFind += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbSHC, ref CnTableSHC));
                }
                else
                {
                    noFind++;
                }

                if (existsDBtable(CnSQ_SMSN, ref UserConfig.CnTbSQ_SMSN, ref Sb, ref FindFile))
                {
                    noFind += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbSQ_SMSN, ref CnTableSQ_SMSN));
                }
                else
                {
                    noFind++;
                }

                if (existsDBtable(CnSTKR, ref UserConfig.CnTbSTKR, ref Sb, ref FindFile))
                {
                    noFind += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbSTKR, ref CnTableSTKR));
                }
                else
                {
                    noFind++;
                }

                if (existsDBtable(CnBCR, ref UserConfig.CnTbBCR, ref Sb, ref FindFile))
                {
                    noFind += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbBCR, ref CnTableBCR));
                }
                else
                {
                    noFind++;
                }

                if (existsDBtable(CnTSC, ref UserConfig.CnTbTSC, ref Sb, ref FindFile))
                {
                    noFind += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbTSC, ref CnTableTSC));
                }
                else
                {
                    noFind++;
                }

                if (existsDBtable(CnBCHT, ref UserConfig.CnTbBCHT, ref Sb, ref FindFile))
                {
                    noFind += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbBCHT, ref CnTableBCHT));
                }
                else
                {
                    noFind++;
                }

                if (existsDBtable(CnBSH, ref UserConfig.CnTbBSH, ref Sb, ref FindFile))
                {
                    noFind += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbBSH, ref CnTableBSH));
                }
                else
                {
                    noFind++;
                }

                if (existsDBtable(CnUBCR, ref UserConfig.CnTbUBCR, ref Sb, ref FindFile))
                {
                    noFind += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbUBCR, ref CnTableUBCR));
                }
                else
                {
                    noFind++;
                }

                if (existsDBtable(CnSQ_G, ref UserConfig.CnTbSQ_G, ref Sb, ref FindFile))
                {
                    noFind += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbSQ_G, ref CnTableSQ_G));
                }
                else
                {
                    noFind++;
                }

                if (existsDBtable(CnJBCR, ref UserConfig.CnTbJBCR, ref Sb, ref FindFile))
                {
                    noFind += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbJBCR, ref CnTableJBCR));
                }
                else
                {
                    noFind++;
                }

                if (existsDBtable(CnTMCP, ref UserConfig.CnTbTMCP, ref Sb, ref FindFile))
                {
                    noFind += tryImport(() => GenSteel.ImportSqSteelTubes(UserConfig.CnTbTMCP, ref CnTableTMCP));
                }
                else
                {
                    noFind++;
                }

    			if (existsDBtable(CnSTK, ref UserConfig.CnTbSTK, ref Sb, ref FindFile))
			    {
                    noFind += tryImport(() => GenSteel.ImportSteelTubes(UserConfig.CnTbSTK, ref CnTableSTK));
			    }
                else
                {
                    noFind++;
                }

    			if (existsDBtable(CnHJIS, ref UserConfig.CnTbHJIS, ref Sb, ref FindFile))
			    {
                    noFind += tryImport(() => GenSteel.ImportHsections(UserConfig.CnTbHJIS, ref CnTableHJIS));
			    }
                else
                {
                    noFind++;
                }
            }
            catch (Exception exc)
            {
                // As in getISBsizeTable, an exception outside tryImport ends the sequence early
                // and returns the partial count.
                showMessage.Exception(exc);
            }

            return noFind;
        }

        /// <summary>
        /// Loads the ten tables read by the ColumnDesign getBpTable overloads: nine TelriLixDB
        /// tables and the ABoltDB table. Returns 0 to 10 failures. Unlike the other two loaders,
        /// each helper here catches its own import exception instead of going through tryImport.
        /// </summary>
        private static Int32 getBpTableV3(ref StringBuilder Sb, ref Boolean FindFile)
        {
            Int32 noFind = 0;

            try
            {
                noFind += getBpTable(ISDB_SP, ref UserConfig.BpName_SP, ref BpTable_SP, ref Sb, ref FindFile);
                noFind += getBpTable(ISDB_SPT, ref UserConfig.BpName_SPT, ref BpTable_SPT, ref Sb, ref FindFile);

                noFind += getBpTable(ISDB_SH, ref UserConfig.BpName_SH, ref BpTable_SH, ref Sb, ref FindFile);
                noFind += getBpTable(ISDB_SHU, ref UserConfig.BpName_SHU, ref BpTable_SHU, ref Sb, ref FindFile);

                noFind += getBpTable(ISDB_CP, ref UserConfig.BpName_CP, ref BpTable_CP, ref Sb, ref FindFile);
                noFind += getBpTable(ISDB_CH, ref UserConfig.BpName_CH, ref BpTable_CH, ref Sb, ref FindFile);

                noFind += getBpTable(ISDB_HP, ref UserConfig.BpName_HP, ref BpTable_HP, ref Sb, ref FindFile);
                noFind += getBpTable(ISDB_HPS, ref UserConfig.BpName_HPS, ref BpTable_HPS, ref Sb, ref FindFile);
                noFind += getBpTable(ISDB_HH, ref UserConfig.BpName_HH, ref BpTable_HH, ref Sb, ref FindFile);

                noFind += getABoltTable(ISDB_ABolt, ref UserConfig.BpName_ABolt, ref BpTable_ABolt, ref Sb, ref FindFile);
            }
            catch (Exception exc)
            {
                showMessage.Exception(exc);
            }

            return noFind;
        }

        /// <summary>
        /// Resolves and imports one TelriLixDB table into BpTable. Returns 1 if the file is missing
        /// or the import throws, and 0 otherwise. UcDBname is a ref to the UserConfig path field,
        /// so a default path written by existsDBtable is kept there.
        /// </summary>
        private static Int32 getBpTable(String DBname, ref String UcDBname, ref List<TelriLixDB> BpTable, ref StringBuilder Sb, ref Boolean FindFile)
        {
            if (existsDBtable(DBname, ref UcDBname, ref Sb, ref FindFile))
            {
                try
                {
                    GenTelriLix.ImportBplateDB(UcDBname, ref BpTable);
                }
                catch (Exception exc)
                {
                    showMessage.Exception(exc);
                    return 1;
                }
            }
            else
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Same steps as getBpTable, but calls ImportABoltDB for the ABoltDB row type; returns 1 on
        /// a missing file or a failed import.
        /// </summary>
        private static Int32 getABoltTable(String DBname, ref String UcDBname, ref List<ABoltDB> ABoltTable, ref StringBuilder Sb, ref Boolean FindFile)
        {
            if (existsDBtable(DBname, ref UcDBname, ref Sb, ref FindFile))
            {
                try
                {
                    GenTelriLix.ImportABoltDB(UcDBname, ref ABoltTable);
                }
                catch (Exception exc)
                {
                    showMessage.Exception(exc);
                    return 1;
                }
            }
            else
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// インポート実行(例外時は1を返す)
        /// </summary>
        private static Int32 tryImport(Action Import)
        {
            // Runs the import lambda and gives callers a 0 or 1 failure count they can add up; any
            // exception is shown to the user rather than rethrown.
            try
            {
                Import();
                return 0;
            }
            catch (Exception exc)
            {
                showMessage.Exception(exc);
                return 1;
            }
        }

        /// <summary>
        /// Writes every row of the section tables through each row's own DebugWriteLine; called
        /// only when Log.ImportDB is set.
        /// </summary>
        private static void debugWriteLineCnTable()
		{
            CnTableBCP.ForEach(delegate(DB2_SqSteelTubes b) { b.DebugWriteLine(); } );
            CnTableSHC.ForEach(delegate(DB2_SqSteelTubes b) { b.DebugWriteLine(); });
            CnTableSQ_SMSN.ForEach(delegate(DB2_SqSteelTubes b) { b.DebugWriteLine(); });
            CnTableSTKR.ForEach(delegate(DB2_SqSteelTubes b) { b.DebugWriteLine(); });
            CnTableBCR.ForEach(delegate(DB2_SqSteelTubes b) { b.DebugWriteLine(); });
            CnTableTSC.ForEach(delegate(DB2_SqSteelTubes b) { b.DebugWriteLine(); });
            CnTableBCHT.ForEach(delegate(DB2_SqSteelTubes b) { b.DebugWriteLine(); });
            CnTableBSH.ForEach(delegate(DB2_SqSteelTubes b) { b.DebugWriteLine(); });
            CnTableUBCR.ForEach(delegate(DB2_SqSteelTubes b) { b.DebugWriteLine(); });
            CnTableSQ_G.ForEach(delegate(DB2_SqSteelTubes b) { b.DebugWriteLine(); });
            CnTableJBCR.ForEach(delegate(DB2_SqSteelTubes b) { b.DebugWriteLine(); });
            CnTableTMCP.ForEach(delegate(DB2_SqSteelTubes b) { b.DebugWriteLine(); });
            CnTableSTK.ForEach(delegate(DB2_SteelTubes b) { b.DebugWriteLine(); });
            CnTableHJIS.ForEach(delegate(DB2_Hsections b) { b.DebugWriteLine(); });
		}

        /// <summary>
        /// Same dump for the two size tables, the nine TelriLixDB tables and the ABoltDB table.
        /// </summary>
        private static void debugWriteLineBpTable()
        {
            IBsizeTbl.ForEach(delegate(issizeTag b) { b.DebugWriteLine(); });
            IBhingeTbl.ForEach(delegate(issizeTag b) { b.DebugWriteLine(); });
            BpTable_SP.ForEach(delegate(TelriLixDB b) { b.DebugWriteLine(); });
            BpTable_SPT.ForEach(delegate(TelriLixDB b) { b.DebugWriteLine(); });
            BpTable_SH.ForEach(delegate(TelriLixDB b) { b.DebugWriteLine(); });
            BpTable_SHU.ForEach(delegate(TelriLixDB b) { b.DebugWriteLine(); });
            BpTable_CP.ForEach(delegate(TelriLixDB b) { b.DebugWriteLine(); });
            BpTable_CH.ForEach(delegate(TelriLixDB b) { b.DebugWriteLine(); });
            BpTable_HP.ForEach(delegate(TelriLixDB b) { b.DebugWriteLine(); });
            BpTable_HPS.ForEach(delegate(TelriLixDB b) { b.DebugWriteLine(); });
            BpTable_HH.ForEach(delegate(TelriLixDB b) { b.DebugWriteLine(); });
            BpTable_ABolt.ForEach(delegate(ABoltDB b) { b.DebugWriteLine(); });
        }

        /// <summary>
        /// ISbase作れる鋼材リスト作成
        /// </summary>
        /// <param name="Clm"></param>
        /// <param name="IsHingeType"></param>
        /// <returns></returns>
        public static List<String> MakeSteelList(ColumnDesign Clm, Boolean IsHingeType)
        {
            // Null, not an empty list, signals that no steel name is set, so callers must tell the
            // two apart.
            if (String.IsNullOrEmpty(Clm.McstName))
            {
                return null;
            }

            // Builds a candidate ScName x thickness name for each thickness of each row in the
            // chosen size table, drops duplicates, and keeps only those IsMatchSteel finds in the
            // section table for the column's steel. For example, a row with ScName A200 and
            // thicknesses {9, 12, ""} yields A200x9 and A200x12.
            List<String> lstSteel = new List<String>();
            var table = (IsHingeType ? IBhingeTbl : IBsizeTbl);
            foreach (issizeTag iss in table)
            {
                String[] strThickness = GenTelriLix.GetTelriLixThickness(Clm, iss);
                if (!iss.IsNullArray(strThickness))
                {
                    foreach (String bp in strThickness)
                    {
                        // The thickness array ends at its first empty entry; entries after it are
                        // ignored.
                        if (String.IsNullOrEmpty(bp))
                        {
                            break;
                        }

                        String sztmp = iss.ScName + "x" + bp;
                        // Linear duplicate check: a name produced by several rows is added once,
                        // and IsMatchSteel isn't run for it again.
                        if (lstSteel.Find(delegate(String ss) { return (ss == sztmp); }) == null)
                        {
                            if (IsMatchSteel(Clm, sztmp))
                            {
                                lstSteel.Add(sztmp);
                            }
                        }
                    }
                }
            }

            return lstSteel;
        }

        /// <summary>
        /// Looks the candidate name up in the section table for the column's steel type and steel
        /// name; a steel type other than Sq, Cr or an H section gives false.
        /// </summary>
        private static Boolean IsMatchSteel(ColumnDesign Clm, String sztmp)
        {
            Column SteelType = Clm.SteelType;
            String Steel = Clm.McstName;
            Boolean IsMatch = false;
            if (SteelType == Column.Sq)
            {
                List<DB2_SqSteelTubes> CnTable = GetCnTableSq(Steel);
                IsMatch = DB2_SqSteelTubes.IsMatchSteelName(sztmp, CnTable);
            }
            else if (SteelType == Column.Cr)
            {
                List<DB2_SteelTubes> CnTable = GetCnTableC(Steel);
                IsMatch = DB2_SteelTubes.IsMatchSteelName(sztmp, CnTable);
            }
            else if (ISbAppEx.IsHsection(SteelType))
            {
                List <DB2_Hsections> CnTable = GetCnTableH(Steel);
                IsMatch = DB2_Hsections.IsMatchSteelName(sztmp, CnTable);
            }

            return IsMatch;
        }

        /// <summary>
        /// Picks the square-tube table by substrings of the steel name, taking the first rule that
        /// matches, so order settles overlaps. UBCR and JBCR are tested before BCR because both
        /// contain it, so a name containing JBCR returns CnTableJBCR. G is tested before TMCP, so a
        /// name with both returns CnTableSQ_G. A name matching nothing returns CnTableSTKR.
        /// McstName must be non-null because Contains is called on it.
        /// </summary>
        public static List<DB2_SqSteelTubes> GetCnTableSq(String McstName)
        {
            if (McstName.Contains("BCP")) return CnTableBCP;        // 冷間角型
            if (McstName.Contains("SHC")) return CnTableSHC;		// 冷間特殊肉厚角型（SHC）
            if (McstName.Contains("SM")) return CnTableSQ_SMSN;		// 角形（SM）
            if (McstName.Contains("SN")) return CnTableSQ_SMSN;		// 角形（SN）

            if (McstName.Contains("UBCR")) return CnTableUBCR;		// 冷間角形（Neo Kikko）
            if (McstName.Contains("JBCR")) return CnTableJBCR;		// 冷間角形（J‐BCR）
            if (McstName.Contains("BCR")) return CnTableBCR;		// 冷間角形（BCR）
            if (McstName.Contains("TSC")) return CnTableTSC;		// 冷間角形（TSC）
            if (McstName.Contains("BCHT")) return CnTableBCHT;		// 冷間角形（BCHT）
            if (McstName.Contains("BSH")) return CnTableBSH;		// 冷間角形（BSH）

            if (McstName.Contains("G")) return CnTableSQ_G;		    // 角形（Neo Kikko）
            if (McstName.Contains("TMCP")) return CnTableTMCP;		// 冷間角形（TMCP）

            return CnTableSTKR;                                     // 冷間角形（CR)
        }

        /// <summary>
        /// Every branch returns CnTableSTK, so the result doesn't depend on the grade text; Steel
        /// must still be non-null for Contains.
        /// </summary>
        public static List<DB2_SteelTubes> GetCnTableC(String Steel)
        {
            if (Steel.Contains("400")) return CnTableSTK;
            if (Steel.Contains("490")) return CnTableSTK;

            return CnTableSTK;
        }

        /// <summary>
        /// Same shape as GetCnTableC: every steel name maps to CnTableHJIS.
        /// </summary>
        public static List<DB2_Hsections> GetCnTableH(String Steel)
        {
            if (Steel.Contains("SS")) return CnTableHJIS;
            if (Steel.Contains("SM")) return CnTableHJIS;
            if (Steel.Contains("SN")) return CnTableHJIS;

            return CnTableHJIS;
        }

        /// <summary>
        /// ISbase作れる初期鋼材リスト作成
        /// </summary>
        /// <param name="IsHingeType"></param>
        /// <param name="Clm"></param>
        /// <returns></returns>
        public static List<String> MakeTelriLixList(Boolean IsHingeType, ColumnDesign Clm)
        {
            // Lists the distinct ISName values of size-table rows where some thickness, joined as
            // ScName x thickness, equals the column title exactly; returns null when Ctitle is
            // empty. Unlike MakeSteelList, no section table is consulted.
            if (String.IsNullOrEmpty(Clm.Ctitle))
            {
                return null;
            }

            List<String> lstIS = new List<String>();

            var table = (IsHingeType ? IBhingeTbl : IBsizeTbl);
            foreach (issizeTag iss in table)
            {
                String[] Thickness = GenTelriLix.GetTelriLixThickness(Clm, iss);

                if (!iss.IsNullArray(Thickness))
                {
                    foreach (String bp in Thickness)
                    {
                        if (String.IsNullOrEmpty(bp))
                        {
                            break;
                        }

                        String TelriLix = iss.ScName + "x" + bp;
                        // 柱型鋼材名と一致するISbaseのみ追加する
                        if (Clm.Ctitle != TelriLix)
                        {
                            continue;
                        }

                        // Deduplicated by ISName, so a row matching through several thicknesses,
                        // or several rows sharing one ISName, add it only once.
                        if (lstIS.Find(delegate(String ss) { return (ss == iss.ISName); }) == null)
                        {
                            lstIS.Add(iss.ISName);
                        }
                    }
                }
            }

            return lstIS;
        }

        /// <summary>
        /// Returns TelriLixDB rows for a non-hinge column. An IsSqType name gets a new list of
        /// BpTable_SP followed by BpTable_SPT, and an IsCrType name gets BpTable_CP itself. An H
        /// section with IsHLType gets a new list of BpTable_HP followed by BpTable_HPS, and
        /// anything else gets null. Adding to or removing from the returned CP list changes the
        /// shared table; the merged lists are separate list objects.
        /// </summary>
        public static List<TelriLixDB> getBpTable(ColumnDesign Clm)
        {
            if (!ISbAppEx.IsHsection(Clm.SteelType))
            {
                if (GenSteel.IsSqType(Clm.McstName, false))
                {
                    List<TelriLixDB> db = new List<TelriLixDB>(BpTable_SP);
                    db.AddRange(BpTable_SPT);
                    return db;
                }
                else if (GenSteel.IsCrType(Clm.McstName))
                {
                    return BpTable_CP;
                }
            }
            else
            {
                if (GenSteel.IsHLType(Clm.McstName))
                {
                    List<TelriLixDB> db = new List<TelriLixDB>(BpTable_HP);
                    db.AddRange(BpTable_HPS);
                    return db;
                }
            }

            return null;
        }

        /// <summary>
        /// Hinge counterpart of getBpTable: an IsSqType name gets BpTable_SH plus BpTable_SHU
        /// merged into a new list, CH or HH is returned directly, and anything else gets null.
        /// IsSqType is called with true here rather than false.
        /// </summary>
        public static List<TelriLixDB> getBpTableHinge(ColumnDesign Clm)
        {
            if (!ISbAppEx.IsHsection(Clm.SteelType))
            {
                if (GenSteel.IsSqType(Clm.McstName, true))
                {
                    List<TelriLixDB> db = new List<TelriLixDB>(BpTable_SH);
                    db.AddRange(BpTable_SHU);
                    return db;
                }
                else if (GenSteel.IsCrType(Clm.McstName))
                {
                    return BpTable_CH;
                }
            }
            else
            {
                if (GenSteel.IsHLType(Clm.McstName))
                {
                    return BpTable_HH;
                }
            }

            return null;
        }
    }
}
