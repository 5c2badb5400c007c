/*
 * Holds the design conditions for a column-base calculation. CommonDesign carries the project-wide
 * settings: project and company text, design route, γ, brace β and η, snow and short-load choices,
 * the material rate and twelve graph output styles. ColumnDesign carries the settings of one
 * column: names and axes, steel type, concrete strengths, base name, anchor offsets, RC slab flags
 * and mortar thickness. Both classes start zeroed from their constructors, get working values from
 * defaultValue, and can then be filled from a CSV import record, from XML, or from another
 * instance through Copy. The readXml methods overwrite only the fields whose elements they find,
 * and the writers append child elements under the same names and attributes the readers look for,
 * so both sides must change together. On the column side the slab flags are decoded from CSV codes
 * or XML text, turned into display text, and tested per load case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Xml.Linq;
using ISBXmlL;

namespace VALVONEX
{
    /// <summary>
    /// 共通の基本設計条件を保持するクラス
    /// </summary>
    public class CommonDesign
    {
        public string Title { get; set; }                       //物件名称
        public string Date;                                     //年月日
        public string Company { get; set; }                     //会社名
        public string Name { get; set; }                        //担当者
        /// <summary>
        /// Stored as a plain integer; it is copied, imported from CSV and logged, but this class
        /// neither reads it from XML nor writes it to XML.
        /// </summary>
        public int Unit;                                        //単位系
        /// <summary>
        /// Route is needed by calcBetaToEta to turn β into η, and it is stored in XML as the number
        /// text from ISBapp.setRouteNumText.
        /// </summary>
        public Design Route;                                    //設計
        /// <summary>
        /// γ for each direction; defaultValue sets both to 2, and they round-trip through the x and
        /// y attributes of the Gamma element.
        /// </summary>
        public double BpGamX { get; set; }                      //X方向γ
        public double BpGamY { get; set; }                      //Y方向γ
        /// <summary>
        /// β is the input from which calcBetaToEta derives the η pair below; both pairs are saved
        /// in the separate BraceSetData element, not inside CommonDesign.
        /// </summary>
        public double BrBetX { get; set; }                      //ブレースが負担する水平力の割合β　X
        public double BrBetY { get; set; }                      //ブレースが負担する水平力の割合β　Y
        public double BrEtaX { get; set; }                      //筋交を設けた階に対する地震応力の割増係数η X
        public double BrEtaY { get; set; }                      //筋交を設けた階に対する地震応力の割増係数η Y

        /// <summary>
        /// Snow and short-load choices are saved together in the Type element, with ls holding the
        /// snow number and lw the comma-joined short-load numbers.
        /// </summary>
        public Snow LsType;                                     //積雪指定
        /// <summary>
        /// α1 and α2 are set by defaultValue (0.7 and 0.35) and by the CSV import, but the XML
        /// written here has no attribute for them.
        /// </summary>
        public double LsAlp1;                                   //長期応力α１
        public double LsAlp2;                                   //根開きおける短期応力の荷重低減係数α２

        public ShortLoad LwType;                                //短期荷重時
        /// <summary>
        /// RateF is 0 after construction and 1 after defaultValue; the CSV import and readXml leave
        /// it as it is.
        /// </summary>
        public double RateF;                                    //終局時材料割増強度　建築基準法施行令第97条

        //グラフ出力条件
        public plotStyleTag BpL;                                //長期出力条件
        public plotStyleTag BpS;                                //短期出力条件
        public plotStyleTag BpU;                                //終局時出力条件
        public plotStyleTag CnL;                                //柱反曲点比長期出力条件
        public plotStyleTag CnS;                                //柱反曲点比短期出力条件
        public plotStyleTag CnU;                                //柱反曲点比終局出力条件
        public plotStyleTag StLx;                               //倒壊長期Ｘ出力条件
        public plotStyleTag StLy;                               //倒壊長期Ｙ出力条件
        public plotStyleTag StSx;                               //倒壊短期Ｘ出力条件
        public plotStyleTag StSy;                               //倒壊短期Ｙ出力条件
        public plotStyleTag StUx;                               //倒壊保有Ｘ出力条件
        public plotStyleTag StUy;                               //倒壊保有Ｙ出力条件

        /// <summary>
        /// Sets every field to empty or zero and creates the twelve plot-style objects, so the
        /// setDefaultValue calls in defaultValue have objects to work on; call defaultValue to get
        /// usable design values.
        /// </summary>
        public CommonDesign()
        {
            //初期化
            Title = ""; Date = ""; Company = ""; Name = "";
            Unit = 0;
            Route = Design.Route1;
            BpGamX = 0; 
            BpGamY = 0;
            BrBetX = 0; 
            BrBetY = 0; 
            BrEtaX = 0; 
            BrEtaY = 0;
            LsType = Snow.Normal;
            LsAlp1 = 0; 
            LsAlp2 = 0;
            // LwType gets the enum's zero value here, while defaultValue picks ShortLoad.Eearth
            // explicitly.
            LwType = 0; 
            RateF = 0; 

            BpL = new plotStyleTag(); 
            BpS = new plotStyleTag();
            BpU = new plotStyleTag();
            CnL = new plotStyleTag();
            CnS = new plotStyleTag();
            CnU = new plotStyleTag();
            StLx = new plotStyleTag();
            StLy = new plotStyleTag();
            StSx = new plotStyleTag(); 
            StSy = new plotStyleTag(); 
            StUx = new plotStyleTag(); 
            StUy = new plotStyleTag();
        }

        /// <summary>
        /// Resets to working values: empty text, unit 0, Route1, γ of 2 in both directions, zero β
        /// and η, normal snow, α1 0.7, α2 0.35, ShortLoad.Eearth and a material rate of 1, then
        /// labels every plot style.
        /// </summary>
        public void defaultValue()
        {
            Title = ""; Date = ""; Company = ""; Name = "";
            Unit = 0;
            Route = Design.Route1;
            BpGamX = 2;
            BpGamY = 2;
            BrBetX = 0;
            BrBetY = 0;
            BrEtaX = 0;
            BrEtaY = 0;

            LsType = Snow.Normal;
            LsAlp1 = 0.7;
            LsAlp2 = 0.35;
            LwType = ShortLoad.Eearth;
            RateF = 1;

            // Each plot style gets a label pairing the load state (長期, 短期, 終局) with its group: the
            // base-plate set has no prefix, the column set is prefixed 柱, and the collapse set
            // adds X or Y.
            BpL.setDefaultValue("長期"); BpS.setDefaultValue("短期"); 
            BpU.setDefaultValue("終局");
            CnL.setDefaultValue("柱長期"); CnS.setDefaultValue("柱短期");
            CnU.setDefaultValue("柱終局");
            StLx.setDefaultValue("長期X"); StLy.setDefaultValue("長期Y");
            StSx.setDefaultValue("短期X"); StSy.setDefaultValue("短期Y");
            StUx.setDefaultValue("終局X"); StUy.setDefaultValue("終局Y");
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="Cmd"></param>
        public void Copy(CommonDesign Cmd)
        {
            // Copies every field of Cmd one by one; the twelve plot-style fields are assigned as
            // they are rather than rebuilt through setDefaultValue.
            this.Title = Cmd.Title;
            this.Date = Cmd.Date;
            this.Company = Cmd.Company;
            this.Name = Cmd.Name;
            this.Unit = Cmd.Unit;
            this.Route = Cmd.Route;
            this.BpGamX = Cmd.BpGamX;
            this.BpGamY = Cmd.BpGamY;
            this.BrBetX = Cmd.BrBetX;
            this.BrBetY = Cmd.BrBetY;
            this.BrEtaX = Cmd.BrEtaX;
            this.BrEtaY = Cmd.BrEtaY;
            this.LsType = Cmd.LsType;
            this.LsAlp1 = Cmd.LsAlp1;
            this.LsAlp2 = Cmd.LsAlp2;
            this.LwType = Cmd.LwType;
            this.RateF = Cmd.RateF;
            this.BpL = Cmd.BpL;
            this.BpS = Cmd.BpS;
            this.BpU = Cmd.BpU;
            this.CnL = Cmd.CnL;
            this.CnS = Cmd.CnS;
            this.CnU = Cmd.CnU;
            this.StLx = Cmd.StLx;
            this.StLy = Cmd.StLy;
            this.StSx = Cmd.StSx;
            this.StSy = Cmd.StSy;
            this.StUx = Cmd.StUx;
            this.StUy = Cmd.StUy;
        }

        /// <summary>
        /// ＣＳＶファイルから取り込んだ共通部情報を設定する
        /// </summary>
        /// <param name="BdData"></param>
        public void fromCsvImport(BaseDesignData BdData)
        {
            // Takes title, date, person, unit, γ, β, η and α straight from the CSV record and
            // converts the route, snow and short-load codes through ISBapp; Company, RateF and the
            // plot styles are not touched, so they keep whatever was set before the call.
            this.Title = BdData.Title;
            this.Date = BdData.dDate;
            this.Name = BdData.Name;
            this.Unit = BdData.Unit;
            // RouteX, LsType and LwTypeX are codes, so they pass through ISBapp converters; the
            // short load uses the CSV-specific converter, not the XML one used in readXml.
            this.Route = ISBapp.getRoute(BdData.RouteX);
            this.BpGamX = BdData.BpGamX;
            this.BpGamY = BdData.BpGamY;
            this.BrBetX = BdData.BrBetX;
            this.BrBetY = BdData.BrBetY;
            this.BrEtaX = BdData.BrEtaX;
            this.BrEtaY = BdData.BrEtaY;

            this.LsType = ISBapp.getSnow(BdData.LsType);
            this.LsAlp1 = BdData.LsAlp1;
            this.LsAlp2 = BdData.LsAlp2;
            this.LwType = ISBapp.getShortLoadCsv(BdData.LwTypeX);
        }

        /// <summary>
        /// 入力データを読み取る
        /// </summary>
        /// <param name="doc">LINQ to XMLドキュメント</param>
        public int readXml(XElement doc)
        {
            // Returns -1 for a null element and 0 otherwise; each block below runs only when its
            // element exists, so a file lacking Gamma, for example, leaves BpGamX and BpGamY
            // unchanged.
            if (doc == null) return -1;

            //＊＊＊　共通情報の読み取り
            IEnumerable<XElement> xcm = doc.Descendants("CommonDesign");

            //XML　Project
            XElement xdProj = xcm.Descendants("Project").FirstOrDefault();
            // FirstOrDefault takes the first Project found under the CommonDesign elements, so if
            // there are several, the earliest in document order wins.
            if (xdProj != null)
            {
                // The date read here is the save day that writeXml stamped, not the Date value
                // held when the data was saved.
                this.Title = xdProj.Attribute("title").Value;
                this.Date = xdProj.Attribute("date").Value;
            }

            //XML　Company
            XElement xdCom = xcm.Descendants("Company").FirstOrDefault();
            if (xdCom != null)
            {
                this.Company = xdCom.Attribute("name").Value;
                this.Name = xdCom.Attribute("person").Value;
            }

            //XML　設計ルート
            XElement xdRoute = xcm.Descendants("Route").FirstOrDefault();
            if (xdRoute != null)
            {
                // The element text is converted to an integer and mapped to a Design value by
                // ISBapp.getRoute, matching the number text that writeXml stores.
                int it = utl.TryConvertToInt32(xdRoute.Value);
                this.Route = ISBapp.getRoute(it);
            }

            //XML　γ
            XElement xdGam = xcm.Descendants("Gamma").FirstOrDefault();
            if (xdGam != null)
            {
                this.BpGamX = utl.TryConvertToDouble(xdGam.Attribute("x").Value);
                this.BpGamY = utl.TryConvertToDouble(xdGam.Attribute("y").Value);
            }

            //XML　短期荷重／積雪
            XElement xdType = xcm.Descendants("Type").FirstOrDefault();
            if (xdType != null)
            {
                // lw holds the comma-joined short-load numbers written by writeXml and is passed
                // whole to ISBapp.getShortLoadXml; ls is a single snow number.
                this.LwType = ISBapp.getShortLoadXml(xdType.Attribute("lw").Value);
                int it = utl.TryConvertToInt32(xdType.Attribute("ls").Value);
                this.LsType = ISBapp.getSnow(it);
            }

            //XML　ブレースが負担する水平力の割合β、筋交を設けた階に対する地震応力の割増係数η
            XElement xdBr = doc.Descendants("BraceSetData").FirstOrDefault();
            // BraceSetData is searched from doc itself rather than under CommonDesign, because
            // writeXmlBraceSetData adds it as an element of its own.
            if (xdBr != null)
            {
                this.BrBetX = utl.TryConvertToDouble(xdBr.Attribute("betax").Value);
                this.BrBetY = utl.TryConvertToDouble(xdBr.Attribute("betay").Value);
                this.BrEtaX = utl.TryConvertToDouble(xdBr.Attribute("etax").Value);
                this.BrEtaY = utl.TryConvertToDouble(xdBr.Attribute("etay").Value);
            }
            
            return 0;
        }

        /// <summary>
        /// 入力データを書き込む　共通部
        /// </summary>
        /// <param name="doc">LINQ to XMLドキュメント</param>
        public int writeXml(XElement doc)
        {
            // Builds a new CommonDesign element with Project, Company, Route, Gamma and Type
            // children and appends it to doc; β and η go out through writeXmlBraceSetData, so both
            // writers are needed for readXml to restore every saved value.
            if (doc == null) return -1;

            XElement xCommon = new XElement("CommonDesign");

            //* Project情報
            XElement xeProj = new XElement("Project");
            xeProj.SetAttributeValue("title", this.Title);
            // The saved date comes from getDateNow, so after the next readXml the Date field holds
            // the save day.
            xeProj.SetAttributeValue("date", getDateNow());

            xCommon.Add(xeProj);

            //* Company情報
            XElement xeCmp = new XElement("Company");
            xeCmp.SetAttributeValue("name", this.Company);
            xeCmp.SetAttributeValue("person", this.Name);

            xCommon.Add(xeCmp);

            //* route情報
            XElement xeRoute = new XElement("Route", ISBapp.setRouteNumText(this.Route));
            
            // Route is stored as element text, not as an attribute, because readXml reads it
            // through xdRoute.Value.
            xCommon.Add(xeRoute);

            //* gamma
            XElement xeGam = new XElement("Gamma");
            xeGam.SetAttributeValue("x", BpGamX);
            xeGam.SetAttributeValue("y", BpGamY);

            xCommon.Add(xeGam);

            //* Snow
            XElement xeType = new XElement("Type");
            // setShortLoadNumText yields a sequence of number texts; with two loads selected, the
            // lw attribute holds their two numbers separated by a comma.
            string xs = string.Join(",", ISBapp.setShortLoadNumText(this.LwType));
            xeType.SetAttributeValue("lw", xs);
            xeType.SetAttributeValue("ls", ISBapp.setSnowNumText(this.LsType));

            xCommon.Add(xeType);

            //　＊＊　XML追加
            doc.Add(xCommon);
            return 0;
        }

        /// <summary>
        /// 入力データを書き込む　筋交セット情報
        /// </summary>
        /// <param name="doc">LINQ to XMLドキュメント</param>
        public int writeXmlBraceSetData(XElement doc)
        {
            // Returns -1 for a null element; otherwise appends a BraceSetData element with β and η
            // for both directions as attributes, which readXml finds anywhere below the element it
            // is given.
            if (doc == null) return -1;

            XElement xeBr = new XElement("BraceSetData");
            xeBr.SetAttributeValue("betax", this.BrBetX);
            xeBr.SetAttributeValue("betay", this.BrBetY);
            xeBr.SetAttributeValue("etax", this.BrEtaX);
            xeBr.SetAttributeValue("etay", this.BrEtaY);

            //　＊＊　XML追加
            doc.Add(xeBr);

            return 0;
        }

        /// <summary>
        /// 現在日を返す
        /// </summary>
        /// <returns></returns>
        private string getDateNow()
        {
            // ToShortDateString formats the current local date with the current culture's short
            // date pattern, so the saved text depends on the machine's settings.
            var DN = new DateTime();
            DN = DateTime.Now;

            return DN.ToShortDateString();
        }

        /// <summary>
        /// 入力データをログを出力する
        /// </summary>
        public void dataSetLog()
        {
            // Each field is written with a Japanese label; the X and Y entries of β and η share
            // one label and can be told apart only by their order.
            log.debugWriteLine("物件名称", this.Title);
            log.debugWriteLine("年月日", this.Date);
            log.debugWriteLine("会社名", this.Company);
            log.debugWriteLine("担当者名", this.Name);
            log.debugWriteLine("単位系情報", this.Unit);

            log.debugWriteLine("構造計算ルート", this.Route);
            log.debugWriteLine("X方向γ", this.BpGamX);
            log.debugWriteLine("Y方向γ", this.BpGamY);
            log.debugWriteLine("ブレースが負担する水平力の割合β", this.BrBetX);
            log.debugWriteLine("ブレースが負担する水平力の割合β", this.BrBetY);
            log.debugWriteLine("筋交を設けた階に対する地震応力の割増係数η", this.BrEtaX);
            log.debugWriteLine("筋交を設けた階に対する地震応力の割増係数η", this.BrEtaY);

            log.debugWriteLine("積雪指定", this.LsType);
            log.debugWriteLine("長期応力α１", this.LsAlp1);
            log.debugWriteLine("短期応力α２", this.LsAlp2);
            log.debugWriteLine("短期荷重", this.LwType);
            log.debugWriteLine("終局時材料割増強度", this.RateF);
        }

        /// <summary>
        /// 入力条件をリッチテキストボックス用に文字列化する
        /// </summary>
        /// <returns></returns>
        public string toRichTextString()
        {
            // Produces two display lines: project, company and person, then a CRLF, then route, γ,
            // short loads, snow, β and η, all separated by full-width spaces.
            StringBuilder builder = new StringBuilder();

            builder.Append("◆物件名称：").Append(this.Title);
            builder.Append("　　");
            builder.Append("◆会社名：").Append(this.Company);
            builder.Append("　　");
            builder.Append("◆担当者名：").Append(this.Name);
            builder.Append("\r\n");

            builder.Append("◆設計ルート：").Append(ISBapp.setRouteText(this.Route));
            builder.Append("　");
            builder.Append("X方向γ=").Append(this.BpGamX);
            builder.Append("　");
            builder.Append("Y方向γ=").Append(this.BpGamY);
            builder.Append("　　　");

            // Short-load names are joined with the Japanese comma 、, unlike the plain comma used
            // for the numbers in writeXml.
            string xs = string.Join("、", ISBapp.setShortLoadTextIEnum(this.LwType));
            builder.Append("◆短期荷重：").Append(xs);
            builder.Append("　　");
            builder.Append("◆積雪指定：").Append(ISBapp.setSnowText(this.LsType));
            builder.Append("　");
            builder.Append("◆水平分担率　X方向β=").Append(this.BrBetX);
            builder.Append("　");
            builder.Append("Y方向β=").Append(this.BrBetY);
            builder.Append("　");
            builder.Append("◆割増係数　X方向η=").Append(this.BrEtaX);
            builder.Append("　");
            builder.Append("Y方向η=").Append(this.BrEtaY);

            return builder.ToString();
        }

        /// <summary>
        /// βからηを求める
        /// </summary>
        public void calcBetaToEta()
        {
            // η comes from ISBRace.Eta applied to the current Route and each β, so Route and both
            // β values must be set before this call; the previous η values are overwritten.
            this.BrEtaX = ISBRace.Eta(this.Route, this.BrBetX);
            this.BrEtaY = ISBRace.Eta(this.Route, this.BrBetY);
        }
    }

    /// <summary>
    /// 個々の柱条件を保持するクラス
    /// </summary>
    public class ColumnDesign
    {
        /// <summary>
        /// Cname, CommentX and CommentY together identify a column: HasCnameComment compares all
        /// three, MatchConsiderSlab compares the name and the joined axes, and setTreeNodeName
        /// displays them.
        /// </summary>
        public string Cname { get; set; }               //柱名称
        public string CommentX { get; set; }            //柱付帯情報Ｘ
        public string CommentY { get; set; }            //柱付帯情報Ｙ

        //set by CSVfile
        public bool IsCFTSq;                            //ＣＦＴ角柱指定
        /// <summary>
        /// SteelType is saved as the index from ISBapp.getColumnToIndex and restored with
        /// ISBapp.getColumn; from CSV it is derived from the CSize field.
        /// </summary>
        public Column SteelType;                        //角柱鋼管
        /// <summary>
        /// Mcon is saved in the TelriLix element, while MconCFT goes with the Column element next
        /// to the cft flag.
        /// </summary>
        public double Mcon { get; set; }                //柱／Fc（φ１００圧縮強度×１．５倍）
        public double MconCFT { get; set; }             //柱／CFT柱心Fc（φ１００圧縮強度×１．５倍）
        public string McstName;                         //材料の集計用：マークコード－ｆ名称　※参考用
        public double McstF;                            //柱／Fc（φ１００圧縮強度×１．５倍）

        /// <summary>
        /// Ctitle is saved as the text content of the Column element, not as an attribute.
        /// </summary>
        public string Ctitle;                           //計算書列幅調整用名称

        ////ベースパラメータ
        public string BpName;                           //柱ベースタイプ

        //アンカー時の指定
        public double CenterX;                          //Ｘ方向中心からの距離・外部アンカー長さ入力
        public double CenterY;                          //Ｙ方向中心からの距離
        public double BpLen;                            //ＣＨトップベース部長さ

        //RC造床スラブ考慮の有無
        public SlabRC slabXY;                           //考慮の有無　ビットフラグ
        /// <summary>
        /// SlabHs and Mortar fall back to 150 and 30 in defaultValue and when the CSV gives zero or
        /// less; SlabFc defaults to 21.
        /// </summary>
        public double SlabHs { get; set; }              //スラブ厚
        public double SlabFc { get; set; }              //スラブ強度

        public double Mortar { get; set; }              //モルタル厚

        /// <summary>
        /// Leaves every column value empty or zero with the slab flags at SlabRC.None; defaultValue
        /// supplies working values, and fromCsvImport calls it first.
        /// </summary>
        public ColumnDesign()
        {
            Cname = ""; CommentX = ""; CommentY = "";
            IsCFTSq = false;
            SteelType = Column.Sq;

            Mcon = 0;
            MconCFT = 0;
            McstName = "";
            McstF = 0;
            Ctitle = "";

            BpName = ""; 
            CenterX = 0; CenterY = 0;BpLen = 0;
            slabXY = SlabRC.None;
            SlabHs = 0; SlabFc = 0;
            Mortar = 0;
        }

        /// <summary>
        /// Gives a sample column C1 on axes X1 and Y1 with concrete 21, slab thickness 150, slab
        /// strength 21, mortar 30 and slabs not considered; IsCFTSq is not set here, so it keeps
        /// its previous value.
        /// </summary>
        public void defaultValue()
        {
            Cname = "C1"; CommentX = "X1"; CommentY = "Y1";
            SteelType = Column.Sq;

            Mcon = 21;
            MconCFT = 0;
            McstName = "";
            McstF = 0;
            Ctitle = "";

            BpName = "";
            CenterX = 0; CenterY = 0; BpLen = 0;
            slabXY = SlabRC.None;
            SlabHs = 150; SlabFc = 21;
            Mortar = 30;    
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="Cd"></param>
        public void Copy(ColumnDesign Cd)
        {
            // Copies every field from Cd one by one, including the slab flag set.
            this.Cname = Cd.Cname;
            this.CommentX = Cd.CommentX;
            this.CommentY = Cd.CommentY;
            this.IsCFTSq = Cd.IsCFTSq;
            this.SteelType = Cd.SteelType;

            this.Mcon = Cd.Mcon;
            this.MconCFT = Cd.MconCFT;
            this.McstName = Cd.McstName;
            this.McstF = Cd.McstF;
            this.Ctitle = Cd.Ctitle;
       
            this.BpName = Cd.BpName;
            this.CenterX = Cd.CenterX;
            this.CenterY = Cd.CenterY;
            this.BpLen = Cd.BpLen;
            this.slabXY = Cd.slabXY;
            this.SlabHs = Cd.SlabHs;
            this.SlabFc = Cd.SlabFc;
            this.Mortar = Cd.Mortar;
        }
        
        /// <summary>
        /// ＣＳＶファイルから取り込んだ柱情報を設定する
        /// </summary>
        /// <param name="BsData"></param>
        public void fromCsvImport(BaseStressData BsData)
        {
            // Starting from defaultValue means values the CSV record does not carry, such as
            // SlabFc and MconCFT, take their defaults instead of what this instance held before.
            defaultValue();

            this.CommentX = BsData.CommentX;
            this.CommentY = BsData.CommentY;
            this.Cname = BsData.Cname;
            this.Mcon = BsData.Mcon;
            this.McstName = BsData.McstNameCsv;                     //専用ＣＳＶ変数
            this.McstF = BsData.McstF;
            this.Ctitle = BsData.Ctitle;

            this.SteelType = ISBapp.getColumn(BsData.CSize);
            this.BpName = BsData.BpName;
            this.CenterX = BsData.CenterX;
            this.CenterY = BsData.CenterY;
            this.BpLen = BsData.BpLen;
            // A missing thickness arrives as zero or less and is replaced: Mortar 0 becomes 30 and
            // SlabHs 0 becomes 150, while Mortar 40 stays 40.
            this.Mortar = BsData.Mortar > 0 ? BsData.Mortar : 30;   //情報無のとき３０
            this.SlabHs = BsData.SlabHs > 0 ? BsData.SlabHs : 150;  //情報無のとき１５０

            // defaultValue has just set slabXY to None; getSlabXY clears that bit before adding
            // the CSV direction codes.
            getSlabXY(BsData.SlabX, BsData.SlabY);
        }

        /// <summary>
        /// ＣＳＶから取り込んだベース名称から鉄骨協会の納まりであるか調べる
        /// </summary>
        /// <returns>鉄骨協会の納まりであるか</returns>
        public bool IsHingeFromCsvImport()
        {
            // Each test is a case-sensitive substring search, so any base name containing SH, CH
            // or HH anywhere, such as CH-25, returns true, and names without them return false.
            if (BpName.Contains("SH") || BpName.Contains("SHU") ||
                BpName.Contains("CH") || BpName.Contains("HH"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 柱名称・柱付帯情報Ｘ・Ｙが同じか確認する
        /// </summary>
        /// <param name="BsData"></param>
        public bool HasCnameComment(BaseStressData BsData)
        {
            // All three strings must be equal by ordinal comparison, so a difference in letter
            // case alone gives false.
            if (this.CommentX == BsData.CommentX &&
                this.CommentY == BsData.CommentY &&
                this.Cname == BsData.Cname)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 入力データを読み取る
        /// </summary>
        /// <param name="doc">LINQ to XMLドキュメント</param>
        public int readXml(XElement doc)
        {
            // Returns -1 for a null element and 0 otherwise; only the first Column and the first
            // TelriLix below doc are read, so doc should be the element of a single column.
            if (doc == null) return -1;

            XElement Col = doc.Descendants("Column").FirstOrDefault();
            if(Col != null)
            {
                // The element text becomes Ctitle; attributes are fetched through utl.getAttribute
                // and converted by the utl helpers for numbers and for the integer cft flag.
                this.Ctitle = Col.Value;

                this.Cname = utl.getAttribute(Col, "name");
                this.CommentX = utl.getAttribute(Col, "axisx");
                this.CommentY = utl.getAttribute(Col, "axisy");

                int it = utl.TryConvertToInt32(utl.getAttribute(Col, "type"));
                this.SteelType = ISBapp.getColumn(it);

                this.McstName = utl.getAttribute(Col, "mcstn");
                this.McstF = utl.TryConvertToDouble(utl.getAttribute(Col, "mcstf"));

                this.IsCFTSq = utl.ConvertInt32ToBoolean(utl.getAttribute(Col, "cft"));
                this.MconCFT = utl.TryConvertToDouble(utl.getAttribute(Col, "cftfc"));
            }

            XElement ISB = doc.Descendants("TelriLix").FirstOrDefault();
            if (ISB != null)
            {
                // BpName comes from the TelriLix element text; IsNotSelectTelriLix treats an empty
                // value as no base chosen.
                this.BpName = ISB.Value;
                this.Mcon = utl.TryConvertToDouble(utl.getAttribute(ISB, "mcon"));

                this.SlabHs = utl.TryConvertToDouble(utl.getAttribute(ISB, "hs"));
                this.Mortar = utl.TryConvertToDouble(utl.getAttribute(ISB, "mortar"));

                // The slabXY text goes to the string overload of getSlabXY, which looks for flag
                // names inside it.
                string st = utl.getAttribute(ISB, "slabXY");
                getSlabXY(st);

                this.SlabFc = utl.TryConvertToDouble(utl.getAttribute(ISB, "slabfc"));

            }

            return 0;
        }

        /// <summary>
        /// 入力データを書き込む　柱ごとに呼ばれる
        /// </summary>
        /// <param name="doc">LINQ to XMLドキュメント</param>
        public int writeXml(XElement doc)
        {
            // Returns -1 for a null element; otherwise appends two sibling elements to doc, Column
            // for the member data and TelriLix for the base data, which readXml reads back by
            // these names under the same parent.
            if (doc == null) return -1;

            XElement xCcol = new XElement("Column", this.Ctitle);

            xCcol.SetAttributeValue("name", this.Cname);
            xCcol.SetAttributeValue("axisx", this.CommentX);
            xCcol.SetAttributeValue("axisy", this.CommentY);
            xCcol.SetAttributeValue("type", ISBapp.getColumnToIndex(this.SteelType));
            xCcol.SetAttributeValue("mcstn", this.McstName);
            xCcol.SetAttributeValue("mcstf", this.McstF);
            // cft is stored as integer text through utl.ConvertBooleanToInt32Text and read back
            // with utl.ConvertInt32ToBoolean.
            xCcol.SetAttributeValue("cft", utl.ConvertBooleanToInt32Text(this.IsCFTSq));
            xCcol.SetAttributeValue("cftfc", this.MconCFT);

            //　＊＊　XML追加
            doc.Add(xCcol);

            /////////////

            XElement xIsb = new XElement("TelriLix", this.BpName);

            xIsb.SetAttributeValue("mcon", this.Mcon);
            xIsb.SetAttributeValue("hs", this.SlabHs);
            xIsb.SetAttributeValue("mortar", this.Mortar);
            // slabXY is passed as the enum itself, so the attribute holds the enum's text form,
            // which getSlabXY(string) reads back by searching for each flag name.
            xIsb.SetAttributeValue("slabXY", this.slabXY);
            xIsb.SetAttributeValue("slabfc", this.SlabFc);

            //　＊＊　XML追加
            doc.Add(xIsb);

            return 0;
        }

        #region Slab
        /// <summary>
        /// 使用しているビットフラグ情報を出力文字列に反映する
        /// </summary>
        /// <param name="SlabX"></param>
        /// <param name="SlabY"></param>
        /// <returns></returns>
        public int setSlabXY(ref string SlabX, ref string SlabY)
        {
            // Returns 0 with both strings set to 考慮しない when None is set, and 1 otherwise; when no
            // direction bit of an axis is set, that axis string keeps the value the caller passed
            // in.
            if (this.slabXY.HasFlag(SlabRC.None))
            {
                SlabX = SlabY = "考慮しない";
                return 0;
            }

            // HasFlag with a combined value is true only when both bits are present, so both
            // directions are checked first; PlusX alone fails this test and falls to the next
            // branch.
            if (this.slabXY.HasFlag(SlabRC.PlusX | SlabRC.MinusX))
            {
                SlabX = "正負方向考慮";
            }
            else if (this.slabXY.HasFlag(SlabRC.PlusX))
            {
                SlabX = "正方向考慮";
            }
            else if (this.slabXY.HasFlag(SlabRC.MinusX))
            {
                SlabX = "負方向考慮";
            }

            if (this.slabXY.HasFlag(SlabRC.PlusY | SlabRC.MinusY))
            {
                SlabY = "正負方向考慮";
            }
            else if (this.slabXY.HasFlag(SlabRC.PlusY))
            {
                SlabY = "正方向考慮";
            }
            else if (this.slabXY.HasFlag(SlabRC.MinusY))
            {
                SlabY = "負方向考慮";
            }
            return 1;
        }

        /// <summary>
        /// バックアップからロードするとき作成したビットフラグを文を分解
        /// </summary>
        /// <param name="Slab"></param>
        /// <returns></returns>
        private int getSlabXY(string Slab)
        {
            // Clears the False and None bits but keeps any direction bits already present, then
            // adds each flag whose name occurs in the text; text naming None sets None and returns
            // 0, and any other text returns 1.
            this.slabXY &= ~(SlabRC.False | SlabRC.None);   //False・None指定を消しておく

            if (Slab.Contains(SlabRC.None.ToString()))
            {
                this.slabXY |= SlabRC.None;
                return 0;
            }

            // Each direction is tested separately, so text naming both PlusX and MinusY sets both
            // bits.
            if (Slab.Contains(SlabRC.PlusX.ToString())) this.slabXY |= SlabRC.PlusX;
            if (Slab.Contains(SlabRC.MinusX.ToString())) this.slabXY |= SlabRC.MinusX;

            if (Slab.Contains(SlabRC.PlusY.ToString())) this.slabXY |= SlabRC.PlusY;
            if (Slab.Contains(SlabRC.MinusY.ToString())) this.slabXY |= SlabRC.MinusY;

            return 1;
        }

        /// <summary>
        /// バックアップからロードするとき作成したビットフラグを文を分解
        /// </summary>
        /// <param name="SlabX"></param>
        /// <param name="SlabY"></param>
        /// <returns></returns>
        private int getSlabXY(int SlabX, int SlabY)
        {
            // CSV codes per axis are 1 for the plus direction, 10 for the minus direction and 11
            // for both, and any other nonzero code adds nothing for that axis; a zero on either
            // axis sets None for the whole column and returns 0.
            this.slabXY &= ~(SlabRC.False | SlabRC.None);   //False・None指定を消しておく

            if (SlabX == 0 || SlabY == 0)
            {
                this.slabXY |= SlabRC.None;
                return 0;
            }

            // Example: SlabX 11 with SlabY 1 gives PlusX, MinusX and PlusY; SlabX 10 with SlabY 0
            // gives None, because the zero check runs first.
            switch (SlabX)
            {
                case 1:
                    this.slabXY |= SlabRC.PlusX;
                    break;
                case 10:
                    this.slabXY |= SlabRC.MinusX;
                    break;
                case 11:
                    this.slabXY |= SlabRC.PlusX | SlabRC.MinusX;
                    break;
            }
            switch (SlabY)
            {
                case 1:
                    this.slabXY |= SlabRC.PlusY;
                    break;
                case 10:
                    this.slabXY |= SlabRC.MinusY;
                    break;
                case 11:
                    this.slabXY |= SlabRC.PlusY | SlabRC.MinusY;
                    break;
            }
            return 1;
        }

        /// <summary>
        /// スラブを計算にみなしてよいかを判断する
        /// </summary>
        public bool considerSlabHs(string CaseName, double Q)
        {
            // A case name containing X is judged on the X bits, and one containing Y on the Y
            // bits; with both bits of an axis set the result is true, and with one bit Q must be
            // positive for Plus or negative for Minus, so a Q of exactly 0 gives false.
            log.checkSlabHs(this.slabXY, CaseName);     //スラブ条件をログに記録

            // None is tested before any direction, so it overrides any direction bits that are
            // also set.
            if (this.slabXY.HasFlag(SlabRC.None)) return false;

            if (CaseName.Contains("X"))
            {
                if (this.slabXY.HasFlag(SlabRC.PlusX | SlabRC.MinusX)) return true;
                if (this.slabXY.HasFlag(SlabRC.PlusX))
                {
                    // Example: with PlusX only and case 短期X, Q = 12.5 gives true and Q = -12.5
                    // gives false; if no X bit is set, the Y test still runs when the name also
                    // contains Y, and anything unmatched ends false.
                    if (Q > 0) return true;
                    else return false;
                }
                if (this.slabXY.HasFlag(SlabRC.MinusX))
                {
                    if (Q < 0) return true;
                    else return false;
                }
            }
            if (CaseName.Contains("Y"))
            {
                if (this.slabXY.HasFlag(SlabRC.PlusY | SlabRC.MinusY)) return true;
                if (this.slabXY.HasFlag(SlabRC.PlusY))
                {
                    if (Q > 0) return true;
                    else return false;
                }
                if (this.slabXY.HasFlag(SlabRC.MinusY))
                {
                    if (Q < 0) return true;
                    else return false;
                }
            }
            return false;
        }

        /// <summary>
        /// スラブを計算にみなしてよいかを判断する
        /// </summary>
        public bool considerSlabHs(string CaseName)
        {
            // Chooses the direction from the case name instead of a force sign; unlike the
            // overload with Q, a name with neither X nor Y returns true, and a name containing X
            // never reaches the Y test.
            log.checkSlabHs(this.slabXY, CaseName);

            if (this.slabXY.HasFlag(SlabRC.None)) return false;

            if (CaseName.Contains("X"))
            {
                if (this.slabXY.HasFlag(SlabRC.PlusX | SlabRC.MinusX)) return true;
                // With PlusX only, the name must contain X左 to be true, and with MinusX only it
                // must contain X右; for example 長期X左 gives true and 長期X右 gives false under PlusX.
                if (this.slabXY.HasFlag(SlabRC.PlusX)) return CaseName.Contains("X左");
                return this.slabXY.HasFlag(SlabRC.MinusX) && CaseName.Contains("X右");
            }
            if (CaseName.Contains("Y"))
            {
                if (this.slabXY.HasFlag(SlabRC.PlusY | SlabRC.MinusY)) return true;
                if (this.slabXY.HasFlag(SlabRC.PlusY)) return CaseName.Contains("Y左");
                return this.slabXY.HasFlag(SlabRC.MinusY) && CaseName.Contains("Y右");
            }
            return true;
        }

        /// <summary>
        /// スラブ考慮指示のあった　ＩＳベース　情報と柱情報を合わせる
        /// </summary>
        /// <param name="ps"></param>
        /// <returns></returns>
        public bool MatchConsiderSlab(InputPluralSlabs ps)
        {
            // The slab request identifies a column by its name and by an axis text made of
            // CommentX, a full-width colon and CommentY, so for X1 and Y2 the axis must equal
            // X1：Y2 exactly.
            if (this.Cname != ps.cname) return false;

             string Axis = this.CommentX + "：" + this.CommentY;
            if (Axis != ps.axis) return false;

            return true;
        }

        /// <summary>
        /// 無収縮モルタル厚が３０～５０mmかを判断する
        /// </summary>
        /// <param name="MortarH">文字列の参照渡し</param>
        /// <returns>３０～５０mm : true　／　３０mm未満or５０mm超過: false</returns>
        public bool IsMortarRange(ref string MortarH)
        {
            // Outside the range 30 to 50, the nearest limit is written back into MortarH and the
            // result is false: 25 becomes 30 and 60 becomes 50, while 30 and 50 themselves pass
            // unchanged.
            double d = utl.TryConvertToDouble(MortarH);
            if (d < 30)
            {
                MortarH = "30";
                return false;
            }
            else if (50 < d)
            {
                MortarH = "50";
                return false;
            }
            return true;
        }
        #endregion
        #region ツリービュー対策
        /// <summary>
        /// ツリーにセットする柱名称の作成
        /// ※Sheet_Tagではなく、階の情報付き
        /// </summary>
        /// <returns></returns>
        public string setTreeNodeName()
        {
            // For Cname C1 on axes X1 and Y1 this returns C1[X1,Y1].
            return this.Cname + "[" + this.CommentX + "," + this.CommentY + "]";
        }

        /// <summary>
        /// ＩＳＢＡＳＥが選択されていないか判定
        /// </summary>
        /// <returns></returns>
        public bool IsNotSelectTelriLix() { return string.IsNullOrEmpty(this.BpName); }
        #endregion
    }
}
