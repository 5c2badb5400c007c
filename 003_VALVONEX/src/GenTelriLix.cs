/*
 * Loads lookup tables from text files and picks thickness lists for a column design.
 * ImportTelriLixSizeTable reads a tab-separated size table into issizeTag rows; each row splits
 * its columns itself and fills one thickness array per material. GetTelriLixThickness then uses a
 * column's steel type and material name to choose which of a row's arrays to return.
 * ImportBplateDB and ImportABoltDB read comma-separated files into TelriLixDB and ABoltDB entries.
 * Each loader returns -1 for a null or empty path and 0 otherwise, and fills the caller's list in
 * place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace VALVONEX
{
    public class GenTelriLix
    {
        /// <summary>
        /// Fills SizeList with one issizeTag per usable table row. Rows are tab-separated, and the
        /// first field is the row's name.
        /// </summary>
        public static int ImportTelriLixSizeTable(string FilePath, ref List<issizeTag> SizeList)
        {
            if (string.IsNullOrEmpty(FilePath)) return -1;

            // The list is cleared before the file is read, so if File.ReadAllLines throws, the
            // caller is left with an empty list, not the old contents.
            SizeList.Clear();
            Encoding CodeType = Utl.GetEncode(FilePath);
            foreach (string StrAry in File.ReadAllLines(FilePath, CodeType))
            {
                // Each "×" becomes an ASCII 'x' because issizeTag.DecodeSize splits a cell at its
                // last 'x'. A cell written as "300×300×12" would otherwise never decode.
                string A_Str = StrAry.Replace("×", "x");

                // Blank lines are skipped. So are lines whose first character is an apostrophe,
                // which the file uses to mark comments.
                if (A_Str == "'" || string.IsNullOrWhiteSpace(A_Str) || A_Str.StartsWith("'")) continue;

                // Double quotes are stripped from the whole line before it is split on tabs. A row
                // needs its name plus at least one cell to go further.
                string[] Centence = A_Str.Replace("\"", "").Split('\t');
                if (Centence.Length < 2) continue;
                issizeTag Tmp_issizeTag = new issizeTag();
                Tmp_issizeTag.setTelriLixSizeTag(Centence);
                // ScName is set only when at least one cell decodes into a shape and thicknesses.
                // Rows where every cell is "*" or has no 'x' are dropped.
                if (!string.IsNullOrEmpty(Tmp_issizeTag.ScName)) 
                    SizeList.Add(Tmp_issizeTag);
            }
            return 0;
        }

        /// <summary>
        /// Picks the thickness list for the column's material from one size-table row. The square
        /// type matches the material name exactly, while the round and H types match by substring.
        /// The result is the row's own array, not a copy, so writing to it changes the issizeTag.
        /// </summary>
        public static string[] GetTelriLixThickness(ColumnDesign Clm, issizeTag SizeTag)
        {
            var StyleName = Clm.SteelType;
            string Material = Clm.McstName;

            // This fallback is a one-element array holding null. Callers get it when the steel
            // type or material matches no branch.
            string[] X = new string[1];

            if (StyleName == Column.Sq)//'角型
            {
                if (Material == "BCP235")
                {
                    X = SizeTag.BCP235;
                }
                else if (Material == "SHC400")
                {
                    X = SizeTag.SHC400;
                }
                else if (Material == "STKR400")
                {
                    X = SizeTag.STKR400;
                }
                else if (Material == "SM400")
                {
                    X = SizeTag.SQ_SM400;
                }
                else if (Material == "SN400")
                {
                    X = SizeTag.SQ_SN400;
                }
                else if (Material == "SHC275")
                {
                    X = SizeTag.SHC275;
                }
                else if (Material == "BCR295")
                {
                    X = SizeTag.BCR295;
                }
                else if (Material == "JBCR295")
                {
                    X = SizeTag.JBCR295;
                }
                else if (Material == "TSC295")
                {
                    X = SizeTag.TSC295;
                }
                else if (Material == "BCHT325")
                {
                    X = SizeTag.BCHT325;
                }
                else if (Material == "BCP325")
                {
                    X = SizeTag.BCP325;
                }
                else if (Material == "BSH325")
                {
                    X = SizeTag.BSH325;
                }
                else if (Material == "SHC490")
                {
                    X = SizeTag.SHC490;
                }
                else if (Material == "SM490")
                {
                    X = SizeTag.SQ_SM490;
                }
                else if (Material == "SN490")
                {
                    X = SizeTag.SQ_SN490;
                }
                else if (Material == "STKR490")
                {
                    X = SizeTag.STKR490;
                }
                else if (Material == "SHC355")
                {
                    X = SizeTag.SHC355;
                }
                else if (Material == "UBCR365")
                {
                    X = SizeTag.UBCR365;
                }
                else if (Material == "BCHT385")
                {
                    X = SizeTag.BCHT385;
                }
                else if (Material == "BCP385")
                {
                    X = SizeTag.BCP385;
                }
                else if (Material == "G385")
                {
                    X = SizeTag.G385;
                }
                else if (Material == "JBCR385")
                {
                    X = SizeTag.JBCR385;
                }
                else if (Material == "TMCP385")
                {
                    X = SizeTag.TMCP385;
                }
            }
            else if (StyleName == Column.Cr)//'丸型
            {
                // The round branch uses Contains, so material names with extra text around them
                // still match. The first substring that matches, in this order, wins.
                if (Material.Contains("STK400"))
                {
                    X = SizeTag.STK400;
                }
                else if (Material.Contains("STKN400"))
                {
                    X = SizeTag.STKN400;
                }
                else if (Material.Contains("STK490"))
                {
                    X = SizeTag.STK490;
                }
                else if (Material.Contains("STKN490"))
                {
                    X = SizeTag.STKN490;
                }
            }
            else if (StyleName.IsHsection())//'H形
            {
                // Any material containing SS400, SN400 or SM400 maps to one shared H_400 list.
                if (Material.Contains("SS400") || Material.Contains("SN400") || Material.Contains("SM400"))
                {
                    X = SizeTag.H_400;
                }
                else if (Material.Contains("SN490") || Material.Contains("SM490"))
                {
                    X = SizeTag.H_490;
                }
            }
            return X;
        }

        /// <summary>ISbaseのベースプレートDBを読み込む</summary>
        public static int ImportBplateDB(string FilePath, ref List<TelriLixDB> BpList)
        {
            // A missing path returns -1 before the list is touched, so the caller's old entries
            // stay.
            if (string.IsNullOrEmpty(FilePath)) return -1;
            BpList.Clear();

            Encoding CodeType = Utl.GetEncode(FilePath);
            foreach (var Centence in File.ReadAllLines(FilePath, CodeType))
            {
                // Blank lines and apostrophe comment lines are skipped.
                if (string.IsNullOrWhiteSpace(Centence) || Centence.StartsWith("'")) continue;
                string[] Sentences = Centence.Split(',');
                // Every other line is split on commas and handed whole to TelriLixDB. This method
                // does not check the field count.
                BpList.Add(new TelriLixDB(Sentences));
            }
            return 0;
        }

        /// <summary>ISbaseのアンカーボルトDBを読み込む</summary>
        public static int ImportABoltDB(string FilePath, ref List<ABoltDB> AboltList)
        {
            if (string.IsNullOrEmpty(FilePath)) return -1;
            AboltList.Clear();

            Encoding CodeType = Utl.GetEncode(FilePath);
            foreach (var Centence in File.ReadAllLines(FilePath, CodeType))
            {
                if (string.IsNullOrWhiteSpace(Centence) || Centence.StartsWith("'")) continue;
                string[] Sentences = Centence.Split(',');
                // The fields are passed to ABoltDB unchecked, just as the base-plate loader does.
                AboltList.Add(new ABoltDB(Sentences));
            }
            return 0;
        }
    }


}
