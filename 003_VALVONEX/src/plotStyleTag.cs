/*
 * Describes how one graph plot is drawn: its name, border and fill colours, line width and style,
 * and mark shape and size. setDefaultValue picks one of twelve presets by key and stores it
 * through plotStyleValue, which sets all those fields together. The XML readers and writers move a
 * line style or a mark style to and from a Style element whose colours are child elements with
 * decimal r, g and b attributes. pls_mark holds the mark and line-width codes and converts them to
 * and from the symbols and words shown in lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;

namespace VALVONEX
{
    // ***********************************************
    //                 プロットのタイトルなど
    // ***********************************************
    public class plotStyleTag
    {
        public string Name;         // プロット名

        public System.Drawing.Color border;         // 線色 | 色  
        public Color fill;
        public int width;           // 線幅
        public int linestyle;       // 線種 
        public int markid;          // Markの形状
        public pls_mark PLS_MARK;
        public float marksize;      // Markのサイズ

        /// <summary>
        /// Placeholder look kept until setDefaultValue, plotStyleValue or an XML read replaces it.
        /// </summary>
        public plotStyleTag()
        {
            this.Name = "";             // プロット名

            this.border = System.Drawing.Color.AliceBlue;   // 線色 | 色  
            this.fill = Color.AntiqueWhite;
            this.width = 0;             // 線幅 通常１
            this.linestyle = 0;         // 線種 通常０
            this.markid = 0;            // Markの形状
            this.marksize = 0;          // Markの大きさ
        }

        /// <summary>
        /// Returns -1 for a null or empty key; every other key returns 0, and a key with no case
        /// leaves the style unchanged.
        /// </summary>
        public int setDefaultValue(string PlotTag)
        {
            if (String.IsNullOrEmpty(PlotTag)) { return -1; }

            switch (PlotTag)
            {
                // Line presets use width 1 and line style 0; only 終局 stores a name that differs
                // from its key.
                case "長期":
                    this.plotStyleValue("長期", Color.FromArgb(0, 128, 192), Color.AntiqueWhite, 1, 0, 0, 0f);
                    break;

                case "短期":
                    this.plotStyleValue("短期", Color.FromArgb(219, 109, 0), Color.AntiqueWhite, 1, 0, 0, 0f);
                    break;

                case "終局":
                    this.plotStyleValue("終局時",Color.FromArgb(128,0,0),Color.AntiqueWhite,1,0,0,0f);
                    break;

                // The three column presets are identical: no name, width 0, line style 2.
                case "柱長期":
                    this.plotStyleValue("", Color.FromArgb(128, 128, 0), Color.AntiqueWhite, 0, 2, 0, 0f);
                    break;

                case "柱短期":
                    this.plotStyleValue("", Color.FromArgb(128, 128, 0), Color.AntiqueWhite, 0, 2, 0, 0f);
                    break;

                case "柱終局":
                    this.plotStyleValue("", Color.FromArgb(128, 128, 0), Color.AntiqueWhite, 0, 2, 0, 0f);
                    break;

                // Mark presets use id 1 (TRIANGLE) for 長期, 2 (CIRCLE) for 短期 and 0 (RECT) for 終局,
                // all size 2.5; X fills with the border colour, Y with one shared fixed fill.
                case "長期X":
                    this.plotStyleValue("", Color.FromArgb(0, 128, 192), Color.FromArgb(0, 128, 192), 0, 0, 1, 2.5f);
                    break;

                case "長期Y":
                    this.plotStyleValue("", Color.FromArgb(0, 128, 192), Color.FromArgb(235, 235, 235), 0, 0, 1, 2.5f);
                    break;

                case "短期X":
                    this.plotStyleValue("", Color.FromArgb(219, 109, 0), Color.FromArgb(219, 109, 0), 0, 0, 2, 2.5f);
                    break;

                case "短期Y":
                    this.plotStyleValue("", Color.FromArgb(219, 109, 0), Color.FromArgb(235, 235, 235), 0, 0, 2, 2.5f);
                    break;

                case "終局X":
                    this.plotStyleValue("", Color.FromArgb(128, 0, 0), Color.FromArgb(128, 0, 0), 0, 0, 0, 2.5f);
                    break;

                case "終局Y":
                    this.plotStyleValue("", Color.FromArgb(128, 0, 0), Color.FromArgb(235, 235, 235), 0, 0, 0, 2.5f);
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Parameters share the field names, so this. is needed on each assignment; without it
        /// every line would assign a parameter to itself. Always returns 0.
        /// </summary>
        public int plotStyleValue(string Name, Color border, Color fill, int width, int linestyle, int markid, float marksize)
        {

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
        /// Reverse of writeXmlLineStyle: st must be the Style element itself, not its parent. Width
        /// and type become width and linestyle, and the first Color child, if any, becomes the
        /// border; name and fill are not read.
        /// </summary>
        public int readXmlLineStyle(XElement st)
        {
            if (st == null) { return -1; }

            this.width = Utl.TryConvertToInt32(Utl.getAttribute(st, "width"));
            this.linestyle = Utl.TryConvertToInt32(Utl.getAttribute(st, "type"));

            XElement Clr = st.Descendants("Color").FirstOrDefault();
            if (Clr != null)
            {
                this.readColorRGB(Clr, ref this.border);
            }

            return 0;
        }

        /// <summary>
        /// Reverse of writeXmlMarkStyle: size and type go to marksize and markid, LineColor to
        /// border and FillColor to fill; a missing colour child leaves that colour as it was.
        /// </summary>
        public int readXmlMarkStyle(XElement st)
        {
            if (st == null) { return -1; }

            this.marksize = Utl.TryConvertToFloat(Utl.getAttribute(st, "size"));
            this.markid = Utl.TryConvertToInt32(Utl.getAttribute(st, "type"));

            XElement clr1 = st.Descendants("LineColor").FirstOrDefault();
            if (clr1 != null)
            {
                this.readColorRGB(clr1, ref this.border);
            }

            XElement clr2 = st.Descendants("FillColor").FirstOrDefault();
            if(clr2 != null)
            {   
                this.readColorRGB(clr2,ref this.fill);    
            }
            
            return 0;

        }


        /// <summary>
        /// RGBの色を読込む
        /// </summary>
        /// <param name="cl"></param>
        /// <param name="Col"></param>
        /// <returns></returns>
        private int readColorRGB(XElement cl, ref Color Col)
        {
            if (cl == null) { return -1; }

            int R = Utl.TryConvertToInt32(Utl.getAttribute(cl, "r"));
            int G = Utl.TryConvertToInt32(Utl.getAttribute(cl, "g"));
            int B = Utl.TryConvertToInt32(Utl.getAttribute(cl, "b"));

            // Gives an opaque colour; Color.FromArgb throws ArgumentException when a component is
            // outside 0 to 255, for example r of 300.
            Col = Color.FromArgb(R, G, B);

            return 0;
        }



        /// <summary>
        /// プロットの線スタイルを、XMLに書込む
        /// プロットの線のジオメトリとスタイルを書く
        /// </summary>
        /// <param name="ls">XML Element </param>
        /// <param name="Name"></param>
        /// <returns></returns>
        public int writeXmlLineStyle(XElement ls, string Name)
        {
            // Appends a new Style child on every call, naming it from the Name argument rather
            // than this.Name. A 短期 preset gives width 1, type 0 and a Color child with r 219, g
            // 109, b 0.
            if (ls == null) { return -1; }

            XElement st = new XElement("Style");
            st.SetAttributeValue("name", Name);
            st.SetAttributeValue("width", this.width);
            st.SetAttributeValue("type",this.linestyle);
            this.writeColorRGB(st,"Color",this.border);

            ls.Add(st);

            return 0;
        }

        /// <summary>
        /// X XMLに　マークを書込む
        /// 塗りつぶしカラー
        /// XMLに　border,fill,大きさを書く
        /// </summary>
        /// <param name="mk"></param>
        /// <returns></returns>
        public int writeXmlMarkStyle(XElement mk,string Name)
        {
            // The child names LineColor and FillColor are the ones readXmlMarkStyle looks for.
            if(mk == null){ return -1; }

            XElement st = new XElement("Style");
            st.SetAttributeValue("name", Name);
            st.SetAttributeValue("size", this.marksize);
            st.SetAttributeValue("type", this.markid);
            this.writeColorRGB(st, "LineColor", this.border); 
            this.writeColorRGB(st, "FillColor", this.fill);

            mk.Add(st);
            return 0;

        }

        /// <summary>
        /// XMLに　色を書込む
        /// </summary>
        /// <param name="st"></param>
        /// <returns></returns>
        private int writeColorRGB(XElement st,string ColorName, Color Col)
        {
            // Only R, G and B are written, in base 10; alpha is dropped, so colours read back are
            // always opaque.
            if (st == null) { return -1; }

            XElement cl = new XElement(ColorName);
            cl.SetAttributeValue("r", Convert.ToString(Col.R, 10));
            cl.SetAttributeValue("g", Convert.ToString(Col.G, 10));
            cl.SetAttributeValue("b", Convert.ToString(Col.B, 10));
            st.Add(cl);

            return 0;
        }
    }


    // ************************************************
    //             プロットのマーク
    // ************************************************
    
    public class pls_mark
    {
        /// <summary>
        /// Ids 0 to 4 follow the order of markIdString, so a list index equals the mark id.
        /// </summary>
        public const int RECT = 0;      // □
        public const int TRIANGLE = 1;//△
        public const int CIRCLE = 2;//○
        public const int CROSS = 3;//×
        public const int PLUS = 4;//＋

        /// <summary>
        /// Width codes start at 1 and LwidthString lists them in order, so a list index plus one
        /// gives the code.
        /// </summary>
        public const int LW_1 = 1;   // 細線
        public const int LW_2 = 2;   // 普通
        public const int LW_3 = 3;	 // 太線

        /// <summary>
        /// マークのＩＤから、文字列に変換
        /// </summary>
        /// <param name="MarkId"></param>
        /// <returns></returns>
        public static string getMarkIdString(int MarkId)
        {
            // Unknown ids fall back to □, which setMarkId maps back to RECT (0).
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
        /// <summary>
        /// マークの文字列をIDに変換
        /// </summary>
        /// <param name="MarkId"></param>
        /// <returns></returns>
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

        public static IEnumerable<string> markIdString()
        {
            yield return "□";
            yield return "△";
            yield return "○";
            yield return "×";
            yield return "＋";
        }

        /// <summary>
        /// 線の太さを、文字列に変換
        /// </summary>
        /// <param name="Lwidth"></param>
        /// <returns></returns>
        public static string getLwidthString(int Lwidth)
        {
            // Any other width, including the 0 left by the constructor and the column and mark
            // presets, shows as 細線, and setLwidth turns that text into 1.
            switch (Lwidth)
            {
                case LW_1: return "細線";
                case LW_2: return "普通";
                case LW_3: return "太線";
                default: return "細線";
            }
        }

        /// <summary>
        /// 線の太さの文字列表記を、数値に変換
        /// </summary>
        /// <param name="Lwidth"></param>
        /// <returns></returns>
        public static int setLwidth(string Lwidth)
        {
            switch (Lwidth)
            {
                case "細線": return LW_1;
                case "普通": return LW_2;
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
