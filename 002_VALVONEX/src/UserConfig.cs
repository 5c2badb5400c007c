/*
 * Keeps the user's settings file in step with the program. readConfigXml loads the XML at
 * ISBapp.UserConfigXml and copies its database paths into the static fields below; when a
 * CommonDesign is given, it also copies line and mark styles and calculation conditions into that
 * object and into ISBapp. writeConfigXml builds the same element tree from those values and saves
 * it over the same file. Reader and writer use matching element names and keys, so a saved file
 * reads back into the same fields. The path fields are shared program-wide and hold empty strings
 * until a read assigns them.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Windows.Forms;

using System.Drawing.Printing;
using System.Data.OleDb;
using System.Security.Cryptography;


namespace VALVONEX
{
    /// <summary>
    /// Every field and method is static, so any code reading a database path sees whatever the last
    /// readConfigXml or direct assignment left there; a key absent from the file leaves its field
    /// unchanged.
    /// </summary>
    public class UserConfig
    {
        #region フィールド
        #region データベース アクセス ||| データベース ファイルアクセス用
        //----------------------------------------------------------------------
        // データベース アクセス |||
        // データベース ファイルアクセス用
        // コネクションオブジェクト系など
        //----------------------------------------------------------------------
        /// <summary> 柱脚の柱型サイズ　データベースファイルアクセス用 </summary>
        public static string IBsizeDB = "";
        /// <summary> 柱脚のヒンジ柱型　データベースファイルアクセス用 </summary>
        public static string IBsizeHingeDB = "";
        /// <summary> 柱脚の柱材 BCPロッドAccDBファイルを指定 </summary>
        public static string CnTbBCP = "";
        /// <summary> 柱脚の柱材 SHCロッドAccDBファイルを指定 </summary>
        public static string CnTbSHC = "";
        /// <summary> 柱脚の柱材 SQ・SMSNロッドAccDBファイルを指定 </summary>
        public static string CnTbSQ_SMSN = "";
        /// <summary> 柱脚の柱材 STKRロッドAccDBファイルを指定 </summary>
        public static string CnTbSTKR = "";
        /// <summary> 柱脚の柱材 BCRロッドAccDBファイルを指定 </summary>
        public static string CnTbBCR = "";
        /// <summary> 柱脚の柱材 TSCロッドAccDBファイルを指定 </summary>
        public static string CnTbTSC = "";
        /// <summary> 柱脚の柱材 BCHTロッドAccDBファイルを指定 </summary>
        public static string CnTbBCHT = "";
        /// <summary> 柱脚の柱材 BSHロッドAccDBファイルを指定 </summary>
        public static string CnTbBSH = "";
        /// <summary> 柱脚の柱材 UBCRロッドAccDBファイルを指定 </summary>
        public static string CnTbUBCR = "";
        /// <summary> 柱脚の柱材 SQ_GロッドAccDBファイルを指定 </summary>
        public static string CnTbSQ_G = "";
        /// <summary> 柱脚の柱材 JBCRロッドAccDBファイルを指定 </summary>
        public static string CnTbJBCR = "";
        /// <summary> 柱脚の柱材 TMCPロッドAccDBファイルを指定 </summary>
        public static string CnTbTMCP = "";
        /// <summary> 柱脚の柱材 STKロッドAccDBファイルを指定 </summary>
        public static string CnTbSTK = "";
        /// <summary> 柱脚の柱材 HJISロッドAccDBファイルを指定 </summary>
        public static string CnTbHJIS = "";
        /// <summary> 柱脚(柱芯固定式露出) 断面算定用データベースIS_BP_SP.mdbファイルを指定 </summary>
        public static string BpName_SP = "";
        /// <summary> 柱脚(柱状鉄筋式) 断面算定用データベースIS_BP_SPT.mdbファイルを指定 </summary>
        public static string BpName_SPT = "";
        /// <summary> 柱脚(角形SRC造) 断面算定用データベースIS_BP_SH.mdbファイルを指定 </summary>
        public static string BpName_SH = "";
        /// <summary> 柱脚(角形SRC造) 断面算定用データベースIS_BP_SHU.mdbファイルを指定 </summary>
        public static string BpName_SHU = "";
        /// <summary> 柱脚(露出型円形CFT) 断面算定用データベースIS_BP_CP.mdbファイルを指定 </summary>
        public static string BpName_CP = "";
        /// <summary> 柱脚(埋込型円形CFT) 断面算定用データベースIS_BP_CH.mdbファイルを指定 </summary>
        public static string BpName_CH = "";
        /// <summary> 柱脚(露出型円形SRC造) 断面算定用データベースIS_BP_HP.mdbファイルを指定 </summary>
        public static string BpName_HP = "";
        /// <summary> 柱脚(ピンワーク式露出) 断面算定用データベースIS_BP_HPS.mdbファイルを指定 </summary>
        public static string BpName_HPS = "";
        /// <summary> 柱脚(埋込型円形SRC造) 断面算定用データベースIS_BP_HH.mdbファイルを指定 </summary>
        public static string BpName_HH = "";
        /// <summary> アンカーボルト 断面算定用データベースファイルを指定 </summary>
        public static string BpName_ABolt = "";
        #endregion
        #endregion

        //ユーザー設定ファイルのパスを返す

        public static string getConfigDirPath()
        {
            // ApplicationData is the per-user roaming folder, so each Windows user gets a separate
            // configuration directory.
            string appDataDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            // Only the path is built, e.g. %APPDATA%\VALVONEX\Users; the directory is not created
            // here, so callers must not assume it exists.
            string configDir = Path.Combine(appDataDir, @"VALVONEX\Users");

            return configDir;
        }

        //ユーザー設定ファイル読取
        public static int readConfigXml(CommonDesign Cmd)
        {
            // Any exception from loading or parsing is shown through showMessage.Exception, for
            // example a missing file, a root without attributes or a bad CsvLog value; fields
            // assigned before the failure keep their new values.
            try
            {
                XElement doc = XElement.Load(ISBapp.UserConfigXml);
                // The version is taken from the root's first attribute, whatever its name;
                // writeConfigXml adds ver before any other content, so it is that attribute in
                // files this class writes.
                string ver = doc.FirstAttribute.Value;
                //XMLのバージョンで経過が違うとき false
                if (ISBapp.checkVersion(ver) == false)
                {
                    //ユーザー設定ファイル書込
                    writeConfigXml(Cmd);
                }

                // When the version check fails, the file has already been rewritten from the
                // current in-memory values, but the reads below still use doc, the tree loaded
                // before that rewrite.
                readXmlDBpath(doc);
                // Without a CommonDesign only the database paths are read, because styles and
                // calculation conditions need an object to be written into.
                if (Cmd != null)
                {
                    // readXmlPlotStyle counts the LineStyle and MarkStyle sections it found; zero
                    // means neither exists, and then the calculation conditions are skipped and -1
                    // is returned.
                    if (readXmlPlotStyle(doc, Cmd) < 1)
                    {
                        return -1;
                    }
                    readXmlCalcCondition(doc, Cmd);
                }
            }
            catch (Exception ex)
            {
                showMessage.Exception(ex);
            }
            // 0 comes back both on success and after a reported exception, so the missing-style
            // case (-1) is the only outcome a caller can tell apart.
            return 0;
        }

        #region データベースファイルパス読取

        /// <summary>
        /// Finds the first DataBase element anywhere under the root and passes the Name and Path
        /// text of each DBPath entry to getDBpath; returns -1 when there is no DataBase section,
        /// else 0.
        /// </summary>
        private static int readXmlDBpath(XElement doc)
        {
            if (doc == null) return -1;
            XElement db = doc.Descendants("DataBase").FirstOrDefault();
            if (db == null)
            {
                return -1;
            }

            // Name and DBpath are declared outside the loop, so an entry without a Name or Path
            // element reuses the value from the previous entry; for the first entry the fallback
            // is the empty string.
            string Name = "";
            string DBpath = "";
            XElement elem;
            foreach (var aDB in db.Descendants("DBPath"))
            {
                if (aDB == null)
                {
                    continue;
                }
                elem = aDB.Descendants("Name").FirstOrDefault();
                if (elem != null)
                {
                    Name = elem.Value;
                }
                elem = aDB.Descendants("Path").FirstOrDefault();
                if (elem != null)
                {
                    DBpath = elem.Value;
                }
                // Entries are applied in document order, so when a name repeats, its last entry
                // wins.
                getDBpath(Name, DBpath);
            }
            return 0;
        }

        /// <summary>
        /// データベースパス設定
        /// </summary>
        /// <param name="name"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        private static int getDBpath(string name, string path)
        {
            // Each case key is the same string setDBpath writes, so renaming a key on one side
            // breaks the round trip; unrecognised names fall to default and change nothing, and
            // the result is always 0.
            switch (name)
            {
                #region 柱脚データベース
                case "IbSizeTbl":
                    IBsizeDB = path;
                    break;
                case "IbSizeTblHinge":
                    IBsizeHingeDB = path;
                    break;
                #endregion

                #region 柱材データベース
                case "CnBCP":
                    CnTbBCP = path;
                    break;
                case "CnSHC":
                    CnTbSHC = path;
                    break;
                case "CnSQ_SMSN":
                    CnTbSQ_SMSN = path;
                    break;
                case "CnSTKR":
                    CnTbSTKR = path;
                    break;
                case "CnBCR":
                    CnTbBCR = path;
                    break;
                case "CnTSC":
                    CnTbTSC = path;
                    break;
                case "CnBCHT":
                    CnTbBCHT = path;
                    break;
                case "CnBSH":
                    CnTbBSH = path;
                    break;
                case "CnUBCR":
                    CnTbUBCR = path;
                    break;
                case "CnSQ_G":
                    CnTbSQ_G = path;
                    break;
                case "CnJBCR":
                    CnTbJBCR = path;
                    break;
                case "CnTMCP":
                    CnTbTMCP = path;
                    break;
                case "CnSTK":
                    CnTbSTK = path;
                    break;
                case "CnHJIS":
                    CnTbHJIS = path;
                    break;
                #endregion

                #region 断面算定データベース
                case "ISDB_SP":
                    BpName_SP = path;
                    break;
                case "ISDB_SPT":
                    BpName_SPT = path;
                    break;
                case "ISDB_SH":
                    BpName_SH = path;
                    break;
                case "ISDB_SHU":
                    BpName_SHU = path;
                    break;
                case "ISDB_CP":
                    BpName_CP = path;
                    break;
                case "ISDB_CH":
                    BpName_CH = path;
                    break;
                case "ISDB_HP":
                    BpName_HP = path;
                    break;
                case "ISDB_HPS":
                    BpName_HPS = path;
                    break;
                case "ISDB_HH":
                    BpName_HH = path;
                    break;
                case "ISDB_ABolt":
                    BpName_ABolt = path;
                    break;
                #endregion

                default:
                    break;
            }
            return 0;
        }
        #endregion

        #region 表示モード属性読取

        /// <summary>
        /// 作図・集計オプション
        ///  描画スタイルの設定
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="Cmd"></param>
        /// <returns></returns>
        private static int readXmlPlotStyle(XElement doc, CommonDesign Cmd)
        {
            // The result is a count from 0 to 2: one for a LineStyle section and one for a
            // MarkStyle section, added even when the section holds no recognised Style; e.g. a
            // file with only LineStyle returns 1.
            if (doc == null) return -1;
            int count = 0;
            string name;

            // 描画スタイル
            XElement Line = doc.Descendants("LineStyle").FirstOrDefault();
            if (Line != null)
            {
                // Descendants also yields nested Style elements; each is dispatched on its name
                // attribute to the matching CommonDesign member, which parses the element itself,
                // while a missing name (read as "") or one outside the six cases is skipped.
                foreach (var dr in Line.Descendants("Style"))
                {
                    if (dr == null)
                    {
                        continue;
                    }
                    name = utl.getAttribute(dr, "name");

                    switch (name)
                    {
                        case "柱脚長期":
                            Cmd.BpL.readXmlLineStyle(dr);
                            break;
                        case "柱脚短期":
                            Cmd.BpS.readXmlLineStyle(dr);
                            break;
                        case "柱脚終局":
                            Cmd.BpU.readXmlLineStyle(dr);
                            break;
                        case "柱材長期":
                            Cmd.CnL.readXmlLineStyle(dr);
                            break;
                        case "柱材短期":
                            Cmd.CnS.readXmlLineStyle(dr);
                            break;
                        case "柱材終局":
                            Cmd.CnU.readXmlLineStyle(dr);
                            break;
                    }
                }
                count += 1;
            }

            // 描画スタイル
            XElement Mark = doc.Descendants("MarkStyle").FirstOrDefault();
            if (Mark != null)
            {
                // Same dispatch for mark styles; the six names pair a load case with an X or Y
                // direction and must equal the labels writeXmlPlotStyle passes.
                foreach (var dr in Mark.Descendants("Style"))
                {
                    if (dr == null)
                    {
                        continue;
                    }
                    name = utl.getAttribute(dr, "name");

                    switch (name)
                    {
                        case "応力値長期(X)":
                            Cmd.StLx.readXmlMarkStyle(dr);
                            break;
                        case "応力値長期(Y)":
                            Cmd.StLy.readXmlMarkStyle(dr);
                            break;
                        case "応力値短期(X)":
                            Cmd.StSx.readXmlMarkStyle(dr);
                            break;
                        case "応力値短期(Y)":
                            Cmd.StSy.readXmlMarkStyle(dr);
                            break;
                        case "応力値終局(X)":
                            Cmd.StUx.readXmlMarkStyle(dr);
                            break;
                        case "応力値終局(Y)":
                            Cmd.StUy.readXmlMarkStyle(dr);
                            break;
                    }
                }
                count += 1;
            }

            return count;
        }

        /// <summary>
        /// 設定-計算条件
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="Cmd"></param>
        /// <returns></returns>
        private static int readXmlCalcCondition(XElement doc, CommonDesign Cmd)
        {
            // Each section is optional and a missing section leaves the current values untouched,
            // but a present section with a missing attribute still overwrites its value.
            if (doc == null) return -1;
            XElement CalcCond = doc.Descendants("CalcCondition").FirstOrDefault();
            if (CalcCond != null)
            {
                // A missing or unparsable attribute arrives as "" or bad text, and
                // TryConvertToDouble turns it into 0; e.g. a CalcCondition without alpha2 sets
                // LsAlp2 to 0.
                Cmd.LsAlp1 = utl.TryConvertToDouble(utl.getAttribute(CalcCond, "alpha1"));
                Cmd.LsAlp2 = utl.TryConvertToDouble(utl.getAttribute(CalcCond, "alpha2"));
                Cmd.RateF = utl.TryConvertToDouble(utl.getAttribute(CalcCond, "rateF"));
            }

            XElement web = doc.Descendants("WebUrl").FirstOrDefault();
            if (web != null)
            {
                // A WebUrl element without a url attribute sets ISKurl to the empty string.
                ISBapp.ISKurl = utl.getAttribute(web, "url");
            }
            XElement elem = doc.Descendants("CsvLog").FirstOrDefault();
            if (elem != null)
            {
                // Convert.ToBoolean accepts true or false in any letter case, which covers what
                // writeXmlCalcCondition saves; an empty or other value throws, and readConfigXml
                // catches it after the earlier assignments have already taken effect.
                ISBapp.LogCsv = Convert.ToBoolean(utl.getAttribute(elem, "output"));
            }

            return 0;
        }
        #endregion

        #region ユーザー設定ファイル書込

        //ユーザー設定ファイル書込
        public static int writeConfigXml(CommonDesign Cmd)
        {
            // The method returns 0 whether or not the save succeeded, so a failed write cannot be
            // detected from the result.
            try
            {
                XElement doc = new XElement("UserConfig");
                // Added before all other content so it is the root's first attribute, which
                // readConfigXml reads as the version; the text is 4 with one decimal in the
                // current culture's format, e.g. 4.0.
                XAttribute ver = new XAttribute("ver", 4f.ToString("f1"));
                doc.Add(ver);

                //----------------------------------
                writeXmlDBpath(doc);

                // Without a CommonDesign the saved file holds only the DataBase section, so a
                // later readConfigXml given a CommonDesign finds no style sections and returns -1.
                if (Cmd != null)
                {
                    writeXmlPlotStyle(doc, Cmd);
                    writeXmlCalcCondition(doc, Cmd);
                }

                // Save replaces the whole file, so any element not built above is dropped.
                doc.Save(ISBapp.UserConfigXml);
            }
            catch (Exception ex)
            {
                //上書き保存不可のときは、エラーメッセージを表示する
                showMessage.Exception(ex);
            }
            return 0;
        }

        #region データベース書込
        /// <summary>
        /// Wraps all path entries in a single DataBase element, the section readXmlDBpath looks
        /// for.
        /// </summary>
        private static int writeXmlDBpath(XElement doc)
        {
            if (doc == null) return -1;
            XElement db = new XElement("DataBase");
            setDBpath(db);
            doc.Add(db);
            return 0;
        }

        private static int setDBpath(XElement db)
        {
            if (db == null) return -1;

            // Every shared path field is written, empty or not, as one DBPath per key, using the
            // same key set getDBpath recognises; a new path field needs a line here and a case
            // there.
            setDBpath(db, "IbSizeTbl", IBsizeDB);
            setDBpath(db, "IbSizeTblHinge", IBsizeHingeDB);
            setDBpath(db, "CnBCP", CnTbBCP);
            setDBpath(db, "CnSHC", CnTbSHC);
            setDBpath(db, "CnSQ_SMSN", CnTbSQ_SMSN);
            setDBpath(db, "CnSTKR", CnTbSTKR);
            setDBpath(db, "CnBCR", CnTbBCR);
            setDBpath(db, "CnTSC", CnTbTSC);
            setDBpath(db, "CnBCHT", CnTbBCHT);
            setDBpath(db, "CnBSH", CnTbBSH);
            setDBpath(db, "CnUBCR", CnTbUBCR);
            setDBpath(db, "CnSQ_G", CnTbSQ_G);
            setDBpath(db, "CnJBCR", CnTbJBCR);
            setDBpath(db, "CnTMCP", CnTbTMCP);
            setDBpath(db, "CnSTK", CnTbSTK);
            setDBpath(db, "CnHJIS", CnTbHJIS);
            setDBpath(db, "ISDB_SP", BpName_SP);
            setDBpath(db, "ISDB_SPT", BpName_SPT);
            setDBpath(db, "ISDB_SH", BpName_SH);
            setDBpath(db, "ISDB_SHU", BpName_SHU);
            setDBpath(db, "ISDB_CP", BpName_CP);
            setDBpath(db, "ISDB_CH", BpName_CH);
            setDBpath(db, "ISDB_HP", BpName_HP);
            setDBpath(db, "ISDB_HPS", BpName_HPS);
            setDBpath(db, "ISDB_HH", BpName_HH);
            setDBpath(db, "ISDB_ABolt", BpName_ABolt);

            return 0;
        }

        private static int setDBpath(XElement db, string Name, string DBpath)
        {
            if (db == null) return -1;
            // Produces a DBPath with Name and then Path children; readXmlDBpath reads back the
            // text of each, so an empty path returns as an empty string.
            XElement aDBpath = new XElement("DBPath");
            XElement aName = new XElement("Name", Name);
            aDBpath.Add(aName);
            XElement aPath = new XElement("Path", DBpath);
            aDBpath.Add(aPath);
            db.Add(aDBpath);
            return 0;
        }
        #endregion

        #region 表示モード属性書込

        /// <summary>
        /// 作図・集計オプション
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="Cmd"></param>
        /// <returns></returns>
        private static int writeXmlPlotStyle(XElement doc, CommonDesign Cmd)
        {
            // Cmd must not be null, which writeConfigXml checks first; each label is the name that
            // readXmlPlotStyle's switch matches for the same member, so the two lists must stay
            // equal.
            if (doc == null) return -1;

            // 描画スタイル
            XElement Line = new XElement("LineStyle");
            Cmd.BpL.writeXmlLineStyle(Line, "柱脚長期");
            Cmd.BpS.writeXmlLineStyle(Line, "柱脚短期");
            Cmd.BpU.writeXmlLineStyle(Line, "柱脚終局");
            Cmd.CnL.writeXmlLineStyle(Line, "柱材長期");
            Cmd.CnS.writeXmlLineStyle(Line, "柱材短期");
            Cmd.CnU.writeXmlLineStyle(Line, "柱材終局");
            doc.Add(Line);

            // 描画スタイル
            XElement Mark = new XElement("MarkStyle");
            Cmd.StLx.writeXmlMarkStyle(Mark, "応力値長期(X)");
            Cmd.StLy.writeXmlMarkStyle(Mark, "応力値長期(Y)");
            Cmd.StSx.writeXmlMarkStyle(Mark, "応力値短期(X)");
            Cmd.StSy.writeXmlMarkStyle(Mark, "応力値短期(Y)");
            Cmd.StUx.writeXmlMarkStyle(Mark, "応力値終局(X)");
            Cmd.StUy.writeXmlMarkStyle(Mark, "応力値終局(Y)");
            doc.Add(Mark);

            return 0;

        }

        /// <summary>
        /// 設定-計算条件
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="Cmd"></param>
        /// <returns></returns>
        private static int writeXmlCalcCondition(XElement doc, CommonDesign Cmd)
        {
            if (doc == null) return -1;

            // Values are stored through SetAttributeValue, which formats the doubles and the bool
            // as XML text; readXmlCalcCondition parses them back with TryConvertToDouble and
            // Convert.ToBoolean.
            XElement calc = new XElement("CalcCondition");
            calc.SetAttributeValue("alpha1", Cmd.LsAlp1);
            calc.SetAttributeValue("alpha2", Cmd.LsAlp2);
            calc.SetAttributeValue("rateF", Cmd.RateF);
            doc.Add(calc);

            XElement web = new XElement("WebUrl");
            // A null ISKurl makes SetAttributeValue leave the attribute out, and the reader then
            // treats it as an empty string.
            web.SetAttributeValue("url", ISBapp.ISKurl);
            doc.Add(web);

            XElement log = new XElement("CsvLog");
            log.SetAttributeValue("output", ISBapp.LogCsv);
            doc.Add(log);
            return 0;
        }
        #endregion
        #endregion
    }
}
