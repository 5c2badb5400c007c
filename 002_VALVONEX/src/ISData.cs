/*
 * Holds one sheet's data: print, brace and hinge flags, column quality, elastic stress input, four
 * brace sets (+X, -X, +Y, -Y), checked variable and ultimate stress lists, and twelve base plate
 * and column curves. The constructor allocates every member. Copy and Clear then refill or reset
 * those same instances in place, so references other code holds to Clm, BsData or the lists stay
 * valid. readXml and writeXml move only the flags, Clm, BsData and the brace sets through XML; the
 * stress lists and curves are not part of that path. dataSetLog writes the whole state to the
 * debug log in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;

namespace VALVONEX
{
    /// <summary>
    /// Fields are public and mutable; the methods shown never replace the nested objects created in
    /// the constructor, they only overwrite or reset them.
    /// </summary>
    public class ISData
    {
        /// <summary>
        /// Read from the first attribute of the sheet element in readXml; writeXml does not emit
        /// it.
        /// </summary>
        public int Index;              //シートindex
        /// <summary>
        /// The constructor, Clear and readXml all set this to true, so within this class only Copy
        /// can make it false.
        /// </summary>
        public bool IsSaveflag;          // 保存印刷するフラグ
        /// <summary>
        /// readXml forces this to false when the column steel type is not an H-section, and
        /// writeXml emits the brace sets only while it is true.
        /// </summary>
        public bool HasBrace;          //付きブレース　true:付　false:なし

        public bool IsHingeType;       //柱頭部仕様 true=頭部メタル false=溶接  メタルカラーの時true

        // 印刷に使用する地震の種類
        public ShortLoad printLwType;

        #region  クラス　パラメータ
        public ColumnDesign Clm;       //ISコンクリート品質
        public BaseStressData BsData;        //弾性応力  入力シートから値渡し
        public BraceSet BrDataXR;        //ブレース情報　+X  入力シートから値渡し
        public BraceSet BrDataXL;        //ブレース情報　-X  入力シートから値渡し
        public BraceSet BrDataYU;        //ブレース情報　+Y  入力シートから値渡し
        public BraceSet BrDataYD;        //ブレース情報　-Y  入力シートから値渡し

        public List<StressSetData> DStress;    // 変動
        public List<UStressSetData> UStress;    // 終局
        
        public SteelDB StDB;             // 鋼材のタイプ別に保持する
        public TelriLixDB BpDB;            // 構造検討の単体ベースプレート情報

        //7枚の曲線リスト
        public List<VECTOR2F> BpCurveLX;
        /// <summary>
        /// Bp lists belong to the base plate and Cn lists to the column material, each with L, S
        /// and U curves per X and Y axis, twelve lists in all; nothing in this class adds points,
        /// they are only copied, cleared and logged.
        /// </summary>
        public List<VECTOR2F> BpCurveSX;
        public List<VECTOR2F> BpCurveUX;
        public List<VECTOR2F> BpCurveLY;
        public List<VECTOR2F> BpCurveSY;
        public List<VECTOR2F> BpCurveUY;
        public List<VECTOR2F> CnCurveLX;
        public List<VECTOR2F> CnCurveSX;
        public List<VECTOR2F> CnCurveUX;
        public List<VECTOR2F> CnCurveLY;
        public List<VECTOR2F> CnCurveSY;
        public List<VECTOR2F> CnCurveUY;

        #endregion

        // コンストラクタ
        public ISData()
        {
            this.Index = 0;
            this.IsSaveflag = true;//デフォルトは印刷する

            this.HasBrace = false; // デフォルトはブレースなし
            this.IsHingeType = false; // ベースプレート下端の形 TRUE  = ヒンジ

            printLwType = ShortLoad.Eearth;   //印刷する地震の種類　初期値

            // Every nested object is allocated here, so Copy, Clear, readXml and writeXml can call
            // into them without null checks.
            Clm = new ColumnDesign();        //ISコンクリート品質
            StDB = new SteelDB();            // 鋼材のタイプ別に保持する
            BpDB = new TelriLixDB();           // construction ベースプレート構造検討　リスト
            
            BsData = new BaseStressData();         //弾性応力  入力シートから値渡し
            BrDataXR = new BraceSet();          //ブレース情報　+X 入力シートから値渡し
            BrDataXL = new BraceSet();          //ブレース情報　-X 入力シートから値渡し
            BrDataYU = new BraceSet();          //ブレース情報　+Y 入力シートから値渡し
            BrDataYD = new BraceSet();          //ブレース情報　-Y 入力シートから値渡し

            DStress = new List<StressSetData>();  //ブレース付変動  決定ケースからみた　構造検討
            UStress = new List<UStressSetData>();   //ブレース付終局　決定ケースからみた　構造検討

            //7枚曲線の初期化
            //柱脚7段階曲線AL版
            BpCurveLX = new List<VECTOR2F>();
            BpCurveSX = new List<VECTOR2F>();
            BpCurveUX = new List<VECTOR2F>();
            BpCurveLY = new List<VECTOR2F>();
            BpCurveSY = new List<VECTOR2F>();
            BpCurveUY = new List<VECTOR2F>();
            CnCurveLX = new List<VECTOR2F>();
            CnCurveSX = new List<VECTOR2F>();
            CnCurveUX = new List<VECTOR2F>();
            CnCurveLY = new List<VECTOR2F>();
            CnCurveSY = new List<VECTOR2F>();
            CnCurveUY = new List<VECTOR2F>();
        }
        // コピーコンストラクタ
        public void Copy(ISData Data)
        {
            // Overwrites this instance in place from Data instead of building a new one; a null
            // Data throws NullReferenceException at the first field access.
            this.Index = Data.Index;
            this.IsSaveflag = Data.IsSaveflag;
            this.HasBrace = Data.HasBrace;
            this.IsHingeType = Data.IsHingeType;
            this.printLwType = Data.printLwType;

            // Nested objects copy through their own Copy methods, so how deep each copy goes is
            // decided by those classes.
            Clm.Copy(Data.Clm);     //ISコンクリート品質
            StDB.Copy(Data.StDB);   // 鋼材のタイプ別に保持する
            BpDB.Copy(Data.BpDB);   // construction ベースプレート構造検討　リスト

            BsData.Copy(Data.BsData);      //弾性応力  入力シートから値渡し
            BrDataXR.Copy(Data.BrDataXR);  //ブレース情報　+X  入力シートから値渡し
            BrDataXL.Copy(Data.BrDataXL);  //ブレース情報　-X  入力シートから値渡し
            BrDataYU.Copy(Data.BrDataYU);  //ブレース情報　+Y  入力シートから値渡し
            BrDataYD.Copy(Data.BrDataYD);   //ブレース情報　-Y  入力シートから値渡し

            //決定用リスト生成
            DStress.Clear();
            // Each target list is cleared and refilled with the source's elements, so the two
            // ISData objects keep separate lists; when the element types are classes, the element
            // objects themselves are shared.
            DStress.AddRange(Data.DStress);      //ブレース付変動  決定ケースからみた　
            UStress.Clear();
            UStress.AddRange(Data.UStress); //ブレース付終局　決定ケースからみた　

            //柱脚構造体
            BpCurveLX.Clear();
            BpCurveLX.AddRange(Data.BpCurveLX);
            BpCurveSX.Clear();
            BpCurveSX.AddRange(Data.BpCurveSX);
            BpCurveUX.Clear();
            BpCurveUX.AddRange(Data.BpCurveUX);
            BpCurveLY.Clear();
            BpCurveLY.AddRange(Data.BpCurveLY);
            BpCurveSY.Clear();
            BpCurveSY.AddRange(Data.BpCurveSY);
            BpCurveUY.Clear();
            BpCurveUY.AddRange(Data.BpCurveUY);

            //柱材7段階曲線AL版
            CnCurveLX.Clear();
            CnCurveLX.AddRange(Data.CnCurveLX);
            CnCurveSX.Clear();
            CnCurveSX.AddRange(Data.CnCurveSX);
            CnCurveUX.Clear();
            CnCurveUX.AddRange(Data.CnCurveUX);
            CnCurveLY.Clear();
            CnCurveLY.AddRange(Data.CnCurveLY);
            CnCurveSY.Clear();
            CnCurveSY.AddRange(Data.CnCurveSY);
            CnCurveUY.Clear();
            CnCurveUY.AddRange(Data.CnCurveUY);
        }

        // クラス内データのクリア
        public void Clear()
        {
            // データ初期化

            this.Index = 0;
            // Clear restores the constructor defaults but keeps the existing nested instances,
            // resetting them through defaultValue or Clear instead of allocating new ones.
            this.IsSaveflag = true;//デフォルトは印刷する

            this.HasBrace = false; // デフォルトはブレースなし
            this.IsHingeType = false; // ベースプレート下端の形 TRUE  = ヒンジ

            this.printLwType = ShortLoad.Eearth;   //印刷する地震の種類　初期値

            Clm.defaultValue();     //ISコンクリート品質
            StDB.Clear();           // 鋼材のタイプ別に保持する
            BpDB.defaultValue();    // construction ベースプレート構造検討　リスト

            BsData.defaultValue();        //弾性応力  入力シートから値渡し
            BrDataXR.defaultValue();      //ブレース情報　+X  入力シートから値渡し
            BrDataXL.defaultValue();      //ブレース情報　-X  入力シートから値渡し
            BrDataYU.defaultValue();      //ブレース情報　+Y  入力シートから値渡し
            BrDataYD.defaultValue();      //ブレース情報　-Y  入力シートから値渡し

            //決定用リスト生成
            DStress.Clear();  //ブレース付変動  決定ケースからみた　
            UStress.Clear();      //ブレース付終局　決定ケースからみた　

            //柱脚構造体
            BpCurveLX.Clear();
            BpCurveSX.Clear();
            BpCurveUX.Clear();
            BpCurveLY.Clear();
            BpCurveSY.Clear();
            BpCurveUY.Clear();

            //柱材7段階曲線AL版
            CnCurveLX.Clear();
            CnCurveSX.Clear();
            CnCurveUX.Clear();
            CnCurveLY.Clear();
            CnCurveSY.Clear();
            CnCurveUY.Clear();
        }



        // XMLから各シートのデータを読み込む
        public int readXml(XElement doc)
        {
            // Returns -1 for a null element and 0 otherwise; nothing else in the method reports
            // failure.
            if (doc == null)
            {
                return -1;
            }
            // The sheet index comes from whichever attribute is first, whatever its name; with no
            // attributes Index keeps its previous value.
            XAttribute xatr = doc.FirstAttribute;
            if (xatr != null)
            {
                this.Index = utl.TryConvertToInt32(xatr.Value); //シートindex
            }
            // IsSaveflag is not stored in the XML, so every load marks the sheet to be saved and
            // printed.
            this.IsSaveflag = true;//デフォルトは印刷する

            //========================================
            //  ブレース情報
            //========================================

            XElement xb = doc.Descendants("Brace").FirstOrDefault();
            // Descendants searches at any depth and takes the first Brace element; if there is
            // none, HasBrace keeps its previous value, so reloading into a used object keeps the
            // old flag unless Clear ran first.
            if (xb != null)
            {
                this.HasBrace = utl.ConvertInt32ToBoolean(xb.Value); // ブレースの種別
            }
            XElement xh = doc.Descendants("Hinge").FirstOrDefault();
            if (xh != null)
            {
                this.IsHingeType = utl.ConvertInt32ToBoolean(xh.Value); //柱脚形状
            }

            // Clm must be read before the H-section check below, because that check uses the
            // Clm.SteelType from this load.
            Clm.readXml(doc);

            // データ変換
            if (!ISbAppEx.IsHsection(Clm.SteelType))
            {
                // A brace is kept only for H-section columns: a sheet whose Brace value converts
                // to true but whose column is not an H-section loads with HasBrace false.
                HasBrace = false;
            }

            //===================================================
            // 弾性解析データ
            //===================================================
            BsData.readXml(doc);

            //===================================================
            // ブレース情報
            //===================================================
            BrDataXR.readXml(doc, "X 右");
            // All four brace sets are read even when HasBrace is false; writeXml passes the same
            // direction label strings, so the labels must be changed in both places together.
            BrDataXL.readXml(doc, "X 左");
            BrDataYU.readXml(doc, "Y 上");
            BrDataYD.readXml(doc, "Y 下");

            return 0;
        }

      ///<summary>
      ///XMLに書く
      ///【UTF-8】で書く
      ///</summary>
        public int writeXml(XElement doc , CommonDesign Cmd)
        {
            // Returns -1 for a null element and 0 otherwise.
            if (doc == null)
            {
                return -1;
            }

            XElement xb = new XElement("Brace",
                                utl.ConvertBooleanToInt32Text(HasBrace)); // ブレースの種別
            // Brace and Hinge are added as children of doc, where the Descendants lookup in
            // readXml finds them.
            doc.Add(xb);

            XElement xh = new XElement("Hinge",
                                utl.ConvertBooleanToInt32Text(IsHingeType));//柱脚形状
            doc.Add(xh);

            // Column data and elastic stress are written every time, after the two flags.
            Clm.writeXml(doc);
            BsData.writeXml(doc);

            
            // Cmd is used only inside this branch, so it may be null when HasBrace is false but
            // not when it is true; its brace set data is written before the four direction sets.
            if (HasBrace)
            {   //ブレースの指定しない場合はブレースの各セットデータは不要なので
                //集合接合部のDB会社コードは記入しない  会社ブレース情報　会社集合接合部情報
               Cmd.writeXmlBraceSetData(doc);
                BrDataXR.writeXml(doc , "X 右");
                BrDataXL.writeXml(doc, "X 左");
                BrDataYU.writeXml(doc, "Y 上");
                BrDataYD.writeXml(doc, "Y 下");
            }

            return 0;
        }



      //デバッグログtxt書き出し
      public void dataSetLog()
      {
          
          // Writes each value as a labelled debug line in a fixed order: sheet and column data,
          // elastic stress, other inputs, brace sets, checked stresses, then curves.
          log.debugWriteLine<int>("シートindex",Index);
          log.debugWriteLine<bool>("シート削除 true:保存印刷する false:しない", IsSaveflag);
          log.debugWriteLine<string>("柱記号", Clm.Cname);//ISコンクリート品質
          log.debugWriteLine<string>("コメント（軸名：X）", Clm.CommentX);//ISコンクリート品質
          log.debugWriteLine<string>("コメント（軸名：Y）", Clm.CommentY);//ISコンクリート品質
          log.debugWriteLine<Column>("柱タイプ", Clm.SteelType);//ISコンクリート品質
          log.debugWriteLine<double>("コンクリート強度", Clm.Mcon);//ISコンクリート品質
          log.debugWriteLine<string>("鋼種", Clm.McstName);//ISコンクリート品質
          log.debugWriteLine<double>("鋼材F値", Clm.McstF);//ISコンクリート品質
          log.debugWriteLine<string>("断面サイズ文字列（□-200x200x9）", Clm.Ctitle);//ISコンクリート品質
          // These three lines, and the two after the base plate name, log fixed text instead of a
          // field value.
          log.debugWriteLine<string>("柱（角形鋼管）：KozaiData.cs","これは必要かな？");
          log.debugWriteLine<string>("柱（円形鋼管）：KozaiData.cs","これは必要かな？");
          log.debugWriteLine<string>("柱（H形鋼）：KozaiData.cs","これは必要かな？");
          log.debugWriteLine<string>("柱脚製品名称", Clm.BpName);//ISコンクリート品質
          // Both eccentricity lines share one label, so X and Y are told apart only by order:
          // CenterX first, then CenterY.
          log.debugWriteLine<double>("柱心の偏心距離（ベースプレート心からの柱心の移動距離）", Clm.CenterX);//ISコンクリート品質
          log.debugWriteLine<double>("柱心の偏心距離（ベースプレート心からの柱心の移動距離）", Clm.CenterY);//ISコンクリート品質
          log.debugWriteLine<double>("地中ばりフェースまでの距離", Clm.BpLen);//ISコンクリート品質
          log.debugWriteLine<string>("柱脚構造体:DB2_BasePlate","これは必要かな？");
          log.debugWriteLine<string>("柱脚構造体:DB3_BasePlate","これは必要かな？");
          
          //弾性応力核
          BaseStressDataLog(BsData);
          // BaseStressDataLog writes the identity fields of BsData and this importLog overload
          // writes its stress components, so together they cover both parts.
          importLog(BsData);//弾性応力結果
          
          //===================================================
          // その他入力データ
          //===================================================
          log.debugWriteLine<bool>("true = ブレース有, false = ブレース無し", HasBrace);//ブレース有true　無し　false
          log.debugWriteLine<double>("コンクリートスラブ高さ:hs", Clm.SlabHs);//コンクリートスラブ高さ
          log.debugWriteLine<double>("レベルモルタル", Clm.Mortar);//レベルモルタル
          
          //===================================================
          // ブレースセット
          //===================================================
          BraceSetLog(BrDataXR);
          BraceSetLog(BrDataXL);
          BraceSetLog(BrDataYU);
          BraceSetLog(BrDataYD);
          
          //検定済変動
          foreach (var steress in DStress)
	       {
		       // Each checked variable stress entry logs twelve lines in this order; an empty list
		       // logs nothing.
		       log.debugWriteLine<string>("Type" , steress.Type);
        	  log.debugWriteLine<string>("Name" , steress.Name);
        	  log.debugWriteLine<string>("Name2" , steress.Name2);
        	  log.debugWriteLine<uint>("flag" , steress.flag);
        	  log.debugWriteLine<double>("Ni" , steress.Ni);
        	  log.debugWriteLine<double>("Mxi" , steress.Mxi);
        	  log.debugWriteLine<double>("Qxi" , steress.Qxi);
        	  log.debugWriteLine<double>("Myi" , steress.Myi);
        	  log.debugWriteLine<double>("Qyi" , steress.Qyi);
        	  log.debugWriteLine<double>("BrN" , steress.BrN);
        	  log.debugWriteLine<double>("thetaV" , steress.thetaV);
        	  log.debugWriteLine<double>("thetaH" , steress.thetaH);
	       }

          //検定済終局
          UStressLog(UStress);
          //========================================
          //  バウンダリ曲線
          //========================================
          //柱脚B=ベースプレートC=柱材N C=7=コンクリート

          log.debugWriteLine<string>("柱脚","X方向");
          // Points are logged with no heading between the L, S and U lists, so a reader can split
          // them only by counting points; an empty curve adds no lines.
          BpCurveLog(BpCurveLX);
          BpCurveLog(BpCurveSX);
          BpCurveLog(BpCurveUX);
          log.debugWriteLine<string>("柱脚","Y方向");
          BpCurveLog(BpCurveLY);
          BpCurveLog(BpCurveSY);
          BpCurveLog(BpCurveUY);
          //柱体
          log.debugWriteLine<string>("柱材","X方向");
          // Column curves reuse BpCurveLog because it only prints x:y pairs, whichever part the
          // curve belongs to.
          BpCurveLog(CnCurveLX);
          BpCurveLog(CnCurveSX);
          BpCurveLog(CnCurveUX);
          log.debugWriteLine<string>("柱材","Y方向");
          BpCurveLog(CnCurveLY);
          BpCurveLog(CnCurveSY);
          BpCurveLog(CnCurveUY);
      }

      private  void RectangleLog(System.Drawing.Rectangle rec)
      {
          // Formats as x:y:width:height; for example, a rectangle at (10, 20) sized 30 by 40 logs
          // 10:20:30:40.
          string str = rec.X.ToString() + ":" + rec.Y.ToString() + ":" + rec.Width.ToString() + ":" + rec.Height.ToString();
          log.debugWriteLine<string>("Rectangle[x,y,width,height]" , str);
      }

        private  void UStressLog(List<UStressSetData>  USData)
        {
			foreach (var steress in USData)
	       {
		       // Each entry follows the same layout as the variable loop in dataSetLog, but with
		       // the ultimate fields N, Mu, Mpc, αMpc, Q, Qu and the Qbop, Qrub and Qslab
		       // components.
		       log.debugWriteLine<string>("Type" , steress.Type);
        	  log.debugWriteLine<string>("ケース" , steress.Name);
        	  log.debugWriteLine<string>("加力方向(ケースγ倍)" , steress.Name2);
        	  log.debugWriteLine<uint>("判定" , steress.flag);
        	  log.debugWriteLine<double>("N" , steress.N);
        	  log.debugWriteLine<double>("Mu" , steress.Mu);
        	  log.debugWriteLine<double>("Mpc" , steress.Mpc);
        	  log.debugWriteLine<double>("αMpc" , steress.aMpc);
        	  log.debugWriteLine<double>("ABS(Q)" , steress.Q);
        	  log.debugWriteLine<double>("Qu" , steress.Qu);
        	  log.debugWriteLine<double>("BOP" , steress.Qbop);
        	  log.debugWriteLine<double>("摩擦" , steress.Qrub);
        	  log.debugWriteLine<double>("スラブ" , steress.Qslab);

	       }
        }
        
        private  void BpCurveLog( List<VECTOR2F> CurveAL)
        {
            foreach (var v2f in CurveAL)
	       {
                VECTOR2FLog(v2f);
	       }

        }

        private  void VECTOR2FLog(VECTOR2F v)
        {
            // Each point becomes one line under the label [x,y]; for example, x=1.5, y=-2 logs
            // 1.5:-2, using the current culture's number format.
            string str = v.x.ToString() + ":" + v.y.ToString();
            log.debugWriteLine<string>("[x,y]",str);
        }

        private  void VECTOR2Log(VECTOR2 v)
        {
            string str = v.x.ToString() + ":" + v.y.ToString();
            log.debugWriteLine<string>("[x,y]",str);
            
        }

        private  void plotStyleTagLog(plotStyleTag Pst)
        {
            // A null style is skipped without logging instead of throwing.
            if (Pst == null) return;
            log.debugWriteLine<string>("Name" , Pst.Name);
            log.debugWriteLine<System.Drawing.Color>("border" , Pst.border);
            log.debugWriteLine<System.Drawing.Color>("fill" , Pst.fill);
            log.debugWriteLine<int>("width" , Pst.width);
            log.debugWriteLine<int>("linestyle" , Pst.linestyle);
            log.debugWriteLine<int>("markid" , Pst.markid);
            // PLS_MARK logs fixed text, not a field.
            log.debugWriteLine<string>("PLS_MARK" , "未使用");
            log.debugWriteLine<float>("marksize" , Pst.marksize);
        }
        

        //弾性応力結果用
        private  void BaseStressDataLog(BaseStressData BsData)
        {
            log.debugWriteLine<int>("CaxisX" , BsData.CaxisX);
            log.debugWriteLine<int>("CaxisY" , BsData.CaxisY);
            log.debugWriteLine<string>("CommentX" , BsData.CommentX);
            log.debugWriteLine<string>("CommentY" , BsData.CommentY);
            log.debugWriteLine<string>("柱符号名" , BsData.Cname);
            log.debugWriteLine<double>("コンクリート強度" , BsData.Mcon);
            log.debugWriteLine<string>("柱の鉄骨材質" , BsData.McstName);
            log.debugWriteLine<string>("csvインポート用" , BsData.McstNameCsv);
            log.debugWriteLine<double>("McstF" , BsData.McstF);
            log.debugWriteLine<string>("柱断面サイズ" , BsData.CSize);
            log.debugWriteLine<string>("Ctitle" , BsData.Ctitle);
            log.debugWriteLine<string>("製品記号" , BsData.BpName);
            log.debugWriteLine<double>("CenterX" , BsData.CenterX);
            log.debugWriteLine<double>("CenterY" , BsData.CenterY);
            log.debugWriteLine<double>("BpLen" , BsData.BpLen);
        }

        //ブレースセット
        private  void BraceSetLog(BraceSet Brs)
        {
            // Logs the four scalar settings of the set, then the per-case brace stresses through
            // braceLog.
            log.debugWriteLine<double>("平面割増係数 δ" , Brs.delta);
            log.debugWriteLine<double>("ベースプレート心までの距離 L1" , Brs.L1);
            log.debugWriteLine<double>("高さ方向の偏心寸法 h" , Brs.h);
            log.debugWriteLine<double>("鉛直方向角度(度) thetaV" , Brs.thetaV);
            braceLog(Brs);
        }

        //　ブレース詳細
        private  void braceLog(BraceSet Brs)
        {
            // Sixteen brace cases, each passed with its label to the BraceData overload of
            // importLog.
            importLog(Brs.brLLX, "BRLLx");
            importLog(Brs.brLLY, "BRLLy");
            importLog(Brs.brEXL, "BREXL");
            importLog(Brs.brEXR, "BREXR");
            importLog(Brs.brEYL, "BREYL");
            importLog(Brs.brEYR, "BREYR");
            importLog(Brs.brWXL, "BRWXL");
            importLog(Brs.brWXR, "BRWXR");
            importLog(Brs.brWYL, "BRWYL");
            importLog(Brs.brWYR, "BRWYR");
            importLog(Brs.brLSX, "BRLSx");
            importLog(Brs.brLSY, "BRLSy");
            importLog(Brs.brUXL, "BRUXL");
            importLog(Brs.brUXR, "BRUXR");
            importLog(Brs.brUYL, "BRUYL");
            importLog(Brs.brUYR, "BRUYR");
        }

        //ベースの弾性応力
        private  void importLog(BaseStressData BsData)
        {
            // BPLL puts the X and Y entries on one line, alternating X then Y for each of Ni, Mxi,
            // Qxi, Myi and Qyi, which gives ten values.
            log.debugWriteLine<double>("BPLL",
                BsData.BPLLX.Ni,
                BsData.BPLLY.Ni,
                BsData.BPLLX.Mxi,
                BsData.BPLLY.Mxi,
                BsData.BPLLX.Qxi,
                BsData.BPLLY.Qxi,
                BsData.BPLLX.Myi,
                BsData.BPLLY.Myi,
                BsData.BPLLX.Qyi,
                BsData.BPLLY.Qyi);
            // Each directional case logs its five components in the order Ni, Mxi, Qxi, Myi, Qyi.
            log.debugWriteLine<double>("BPEXL",
                BsData.BPEXL.Ni,
                BsData.BPEXL.Mxi,
                BsData.BPEXL.Qxi,
                BsData.BPEXL.Myi,
                BsData.BPEXL.Qyi);
            log.debugWriteLine<double>("BPEXR",
                BsData.BPEXR.Ni,
                BsData.BPEXR.Mxi,
                BsData.BPEXR.Qxi,
                BsData.BPEXR.Myi,
                BsData.BPEXR.Qyi);
            log.debugWriteLine<double>("BPEYL",
                BsData.BPEYL.Ni,
                BsData.BPEYL.Mxi,
                BsData.BPEYL.Qxi,
                BsData.BPEYL.Myi,
                BsData.BPEYL.Qyi);
            log.debugWriteLine<double>("BPEYR",
                BsData.BPEYR.Ni,
                BsData.BPEYR.Mxi,
                BsData.BPEYR.Qxi,
                BsData.BPEYR.Myi,
                BsData.BPEYR.Qyi);
            log.debugWriteLine<double>("BPWXL",
                BsData.BPWXL.Ni,
                BsData.BPWXL.Mxi,
                BsData.BPWXL.Qxi,
                BsData.BPWXL.Myi,
                BsData.BPWXL.Qyi);
            log.debugWriteLine<double>("BPWXR",
                BsData.BPWXR.Ni,
                BsData.BPWXR.Mxi,
                BsData.BPWXR.Qxi,
                BsData.BPWXR.Myi,
                BsData.BPWXR.Qyi);
            log.debugWriteLine<double>("BPWYL",
                BsData.BPWYL.Ni,
                BsData.BPWYL.Mxi,
                BsData.BPWYL.Qxi,
                BsData.BPWYL.Myi,
                BsData.BPWYL.Qyi);
            log.debugWriteLine<double>("BPWYR",
                BsData.BPWYR.Ni,
                BsData.BPWYR.Mxi,
                BsData.BPWYR.Qxi,
                BsData.BPWYR.Myi,
                BsData.BPWYR.Qyi);
            // BPLS logs six values, laid out differently from BPLL: Ni of X and Y, then Mxi and
            // Qxi from X, then Myi and Qyi from Y.
            log.debugWriteLine<double>("BPLS",
                BsData.BPLSX.Ni,
                BsData.BPLSY.Ni,
                BsData.BPLSX.Mxi,
                BsData.BPLSX.Qxi,
                BsData.BPLSY.Myi,
                BsData.BPLSY.Qyi);
            log.debugWriteLine<double>("BPUXL",
                BsData.BPUXL.Ni,
                BsData.BPUXL.Mxi,
                BsData.BPUXL.Qxi,
                BsData.BPUXL.Myi,
                BsData.BPUXL.Qyi);
            log.debugWriteLine<double>("BPUXR",
                BsData.BPUXR.Ni,
                BsData.BPUXR.Mxi,
                BsData.BPUXR.Qxi,
                BsData.BPUXR.Myi,
                BsData.BPUXR.Qyi);
            log.debugWriteLine<double>("BPUYL",
                BsData.BPUYL.Ni,
                BsData.BPUYL.Mxi,
                BsData.BPUYL.Qxi,
                BsData.BPUYL.Myi,
                BsData.BPUYL.Qyi);
            log.debugWriteLine<double>("BPUYR",
                BsData.BPUYR.Ni,
                BsData.BPUYR.Mxi,
                BsData.BPUYR.Qxi,
                BsData.BPUYR.Myi,
                BsData.BPUYR.Qyi);
        }
        
        //ブレースの弾性応力
        private  void importLog(BraceData b, string Brace)
        {
            // One line per brace with eleven values under the given label: the five stress
            // components, then BrN, the two angles, the two L1 distances and zh.
            log.debugWriteLine<double>
                (Brace,
                b.Ni, b.Mxi, b.Qxi, b.Myi, b.Qyi, 
                b.BrN, b.thetaV, b.thetaH, b.L1YtoLR, b.L1XtoUD, b.zh);
        }
  


  }


}
