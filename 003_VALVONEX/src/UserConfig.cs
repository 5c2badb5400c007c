/*
 * Keeps the user's database paths in static fields and moves them, together with plot styles and
 * calculation settings held by a CommonDesign, between memory and the XML file at
 * ISBapp.UserConfigXml. readConfigXml loads the file and rewrites it first when
 * ISBapp.MatchVersion rejects the root's first attribute. It then fills the path fields and, only
 * when a CommonDesign is given, routes each named Style element to its owner and copies the
 * factors, web link and CSV switch. writeConfigXml builds a fresh UserConfig element from the same
 * sources and saves it over the file. The element and name strings on the read and write sides
 * must match for values to round-trip.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO;

namespace VALVONEX
{
    /// <summary>
    /// ユーザーのXmlファイルを読み書きし、アプリケーションの本体に反映する。
    /// </summary>
    public class UserConfig
    {
        #region Data member declaration

        /// <summary>
        /// データベースのパスを字形鋼0、ボルト用1に分けて格納する。
        /// </summary>
        public static string IBsizeDB = "";
        /// <summary>
        /// Like every path field below, this stays empty until getDBpath matches its Name.
        /// setDBpath writes it back even when empty, so a saved file always lists all 26 DBPath
        /// entries.
        /// </summary>
        public static string IBsizeHingeDB = "";

        /// <summary>
        /// データベースのパスを柱材用に格納する。
        /// </summary>
        public static string CnTbBCP = "";
        public static string CnTbSHC = "";
        public static string CnTbSQ_SMSN = "";
        public static string CnTbSTKR = "";
        public static string CnTbBCR = "";
        public static string CnTbTSC = "";
        public static string CnTbBCHT = "";
        public static string CnTbBSH = "";
        public static string CnTbUBCR = "";
        public static string CnTbSQ_G = "";
        public static string CnTbJBCR = "";
        public static string CnTbTMCP = "";
        public static string CnTbSTK = "";
        public static string CnTbHJIS = "";

        /// <summary>
        /// データベースのパスを柱脚用に格納する。
        /// </summary>
        public static string BpName_SP = "";
        public static string BpName_SPT = "";
        public static string BpName_SH = "";
        public static string BpName_SHU = "";
        public static string BpName_CP = "";
        public static string BpName_CH = "";
        public static string BpName_HP = "";
        public static string BpName_HPS = "";
        public static string BpName_HH = "";
        public static string BpName_ABolt = "";

        #endregion


        #region Config

        /// <summary>
        /// Builds a folder path under the per-user roaming application-data directory without
        /// creating it. The config file that readConfigXml and writeConfigXml use comes from
        /// ISBapp.UserConfigXml instead.
        /// </summary>
        public static string getConfigDirPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VALVONEX\\Users");
        }
        /// <summary>
        /// Returns -1 only when a CommonDesign is given and the file has neither LineStyle nor
        /// MarkStyle; CalcCondition, WebUrl and CsvLog are then skipped. Otherwise it returns 0,
        /// even after an exception such as a missing file, which is only reported through
        /// showMessage.Exception.
        /// </summary>
        public static int readConfigXml(CommonDesign Cmd)
        {
            try
            {
                // Loading throws when the file is absent or malformed; the catch below reports it,
                // and every static path keeps its previous value.
                XElement elem = XElement.Load(ISBapp.UserConfigXml);
                //Version不一致の場合はUserConfigを新規作成する
                if (!ISBapp.MatchVersion(elem.FirstAttribute.Value))
                {
                    // The rewrite saves whatever is in memory at this moment, before anything from
                    // elem is applied. Reading then carries on from the element already loaded, so
                    // the old file's values still reach the fields.
                    writeConfigXml(Cmd);
                }
                // Paths are read even without a CommonDesign, so a null Cmd still restores the
                // database locations.
                readXmlDBpath(elem);
                //コマンドがない場合、コマンドへのアクセスをしない
                if (Cmd != null)
                {
                    //xmlから線種を取得
                    if (readXmlPlotStyle(elem, Cmd) < 1)
                        { return -1; }
                    //xmlから数値を取得
                    readXmlCalcCondition(elem, Cmd);
                }
            }
            catch (Exception ex)
            {
                showMessage.Exception(ex);
            }
            return 0;
        }

        /// <summary>
        /// Walks every DBPath under the first DataBase element and hands each Name/Path pair to
        /// getDBpath. Returns -1 when there is no DataBase element; Descendants searches at any
        /// depth, so DataBase need not be a direct child of the root.
        /// </summary>
        private static int readXmlDBpath(XElement doc)
        {
            if (doc == null)
                { return -1; }
            XElement xe1, xe2;
            xe1 = doc.Descendants("DataBase").FirstOrDefault();
            if (xe1 == null)
                { return -1; }
            // Name and Path live outside the loop and are not cleared, so a DBPath lacking one of
            // its children reuses the text from the previous entry.
            string Name = "", Path = "";
            foreach (var buff in xe1.Descendants("DBPath"))
            {
                if (buff != null)
                {
                     xe2 = buff.Descendants("Name").FirstOrDefault();
                    if (xe2 !=null)
                        { Name = xe2.Value; }
                     xe2 = buff.Descendants("Path").FirstOrDefault();
                    if (xe2 !=null)
                        { Path = xe2.Value; }
                    // Called once per entry, so a later entry with the same Name overwrites an
                    // earlier one.
                    getDBpath(Name, Path);
                }
            }
            return 0;
        }

        /// <summary>
        /// Maps a Name string to one static path field and always returns 0; an unknown Name is
        /// ignored. The case strings must equal those passed by setDBpath, or a saved path will not
        /// load back.
        /// </summary>
        private static int getDBpath(string Name, string Path)
        {
            switch (Name)
            {
                case "IbSizeTbl":
                    IBsizeDB = Path; break;
                case "IbSizeTblHinge":
                    IBsizeHingeDB = Path; break;
                case "CnBCP":
                    CnTbBCP = Path; break;
                case "CnSHC":
                    CnTbSHC = Path; break;
                case "CnSQ_SMSN":
                    CnTbSQ_SMSN = Path; break;
                case "CnSTKR":
                    CnTbSTKR = Path; break;
                case "CnBCR":
                    CnTbBCR = Path; break;
                case "CnTSC":
                    CnTbTSC = Path; break;
                case "CnBCHT":
                    CnTbBCHT = Path; break;
                case "CnBSH":
                    CnTbBSH = Path; break;
                case "CnUBCR":
                    CnTbUBCR = Path; break;
                case "CnSQ_G":
                    CnTbSQ_G = Path; break;
                case "CnJBCR":
                    CnTbJBCR = Path; break;
                case "CnTMCP":
                    CnTbTMCP = Path; break;
                case "CnSTK":
                    CnTbSTK = Path; break;
                case "CnHJIS":
                    CnTbHJIS = Path; break;
                case "ISDB_SP":
                    BpName_SP = Path; break;
                case "ISDB_SPT":
                    BpName_SPT = Path; break;
                case "ISDB_SH":
                    BpName_SH = Path; break;
                case "ISDB_SHU":
                    BpName_SHU = Path; break;
                case "ISDB_CP":
                    BpName_CP = Path; break;
                case "ISDB_CH":
                    BpName_CH = Path; break;
                case "ISDB_HP":
                    BpName_HP = Path; break;
                case "ISDB_HPS":
                    BpName_HPS = Path; break;
                case "ISDB_HH":
                    BpName_HH = Path; break;
                case "ISDB_ABolt":
                    BpName_ABolt = Path; break;
            }
            return 0;
        }

        /// <summary>
        /// xmlファイルから図面設定を取得する
        /// </summary>
        /// <param name="doc">XElementの図面設定command部</param>
        /// <returns>読み込んだ設定部の数</returns>
        private static int readXmlPlotStyle(XElement doc, CommonDesign Cmd)
        {
            if (doc == null)
                { return -1; }
            // Depth counts how many of the two sections, LineStyle and MarkStyle, were found, so
            // it ends at 0, 1 or 2; readConfigXml treats 0 as failure.
            int Depth = 0;
            XElement xLine, xMarks, xStyle;
            xLine = doc.Descendants("LineStyle").FirstOrDefault();
            if (xLine != null)
            {
                #region doc --> LineStyle --> Style
                foreach (var xl in xLine.Descendants("Style"))
                {
                    if (xl != null)
                    {
                        // The name attribute picks the CommonDesign member that reads this
                        // element. A missing attribute gives an empty string and, like any unknown
                        // name, falls to default and is skipped; a repeated name is read again by
                        // the same member.
                        string styleName = Utl.getAttribute(xl, "name");
                        switch (styleName)
                        {
                            case "柱脚長期":
                                Cmd.BpL.readXmlLineStyle(xl); break;
                            case "柱脚短期":
                                Cmd.BpS.readXmlLineStyle(xl); break;
                            case "柱脚終局":
                                Cmd.BpU.readXmlLineStyle(xl); break;
                            case "柱材長期":
                                Cmd.CnL.readXmlLineStyle(xl); break;
                            case "柱材短期":
                                Cmd.CnS.readXmlLineStyle(xl); break;
                            case "柱材終局":
                                Cmd.CnU.readXmlLineStyle(xl); break;
                            default:
                                break;
                        }
                    }
                }
                #endregion
                // Counted as soon as the section exists, even if it holds no Style elements.
                Depth++;
            }

            xMarks = doc.Descendants("MarkStyle").FirstOrDefault();
            if (xMarks != null)
            {
                foreach (var xl in xMarks.Descendants("Style"))
                {
                    if (xl != null)
                    {
                        string styleName = Utl.getAttribute(xl, "name");
                        switch (styleName)
                        {
                            case "応力値長期(X)":
                                Cmd.StLx.readXmlMarkStyle(xl); break;
                            case "応力値長期(Y)":
                                Cmd.StLy.readXmlMarkStyle(xl); break;
                            case "応力値短期(X)":
                                Cmd.StSx.readXmlMarkStyle(xl); break;
                            case "応力値短期(Y)":
                                Cmd.StSy.readXmlMarkStyle(xl); break;
                            case "応力値終局(X)":
                                Cmd.StUx.readXmlMarkStyle(xl); break;
                            case "応力値終局(Y)":
                                Cmd.StUy.readXmlMarkStyle(xl); break;
                            default:
                                break;
                        }
                    }
                }
                Depth++;
            }
            return Depth;
        }
        /// <summary>
        /// xmlファイルの設定を取得する
        /// </summary>
        /// <param name="doc">XElementの設定部</param>
        /// <returns>終了コード 0 : 正常完了</returns>
        private static int readXmlCalcCondition(XElement doc, CommonDesign Cmd)
        {
            if (doc == null)
                { return -1; }
            XElement xe;
            xe = doc.Descendants("CalcCondition").FirstOrDefault();
            if (xe != null)
            {
                // Each factor becomes 0 when its attribute is missing or not a number:
                // getAttribute returns an empty string, and TryConvertToDouble turns that into 0.
                Cmd.LsAlp1 = Utl.TryConvertToDouble(Utl.getAttribute(xe, "alpha1"));
                Cmd.LsAlp2 = Utl.TryConvertToDouble(Utl.getAttribute(xe, "alpha2"));
                Cmd.RateF = Utl.TryConvertToDouble(Utl.getAttribute(xe, "rateF"));
            }
            xe = doc.Descendants("WebUrl").FirstOrDefault();
            if (xe != null)
            {
                // A missing url attribute sets ISKurl to an empty string rather than keeping its
                // previous value.
                ISBapp.ISKurl = Utl.getAttribute(xe, "url");
            }
            xe = doc.Descendants("CsvLog").FirstOrDefault();
            if (xe != null)
            {
                // Convert.ToBoolean accepts "true" or "false" in any letter case, the form
                // writeXmlCalcCondition produces. A missing or other value throws FormatException,
                // which stops reading and is reported by readConfigXml's catch.
                ISBapp.LogCsv = Convert.ToBoolean(Utl.getAttribute(xe, "output"));
            }
            return 0;
        }
        /// <summary>
        /// Builds the whole document anew rather than editing the existing file, so any element not
        /// produced here is dropped on save. Returns 0 even when saving fails; the exception is
        /// only reported.
        /// </summary>
        public static int writeConfigXml(CommonDesign Cmd)
        {
            try
            {
                XElement doc = new XElement("UserConfig");
                // The ver attribute is the root's first and only attribute, which is what
                // readConfigXml passes to ISBapp.MatchVersion.
                XAttribute attribute = new XAttribute("ver", 4.1f.ToString("f1"));
                doc.Add(attribute);
                writeXmlDBpath(doc);
                // Without a CommonDesign only the DataBase section is written, so a later
                // readConfigXml call with a CommonDesign gets -1 because both style sections are
                // absent.
                if (Cmd != null)
                { 
                    writeXmlPlotStyle(doc, Cmd);
                    writeXmlCalcCondition(doc, Cmd);
                }
                // Save overwrites the file; if its directory does not exist, the exception is
                // reported by the catch below.
                doc.Save(ISBapp.UserConfigXml);
            }
            catch (Exception ex)
            {
                showMessage.Exception(ex);
            }
            return 0;
        }


        private static int writeXmlDBpath(XElement doc)
        {
            if (doc == null)
                { return -1; }
            XElement xe;
            xe = new XElement("DataBase");
            //DB情報の初期値を読み込む
            setDBpath(xe);
            doc.Add(xe);
            return 0;
        }
        
        /// <summary>
        /// Writes one DBPath per field in a fixed order, empty paths included, using the Name
        /// strings that getDBpath reads. A new path field needs an entry here and a matching case
        /// there.
        /// </summary>
        private static int setDBpath(XElement db)
        {
            if (db == null)
                { return -1; }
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

        /// <summary>
        /// Produces a DBPath with Name and then Path children, the shape readXmlDBpath finds with
        /// Descendants.
        /// </summary>
        private static int setDBpath(XElement db, string Name, string DBpath)
        {
            if (db == null)
                return -1;
            XElement xe2;
            xe2 = new XElement("DBPath");
            XElement xe3 = new XElement("Name", Name);
            xe2.Add(xe3);
            XElement xe4 = new XElement("Path", DBpath);
            xe2.Add(xe4);
            db.Add(xe2);
            return 0;
        }
        /// <summary>
        /// 図面設定を刺激ファイルに書き込む
        /// </summary>
        /// <param name="doc">書き込み先</param>
        /// <param name="Cmd">値取得元</param>
        /// <returns>終了コード 0 : 正常完了</returns>
        private static int writeXmlPlotStyle(XElement doc, CommonDesign Cmd)
        {
            if (doc == null)
                { return -1; }
            // Each label here must equal a case string in readXmlPlotStyle, which routes each
            // Style back by its name attribute; otherwise that style is skipped on the next read.
            XElement xLine = new XElement("LineStyle");
            Cmd.BpL.writeXmlLineStyle(xLine, "柱脚長期");
            Cmd.BpS.writeXmlLineStyle(xLine, "柱脚短期");
            Cmd.BpU.writeXmlLineStyle(xLine, "柱脚終局");
            Cmd.CnL.writeXmlLineStyle(xLine, "柱材長期");
            Cmd.CnS.writeXmlLineStyle(xLine, "柱材短期");
            Cmd.CnU.writeXmlLineStyle(xLine, "柱材終局");
            doc.Add(xLine);

            XElement xMarks = new XElement("MarkStyle");
            Cmd.StLx.writeXmlMarkStyle(xMarks, "応力値長期(X)");
            Cmd.StLy.writeXmlMarkStyle(xMarks, "応力値長期(Y)");
            Cmd.StSx.writeXmlMarkStyle(xMarks, "応力値短期(X)");
            Cmd.StSy.writeXmlMarkStyle(xMarks, "応力値短期(Y)");
            Cmd.StUx.writeXmlMarkStyle(xMarks, "応力値終局(X)");
            Cmd.StUy.writeXmlMarkStyle(xMarks, "応力値終局(Y)");
            doc.Add(xMarks);

            return 0;
        }

        private static int writeXmlCalcCondition(XElement doc, CommonDesign Cmd)
        {
            if (doc == null)
                { return -1; }
            XElement xCondition = new XElement("CalcCondition");
            // XAttribute formats doubles and booleans through XmlConvert, so the factors are
            // written with a period as the decimal point and the switch as lowercase true or
            // false.
            xCondition.SetAttributeValue("alpha1", Cmd.LsAlp1);
            xCondition.SetAttributeValue("alpha2", Cmd.LsAlp2);
            xCondition.SetAttributeValue("rateF", Cmd.RateF);
            doc.Add(xCondition);

            XElement xUrl = new XElement("WebUrl");
            xUrl.SetAttributeValue("url", ISBapp.ISKurl);
            doc.Add(xUrl);

            XElement xCsvLog = new XElement("CsvLog");
            xCsvLog.SetAttributeValue("output", ISBapp.LogCsv);
            doc.Add(xCsvLog);
            return 0;
        }
        #endregion
    }
}
