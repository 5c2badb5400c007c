/*
 * Converts millimetre coordinates to pixels through static factors set by SetDpi; creating a new
 * VD instance resets them to zero.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace VALVONEX
{
	/// <summary>
	/// 表示用操作
	/// </summary>
	public class VD
	{
		// 倍率計算
		public static Double logx;
		public static Double logy;

		public const int ORGX = 15;		// mm x
		public const int ORGY = 15;		// mm y

		public VD()
		{
            logx = 0;
            logy = 0;
		}

		/// <summary>
		/// dpi計算
		/// </summary>
		/// <param name="g"></param>
		public static void SetDpi(Graphics g)
		{
			// Pixels per millimetre (25.4 mm per inch): at 96 dpi, ConvX(10) truncates 37.8 to 37.
			logx = g.DpiX / 25.4;
			logy = g.DpiY / 25.4;
		}

		// それぞれの変換処理
		public static Point Conv(double x, double y) 
		{
			return new Point((int)(logx * x), (int)(logy * y));
		}

		public static int ConvX(double x) {
			return (int)(logx * x);       
		}

		public static int ConvY(double y) {
			return (int)(logy * y);       
		}
	}
}
