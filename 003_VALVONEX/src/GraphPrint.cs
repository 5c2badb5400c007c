/*
 * Prints column-base design results through a PrintDocument, either in a preview dialog or
 * straight to the default printer. newPrintDocument keeps only saved, selected columns. For a
 * normal print it turns each column into one page entry per short-term load enabled in LwType.
 * PrintPage then draws one page per call and sets HasMorePages until DataNo passes the end of
 * PageList. A column whose tables do not fit is drawn again on following pages, with RowDone and
 * RowSeen recording how many table rows each side has already placed. A bind print instead packs
 * as many columns per page as fit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace VALVONEX
{
    /// <summary>
    /// Ｍ－Ｎ図と検定表の印刷（１柱を短期荷重ごとに１ページ、結合印刷は全柱を続けて）
    /// </summary>
    public class GraphPrint
    {
        /// <summary>
        /// 印刷中はtrue（GraphDrawが印刷用の線幅・記号で描く）
        /// </summary>
        public static bool IsPrintJob = false;
        /// <summary>
        /// 柱脚BPデータ結合の印刷中はtrue
        /// </summary>
        public static bool IsBindPrint = false;

        /// <summary>
        /// 印刷範囲の下端(mm)
        /// </summary>
        private const int PageBottom = 282;

        /// <summary>
        /// Set by newPrintDocument and used for the header text and table data of every page.
        /// </summary>
        private CommonDesign Cmd;
        private List<ISData> PageList;
        private bool IsBind;
        /// <summary>
        /// Index into PageList of the entry being drawn. PageNo counts printed pages for the
        /// header.
        /// </summary>
        private int DataNo;
        private int PageNo;
        /// <summary>
        /// 柱ページの表の行数（左、右）：前のページまでに描いた行と、このページで数えた行
        /// </summary>
        private int[] RowDone = new int[2];
        /// <summary>
        /// Reset to zero after each page; drawTable adds each table's full row count to it.
        /// </summary>
        private int[] RowSeen = new int[2];

        private Font FontTitle = new Font("MS UI Gothic", 11);
        private Font FontText = new Font("MS UI Gothic", 7);
        private Font FontTable = new Font("MS UI Gothic", 6);

        public GraphPrint()
        {
            // Cmd stays null until newPrintDocument runs, so printing must start through
            // PrintPreview or Printing.
            Cmd = null;
            PageList = new List<ISData>();
            IsBind = false;
            DataNo = 0;
            PageNo = 0;
        }

        /// <summary>
        /// 印刷プレビュー
        /// </summary>
        /// <param name="Common">共通条件</param>
        /// <param name="PrintList">印刷する柱</param>
        /// <param name="IsBind">柱脚BPデータ結合の印刷ならtrue</param>
        public void PrintPreview(CommonDesign Common, List<ISData> PrintList, bool IsBind)
        {
            // Both the document and the dialog are disposed when the preview dialog closes.
            using (PrintDocument Pd = newPrintDocument(Common, PrintList, IsBind))
            using (PrintPreviewDialog Ppd = new PrintPreviewDialog())
            {
                Ppd.Document = Pd;
                Ppd.WindowState = FormWindowState.Maximized;
                Ppd.ShowDialog();
            }
        }

        /// <summary>
        /// 通常使うプリンタに印刷
        /// </summary>
        /// <param name="Common">共通条件</param>
        /// <param name="PrintList">印刷する柱</param>
        /// <param name="IsBind">柱脚BPデータ結合の印刷ならtrue</param>
        public void Printing(CommonDesign Common, List<ISData> PrintList, bool IsBind)
        {
            using (PrintDocument Pd = newPrintDocument(Common, PrintList, IsBind))
            {
                // Print raises BeginPrint and then PrintPage repeatedly until HasMorePages is
                // false.
                Pd.Print();
            }
        }

        private PrintDocument newPrintDocument(CommonDesign Common, List<ISData> PrintList, bool IsBind)
        {
            this.Cmd = Common;
            // Drops entries that are not saved or for which IsNotSelectTelriLix returns true.
            this.PageList = PrintList.Where(d => d.IsSaveflag && !d.Clm.IsNotSelectTelriLix()).ToList();
            if (!IsBind)
            {
                // 柱ごとに短期荷重（地震時、暴風時、積雪時）の１ページずつ
                this.PageList = this.PageList.SelectMany(d => new ShortLoad[] { ShortLoad.Eearth, ShortLoad.Wind, ShortLoad.Snow }
                    .Where(t => Common.LwType.HasFlag(t))
                    .Select(t => { ISData Page = new ISData(); Page.Copy(d); Page.printLwType = t; return Page; })).ToList();
            }
            this.IsBind = IsBind;

            PrintDocument Pd = new PrintDocument();
            Pd.DocumentName = "VALVONEX";
            // BeginPrint fires at the start of every print run, including a print started from the
            // preview, so each run restarts at the first entry and at page No.1.
            Pd.BeginPrint += new PrintEventHandler(this.printDocument_BeginPrint);
            Pd.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);
            return Pd;
        }

        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            DataNo = 0;
            PageNo = 0;
            RowDone = new int[2];
            RowSeen = new int[2];
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // 文字の位置に単位の換算が効かない描画先でも線と揃うよう、描画先そのものの単位で描く
            // （プレビューは画素、プリンタはポイント 1mm = 72/25.4pt）
            if (((PrintDocument)sender).PrintController.IsPreview)
            {
                g.PageUnit = GraphicsUnit.Pixel;
                VD.SetDpi(g);
            }
            else
            {
                g.PageUnit = GraphicsUnit.Point;
                VD.logx = VD.logy = 72.0 / 25.4;
            }

            IsPrintJob = true;
            IsBindPrint = IsBind;
            // Incremented before drawing, so the first page shows No.1.
            PageNo++;
            if (IsBind)
            {
                drawBindPage(g);
            }
            else
            {
                drawColumnPage(g, PageList[DataNo]);
                // When both sides have drawn as many rows as they counted, the entry is finished
                // and printing moves to the next one; otherwise the same entry prints again.
                // Example: the left side has 50 rows and 30 fit, so RowDone[0]=30 and
                // RowSeen[0]=50. DataNo stays, and the next page continues from row 31.
                if (RowDone.SequenceEqual(RowSeen))
                {
                    DataNo++;
                    RowDone = new int[2];
                }
                // Cleared on every page because drawTable recounts each table from zero on the
                // next page.
                RowSeen = new int[2];
            }
            IsPrintJob = false;
            IsBindPrint = false;
            // In bind mode, drawBindPage has already advanced DataNo past every column it drew.
            e.HasMorePages = DataNo < PageList.Count;
        }

        #region ページ

        /// <summary>
        /// １柱分のページ：共通条件、柱の仕様とベース、Ｍ－Ｎ図、検定表（入らない行は次のページに柱記号の行と続ける）
        /// </summary>
        private void drawColumnPage(Graphics g, ISData Data)
        {
            int y = drawPageHeader(g, "ISベース 柱脚の設計");

            string SlabX = "";
            string SlabY = "";
            Data.Clm.setSlabXY(ref SlabX, ref SlabY);
            // The index from ISBapp.getColumnToIndex must follow this order of shape names.
            string[] CType = { "角形鋼管", "円形鋼管", "H形鋼 Y方向強軸", "H形鋼 X方向強軸" };

            y = drawSpecRow(g, y, "柱記号", Data.Clm.Cname, "通り芯", Data.Clm.CommentX + "：" + Data.Clm.CommentY,
                "形式", Data.IsHingeType ? "ヒンジ" : "全塑性");
            // RowDone sums to zero only on the first page of an entry. So the specification rows,
            // the judgement row and the M-N graph appear once, and continuation pages go straight
            // from the column mark row to the tables.
            if (RowDone.Sum() == 0)
            {
                y = drawSpecRow(g, y, "柱種別", CType[ISBapp.getColumnToIndex(Data.Clm.SteelType)],
                    "鋼材", Data.Clm.McstName + " (F=" + Data.Clm.McstF + ")", "断面", Data.Clm.Ctitle);
                y = drawSpecRow(g, y, "ISベース", Data.Clm.BpName, "基礎Fc", Data.Clm.Mcon + " N/mm2",
                    "CFT", Data.Clm.IsCFTSq ? "Fc=" + Data.Clm.MconCFT + " N/mm2" : "なし");
                y = drawSpecRow(g, y, "ベースPL", Data.BpDB.Bp_Width + "×" + Data.BpDB.Bp_Length + "×" + Data.BpDB.Bp_Thickness,
                    "アンカーボルト", Data.BpDB.AB_name, "回転剛性", "Kx=" + Data.BpDB.Kbs_s + " Ky=" + Data.BpDB.Kbs_w);
                y = drawSpecRow(g, y, "スラブ厚", Data.Clm.SlabHs + " mm", "スラブFc", Data.Clm.SlabFc + " N/mm2",
                    "モルタル厚", Data.Clm.Mortar + " mm");
                y = drawSpecRow(g, y, "スラブX", SlabX, "スラブY", SlabY, "", "");
                y = drawJudgeRow(g, y, Data);

                // Ｍ－Ｎ図（H形鋼はX・Yの２方向）
                y += 3;
                // The graph takes 174 mm by 95 mm; y then moves past it plus a 3 mm gap.
                drawMNGraph(g, new Rectangle(VD.Conv(gdp.CLM0, y), new Size(VD.ConvX(174), VD.ConvY(95))), Data);
                y += 95 + 3;
            }

            // 左：設計用応力、応力の検定、ブレース応力
            int yL = y;
            List<BsDesign> BsDataList = new List<BsDesign>();
            BsDesign.ISDataToBsList(Cmd, Data.BsData, BsDataList);
            // Each set*Column call overwrites the shared gdp.cl positions, so the array passed to
            // drawTable must be built right after it. Left tables pass 0 and right tables pass 92.
            gdp.setDesignColumn(0);
            // Side 0 adds this table to the left-side row count. The position array has one more
            // entry than the headers because its last value is the right edge.
            yL = drawTable(g, yL, "設計用応力", new int[] { gdp.cl0, gdp.cl1, gdp.cl2, gdp.cl3, gdp.cl4, gdp.cl5, gdp.cl6, gdp.cl7 },
                new string[] { "ケース", "Nx", "Mx", "Qx", "Ny", "My", "Qy" },
                BsDataList.Select(b => new string[] { b.Case, toText(b.Nx), toText(b.Mx), toText(b.Qx), toText(b.Ny), toText(b.My), toText(b.Qy) }), 0);

            List<BsStress> BsStressList = new List<BsStress>();
            // Only stresses whose load type matches this page's printLwType are listed.
            BsStress.ISDataToBsList(Data.DStress.Where(s => s.IsPeintLwType(Data.printLwType)).ToList(), BsStressList);
            gdp.setStressColumn(0);
            yL = drawTable(g, yL, "設計用応力の検定", new int[] { gdp.cl0, gdp.cl2, gdp.cl3, gdp.cl4, gdp.cl5, gdp.cl7 },
                new string[] { "ケース", "N", "M", "Q", "判定" },
                BsStressList.Select(b => new string[] { b.Lcase + " " + b.Case, toText(b.N), toText(b.M), toText(b.Q), b.Flag }), 0);

            if (Data.HasBrace)
            {
                List<BsBraceStress> BraceStressList = new List<BsBraceStress>();
                BsBraceStress.ISDataToBsList(Cmd, Data.BrDataXR, BraceStressList, "X右方向");
                BsBraceStress.ISDataToBsList(Cmd, Data.BrDataXL, BraceStressList, "X左方向");
                BsBraceStress.ISDataToBsList(Cmd, Data.BrDataYU, BraceStressList, "Y上方向");
                BsBraceStress.ISDataToBsList(Cmd, Data.BrDataYD, BraceStressList, "Y下方向");
                gdp.setBraceColumn(0);
                // This is the last table on the left, so its returned position is not needed.
                drawTable(g, yL, "ブレース応力", new int[] { gdp.cl0, gdp.cl1, gdp.cl2, gdp.cl3, gdp.cl4, gdp.cl5, gdp.cl6, gdp.cl7, gdp.cl8 },
                    new string[] { "ケース", "Nx", "Mx", "Qx", "Ny", "My", "Qy", "部位" },
                    BraceStressList.Select(b => new string[] { b.Case, toText(b.Nx), toText(b.Mx), toText(b.Qx), toText(b.Ny), toText(b.My), toText(b.Qy), b.Parts }), 0);
            }

            // 右：終局時（ブレース付きはブレース配置）、せん断
            int yR = y;
            // Columns without braces show ultimate results on the right; with braces, the brace
            // layout takes that place.
            if (!Data.HasBrace)
            {
                List<BsUstress> BsUstressList = new List<BsUstress>();
                BsUstress.ISDataToBsList(Cmd, Data.UStress, BsUstressList);
                gdp.setUstressColumn(92);
                yR = drawTable(g, yR, "終局時", new int[] { gdp.cl0, gdp.cl1, gdp.cl2, gdp.cl3, gdp.cl4, gdp.cl5, gdp.cl7 },
                    new string[] { "ケース", "N", "Mu", "αMpc", "Mpc", "判定" },
                    BsUstressList.Select(b => new string[] { b.Case, toText(b.N), toText(b.Mu), toText(b.aMpc), toText(b.Mpc), b.Flag1 }), 1);
            }
            else
            {
                List<BsBrace> BrDataList = new List<BsBrace>();
                BsBrace.ISDataToBsList(Data, BrDataList);
                gdp.setBraceInfoColumn(92);
                yR = drawTable(g, yR, "ブレース配置", new int[] { gdp.cl0, gdp.cl2, gdp.cl4, gdp.cl6, gdp.cl8, gdp.cl10 },
                    new string[] { "部位", "角度", "h", "L1", "δ" },
                    BrDataList.Select(b => new string[] { b.Parts, toText(b.ThetaV), toText(b.h), toText(b.L1), toText(b.delta) }), 1);
            }

            List<BsQstress> BsQstressList = new List<BsQstress>();
            BsQstress.ISDataToBsList(Data.UStress, BsQstressList);
            gdp.setQstressColumn(92);
            // Side 1 continues the row count of the table above it on the right.
            drawTable(g, yR, "せん断", new int[] { gdp.cl0, gdp.cl1, gdp.cl2, gdp.cl4, gdp.cl5 },
                new string[] { "ケース", "ABS(Q)", "せん断耐力", "判定" },
                BsQstressList.Select(b => new string[] { b.Case, toText(b.absQ), toText(b.Q), b.Flag }), 1);
        }

        /// <summary>
        /// 結合ページ：柱ごとにＭ－Ｎ図と応力・判定を、入るだけ続けて描く
        /// </summary>
        private void drawBindPage(Graphics g)
        {
            int y = drawPageHeader(g, "柱脚BPデータ結合");
            int Count = 0;
            // Each pass places one column block, until a block would pass PageBottom or the list
            // ends.
            while (DataNo < PageList.Count)
            {
                ISData Data = PageList[DataNo];
                List<BindStress> BsList = new List<BindStress>();
                BindStress.ISDataToBsList(Data.Clm, Data.DStress, BsList);

                // Block height in mm is one PJH text row, then the larger of 62 and PJH plus the
                // header and data rows at SSH each, then a 3 mm gap.
                int Height = gdp.PJH + Math.Max(62, gdp.PJH + (BsList.Count + 1) * gdp.SSH) + 3;
                // Count > 0 lets the first block on a page be drawn even when it is taller than
                // the page. Without it, an oversized column would never print and empty pages
                // would follow without end.
                if (Count > 0 && y + Height > PageBottom) break;

                drawText(g, Data.Clm.printSteelData(appText.Column), FontText, gdp.CLM0, y + gdp.PJH / 2.0);
                drawMNGraph(g, new Rectangle(VD.Conv(gdp.CLM0, y + gdp.PJH), new Size(VD.ConvX(82), VD.ConvY(62))), Data);
                gdp.setStressColumn(92);
                // No Side is given, so this table is never split across pages; the empty Title
                // skips the title row.
                drawTable(g, y + gdp.PJH, "", new int[] { gdp.cl0, gdp.cl2, gdp.cl3, gdp.cl4, gdp.cl5, gdp.cl7 },
                    new string[] { "ケース", "N", "M", "Q", "判定" },
                    BsList.Select(b => new string[] { b.type + " " + b.Lcase, toText(b.N), toText(b.M), toText(b.Q), b.Flag }));

                y += Height;
                DataNo++;
                Count++;
            }
        }

        /// <summary>
        /// 表題、ページ番号と共通条件
        /// </summary>
        /// <returns>次の行の位置(mm)</returns>
        private int drawPageHeader(Graphics g, string Title)
        {
            StringFormat Sf = new StringFormat();
            Utl.Font_Center3Under(ref Sf);
            // The title is centred at x=105 mm and the page number is right-aligned at 192 mm,
            // both on the ORGY line.
            g.DrawString(Title, FontTitle, Brushes.Black, VD.ConvX(105), VD.ConvY(VD.ORGY), Sf);
            Utl.Font_Right3Under(ref Sf);
            g.DrawString("No." + PageNo, FontText, Brushes.Black, VD.ConvX(192), VD.ConvY(VD.ORGY), Sf);

            Rectangle Rc = new Rectangle(VD.Conv(gdp.CLM0, VD.ORGY + 2), new Size(VD.ConvX(192 - gdp.CLM0), VD.ConvY(15)));
            // The 0.1 mm pen width is converted to device units through VD.logx.
            g.DrawRectangle(new Pen(Color.Black, 0.1f * (float)VD.logx), Rc);
            // Shrinking by 1 mm on each side keeps the common-condition text off the frame.
            Rc.Inflate(-VD.ConvX(1), -VD.ConvY(1));
            g.DrawString(Cmd.toRichTextString(), FontText, Brushes.Black, Rc);

            // ORGY plus the 2 mm offset, the 15 mm box and a 3 mm gap, that is ORGY + 20.
            return VD.ORGY + 2 + 15 + 3;
        }

        #endregion

        #region 部品

        /// <summary>
        /// 仕様の１行（項目名と値を組でCLM0～CLM5に置く）
        /// </summary>
        private int drawSpecRow(Graphics g, int y, params string[] Items)
        {
            // Items alternate label and value across the six positions; more than six items would
            // index past Clm.
            int[] Clm = { gdp.CLM0, gdp.CLM1, gdp.CLM2, gdp.CLM3, gdp.CLM4, gdp.CLM5 };
            for (int i = 0; i < Items.Length; i++)
            {
                // Text is vertically centred in the PJH-high row.
                drawText(g, Items[i], FontText, Clm[i], y + gdp.PJH / 2.0);
            }
            return y + gdp.PJH;
        }

        /// <summary>
        /// 判定の行：画面と同じく全ての設計応力で曲げ・せん断・下限軸力のNGを数える
        /// </summary>
        private int drawJudgeRow(Graphics g, int y, ISData Data)
        {
            int fM = 0;
            int fQ = 0;
            int fNs = 0;
            int fNu = 0;
            foreach (StressSetData st in Data.DStress)
            {
                // Mxi is multiplied by 10^6 and Ni by 10^3 before the check, which adds its result
                // to the bending count. checkPrintLAF updates the two lower axial force counts
                // through ref.
                fM += TelriLixStressSet.checkPrintMNDstress(Data, st.Type, st.Mxi * 1000.0 * 1000.0, st.Ni * 1000.0);
                TelriLixStressSet.checkPrintLAF(st, ref fNs, ref fNu);
            }
            foreach (UStressSetData u in Data.UStress)
            {
                fQ += TelriLixStressSet.checkPrintQDstress(Data, u.Q, u.Qu);
            }
            // OK only when all four counts are zero; a single NG anywhere makes the row NG.
            bool IsOK = fM + fQ + fNs + fNu == 0;
            return drawSpecRow(g, y, "判定", IsOK ? "OK" : "NG", "曲げ／せん断NG", fM + " 件／" + fQ + " 件",
                "下限軸力NG", "短期 " + fNs + " 件　終局 " + fNu + " 件");
        }

        /// <summary>
        /// Ｍ－Ｎ図を描く（H形鋼はX方向とY方向を上下に、結合印刷は画面の方向のみ）
        /// </summary>
        private void drawMNGraph(Graphics g, Rectangle Area, ISData Data)
        {
            // GraphDraw.SetArea is static and overwritten in the loop, so it is saved here and
            // restored at the end.
            string Dir = GraphDraw.SetArea;
            string[] Areas = !IsBind && ISbAppEx.IsHsection(Data.Clm.SteelType) ? new string[] { GraphDraw.DirX, GraphDraw.DirY } : new string[] { Dir };
            // Splits the height with a 5 mm gap between graphs. For two graphs in a 95 mm area,
            // each gets (95 - 5) / 2 = 45 mm, in device units.
            Area.Height = (Area.Height - VD.ConvY(5) * (Areas.Length - 1)) / Areas.Length;
            foreach (string A in Areas)
            {
                GraphDraw.SetArea = A;
                GraphDraw GD = new GraphDraw();
                GD.DrawMNGraph(g, Area, Cmd, Data, true);
                if (Areas.Length > 1)
                {
                    drawText(g, A + "方向", FontTable, Area.Right, Area.Top, Utl.Font_Right1Top);
                }
                Area.Offset(0, Area.Height + VD.ConvY(5));
            }
            GraphDraw.SetArea = Dir;
        }

        /// <summary>
        /// 表を描く（表題、見出し行、データ行）。NGとヒンジは画面と同じく赤で描く
        /// </summary>
        /// <param name="Top">表題の位置(mm)</param>
        /// <param name="Clm">列の左端(mm)、最後は右端</param>
        /// <param name="Side">柱ページの左(0)・右(1)。PageBottomを越える行とその後の表は次のページに送る</param>
        /// <returns>次の表の位置(mm)</returns>
        private int drawTable(Graphics g, int Top, string Title, int[] Clm, string[] Header, IEnumerable<string[]> Rows, int Side = -1)
        {
            if (Side >= 0)
            {
                // 前のページまでに描いた行を除き、表題と見出し行の下に入るだけ描く
                int Seen = RowSeen[Side];
                // Seen is the number of rows this side's earlier tables had on this page. The full
                // count is added so the next table knows where it starts.
                RowSeen[Side] += Rows.Count();
                // If RowDone is below Seen, an earlier table stopped short, so this table draws
                // nothing here. Otherwise, rows already printed are skipped, and rows are taken
                // while the title, header and row i end at or above PageBottom. Example: with
                // RowDone=30, a 20-row table followed by a 30-row table: the first gets Skip(30)
                // and draws nothing, and the second skips 10 and draws the rest if they fit.
                Rows = RowDone[Side] < Seen ? new string[0][] : Rows.Skip(RowDone[Side] - Seen).TakeWhile((r, i) => Top + gdp.SSH * (i + 3) <= PageBottom).ToList();
                RowDone[Side] += Rows.Count();
            }
            // A table with no rows to draw takes no space, not even for its title.
            if (!Rows.Any()) return Top;
            Pen Pn = new Pen(Color.Black, 0.1f * (float)VD.logx);
            StringFormat Sf = new StringFormat(StringFormatFlags.NoWrap);

            int y = Top;
            if (Title != "")
            {
                drawText(g, Title, FontText, Clm[0], y + gdp.SSH / 2.0);
                y += gdp.SSH;
            }

            foreach (string[] Cells in new string[][] { Header }.Concat(Rows))
            {
                for (int i = 0; i < Cells.Length; i++)
                {
                    // Clm needs one more entry than Cells, since Clm[i + 1] is the cell's right
                    // edge.
                    Rectangle Rc = new Rectangle(VD.Conv(Clm[i], y), new Size(VD.ConvX(Clm[i + 1] - Clm[i]), VD.ConvY(gdp.SSH)));
                    g.DrawRectangle(Pn, Rc);
                    // Only the first cell of a data row is left-aligned. Cells != Header is a
                    // reference comparison, which is how the header row is recognised.
                    if (i == 0 && Cells != Header)
                    {
                        Utl.Font_Left2Center(ref Sf);
                    }
                    else
                    {
                        Utl.Font_Center2Center(ref Sf);
                    }
                    // Only cells that are exactly "NG" or "ヒンジ" turn red.
                    Brush Br = (Cells[i] == "NG" || Cells[i] == "ヒンジ") ? Brushes.Red : Brushes.Black;
                    g.DrawString(Cells[i], FontTable, Br, Rc, Sf);
                }
                y += gdp.SSH;
            }
            return y + 2;
        }

        /// <summary>
        /// Matches the Utl.Font_* methods, which set alignment on a StringFormat passed by
        /// reference.
        /// </summary>
        private delegate void FontFormat(ref StringFormat Sf);

        private void drawText(Graphics g, string Text, Font Fnt, double x, double y)
        {
            // Positions in mm are converted to device units and drawn with Utl.Font_Left2Center at
            // y.
            drawText(g, Text, Fnt, VD.ConvX(x), VD.ConvY(y), Utl.Font_Left2Center);
        }

        private void drawText(Graphics g, string Text, Font Fnt, int x, int y, FontFormat Format)
        {
            StringFormat Sf = new StringFormat();
            Format(ref Sf);
            g.DrawString(Text, Fnt, Brushes.Black, x, y, Sf);
        }

        private static string toText(double Value)
        {
            // Every numeric cell uses the ISBapp.Keta2 format string.
            return Value.ToString(ISBapp.Keta2);
        }

        #endregion
    }
}
