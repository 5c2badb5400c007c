/*
 * Holds the data for one sheet: flags, column and steel data, base plate data, base stress data,
 * four brace sets (one per direction), two stress case lists and twelve curve point lists. Copy
 * and Clear change the existing nested objects and lists in place and never replace the
 * references. readXml and writeXml move part of this state through an XElement: the flags, column
 * data, base stress data and brace sets, but not the stress lists or curves. dataSetLog writes the
 * whole state through Log.debugWriteLine, using one private helper per nested type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using Microsoft.VisualBasic;

namespace VALVONEX
{
    public class ISData
    {
        /// <summary>
        /// シートINDEX番号
        /// </summary>
        public int Index = 0;            
        /// <summary>
        /// true:保存印刷する false:しない
        /// </summary>
        public bool IsSaveflag = true;
        /// <summary>
        /// 突起有
        /// </summary>
        public bool HasBrace = false;
        /// <summary>
        /// ヒンジ形式
        /// </summary>
        public bool IsHingeType = false;
        /// <summary>
        /// 素地鋼材か塗装品か
        /// </summary>
        public ShortLoad printLwType = ShortLoad.Eearth;
        /// <summary>
        /// 柱DATA
        /// </summary>
        public ColumnDesign Clm = new ColumnDesign();
        /// <summary>
        /// 鋼材データ
        /// </summary>
        public SteelDB StDB = new SteelDB();
        /// <summary>
        /// ベースプレートデータ
        /// </summary>
        public TelriLixDB BpDB = new TelriLixDB();
        /// <summary>
        /// BaseStressData
        /// </summary>
        public BaseStressData BsData = new BaseStressData();
        /// <summary>
        /// X 右
        /// </summary>
        public BraceSet BrDataXR = new BraceSet();
        /// <summary>
        /// X 左
        /// </summary>
        public BraceSet BrDataXL = new BraceSet();
        /// <summary>
        /// Y 上
        /// </summary>
        public BraceSet BrDataYU = new BraceSet();
        /// <summary>
        /// Y 下
        /// </summary>
        public BraceSet BrDataYD = new BraceSet();
        /// <summary>
        /// 現場共住常加力
        /// </summary>
        public List<StressSetData> DStress = new List<StressSetData>();
        /// <summary>
        /// 現場共住鉛直地震時
        /// </summary>
        public List<UStressSetData> UStress = new List<UStressSetData>();
        /// <summary>
        /// 柱脚曲線アンカーボルト
        /// </summary>
        public List<VECTOR2F> BpCurveLX = new List<VECTOR2F>();
        /// <summary>
        /// Together with BpCurveLX, these fields form three point lists for the X axis and three
        /// for the Y axis. dataSetLog prints them in that grouping, X before Y.
        /// </summary>
        public List<VECTOR2F> BpCurveSX = new List<VECTOR2F>();
        public List<VECTOR2F> BpCurveUX = new List<VECTOR2F>();
        public List<VECTOR2F> BpCurveLY = new List<VECTOR2F>();
        public List<VECTOR2F> BpCurveSY = new List<VECTOR2F>();
        public List<VECTOR2F> BpCurveUY = new List<VECTOR2F>();
        /// <summary>
        /// 柱脚曲線柱材
        /// </summary>
        public List<VECTOR2F> CnCurveLX = new List<VECTOR2F>();
        /// <summary>
        /// These mirror the BpCurve lists, with three per axis, and dataSetLog prints them under a
        /// separate group heading.
        /// </summary>
        public List<VECTOR2F> CnCurveSX = new List<VECTOR2F>();
        public List<VECTOR2F> CnCurveUX = new List<VECTOR2F>();
        public List<VECTOR2F> CnCurveLY = new List<VECTOR2F>();
        public List<VECTOR2F> CnCurveSY = new List<VECTOR2F>();
        public List<VECTOR2F> CnCurveUY = new List<VECTOR2F>();

        /// <summary>
        /// Construction relies only on the field initializers. Each nested object and list starts
        /// as a fresh instance, Index starts at 0, IsSaveflag at true, and HasBrace and IsHingeType
        /// at false.
        /// </summary>
        public ISData()
        {
        }

        /// <summary>
        /// Copies another sheet into this one without replacing any reference. Nested objects take
        /// their values through their own Copy methods. Each list is cleared and then refilled with
        /// the source's elements, so this object's lists stay separate List instances from the
        /// source's lists. Data must not be null, or reading Data.Index throws
        /// NullReferenceException.
        /// </summary>
        public void Copy(ISData Data)
        {
            Index = Data.Index;
            IsSaveflag = Data.IsSaveflag;      //シート削除
            HasBrace = Data.HasBrace;          //突起有
            IsHingeType = Data.IsHingeType;     //ヒンジタイプ
            printLwType = Data.printLwType;     //素地調整・塗装
            Clm.Copy(Data.Clm);
            StDB.Copy(Data.StDB);
            BpDB.Copy(Data.BpDB);
            BsData.Copy(Data.BsData);
            BrDataXR.Copy(Data.BrDataXR);
            BrDataXL.Copy(Data.BrDataXL);
            BrDataYU.Copy(Data.BrDataYU);
            BrDataYD.Copy(Data.BrDataYD);
            // Clearing before AddRange leaves exactly the source's elements. For example, a list
            // with 3 old entries copied from a source with 2 ends with 2 entries, not 5.
            DStress.Clear(); DStress.AddRange(Data.DStress);
            UStress.Clear(); UStress.AddRange(Data.UStress);
            BpCurveLX.Clear(); BpCurveLX.AddRange(Data.BpCurveLX);
            BpCurveSX.Clear(); BpCurveSX.AddRange(Data.BpCurveSX);
            BpCurveUX.Clear(); BpCurveUX.AddRange(Data.BpCurveUX);
            BpCurveLY.Clear(); BpCurveLY.AddRange(Data.BpCurveLY);
            BpCurveSY.Clear(); BpCurveSY.AddRange(Data.BpCurveSY);
            BpCurveUY.Clear(); BpCurveUY.AddRange(Data.BpCurveUY);
            CnCurveLX.Clear(); CnCurveLX.AddRange(Data.CnCurveLX);
            CnCurveSX.Clear(); CnCurveSX.AddRange(Data.CnCurveSX);
            CnCurveUX.Clear(); CnCurveUX.AddRange(Data.CnCurveUX);
            CnCurveLY.Clear(); CnCurveLY.AddRange(Data.CnCurveLY);
            CnCurveSY.Clear(); CnCurveSY.AddRange(Data.CnCurveSY);
            CnCurveUY.Clear(); CnCurveUY.AddRange(Data.CnCurveUY);
        }

        /// <summary>
        /// Resets the scalar fields to the same values the field initializers give. Each nested
        /// object is reset in place through its own method (Clear for StDB, defaultValue for the
        /// rest), so any outside reference to those objects still points at the ones this sheet
        /// uses.
        /// </summary>
        public void Clear()
        {
            this.Index = 0;
            this.IsSaveflag = true;      //シート削除
            this.HasBrace = false;          //突起有
            this.IsHingeType = false;     //ヒンジタイプ
            this.printLwType = ShortLoad.Eearth;     //素地調整・塗装
            this.Clm.defaultValue();
            this.StDB.Clear();
            this.BpDB.defaultValue();
            this.BsData.defaultValue();
            this.BrDataXR.defaultValue();
            this.BrDataXL.defaultValue();
            this.BrDataYU.defaultValue();
            this.BrDataYD.defaultValue();
            this.DStress.Clear();
            this.UStress.Clear();
            this.BpCurveLX.Clear();
            this.BpCurveSX.Clear();
            this.BpCurveUX.Clear();
            this.BpCurveLY.Clear();
            this.BpCurveSY.Clear();
            this.BpCurveUY.Clear();
            this.CnCurveLX.Clear();
            this.CnCurveSX.Clear();
            this.CnCurveUX.Clear();
            this.CnCurveLY.Clear();
            this.CnCurveSY.Clear();
            this.CnCurveUY.Clear();
        }

        /// <summary>
        /// Resets only the four brace sets. Flags, column data, stress lists and curves are left as
        /// they are.
        /// </summary>
        public void BraceSetClear()
        {
            BrDataXR.defaultValue();
            BrDataXL.defaultValue();
            BrDataYU.defaultValue();
            BrDataYD.defaultValue();
        }

        /// <summary>
        /// Reads sheet fields from doc and returns 0, or returns -1 when doc is null. Only Index,
        /// the two flags, column data, base stress data and the four brace sets are read. The
        /// stress lists and curves keep whatever they held before the call.
        /// </summary>
        public int readXml(XElement doc)
        {
            if (doc == null)
                return -1;
            //---------------------------------
            //Attribute
            XAttribute xat = doc.FirstAttribute;
            // Index is taken from the first attribute of doc, whatever that attribute's name, and
            // converted by Utl.TryConvertToInt32. If doc has no attributes, Index keeps its
            // previous value.
            if (xat != null)
                Index = Utl.TryConvertToInt32(xat.Value);
            //---------------------------------
            //基礎柱脚・現場共住施工・共通データ
            this.IsSaveflag = true;
            //個々の柱脚設計タイプ
            if (doc.Descendants("Brace").FirstOrDefault() != null)
                this.HasBrace = (Utl.ConvertInt32ToBoolean(doc.Descendants("Brace").FirstOrDefault().Value));
            // Descendants searches the whole subtree, so the first Hinge element at any depth is
            // used, and the same holds for Brace above. When either element is missing, its flag
            // keeps its previous value instead of being reset. This matters when the object was
            // not cleared before reading.
            if (doc.Descendants("Hinge").FirstOrDefault() != null)
            {
                this.IsHingeType = (Utl.ConvertInt32ToBoolean(doc.Descendants("Hinge").FirstOrDefault().Value));
            }
            //柱データ
            Clm.readXml(doc);
            // This check must run after Clm.readXml because it depends on the SteelType just read.
            // If ISbAppEx.IsHsection rejects that type, HasBrace is forced to false even when the
            // Brace element set it to true.
            if (ISbAppEx.IsHsection(Clm.SteelType) == false)
                this.HasBrace = false;
            //柱脚応力データ
            BsData.readXml(doc);
            //BraceSet
            BrDataXR.readXml(doc, "X 右");
            // The four brace sets are read whether or not HasBrace ended up true. Each set is
            // found by the label passed in, and these labels are the same strings writeXml uses,
            // so each direction reads back into the matching set.
            BrDataXL.readXml(doc, "X 左");
            BrDataYU.readXml(doc, "Y 上");
            BrDataYD.readXml(doc, "Y 下");
            return 0;
        }

        /// <summary>
        /// Appends this sheet's elements to doc and returns 0, or returns -1 when doc is null. The
        /// flags are written as integer text through Utl.ConvertBooleanToInt32Text, which is the
        /// form readXml turns back into booleans with Utl.ConvertInt32ToBoolean. Index is not
        /// written by this method.
        /// </summary>
        public int writeXml(XElement doc, CommonDesign Cmd)
        {
            if (doc == null)
                return -1;
            //braceタイプ
            XElement node = new XElement("Brace", Utl.ConvertBooleanToInt32Text(HasBrace));
            doc.Add(node);
            //hingeタイプ
            node = new XElement("Hinge", Utl.ConvertBooleanToInt32Text(IsHingeType));
            doc.Add(node);
            //柱データ
            Clm.writeXml(doc);
            //BaseStressData
            BsData.writeXml(doc);
            //braceタイプ
            if (HasBrace)
            {
                // Cmd is used only on this branch, so a null Cmd causes no error when HasBrace is
                // false. The brace data from Cmd is written before the four per-direction sets.
                Cmd.writeXmlBraceSetData(doc);
                //BraceSet
                BrDataXR.writeXml(doc, "X 右");
                BrDataXL.writeXml(doc, "X 左");
                BrDataYU.writeXml(doc, "Y 上");
                BrDataYD.writeXml(doc, "Y 下");
            }
            return 0;
        }

        /// <summary>
        /// Writes the whole sheet to the debug log in a fixed order. The order is: sheet flags,
        /// column fields, base stress data, the brace flag and slab values, each brace set, the
        /// DStress entries, the UStress entries, and finally the curves, grouped by base plate and
        /// column with X before Y. Each call pairs a label with an array of one or more values.
        /// </summary>
        public void dataSetLog()
        {
            Log.debugWriteLine("シートindex", new int[] { Index });
            Log.debugWriteLine("シート削除 true:保存印刷する false:しない", new bool[] { IsSaveflag });
            Log.debugWriteLine("柱記号", new string[] { Clm.Cname });
            Log.debugWriteLine("コメント（軸名：X）", new string[] { Clm.CommentX });
            Log.debugWriteLine("コメント（軸名：Y）", new string[] { Clm.CommentY });
            Log.debugWriteLine("柱タイプ", new Column[] { Clm.SteelType });
            Log.debugWriteLine("コンクリート強度", new double[] { Clm.Mcon });
            Log.debugWriteLine("鋼種", new string[] { Clm.McstName });
            Log.debugWriteLine("鋼材F値", new double[] { Clm.McstF });
            Log.debugWriteLine("断面サイズ文字列（□-200x200x9）", new string[] { Clm.Ctitle });
            // These entries and the two DB ones below log a constant string, not a field value.
            Log.debugWriteLine("柱（角形鋼管）：KozaiData.cs", new string[] { "これは必要かな？" });
            Log.debugWriteLine("柱（円形鋼管）：KozaiData.cs", new string[] { "これは必要かな？" });
            Log.debugWriteLine("柱（H形鋼）：KozaiData.cs", new string[] { "これは必要かな？" });
            Log.debugWriteLine("柱脚製品名称", new string[] { Clm.BpName });
            // CenterX and CenterY are logged under the same label, so only their order tells them
            // apart, with X written first.
            Log.debugWriteLine("柱心の偏心距離（ベースプレート心からの柱心の移動距離）", new double[] { Clm.CenterX });
            Log.debugWriteLine("柱心の偏心距離（ベースプレート心からの柱心の移動距離）", new double[] { Clm.CenterY });
            Log.debugWriteLine("地中ばりフェースまでの距離", new double[] { Clm.BpLen });
            Log.debugWriteLine("柱脚構造体:DB2_BasePlate", new string[] { "これは必要かな？" });
            Log.debugWriteLine("柱脚構造体:DB3_BasePlate", new string[] { "これは必要かな？" });
            BaseStressDataLog(BsData);
            // The BaseStressData argument selects the importLog overload that prints the stress
            // cases. BaseStressDataLog above prints only the descriptive fields.
            importLog(BsData);
            Log.debugWriteLine("true = ブレース有, false = ブレース無し", new bool[] { HasBrace });
            Log.debugWriteLine("コンクリートスラブ高さ:hs", new double[] { Clm.SlabHs });
            Log.debugWriteLine("レベルモルタル", new double[] { Clm.Mortar });
            BraceSetLog(BrDataXR);
            BraceSetLog(BrDataXL);
            BraceSetLog(BrDataYU);
            BraceSetLog(BrDataYD);
            // Each DStress entry produces twelve separate label and value lines. An empty list
            // produces no output.
            foreach (StressSetData Srs in DStress) {
                Log.debugWriteLine("Type", new string[] { Srs.Type });
                Log.debugWriteLine("Name", new string[] { Srs.Name });
                Log.debugWriteLine("Name2", new string[] { Srs.Name2 });
                Log.debugWriteLine("flag", new uint[] { Srs.flag });
                Log.debugWriteLine("Ni", new double[] { Srs.Ni });
                Log.debugWriteLine("Mxi", new double[] { Srs.Mxi });
                Log.debugWriteLine("Qxi", new double[] { Srs.Qxi });
                Log.debugWriteLine("Myi", new double[] { Srs.Myi });
                Log.debugWriteLine("Qyi", new double[] { Srs.Qyi });
                Log.debugWriteLine("BrN", new double[] { Srs.BrN });
                Log.debugWriteLine("thetaV", new double[] { Srs.thetaV });
                Log.debugWriteLine("thetaH", new double[] { Srs.thetaH });
            }
            UStressLog(UStress);
            // Curve points are printed with no curve name, so the lines under each heading can be
            // split into curves only by their counts. For example, if BpCurveLX has 2 points and
            // BpCurveSX has 3, the first five "[x,y]" lines after the X heading split 2 and 3.
            Log.debugWriteLine("柱脚", new string[] { "X方向" });
            BpCurveLog(BpCurveLX);
            BpCurveLog(BpCurveSX);
            BpCurveLog(BpCurveUX);
            Log.debugWriteLine("柱脚", new string[] { "Y方向" });
            BpCurveLog(BpCurveLY);
            BpCurveLog(BpCurveSY);
            BpCurveLog(BpCurveUY);
            Log.debugWriteLine("柱材", new string[] { "X方向" });
            // The column curves reuse BpCurveLog, since that helper accepts any list of VECTOR2F
            // points.
            BpCurveLog(CnCurveLX);
            BpCurveLog(CnCurveSX);
            BpCurveLog(CnCurveUX);
            Log.debugWriteLine("柱材", new string[] { "Y方向" });
            BpCurveLog(CnCurveLY);
            BpCurveLog(CnCurveSY);
            BpCurveLog(CnCurveUY);
        }

        /// <summary>
        /// Formats the rectangle as x:y:width:height. For example, a Rectangle(10, 20, 30, 40) is
        /// logged as "10:20:30:40".
        /// </summary>
        private void RectangleLog(Rectangle rec) {
            string sx = rec.X.ToString() + ":" + rec.Y.ToString() + ":" + rec.Width.ToString() + ":" + rec.Height.ToString();
            Log.debugWriteLine("Rectangle[x,y,width,height]",new string[]{sx});
        }
        /// <summary>
        /// Writes a block of thirteen lines for each entry. The line labelled ABS(Q) logs US.Q
        /// exactly as stored, with no absolute value taken here.
        /// </summary>
        private void UStressLog(List<UStressSetData> USData){
            foreach (UStressSetData US in USData)
            {
                Log.debugWriteLine("Type", new string[] { US.Type });
                Log.debugWriteLine("ケース", new string[] { US.Name });
                Log.debugWriteLine("加力方向(ケースγ倍)", new string[] { US.Name2 });
                Log.debugWriteLine("判定", new uint[] { US.flag });
                Log.debugWriteLine("N", new double[] { US.N });
                Log.debugWriteLine("Mu", new double[] { US.Mu });
                Log.debugWriteLine("Mpc", new double[] { US.Mpc });
                Log.debugWriteLine("αMpc", new double[] { US.aMpc });
                Log.debugWriteLine("ABS(Q)", new double[] { US.Q });
                Log.debugWriteLine("Qu", new double[] { US.Qu });
                Log.debugWriteLine("BOP", new double[] { US.Qbop });
                Log.debugWriteLine("摩擦", new double[] { US.Qrub });
                Log.debugWriteLine("スラブ", new double[] { US.Qslab });
            }
        }
        /// <summary>
        /// Writes one line per point, and nothing when the list is empty.
        /// </summary>
        private void BpCurveLog(List<VECTOR2F> CurveAL) {
            foreach (VECTOR2F f in CurveAL) {
                VECTOR2FLog(f);
            }
        }
        /// <summary>
        /// Formats the point as x:y using each component's default ToString, which follows the
        /// current culture. For example, x = 1.5 and y = 2 becomes "1.5:2" under a culture that
        /// uses a dot as the decimal separator.
        /// </summary>
        private void VECTOR2FLog(VECTOR2F v) {
            string sx = v.x.ToString() + ":" + v.y.ToString();
            Log.debugWriteLine("[x,y]",new string[]{sx});
        }
        /// <summary>
        /// Uses the same x:y format as VECTOR2FLog, but for a VECTOR2.
        /// </summary>
        private void VECTOR2Log(VECTOR2 v) {
            string sx = v.x.ToString() + ":" + v.y.ToString();
            Log.debugWriteLine("[x,y]", new string[] { sx });
        }
        /// <summary>
        /// Returns without logging anything when Pst is null. The PLS_MARK line logs a fixed string
        /// rather than a field value.
        /// </summary>
        private void plotStyleTagLog(plotStyleTag Pst){
            if (Pst == null) return;
            Log.debugWriteLine("Name", new string[] { Pst.Name });
            Log.debugWriteLine("border", new Color[] { Pst.border });
            Log.debugWriteLine("fill", new Color[] { Pst.fill });
            Log.debugWriteLine("width", new int[] { Pst.width });
            Log.debugWriteLine("linestyle", new int[] { Pst.linestyle });
            Log.debugWriteLine("markid", new int[] { Pst.markid });
            Log.debugWriteLine("PLS_MARK", new string[] { "未使用" });   //未使用
            Log.debugWriteLine("marksize", new float[] { Pst.marksize });
        }
        /// <summary>
        /// Logs only the identifying and descriptive fields. The per-case stress values are printed
        /// by importLog(BaseStressData).
        /// </summary>
        private void BaseStressDataLog(BaseStressData BsData) {
            Log.debugWriteLine("CaxisX", new int[] { BsData.CaxisX });
            Log.debugWriteLine("CaxisY", new int[] { BsData.CaxisY });
            Log.debugWriteLine("CommentX", new string[] { BsData.CommentX });
            Log.debugWriteLine("CommentY", new string[] { BsData.CommentY });
            Log.debugWriteLine("柱符号名", new string[] { BsData.Cname });
            Log.debugWriteLine("コンクリート強度", new double[] { BsData.Mcon });
            Log.debugWriteLine("柱の鉄骨材質", new string[] { BsData.McstName });
            Log.debugWriteLine("csvインポート用", new string[] { BsData.McstNameCsv });        //csvインポート用
            Log.debugWriteLine("McstF", new double[] { BsData.McstF });
            Log.debugWriteLine("柱断面サイズ", new string[] { BsData.CSize });
            Log.debugWriteLine("Ctitle", new string[] { BsData.Ctitle });
            Log.debugWriteLine("製品記号", new string[] { BsData.BpName });
            Log.debugWriteLine("CenterX", new double[] { BsData.CenterX });
            Log.debugWriteLine("CenterY", new double[] { BsData.CenterY });
            Log.debugWriteLine("BpLen", new double[] { BsData.BpLen });
        }
        /// <summary>
        /// Logs four scalar values, then the sixteen brace entries written by braceLog.
        /// </summary>
        private void BraceSetLog(BraceSet Brs) {
            Log.debugWriteLine("平面割増係数 δ", new double[] { Brs.delta });
            Log.debugWriteLine("ベースプレート心までの距離 L1", new double[] { Brs.L1 });
            Log.debugWriteLine("高さ方向の偏心寸法 h", new double[] { Brs.h });
            Log.debugWriteLine("鉛直方向角度(度) thetaV", new double[] { Brs.thetaV });
            braceLog(Brs);
        }
        /// <summary>
        /// Logs each of the sixteen BraceData members under a fixed label through
        /// importLog(BraceData, string). The label casing, such as BRLLx next to BREXL, is kept
        /// exactly as written.
        /// </summary>
        private void braceLog(BraceSet Brs) {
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
        /// <summary>
        /// Writes one line per stress case. Most lines hold five values in the order Ni, Mxi, Qxi,
        /// Myi, Qyi.
        /// </summary>
        private void importLog(BaseStressData BsData) {
            // BPLL interleaves the two axes for each quantity, giving ten values. For example, the
            // first two numbers are BPLLX.Ni followed by BPLLY.Ni.
            Log.debugWriteLine("BPLL",
                new double[]{
                    BsData.BPLLX.Ni,BsData.BPLLY.Ni
                    ,BsData.BPLLX.Mxi,BsData.BPLLY.Mxi
                    ,BsData.BPLLX.Qxi,BsData.BPLLY.Qxi
                    ,BsData.BPLLX.Myi,BsData.BPLLY.Myi
                    ,BsData.BPLLX.Qyi,BsData.BPLLY.Qyi});
            Log.debugWriteLine("BPEXL",
                new double[]{BsData.BPEXL.Ni,BsData.BPEXL.Mxi,BsData.BPEXL.Qxi,BsData.BPEXL.Myi,BsData.BPEXL.Qyi});
            Log.debugWriteLine("BPEXR",
                new double[]{BsData.BPEXR.Ni,BsData.BPEXR.Mxi,BsData.BPEXR.Qxi,BsData.BPEXR.Myi,BsData.BPEXR.Qyi});
            Log.debugWriteLine("BPEYL",
                new double[]{BsData.BPEYL.Ni,BsData.BPEYL.Mxi,BsData.BPEYL.Qxi,BsData.BPEYL.Myi,BsData.BPEYL.Qyi});
            Log.debugWriteLine("BPEYR",
                new double[]{BsData.BPEYR.Ni,BsData.BPEYR.Mxi,BsData.BPEYR.Qxi,BsData.BPEYR.Myi,BsData.BPEYR.Qyi});
            Log.debugWriteLine("BPWXL",
                new double[]{BsData.BPWXL.Ni,BsData.BPWXL.Mxi,BsData.BPWXL.Qxi,BsData.BPWXL.Myi,BsData.BPWXL.Qyi});
            Log.debugWriteLine("BPWXR",
                new double[]{BsData.BPWXR.Ni,BsData.BPWXR.Mxi,BsData.BPWXR.Qxi,BsData.BPWXR.Myi,BsData.BPWXR.Qyi});
            Log.debugWriteLine("BPWYL",
                new double[]{BsData.BPWYL.Ni,BsData.BPWYL.Mxi,BsData.BPWYL.Qxi,BsData.BPWYL.Myi,BsData.BPWYL.Qyi});
            Log.debugWriteLine("BPWYR",
                new double[]{BsData.BPWYR.Ni,BsData.BPWYR.Mxi,BsData.BPWYR.Qxi,BsData.BPWYR.Myi,BsData.BPWYR.Qyi});
            // BPLS holds six values: both Ni values first, then Mxi and Qxi taken only from the X
            // case, and Myi and Qyi taken only from the Y case.
            Log.debugWriteLine("BPLS",
                new double[]{
                    BsData.BPLSX.Ni,BsData.BPLSY.Ni
                    ,BsData.BPLSX.Mxi,BsData.BPLSX.Qxi
                    ,BsData.BPLSY.Myi,BsData.BPLSY.Qyi});
            Log.debugWriteLine("BPUXL",
                new double[]{BsData.BPUXL.Ni,BsData.BPUXL.Mxi,BsData.BPUXL.Qxi,BsData.BPUXL.Myi,BsData.BPUXL.Qyi});
            Log.debugWriteLine("BPUXR",
                new double[]{BsData.BPUXR.Ni,BsData.BPUXR.Mxi,BsData.BPUXR.Qxi,BsData.BPUXR.Myi,BsData.BPUXR.Qyi});
            Log.debugWriteLine("BPUYL",
                new double[]{BsData.BPUYL.Ni,BsData.BPUYL.Mxi,BsData.BPUYL.Qxi,BsData.BPUYL.Myi,BsData.BPUYL.Qyi});
            Log.debugWriteLine("BPUYR",
                new double[]{BsData.BPUYR.Ni,BsData.BPUYR.Mxi,BsData.BPUYR.Qxi,BsData.BPUYR.Myi,BsData.BPUYR.Qyi});
        }
        /// <summary>
        /// Writes eleven values in a fixed order under the label the caller supplies, so the label
        /// alone identifies which brace member the line belongs to.
        /// </summary>
        private void importLog(BraceData  b,string Brace) {
            Log.debugWriteLine(Brace,
                new double[]{
                    b.Ni,b.Mxi,b.Qxi
                    ,b.Myi,b.Qyi,b.BrN
                    ,b.thetaV,b.thetaH,b.L1YtoLR
                    ,b.L1XtoUD,b.zh});
        }
    }
}
