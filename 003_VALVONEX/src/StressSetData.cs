/*
 * Holds one load case's reaction values: the text labels Type, Name and Name2, a flag, the five
 * force components Ni, Mxi, Qxi, Myi and Qyi, and, for braces, a compression value with angle,
 * ratio and factor fields. Values enter from XML through getStressData, or from split text rows
 * through getBaseStress and getBraseStress. They leave through setStressData and several
 * tab-separated log strings. IsPeintLwType decides from Type and Name2 whether the case belongs in
 * output for a given ShortLoad selection.
 */
using System;
using System.Linq;
using System.Xml.Linq;  //[2020/11/05] ver.2.4.3

namespace VALVONEX
{
    public class StressSetData
    {
        /// <summary>応力種別(長期、短期W,Wc)</summary>
        public string Type;

        /// <summary>荷重ケース</summary>
        public string Name;

        /// <summary>地震荷重が含まれているか</summary>
        public string Name2;

        /// <summary>状態フラグ</summary>
        public uint flag;

        /// <summary>軸力</summary>
        public double Ni;

        /// <summary>Mx</summary>
        public double Mxi;

        /// <summary>Qy</summary>
        public double Qxi;

        /// <summary>My</summary>
        public double Myi;

        /// <summary>Qx</summary>
        public double Qyi;

        //--------------------------------------

        /// <summary>ブレース圧縮力</summary>
        public double BrN;

        /// <summary>Atan(nv/q)*180/PI</summary>
        public double thetaV;

        /// <summary>Atan(nh/q)*180/PI</summary>
        public double thetaH;

        /// <summary>Min(x/y, y/x)</summary>
        public double L1YtoLR;

        /// <summary>Min(x/y, y/x)</summary>
        public double L1XtoUD;

        /// <summary>Q/n,  n/(Q+n)より大きければその値</summary>
        public double zh;

        /// <summary>
        /// 初期化
        /// </summary>
        public StressSetData()
        {
            ///応力種別(長期、短期W,Wc)
            Type = "";

            ///荷重ケース
            Name = "";

            ///地震荷重が含まれているか
            Name2 = "";

            ///状態フラグ
            flag = 0;

            ///軸力
            Ni = 0.0;

            ///Mx
            Mxi = 0.0;

            ///Qy
            Qxi = 0.0;

            ///My
            Myi = 0.0;

            ///Qx
            Qyi = 0.0;

            ///--------------------------------------

            ///ブレース圧縮力
            BrN = 0.0;

            ///Atan(nv/q)*180/PI
            thetaV = 0.0;

            ///Atan(nh/q)*180/PI
            thetaH = 0.0;

            ///Min(x/y, y/x)
            L1YtoLR = 0.0;

            ///Min(x/y, y/x)
            L1XtoUD = 0.0;

            ///Q/n,  n/(Q+n)より大きければその値
            zh = 0.0;
        }

        /// <summary>初期化</summary>
        public void defaultValue()
        {
            ///応力種別(長期、短期W,Wc)
            Type = "";

            ///荷重ケース
            Name = "";

            ///地震荷重が含まれているか
            Name2 = "";

            ///状態フラグ
            flag = 0;

            ///軸力
            Ni = 0.0;

            ///Mx
            Mxi = 0.0;

            ///Qy
            Qxi = 0.0;

            ///My
            Myi = 0.0;

            ///Qx
            Qyi = 0.0;
            //--------------------------------------

            ///ブレース圧縮力
            BrN = 0.0;

            ///Atan(nv/q)*180/PI
            thetaV = 0.0;

            ///Atan(nh/q)*180/PI
            thetaH = 0.0;

            ///Min(x/y, y/x)
            L1YtoLR = 0.0;

            ///Min(x/y, y/x)
            L1XtoUD = 0.0;

            ///Q/n,  n/(Q+n)より大きければその値
            zh = 0.0;
        }

