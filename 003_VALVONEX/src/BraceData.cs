/*
 * Collects one brace's load values. Five force components and a compression value are summed from
 * StressSetData objects through AddStressSetData, either plain or scaled by a factor. The angle,
 * ratio and factor fields are set by StressSetDataToBraceData. getBraceData and setBraceData move
 * Ni and the two values of one axis to and from an XML child named by the caller, and the two log
 * methods print the five force components.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;  //[2020/11/05] ver.2.4.3

namespace VALVONEX
{
    public class BraceData
    {
        ///<summary>ブレースからの軸力</summary>
        public double Ni;

        ///<summary>ブレースからのMx力</summary>
        public double Mxi;

        ///<summary>ブレースからのQy開き力</summary>
        public double Qxi;

        ///<summary>ブレースからのMy力</summary>
        public double Myi;

        ///<summary>ブレースからのQx開き力</summary>
        public double Qyi;

        ///<summary>ブレース座屈荷重</summary>
        public double BrN;

        ///<summary>上辺接合内側差し分け角度</summary>
        public double thetaV;

        ///<summary>左辺接合内側差し分け角度</summary>
        public double thetaH;

        ///<summary>縦／横の比Ｘ√２÷Ｙ</summary>
        public double L1YtoLR;

        ///<summary>左右の比Ｙ√２÷Ｘ</summary>
        public double L1XtoUD;

        ///<summary>圧縮力低減係数</summary>
        public double zh;

        ///<summary>応力の有無</summary>
        public bool hasStress;

        /// <summary>bracedata</summary>
        public BraceData()
        {
            Ni = 0.0;
            Mxi = 0.0;
            Qxi = 0.0;
            Myi = 0.0;
            Qyi = 0.0;
            BrN = 0.0;
            thetaV = 0.0;
            thetaH = 0.0;
            L1YtoLR = 0.0;
            L1XtoUD = 0.0;
            zh = 0.0;
            hasStress = false;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void defaultValue()
        {
            Ni = 0.0;
            Mxi = 0.0;
            Qxi = 0.0;
            Myi = 0.0;
            Qyi = 0.0;
            BrN = 0.0;
            thetaV = 0.0;
            thetaH = 0.0;
            L1YtoLR = 0.0;
            L1XtoUD = 0.0;
            zh = 0.0;
            hasStress = false;
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="Bd"></param>
        public void Copy(BraceData Bd)
        {
            Ni = Bd.Ni;
            Mxi = Bd.Mxi;
            Qxi = Bd.Qxi;
            Myi = Bd.Myi;
            Qyi = Bd.Qyi;
            BrN = Bd.BrN;
            thetaV = Bd.thetaV;
            thetaH = Bd.thetaH;
            L1YtoLR = Bd.L1YtoLR;
            L1XtoUD = Bd.L1XtoUD;
            zh = Bd.zh;
            hasStress = Bd.hasStress;
        }

        /// <summary>
        /// Looks for the first element named BrName anywhere below doc. If none exists it returns
        /// -1 and changes nothing; otherwise it reads Ni and the values of the axis chosen below
        /// and returns 0.
        /// </summary>
        public int getBraceData(XElement doc, string BrName)
        {
            XElement xItem = doc.Descendants(BrName).FirstOrDefault();
            if (xItem == null) return (-1);
            Ni = Utl.TryConvertToDouble(Utl.getAttribute(xItem, "Ni"));
            // A name containing X reads Mxi and Qxi; any other name reads Myi and Qyi, and the
            // values of the unread axis keep their current content.
            if (BrName.Contains("X"))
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

        public int setBraceData(XElement doc, string BrName)
        {
            if (doc == null) return (-1);
            XElement xItem = new XElement(BrName);
            // The axis is chosen by the same X test as getBraceData, so a name written here reads
            // back the same three attributes. BrN, the angles, the ratios, zh and hasStress are
            // not written.
            if (BrName.Contains("X"))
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
        /// BraceDataがNULLならtrueを返す
        /// </summary>
        /// <param name="BrData"></param>
        /// <returns></returns>
        public static bool IsNull(params BraceData[] BrData)
        {
            // Returns true as soon as one argument is null; called with no arguments it returns
            // false.
            foreach (BraceData B in BrData) if (B == null) return true;
            return false;
        }

        /// <summary>
        /// Adds the six load values to the running totals, so summing two sets with Ni 3 and 4
        /// gives Ni 7. The angle, ratio and zh fields are not touched here, and a null set adds
        /// nothing.
        /// </summary>
        public void AddStressSetData(StressSetData SsData)
        {
            if (SsData == null) return;
            Ni += SsData.Ni;
            Mxi += SsData.Mxi;
            Qxi += SsData.Qxi;
            Myi += SsData.Myi;
            Qyi += SsData.Qyi;
            BrN += SsData.BrN;
        }

        /// <summary>
        /// 角度を考慮して足しこむ
        /// </summary>
        /// <param name="SsData"></param>
        /// <param name="Radian"></param>
        public void AddStressSetData(StressSetData SsData, double Radian)
        {
            // The factor is a plain multiplier on every component: Ni 10 with factor 0.5 adds 5.
            // No trigonometric function is applied here.
            if (SsData == null) return;
            Ni += SsData.Ni * Radian;
            Mxi += SsData.Mxi * Radian;
            Qxi += SsData.Qxi * Radian;
            Myi += SsData.Myi * Radian;
            Qyi += SsData.Qyi * Radian;
            BrN += SsData.BrN * Radian;
        }

        /// <summary>
        /// 追加情報（角度等）
        /// </summary>
        /// <param name="SsData"></param>
        public void StressSetDataToBraceData(StressSetData SsData, bool HasStress)
        {
            // These fields are overwritten, not summed, so the last call decides them. A null set
            // leaves them and hasStress unchanged.
            if (SsData == null) return;
            thetaV = SsData.thetaV;
            thetaH = SsData.thetaH;
            L1YtoLR = SsData.L1YtoLR;
            L1XtoUD = SsData.L1XtoUD;
            zh = SsData.zh;
            hasStress = HasStress;
        }

        public void logPrint(string br, ref StringBuilder sb)
        {
            sb.Append(br).Append("\t").Append(Ni).Append("\t").Append(Mxi).Append("\t").Append(Qxi).Append("\t").Append(Myi).Append("\t").Append(Qyi).Append("\r\n");
        }

        public void logPrintTab(string br, ref StringBuilder sb)
        {
            // Same six columns as logPrint, but ends with a tab instead of CRLF, so the caller can
            // put the next entry on the same line.
            sb.Append(br).Append("\t").Append(Ni).Append("\t").Append(Mxi).Append("\t").Append(Qxi).Append("\t").Append(Myi).Append("\t").Append(Qyi).Append("\t");
        }
    }
}
