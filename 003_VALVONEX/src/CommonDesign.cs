/*
 * Holds the project-wide structural design conditions: project and company details, the
 * calculation route, the Bp γ factors, the brace β and η values, the snow and short-term load
 * choices, a material strength factor, and twelve plot styles for graphs. The constructor zeroes
 * the values and creates the style objects, and defaultValue then loads working defaults into
 * those same objects. Values arrive from a CSV record (fromCsvImport), from XML (readXml) or from
 * another instance (Copy). They leave as XML (writeXml), a debug log or a two-line display string,
 * and calcBetaToEta derives η from β for the current route.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;


namespace VALVONEX
{
    /// <summary>
    /// 共通構造計算条件
    /// 共通＋ロードセットデータ 
    /// </summary>
    public class CommonDesign
    {
        // ●基本項目
        public string Title { get; set; }   // 構造物件名
        public string Company { get; set; } // 会社名
        public string Name { get; set; }    // 担当者氏名

        // ●基本構造計算ルート
        public Design Route;

        // 保有水平耐力計算
        public double BpGamX { get; set; }    // Bp (メカニズム時の適用)
        public double BpGamY { get; set; }    // Bp (限界耐力計算の適用)

        // ブレース偏心率
        public double BrBetX { get; set; }  // 筋交い偏心率（ブレースが負担する水平力の割合）
        public double BrBetY { get; set; }  // 筋交い偏心率（ブレースが負担する水平力の割合）
        public double BrEtaX { get; set; }  // 筋交い偏心時の安全率
        public double BrEtaY { get; set; }  // 筋交い偏心時の安全率

        // 積雪時荷重
        public Snow LsType;    // 積雪時の荷重、割増
        public double LsAlp1;  // 積雪時長期応力割増
        public double LsAlp2;  // 積雪時短期応力割増 (構造規定で適用)


        // 短期荷重時荷重
        public ShortLoad LwType;   // 短期荷重の地震と、積雪区別する

        /// <summary>
        /// Set by the constructor, defaultValue and Copy only; neither the CSV import nor readXml
        /// or writeXml touches it, so it is not kept in the XML.
        /// </summary>
        public double RateF;                 // 材料強度の割増


        /// <summary>
        /// Every value starts empty or zero, and the LwType assignment gives the ShortLoad enum's
        /// zero value. The style objects created here must exist before defaultValue runs, because
        /// it calls setDefaultValue on each of them.
        /// </summary>
        public CommonDesign()
        {
            this.Title = "";        //物件名称
            this.Date = "";         //作成日付
            this.Company = "";      //会社名
            this.Name = "";         //担当者名
            this.Unit = 0;          //単位系情報

            // ベースデータ
            this.Route = Design.Route1; // 計算ルート

            this.BpGamX = 0.0;          // Gx Procedure に合わせる
            this.BpGamY = 0.0;          // Gy Procedure に合わせる
            this.BrBetX = 0.0;          // ブレースが負担する水平力の割合β
            this.BrBetY = 0.0;
            this.BrEtaX = 0.0;          // 筋交い偏心時の安全率
            this.BrEtaY = 0.0;

            this.LsType = Snow.Normal;  // 積雪時の地震、暴風 荷重割増
            this.LsAlp1 = 0.0;          // 積雪時長期応力割増
            this.LsAlp2 = 0.0;          // 積雪時短期応力割増

            this.LwType = 0;    // 短期荷重の地震と、積雪区別する
            this.RateF = 0.0;

            this.BpL = new plotStyleTag();
            this.BpS = new plotStyleTag();
            this.BpU = new plotStyleTag();

            this.CnL = new plotStyleTag();
            this.CnS = new plotStyleTag();
            this.CnU = new plotStyleTag();

            this.StLx = new plotStyleTag();
            this.StLy = new plotStyleTag();
            this.StSx = new plotStyleTag();
            this.StSy = new plotStyleTag();
            this.StUx = new plotStyleTag();
            this.StUy = new plotStyleTag();
        }


        // 既定値
        /// <summary>
        /// 共通パラメータの既定値を定義
        /// </summary>
        public void defaultValue()
        {
            this.Title = "";
            this.Date = "";
            this.Company = "";
            this.Name = "";
            this.Unit = 0;

            // ベースデータ
            this.Route = Design.Route1;

            // Working defaults: γ = 2.0 in both directions, β and η zero until entered or derived
            // by calcBetaToEta, snow stress factors 0.7 long-term and 0.35 short-term, and a
            // material strength factor of 1.
            this.BpGamX = 2.0;
            this.BpGamY = 2.0;
            this.BrBetX = 0.0;
            this.BrBetY = 0.0;
            this.BrEtaX = 0.0;
            this.BrEtaY = 0.0;

            this.LsType = Snow.Normal;
            this.LsAlp1 = 0.7;
            this.LsAlp2 = 0.35;

            this.LwType = ShortLoad.Eearth;
            this.RateF = 1;

            // Each key must match a case in plotStyleTag.setDefaultValue exactly; an unmatched key
            // leaves that style as it was.
            this.BpL.setDefaultValue("長期");
            this.BpS.setDefaultValue("短期");
            this.BpU.setDefaultValue("終局");

            this.CnL.setDefaultValue("柱長期");
            this.CnS.setDefaultValue("柱短期");
            this.CnU.setDefaultValue("柱終局");

            this.StLx.setDefaultValue("長期X");
            this.StLy.setDefaultValue("長期Y");
            this.StSx.setDefaultValue("短期X");
            this.StSy.setDefaultValue("短期Y");
            this.StUx.setDefaultValue("終局X");
            this.StUy.setDefaultValue("終局Y");
        }

        /// <summary>
        /// グラフ既定値
        /// </summary>
        public plotStyleTag BpL, BpS, BpU;
        /// <summary>
        /// The three Cn* styles get one identical preset, and the St* pairs are mark styles whose X
        /// variant fills with its border colour while the Y variant uses a fixed fill.
        /// </summary>
        public plotStyleTag CnL, CnS, CnU;
        public plotStyleTag StLx, StLy, StSx, StSy, StUx, StUy;

 

        public string Date = "";    // 計算年月日

        public int Unit = 0;        // 単位　(単位系番号)

        /// <summary>
        /// Strings, numbers and enums are copied by value, but the twelve plotStyleTag fields are
        /// assigned by reference, so afterwards both instances share the same style objects and a
        /// change made through either one is seen by both.
        /// </summary>
        public void Copy(CommonDesign Cmd)
        {
            Title = Cmd.Title;
            Date = Cmd.Date;
            Company = Cmd.Company;
            Name = Cmd.Name;
            Unit = Cmd.Unit;

            Route = Cmd.Route;

            BpGamX = Cmd.BpGamX;
            BpGamY = Cmd.BpGamY;
            BrBetX = Cmd.BrBetX;
            BrBetY = Cmd.BrBetY;
            BrEtaX = Cmd.BrEtaX;
            BrEtaY = Cmd.BrEtaY;

            LsType = Cmd.LsType;
            LsAlp1 = Cmd.LsAlp1;
            LsAlp2 = Cmd.LsAlp2;

			LwType = Cmd.LwType;
			RateF = Cmd.RateF;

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
        /// CSVファイルを開いたときの、formに変換
        /// </summary>
        /// <param name="BdData"></param>
        public void fromCsvImport(BaseDesignData BdData)
        {
            // Only what the CSV record carries is taken; Company, RateF and the plot styles keep
            // their current values. Route, snow type and short-term load are converted from the
            // record's codes through ISBapp helpers.
            Title = BdData.Title;
            Date = BdData.dDate;
            Name = BdData.Name;
            Unit = BdData.Unit;

            Route = ISBapp.getRoute(BdData.RouteX);

            BpGamX = BdData.BpGamX;
            BpGamY = BdData.BpGamY;
            BrBetX = BdData.BrBetX;
            BrBetY = BdData.BrBetY;
            BrEtaX = BdData.BrEtaX;
            BrEtaY = BdData.BrEtaY;

            LsType = ISBapp.getSnow(BdData.LsType);
            LsAlp1 = BdData.LsAlp1;
            LsAlp2 = BdData.LsAlp2;

            LwType = ISBapp.getShortLoadCsv(BdData.LwTypeX);
        }

        /// <summary>
        /// xml 基本条件
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public int readXml(XElement doc)
        {
            // 基本データ<CommonDesign>
            if (doc == null) { return -1; }

            // Lookups below search under every CommonDesign element and take the first match in
            // document order, so sub-elements may sit at any depth under it.
            IEnumerable<XElement> root = doc.Descendants("CommonDesign");

            // Each group is optional: a missing element leaves its fields unchanged, but a present
            // element must carry every named attribute, since .Value on a missing attribute throws
            // NullReferenceException.
            XElement pro = root.Descendants("Project").FirstOrDefault();
            if (pro != null)
            {
                Title = pro.Attribute("title").Value;
                Date = pro.Attribute("date").Value;
            }

            XElement com = root.Descendants("Company").FirstOrDefault();
            if (com != null)
            {
                Company = com.Attribute("name").Value;
                Name = com.Attribute("person").Value;
            }

            XElement rt = root.Descendants("Route").FirstOrDefault();
            if (rt != null)
            {
                // The route text is parsed to an integer and mapped to the enum, matching the
                // number text that writeXml stores.
                int iRoute = Utl.TryConvertToInt32(rt.Value);
                Route = ISBapp.getRoute(iRoute);
            }

            XElement gm = root.Descendants("Gamma").FirstOrDefault();  //< Gamma x="2.00" y="2.20" / >
            if (gm != null)
            {
                this.BpGamX = Utl.TryConvertToDouble(gm.Attribute("x").Value);
                this.BpGamY = Utl.TryConvertToDouble(gm.Attribute("y").Value);
            }

            XElement kt = root.Descendants("Type").FirstOrDefault(); //< Type lw = "6,4,5,6,7" ls = "1" / >
            if (kt != null)
            {
               // The comma-separated list written by writeXml is turned back into the ShortLoad
               // value.
               this.LwType = ISBapp.getShortLoadXml(kt.Attribute("lw").Value);    // 短期荷重
               int numLsTyep = Utl.TryConvertToInt32(kt.Attribute("ls").Value);   // 積雪
               this.LsType = ISBapp.getSnow(numLsTyep);                           // 積雪
            }


            // 筋交い偏心率
            // <BraceSetData betax = "0.26" betay = "0.26" etax = "5.58" etay = "5.58" / >
            XElement rc = doc.Descendants("BraceSetData").FirstOrDefault();

            // Searched from the whole document rather than under CommonDesign; writeXml nests it
            // inside CommonDesign, and either placement is found.
            if (rc != null)
            {
                this.BrBetX = Utl.TryConvertToDouble(rc.Attribute("betax").Value);
                this.BrBetY = Utl.TryConvertToDouble(rc.Attribute("betay").Value);    
                this.BrEtaX = Utl.TryConvertToDouble(rc.Attribute("etax").Value);
                this.BrEtaY = Utl.TryConvertToDouble(rc.Attribute("etay").Value);
            }
            // Returns 0 even when none of the elements were found; -1 only for a null document.
            // LsAlp1, LsAlp2, Unit and RateF are not read here.
            return 0;
        }

        /// <summary>
        /// Builds a fresh CommonDesign element and appends it to doc, so two calls on one parent
        /// give two such elements and readXml would read the first. Returns -1 for a null doc,
        /// otherwise 0.
        /// </summary>
        public int writeXml(XElement doc)
        {
            if (doc == null) { return -1; }

            // <CommonDesign>

            XElement cmd = new XElement("CommonDesign");

            XElement pro = new XElement("Project");
            pro.SetAttributeValue("title", Title);  // 物件タイトル
            // Today's date is written, not the Date field, so reading the file back replaces Date
            // with the save date.
            pro.SetAttributeValue("date", this.getDateNow());   // データー作成日
            cmd.Add(pro);

            XElement com = new XElement("Company"); // 会社名・担当者
            com.SetAttributeValue("name", Company);
            com.SetAttributeValue("person", Name);
            cmd.Add(com);

            XElement rt = new XElement("Route", ISBapp.setRouteNumText(Route)); // 基本設計ルート
            cmd.Add(rt);

            XElement gm = new XElement("Gamma");        // ガンマ入力
            gm.SetAttributeValue("x", this.BpGamX);
            gm.SetAttributeValue("y", this.BpGamY);
            cmd.Add(gm);

            XElement kt = new XElement("Type");         // 地震時
            // The short-term load goes out as number codes joined with commas, the form
            // ISBapp.getShortLoadXml reads back.
            string lw = String.Join(",", ISBapp.setShortLoadNumText(LwType));
            kt.SetAttributeValue("lw", lw);     // 短期荷重
            kt.SetAttributeValue("ls", ISBapp.setSnowNumText(LsType));  // 積雪時の地震、暴風 荷重割増

            cmd.Add(kt);
            writeXmlBraceSetData(cmd);  // 水平分担率β、割増係数η

            doc.Add(cmd);

            return 0;
        }

        /// <summary>
        /// 筋交い偏心率
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public int writeXmlBraceSetData(XElement doc)
        {
            if (doc == null) { return -1; }

            // <BraceSetData betax="0.26" betay="0.26" etax="5.58" etay="5.58" />

            XElement rc = new XElement("BraceSetData");
            rc.SetAttributeValue("betax", this.BrBetX);
            rc.SetAttributeValue("betay", this.BrBetY);
            rc.SetAttributeValue("etax", this.BrEtaX);
            rc.SetAttributeValue("etay", this.BrEtaY);

            doc.Add(rc);
            return 0;
        }
       

        /// <summary>
        /// ToShortDateString follows the current culture, so the same day gives different text
        /// under different regional settings.
        /// </summary>
        private string getDateNow()
        {
            DateTime dt; dt = default(DateTime);

            dt = DateTime.Now;
            return dt.ToShortDateString();
        }

       

        // ***************************
        //            Mehod
        //              調査
        // ***************************
        /// <summary>
        /// 指定条件のLog出力
        /// </summary>
        public void dataSetLog()
        {
            Log.debugWriteLine<String>("物件名称", Title);   	//物件名称
            Log.debugWriteLine<String>("年月日", Date);    	//日付
            Log.debugWriteLine<String>("会社名", Company);   //会社名
            Log.debugWriteLine<String>("担当者名", Name);   //担当者名

            Log.debugWriteLine<int>("単位系情報", Unit);          //単位系情報

            Log.debugWriteLine<Design>("構造計算ルート", Route);

            Log.debugWriteLine<double>("X方向γ", BpGamX);             //γ Procedureに合わせる
            Log.debugWriteLine<double>("Y方向γ", BpGamY);

            // X and Y share one label, so the log tells them apart only by order: X first, then Y.
            Log.debugWriteLine<double>("ブレースが負担する水平力の割合β", BrBetX);        //ブレースが負担する水平力の割合β
            Log.debugWriteLine<double>("ブレースが負担する水平力の割合β", BrBetY);        //ブレースが負担する水平力の割合β
            Log.debugWriteLine<double>("筋交を設けた階に対する地震応力の割増係数η", BrEtaX);        //筋交を設けた階に対する地震応力の割増係数η
            Log.debugWriteLine<double>("筋交を設けた階に対する地震応力の割増係数η", BrEtaY);

            Log.debugWriteLine<Snow>("積雪指定", LsType);           //積雪指定
            Log.debugWriteLine<double>("長期応力α１", LsAlp1);            //長期応力α
            Log.debugWriteLine<double>("短期応力α２", LsAlp2);            //短期応力α 柱はりのみ

			Log.debugWriteLine<ShortLoad>("短期荷重", LwType);       //地震+水平地震,積雪+水平地震,暴風+水平地震,積雪+暴風+水平地震,暴風
			Log.debugWriteLine<double>("終局時材料割増強度",RateF);
        }

        // ***********************************
        // 表示用の1行テキスト
        // ***********************************
        public string toRichTextString()
        {
            // Builds two lines split by CRLF: project, company and person first, then route, γ,
            // short-term loads, snow, β and η. Numbers are appended unrounded in the current
            // culture, so a γ of 2 prints as 2, not 2.00.
            StringBuilder s = new StringBuilder();
            
            s.Append("◆物件名称：").Append(Title);
            s.Append("　　");
            s.Append("◆会社名：").Append(Company);
            s.Append("　　");
            s.Append("◆担当者名：").Append(Name);
            s.Append("\r\n");
            s.Append("◆設計ルート：").Append(ISBapp.setRouteText(Route));
            s.Append("　");
            s.Append("X方向γ=").Append(BpGamX);
            s.Append("　");
            s.Append("Y方向γ=").Append(BpGamY);
            s.Append("　　　");
            string sWload = String.Join("、", ISBapp.setShortLoadTextIEnum(LwType));
            s.Append("◆短期荷重：").Append(sWload);
            s.Append("　　");
            s.Append("◆積雪指定：").Append(ISBapp.setSnowText(LsType));
            s.Append("　");
            s.Append("◆水平分担率　X方向β=").Append(BrBetX);
            s.Append("　");
            s.Append("Y方向β=").Append(BrBetY);
            s.Append("　");
            s.Append("◆割増係数　X方向η=").Append(BrEtaX);
            s.Append("　");
            s.Append("Y方向η=").Append(BrEtaY);

            return s.ToString();
        }

        /// <summary>
        /// βからηを計算する
        /// </summary>
        public void calcBetaToEta()
        {
            // Overwrites both η values from the current Route and β, so those must be set first;
            // any η read from CSV or XML is replaced.
            BrEtaX = ISBRace.Eta(Route, BrBetX);
            BrEtaY = ISBRace.Eta(Route, BrBetY);
        }
    }
}
