/*
 * Converts millimetre drawing coordinates to device pixels using pixels-per-millimetre factors
 * held in static fields shared by all callers. SetDpi fills those factors from a Graphics object
 * and must run before Conv, ConvX or ConvY, or every result is 0.
 */
using System.Drawing;

namespace VALVONEX {
    //============================
    // 描画座標変換クラス
    //============================
    public class VD {
        public const int ORGX = 15;
        public const int ORGY = 15;

        public static double logx;
        public static double logy;

        public VD() {
            // Constructing an instance resets the shared factors to zero for every caller.
            logx = 0;
            logy = 0;
        }

        /// <summary>
        /// DPI設定
        /// </summary>
        public static void SetDpi(Graphics g) {
            // Dividing DPI by 25.4 millimetres per inch gives pixels per millimetre; 96 DPI yields
            // about 3.78.
            logx = (g.DpiX / 25.4);
            logy = (g.DpiY / 25.4);
        }

        //============================
        // mm -> pixel座標変換 
        //============================
        public static Point Conv(double x, double y) {
            // The int cast truncates toward zero, so 10 mm at 96 DPI gives 37 pixels, not 38.
            return new Point((int) (logx * x), (int) (logy * y));
        }

        //============================
        // 変換：X座標 
        //============================
        public static int ConvX(double x) {
            return (int) (logx * x);
        }

        //============================
        // 変換：Y座標 
        //============================
        public static int ConvY(double y) {
            return (int) (logy * y);
        }
    }
}
