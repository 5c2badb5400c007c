/*
 * Gathers static helpers used across the application: lenient parsing that turns bad text into
 * zero, near-zero tests, StringFormat alignment presets, XML attribute and element lookups, file
 * dialogs that return an empty string on cancel, file drag-and-drop handling and text-encoding
 * detection. Detection runs in stages inside GetCode: binary and UTF-16 checks, then ASCII, then
 * JIS escape sequences, then a byte-pattern vote between Shift_JIS, EUC-JP and UTF-8. GetEncode
 * falls back to Shift_JIS whenever no stage decides.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using System.IO;
using System.Drawing;

namespace VALVONEX
{
    /// <summary>
    /// ISBCP内で汎用的に適用する関数をまとめる。
    /// </summary>
    public class Utl
    {
        /// <summary>
        /// Extensions are lowercase with a leading dot, the form dragDropPreCheck returns and that
        /// IsMatchExtension and saveFileDialogToPath compare against.
        /// </summary>
        public const string XML = ".xml";
        public const string CSV = ".csv";
        public const string PDF = ".pdf";
        ///<summary>
        ///文字列を浮動小数点数に変換し、変換に失敗した場合は0を出力する
        ///</summary>
        public static double TryConvertToDouble(string Item)
        {
            Item = Item.Trim();
            double result;
            if (double.TryParse(Item, out result))
                return Convert.ToDouble(Item);
            else
                return result;
        }
        ///<summary>
        ///文字列を単精度浮動小数点数に変換し、変換に失敗した場合は0を出力する
        ///</summary>
        public static float TryConvertToFloat(string Item)
        {
            // Same pattern as TryConvertToDouble for float: the text is trimmed, and the result is
            // 0 on failure.
            Item = Item.Trim();
            float result;
            if (float.TryParse(Item, out result))
                return Convert.ToSingle(Item);
            else
                return result;
        }
        ///<summary>
        ///文字列を32ビット符号付整数に変換し、変換に失敗した場合は0を出力する
        ///</summary>
        public static Int32 TryConvertToInt32(string Item)
        {
            Item = Item.Trim();
            Int32 result;
            // "3.0" fails Int32 parsing and returns 0, as does any value beyond the Int32 range.
            if (Int32.TryParse(Item, out result))
                return Convert.ToInt32(Item);
            else
                return result;
        }
        ///<summary>
        ///文字列を16ビット符号付整数に変換し、変換に失敗した場合は0を出力する
        ///</summary>
        public static Int16 TryConvertToInt16(string Item)
        {
            Item = Item.Trim();
            Int16 result;
            // Text outside -32768 to 32767, such as "40000", fails to parse and returns 0.
            if (Int16.TryParse(Item, out result))
                return Convert.ToInt16(Item);
            else
                return result;
        }
        /// <summary>
        /// 32ビット符号付整数を真偽値に変換し、0を偽値、1を真値に変換する
        /// </summary>
        public static bool ConvertInt32ToBoolean(string Item)
        {
            Item = Item.Trim();
            // Only text that parses to exactly 1 gives true; "0", "2", "-1" and unparsable text
            // all give false.
            switch (TryConvertToInt32(Item))
            {
                case 0: return false;
                case 1: return true;
                default: return false;
            }
        }
        public static string ConvertBooleanToInt32Text(bool Item)
        {
            // Writes the "0"/"1" form that ConvertInt32ToBoolean reads back.
            return Item == false ? "0" : "1";
        }

       
        public static void Swap<T>(ref T LeftParam, ref T RightParam)
        {
            T _Param = LeftParam;
            LeftParam = RightParam;
            RightParam = _Param;
        }


        /// <summary>
        /// float.Epsilon is the smallest positive float, about 1.4e-45, so only values this close
        /// to zero pass; a rounding residue such as 1e-12 is not treated as zero.
        /// </summary>
        public static bool ZERO(double val) { return Math.Abs(val) <= float.Epsilon; }
        /// <summary>
        /// Six times the same threshold, about 8.4e-45.
        /// </summary>
        public static bool ZERO6(double val) { return Math.Abs(val) <= 6 * float.Epsilon; }

        /// <summary>
        /// StringFormatを左上((0,0))配置に設定する。
        /// </summary>
        /// <param name="Sf">StringFormat</param>
        public static void Font_Left1Top(ref StringFormat Sf)
        {
            // Alignment sets the horizontal position and LineAlignment the vertical one; in
            // left-to-right text, Near means left or top and Far means right or bottom.
            Sf.Alignment = StringAlignment.Near;
            Sf.LineAlignment = StringAlignment.Near;
        }
        /// <summary>
        /// StringFormatを左中((0,0.5))配置に設定する。
        /// </summary>
        /// <param name="Sf">StringFormat</param>
        public static void Font_Left2Center(ref StringFormat Sf)
        {
            Sf.Alignment = StringAlignment.Near;
            Sf.LineAlignment = StringAlignment.Center;
        }
        /// <summary>
        /// StringFormatを左下((0,1))配置に設定する。
        /// </summary>
        /// <param name="Sf">StringFormat</param>
        public static void Font_Left3Under(ref StringFormat Sf)
        {
            Sf.Alignment = StringAlignment.Near;
            Sf.LineAlignment = StringAlignment.Far;
        }
        /// <summary>
        /// StringFormatを中上((0.5,0))配置に設定する。
        /// </summary>
        /// <param name="Sf">StringFormat</param>
        public static void Font_Center1Top(ref StringFormat Sf)
        {
            Sf.Alignment = StringAlignment.Center;
            Sf.LineAlignment = StringAlignment.Near;
        }
        /// <summary>
        /// StringFormatを中央((0.5,0.5))配置に設定する。
        /// </summary>
        /// <param name="Sf">StringFormat</param>
        public static void Font_Center2Center(ref StringFormat Sf)
        {
            Sf.Alignment = StringAlignment.Center;
            Sf.LineAlignment = StringAlignment.Center;
        }
        /// <summary>
        /// StringFormatを中下((0.5,1))配置に設定する。
        /// </summary>
        /// <param name="Sf">StringFormat</param>
        public static void Font_Center3Under(ref StringFormat Sf)
        {
            Sf.Alignment = StringAlignment.Center;
            Sf.LineAlignment = StringAlignment.Far;
        }
        /// <summary>
        /// StringFormatを右上((1,0))配置に設定する。
        /// </summary>
        /// <param name="Sf">StringFormat</param>
        public static void Font_Right1Top(ref StringFormat Sf)
        {
            Sf.Alignment = StringAlignment.Far;
            Sf.LineAlignment = StringAlignment.Near;
        }
        /// <summary>
        /// StringFormatを右中((1,0.5))配置に設定する。
        /// </summary>
        /// <param name="Sf">StringFormat</param>
        public static void Font_Right2Center(ref StringFormat Sf)
        {
            Sf.Alignment = StringAlignment.Far;
            Sf.LineAlignment = StringAlignment.Center;
        }
        /// <summary>
        /// StringFormatを右下((1,1))配置に設定する。
        /// </summary>
        /// <param name="Sf">StringFormat</param>
        public static void Font_Right3Under(ref StringFormat Sf)
        {
            Sf.Alignment = StringAlignment.Far;
            Sf.LineAlignment = StringAlignment.Far;
        }


        /// <summary>
        /// Returns the value of the first attribute of the first descendant named ElemName.
        /// Returns an empty string when no such descendant or attribute exists. Only a found
        /// value is passed to Log.writeElement.
        /// </summary>
        public static string getFirstAttribute(XElement XElem, string ElemName)
        {
            string outText = "";
            IEnumerable<XElement> elems = XElem.Descendants(ElemName);
            if (!elems.Any())
                { return outText; }
            XAttribute attr = elems.ElementAt(0).FirstAttribute;
            if (attr == null)
                { return outText; }
            outText = attr.Value;
            Log.writeElement(ElemName, outText);
            return outText;
        }
        /// <summary>
        /// Looks only at XElem's own attributes, not those of descendants. Absence gives an empty
        /// string, never null, which the TryConvert helpers turn into 0.
        /// </summary>
        public static string getAttribute(XElement XElem, string AttrName)
        {
            XAttribute attr = XElem.Attribute(AttrName);
            if (attr == null)
                { return ""; }
            return attr.Value.ToString(); 
        }
        /// <summary>
        /// Takes the Value of the first descendant with that name, which joins all text inside it,
        /// nested elements included; returns an empty string when none exists.
        /// </summary>
        public static string getElement(XElement XElem, string ElemName)
        {
            string outText = "";
            IEnumerable<XElement> elems = XElem.Descendants(ElemName);
            if (!elems.Any())
                { return outText; }
            XElement buff = elems.ElementAt(0);
            if (buff == null)
                { return outText; }
            outText = buff.Value; 
            Log.writeElement(ElemName, outText);
            return outText;
        }
        /// <summary>
        /// 刺激ファイルの新しいレベルに属性を追加する。
        /// </summary>
        public static void addXAttribute(XElement Xelem, params string[] Attributes)
        {
            // Attributes come in name/value pairs: ("a","1","b","2") adds a="1" and b="2". An odd
            // last item is ignored, fewer than two items add nothing, and a name already on the
            // element makes XElement.Add throw.
            if (Attributes.Length < 2)
                { return; }
            for (int i = 0; i < Attributes.Length - 1; i += 2)
                { Xelem.Add(new XAttribute(Attributes[i], Attributes[i + 1])); }
        }

        public static string openFileDialogToPath(string Filter)
        {

            // Returns the chosen file's full path, or an empty string when the dialog is
            // cancelled, which callers must check for.
            var ofd = new OpenFileDialog();
            ofd.Filter = Filter;

            string Path;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                Path = ofd.FileName;
            }
            else
            {
                Path = "";
            }

            return Path;
        }

        public static string saveFileDialogToPath(string FileText, string Extension, string Filter)
        {
            // The proposed name depends on ISBapp.FilePath. With no current file it is FileText
            // plus Extension. With one, CSV keeps the current base name with .csv, and every other
            // Extension, PDF included, gets the current base name with that Extension.
            SaveFileDialog sfd = new SaveFileDialog();
            //初期設定ファイル名
            if (string.IsNullOrEmpty(ISBapp.FilePath))
            {
                sfd.FileName = FileText + Extension;
            }
            else if (Extension == CSV)
            {
                sfd.FileName = System.IO.Path.GetFileNameWithoutExtension(ISBapp.FilePath) + Extension;
            }
            else
            {
                string ST = System.IO.Path.GetFileNameWithoutExtension(ISBapp.FilePath);
                sfd.FileName = ST + Extension;
            }
            sfd.Filter = Filter;

            string Path;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                Path = sfd.FileName;
            }
            else
            {
                Path = "";
            }

            return Path;
        }

        /// <summary>
        /// ドラッグエンター時に条件を満たしていればコピー動作を行う
        /// </summary>
        public static void dragEnterDropEffect(DragEventArgs e)
        {
            // Only file drops are accepted; text or other data shows the no-drop cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// ドラグ&ドロップされたファイルの先頭を取得する
        /// </summary>
        /// <param name="e">ドラグされた時のイベント</param>
        /// <param name="FilePath">ファイルのフルパス</param>
        /// <returns>ファイルの拡張子</returns>
        public static string dragDropPreCheck(DragEventArgs e, ref string FilePath)
        {
            // Removes folders from the dropped list and keeps the first remaining file; if every
            // item is a folder, the path and the extension are empty. The extension is lowercased,
            // so "B.XML" gives ".xml", which is comparable with the constants above.
            var data = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            var Path = data.Where(p => 0 == (File.GetAttributes(p) & FileAttributes.Directory));
            FilePath = Path.FirstOrDefault() ?? "";
            string extension = System.IO.Path.GetExtension(FilePath).ToLower();
            return extension;
        }
        /// <summary>
        /// ファイルの拡張子チェック
        /// </summary>
        /// <param name="Extension">チェックしたい拡張子</param>
        /// <param name="FilePath">取得したファイルのフルパス</param>
        /// <returns>true : 一致 false : 不一致</returns>
        public static bool IsMatchExtension(string Extension, string FilePath)
        {
            // Only the file's extension is lowercased here, so Extension must already be lowercase
            // and include its dot, as Utl.XML does.
            if (System.IO.Path.GetExtension(FilePath).ToLower() != Extension)
                { return false; }
            return true;
        }
        /// <summary>
        /// CsvLogファイルのエンコードを取得し適用する。
        /// </summary>
        public static Encoding GetEncode(string FilePath)
        {
            Encoding Enc = null;
            // Reads the whole file into memory before detection; a missing file throws to the
            // caller.
            using (FileStream fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read))
            {
                byte[] bytes = new byte[fs.Length];
                fs.Read(bytes, 0, bytes.Length);
                Enc = GetCode(bytes);
            }
            if (Enc == null)
            {
                // GetCode returns null both for binary-looking data and for an undecided vote, and
                // both cases are read as Shift_JIS.
                Enc = Encoding.GetEncoding("shift_jis");
            }
            return Enc;
        }
        /// <summary>
        ///  バイト配列から、その文字列のエンコーディングを取得する。
        /// </summary>
        /// <param name="bytes">対象のファイル内のバイト配列</param>
        /// <returns>文字列のエンコーディング</returns>
        private static Encoding GetCode(byte[] bytes)
        {
            // Byte values named after the characters of the JIS escape sequences that stage 3
            // looks for after bEscape.
            const byte bEscape = 0x1B;
            const byte bAt = 0x40;
            const byte bDollar = 0x24;
            const byte bAnd = 0x26;
            const byte bOpen = 0x28;    //'('
            const byte bB = 0x42;
            const byte bD = 0x44;
            const byte bJ = 0x4A;
            const byte bI = 0x49;

            int len = bytes.Length;
            byte b1, b2, b3, b4;

            bool isBinary = false;
            // Stage 1 scans every byte for control and invalid values. A zero byte followed by one
            // at or below 0x7F returns Encoding.Unicode (UTF-16 little-endian) at once, matching
            // ASCII text stored two bytes per character; any other hit marks the data as binary.
            for (int i = 0; i < len; i++)
            {
                b1 = bytes[i];
                if (b1 <= 0x06 || b1 == 0x7F || b1 == 0xFF)
                {
                    //binary
                    isBinary = true;
                    // The i < len - 1 guard keeps the look-ahead inside the array; a zero as the
                    // last byte only marks the data binary.
                    if (b1 == 0x00 && i < len - 1 && bytes[i + 1] <= 0x7F)
                    {
                        return Encoding.Unicode;
                    }
                }
            }
            // Binary data returns null, which GetEncode turns into Shift_JIS.
            if (isBinary)
            {
                return null;
            }

            //０x20~0x7F ASCII

            bool isAscii = true;
            // Stage 2: with no escape byte and no byte of 0x80 or above, the text is ASCII. An
            // empty array passes both stages and is reported as ASCII.
            for (int i = 0; i < len; i++)
            {
                b1 = bytes[i];
                if (b1 == bEscape || 0x80 <= b1)
                {
                    //ASCIIエリア以外のコードが出てきた時点で
                    //ASCIIではない為、ループを抜ける?
                    isAscii = false;
                    break;
                }
            }
            if (isAscii)
            {
                return Encoding.ASCII;
            }

            //ISO-2022-JISかどうか調べる
            for (int i = 0; i < len - 2; i++)
            {
                // Stage 3 looks for an escape byte followed by one of the listed sequences; any
                // match returns code page 50220, the JIS encoding named in the comments. The loop
                // stops two bytes before the end so that b3 always exists.
                b1 = bytes[i];
                b2 = bytes[i + 1];
                b3 = bytes[i + 2];

                if (b1 == bEscape)
                {
                    if (b2 == bDollar && b3 == bAt)
                    {
                        //JIS_0208 1978
                        //JIS
                        return Encoding.GetEncoding(50220);
                    }
                    else if (b2 == bDollar && b3 == bB)
                    {
                        //JIS_0208 1983
                        //JIS
                        return Encoding.GetEncoding(50220);
                    }
                    else if (b2 == bOpen && (b3 == bB || b3 == bJ))
                    {
                        //JIS_ASC
                        //JIS_Roman
                        //JIS
                        return Encoding.GetEncoding(50220);
                    }
                    else if (b2 == bOpen && b3 == bI)
                    {
                        //JIS_Kana
                        return Encoding.GetEncoding(50220);
                    }
                    // Four- and six-byte sequences need these extra guards so that bytes[i + 3]
                    // through bytes[i + 5] stay in range.
                    if (i < len - 3)
                    {
                        b4 = bytes[i + 3];
                        if (b2 == bDollar && b3 == bOpen && b4 == bD)
                        {
                            //JIS_0212
                            return Encoding.GetEncoding(50220);
                        }
                        if (i < len - 5 &&
                            b2 == bAnd && b3 == bAt && b4 == bEscape &&
                            bytes[i + 4] == bDollar && bytes[i + 5] == bB)
                        {
                            //JIS_0208 1990
                            //JIS_0212
                            return Encoding.GetEncoding(50220);
                        }
                    }
                }
            }

            //日本語文字コード
            //Shift_JIS sjis
            //EUC-JP eucjp
            //UTF-8utf8
            //ここまで来たら、この３種類を対象に調査を行います

            //Shift_JIS
            //0x81-0x9F 先頭byte
            //0xE0-0xFC 先頭byte
            //0x40-0x7E 2byte目
            //0x80-0xFC 2byte目

            int sjis = 0;

            // Stage 4 scores each candidate by the bytes it can group into valid sequences. Each
            // loop skips past a matched pair or triple, so bytes are not reused within one
            // candidate, but each candidate scans the whole array independently.
            for (int i = 0; i < len - 1; i++)
            {
                b1 = bytes[i];
                b2 = bytes[i + 1];
                if (((0x81 <= b1 && b1 <= 0x9F) || (0xE0 <= b1 && b1 <= 0xFC)) &&
                    ((0x40 <= b2 && b2 <= 0x7E) || (0x80 <= b2 && b2 <= 0xFC)))
                {
                    sjis += 2;
                    i++;
                }
            }

            //EUC-JP

            int eucjp = 0;

            for (int i = 0; i < len - 1; i++)
            {
                b1 = bytes[i];
                b2 = bytes[i + 1];
                // Two-byte pairs and the 0x8E prefix score 2. The three-byte form with the 0x8F
                // prefix is tried only when the pair test fails and a third byte exists.
                if (((0xA1 <= b1 && b1 <= 0xFE) && (0xA1 <= b2 && b2 <= 0xFE)) ||
                    (b1 == 0x8E && (0xA1 <= b2 && b2 <= 0xDF)))
                {
                    eucjp += 2;
                    i++;
                }
                else if (i < len - 2)
                {
                    b3 = bytes[i + 2];
                    if (b1 == 0x8F && (0xA1 <= b2 && b2 <= 0xFE) &&
                        (0xA1 <= b3 && b3 <= 0xFE))
                    {
                        eucjp += 3;
                        i += 2;
                    }
                }
            }

            //UTF8
            //1バイト目
            //0xC0-0xDF
            //0xE0-0xEF
            //2バイト目
            //0x80-0xBF
            //3バイト目は2バイト目と同様

            int utf8 = 0;

            // Worked example: bytes E3 81 82 score utf8 3 as one three-byte sequence and sjis 2,
            // because E3 81 also fits a Shift_JIS pair. eucjp scores 0 because 81 is below 0xA1,
            // so UTF-8 wins.
            for (int i = 0; i < len - 1; i++)
            {
                b1 = bytes[i];
                b2 = bytes[i + 1];
                if ((0xC0 <= b1 && b1 <= 0xDF) && (0x80 <= b2 && b2 <= 0xBF))
                {
                    //UTF-8のビットパターンに当てはまる
                    utf8 += 2;
                    i++;
                }
                else if (i < len - 2)
                {
                    b3 = bytes[i + 2];
                    if ((0xE0 <= b1 && b1 <= 0xEF) && (0x80 <= b2 && b2 <= 0xBF) && (0x80 <= b3 && b3 <= 0xBF))
                    {
                        //UTF-8のビットパターンに当てはまる
                        utf8 += 3;
                        i += 2;
                    }
                }
            }
            //Shift_JIS、EUC-JP、UTF8それぞれのバイト数を比較し
            //一番多いバイト数にはまるパターンを探す。

            if (eucjp > sjis && eucjp > utf8)
            {
                //EUC-JPとみなす場合
                //Encode.EUC(51932)
                return Encoding.GetEncoding(51932);
            }
            // As with EUC-JP above, Shift_JIS is chosen only when its score is strictly higher
            // than both others.
            if (sjis > eucjp && sjis > utf8)
            {
                //Shift_JISとみなす場合
                //Encode.SJIS(932)
                return Encoding.GetEncoding(932);
            }
            if (utf8 > sjis && utf8 > eucjp)
            {
                //UTF-8とみなす場合
                return Encoding.UTF8;
            }

            // Reached when the top score is shared, for example sjis and utf8 both 4, or all three
            // are 0; GetEncode then uses Shift_JIS.
            return null;
        }
    }
}
