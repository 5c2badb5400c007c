/*
 * Reads a tagged column-base CSV into one BaseDesignData header and a list of BaseStressData
 * records, then rewrites the stresses into the program's conventions. The first field of each line
 * picks a case: header tags fill bdData, a CAXIS line opens a new record, and every later record
 * tag writes into that open record until the next CAXIS line or the end of the file commits it.
 * Brace lines are pre-scanned to set the static HasBrace_X and HasBrace_Y flags, which filter
 * brace rows during parsing. Finally one application-specific pass inverts signs, subtracts brace
 * forces, scales seismic stresses or sets ETA.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace VALVONEX
{
    /// <summary>
    /// Has only static members. The two flags below are shared by every import, so a second import
    /// overwrites what the first one set.
    /// </summary>
    public class ColumnBase
    {
        /// <summary>
        /// True when at least one brace line has a non-zero angle in field 7 and a plan angle of 0
        /// or 180 in field 8. Set by ImportColumnBaseInformation before its parse loop and read by
        /// ThetaV_IsZero and calcShortE_SS3orSS7.
        /// </summary>
        static bool HasBrace_X;
        /// <summary>
        /// Same test for plan angles of 90 or -90. When both flags are false, ThetaV_IsZero
        /// discards every brace row in the file.
        /// </summary>
        static bool HasBrace_Y;

        /// <summary>
        /// Starts both flags false, so code that reads them before any import sees a file without
        /// braces.
        /// </summary>
        static ColumnBase()
        {
            HasBrace_X = false;
            HasBrace_Y = false;
        }

        // CSVファイルからのインポート。
        // ファイル名が指定されていない時は「-1」を返す
        public static int ImportColumnBaseInformation(string FilePath, ref BaseDesignData bdData, ref List<BaseStressData> BpList)
        {
            // A null or empty path returns -1 and leaves bdData and BpList untouched. Otherwise
            // the method returns 0 after the full parse, and exceptions from reading the file
            // propagate to the caller.
            if (string.IsNullOrEmpty(FilePath))
                return -1;

            // The list is emptied before the file is read, so a read failure leaves it empty
            // rather than holding the previous import. bdData is not reset, so header tags missing
            // from this file keep their earlier values.
            BpList.Clear();

            // ファイルの文字エンコードを取得する
            var encode = Utl.GetEncode(FilePath);

            // The record being filled. It stays null until the first CAXIS line, so record tags
            // such as CNAME, CSIZE or BPLL must come after a CAXIS line.
            BaseStressData BsData = null;
            var csvLines = File.ReadAllLines(FilePath, encode);
            // braceLine is lazy and is enumerated once by each hasBrace call below. Both flags
            // must be set before the loop because ThetaV_IsZero reads them while brace rows are
            // parsed.
            var braces = braceLine(csvLines);
            HasBrace_X = hasBrace(braces, "X");
            HasBrace_Y = hasBrace(braces, "Y");

            Log.csvImportStart();

            // 項目名読込用のリスト初期化
            var ListItemNameX = new List<string>();
            // Axis labels from the BPANX and BPANY rows, appended in file order. CAXIS uses them
            // as 1-based lookup tables, so these rows must appear before the CAXIS rows that refer
            // to them.
            var ListItemNameY = new List<string>();

            // データの読み込み
            foreach (string Line in csvLines)
            {
                // カンマ区切りで配列化
                var data = Line.Split(',');

                // データがない場合はスキップ(「,」で区切られた配列で1項目以上となる)
                if (data.Length < 2)
                    continue;

                // Tags not listed, including BRTYP, are ignored. The skip above guarantees at
                // least two fields, so data[1] exists in every case below.
                switch (data[0])
                {
                    // Version and name are stored as given. The application checks on bdData used
                    // by BPCON and by the conversion after the loop are evaluated later, when
                    // those places run.
                    case "APP":
                        if (data.Length > 1)
                            bdData.AppVer = Utl.TryConvertToDouble(data[1]);
                        if (data.Length > 2)
                            bdData.AppName = data[2].Trim();
                        break;

                    case "TITLE":
                        if (data.Length > 1)
                            bdData.Title = data[1].Trim();
                        break;

                    case "DATE":
                        if (data.Length > 1)
                            bdData.dDate = data[1].Trim();
                        break;

                    case "NAME":
                        if (data.Length > 1)
                            bdData.Name = data[1].Trim();
                        break;

                    case "UNIT":
                        // The unit code is kept as an integer; this method does not convert any
                        // stress by it.
                        if (data.Length > 1)
                            bdData.Unit = Utl.TryConvertToInt32(data[1]);
                        break;

                    case "AXIS":
                        if (data.Length > 1)
                            bdData.nX = Utl.TryConvertToInt32(data[1]);
                        if (data.Length > 2)
                            bdData.nY = Utl.TryConvertToInt32(data[2]);
                        break;

                    // ROOT and ROUTE are handled the same way, and whichever row comes later wins.
                    // Only RouteX decides the Route2 and Route1+2 branches below; RouteY is passed
                    // only to the Y-direction ETA computation.
                    case "ROOT":
                        if (data.Length > 1)
                            bdData.RouteX = Utl.TryConvertToInt32(data[1]);
                        if (data.Length > 2)
                            bdData.RouteY = Utl.TryConvertToInt32(data[2]);
                        break;

                    case "ROUTE":
                        if (data.Length > 1)
                            bdData.RouteX = Utl.TryConvertToInt32(data[1]);
                        if (data.Length > 2)
                            bdData.RouteY = Utl.TryConvertToInt32(data[2]);
                        break;

                    // Two ratios, X then Y; a row with only one value leaves BpGamY as it was.
                    case "BPGAM":
                        if (data.Length > 1)
                            bdData.BpGamX = Utl.TryConvertToDouble(data[1]);
                        if (data.Length > 2)
                            bdData.BpGamY = Utl.TryConvertToDouble(data[2]);
                        break;

                    // BRBET and BPBETA both fill BrBetX and BrBetY, so a later row of either tag
                    // overwrites the earlier one. These ratios become the divisors in
                    // calcShortE_FromSS and the input to calcEta.
                    case "BRBET":
                        // BG Version2_0について記載を追加
                        if (data.Length > 1)
                            bdData.BrBetX = Utl.TryConvertToDouble(data[1]);
                        if (data.Length > 2)
                            bdData.BrBetY = Utl.TryConvertToDouble(data[2]);
                        break;
                    case "BPBETA":
                        // BG Version2_1,BS Version3_2について記載を追加
                        if (data.Length > 1)
                            bdData.BrBetX = Utl.TryConvertToDouble(data[1]);
                        if (data.Length > 2)
                            bdData.BrBetY = Utl.TryConvertToDouble(data[2]);
                        break;

                    // Type followed by two coefficients. A row that gives only the type leaves
                    // LsAlp1 and LsAlp2 untouched.
                    case "LS":
                        if (data.Length > 1)
                            bdData.LsType = Utl.TryConvertToInt32(data[1]);

                        if (data.Length > 2)
                            bdData.LsAlp1 = Utl.TryConvertToDouble(data[2]);

                        if (data.Length > 3)
                            bdData.LsAlp2 = Utl.TryConvertToDouble(data[3]);
                        break;

                    // Integer types for X and Y, read the same way as AXIS.
                    case "LW":
                        if (data.Length > 1)
                            bdData.LwTypeX = Utl.TryConvertToInt32(data[1]);

                        if (data.Length > 2)
                            bdData.LwTypeY = Utl.TryConvertToInt32(data[2]);
                        break;

                    // Every field after the tag becomes one label, empty fields included, so the
                    // label at index i belongs to axis number i+1 in later CAXIS rows. A repeated
                    // BPANX row appends instead of replacing, which shifts nothing but makes the
                    // list longer.
                    case "BPANX":
                        for (int i = 1; i < data.Length; i++)
                        {
                            // コメント文字列を設定する（改行コードは除去する）
                            ListItemNameX.Add(data[i].Trim());
                        }
                        break;

                    case "BPANY":
                        for (int i = 1; i < data.Length; i++)
                        {
                            // コメント文字列を設定する（改行コードは除去する）
                            ListItemNameY.Add(data[i].Trim());
                        }
                        break;

                    // Opens a new column-base record. The previous one is committed here, so
                    // records keep file order, and the last one is committed after the loop.
                    case "CAXIS":
                        // 柱脚応力を追加
                        if (BsData != null)
                        {
                            BpList.Add(BsData);
                        }

                        // 新規に柱脚応力を格納
                        BsData = new BaseStressData();

                        // 柱脚軸番号X
                        if (data.Length > 1)
                            BsData.CaxisX = Utl.TryConvertToInt32(data[1]);

                        // 柱脚軸番号Y
                        if (data.Length > 2)
                            BsData.CaxisY = Utl.TryConvertToInt32(data[2]);

                        // コメント番号が指定されている時は、コメントを設定する
                        if (BsData.CaxisX >= 1)
                        {
                            // An X axis number of 1 or more triggers both lookups, axis n mapping
                            // to label index n-1: CAXIS 2,3 takes the second X label and the third
                            // Y label. The Y number must then also be at least 1 and within the
                            // BPANY list. An X number of 0 or less leaves both comments unset.
                            BsData.CommentX = ListItemNameX[BsData.CaxisX - 1];
                            BsData.CommentY = ListItemNameY[BsData.CaxisY - 1];
                        }

                        break;

                    // Cname_BUS keeps the second field as text; IsVerticalEccentricity treats
                    // exactly "1" as the trigger for subtracting brace forces.
                    case "CNAME":
                        if (data.Length > 1)
                            BsData.Cname = data[1].Trim();       // 柱種別

                        if (data.Length > 2)
                            BsData.Cname_BUS = data[2].Trim();   // 柱断面構成
                        break;

                    // A single value, converted to double.
                    case "MCON":
                        if (data.Length > 1)
                            BsData.Mcon = Utl.TryConvertToDouble(data[1]);
                        break;

                    // The material name is normalized by RenameMcstName before storing, so SM490A
                    // is stored as SM490.
                    case "MCST":
                        if (data.Length > 1)
                            BsData.McstNameCsv = RenameMcstName(data[1].Trim());

                        if (data.Length > 2)
                            BsData.McstF = Utl.TryConvertToDouble(data[2]);
                        break;

                    // Up to five dimensions P1 to P5 follow the shape code. Any not given keep
                    // their previous values, which then also appear in the title built below.
                    case "CSIZE":
                        if (data.Length > 1)
                            BsData.CSize = data[1].Trim();

                        if (data.Length > 2)
                            BsData.P1 = Utl.TryConvertToDouble(data[2]);

                        if (data.Length > 3)
                            BsData.P2 = Utl.TryConvertToDouble(data[3]);

                        if (data.Length > 4)
                            BsData.P3 = Utl.TryConvertToDouble(data[4]);

                        if (data.Length > 5)
                            BsData.P4 = Utl.TryConvertToDouble(data[5]);

                        if (data.Length > 6)
                            BsData.P5 = Utl.TryConvertToDouble(data[6]);

                        // Builds a display title from the shape code: RB and B give a box with
                        // three dimensions, P a pipe with two, HX and HY an H-section with four.
                        // Example: RB,300,300,12 gives "□-300x300x12". Any other code leaves the
                        // title empty.
                        string Srb = "";
                        // The same trimmed text that was stored in CSize is matched here, so
                        // spaces around the code do not prevent a match.
                        switch (data[1].Trim())
                        {
                            case "RB":
                                Srb = "□-" + BsData.P1.ToString() + "x" + BsData.P2.ToString() + "x" + BsData.P3.ToString();
                                break;
                            case "B":
                                Srb = "□-" + BsData.P1.ToString() + "x" + BsData.P2.ToString() + "x" + BsData.P3.ToString();
                                break;
                            case "P":
                                Srb = "φ" + BsData.P1.ToString() + "x" + BsData.P2.ToString();
                                break;
                            case "HX":
                                Srb = "H-" + BsData.P1.ToString() + "x" + BsData.P2.ToString() + "x" + BsData.P3.ToString() + "x" + BsData.P4.ToString();
                                break;
                            case "HY":
                                Srb = "H-" + BsData.P1.ToString() + "x" + BsData.P2.ToString() + "x" + BsData.P3.ToString() + "x" + BsData.P4.ToString();
                                break;
                        }
                        BsData.Ctitle = Srb;
                        break;

                    // Keeps only the part before the last hyphen; see splitBpName.
                    case "BPNAME":
                        if (data.Length > 1)
                            BsData.BpName = splitBpName(data[1].Trim());
                        break;

                    // Two coordinates, X then Y.
                    case "CENTER":
                        if (data.Length > 1)
                            BsData.CenterX = Utl.TryConvertToDouble(data[1]);

                        if (data.Length > 2)
                            BsData.CenterY = Utl.TryConvertToDouble(data[2]);
                        break;

                    // The length is stored as read. The second value is multiplied by 1000 only
                    // when non-zero: 0.05 becomes 50, while 0 leaves any earlier Mortar value in
                    // place.
                    case "BPLEN":
                        if (data.Length > 1)
                            BsData.BpLen = Utl.TryConvertToDouble(data[1]);

                        if (data.Length > 2)
                        {
                            var dblMortar = Utl.TryConvertToDouble(data[2]);
                            if (0 != dblMortar)
                            {
                                BsData.Mortar = dblMortar * 1000;
                            }
                        }
                        break;

                    case "BRTYP":
                        break;

                    // One BPLL row fills both the X and Y long-term sets through the same parser
                    // and the same fields.
                    case "BPLL":
                        BsData.BPLLX.getBaseStress(data);
                        BsData.BPLLY.getBaseStress(data);
                        break;

                    // Each BPE and BPW tag fills exactly one column stress set through
                    // getBaseStress, which receives the whole field array including the tag.
                    case "BPEXL":
                        BsData.BPEXL.getBaseStress(data);
                        break;

                    case "BPEXR":
                        BsData.BPEXR.getBaseStress(data);
                        break;

                    case "BPEYL":
                        BsData.BPEYL.getBaseStress(data);
                        break;

                    case "BPEYR":
                        BsData.BPEYR.getBaseStress(data);
                        break;

                    case "BPWXL":
                        BsData.BPWXL.getBaseStress(data);
                        break;

                    case "BPWXR":
                        BsData.BPWXR.getBaseStress(data);
                        break;

                    case "BPWYL":
                        BsData.BPWYL.getBaseStress(data);
                        break;

                    case "BPWYR":
                        BsData.BPWYR.getBaseStress(data);
                        break;

                    // The axial force goes to both directions. Fields 2 and 3 go only to the X set
                    // and fields 4 and 5 only to the Y set, so BPLSX keeps its Myi and Qyi and
                    // BPLSY its Mxi and Qxi from elsewhere.
                    case "BPLS":
                        if (data.Length > 1)
                        {
                            BsData.BPLSX.Ni = Utl.TryConvertToDouble(data[1]);
                            BsData.BPLSY.Ni = Utl.TryConvertToDouble(data[1]);
                        }

                        if (data.Length > 2)
                            BsData.BPLSX.Mxi = Utl.TryConvertToDouble(data[2]);

                        if (data.Length > 3)
                            BsData.BPLSX.Qxi = Utl.TryConvertToDouble(data[3]);

                        if (data.Length > 4)
                            BsData.BPLSY.Myi = Utl.TryConvertToDouble(data[4]);

                        if (data.Length > 5)
                            BsData.BPLSY.Qyi = Utl.TryConvertToDouble(data[5]);
                        break;

                    // The U sets are filled like the E and W sets, but the SS3/SS7 conversion
                    // later divides only the E sets.
                    case "BPUXL":
                        BsData.BPUXL.getBaseStress(data);
                        break;

                    case "BPUXR":
                        BsData.BPUXR.getBaseStress(data);
                        break;

                    case "BPUYL":
                        BsData.BPUYL.getBaseStress(data);
                        break;

                    case "BPUYR":
                        BsData.BPUYR.getBaseStress(data);
                        break;

                    // Brace rows are appended, not replaced, so a record can hold several braces
                    // per load case. A row is dropped when no brace direction was found in the
                    // file or when its field 7 angle is zero. A BRLL row is added to both the X
                    // and Y lists.
                    case "BRLL":
                        if (!ThetaV_IsZero(data)) // ブレース角度θvが 0 以外なら(さらに CSVにBRが含まれているかも判定)
                        {
                            addBraceData(data, ref BsData.BrLLX);
                            addBraceData(data, ref BsData.BrLLY);
                        }
                        break;

                    case "BREXL":
                        if (!ThetaV_IsZero(data)) // ブレース角度θvが 0 以外なら(さらに CSVにBRが含まれているかも判定)
                        {
                            addBraceData(data, ref BsData.BrEXL);
                        }
                        break;

                    case "BREXR":
                        if (!ThetaV_IsZero(data)) // ブレース角度θvが 0 以外なら(さらに CSVにBRが含まれているかも判定)
                        {
                            addBraceData(data, ref BsData.BrEXR);
                        }
                        break;

                    case "BREYL":
                        if (!ThetaV_IsZero(data)) // ブレース角度θvが 0 以外なら(さらに CSVにBRが含まれているかも判定)
                        {
                            addBraceData(data, ref BsData.BrEYL);
                        }
                        break;

                    case "BREYR":
                        if (!ThetaV_IsZero(data)) // ブレース角度θvが 0 以外なら(さらに CSVにBRが含まれているかも判定)
                        {
                            addBraceData(data, ref BsData.BrEYR);
                        }
                        break;

                    case "BRWXL":
                        if (!ThetaV_IsZero(data)) // ブレース角度θvが 0 以外なら(さらに CSVにBRが含まれているかも判定)
                        {
                            addBraceData(data, ref BsData.BrWXL);
                        }
                        break;

                    case "BRWXR":
                        if (!ThetaV_IsZero(data)) // ブレース角度θvが 0 以外なら(さらに CSVにBRが含まれているかも判定)
                        {
                            addBraceData(data, ref BsData.BrWXR);
                        }
                        break;

                    case "BRWYL":
                        if (!ThetaV_IsZero(data)) // ブレース角度θvが 0 以外なら(さらに CSVにBRが含まれているかも判定)
                        {
                            addBraceData(data, ref BsData.BrWYL);
                        }
                        break;

                    case "BRWYR":
                        if (!ThetaV_IsZero(data)) // ブレース角度θvが 0 以外なら(さらに CSVにBRが含まれているかも判定)
                        {
                            addBraceData(data, ref BsData.BrWYR);
                        }
                        break;

                    // Like BRLL, one BRLS row feeds both the X and the Y brace lists.
                    case "BRLS":
                        if (!ThetaV_IsZero(data)) // ブレース角度θvが 0 以外なら(さらに CSVにBRが含まれているかも判定)
                        {
                            addBraceData(data, ref BsData.BrLSX);
                            addBraceData(data, ref BsData.BrLSY);
                        }
                        break;

                    case "BRUXL":
                        if (!ThetaV_IsZero(data)) // ブレース角度θvが 0 以外なら(さらに CSVにBRが含まれているかも判定)
                        {
                            addBraceData(data, ref BsData.BrUXL);
                        }
                        break;

                    case "BRUXR":
                        if (!ThetaV_IsZero(data)) // ブレース角度θvが 0 以外なら(さらに CSVにBRが含まれているかも判定)
                        {
                            addBraceData(data, ref BsData.BrUXR);
                        }
                        break;

                    case "BRUYL":
                        if (!ThetaV_IsZero(data)) // ブレース角度θvが 0 以外なら(さらに CSVにBRが含まれているかも判定)
                        {
                            addBraceData(data, ref BsData.BrUYL);
                        }
                        break;

                    case "BRUYR":
                        if (!ThetaV_IsZero(data)) // ブレース角度θvが 0 以外なら(さらに CSVにBRが含まれているかも判定)
                        {
                            addBraceData(data, ref BsData.BrUYR);
                        }
                        break;

                    // Slab thickness is always read. The two integer slab stiffness values are
                    // read only when bdData reports one of the two application families checked
                    // below, tested at the moment this row is seen.
                    case "BPCON":
                        if (data.Length > 1)
                            BsData.SlabHs = Utl.TryConvertToDouble(data[1]);    // スラブ厚

                        // SSやBSの と SEIN「ＢＵＩＬＤ－ＩＫＫＡＮ」はスラブ剛性を考慮するため、以下を追加
                        if (bdData.AppIsSS3_SS7() || bdData.AppIsBUILDIKKAN())
                        {
                            if (data.Length > 2)
                                BsData.SlabX = Utl.TryConvertToInt32(data[2]);  // スラブ剛性X

                            if (data.Length > 3)
                                BsData.SlabY = Utl.TryConvertToInt32(data[3]);  // スラブ剛性Y
                        }
                        break;

                    default:
                        break;
                }
            }

            // 最後の柱脚を追加
            if (BsData != null)
            {
                // Commits the record still open at end of file. A file with no CAXIS row gives an
                // empty list.
                BpList.Add(BsData);
            }

            Log.csvImportEnd();

            // Only the first branch whose application check matches runs. If none matches,
            // stresses stay as read and ETA is not touched. Only the SS3/SS7 branch reads the
            // HasBrace flags set at the start of this call.
            if (bdData.AppIsSS3_SS7())
            {
                calcStressValue_SS3orSS7(bdData, ref BpList);
            }
            else if (bdData.AppIsBUS_NBUS())
            {
                // This branch is the only one that subtracts brace forces and swaps the brace
                // length values.
                calcStressValue_BUS(bdData, ref BpList);
            }
            else if (bdData.AppIsBUILDIKKAN_SEIN())
            {
                calcStressValue_BUILDIKKAN_SEIN(bdData, ref BpList);
            }
            else if (bdData.AppIsASCAL())
            {
                calcStressValue_ASCAL(bdData, ref BpList);
            }
            else if (bdData.AppIsBRAIN())
            {
                // This branch flips one component each of moment and shear instead of both.
                calcStressValue_BRAIN(bdData, ref BpList);
            }

            debugPrintLogStressSet("インポート終了後", BpList);

            return 0;
        }

        // BPNAME の最後の「-」より前の部分を柱脚名とする
        private static string splitBpName(string CsvBpName)
        {
            // Null or empty input gives an empty string.
            if (string.IsNullOrEmpty(CsvBpName))
                return "";

            var m = CsvBpName.LastIndexOf('-');
            Log.csvBpName(CsvBpName, m);

            // A hyphen at index 0, or no hyphen at all (index -1), returns the name unchanged.
            // Otherwise everything before the last hyphen is kept: "C1-2-A" gives "C1-2".
            if (m >= 1)
                return CsvBpName.Substring(0, m);

            return CsvBpName;
        }
        
        // CSV文字列から ブレース 行のみを抽出する
        private static IEnumerable<string> braceLine(IEnumerable<string> csvLines)
        {
            // Matches a tag anywhere in the line as a substring, not only in the first field, and
            // yields each line at most once even when it contains several tags.
            foreach (var csvLine in csvLines)
            {
                if (csvLine.Contains("BRLL"))
                    yield return csvLine;
                else if (csvLine.Contains("BREXL"))
                    yield return csvLine;
                else if (csvLine.Contains("BREXR"))
                    yield return csvLine;
                else if (csvLine.Contains("BREYL"))
                    yield return csvLine;
                else if (csvLine.Contains("BREYR"))
                    yield return csvLine;
                else if (csvLine.Contains("BRWXL"))
                    yield return csvLine;
                else if (csvLine.Contains("BRWXR"))
                    yield return csvLine;
                else if (csvLine.Contains("BRWYL"))
                    yield return csvLine;
                else if (csvLine.Contains("BRWYR"))
                    yield return csvLine;
                else if (csvLine.Contains("BRLS"))
                    yield return csvLine;
                else if (csvLine.Contains("BRUXL"))
                    yield return csvLine;
                else if (csvLine.Contains("BRUXR"))
                    yield return csvLine;
                else if (csvLine.Contains("BRUYL"))
                    yield return csvLine;
                else if (csvLine.Contains("BRUYR"))
                    yield return csvLine;
            }
        }

        // ブレース行に、指定方向のブレース(角度θvが 0 以外)が含まれているかを判定する
        private static bool hasBrace(IEnumerable<string> csvLines, string direction)
        {
            // Field 7 must be non-zero and the line must have at least nine fields; field 8 then
            // decides the direction. A line at 0 or 180 can only prove X, and one at 90 or -90
            // only Y. Any other angle, such as 45, proves neither. The first proving line ends the
            // search.
            foreach (var csvLine in csvLines)
            {
                // BPHThetaが含まれているブレース行で
                var dat = csvLine.Split(',');
                // Angles are compared for exact equality, so a plan angle of 89.9 counts as
                // neither direction.
                if (8 < dat.Length && 0 != Utl.TryConvertToDouble(dat[7]))
                {
                    // BPHTheta を見る
                    var thetaV = Utl.TryConvertToDouble(dat[8]);

                    // X方向ブレースは、BPHThetaが0°または180°のとき
                    if (0 == thetaV || 180 == thetaV)
                    {
                        // For a Y query an X-direction line is skipped and the search goes on to
                        // the next line.
                        if (direction != "X")
                            continue;

                        return true;
                    }

                    // Y方向ブレースは、BPHThetaが-90°または90°のとき
                    if (-90 == thetaV || 90 == thetaV)
                    {
                        if (direction == "Y")
                            return true;
                    }
                }
            }
            // No qualifying line, including an empty sequence, gives false.
            return false;
        }

        // ブレース角度θvが 0 かどうか(さらに CSVにBRが含まれているかも判定)
        private static bool ThetaV_IsZero(string[] items)
        {
            // When no direction has braces, every brace row counts as zero-angle and is dropped,
            // whatever its angle. Otherwise field 7 decides, so the row needs at least eight
            // fields; a value of 0 returns true.
            if (!HasBrace_X && !HasBrace_Y)
            {
                // BRがないので0あつかい
                return true;
            }

            // ブレース角度がゼロ値だったら
            if (0 == Utl.TryConvertToDouble(items[7]))
            {
                return true;
            }

            // CSVファイルの文字列が“0”でない
            return false;
        }

        /// <summary>
        /// Creates a new StressSetData for each row, lets getBraseStress fill it from the raw
        /// fields, and appends it to the list passed in.
        /// </summary>
        private static void addBraceData(string[] items, ref List<StressSetData> BrList)
        {
            // ブレースのデータを作成
            var BrData = new StressSetData();

            // ブレースに値をセット
            BrData.getBraseStress(items);

            // ブレースを追加
            BrList.Add(BrData);
        }

        // CSVから応力・偏心率情報をインポートした段階では、ブレース考慮を行わない
        // SSにて計算を行う。（RouteよりETAを参照）
        private static void calcStressValue_SS3orSS7(BaseDesignData bdData, ref List<BaseStressData> BpList)
        {
            // Routes other than Route1+2 and Route2 leave the stresses, BrBet and BrEta as read.
            if (csvRoot1or3(bdData))
            {
                return;
            }

            // もしもブレースがなければ，または読み込んだ値がＥＴＡ＝０なら、
            if (!HasBrace_X && !HasBrace_Y)
            {
                // Without braces the ratios are cleared and ETA is set to 1, and no stress is
                // divided.
                bdData.BrBetX = bdData.BrBetY = 0;
                bdData.BrEtaX = bdData.BrEtaY = 1;

                return;
            }

            // ブレース剛性からＥＴＡを計算し、応力値に反映させる
            BpList.ForEach(BsData =>
            {
                calcShortE_SS3orSS7(bdData.BrBetX, bdData.BrBetY, ref BsData);
            });


            // ＳＳがＲｏｕｔｅ２ならばブレース剛性比をＥＴＡとしそのまま代入する。
            if (ISBapp.getRoute(bdData.RouteX) == Design.Route2)
            {
                bdData.BrEtaX = bdData.BrBetX;     // ＥＴＡＸにブレース剛性比ＢＥＴＡＸを代入
                bdData.BrEtaY = bdData.BrBetY;     // ＥＴＡＹにブレース剛性比ＢＥＴＡＹを代入
            }

            // After this reset another call would divide nothing, because calcShortE_FromSS
            // rejects a ratio of 0.
            bdData.BrBetX = bdData.BrBetY = 0;          // ブレース剛性比リセット
        }

        // Route1+2 でも Route2 でもないかを判定する
        private static bool csvRoot1or3(BaseDesignData bdData)
        {
            // 適用中の Route が Route1+2 以外 で
            if (ISBapp.getRoute(bdData.RouteX) != Design.Route12)
            {
                // 適用中の Route が Route2 かえ
                if (ISBapp.getRoute(bdData.RouteX) != Design.Route2)
                {
                    // 適用中の Route が Route1+2 以外で Route2 でもない
                    return true;
                }
            }
            // True only when RouteX maps to neither Route1+2 nor Route2. RouteY is not consulted.
            return false;
        }


        #region 柱脚応力の短期EL算出

        /// <summary>
        /// Only the EXL, EXR, EYL and EYR sets, column and brace, are scaled; LL, LS, W and U sets
        /// are left as read. A file braced in one direction scales only that direction. Always
        /// returns 0.
        /// </summary>
        private static int calcShortE_SS3orSS7(double betaX, double betaY, ref BaseStressData BsData)
        {
            if (HasBrace_X)
            {
                calcShortE_FromSS(betaX, ref BsData.BPEXL);
                calcShortE_FromSS(betaX, ref BsData.BPEXR);
                BsData.BrEXL.ForEach(ss => calcShortE_FromSS(betaX, ref ss));
                BsData.BrEXR.ForEach(ss => calcShortE_FromSS(betaX, ref ss));
            }

            if (HasBrace_Y)
            {
                calcShortE_FromSS(betaY, ref BsData.BPEYL);
                calcShortE_FromSS(betaY, ref BsData.BPEYR);
                BsData.BrEYL.ForEach(ss => calcShortE_FromSS(betaY, ref ss));
                BsData.BrEYR.ForEach(ss => calcShortE_FromSS(betaY, ref ss));
            }
            return 0;
        }

        // 短期の短期応力
        private static int calcShortE_FromSS(double BrBet, ref StressSetData SsData)
        {
            // A null set or a ratio of 0 or less returns -1 and leaves the set unchanged.
            if (SsData == null) return -1;
            if (BrBet <= 0) return -1;

            // All five components share one divisor: BrBet 1.25 and Mxi 50 give Mxi 40.
            SsData.Ni /= (double)(BrBet);
            SsData.Mxi /= (double)(BrBet);
            SsData.Qxi /= (double)(BrBet);
            SsData.Myi /= (double)(BrBet);
            SsData.Qyi /= (double)(BrBet);

            return 0;
        }
        #endregion


        // CSVから応力・偏心率情報をインポートした段階では、ブレース考慮を行わない
        // 以降、長期Nと短期軸力をブレース負担分引いて、
        // ブレース付き軸力N0（ブレースを考慮した軸力）を作成していく。
        private static void calcStressValue_BUS(BaseDesignData bdData, ref List<BaseStressData> BpList)
        {
            //BUSはZ軸を上軸と定義しているため、Mx→My、My→-Mxとしている
            //QxはQy、QyはQxと読み込んで結果上は問題なかったが、問題ないようにQy→-Qx、
            //Qx→Qyに変更した（本来と逆なら本来と逆になる） 2008/2/1

            invertMvalue(ref BpList);
            // Order matters: moments and shears of both column and brace sets are inverted first,
            // so the brace forces subtracted in calcVerticalEccentricity already carry the
            // converted signs.
            invertQvalue(ref BpList);

            debugPrintLogStressSet("①", BpList);

            calcVerticalEccentricity(ref BpList);

            debugPrintLogStressSet("②", BpList);

            //BUSはZ軸を上軸と定義しているため、X、Y方向を入れ替えて評価する
            swapBraceDirXDirY(ref BpList);

            debugPrintLogStressSet("③", BpList);

            // スラブ剛性比を使って、PG式ＥＴＡを求めています。for外での計算に変更
            // スラブ剛性比を、入力パネルから入力
            // BUSは、大梁が柱面を跨いでいる繋がっていた場合でも、大梁の梁成を柱面位置からの応力として定義する。

            calcEta(bdData);
        }

        /// <summary>
        /// Runs for each record, changing only records that pass IsVerticalEccentricity. Each
        /// column set is paired with the brace list of the same load case.
        /// </summary>
        private static void calcVerticalEccentricity(ref List<BaseStressData> BpList)
        {
            BpList.ForEach(bp =>
            {
                //【上下偏心柱】BUSの場合に上下偏心率をブレースに算入する
                if (IsVerticalEccentricity(bp))
                {
                    calcConvertColumnValue(bp.BrLLX, ref bp.BPLLX);
                    calcConvertColumnValue(bp.BrLLY, ref bp.BPLLY);
                    calcConvertColumnValue(bp.BrEXL, ref bp.BPEXL);
                    calcConvertColumnValue(bp.BrEXR, ref bp.BPEXR);
                    calcConvertColumnValue(bp.BrEYL, ref bp.BPEYL);
                    calcConvertColumnValue(bp.BrEYR, ref bp.BPEYR);
                    calcConvertColumnValue(bp.BrWXL, ref bp.BPWXL);
                    calcConvertColumnValue(bp.BrWXR, ref bp.BPWXR);
                    calcConvertColumnValue(bp.BrWYL, ref bp.BPWYL);
                    calcConvertColumnValue(bp.BrWYR, ref bp.BPWYR);
                    calcConvertColumnValue(bp.BrLSX, ref bp.BPLSX);
                    calcConvertColumnValue(bp.BrLSY, ref bp.BPLSY);
                    calcConvertColumnValue(bp.BrUXL, ref bp.BPUXL);
                    calcConvertColumnValue(bp.BrUXR, ref bp.BPUXR);
                    calcConvertColumnValue(bp.BrUYL, ref bp.BPUYL);
                    calcConvertColumnValue(bp.BrUYR, ref bp.BPUYR);
                }
            });
        }

        private static bool IsVerticalEccentricity(BaseStressData bs)
        {
            // Only records whose second CNAME field is exactly "1" qualify. Then any brace with a
            // non-zero zh in any of the sixteen lists makes the record eccentric; a record without
            // braces never qualifies.
            if (bs.Cname_BUS != "1")
                return false;

            // ブレースの偏心値が1つでもゼロ以外の場合場合は偏心あり(ゼロのみの場合は偏心なし)
            if (bs.BrLLX.Any(b => b.zh != 0))
                return true;

            if (bs.BrLLY.Any(b => b.zh != 0))
                return true;

            if (bs.BrEXL.Any(b => b.zh != 0))
                return true;

            if (bs.BrEXR.Any(b => b.zh != 0))
                return true;

            if (bs.BrEYL.Any(b => b.zh != 0))
                return true;

            if (bs.BrEYR.Any(b => b.zh != 0))
                return true;

            if (bs.BrWXL.Any(b => b.zh != 0))
                return true;

            if (bs.BrWXR.Any(b => b.zh != 0))
                return true;

            if (bs.BrWYL.Any(b => b.zh != 0))
                return true;

            if (bs.BrWYR.Any(b => b.zh != 0))
                return true;

            if (bs.BrLSX.Any(b => b.zh != 0))
                return true;

            if (bs.BrLSY.Any(b => b.zh != 0))
                return true;

            if (bs.BrUXL.Any(b => b.zh != 0))
                return true;

            if (bs.BrUXR.Any(b => b.zh != 0))
                return true;

            if (bs.BrUYL.Any(b => b.zh != 0))
                return true;

            if (bs.BrUYR.Any(b => b.zh != 0))
                return true;

            return false;
        }

        /// <summary>
        /// Subtracts the summed brace forces from the column set. The lever arm is the zh of the
        /// first brace with non-zero zh, or 0 if none, applied to all braces. Example: Ni 10 and
        /// 20, Qxi 4 and 6, first non-zero zh 0.5 give Ni -= 30, Mxi -= 5, Qxi -= 10. An empty list
        /// subtracts nothing; a null set returns -1.
        /// </summary>
        private static int calcConvertColumnValue(List<StressSetData> brace, ref StressSetData SsData)
        {
            if (SsData == null)
                return -1;

            var sumBraceNi = brace.Sum(b => b.Ni);
            var sumBraceQxi = brace.Sum(b => b.Qxi);
            var sumBraceQyi = brace.Sum(b => b.Qyi);
            var brData = brace.FirstOrDefault(b => b.zh != 0);
            var Zh = (brData != null) ? brData.zh : 0;

            SsData.Ni -= sumBraceNi;            //軸力はブレースの水平値を引く
            // Qyi feeds Myi the same way that Qxi feeds Mxi, both times the single lever arm Zh.
            SsData.Mxi -= (sumBraceQxi * Zh);   //反曲点位置で切った曲げモーメントとして扱う
            SsData.Myi -= (sumBraceQyi * Zh);   //反曲点位置で切った曲げモーメントとして扱う
            SsData.Qxi -= sumBraceQxi;

            SsData.Qyi -= sumBraceQyi;
            return 0;
        }

        // BUSはZ軸を上軸と定義しているため、X、Y方向を入れ替えて評価する
        private static void swapBraceDirXDirY(ref List<BaseStressData> BpList)
        {
            // Every brace in all sixteen lists of every record gets its two length values
            // exchanged; column sets are not touched.
            BpList.ForEach(bp =>
            {
                // 1.応力「L1YtoL」「L1XtoU」を入れ換え (見やすくする為区切る)
                bp.BrLLX.ForEach(b => { swapBraceXY(ref b); });
                bp.BrLLY.ForEach(b => { swapBraceXY(ref b); });
                bp.BrEXL.ForEach(b => { swapBraceXY(ref b); });
                bp.BrEXR.ForEach(b => { swapBraceXY(ref b); });
                bp.BrEYL.ForEach(b => { swapBraceXY(ref b); });
                bp.BrEYR.ForEach(b => { swapBraceXY(ref b); });
                bp.BrWXL.ForEach(b => { swapBraceXY(ref b); });
                bp.BrWXR.ForEach(b => { swapBraceXY(ref b); });
                bp.BrWYL.ForEach(b => { swapBraceXY(ref b); });
                bp.BrWYR.ForEach(b => { swapBraceXY(ref b); });
                bp.BrLSX.ForEach(b => { swapBraceXY(ref b); });
                bp.BrLSY.ForEach(b => { swapBraceXY(ref b); });
                bp.BrUXL.ForEach(b => { swapBraceXY(ref b); });
                bp.BrUXR.ForEach(b => { swapBraceXY(ref b); });
                bp.BrUYL.ForEach(b => { swapBraceXY(ref b); });
                bp.BrUYR.ForEach(b => { swapBraceXY(ref b); });
            });
        }

        /// <summary>
        /// Exchanges L1YtoLR and L1XtoUD through Utl.Swap. A null entry returns -1.
        /// </summary>
        private static int swapBraceXY(ref StressSetData SsData)
        {
            if (SsData == null)
                return -1;

            // 2.「L1YtoL」「L1XtoU」を入れ替え
            Utl.Swap(ref SsData.L1YtoLR, ref SsData.L1XtoUD);

            return 0;
        }

        // BUILD-IKKANはZ軸を上軸と定義しているため、X、Y方向を入れ替えて評価する
        private static void calcStressValue_BUILDIKKAN_SEIN(BaseDesignData bdData, ref List<BaseStressData> BpList)
        {
            //CSVは内部で、Mx→-My、My→Mxと読み込んでいるので、結果図では正しくなるようにMx→My、My→-Mxとしている。
            //QxはQx、QyはQyと読み込んでいるので、結果図では正しくなるようにQx→Qy、Qy→-Qxとしている※。

            invertMvalue(ref BpList);  // Mx  My
            // Moments and shears of column and brace sets are negated. Unlike the BUS conversion,
            // no brace forces are subtracted and no brace lengths are swapped.
            invertQvalue(ref BpList);  // Qx  Qy  

            //※機械的なQの評価では問題になりません。くどくなりますが、CSVを読み込みCSVファイルに書き出すまでのプロセスだけに限って要約をすると・・・
            //　たとえば、X方向に荷重をかけて、Y方向のQが出力されている場合に、二つの条件で考えます。
            //①BUILD-IKKANのCSVのQと、読み込んだプログラムのQとが一致しているものとした場合-->結局結果は逆になります。
            //②BUILD-IKKANのCSVのQxがプログラム内のQyと一致する嘘の前提に立つ場合-->結果図は結局同じに見える。

            // スラブ剛性比を使って、PG式ＥＴＡを求めています。for外での計算に変更
            // スラブ剛性比は、CSVファイルの中にある。
            // BUILD-IKKANは、大梁が柱面を跨いでいる繋がっていた場合でも、大梁の梁成を柱面位置からの応力として定義する。数値を変えてはいないはず

            calcEta(bdData);
        }

        //Version1.1のASCALは、Z軸を上軸と定義しているが、それを考慮した設定でZの代入処理を修正した。
        //一方エキスパートＳのCSVは、Mx=Mx-qyL1x1/2-qyL1x2/2とY軸は梁成の中心に曲げモーメントを求める定義。
        //一方エキスパートＳのCSVは、My=My-qxL1y1/2-qxL1y2/2とX軸は梁成の中心に曲げモーメントを求める定義。
        //偏心は、まず先にY軸、X軸の順番で評価を行うため、ASCALにおける、ブレース部材断面内の軸力の偏心による付加モーメントの値が変化し、ASCAL的な評価と異なる。
        private static void calcStressValue_ASCAL(BaseDesignData bdData, ref List<BaseStressData> BpList)
        {
            // Only the moment signs are flipped; shears stay as read.
            invertMvalue(ref BpList);

            // スラブ剛性比を使って、PG式ＥＴＡを求めています。for外での計算に変更
            // スラブ剛性比を、入力パネルから入力

            calcEta(bdData);
        }

        // Version1.1のASCALは、Z軸を上軸と定義しているが、それを考慮した設定でZの代入処理を修正した。(一方エキスパートＳのCSVは、My=My-qxL1y1/2-qxL1y2/2とX軸は梁成の中心に曲げモーメントを求める定義。)
        // 偏心は、まず先にY軸、X軸の順番で評価を行うため、ASCALにおける、ブレース部材断面内の軸力の偏心による付加モーメントの値が変化し、エキスパートＳ的な評価と異なる。
        private static void calcStressValue_BRAIN(BaseDesignData bdData, ref List<BaseStressData> BpList)
        {
            // ＢＲＡＩＮのＣＳＶは、ＭｘとＭｙが「逆」で出力されるので直して、これで、ＡＳＣＡＬとエキスパートＳにおいてＭとＱの符号をあわせ終わりとする。
            invertMvalue_X(ref BpList);
            // Flips Mxi alone and Qyi alone, leaving Myi and Qxi as read.
            invertQvalue_Y(ref BpList);

            calcEta(bdData);
        }

        // 2.1 応力計算
        private static void calcEta(BaseDesignData bdData)
        {
            // Route=2 の時だけ必要なので
            if (ISBapp.getRoute(bdData.RouteX) == Design.Route2)
            {
                // Only Route2, judged from RouteX, sets ETA. Both directions are then computed,
                // the Y one with the route of RouteY. For other routes BrEtaX and BrEtaY keep
                // their existing values.
                bdData.BrEtaX = ISBRace.Eta(ISBapp.getRoute(bdData.RouteX), bdData.BrBetX);
                bdData.BrEtaY = ISBRace.Eta(ISBapp.getRoute(bdData.RouteY), bdData.BrBetY);
            }
        }


        // Mx, Myの反転
        private static int invertMvalue(ref List<BaseStressData> BpList)
        {
            // Walks all sixteen column sets and every brace in the sixteen brace lists of each
            // record. Both moment components are negated, so calling this twice restores the
            // original signs. Always returns 0.
            BpList.ForEach(bp =>
            {
                calcInvertMvalue(ref bp.BPLLX);
                calcInvertMvalue(ref bp.BPLLY);
                calcInvertMvalue(ref bp.BPEXL);
                calcInvertMvalue(ref bp.BPEXR);
                calcInvertMvalue(ref bp.BPEYL);
                calcInvertMvalue(ref bp.BPEYR);
                calcInvertMvalue(ref bp.BPWXL);
                calcInvertMvalue(ref bp.BPWXR);
                calcInvertMvalue(ref bp.BPWYL);
                calcInvertMvalue(ref bp.BPWYR);
                calcInvertMvalue(ref bp.BPLSX);
                calcInvertMvalue(ref bp.BPLSY);
                calcInvertMvalue(ref bp.BPUXL);
                calcInvertMvalue(ref bp.BPUXR);
                calcInvertMvalue(ref bp.BPUYL);
                calcInvertMvalue(ref bp.BPUYR);
                bp.BrLLX.ForEach(b => { calcInvertMvalue(ref b); });
                bp.BrLLY.ForEach(b => { calcInvertMvalue(ref b); });
                bp.BrEXL.ForEach(b => { calcInvertMvalue(ref b); });
                bp.BrEXR.ForEach(b => { calcInvertMvalue(ref b); });
                bp.BrEYL.ForEach(b => { calcInvertMvalue(ref b); });
                bp.BrEYR.ForEach(b => { calcInvertMvalue(ref b); });
                bp.BrWXL.ForEach(b => { calcInvertMvalue(ref b); });
                bp.BrWXR.ForEach(b => { calcInvertMvalue(ref b); });
                bp.BrWYL.ForEach(b => { calcInvertMvalue(ref b); });
                bp.BrWYR.ForEach(b => { calcInvertMvalue(ref b); });
                bp.BrLSX.ForEach(b => { calcInvertMvalue(ref b); });
                bp.BrLSY.ForEach(b => { calcInvertMvalue(ref b); });
                bp.BrUXL.ForEach(b => { calcInvertMvalue(ref b); });
                bp.BrUXR.ForEach(b => { calcInvertMvalue(ref b); });
                bp.BrUYL.ForEach(b => { calcInvertMvalue(ref b); });
                bp.BrUYR.ForEach(b => { calcInvertMvalue(ref b); });
            });

            return 0;
        }

        private static int calcInvertMvalue(ref StressSetData SsData)
        {
            // A null set returns -1 and is left alone.
            if (SsData == null)
                return -1;

            SsData.Mxi *= -1;
            SsData.Myi *= -1;

            return 0;
        }

        // BRAINの場合: Mxを反転
        private static int invertMvalue_X(ref List<BaseStressData> BpList)
        {
            // Same traversal as invertMvalue, but only Mxi is negated.
            BpList.ForEach(bp =>
            {
                calcInvertMvalue_X(ref bp.BPLLX);
                calcInvertMvalue_X(ref bp.BPLLY);
                calcInvertMvalue_X(ref bp.BPEXL);
                calcInvertMvalue_X(ref bp.BPEXR);
                calcInvertMvalue_X(ref bp.BPEYL);
                calcInvertMvalue_X(ref bp.BPEYR);
                calcInvertMvalue_X(ref bp.BPWXL);
                calcInvertMvalue_X(ref bp.BPWXR);
                calcInvertMvalue_X(ref bp.BPWYL);
                calcInvertMvalue_X(ref bp.BPWYR);
                calcInvertMvalue_X(ref bp.BPLSX);
                calcInvertMvalue_X(ref bp.BPLSY);
                calcInvertMvalue_X(ref bp.BPUXL);
                calcInvertMvalue_X(ref bp.BPUXR);
                calcInvertMvalue_X(ref bp.BPUYL);
                calcInvertMvalue_X(ref bp.BPUYR);
                bp.BrLLX.ForEach(b => { calcInvertMvalue_X(ref b); });
                bp.BrLLY.ForEach(b => { calcInvertMvalue_X(ref b); });
                bp.BrEXL.ForEach(b => { calcInvertMvalue_X(ref b); });
                bp.BrEXR.ForEach(b => { calcInvertMvalue_X(ref b); });
                bp.BrEYL.ForEach(b => { calcInvertMvalue_X(ref b); });
                bp.BrEYR.ForEach(b => { calcInvertMvalue_X(ref b); });
                bp.BrWXL.ForEach(b => { calcInvertMvalue_X(ref b); });
                bp.BrWXR.ForEach(b => { calcInvertMvalue_X(ref b); });
                bp.BrWYL.ForEach(b => { calcInvertMvalue_X(ref b); });
                bp.BrWYR.ForEach(b => { calcInvertMvalue_X(ref b); });
                bp.BrLSX.ForEach(b => { calcInvertMvalue_X(ref b); });
                bp.BrLSY.ForEach(b => { calcInvertMvalue_X(ref b); });
                bp.BrUXL.ForEach(b => { calcInvertMvalue_X(ref b); });
                bp.BrUXR.ForEach(b => { calcInvertMvalue_X(ref b); });
                bp.BrUYL.ForEach(b => { calcInvertMvalue_X(ref b); });
                bp.BrUYR.ForEach(b => { calcInvertMvalue_X(ref b); });
            });

            return 0;
        }

        private static int calcInvertMvalue_X(ref StressSetData SsData)
        {
            if (SsData == null)
                return -1;

            SsData.Mxi *= -1;

            return 0;
        }

        // Qx, Qyを反転
        private static int invertQvalue(ref List<BaseStressData> BpList)
        {
            // Same traversal, negating both shear components of every set.
            BpList.ForEach(bp =>
            {
                calcInvertQvalue(ref bp.BPLLX);
                calcInvertQvalue(ref bp.BPLLY);
                calcInvertQvalue(ref bp.BPEXL);
                calcInvertQvalue(ref bp.BPEXR);
                calcInvertQvalue(ref bp.BPEYL);
                calcInvertQvalue(ref bp.BPEYR);
                calcInvertQvalue(ref bp.BPWXL);
                calcInvertQvalue(ref bp.BPWXR);
                calcInvertQvalue(ref bp.BPWYL);
                calcInvertQvalue(ref bp.BPWYR);
                calcInvertQvalue(ref bp.BPLSX);
                calcInvertQvalue(ref bp.BPLSY);
                calcInvertQvalue(ref bp.BPUXL);
                calcInvertQvalue(ref bp.BPUXR);
                calcInvertQvalue(ref bp.BPUYL);
                calcInvertQvalue(ref bp.BPUYR);
                bp.BrLLX.ForEach(b => { calcInvertQvalue(ref b); });
                bp.BrLLY.ForEach(b => { calcInvertQvalue(ref b); });
                bp.BrEXL.ForEach(b => { calcInvertQvalue(ref b); });
                bp.BrEXR.ForEach(b => { calcInvertQvalue(ref b); });
                bp.BrEYL.ForEach(b => { calcInvertQvalue(ref b); });
                bp.BrEYR.ForEach(b => { calcInvertQvalue(ref b); });
                bp.BrWXL.ForEach(b => { calcInvertQvalue(ref b); });
                bp.BrWXR.ForEach(b => { calcInvertQvalue(ref b); });
                bp.BrWYL.ForEach(b => { calcInvertQvalue(ref b); });
                bp.BrWYR.ForEach(b => { calcInvertQvalue(ref b); });
                bp.BrLSX.ForEach(b => { calcInvertQvalue(ref b); });
                bp.BrLSY.ForEach(b => { calcInvertQvalue(ref b); });
                bp.BrUXL.ForEach(b => { calcInvertQvalue(ref b); });
                bp.BrUXR.ForEach(b => { calcInvertQvalue(ref b); });
                bp.BrUYL.ForEach(b => { calcInvertQvalue(ref b); });
                bp.BrUYR.ForEach(b => { calcInvertQvalue(ref b); });
            });

            return 0;
        }

        /// <summary>
        /// A null set returns -1; otherwise Qxi and Qyi both change sign.
        /// </summary>
        private static int calcInvertQvalue(ref StressSetData SsData)
        {
            if (SsData == null)
                return -1;

            SsData.Qxi *= -1;
            SsData.Qyi *= -1;

            return 0;
        }

        // BRAINなど: Qyを反転
        private static int invertQvalue_Y(ref List<BaseStressData> BpList)
        {
            // Same traversal, negating only Qyi.
            BpList.ForEach(bp =>
            {
                calcInvertQvalue_Y(ref bp.BPLLX);
                calcInvertQvalue_Y(ref bp.BPLLY);
                calcInvertQvalue_Y(ref bp.BPEXL);
                calcInvertQvalue_Y(ref bp.BPEXR);
                calcInvertQvalue_Y(ref bp.BPEYL);
                calcInvertQvalue_Y(ref bp.BPEYR);
                calcInvertQvalue_Y(ref bp.BPWXL);
                calcInvertQvalue_Y(ref bp.BPWXR);
                calcInvertQvalue_Y(ref bp.BPWYL);
                calcInvertQvalue_Y(ref bp.BPWYR);
                calcInvertQvalue_Y(ref bp.BPLSX);
                calcInvertQvalue_Y(ref bp.BPLSY);
                calcInvertQvalue_Y(ref bp.BPUXL);
                calcInvertQvalue_Y(ref bp.BPUXR);
                calcInvertQvalue_Y(ref bp.BPUYL);
                calcInvertQvalue_Y(ref bp.BPUYR);
                bp.BrLLX.ForEach(b => { calcInvertQvalue_Y(ref b); });
                bp.BrLLY.ForEach(b => { calcInvertQvalue_Y(ref b); });
                bp.BrEXL.ForEach(b => { calcInvertQvalue_Y(ref b); });
                bp.BrEXR.ForEach(b => { calcInvertQvalue_Y(ref b); });
                bp.BrEYL.ForEach(b => { calcInvertQvalue_Y(ref b); });
                bp.BrEYR.ForEach(b => { calcInvertQvalue_Y(ref b); });
                bp.BrWXL.ForEach(b => { calcInvertQvalue_Y(ref b); });
                bp.BrWXR.ForEach(b => { calcInvertQvalue_Y(ref b); });
                bp.BrWYL.ForEach(b => { calcInvertQvalue_Y(ref b); });
                bp.BrWYR.ForEach(b => { calcInvertQvalue_Y(ref b); });
                bp.BrLSX.ForEach(b => { calcInvertQvalue_Y(ref b); });
                bp.BrLSY.ForEach(b => { calcInvertQvalue_Y(ref b); });
                bp.BrUXL.ForEach(b => { calcInvertQvalue_Y(ref b); });
                bp.BrUXR.ForEach(b => { calcInvertQvalue_Y(ref b); });
                bp.BrUYL.ForEach(b => { calcInvertQvalue_Y(ref b); });
                bp.BrUYR.ForEach(b => { calcInvertQvalue_Y(ref b); });
            });

            return 0;
        }

        private static int calcInvertQvalue_Y(ref StressSetData SsData)
        {
            if (SsData == null)
                return -1;

            SsData.Qyi *= -1;

            return 0;
        }



        private static void debugPrintLogStressSet(String name, List<BaseStressData> BpList)
        {
        }

        /// <summary>
        /// 柱種別をCSVファイルの値から各アプリケーションの呼び名へ変換する。
        /// </summary>
        /// <param name="McstCsv">柱種別(CSV値)</param>
        /// <returns>柱種別(各アプリ呼び名)</returns>
        private static string RenameMcstName(string McstCsv)
        {
            string McstISB = "";
            // Collapses grade variants to a base grade, so SN490C becomes SN490. Some prefixes
            // change as well: SBCP385B becomes BCP385, and one group of ten 385-class names all
            // becomes TMCP385. Any name not listed, including an empty one, is returned unchanged.
            switch (McstCsv)
            {
                case "BCP235-C":
                    McstISB = "BCP235";
                    break;
                case "SHC400B":
                case "SHC400C":
                    McstISB = "SHC400";
                    break;
                case "SN400B":
                case "SN400C":
                    McstISB = "SN400";
                    break;
                case "SM400B":
                case "SM400C":
                    McstISB = "SM400";
                    break;
                case "SHC275B-EN":
                case "SHC275C-EN":
                    McstISB = "SHC275";
                    break;
                case "BCP325T":
                case "BCP325-C":
                case "SBCP325TF":
                case "SBCP325TF-Z25":
                case "BCP325T-Z25":
                case "NBCP325EX":
                    McstISB = "BCP325";
                    break;
                case "BCHT325BTF":
                case "BCHT325CTF":
                    McstISB = "BCHT325";
                    break;
                case "SHC490B":
                case "SHC490C":
                    McstISB = "SHC490";
                    break;
                case "SM490A":
                case "SM490B":
                case "SM490C":
                    McstISB = "SM490";
                    break;
                case "SN490B":
                case "SN490C":
                    McstISB = "SN490";
                    break;
                case "SHC355B-EN":
                case "SHC355C-EN":
                    McstISB = "SHC355";
                    break;
                case "BCHT385B":
                case "BCHT385BT":
                case "BCHT385C":
                case "BCHT385CT":
                case "BCHT385BTF":
                case "BCHT385CTF":
                    McstISB = "BCHT385";
                    break;
                case "SBCP385B":
                case "SBCP385C":
                case "SBCP385TF":
                case "SBCP385TF-Z25":
                case "NBCP385B":
                case "NBCP385C":
                case "SBCP385T":
                case "SBCP385T-Z25":
                    McstISB = "BCP385";
                    break;
                case "G385TF":
                case "G385TF-Z25":
                case "G385T":
                case "G385T-Z25":
                    McstISB = "G385";
                    break;
                case "HBL385B":
                case "HBL385C":
                case "HBL385B-L":
                case "BT-HT385B":
                case "BT-HT385C":
                case "KCLA385B":
                case "KCLA385C":
                case "T-DAC385":
                case "PIL385B":
                case "PIL385C":
                    McstISB = "TMCP385";
                    break;
                case "STKN400W":
                case "STKN400B":
                    McstISB = "STKN400";
                    break;
                case "STKN490B":
                    McstISB = "STKN490";
                    break;
                default:
                    McstISB = McstCsv;
                    break;
            }
            return McstISB;
        }
    }
}
