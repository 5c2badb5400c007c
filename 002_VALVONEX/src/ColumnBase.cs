/*
 * Reads a comma-separated column-base export into one BaseDesignData header and a list of
 * BaseStressData records, then adjusts the stress values to suit the application that wrote the
 * file. ImportColumnBaseInformation first scans every line for brace records to set the static
 * HasBrace_X and HasBrace_Y flags, which ThetaV_IsZero and the SS3/SS7 divide step read later, so
 * the flags describe only the most recent import. Each line is split on commas and dispatched on
 * its first field: header tags fill bdData, a CAXIS line starts a new record, and later tags fill
 * that record until the next CAXIS or the end of the file. After parsing, one of four
 * calcStressValue_* routines, chosen by the AppIs* checks on bdData, rewrites stresses in place by
 * dividing by beta, flipping signs, subtracting brace components or swapping brace fields, and may
 * set BrEtaX and BrEtaY.
 */
namespace VALVONEX
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.IO;
    
    // ベース部応力ツール(SS7、部材リスト)からCSVファイルを取込み
    public class ColumnBase {

        // ブレースデータ有無
        private static bool HasBrace_X = false;
        /// <summary>
        /// Both flags are set from the brace scan at the start of each import and read later by
        /// ThetaV_IsZero, calcStressValue_SS3orSS7 and calcShortE_SS3orSS7. Because they are
        /// static, they keep the last file's result between calls.
        /// </summary>
        private static bool HasBrace_Y = false;

        // ISBCPv4.0対応

        public static int ImportColumnBaseInformation(string FilePath, ref BaseDesignData bdData, ref List<BaseStressData> BpList)
        {
            // With no path, the method returns -1 and leaves BpList and bdData untouched.
            // Otherwise it returns 0 once the whole file has been parsed and adjusted.
            if (string.IsNullOrEmpty(FilePath))
            {
                return -1;
            }

            // Only BpList is cleared. bdData keeps any field whose tag is absent from this file,
            // so values from an earlier import can remain.
            BpList.Clear();

            // ファイルの文字コードを取得
            Encoding enc = utl.GetEncode(FilePath);

            // bs is the record being filled. It stays null until the first CAXIS line, and it is
            // added to BpList only when the next CAXIS line arrives or after the loop ends.
            BaseStressData bs = null;

            // SS3/SS7をstreamReader.ReadLine()の方法から
            // File.ReadAll..・Write..に切り換え(v4.0.2)

            var csvLines = File.ReadAllLines(FilePath, enc);

            // braceLine yields lazily, so each hasBrace call rescans all of csvLines. A line is
            // picked up when the tag text appears anywhere in it, not only in the first field.
            var brcLines = braceLine(csvLines);
            HasBrace_X = hasBrace(brcLines, "X");
            HasBrace_Y = hasBrace(brcLines, "Y");

            log.csvImportStart();

            // Bpx and Bpy collect the BPANX and BPANY fields in file order. A CAXIS index n later
            // reads entry n-1, so these lines must come before any CAXIS line that refers to them.
            var Bpx = new List<string>();
            var Bpy = new List<string>();

            foreach (var line in csvLines)
            {
                // This is a plain split with no quote handling. Fields keep their surrounding
                // spaces except where Trim is applied, and lines with fewer than two fields are
                // skipped.
                var items = line.Split(',');

                if (items.Length >= 2)
                {
                    // Each tag has its own if rather than an else-if, but items[0] is compared for
                    // equality, so at most one block runs per line. The items.Length checks let a
                    // short line leave later fields at their previous values.
                    if (items[0] == "APP")
                    {
                        if (items.Length > 1)
                            bdData.AppVer = utl.TryConvertToDouble(items[1]);
                        if (items.Length > 2)
                            bdData.AppName = items[2].Trim();
                    }
                    if (items[0] == "TITLE" && items.Length > 1)
                    {
                        bdData.Title = items[1].Trim();
                    }
                    if (items[0] == "DATE" && items.Length > 1)
                    {
                        bdData.dDate = items[1].Trim();
                    }
                    if (items[0] == "NAME" && items.Length > 1)
                    {
                        bdData.Name = items[1].Trim();
                    }
                    if (items[0] == "UNIT")
                    {
                        if (items.Length > 1)
                            bdData.Unit = utl.TryConvertToInt32(items[1]);
                    }
                    if (items[0] == "AXIS")
                    {
                        if (items.Length > 1)
                            bdData.nX = utl.TryConvertToInt32(items[1]);
                        if (items.Length > 2)
                            bdData.nY = utl.TryConvertToInt32(items[2]);
                    }
                    // ROOT and ROUTE both write RouteX and RouteY, so whichever line comes later
                    // in the file wins.
                    if (items[0] == "ROOT")
                    {
                        if (items.Length > 1)
                            bdData.RouteX = utl.TryConvertToInt32(items[1]);
                        if (items.Length > 2)
                            bdData.RouteY = utl.TryConvertToInt32(items[2]);
                    }
                    // v4.0以上
                    if (items[0] == "ROUTE")
                    {
                        if (items.Length > 1)
                            bdData.RouteX = utl.TryConvertToInt32(items[1]);
                        if (items.Length > 2)
                            bdData.RouteY = utl.TryConvertToInt32(items[2]);
                    }
                    if (items[0] == "BPGAM")
                    {
                        if (items.Length > 1)
                            bdData.BpGamX = utl.TryConvertToDouble(items[1]);
                        if (items.Length > 2)
                            bdData.BpGamY = utl.TryConvertToDouble(items[2]);
                    }
                    // BRBET and BPBETA both write BrBetX and BrBetY, so the later line wins. These
                    // values become the divisors in calcShortE_FromSS and the input to calcEta.
                    if (items[0] == "BRBET")
                    {
                        if (items.Length > 1)
                            bdData.BrBetX = utl.TryConvertToDouble(items[1]);
                        if (items.Length > 2)
                            bdData.BrBetY = utl.TryConvertToDouble(items[2]);
                    }
                    // v4.0以上
                    if (items[0] == "BPBETA")
                    {
                        if (items.Length > 1)
                            bdData.BrBetX = utl.TryConvertToDouble(items[1]);
                        if (items.Length > 2)
                            bdData.BrBetY = utl.TryConvertToDouble(items[2]);
                    }
                    // Field 1 is read as an integer type and fields 2 and 3 as doubles. A missing
                    // field leaves the matching property unchanged.
                    if (items[0] == "LS")
                    {
                        if (items.Length > 1)
                            bdData.LsType = utl.TryConvertToInt32(items[1]);
                        if (items.Length > 2)
                            bdData.LsAlp1 = utl.TryConvertToDouble(items[2]);
                        if (items.Length > 3)
                            bdData.LsAlp2 = utl.TryConvertToDouble(items[3]);
                    }
                    if (items[0] == "LW")
                    {
                        if (items.Length > 1)
                            bdData.LwTypeX = utl.TryConvertToInt32(items[1]);
                        if (items.Length > 2)
                            bdData.LwTypeY = utl.TryConvertToInt32(items[2]);
                    }
                    // Every field after the tag is appended, including empty trailing ones, and
                    // repeated BPANX lines keep adding to the same list.
                    if (items[0] == "BPANX")
                    {
                        for (int i = 1; i < items.Length; i++) { Bpx.Add(items[i].Trim()); }
                    }
                    if (items[0] == "BPANY")
                    {
                        for (int i = 1; i < items.Length; i++) { Bpy.Add(items[i].Trim()); }
                    }
                    // Closes the previous record and starts a new one. The comments are looked up
                    // only when CaxisX is at least 1, and CaxisY is then used as given. For
                    // example, CAXIS,2,3 sets CommentX = Bpx[1] and CommentY = Bpy[2].
                    if (items[0] == "CAXIS")
                    {
                        if (bs != null) BpList.Add(bs);
                        bs = new BaseStressData();
                        if (items.Length > 1)
                            bs.CaxisX = utl.TryConvertToInt32(items[1]);
                        if (items.Length > 2)
                            bs.CaxisY = utl.TryConvertToInt32(items[2]);
                        if (1 <= bs.CaxisX) {
                            bs.CommentX = Bpx[bs.CaxisX-1];
                            bs.CommentY = Bpy[bs.CaxisY-1];
                        }
                    }
                    // From here on, every tag writes into bs, so these lines depend on a CAXIS
                    // line having appeared earlier in the file.
                    if (items[0] == "CNAME")
                    {
                        if (items.Length > 1)
                            bs.Cname = items[1].Trim();
                        // The second CNAME field is later compared with "1" by
                        // IsVerticalEccentricity to decide whether brace subtraction applies.
                        if (items.Length > 2)
                            bs.Cname_BUS = items[2].Trim();
                    }
                    if (items[0] == "MCON")
                    {
                        if (items.Length > 1)
                            bs.Mcon = utl.TryConvertToDouble(items[1]);
                    }
                    // v4.0以上
                    if (items[0] == "MCST")
                    {
                        if (items.Length > 1)
                            bs.McstNameCsv = items[1].Trim();
                        if (items.Length > 2)
                            bs.McstF = utl.TryConvertToDouble(items[2]);
                    }
                    if (items[0] == "CSIZE")
                    {
                        if (items.Length > 1)
                            bs.CSize = items[1].Trim();
                        if (items.Length > 2)
                            bs.P1 = utl.TryConvertToDouble(items[2]);
                        if (items.Length > 3)
                            bs.P2 = utl.TryConvertToDouble(items[3]);
                        if (items.Length > 4)
                            bs.P3 = utl.TryConvertToDouble(items[4]);
                        if (items.Length > 5)
                            bs.P4 = utl.TryConvertToDouble(items[5]);
                        if (items.Length > 6)
                            bs.P5 = utl.TryConvertToDouble(items[6]);

                        // Builds a display title from the shape code in field 1; any other code
                        // leaves Ctitle empty. For example, CSIZE,P,300,9 gives φ300x9. HX and HY
                        // produce the same text.
                        var buf = "";
                        if (items[1] == "RB") { buf = "□-" + bs.P1 + "x" + bs.P2 + "x" + bs.P3; }
                        else if (items[1] == "P") { buf = "φ" + bs.P1 + "x" + bs.P2; }
                        else if (items[1] == "HX") { buf = "H-" + bs.P1 + "x" + bs.P2 + "x" + bs.P3 + "x" + bs.P4; }
                        else if (items[1] == "HY") { buf = "H-" + bs.P1 + "x" + bs.P2 + "x" + bs.P3 + "x" + bs.P4; }

                        bs.Ctitle = buf;
                    }
                    // Stores the name with its last hyphen-separated part removed, as described at
                    // splitBpName.
                    if (items[0] == "BPNAME")
                    {
                        if (items.Length > 1)
                            bs.BpName = splitBpName(items[1].Trim());
                    }
                    if (items[0] == "CENTER")
                    {
                        if (items.Length > 1)
                            bs.CenterX = utl.TryConvertToDouble(items[1]);
                        if (items.Length > 2)
                            bs.CenterY = utl.TryConvertToDouble(items[2]);
                    }
                    // Field 2 is converted from metres to millimetres, so 0.05 becomes 50. A value
                    // of 0 leaves Mortar as it was.
                    if (items[0] == "BPLEN")
                    {
                        if (items.Length > 1)
                            bs.BpLen = utl.TryConvertToDouble(items[1]);
                        if (items.Length > 2)
                        {
                            double md = utl.TryConvertToDouble(items[2]);
                            if (0 != md) bs.Mortar = md * 1000; // m単位をmm単位に
                        }
                    }
                    // One BPLL line fills both BPLLX and BPLLY through getBaseStress using the
                    // same fields.
                    if (items[0] == "BPLL")
                    {
                        bs.BPLLX.getBaseStress(items);
                        bs.BPLLY.getBaseStress(items);
                    }
                    if (items[0] == "BPEXL")
                    {
                        bs.BPEXL.getBaseStress(items);
                    }
                    if (items[0] == "BPEXR")
                    {
                        bs.BPEXR.getBaseStress(items);
                    }
                    if (items[0] == "BPEYL")
                    {
                        bs.BPEYL.getBaseStress(items);
                    }
                    if (items[0] == "BPEYR")
                    {
                        bs.BPEYR.getBaseStress(items);
                    }
                    if (items[0] == "BPWXL")
                    {
                        bs.BPWXL.getBaseStress(items);
                    }
                    if (items[0] == "BPWXR")
                    {
                        bs.BPWXR.getBaseStress(items);
                    }
                    if (items[0] == "BPWYL")
                    {
                        bs.BPWYL.getBaseStress(items);
                    }
                    if (items[0] == "BPWYR")
                    {
                        bs.BPWYR.getBaseStress(items);
                    }
                    // BPLS is parsed here instead of through getBaseStress. Field 1 goes to both
                    // Ni values, fields 2 and 3 go to BPLSX Mxi and Qxi, and fields 4 and 5 go to
                    // BPLSY Myi and Qyi. The other components of each set are not touched.
                    if (items[0] == "BPLS")
                    {
                        // Ni は X方向・Y方向の両方に設定する
                        if (items.Length > 1)
                            bs.BPLSX.Ni = bs.BPLSY.Ni = utl.TryConvertToDouble(items[1]);
                        if (items.Length > 2)
                            bs.BPLSX.Mxi = utl.TryConvertToDouble(items[2]);
                        if (items.Length > 3)
                            bs.BPLSX.Qxi = utl.TryConvertToDouble(items[3]);
                        if (items.Length > 4)
                            bs.BPLSY.Myi = utl.TryConvertToDouble(items[4]);
                        if (items.Length > 5)
                            bs.BPLSY.Qyi = utl.TryConvertToDouble(items[5]);
                    }
                    if (items[0] == "BPUXL")
                    {
                        bs.BPUXL.getBaseStress(items);
                    }
                    if (items[0] == "BPUXR")
                    {
                        bs.BPUXR.getBaseStress(items);
                    }
                    if (items[0] == "BPUYL")
                    {
                        bs.BPUYL.getBaseStress(items);
                    }
                    if (items[0] == "BPUYR")
                    {
                        bs.BPUYR.getBaseStress(items);
                    }
                    // A brace line is kept only when ThetaV_IsZero is false, that is, when some
                    // brace direction was found and field 7 is nonzero. Each kept line adds a new
                    // entry, so a record can hold several braces under one tag.
                    if (items[0] == "BRLL")
                    {
                        if (!ThetaV_IsZero(items))
                        {
                            // The X and Y lists each receive their own object built from the same
                            // fields, so a later change to one does not affect the other.
                            addBraceData(items, ref bs.BrLLX);
                            addBraceData(items, ref bs.BrLLY);
                        }
                    }
                    if (items[0] == "BREXL")
                    {
                        if (!ThetaV_IsZero(items))
                        {
                            addBraceData(items, ref bs.BrEXL);
                        }
                    }
                    if (items[0] == "BREXR")
                    {
                        if (!ThetaV_IsZero(items))
                        {
                            addBraceData(items, ref bs.BrEXR);
                        }
                    }
                    if (items[0] == "BREYL")
                    {
                        if (!ThetaV_IsZero(items))
                        {
                            addBraceData(items, ref bs.BrEYL);
                        }
                    }
                    if (items[0] == "BREYR")
                    {
                        if (!ThetaV_IsZero(items))
                        {
                            addBraceData(items, ref bs.BrEYR);
                        }
                    }
                    if (items[0] == "BRWXL")
                    {
                        if (!ThetaV_IsZero(items))
                        {
                            addBraceData(items, ref bs.BrWXL);
                        }
                    }
                    if (items[0] == "BRWXR")
                    {
                        if (!ThetaV_IsZero(items))
                        {
                            addBraceData(items, ref bs.BrWXR);
                        }
                    }
                    if (items[0] == "BRWYL")
                    {
                        if (!ThetaV_IsZero(items))
                        {
                            addBraceData(items, ref bs.BrWYL);
                        }
                    }
                    if (items[0] == "BRWYR")
                    {
                        if (!ThetaV_IsZero(items))
                        {
                            addBraceData(items, ref bs.BrWYR);
                        }
                    }
                    // Like BRLL, one BRLS line feeds both the X and Y brace lists.
                    if (items[0] == "BRLS")
                    {
                        if (!ThetaV_IsZero(items))
                        {
                            addBraceData(items, ref bs.BrLSX);
                            addBraceData(items, ref bs.BrLSY);
                        }
                    }
                    if (items[0] == "BRUXL")
                    {
                        if (!ThetaV_IsZero(items))
                        {
                            addBraceData(items, ref bs.BrUXL);
                        }
                    }
                    if (items[0] == "BRUXR")
                    {
                        if (!ThetaV_IsZero(items))
                        {
                            addBraceData(items, ref bs.BrUXR);
                        }
                    }
                    if (items[0] == "BRUYL")
                    {
                        if (!ThetaV_IsZero(items))
                        {
                            addBraceData(items, ref bs.BrUYL);
                        }
                    }
                    if (items[0] == "BRUYR")
                    {
                        if (!ThetaV_IsZero(items))
                        {
                            addBraceData(items, ref bs.BrUYR);
                        }
                    }
                    // SlabX and SlabY are read only when the app check matches SS3/SS7 or
                    // BUILDIKKAN. For other files they stay as constructed, while SlabHs is always
                    // read.
                    if (items[0] == "BPCON")
                    {
                        if (items.Length > 1)
                            bs.SlabHs = utl.TryConvertToDouble(items[1]);
                        if (bdData.AppIsSS3_SS7() || bdData.AppIsBUILDIKKAN())
                        {
                            if (items.Length > 2)
                                bs.SlabX = utl.TryConvertToInt32(items[2]);
                            if (items.Length > 3)
                                bs.SlabY = utl.TryConvertToInt32(items[3]);
                        }
                    }
                }
            } /* for csv in file */

            // Adds the last record, which no following CAXIS line would close.
            if (bs != null)
                BpList.Add(bs);

            // The log calls bracket only the parsing loop; the stress adjustments below run after
            // csvImportEnd.
            log.csvImportEnd();

            // ==============

            // 計画諸元と分割された応力の数値から、ベース部の基本情報を再作成する
            if (bdData.AppIsSS3_SS7())
            {
                // The branches are exclusive. When no app check matches, the stresses are left
                // exactly as read and no eta is computed.
                calcStressValue_SS3orSS7(bdData, ref BpList);
            } 
            else if (bdData.AppIsBUS_NBUS())
            {
                calcStressValue_BUS(bdData, ref BpList);
            }
            else if (bdData.AppIsBUILDIKKAN_SEIN())
            {
                calcStressValue_BUILDIKKAN_SEIN(bdData, ref BpList);
            }
            else if (bdData.AppIsASCAL_BRAIN())
            {
                calcStressValue_ASCAL_BRAIN(bdData, ref BpList);
            }

            // 確認
            debugPrintLogStressSet("インポート終了後", BpList);

            // 0 is returned even when the file held no CAXIS line and BpList is empty.
            return 0;
        }

        // BpName取得
        //  「“Fn-X1-Y1-D500”」か「“Fn-L1-D600”」の末尾の「D500」「D600」をとって
        //  本体固有の「Fn-X1-Y1」「Fn-L1」を本当のBpNameって解釈をする
        //
        //  最後の「-」以降を取り除く

        private static string splitBpName(string CsvBpName)
        {
            // A null or empty name becomes an empty string rather than null.
            if (string.IsNullOrEmpty(CsvBpName))
            {
                return "";
            }

            // Cuts at the last hyphen, so "A-B-C" gives "A-B". When there is no hyphen, or only
            // one at index 0, the text is returned whole.
            var xs = CsvBpName.LastIndexOf('-');

            log.csvBpName(CsvBpName, xs);

            if (1 <= xs)
            {
                return CsvBpName.Substring(0, xs);
            }

            return CsvBpName;
        }

        // SS3、SS7：地震時応力をβで割り戻す

        private static void calcStressValue_SS3orSS7(BaseDesignData bdData, ref List<BaseStressData> BpList)
        {
            // Only routes recognised as Route12 or Route2 go on. Other routes keep the values as
            // read and leave BrBetX and BrBetY untouched.
            if (csvRoot1or3(bdData))
            {
                return;
            }

            // With no brace in either direction, nothing is divided and beta is kept.
            if (!HasBrace_X && !HasBrace_Y)
            {
                return;
            }

            // Divides each record's stresses by the beta of the matching direction. See
            // calcShortE_SS3orSS7 for which sets are affected.
            BpList.ForEach(BsData =>
            {
                calcShortE_SS3orSS7(bdData.BrBetX, bdData.BrBetY, ref BsData);
            });

            // Only RouteX decides this. For Route2, the betas are copied to eta before being
            // cleared, so BrEtaX and BrEtaY hold the divisors that were used. For Route12, eta is
            // not set here.
            if (ISBapp.getRoute(bdData.RouteX) == Design.Route2)
            {
                bdData.BrEtaX = bdData.BrBetX;
                bdData.BrEtaY = bdData.BrBetY;
            }

            // Once beta is cleared, a second call would divide nothing, because calcShortE_FromSS
            // rejects a beta of 0 or less.
            bdData.BrBetX = bdData.BrBetY = 0;
        }

        // ルート1-2、ルート2以外
        private static bool csvRoot1or3(BaseDesignData bdData)
        {
            // Returns true for every route other than Route12 and Route2, which makes
            // calcStressValue_SS3orSS7 return early.
            if (ISBapp.getRoute(bdData.RouteX) == Design.Route12)
            {
                return false;
            }

            if (ISBapp.getRoute(bdData.RouteX) == Design.Route2)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// X and Y are handled independently. Only the E-group column sets and brace lists of a
        /// direction that has braces are divided, each by that direction's beta. The other load
        /// groups are never divided.
        /// </summary>
        private static int calcShortE_SS3orSS7(double betaX, double betaY, ref BaseStressData BsData)
        {
            if (HasBrace_X)
            {
                calcShortE_FromSS(betaX, ref BsData.BPEXL);
                calcShortE_FromSS(betaX, ref BsData.BPEXR);
                // StressSetData is a class, so dividing through the lambda's local copy of the
                // reference still changes the object held in the list.
                BsData.BrEXL.ForEach(ss => { calcShortE_FromSS(betaX, ref ss); });
                BsData.BrEXR.ForEach(ss => { calcShortE_FromSS(betaX, ref ss); });
            }

            if (HasBrace_Y)
            {
                calcShortE_FromSS(betaY, ref BsData.BPEYL);
                calcShortE_FromSS(betaY, ref BsData.BPEYR);
                BsData.BrEYL.ForEach(ss => { calcShortE_FromSS(betaY, ref ss); });
                BsData.BrEYR.ForEach(ss => { calcShortE_FromSS(betaY, ref ss); });
            }

            return 0;
        }

        /// <summary>
        /// Divides all five stress components in place; for example, Ni 120 with beta 1.5 becomes
        /// 80. A null set, or a beta of 0 or less, returns -1 and leaves the values alone, which
        /// also avoids dividing by zero.
        /// </summary>
        private static int calcShortE_FromSS(double BrBet, ref StressSetData SsData)
        {
            if (SsData == null)
            {
                return -1;
            }

            if (BrBet <= 0)
            {
                return -1;
            }

            SsData.Ni /= BrBet;
            SsData.Mxi /= BrBet;
            SsData.Qxi /= BrBet;
            SsData.Myi /= BrBet;
            SsData.Qyi /= BrBet;

            return 0;
        }
        
        // 応力値からマイナス値をとる

        private static void calcStressValue_BUS(BaseDesignData bdData, ref List<BaseStressData> BpList)
        {
            // BUS:①↓
            invertMvalue(ref BpList);

            // BUS:②↓
            invertQvalue(ref BpList);

            // 確認
            debugPrintLogStressSet("①", BpList);

            // BUS:③↓
            calcVerticalEccentricity(ref BpList);

            // 確認
            debugPrintLogStressSet("②", BpList);

            // The swap runs after calcVerticalEccentricity, which reads only Ni, Qxi, Qyi and zh
            // from braces. The swapped fields therefore do not affect the subtraction. The sign
            // flips run first, so braces and columns are subtracted with matching signs.
            swapBraceDirXDirY(ref BpList);

            // 確認
            debugPrintLogStressSet("③", BpList);

            // (2)不適格としない地震力(p.14)
            calcEta(bdData);
        }

        // BUS検討で必要な耐震要素との接合部の応力度の算定(p.17)

        private static void calcVerticalEccentricity(ref List<BaseStressData> BpList)
        {
            // For each record, each brace list is subtracted from the column set with the same
            // suffix, such as BrEXL from BPEXL. Records without eccentricity keep their values.
            BpList.ForEach(bp =>
            {
                // ブレースの鉛直偏心が存在する時のみ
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

        /// <summary>
        /// Only records whose second CNAME field is exactly "1" qualify. Among those, any brace in
        /// any of the 16 lists with a nonzero zh makes the result true, and the first match stops
        /// the scan.
        /// </summary>
        private static bool IsVerticalEccentricity(BaseStressData bs)
        {
            if (bs.Cname_BUS != "1")
            {
                return false;
            }

            if (bs.BrLLX.Any(b => b.zh != 0)) { return true; }
            if (bs.BrLLY.Any(b => b.zh != 0)) { return true; }
            if (bs.BrEXL.Any(b => b.zh != 0)) { return true; }
            if (bs.BrEXR.Any(b => b.zh != 0)) { return true; }
            if (bs.BrEYL.Any(b => b.zh != 0)) { return true; }
            if (bs.BrEYR.Any(b => b.zh != 0)) { return true; }
            if (bs.BrWXL.Any(b => b.zh != 0)) { return true; }
            if (bs.BrWXR.Any(b => b.zh != 0)) { return true; }
            if (bs.BrWYL.Any(b => b.zh != 0)) { return true; }
            if (bs.BrWYR.Any(b => b.zh != 0)) { return true; }
            if (bs.BrLSX.Any(b => b.zh != 0)) { return true; }
            if (bs.BrLSY.Any(b => b.zh != 0)) { return true; }
            if (bs.BrUXL.Any(b => b.zh != 0)) { return true; }
            if (bs.BrUXR.Any(b => b.zh != 0)) { return true; }
            if (bs.BrUYL.Any(b => b.zh != 0)) { return true; }
            if (bs.BrUYR.Any(b => b.zh != 0)) { return true; }

            return false;
        }

        /// <summary>
        /// Sums Ni, Qxi and Qyi over all braces in the list and takes zh from the first brace with
        /// a nonzero zh, or 0 if there is none. For example, one brace with Ni 10, Qxi 4 and zh
        /// 0.5, against a column set with Ni 100, Mxi 20 and Qxi 8, gives Ni 90, Mxi 18 and Qxi 4.
        /// An empty list subtracts nothing.
        /// </summary>
        private static int calcConvertColumnValue(List<StressSetData> brace, ref StressSetData SsData)
        {
            if (SsData == null)
            {
                return -1;
            }

            // ブレースの応力計算結果から低減する（BUS検討用）

            var bNi = brace.Sum(b => b.Ni);
            var bQx = brace.Sum(b => b.Qxi);
            var bQy = brace.Sum(b => b.Qyi);

            // ブレースは１つ前提（配列BrLLY、BrEXLなどの要素数）
            var zh = brace.FirstOrDefault(b => b.zh != 0)?.zh ?? 0;

            // ブレースの鉛直偏位（zh：柱脚部からブレースの柱への取付け部までの高さ）による低減
            SsData.Ni -= (bNi);
            // Moments are reduced by the summed shear times the single zh. With several braces
            // carrying different heights, only the first nonzero zh is used.
            SsData.Mxi -= (bQx * zh);
            SsData.Myi -= (bQy * zh);
            SsData.Qxi -= (bQx);
            SsData.Qyi -= (bQy);

            return 0;
        }

        // ブレースの作用方向によるX方向地震時、Y方向地震時で反転している部材配置(v4.0)に対応

        private static void swapBraceDirXDirY(ref List<BaseStressData> BpList)
        {
            // Applies swapBraceXY to every brace in all 16 lists of every record. The column sets
            // are not swapped.
            BpList.ForEach(bp =>
            {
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
        /// Exchanges L1YtoLR and L1XtoUD on one brace object, so calling it twice restores the
        /// original values. Returns -1 for a null entry.
        /// </summary>
        private static int swapBraceXY(ref StressSetData SsData) // BUS検討用ルーチン
        {
            if (SsData == null)
            {
                return -1;
            }

            // ブレースの応力計算結果の入替え
            // X方向とY方向で、ブレースの向きが反転しているため、応力の入替えを行っている

            utl.Swap(ref SsData.L1YtoLR, ref SsData.L1XtoUD);

            return 0;
        }

        // 応力値のマイナス値補正

        private static void calcStressValue_BUILDIKKAN_SEIN(BaseDesignData bdData, ref List<BaseStressData> BpList)
        {
            // 符号の反転(M)(Q)
            invertMvalue(ref BpList);
            // Flips both M and Q. Unlike the BUS path, it neither subtracts brace components nor
            // swaps brace fields.
            invertQvalue(ref BpList);

            // (2)不適格としない地震力 追加条件(p.14)
            calcEta(bdData);
        }

        /// <summary>
        /// Flips only M. Q keeps the sign it had in the file, and no brace subtraction or swap is
        /// done.
        /// </summary>
        private static void calcStressValue_ASCAL_BRAIN(BaseDesignData bdData, ref List<BaseStressData> BpList)
        {
            // 符号の反転
            invertMvalue(ref BpList);

            // (2)不適格としない地震力 追加条件(p.14)
            calcEta(bdData);
        }

        // ルート2の場合、緩和係数ηを算定する

        private static void calcEta(BaseDesignData bdData)
        {
            // RouteX alone decides whether eta is computed. Each eta then uses its own direction's
            // route and beta, which are still the values read from the file on these paths.
            if (ISBapp.getRoute(bdData.RouteX) == Design.Route2)
            {
                bdData.BrEtaX = ISBRace.Eta(ISBapp.getRoute(bdData.RouteX), bdData.BrBetX);
                bdData.BrEtaY = ISBRace.Eta(ISBapp.getRoute(bdData.RouteY), bdData.BrBetY);
            }
        }

        // Mの符号反転

        private static int invertMvalue(ref List<BaseStressData> BpList)
        {
            // Flips Mxi and Myi on all 16 column sets and on every brace in the 16 brace lists of
            // each record. Calling it twice restores the original signs.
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

        // M - プラスはマイナス、マイナスはプラス
        private static int calcInvertMvalue(ref StressSetData SsData)
        {
            // A null set is skipped with -1. Only the two moment components change.
            if (SsData == null)
            {
                return -1;
            }

            SsData.Mxi *= -1;
            SsData.Myi *= -1;

            return 0;
        }

        // Qの符号反転

        private static int invertQvalue(ref List<BaseStressData> BpList)
        {
            // Same coverage as invertMvalue, but for the shear components Qxi and Qyi.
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

        // Q - プラスはマイナス、マイナスはプラス
        private static int calcInvertQvalue(ref StressSetData SsData)
        {
            // A null set is skipped with -1. Only the two shear components change.
            if (SsData == null)
            {
                return -1;
            }

            SsData.Qxi *= -1;
            SsData.Qyi *= -1;

            return 0;
        }

        /// <summary>
        /// A line counts when it has at least 9 fields and field 7 is nonzero. Field 8 equal to 0
        /// or 180 marks X, and -90 or 90 marks Y. The comparisons are exact, so a line ending 30,90
        /// sets Y, while one ending 30,89.9 sets neither.
        /// </summary>
        private static bool hasBrace(IEnumerable<string> csvLines, string direction)
        {
            foreach (var line in csvLines)
            {
                var items = line.Split(',');

                if (items.Length >= 9)
                {
                    var tdeg = utl.TryConvertToDouble(items[7]);

                    if (0 != tdeg)
                    {
                        var zdeg = utl.TryConvertToDouble(items[8]);

                        if (0 == zdeg || 180 == zdeg)
                        {
                            if ("X" == direction)
                            {
                                return true;
                            }
                        }

                        if (-90 == zdeg || 90 == zdeg)
                        {
                            if ("Y" == direction)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        // Theta = 0 は処理対象外
        private static bool ThetaV_IsZero(string[] items)
        {
            // Returns true, dropping the line, whenever no brace direction was found in the file,
            // even if field 7 of this line is nonzero.
            if (!HasBrace_X && !HasBrace_Y)
            {
                return true;
            }

            // Only field 7 decides here. Field 8 is not checked, so a brace whose field 8 matches
            // neither direction is still imported once any line has set a flag.
            var tdeg = utl.TryConvertToDouble(items[7]);

            if (0 == tdeg)
            {
                return true;
            }

            return false;
        }

        // ブレースの取り込み
        private static void addBraceData(string[] items,ref List<StressSetData> BrList)
        {
            // Each call creates a fresh StressSetData filled by getBraseStress, so repeated tags
            // add separate entries and never overwrite earlier ones.
            var bs = new StressSetData();
            bs.getBraseStress(items);
            BrList.Add(bs);
        }

        // ブレースの行のみを抽出
        private static System.Collections.Generic.IEnumerable<string> braceLine(System.Collections.Generic.IEnumerable<string> csvLines) {
            // Each line is yielded at most once, even when it contains several tags, because every
            // match is followed by continue or is the last test.
            foreach (var bLine in csvLines)
            {
                if (bLine.Contains("BRLL"))
                {
                    yield return bLine;
                    continue;
                }

                if (bLine.Contains("BREXL"))
                {
                    yield return bLine;
                    continue;
                }

                if (bLine.Contains("BREXR"))
                {
                    yield return bLine;
                    continue;
                }

                if (bLine.Contains("BREYL"))
                {
                    yield return bLine;
                    continue;
                }

                if (bLine.Contains("BREYR"))
                {
                    yield return bLine;
                    continue;
                }

                if (bLine.Contains("BRWXL"))
                {
                    yield return bLine;
                    continue;
                }

                if (bLine.Contains("BRWXR"))
                {
                    yield return bLine;
                    continue;
                }

                if (bLine.Contains("BRWYL"))
                {
                    yield return bLine;
                    continue;
                }

                if (bLine.Contains("BRWYR"))
                {
                    yield return bLine;
                    continue;
                }

                if (bLine.Contains("BRLS"))
                {
                    yield return bLine;
                    continue;
                }

                if (bLine.Contains("BRUXL"))
                {
                    yield return bLine;
                    continue;
                }

                if (bLine.Contains("BRUXR"))
                {
                    yield return bLine;
                    continue;
                }

                if (bLine.Contains("BRUYL"))
                {
                    yield return bLine;
                    continue;
                }

                if (bLine.Contains("BRUYR"))
                {
                    yield return bLine;
                }
            }
        }

        // デバッグ用

        private static void debugPrintLogStressSet(string name, List<BaseStressData> BpList)
        {
        }
    }
}