        /// <summary>コピー</summary>
        /// <param name="ss"></param>
        public void Copy(StressSetData ss)
        {
            ///応力種別(長期、短期W,Wc)
            Type = ss.Type;

            ///荷重ケース
            Name = ss.Name;

            ///地震荷重が含まれているか
            Name2 = ss.Name2;

            ///状態フラグ
            flag = ss.flag;

            ///軸力
            Ni = ss.Ni;

            ///Mx
            Mxi = ss.Mxi;

            ///Qy
            Qxi = ss.Qxi;

            ///My
            Myi = ss.Myi;

            ///Qx
            Qyi = ss.Qyi;

            ///--------------------------------------

            ///ブレース圧縮力
            BrN = ss.BrN;

            ///Atan(nv/q)*180/PI
            thetaV = ss.thetaV;

            ///Atan(nh/q)*180/PI
            thetaH = ss.thetaH;

            ///Min(x/y, y/x)
            L1YtoLR = ss.L1YtoLR;

            ///Min(x/y, y/x)
            L1XtoUD = ss.L1XtoUD;

            ///Q/n,  n/(Q+n)より大きければその値
            zh = ss.zh;
        }

        /// <summary>
        /// Reads the first element named SsName below doc. A missing element returns -1 with no
        /// change; otherwise Ni and one axis pair are read and 0 is returned. Text labels, flag and
        /// the brace fields are never read from XML.
        /// </summary>
        public int getStressData(XElement doc, string SsName)
        {
            XElement xItem = doc.Descendants(SsName).FirstOrDefault();
            if (xItem == null) return (-1);
            Ni = Utl.TryConvertToDouble(Utl.getAttribute(xItem, "Ni"));
            // The X test matches anywhere in the name, so BPEXL reads Mxi and Qxi while BPEYL
            // reads Myi and Qyi; the other pair is left as it was.
            if (SsName.Contains("X"))
            {
                Mxi = Utl.TryConvertToDouble(Utl.getAttribute(xItem, "Mxi"));
                Qxi = Utl.TryConvertToDouble(Utl.getAttribute(xItem, "Qxi"));
            }
            else
            {
                Myi = Utl.TryConvertToDouble(Utl.getAttribute(xItem, "Myi"));
                Qyi = Utl.TryConvertToDouble(Utl.getAttribute(xItem, "Qyi"));
            }
            return (0);
        }

        public int setStressData(XElement doc, string SsName)
        {
            if (doc == null) return (-1);
            XElement xItem = new XElement(SsName);
            // Uses the same X test as getStressData, so each tag round-trips its own three
            // attributes; both branches write Ni.
            if (SsName.Contains("X"))
            {
                xItem.SetAttributeValue("Ni", Ni);
                xItem.SetAttributeValue("Mxi", Mxi);
                xItem.SetAttributeValue("Qxi", Qxi);
            }
            else
            {
                xItem.SetAttributeValue("Ni", Ni);
                xItem.SetAttributeValue("Myi", Myi);
                xItem.SetAttributeValue("Qyi", Qyi);
            }
            doc.Add(xItem);
            return (0);
        }

        /// <summary>
        /// Five tab-separated columns without the labels or flag; BaseStressData puts a key in
        /// front of it.
        /// </summary>
        public string logText()
        {
            return (Ni.ToString() + "\t" + Mxi.ToString() + "\t" + Qxi.ToString() + "\t" + Myi.ToString() + "\t" + Qyi.ToString());
        }

        public string logTextBrace()
        {
            // Extends logText with six more columns (BrN, thetaV, thetaH, L1YtoLR, L1XtoUD and zh)
            // for eleven in all.
            return (Ni.ToString() + "\t" + Mxi.ToString() + "\t" + Qxi.ToString() + "\t" + Myi.ToString() + "\t" + Qyi.ToString() + "\t" + BrN.ToString() + "\t" + thetaV.ToString() + "\t" + thetaH.ToString() + "\t" + L1YtoLR.ToString() + "\t" + L1XtoUD.ToString() + "\t" + zh.ToString());
        }

        /// <summary>ログヘッダ情報</summary>
        /// <returns></returns>
        public static string logTextHeader()
        {
            // Column names in the same nine-column order that logTextStressSetData produces, so
            // the two can head and fill one table.
            return "Type\tName\tName2\tflag\tNi\tMxi\tQxi\tMyi\tQyi";
        }

