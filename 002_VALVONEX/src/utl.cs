/*
 * Shared static helpers for the rest of the program. They cover lenient string-to-number and
 * 0/1-to-bool conversions that return 0 or false instead of throwing, small numeric and
 * text-layout helpers, element and attribute lookups in LINQ to XML trees, and file open and save
 * dialogs. They also handle checks on dropped files, detection of a text file's character encoding
 * from its bytes, and conversion between full-width and half-width characters. No state is kept
 * here; saveFileDialogToPath reads ISBapp.FilePath, and getFirstAttribute and getElement report
 * what they find through log.writeElement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO;
using System.Data.OleDb;
using System.Data;
using System.Runtime.CompilerServices;

namespace VALVONEX
{
    /// <summary>
    /// Only static members; the extension constants are lowercase with a leading dot, the same form
    /// dragDropPreCheck returns and IsMatchExtension compares against.
    /// </summary>
    public class utl
    {
        public const string XML = ".xml";
        public const string CSV = ".csv";
        public const string PDF = ".pdf";


        #region 変換ルーチン
        /// <summary>
        /// 文字列を倍精度浮動小数点数型に変換
        /// 変換できない時は、0を戻します
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static double TryConvertToDouble(String Item)
        {
            //前後の空白を取り除く
            Item = Item.Trim();
            // Item must not be null, since Trim runs on it first; TryParse uses the current
            // culture and sets temp to 0 on failure, which is the value returned, so " 3.5 " gives
            // 3.5 while "abc" or "" gives 0.
            double temp;
            //変換できるか調べる
            bool flag = double.TryParse(Item, out temp);
            if (!flag)
            {
                //変換できなかった時は、0を戻します
                return temp;
            }
            // Reached only after a successful TryParse, so this second conversion with the same
            // culture yields the same value and does not throw.
            return Convert.ToDouble(Item);
        }


        /// <summary>
        /// 文字列を単精度浮動小数点数型に変換
        /// 変換できない時は、0を戻します
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static float TryConvertToFloat(String Item)
        {
            //前後の空白を取り除く
            Item = Item.Trim();
            // Same pattern as TryConvertToDouble with float: a failed parse leaves temp at 0, and
            // that 0 is returned.
            float temp;
            //変換できるか調べる
            bool flag = float.TryParse(Item.ToString(), out temp);
            if (!flag)
            {
                //変換できなかった時は、0を戻します
                return temp;
            }
            return Convert.ToSingle(Item);
        }


        /// <summary>
        /// 文字列を32bit符号付整数型に変換
        /// 変換できない時は、0を戻します
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static Int32 TryConvertToInt32(String Item)
        {
            //前後の空白を取り除く
            Item = Item.Trim();
            // Text outside the Int32 range fails TryParse as well, so "3000000000" returns 0
            // rather than throwing, as do fractions such as "1.5".
            Int32 temp;
            //変換できるか調べる
            bool flag = Int32.TryParse(Item, out temp);
            if (!flag)
            {
                //変換できなかった時は、0を戻します
                return temp;
            }
            return Convert.ToInt32(Item);
        }


        /// <summary>
        /// 文字列を16bit符号付整数型に変換
        /// 変換できない時は、0を戻します
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static Int16 TryConvertToInt16(String Item)
        {
            //前後の空白を取り除く
            Item = Item.Trim();
            // Int16 holds -32768 to 32767, so "40000" fails and gives 0, as does any non-integer
            // text.
            Int16 temp;
            //変換できるか調べる
            bool flag = Int16.TryParse(Item, out temp);
            if (!flag)
            {
                //変換できなかった時は、0を戻します
                return temp;
            }
            return Convert.ToInt16(Item);
        }


        /// <summary>
        /// 文字列を0か1を判断してtrue,falseに変換する
        /// </summary>
        /// <param name="Item"></param>
        /// <returns></returns>
        public static bool ConvertInt32ToBoolean(String Item)
        {
            //前後の空白を取り除く
            Item = Item.Trim();

            // Unparsable text has already become 0 here, and only 1 maps to true: "1" and " 1 "
            // give true, while "0", "2", "-1" or "yes" give false.
            Int32 temp = TryConvertToInt32(Item);
            switch (temp)
            {
                case 0:
                    return false;
                case 1:
                    return true;
                default:
                    return false;
            }
        }


        /// <summary>
        /// true,falseを文字列に変換する
        /// </summary>
        /// <param name="Item"></param>
        /// <returns></returns>
        public static string ConvertBooleanToInt32Text(bool Item)
        {
            // Inverse of ConvertInt32ToBoolean: false becomes "0" and true becomes "1", and each
            // reads back to the same bool.
            if (Item == false)
            {
                return "0";
            }
            return "1";
        }
        #endregion


        #region 共通ルーチン

        /// <summary>
        /// 値を交換する
        /// ex)
        /// int i1 = 10;
        /// int i2 = 20;
        ///
        /// //i1とi2を交換する
        /// utl.Swap(ref i1, ref i2);
        /// </summary>
        /// <param name="LeftParam"></param>
        /// <param name="RightParam"></param>
        public static void Swap<T>(ref T LeftParam, ref T RightParam)
        {
            // Works for any T; with reference types only the two variables' references are
            // exchanged and the objects themselves are untouched.
            T temp;
            //代入
            temp = LeftParam;
            LeftParam = RightParam;
            RightParam = temp;
        }

        /// <summary>
        /// 値がゼロと等しいかを判定します。
        /// </summary>
        /// <param name="val">判定対象とする数値</param>
        /// <returns>判定結果</returns>
        public static bool ZERO(double val)
        {
            // float.Epsilon is the smallest positive float, about 1.4e-45, so this is true only
            // for 0 and doubles of even smaller magnitude; e.g. 1e-20 gives false.
            return (Math.Abs(val) <= float.Epsilon);
        }

        /// <summary>
        /// 値がゼロと等しいかを判定します。
        /// </summary>
        /// <param name="val">判定対象とする数値</param>
        /// <returns>判定結果</returns>
        public static bool ZERO6(double val)
        {
            // Same test with six times that bound, about 8.4e-45; any double of ordinary size
            // other than 0 still gives false.
            return (Math.Abs(val) <= 6 * float.Epsilon);
        }


        /// <summary>
        /// The nine Font_ methods set horizontal Alignment from the first word (Left to Near,
        /// Center to Center, Right to Far) and vertical LineAlignment from the number (1 Top to
        /// Near, 2 Center to Center, 3 Under to Far). They change the passed object in place.
        /// </summary>
        public static void Font_Left1Top(ref StringFormat Sf)
        {
            Sf.Alignment = StringAlignment.Near;
            Sf.LineAlignment = StringAlignment.Near;
        }
        public static void Font_Left2Center(ref StringFormat Sf)
        {
            Sf.Alignment = StringAlignment.Near;
            Sf.LineAlignment = StringAlignment.Center;
        }
        public static void Font_Left3Under(ref StringFormat Sf)
        {
            Sf.Alignment = StringAlignment.Near;
            Sf.LineAlignment = StringAlignment.Far;
        }
        public static void Font_Center1Top(ref StringFormat Sf)
        {
            Sf.Alignment = StringAlignment.Center;
            Sf.LineAlignment = StringAlignment.Near;
        }
        public static void Font_Center2Center(ref StringFormat Sf)
        {
            Sf.Alignment = StringAlignment.Center;
            Sf.LineAlignment = StringAlignment.Center;
        }
        public static void Font_Center3Under(ref StringFormat Sf)
        {
            Sf.Alignment = StringAlignment.Center;
            Sf.LineAlignment = StringAlignment.Far;
        }
        public static void Font_Right1Top(ref StringFormat Sf)
        {
            Sf.Alignment = StringAlignment.Far;
            Sf.LineAlignment = StringAlignment.Near;
        }
        public static void Font_Right2Center(ref StringFormat Sf)
        {
            Sf.Alignment = StringAlignment.Far;
            Sf.LineAlignment = StringAlignment.Center;
        }
        public static void Font_Right3Under(ref StringFormat Sf)
        {
            Sf.Alignment = StringAlignment.Far;
            Sf.LineAlignment = StringAlignment.Far;
        }


        /// <summary>
        /// 最初の属性値を返す
        /// </summary>
        /// <param name="XElem"></param>
        /// <param name="ElemName"></param>
        /// <returns></returns>
        public static string getFirstAttribute(XElement XElem, string ElemName)
        {
            // Searches all descendants, not only direct children, takes the first match in
            // document order and returns the value of its first attribute whatever that attribute
            // is named; gives "" and logs nothing when no element matches or it has no attributes.
            string str = "";
            IEnumerable<XElement> nums = XElem.Descendants(ElemName);
            if (!nums.Any())
            {
                return str;
            }
            XAttribute item = nums.ElementAt(0).FirstAttribute;
            if (item == null)
            {
                return str;
            }
            str = item.Value;
            log.writeElement(ElemName, str);
            return str;
        }

        /// <summary>
        /// 指定属性値を返す
        /// </summary>
        /// <param name="XElem"></param>
        /// <param name="AttrName"></param>
        /// <returns></returns>
        public static string getAttribute(XElement XElem, string AttrName)
        {
            //属性値
            XAttribute Attr = XElem.Attribute(AttrName);
            // Only attributes on XElem itself are checked; a missing one gives "" rather than
            // null, which the TryConvertTo helpers then turn into 0.
            if (Attr == null)
            {
                return "";
            }
            return Attr.Value.ToString();
        }

        /// <summary>
        /// 最初の要素値を返す
        /// </summary>
        /// <param name="XElem"></param>
        /// <param name="ElemName"></param>
        /// <returns></returns>
        public static string getElement(XElement XElem, string ElemName)
        {
            // Like getFirstAttribute but returns the first matching descendant's Value, which
            // joins the text of all its nested elements; no match gives "" and is not logged.
            string str = "";
            IEnumerable<XElement> nums = XElem.Descendants(ElemName);
            if (!nums.Any())
            {
                return str;
            }
            XElement item = nums.ElementAt(0);
            if (item == null)
            {
                return str;
            }
            str = item.Value;
            log.writeElement(ElemName, str);
            return str;
        }

        public static void addXAttribute(XElement Xelem, params string[] Attributes)
        {
            // Arguments are name/value pairs: fewer than two does nothing and a trailing unpaired
            // name is ignored, so ("a","1","b") adds only a="1". A name already present on Xelem
            // makes Add throw, leaving the earlier pairs added.
            if (Attributes.Length < 2)
            {
                return;
            }
            for (int i = 0; i < Attributes.Length - 1; i += 2)
            {
                Xelem.Add(new XAttribute(Attributes[i], Attributes[i + 1]));
            }
        }


        /// <summary>
        /// FileOpenダイアログ表示 ファイル取得
        /// </summary>
        /// <returns></returns>
        public static string openFileDialogToPath(string Filter)
        {
            // Filter takes the dialog's description|pattern pairs; the result is the chosen full
            // path, or "" when the user cancels.
            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Filter = Filter;
            string filepath = "";
            if (openDlg.ShowDialog() == DialogResult.OK)
            {
                // ファイルパスを取得
                filepath = openDlg.FileName;
            }
            else
            {
                filepath = "";
            }
            return filepath;
        }


        /// <summary>
        /// FileSaveダイアログ表示 ファイル取得
        /// </summary>
        /// <returns></returns>
        public static string saveFileDialogToPath(string FileText, string Extension, string Filter)
        {
            SaveFileDialog saveDlg = new SaveFileDialog();

            // Proposed name: with no current file, FileText plus Extension; otherwise the current
            // file's name without its extension plus Extension, e.g. C:\work\plan.xml with ".csv"
            // proposes plan.csv.
            if (string.IsNullOrEmpty(ISBapp.FilePath))
            {
                saveDlg.FileName = FileText + Extension;
            }
            else
            {
                if (Extension == CSV)//=".csv"
                {
                    saveDlg.FileName = Path.GetFileNameWithoutExtension(ISBapp.FilePath) + Extension;
                }
                else
                {
                    string fileName = Path.GetFileNameWithoutExtension(ISBapp.FilePath);
                    saveDlg.FileName = fileName + Extension;
                }
            }

            saveDlg.Filter = Filter;

            string filepath = "";
            // Returns the full path the user confirmed, or "" on cancel; the file itself is not
            // created here.
            if (saveDlg.ShowDialog() == DialogResult.OK)
            {
                // ファイルパスを取得
                filepath = saveDlg.FileName;
            }
            else
            {
                filepath = "";
            }
            return filepath;
        }
        #endregion

        #region ファイル操作
        /// <summary>
        /// ファイルをドラッグした時のルーチン
        /// </summary>
        /// <param name="e"></param>
        public static void dragEnterDropEffect(DragEventArgs e)
        {
            // The Copy effect is offered for any drag that carries file names; dragDropPreCheck
            // later removes the folders among them.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                //ドラッグされたデータの中にファイルのデータが含まれているか調べる
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// ファイルをドロップされたときの処理
        /// </summary>
        /// <param name="e"></param>
        public static string dragDropPreCheck(DragEventArgs e, ref string FilePath)
        {
            //ドロップされたすべてのファイル名を取得する
            string[] s = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            // フォルダを除いたファイルのみを対象とする
            IEnumerable<string> files = s.Where(p => (File.GetAttributes(p) & FileAttributes.Directory) != FileAttributes.Directory);
            // Only the first remaining file is used, and when every dropped item is a folder
            // FilePath becomes ""; File.GetAttributes throws for a path that no longer exists.
            FilePath = files.FirstOrDefault() ?? "";
            // Lowercased so it can be compared with the XML, CSV and PDF constants; e.g.
            // C:\a\Plan.XML gives ".xml", and an empty FilePath gives "".
            return Path.GetExtension(FilePath).ToLower();
        }

        /// <summary>
        /// 拡張子チェック
        /// </summary>
        /// <param name="Extension"></param>
        /// <param name="FilePath"></param>
        /// <returns></returns>
        public static bool IsMatchExtension(string Extension, string FilePath)
        {
            // Only the file's extension is lowercased, so Extension must be given lowercase with
            // its dot: "Data.CSV" matches ".csv", but nothing matches ".CSV".
            string ex = Path.GetExtension(FilePath).ToLower();
            if (ex != Extension)
                return false;
            return true;
        }

        #region エンコードを取得する
        /// <summary>
        /// ファイルのエンコードを取得します。
        /// 読み取るファイルが大きくなるとその分、処理に時間が掛かりますので注意。
        /// </summary>
        /// <param name="FilePath">ファイル名</param>
        /// <returns>エンコードオブジェクト</returns>
        public static System.Text.Encoding GetEncode(string FilePath)
        {
            System.Text.Encoding enc = null;
            // The whole file is read into one buffer sized by its length, so memory use and time
            // grow with the file.
            using (FileStream fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read))
            {
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                enc = GetCode(buffer);
            }
            // GetCode gives null when the bytes look binary or when no encoding wins the
            // byte-pattern count outright; Shift_JIS is used in those cases.
            if (enc == null)
            {
                //自動取得できなかった時は、Shift-JIS（Shift JIS X 0208）
                enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            } 
            return enc;
        }

        /// <summary>
        /// バイト配列からエンコードを判別する
        ///  enc.ISO-2022-JP :               JISコードで記述された文章
        ///  enc.SHIFT_JIS :                 シフトJISコードで記述された文章
        ///  enc.EUC-JP :                    EUCで記述された文章
        ///  enc.UTF-8 :                     UTF-8で記述された文章
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <returns>適当なエンコードオブジェクト、分からなかったらnull</returns>
        /// <remarks>
        /// 解析順は出来る限りエンコード特有の判別と楽な判別を心がける
        ///    ・バイナリチェック
        ///    ・捨て仮名で使われる文字の判定
        ///    ・漢字等で使われる文字の判定
        ///    ・どれでもなかったら実行環境のエンコードで
        /// </remarks>
        private static System.Text.Encoding GetCode(byte[] bytes)
        {
            // Decides in a fixed order and returns at the first stage that settles the question:
            // UTF-16, binary (null), plain ASCII, ISO-2022-JP escape sequences, then a score
            // contest among Shift_JIS, EUC-JP and UTF-8.
            int len = bytes.Length;

            #region バイナリ判定
            //バイナリ判定
            bool hasSJISBinary = false;
            for (int i = 0; i < len; i++)
            {
                byte b = bytes[i];
                // Bytes in these ranges mark the data as binary unless a UTF-16 pattern turns up
                // first in the same scan: a 0x00 followed by a byte up to 0x7F returns
                // Encoding.Unicode at once. For example, "AB" in UTF-16 little-endian is 41 00 42
                // 00, and the 00 at index 1 is followed by 42. A 0x00 in the final byte cannot
                // trigger this.
                if (b <= 0x06 || b == 0x7F || b == 0xFF)
                {
                    //Unicodeかも知れないから、終了しない
                    hasSJISBinary = true;
                    //Unicodeチェック
                    if (b == 0x00 && i < len - 1 && bytes[i + 1] <= 0x7F)
                    {
                        //0x00は、制御文字ではなく
                        //半角英数文字のUnicodeの場合があります
                        //0x00以降が0x7Fを超えている場合は違います
                        return System.Text.Encoding.Unicode;
                    }
                }
            }
            // A flagged byte with no UTF-16 match ends detection with null, so GetEncode falls
            // back to Shift_JIS.
            if (hasSJISBinary) return null;
            #endregion

            #region 制御文字なしだったら、ASCII(of US)
            //制御文字なしだったら、ASCII(of US)
            bool hasSJIS = true;
            // Data with no escape byte and nothing at or above 0x80 is plain 7-bit text, reported
            // as ASCII; an empty array also ends here, since the loop never runs.
            for (int i = 0; i < len; i++)
            {
                byte b = bytes[i];
                if (b == 0x1b || 0x80 <= b)
                {
                    hasSJIS = false;
                    break;
                }
            }
            if (hasSJIS)
            {
                return System.Text.Encoding.ASCII;
            }
            #endregion

            // ISO-2022-JP text is 7-bit and switches character sets with ESC sequences, so any of
            // the sequences labelled below returns code page 50220; the loop stops two bytes
            // before the end so b3 always exists, and the longer sequences check their own extra
            // bounds.
            for (int i = 0; i < len - 2; i++)
            {
                byte b1 = bytes[i];
                byte b2 = bytes[i + 1];
                byte b3 = bytes[i + 2];

                if (b1 == 0x1b)
                {
                    if (b2 == 0x24 && b3 == 0x40)
                    {
                        //JIS_0208 1978
                        //JIS
                        return System.Text.Encoding.GetEncoding(50220);
                    }
                    else if (b2 == 0x24 && b3 == 0x42)
                    {
                        //JIS_0208 1983
                        //JIS
                        return System.Text.Encoding.GetEncoding(50220);
                    }
                    else if (b2 == 0x28)
                    {
                        if (b3 == 0x42 || b3 == 0x4a)
                        {
                            //JIS_ASC
                            //JIS
                            return System.Text.Encoding.GetEncoding(50220);
                        }
                    }
                    if (b2 == 0x28 && b3 == 0x49)
                    {
                        //JIS_KANA
                        //JIS
                        return System.Text.Encoding.GetEncoding(50220);
                    }
                    if (i < len - 3)
                    {
                        byte b4 = bytes[i + 3];
                        if (b2 == 0x24 && b3 == 0x28 && b4 == 0x44)
                        {
                            //JIS_0212
                            //JIS
                            return System.Text.Encoding.GetEncoding(50220);
                        }
                        if (i < len - 5 &&
                        b2 == 0x26 && b3 == 0x40 && b4 == 0x1b &&
                        bytes[i + 4] == 0x24 && bytes[i + 5] == 0x42)
                        {
                            //JIS_0208 1990
                            //JIS
                            return System.Text.Encoding.GetEncoding(50220);
                        }
                    }
                }
            }

            // Each of the three passes counts the bytes that fit that encoding's two- or
            // three-byte character patterns, skipping past a match so its trail bytes are not
            // re-read as lead bytes; e.g. E3 81 82 adds 3 to utf8 and 2 to sjis, and nothing to
            // euc.
            int sjis = 0;
            int euc = 0;
            int utf8 = 0;
            for (int i = 0; i < len - 1; i++)
            {
                byte b1 = bytes[i];
                byte b2 = bytes[i + 1];
                if (((0x81 <= b1 && b1 <= 0x9F) || (0xE0 <= b1 && b1 <= 0xFC)) &&
                    ((0x40 <= b2 && b2 <= 0x7E) || (0x80 <= b2 && b2 <= 0xFC)))
                {
                    //SHIFT_JIS
                    sjis += 2;
                    i++;
                }
            }
            for (int i = 0; i < len - 1; i++)
            {
                byte b1 = bytes[i];
                byte b2 = bytes[i + 1];
                if (((0xA1 <= b1 && b1 <= 0xFE) && (0xA1 <= b2 && b2 <= 0xFE)) ||
                    (b1 == 0x8E && (0xA1 <= b2 && b2 <= 0xDF)))
                {
                    //EUC
                    euc += 2;
                    i++;
                }
                else if (i < len - 2)
                {
                    byte b3 = bytes[i + 2];
                    if (b1 == 0x8F && (0xA1 <= b2 && b2 <= 0xFE) &&
                        (0xA1 <= b3 && b3 <= 0xFE))
                    {
                        //EUC
                        euc += 3;
                        i += 2;
                    }
                }
            }
            for (int i = 0; i < len - 1; i++)
            {
                byte b1 = bytes[i];
                byte b2 = bytes[i + 1];
                if ((0xC0 <= b1 && b1 <= 0xDF) && (0x80 <= b2 && b2 <= 0xBF))
                {
                    //UTF-8
                    utf8 += 2;
                    i++;
                }
                else if (i < len - 2)
                {
                    byte b3 = bytes[i + 2];
                    if ((0xE0 <= b1 && b1 <= 0xEF) && (0x80 <= b2 && b2 <= 0xBF) &&
                        (0x80 <= b3 && b3 <= 0xBF))
                    {
                        //UTF-8
                        utf8 += 3;
                        i += 2;
                    }
                }
            }
            // A winner must beat both other scores strictly, so E3 81 82 (utf8 3, sjis 2, euc 0)
            // gives UTF-8. Any tie at the top, e.g. sjis 4, euc 4, utf8 2, or all three at 0,
            // falls through to null, and GetEncode then uses Shift_JIS.
            if (euc > sjis && euc > utf8)
            {
                //EUC
                return System.Text.Encoding.GetEncoding(51932);
            }
            else if (sjis > euc && sjis > utf8)
            {
                //SJIS
                return System.Text.Encoding.GetEncoding(932);
            }
            else if (utf8 > euc && utf8 > sjis)
            {
                //UTF8
                return System.Text.Encoding.UTF8;
            }

            return null;
        }
        #endregion

        /// <summary>
        /// 全角の数値→半角の数値
        /// </summary>
        /// <param name="zenkaku"></param>
        /// <returns></returns>
        public static string VBtoHankaku(string zenkaku)
        {
            //VisualBasicを使用して全角から半角に変換します。
            //変換できない場合は、そのまま戻す
            

            string hankaku = "";
            // Narrow applies to every full-width character StrConv can map, letters and symbols as
            // well as digits, e.g. "１２ＡＢ" becomes "12AB".
            try
            {
                // 全角文字 → 半角文字
                hankaku = Microsoft.VisualBasic.Strings.StrConv(
                        zenkaku, VbStrConv.Narrow, 0);
            }
            catch (System.Exception)
            {
                hankaku = zenkaku;
            }

            return hankaku;
        }

        /// <summary>
        /// 半角の数値→全角の数値
        /// </summary>
        /// <param name="hankakau">半角</param>
        /// <returns></returns>
        public static string VBtoZenkaku(string hankakau)
        {
            string zenkaku = "";
            // The reverse with VbStrConv.Wide, e.g. "12AB" becomes "１２ＡＢ"; on an exception the
            // input is returned as it was.
            try
            {
                // 半角文字 → 全角文字
                zenkaku = Microsoft.VisualBasic.Strings.StrConv(
                    hankakau, VbStrConv.Wide, 0);
            }
            catch (System.Exception)
            {
                zenkaku = hankakau;
            }
            return zenkaku;
        }
        #endregion
    }
}
