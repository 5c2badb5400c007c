/*
 * Holds the dimensions and the eccentricity factor for one brace panel, along with sixteen
 * BraceData entries grouped by specification and direction. It can reset, copy, load from and save
 * to a BraceData XML element, and append a stress log. getPositionData parses the panel size,
 * angle and height and derives delta from them. The Delta methods then scale each entry's axial
 * force and shear by delta. readXml and writeXml must use the same child tag names, or saved
 * values will not reload.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace VALVONEX
{
    /// <summary>
    /// 筋かいセットデータ
    /// </summary>
    public class BraceSet
    {
        public const string DirXR = "X右方向";
        public const string DirXL = "X左方向";

        public const string DirYU = "Y上方向";
        public const string DirYD = "Y下方向";

        /// <summary>
        /// Starts at 1 and is only recomputed in getPositionData. Neither readXml nor writeXml
        /// touches it, so after loading from XML the earlier value stays until getPositionData is
        /// called again.
        /// </summary>
        public double delta;  // 偏心による割増係数
        public double L1;  // プレート幅
        public double h;   // プレート高さ
        public double thetaV; // 筋交い角度

        public BraceData brLLX; // 軸組筋交い接合部(X方向)
        public BraceData brLLY; // 軸組筋交い接合部(Y方向)

        public BraceData brEXL; // 軸組外壁筋交い(X左方向)
        public BraceData brEXR; // 軸組外壁筋交い(X右方向)
        public BraceData brEYL; // 軸組外壁筋交い(Y左方向)
        public BraceData brEYR; // 軸組外壁筋交い(Y右方向)

        public BraceData brWXR; // 壁倍率筋交い(X右方向)
        public BraceData brWXL; // 壁倍率筋交い(X左方向)
        public BraceData brWYL; // 壁倍率筋交い(Y左方向)
        public BraceData brWYR; // 壁倍率筋交い(Y右方向)

        public BraceData brLSX; // 標準仕様筋交い(X方向)
        public BraceData brLSY; // 標準仕様筋交い(Y方向)

        public BraceData brUXL; // 補強筋交い(X左方向)
        public BraceData brUXR; // 補強筋交い(X右方向)
        public BraceData brUYL; // 補強筋交い(Y左方向)
        public BraceData brUYR; // 補強筋交い(Y右方向)

        /// <summary>
        /// 初期化
        /// </summary>
        public BraceSet()
        {
            // Every BraceData is created here so that defaultValue, Copy, readXml, writeXml and
            // logPrint can call into all sixteen entries without null checks.
            delta = 1;
            L1 = 0;
            h = 0;
            thetaV = 0;

            brLLX = new BraceData();
            brLLY = new BraceData();

            brEXL = new BraceData();
            brEXR = new BraceData();
            brEYL = new BraceData();
            brEYR = new BraceData();

            brWXL = new BraceData();
            brWXR = new BraceData();
            brWYL = new BraceData();
            brWYR = new BraceData();

            brLSX = new BraceData();
            brLSY = new BraceData();

            brUXL = new BraceData();
            brUXR = new BraceData();
            brUYL = new BraceData();
            brUYR = new BraceData();
        }

        /// <summary>
        /// データ初期化
        /// </summary>
        public void defaultValue()
        {
            // Resets the entries in place rather than replacing them, so any outside reference to
            // a brX field stays valid.
            delta = 1;
            L1 = 0;
            h = 0;
            thetaV = 0;

            brLLX.defaultValue();
            brLLY.defaultValue();

            brEXL.defaultValue();
            brEXR.defaultValue();
            brEYL.defaultValue();
            brEYR.defaultValue();

            brWXL.defaultValue();
            brWXR.defaultValue();
            brWYL.defaultValue();
            brWYR.defaultValue();

            brLSX.defaultValue();
            brLSY.defaultValue();

            brUXL.defaultValue();
            brUXR.defaultValue();
            brUYL.defaultValue();
            brUYR.defaultValue();
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="Bs"></param>
        public void Copy(BraceSet Bs)
        {
            // Bs and each of its sixteen entries must be non-null. Values are copied into this
            // object's existing BraceData instances through their Copy, so both sets keep separate
            // entry objects.
            delta = Bs.delta;
            L1 = Bs.L1;
            h = Bs.h;
            thetaV = Bs.thetaV;

            brLLX.Copy(Bs.brLLX);
            brLLY.Copy(Bs.brLLY);

            brEXL.Copy(Bs.brEXL);
            brEXR.Copy(Bs.brEXR);
            brEYL.Copy(Bs.brEYL);
            brEYR.Copy(Bs.brEYR);

            brWXL.Copy(Bs.brWXL);
            brWXR.Copy(Bs.brWXR);
            brWYL.Copy(Bs.brWYL);
            brWYR.Copy(Bs.brWYR);

            brLSX.Copy(Bs.brLSX);
            brLSY.Copy(Bs.brLSY);

            brUXL.Copy(Bs.brUXL);
            brUXR.Copy(Bs.brUXR);
            brUYL.Copy(Bs.brUYL);
            brUYR.Copy(Bs.brUYR);
        }

        /// <summary>
        /// 筋かいパネル寸法の取得
        /// </summary>
        /// <param name="BrL1"></param>
        /// <param name="BrThv"></param>
        /// <param name="Brh"></param>
        /// <param name="L2"></param>
        public void getPositionData(string BrL1, string BrThv, string Brh, double L2)
        {
            // 筋かいパネル寸法
            L1 = Utl.TryConvertToDouble(BrL1);

            // 筋交い角度
            thetaV = Utl.TryConvertToDouble(BrThv);
            // 筋交い高さ
            h = Utl.TryConvertToDouble(Brh);

            // Must come after L1 is parsed, because delta is derived from the new L1 together with
            // the caller's L2.
            delta = ISBRace.Delta(L1, L2);
        }

        /// <summary>
        /// 筋交い入力値あり
        /// </summary>
        /// <returns></returns>
        public bool HasBraceSet()
        {
            // Only the three panel dimensions are checked; delta and the brace entries are
            // ignored. For example, L1 = 0, thetaV = 0 and h = 5 gives true, while all three at
            // zero gives false.
            if (L1 != 0 || thetaV != 0 || h != 0)
            { return true; }
            else
            { return false; }
        }

        /// <summary>
        /// データの読み込み
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="Dir"></param>
        /// <returns></returns>
        public int readXml(XElement doc, string Dir)
        {
            // Returns -1 when doc is null or no element matches Dir, and 0 after a load. The
            // fields are left unchanged in both -1 cases.
            if (doc == null) { return -1; }

            // Searches every nested BraceData element and compares its first attribute with Dir.
            // writeXml puts "position" first, so a saved element matches its own Dir.
            var _roomlists = from n in doc.Descendants("BraceData")
                             where n.FirstAttribute.Value.Equals(Dir)
                             select n;

            if (_roomlists != null)
            {
                // If writeXml has appended the same Dir more than once, only the first matching
                // element in document order is read.
                var _roomlist = _roomlists.FirstOrDefault();
                if (_roomlist == null)
                {
                    // Returning here leaves L1, h, thetaV and every entry as they were, so a
                    // caller wanting a clean state should call defaultValue first.
                    return -1;
                }

                // プレートL1
                L1 = Utl.TryConvertToDouble(Utl.getAttribute(_roomlist, "l1"));
                // プレートh
                h = Utl.TryConvertToDouble(Utl.getAttribute(_roomlist, "h"));
                // 筋交い角度
                thetaV = Utl.TryConvertToDouble(Utl.getAttribute(_roomlist, "θv"));

                // 軸組筋交い接合部
                brLLX.getBraceData(_roomlist, "BRLLX");
                // Each entry reads from the child tag named after its field. These names have to
                // match the ones writeXml uses.
                brLLY.getBraceData(_roomlist, "BRLLY");

                // 外壁仕様
                brEXL.getBraceData(_roomlist, "BREXL");
                // The external-wall group reads tags BREXL, BREXR, BREYL and BREYR.
                brEXR.getBraceData(_roomlist, "BREXR");
                brEYL.getBraceData(_roomlist, "BREYL");
                brEYR.getBraceData(_roomlist, "BREYR");

                // 壁仕様
                brWXL.getBraceData(_roomlist, "BRWXL");
                // The wall-rating group reads tags BRWXL, BRWXR, BRWYL and BRWYR.
                brWXR.getBraceData(_roomlist, "BRWXR");
                brWYL.getBraceData(_roomlist, "BRWYL");
                brWYR.getBraceData(_roomlist, "BRWYR");

                // 標準仕様
                brLSX.getBraceData(_roomlist, "BRLSX");
                // The standard group has only X and Y entries, not the left/right pairs the other
                // groups use.
                brLSY.getBraceData(_roomlist, "BRLSY");

                // 補強仕様
                brUXL.getBraceData(_roomlist, "BRUXL");
                // The reinforcement group reads tags BRUXL, BRUXR, BRUYL and BRUYR.
                brUXR.getBraceData(_roomlist, "BRUXR");
                brUYL.getBraceData(_roomlist, "BRUYL");
                brUYR.getBraceData(_roomlist, "BRUYR");
            }
            // A 0 here only means a matching element was found. Missing attributes inside it are
            // handed to Utl.TryConvertToDouble as they are.
            return 0;
        }

        /// <summary>
        /// XMLへの書き込み
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="Dir"></param>
        public void writeXml(XElement doc, string Dir)
        {
            if (doc == null) { return; }

            // 筋交いデータ
            var newElement = new XElement("BraceData");
            // Dir is written as the first attribute so that readXml's FirstAttribute comparison
            // finds this element again.
            newElement.SetAttributeValue("position", Dir);

            // プレートl1
            newElement.SetAttributeValue("l1", L1);
            // プレートh
            newElement.SetAttributeValue("h", h);
            // 筋交い角度
            newElement.SetAttributeValue("θv", thetaV);

            // 軸組筋交い接合部
            brLLX.setBraceData(newElement, "BRLLX");
            // The tag names mirror readXml exactly. Renaming one on only one side breaks the round
            // trip for that entry.
            brLLY.setBraceData(newElement, "BRLLY");

            // 外壁仕様
            brEXL.setBraceData(newElement, "BREXL");
            brEXR.setBraceData(newElement, "BREXR");
            brEYL.setBraceData(newElement, "BREYL");
            brEYR.setBraceData(newElement, "BREYR");

            // 壁仕様
            brWXL.setBraceData(newElement, "BRWXL");
            brWXR.setBraceData(newElement, "BRWXR");
            brWYL.setBraceData(newElement, "BRWYL");
            brWYR.setBraceData(newElement, "BRWYR");

            // 標準仕様
            brLSX.setBraceData(newElement, "BRLSX");
            brLSY.setBraceData(newElement, "BRLSY");

            // 補強仕様
            brUXL.setBraceData(newElement, "BRUXL");
            brUXR.setBraceData(newElement, "BRUXR");
            brUYL.setBraceData(newElement, "BRUYL");
            brUYR.setBraceData(newElement, "BRUYR");

            // 追加
            doc.Descendants("BraceSetData").FirstOrDefault().Add(newElement);
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="sb"></param>
        public void logPrint(ref System.Text.StringBuilder sb)
        {

            // 軸組筋交い接合部(X方向)
            if (brLLX.hasStress)
            {
                // Only entries whose hasStress is true are written, always in the same fixed
                // order. The X entries of the joint group and the standard group use logPrintTab;
                // every other entry uses logPrint.
                brLLX.logPrintTab("BRLLX", ref sb);
            }
            // 軸組筋交い接合部(Y方向)
            if (brLLY.hasStress)
            {
                brLLY.logPrint("BRLLY", ref sb);
            }

            //----------------------------------------------------------------------

            if (brEXL.hasStress)
            {
                // The external-wall group follows, in the order XL, XR, YL, YR.
                brEXL.logPrint("BREXL", ref sb);
            }

            if (brEXR.hasStress)
            {
                brEXR.logPrint("BREXR", ref sb);
            }

            if (brEYL.hasStress)
            {
                brEYL.logPrint("BREYL", ref sb);
            }

            if (brEYR.hasStress)
            {
                brEYR.logPrint("BREYR", ref sb);
            }

            //----------------------------------------------------------------------

            if (brWXL.hasStress)
            {
                // The wall-rating group follows, in the same XL, XR, YL, YR order.
                brWXL.logPrint("BRWXL", ref sb);
            }

            if (brWXR.hasStress)
            {
                brWXR.logPrint("BRWXR", ref sb);
            }

            if (brWYL.hasStress)
            {
                brWYL.logPrint("BRWYL", ref sb);
            }

            if (brWYR.hasStress)
            {
                brWYR.logPrint("BRWYR", ref sb);
            }

            //----------------------------------------------------------------------

            if (brLSX.hasStress)
            {
                // Like BRLLX, BRLSX goes through logPrintTab while its Y partner uses logPrint.
                brLSX.logPrintTab("BRLSX", ref sb);
            }

            if (brLSY.hasStress)
            {
                brLSY.logPrint("BRLSY", ref sb);
            }

            //----------------------------------------------------------------------

            if (brUXL.hasStress)
            {
                // The reinforcement group comes last, in the order XL, XR, YL, YR.
                brUXL.logPrint("BRUXL", ref sb);
            }

            if (brUXR.hasStress)
            {
                brUXR.logPrint("BRUXR", ref sb);
            }

            if (brUYL.hasStress)
            {
                brUYL.logPrint("BRUYL", ref sb);
            }

            if (brUYR.hasStress)
            {
                brUYR.logPrint("BRUYR", ref sb);
            }

        }

        /// <summary>
        /// 筋交いの偏心を考慮した軸力(ΔNxy)
        /// </summary>
        /// <param name="BrData"></param>
        /// <returns></returns>
        public double DeltaNxy(BraceData BrData)
        {
            // Scales the entry's axial force by delta. For example, Ni = 10 and delta = 1.25 give
            // 12.5. With the default delta of 1, Ni comes back unchanged.
            return BrData.Ni * delta;
        }

        /// <summary>
        /// 筋交いの偏心を考慮した面内反力の剪断力に対する曲げモーメント(ΔMx)
        /// </summary>
        /// <param name="BrData"></param>
        /// <returns></returns>
        public double DeltaMx(BraceData BrData)
        {
            // Applies the moment formula to the in-plane shear Qxi of the given entry.
            return deltaMxy(BrData.Qxi);
        }

        /// <summary>
        /// 筋交いの偏心を考慮した面外反力の剪断力に対する曲げモーメント(ΔMy)
        /// </summary>
        /// <param name="BrData"></param>
        /// <returns></returns>
        public double DeltaMy(BraceData BrData)
        {
            // Applies the same moment formula to the out-of-plane shear Qyi.
            return deltaMxy(BrData.Qyi);
        }

        /// <summary>
        /// 筋交いの偏心を考慮した反力の剪断力に対する曲げモーメント(ΔMxy)
        /// </summary>
        /// <param name="Qxy"></param>
        /// <returns></returns>
        private double deltaMxy(double Qxy)
        {
            // Multiplies the shear by delta and the panel height h; the net scale works out to
            // h/1000. For example, Qxy = 2, delta = 1.2 and h = 300 give 2 × 1000 × 1.2 × 300 /
            // 1000000 = 0.72. With h = 0 the result is always 0.
            return Qxy * 1000 * delta * h / 1000000;
        }

        /// <summary>
        /// 筋交いの偏心を考慮した面内土台反力の剪断力(ΔQx)
        /// </summary>
        /// <param name="BrData"></param>
        /// <returns></returns>
        public double DeltaQx(BraceData BrData)
        {
            // In-plane shear scaled by delta: Qxi = 4 with delta = 1.5 gives 6.
            return BrData.Qxi * delta;
        }

        /// <summary>
        /// 筋交いの偏心を考慮した面外土台反力の剪断力(ΔQy)
        /// </summary>
        /// <param name="BrData"></param>
        /// <returns></returns>
        public double DeltaQy(BraceData BrData)
        {
            // Out-of-plane shear scaled by delta in the same way as DeltaQx, without the height
            // term used for the moments.
            return BrData.Qyi * delta;
        }
    }
}