        /// <summary>CSV用にログ形式で文字列を作成する</summary>
        /// <returns></returns>
        public string logTextStressSetData()
        {
            return (Type + "\t" + Name + "\t" + Name2 + "\t" + flag.ToString() + "\t" + Ni.ToString() + "\t" + Mxi.ToString() + "\t" + Qxi.ToString() + "\t" + Myi.ToString() + "\t" + Qyi.ToString());
        }

        /// <summary>
        /// StressSetDataがNULLならtrueを返す
        /// </summary>
        /// <param name="SsData"></param>
        /// <returns></returns>
        public static bool IsNull(params StressSetData[] SsData)
        {
            // True as soon as any argument is null; with no arguments it returns false.
            foreach (StressSetData S in SsData) if (S == null) return true;
            return false;
        }

        /// <summary>
        /// items[0] is skipped, and each later column is read only if present. A row of three
        /// items, such as a label, 10 and 2, sets Ni to 10 and Mxi to 2 and leaves Qxi, Myi and Qyi
        /// unchanged. Text conversion is left to Utl.TryConvertToDouble.
        /// </summary>
        public void getBaseStress(string[] items)
        {
            if (items.Length > 1) Ni = Utl.TryConvertToDouble(items[1]);
            if (items.Length > 2) Mxi = Utl.TryConvertToDouble(items[2]);
            if (items.Length > 3) Qxi = Utl.TryConvertToDouble(items[3]);
            if (items.Length > 4) Myi = Utl.TryConvertToDouble(items[4]);
            if (items.Length > 5) Qyi = Utl.TryConvertToDouble(items[5]);
        }

        public void getBraseStress(string[] items)
        {
            // Same layout as getBaseStress for columns 1 to 5; columns 6 to 11 add the brace
            // values, so a full row has twelve items.
            if (items.Length > 1)  Ni = Utl.TryConvertToDouble(items[1]);
            if (items.Length > 2)  Mxi = Utl.TryConvertToDouble(items[2]);
            if (items.Length > 3)  Qxi = Utl.TryConvertToDouble(items[3]);
            if (items.Length > 4)  Myi = Utl.TryConvertToDouble(items[4]);
            if (items.Length > 5)  Qyi = Utl.TryConvertToDouble(items[5]);

            if (items.Length > 6) BrN = Utl.TryConvertToDouble(items[6]);
            if (items.Length > 7) thetaV = Utl.TryConvertToDouble(items[7]);
            if (items.Length > 8) thetaH = Utl.TryConvertToDouble(items[8]);
            if (items.Length > 9) L1YtoLR = Utl.TryConvertToDouble(items[9]);
            if (items.Length > 10) L1XtoUD = Utl.TryConvertToDouble(items[10]);
            if (items.Length > 11) zh = Utl.TryConvertToDouble(items[11]);
        }

        /// <summary>待受け用地震力を出力に含めるかどうか</summary>
        /// <param name="PrintLwType"></param>
        /// <returns></returns>
        public bool IsPeintLwType(ShortLoad PrintLwType)
        {
            // Any Type containing 長期 (long-term) is included regardless of the selection.
            if (Type.Contains("長期")) return true;
            // A short-term case is included only when a selected flag matches a keyword in Name2:
            // Eearth with 地震, Wind with 暴風, Snow with 積雪. For example, Name2 containing 暴風 with
            // only Eearth selected does not match here and falls through.
            if (Type.Contains("短期"))
            {
                if (PrintLwType.HasFlag(ShortLoad.Eearth))
                {
                    if (Name2.Contains("地震")) return true;
                }
                if (PrintLwType.HasFlag(ShortLoad.Wind))
                {
                    if (Name2.Contains("暴風")) return true;
                }
                if (PrintLwType.HasFlag(ShortLoad.Snow))
                {
                    if (Name2.Contains("積雪")) return true;
                }
            }
            // A case with 終局 (ultimate) in Type is included only when Eearth is selected; anything
            // else, including an empty Type, returns false.
            if (Type.Contains("終局") && PrintLwType.HasFlag(ShortLoad.Eearth)) return true;
            return false;
        }
    }
}
