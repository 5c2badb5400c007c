/*
 * Loads tabular text files into lists the caller supplies, and picks a thickness list for a column
 * design. ImportTelriLixSizeTable reads a tab-separated size table into issizeTag rows.
 * GetTelriLixThickness later takes one of those rows and returns the thickness array that matches
 * the design's SteelType and McstName. ImportBplateDB and ImportABoltDB read comma-separated files
 * into TelriLixDB and ABoltDB lists in the same way. Each importer returns -1 without touching the
 * list when the path is null or empty; otherwise it clears the list, fills it and returns 0, while
 * a file that cannot be read throws from File.ReadAllLines.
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
        static public int ImportTelriLixSizeTable(string FilePath, ref List<issizeTag> SizeList)
        {
            if( string.IsNullOrEmpty(FilePath) )
            {
                return -1;
            }
            // Clearing happens only after the path check, so a -1 return leaves the rows already
            // in the list in place.
            SizeList.Clear() ;

            // Lines are decoded with whatever encoding utl.GetEncode returns for this path.
            Encoding enc = utl.GetEncode( FilePath );
            foreach (string str1 in File.ReadAllLines(FilePath, enc))
            {
                // The multiplication sign becomes a plain x because DecodeSize splits each cell on
                // its last 'x' to separate the size from the thicknesses.
                string str2 = str1.Replace( "×", "x" );

                // Blank lines and lines starting with an apostrophe are treated as comments and
                // skipped.
                if ((str2 != "'") && (! string.IsNullOrWhiteSpace(str2)) && (!str2.StartsWith("'"))) 
                {
                    // Double quotes are stripped before the tab split, so quoted and unquoted
                    // cells parse alike.
                    string[] strArray1 = str2.Replace("\"", "").Split(new char[] { '\t' });
                    // A row needs the name column plus at least one size column, and shorter rows
                    // are dropped.
                    if (strArray1.Length >= 2)
                    {
                        issizeTag issizeTag1 = new issizeTag();
                        issizeTag1.setTelriLixSizeTag(strArray1);

                        // Rows whose ScName stays empty are dropped, for example when every size
                        // cell is '*' or holds no 'x'.
                        if (!string.IsNullOrEmpty(issizeTag1.ScName))
                        {
                            SizeList.Add(issizeTag1);
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Returns the thickness array of SizeTag that belongs to the column's grade. The array
        /// returned is the tag's own field, so changing its elements changes the tag. When no
        /// branch matches, the result is a fresh one-element array holding null.
        /// </summary>
        static public string[] GetTelriLixThickness(ColumnDesign Clm, issizeTag SizeTag)
        {
            Column SteelType = Clm.SteelType;
            string Size = Clm.McstName;

            string[] Thickness = new string[1];

            // In this branch McstName must equal a grade string exactly. SM400, SN400, SM490 and
            // SN490 map to the SQ_ prefixed fields.
            if (SteelType == Column.SC)
            {
                if (Size == "BCP235")
                {
                    Thickness = SizeTag.BCP235;
                }
                else if (Size == "SHC400")
                {
                    Thickness = SizeTag.SHC400;
                }
                else if (Size == "STKR400")
                {
                    Thickness = SizeTag.STKR400;
                }
                else if (Size == "SM400")
                {
                    Thickness = SizeTag.SQ_SM400;
                }
                else if (Size == "SN400")
                {
                    Thickness = SizeTag.SQ_SN400;
                }
                else if (Size == "SHC275")
                {
                    Thickness = SizeTag.SHC275;
                }
                else if (Size == "BCR295")
                {
                    Thickness = SizeTag.BCR295;
                }
                else if (Size == "JBCR295")
                {
                    Thickness = SizeTag.JBCR295;
                }
                else if (Size == "TSC295")
                {
                    Thickness = SizeTag.TSC295;
                }
                else if (Size == "BCHT325")
                {
                    Thickness = SizeTag.BCHT325;
                }
                else if (Size == "BCP325")
                {
                    Thickness = SizeTag.BCP325;
                }
                else if (Size == "BSH325")
                {
                    Thickness = SizeTag.BSH325;
                }
                else if (Size == "SHC490")
                {
                    Thickness = SizeTag.SHC490;
                }
                else if (Size == "SM490")
                {
                    Thickness = SizeTag.SQ_SM490;
                }
                else if (Size == "SN490")
                {
                    Thickness = SizeTag.SQ_SN490;
                }
                else if (Size == "STKR490")
                {
                    Thickness = SizeTag.STKR490;
                }
                else if (Size == "SHC355")
                {
                    Thickness = SizeTag.SHC355;
                }
                else if (Size == "UBCR365")
                {
                    Thickness = SizeTag.UBCR365;
                }
                else if (Size == "BCHT385")
                {
                    Thickness = SizeTag.BCHT385;
                }
                else if (Size == "BCP385")
                {
                    Thickness = SizeTag.BCP385;
                }
                else if (Size == "G385")
                {
                    Thickness = SizeTag.G385;
                }
                else if (Size == "JBCR385")
                {
                    Thickness = SizeTag.JBCR385;
                }
                else if (Size == "TMCP385")
                {
                    Thickness = SizeTag.TMCP385;
                }
            }
            else if (SteelType == Column.Cr)
            {
                // Here matching is by substring, so extra text around the grade still matches.
                // STKN400 does not contain STK400, so those two tests do not overlap.
                if (Size.Contains("STK400"))
                {
                    Thickness = SizeTag.STK400;
                }
                else if (Size.Contains("STKN400"))
                {
                    Thickness = SizeTag.STKN400;
                }
                else if (Size.Contains("STK490"))
                {
                    Thickness = SizeTag.STK490;
                }
                else if (Size.Contains("STKN490"))
                {
                    Thickness = SizeTag.STKN490;
                }
            }
            else if (ISbAppEx.IsHsection(SteelType))
            {
                // Any of the three 400-grade names selects H_400, and the 490 grades are tried
                // only after those fail.
                if ((Size.Contains("SS400")) || (Size.Contains("SN400")) || (Size.Contains("SM400")))
                {
                    Thickness = SizeTag.H_400;
                }
                else if ((Size.Contains("SN490")) || (Size.Contains("SM490")))
                {
                    Thickness = SizeTag.H_490;
                }
            }
            return Thickness;
        }
        /// <summary>
        /// Each non-blank line that does not start with an apostrophe becomes one TelriLixDB built
        /// from its comma-separated fields. No field count is checked here, and quotes are not
        /// stripped, unlike in the size table.
        /// </summary>
        static public int ImportBplateDB(string FilePath, ref List<TelriLixDB> BpList)
        {
            if (string.IsNullOrEmpty(FilePath))
            {
                return -1;
            }
            BpList.Clear();

            Encoding enc = utl.GetEncode( FilePath );
            foreach (string str1 in File.ReadAllLines(FilePath, enc))
            {
                if ((!string.IsNullOrWhiteSpace(str1)) && (!str1.StartsWith("'")))
                {
                    string[] strArray = str1.Split(new char[] { ',' });
                    BpList.Add(new TelriLixDB(strArray));
                }
            }

            return 0;
        }

        /// <summary>
        /// Same steps as ImportBplateDB, but each line becomes an ABoltDB entry.
        /// </summary>
        static public int ImportABoltDB(string FilePath, ref List<ABoltDB> AboltList)
        {
            if (string.IsNullOrEmpty(FilePath))
            {
                return -1;
            }
            AboltList.Clear();

            Encoding enc = utl.GetEncode(FilePath);
            foreach (string str1 in File.ReadAllLines(FilePath, enc))
            {
                if ((!string.IsNullOrWhiteSpace(str1)) && (!str1.StartsWith("'")))
                {
                    string[] strArray = str1.Split(new char[] { ',' });
                    AboltList.Add(new ABoltDB(strArray));
                }
            }

            return 0;
        }
    }
}
