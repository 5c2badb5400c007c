/*
 * Describes how one graph series is drawn: border and fill colours, line width and type, and mark
 * shape and size. plotStyleTag gets these values from built-in presets chosen by a tag text, or
 * from Style elements in XML. It writes them back under the same element and attribute names it
 * reads, so a written style can be read again. pls_mark maps the numeric mark and width codes to
 * the symbols and labels shown to the user, and back. Most methods return 0 on success and -1 when
 * given a null or empty argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Drawing;

namespace VALVONEX
{
    /// <summary>
    /// グラフスタイルクラス
    /// </summary>
    public class plotStyleTag
    {
        public string Name;             // スタイル名
        public System.Drawing.Color border;     // 枠線または四角の枠線の色
        public System.Drawing.Color fill;       // 四角点の内部色

        /// <summary>
        /// pls_mark.getLwidthString turns 1, 2 and 3 into labels; the presets below also store 0,
        /// which shows as 細線 like any unknown value.
        /// </summary>
        public int width;               // 枠線幅タイプ
        public int linestyle;           // 枠線線種タイプ
        /// <summary>
        /// Codes follow pls_mark: 0 RECT, 1 TRIANGLE, 2 CIRCLE, 3 CROSS, 4 PLUS.
        /// </summary>
        public int markid;              // 四角、三角、丸のタイプ
        public pls_mark PLS_MARK;
        public float marksize;          // 各ポイントのサイズ

        /// <summary>
        /// Starts with placeholder colours and zero codes until setDefaultValue, plotStyleValue or
        /// the XML readers fill it.
        /// </summary>
        public plotStyleTag()
        {
            Name = "";
            border = System.Drawing.Color.AliceBlue;
            fill = System.Drawing.Color.AntiqueWhite;
            width = 0;
            linestyle = 0;
            markid = 0;
            marksize = 0f;
        }

        /// <summary>
        /// 既定値設定
        /// </summary>
        /// <param name="PlotTag"></param>
        /// <returns></returns>
        public int setDefaultValue(string PlotTag)
        {
            // A null or empty tag returns -1, but a tag that matches no case leaves every field
            // unchanged and still returns 0, so a 0 result does not prove a preset was applied.
            if (string.IsNullOrEmpty(PlotTag)) return -1;
            switch (PlotTag)
            {
                case "長期":
                    plotStyleValue("長期",
                        System.Drawing.Color.FromArgb(0, 128, 192),
                        System.Drawing.Color.AntiqueWhite,
                        1, 0, 0, 0f); break;
                case "短期":
                    plotStyleValue("短期",
                        System.Drawing.Color.FromArgb(219, 109, 0),
                        System.Drawing.Color.AntiqueWhite,
                        1, 0, 0, 0f); break;
                case "終局":
                    // The 終局 tag stores the name 終局時, so for this case Name differs from the tag.
                    plotStyleValue("終局時",
                        System.Drawing.Color.FromArgb(128, 0, 0),
                        System.Drawing.Color.AntiqueWhite,
                        1, 0, 0, 0f); break;
                // The three column tags share one preset with an empty name: olive border, width 0
                // and line type 2.
                case "柱長期":
                    plotStyleValue("",
                        System.Drawing.Color.FromArgb(128, 128, 0),
                        System.Drawing.Color.AntiqueWhite,
                        0, 2, 0, 0f); break;
                case "柱短期":
                    plotStyleValue("",
                        System.Drawing.Color.FromArgb(128, 128, 0),
                        System.Drawing.Color.AntiqueWhite,
                        0, 2, 0, 0f); break;
                case "柱終局":
                    plotStyleValue("",
                        System.Drawing.Color.FromArgb(128, 128, 0),
                        System.Drawing.Color.AntiqueWhite,
                        0, 2, 0, 0f); break;

                // In the mark presets, the X variant fills the mark with its border colour and the
                // Y variant with light grey (235, 235, 235), so X and Y differ only in fill.
                // Shapes by load case are 長期 TRIANGLE (1), 短期 CIRCLE (2) and 終局 RECT (0), all at
                // size 2.5.
                case "長期X":
                    plotStyleValue("",
                        System.Drawing.Color.FromArgb(0, 128, 192),
                        System.Drawing.Color.FromArgb(0, 128, 192),
                        0, 0, 1, 2.5f); break;
                case "長期Y":
                    plotStyleValue("",
                        System.Drawing.Color.FromArgb(0, 128, 192),
                        System.Drawing.Color.FromArgb(235, 235, 235),
                        0, 0, 1, 2.5f); break;

                case "短期X":
                    plotStyleValue("",
                        System.Drawing.Color.FromArgb(219, 109, 0),
                        System.Drawing.Color.FromArgb(219, 109, 0),
                        0, 0, 2, 2.5f); break;
                case "短期Y":
                    plotStyleValue("",
                        System.Drawing.Color.FromArgb(219, 109, 0),
                        System.Drawing.Color.FromArgb(235, 235, 235),
                        0, 0, 2, 2.5f); break;

                case "終局X":
                    plotStyleValue("",
                        System.Drawing.Color.FromArgb(128, 0, 0),
                        System.Drawing.Color.FromArgb(128, 0, 0),
                        0, 0, 0, 2.5f); break;
                case "終局Y":
                    plotStyleValue("",
                        System.Drawing.Color.FromArgb(128, 0, 0),
                        System.Drawing.Color.FromArgb(235, 235, 235),
                        0, 0, 0, 2.5f); break;
            }
            return 0;
        }

        /// <summary>
        /// プロットスタイル値設定
        /// </summary>
        /// <param name="Name">名前</param>
        /// <param name="border">枠線</param>
        /// <param name="fill">四角点の内部色</param>
        /// <param name="width">太さ</param>
        /// <param name="linestyle">枠線タイプ</param>
        /// <param name="markid">四角、三角、丸のタイプ</param>
        /// <param name="marksize">各ポイントのサイズ</param>
        /// <returns></returns>
        public int plotStyleValue(string Name,
            System.Drawing.Color border, System.Drawing.Color fill,
            int width, int linestyle, int markid, float marksize)
        {
            // Sets all seven values at once, replacing any earlier preset or values read from XML.
            this.Name = Name;
            this.border = border;
            this.fill = fill;
            this.width = width;
            this.linestyle = linestyle;
            this.markid = markid;
            this.marksize = marksize;
            return 0;
        }

        /// <summary>
        /// グラフスタイル線種読込み
        /// </summary>
        /// <returns></returns>
        public int readXmlLineStyle(XElement st)
        {
            // Reads a Style element in the form writeXmlLineStyle writes: the width and type
            // attributes go through the utl conversions, and its name attribute is not read.
            if (st == null) return -1;
            width = utl.TryConvertToInt32(utl.getAttribute(st, "width"));           // 枠線幅タイプ
            linestyle = utl.TryConvertToInt32(utl.getAttribute(st, "type"));        // 枠線線種タイプ

            // 四角、三角、丸の枠線色色
            XElement col = st.Descendants("Color").FirstOrDefault();
            // Only the first Color descendant is used; without one, border keeps its previous
            // value.
            if (col != null) readColorRGB(col, ref border);

            return 0;
        }

        /// <summary>
        /// グラフスタイル点種読込み
        /// </summary>
        /// <returns></returns>
        public int readXmlMarkStyle(System.Xml.Linq.XElement st)
        {
            if (st == null) return -1;
            // Mirror of writeXmlMarkStyle: LineColor goes into border, the same field that a line
            // style's Color uses, so reading both kinds of style into one object leaves the border
            // from whichever was read last.
            marksize = utl.TryConvertToFloat(utl.getAttribute(st, "size"));     // 形状サイズ
            markid = utl.TryConvertToInt32(utl.getAttribute(st, "type"));       // 形状タイプ
            XElement lineC = st.Descendants("LineColor").FirstOrDefault();
            if (lineC != null) readColorRGB(lineC, ref border);
            XElement fillC = st.Descendants("FillColor").FirstOrDefault();
            if (fillC != null) readColorRGB(fillC, ref fill);

            return 0;
        }

        /// <summary>
        /// カラー読込み
        /// </summary>
        /// <param name="cl"></param>
        /// <param name="Col"></param>
        /// <returns></returns>
        private int readColorRGB(System.Xml.Linq.XElement cl, ref System.Drawing.Color Col)
        {
            if (cl == null) return -1;
            // Alpha is not stored, so the colour is rebuilt fully opaque; Color.FromArgb throws
            // ArgumentException if any component is outside 0 to 255.
            int r = utl.TryConvertToInt32(utl.getAttribute(cl, "r"));
            int g = utl.TryConvertToInt32(utl.getAttribute(cl, "g"));
            int b = utl.TryConvertToInt32(utl.getAttribute(cl, "b"));
            Col = System.Drawing.Color.FromArgb( r, g, b);
            return 0;
        }

        /// <summary>
        /// グラフスタイル線種書込み
        /// </summary>
        /// <returns></returns>
        public int writeXmlLineStyle(XElement ls, string Name)
        {
            if (ls == null) return -1;
            // Builds a Style element with name, width and type attributes and a Color child, then
            // appends it to ls; repeated calls add more Style elements instead of replacing one.
            XElement st = new XElement("Style");
            st.SetAttributeValue("name", Name);                     // スタイル名
            st.SetAttributeValue("width", width);                   // 枠線幅タイプ
            st.SetAttributeValue("type", linestyle);                // 枠線線種タイプ
            writeColorRGB(st, "Color", border);
            ls.Add(st);
            return 0;
        }

        /// <summary>
        /// グラフスタイル点種書込み
        /// </summary>
        /// <returns></returns>
        public int writeXmlMarkStyle(System.Xml.Linq.XElement mk, string Name)
        {
            if (mk == null) return -1;
            // Same pattern for marks: size and type attributes plus LineColor and FillColor
            // children, which readXmlMarkStyle reads back.
            XElement st = new XElement("Style");
            st.SetAttributeValue("name", Name);                     // スタイル名
            st.SetAttributeValue("size", marksize);                 // 形状サイズ
            st.SetAttributeValue("type", markid);                   // 形状タイプ                  
            writeColorRGB(st, "LineColor", border);
            writeColorRGB(st, "FillColor", fill);

            mk.Add(st);
            return 0;
        }

        /// <summary>
        /// カラー書込み
        /// </summary>
        /// <param name="cl"></param>
        /// <param name="Col"></param>
        /// <returns></returns>
        private int writeColorRGB(XElement st, string ColorName, System.Drawing.Color Col)
        {
            if (st == null) return -1;
            XElement cl = new XElement(ColorName);
            // Each channel is written as a decimal string, e.g. (219, 109, 0) gives r="219",
            // g="109", b="0"; alpha is dropped.
            cl.SetAttributeValue("r", System.Convert.ToString(Col.R, 10));
            cl.SetAttributeValue("g", System.Convert.ToString(Col.G, 10));
            cl.SetAttributeValue("b", System.Convert.ToString(Col.B, 10));
            st.Add(cl);
            return 0;
        }

    }


    /// <summary>
    /// マーク
    /// </summary>
    public class pls_mark
    {
        // 四角、三角、丸のタイプ
        public const int RECT = 0;
        public const int TRIANGLE = 1;
        public const int CIRCLE = 2;
        public const int CROSS = 3;
        public const int PLUS = 4;
        // 太さ
        public const int LW_1 = 1;
        public const int LW_2 = 2;
        public const int LW_3 = 3;

        /// <summary>
        /// Unknown ids show as □, and setMarkId also falls back to RECT, so the two are inverses
        /// for ids 0 to 4.
        /// </summary>
        public static string getMarkIdString(int MarkId)
        {
            switch (MarkId)
            {
                case RECT: return "□";
                case TRIANGLE: return "△";
                case CIRCLE: return "○";
                case CROSS: return "×";
                case PLUS: return "＋";
                default: return "□";
            }
        }

        public static int setMarkId(string MarkId)
        {
            switch (MarkId)
            {
                case "□": return RECT;
                case "△": return TRIANGLE;
                case "○": return CIRCLE;
                case "×": return CROSS;
                case "＋": return PLUS;
                default: return RECT;
            }
        }

        /// <summary>
        /// Yields the symbols in id order, so a symbol's position in this list equals its mark id,
        /// e.g. position 2 is ○ and CIRCLE is 2.
        /// </summary>
        public static IEnumerable<string> markIdString()
        {
            yield return "□";
            yield return "△";
            yield return "○";
            yield return "×";
            yield return "＋";
        }

        /// <summary>
        /// Width codes start at 1, so a position in LwidthString is one less than its code; 0 or
        /// any other value shows as 細線.
        /// </summary>
        public static string getLwidthString(int Lwidth)
        {
            switch (Lwidth)
            {
                case LW_1: return "細線";
                case LW_2: return "普通";
                case LW_3: return "太線";
                default: return "細線";
            }
        }

        /// <summary>
        /// An unknown label gives LW_1, matching the default of getLwidthString.
        /// </summary>
        public static int setLwidth(string Lwidth)
        {
            switch (Lwidth)
            {
                case "細線":return LW_1;
                case "普通":return LW_2;
                case "太線": return LW_3;
                default: return LW_1;
            }
        }

        public static IEnumerable<string> LwidthString()
        {
            yield return "細線";
            yield return "普通";
            yield return "太線";
        }
    }
}
