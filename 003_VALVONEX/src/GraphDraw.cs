/*
 * Draws an M–N interaction chart with GDI+ for one ISData: brace and column strength curves,
 * lower-limit axial-force lines, a labelled grid and symbols for acting stresses. MNCurve is the
 * screen entry point: it resets the range fields, erases the background and builds a rectangle
 * from the picture size, then calls DrawMNGraph. DrawMNGraph first fixes the plotted range and
 * pixel scale (setDrawArea, through setMinMax) and only then draws, because every drawing step
 * maps chart points through VSConv using gmin and vspx/vspy. The static flags IsDispL/S/U/C and
 * SetArea are shared by all instances and decide which load cases and which direction appear.
 * GraphPrint.IsPrintJob switches pens, fonts and labels between screen and print output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VALVONEX 
{
public class GraphDraw 
{
/// <summary>
/// Largest finite float value; setMinMax seeds the minimums with it and the maximums with its
/// negative so the first point examined replaces both.
/// </summary>
const float FLT_MAX = 3.402823466e+38F;
/// <summary>
/// Axial-force (N) grid steps; setMgridNgrid picks one of them from the largest N in range.
/// </summary>
const double Nscale0 = 10000;
const double Nscale = 5000;
const double Nscale1 = 2000;
const double Nscale2 = 1000;
/// <summary>
/// Moment (M) grid steps chosen by setMgridNgrid from the largest M; Mscale3 is also the divisor
/// GridText uses when sizing the label font.
/// </summary>
const double Mscale0 = 1000;
const double Mscale = 500;
const double Mscale1 = 200;
const double Mscale2 = 100;
const double Mscale3 = 50;
/// <summary>
/// Display flags shared by every instance: L, S and U select long-term, short-term and ultimate
/// cases, and C gates the column curves. When L, S and U are all false, drawCurveColumns and
/// minMaxByMNcurve treat that as "show all".
/// </summary>
public static bool IsDispL = false;
public static bool IsDispS = false;
public static bool IsDispU = false;
public static bool IsDispC = false;
/// <summary>
/// Direction whose curves and symbols are shown for H sections and whose name is drawn in the chart
/// corner; it is compared by value with DirX and DirY.
/// </summary>
public static string SetArea = DirX;

public const string DirX = "X";
public const string DirY = "Y";
/// <summary>
/// Set by setDrawingJob from its IsDirY argument; nothing else in this class reads it.
/// </summary>
public static bool IsYarea = false;

/// <summary>
/// Working copies of the curves being drawn, refilled by setCurveData on each DrawMNGraph; points
/// are (M, N) in chart units.
/// </summary>
public List<VECTOR2F> BpCurveL;
public List<VECTOR2F> BpCurveS;
public List<VECTOR2F> BpCurveU;
public List<VECTOR2F> CnCurveL;
public List<VECTOR2F> CnCurveS;
public List<VECTOR2F> CnCurveU;

/// <summary>
/// dispArea is the whole target rectangle; gridArea is that rectangle shrunk by a margin, and it is
/// the box that chart coordinates map onto.
/// </summary>
private Rectangle dispArea;		// 描画対象範囲
private Rectangle gridArea;		// メモリ描画範囲

/// <summary>
/// Data range found by setMinMax; setDrawArea rounds it outward to whole grid steps to get gmin and
/// gmax.
/// </summary>
private double Msmin;			// 表示するX最小値
private double Msmax;			// 表示するX最大値
private double Nsmin;			// 表示するY最小値
private double Nsmax;			// 表示するY最大値

/// <summary>
/// Range kept from the previous setMinMax on this instance; minMaxByXDirOrYDir merges it in so the
/// chart does not shrink between calls. graphAreaClear resets it to zero, which then forces both
/// axes to include the origin.
/// </summary>
private double msMax;			// X方向軸力の最大値
private double msMin;			// X方向軸力の最小値
private double nsMax;			// Y方向軸力の最大値
private double nsMin;			// Y方向軸力の最小値

private double Mgrid;			// X軸メモリ幅
private double Ngrid;			// Y軸メモリ幅

/// <summary>
/// Chart coordinates of the grid's lower-left and upper-right corners; every VSConv call measures
/// from gmin.
/// </summary>
private VECTOR2 gmin;			// メモリ最小値
private VECTOR2 gmax;			// メモリ最大値

// 表示・変形変換係数
private double vspx;			// 対象座標→表示座標x
/// <summary>
/// vsp* are pixels per chart unit and svp* their inverses, all set in setDrawArea; while they are
/// zero, VSConv maps every point to the grid's bottom-left corner.
/// </summary>
private double vspy;			// 対象座標→表示座標y
private double svpx;			// 表示座標→対象座標x
private double svpy;			// 表示座標→対象座標y

// <summary>
// 応力数値表示スタイルの表示対象を初期化する
// </summary>
// <param name="Route">処理区分</param>
// <param name="LwType">入力形態</param>
public static void routeToViewStyle(Design Route, ShortLoad LwType) 
{
 // Only a non-standard route whose load type has the Eearth flag shows the ultimate case; every
 // branch turns on L, S and C.
 if (Route != Design.DsgStandard) 
 {
 	if (LwType.HasFlag(ShortLoad.Eearth)) 
  {
   IsDispL = true;
   IsDispS = true;
   IsDispU = true;
   IsDispC = true;
  } else 
  {
   IsDispL = true;
   IsDispS = true;
   IsDispU = false;
   IsDispC = true;
  }
 } else 
 {
  IsDispL = true;
  IsDispS = true;
  IsDispU = false;
  IsDispC = true;
 }
}

//-----------------------------------------------------------------------------


public GraphDraw() 
{
 // Starts from the same defaults that graphAreaClear restores: M from -1200 to 1200, N from -5000
 // to 8000, steps of 500 and 5000.
 this.BpCurveL = new List<VECTOR2F>();
 this.BpCurveS = new List<VECTOR2F>();
 this.BpCurveU = new List<VECTOR2F>();
 this.CnCurveL = new List<VECTOR2F>();
 this.CnCurveS = new List<VECTOR2F>();
 this.CnCurveU = new List<VECTOR2F>();
 this.dispArea = new Rectangle();
 this.gridArea = new Rectangle();
 this.Msmin = -1200;
 this.Msmax = 1200;
 this.Nsmin = -5000;
 this.Nsmax = 8000;
 this.msMax = 0;
 this.msMin = 0;
 this.nsMax = 0;
 this.nsMin = 0;
 this.Mgrid = Mscale;
 this.Ngrid = Nscale;
 this.gmin = new VECTOR2(0, 0);
 this.gmax = new VECTOR2(0, 0);
 
 this.vspx = 0;
 this.vspy = 0;
 this.svpx = 0;
 this.svpy = 0;
}

//-----------------------------------------------------------------------------

private Point VSConv(VECTOR2F p) 
{
 Point output = new Point();
 // Measures chart x from gmin.x and scales it to pixels from the grid's left edge; y is flipped
 // because screen y grows downward. Example: gridArea left 20, bottom 380, size 360×360, gmin
 // (-800,-2000), gmax (1600,10000) give vspx 0.15 and vspy 0.03, so chart (0,0) maps to pixel
 // (140, 320).
 output.X = (int)( this.vspx * ( p.x-(float)gmin.x ) + this.gridArea.Left );
 output.Y = this.gridArea.Bottom - (int)( this.vspy * ( p.y-(float)gmin.y ) );
 return( output );
}

//-----------------------------------------------------------------------------

private Point VSConv(double px, double py) 
{
 Point output = new Point();
 // Same mapping for double inputs; they are narrowed to float before subtracting, matching the
 // VECTOR2F overload.
 output.X = (int)( this.vspx * ( (float)px-(float)gmin.x ) + this.gridArea.Left );
 output.Y = this.gridArea.Bottom - (int)( this.vspy * ( (float)py-(float)gmin.y ) );
 return( output );
}

//-----------------------------------------------------------------------------

//--------------------------------------------------------
// Ｍ−Ｎ曲線の描画
//--------------------------------------------------------
public int MNCurve( Size PicSize, Graphics g, CommonDesign Cmd, ISData Data )
{
 // A null Graphics returns -1 before any state changes; otherwise the method always returns 0.
 if (g == null) return -1;

 // Resets the range fields so that the merge in minMaxByXDirOrYDir starts from zero and not from
 // an earlier chart.
 this.graphAreaClear();

 //--------背景色を消去
 this.eraseBackGround(g);

 // グラフ描画領域を設定する
 Rectangle area = this.setDrawingJob( PicSize, false );

 // 念の為、dpi情報を補正する
 VD.SetDpi( g );

 // Ｍ−Ｎ描画
 this.DrawMNGraph(g, area, Cmd, Data, true);

 return 0;
}

//-----------------------------------------------------------------------------

// <summary>
// グラフ用ローカル変数を初期化する
// </summary>
private void graphAreaClear()
{
 this.Msmin = -1200;
 this.Msmax = 1200;
 this.Nsmin = -5000;
 this.Nsmax = 8000;
 this.msMax = 0;
 this.msMin = 0;
 this.nsMax = 0;
 this.nsMin = 0;
 this.Mgrid = GraphDraw.Mscale;
 this.Ngrid = GraphDraw.Nscale;
 this.gmin = new VECTOR2(0, 0);
 this.gmax = new VECTOR2(0, 0);
}

//-----------------------------------------------------------------------------

// <summary>
// 背景色を消去する
// </summary>
// <param name="g">Graphicsオブジェクト</param>
private void eraseBackGround(Graphics g)
{
 // --------背景色を描く
 SolidBrush backGround = new SolidBrush(
	Color.FromArgb(255, 255, 255));
 // Fills dispArea as the most recent setDrawArea stored it; before the first setDrawArea that
 // rectangle is empty.
 g.FillRectangle(backGround, dispArea);
}

//-----------------------------------------------------------------------------

/// <summary>
/// 作画範囲を設定する
/// </summary>
/// <param name="PicSize">表示先のSize</param>
/// <param name="IsDirY">応力算定方向がY方向か</param> 
/// <returns></returns>
private Rectangle setDrawingJob( Size PicSize, bool IsDirY ) 
{
 // Rectangle at (0,0) with the picture size. Clearing GraphPrint.IsPrintJob puts later steps in
 // screen mode, which decides margins, pens and fonts.
 Rectangle Area = new Rectangle();
 Area.Width = PicSize.Width;
 Area.Height = PicSize.Height;
 GraphPrint.IsPrintJob = false;
 GraphDraw.IsYarea = IsDirY;

 return Area;
}

//-----------------------------------------------------------------------------

/// <summary>
/// 作図に必要なＭ−Ｎ曲線を設定する
/// </summary>
/// <param name="Data"></param>
private int setCurveData( ISData Data ) 
{
 // 面積換算Ｍ−Ｎ強度
 if (Data == null) return -1;
 
 // H断面による方向判定が必要か？
 if( !ISbAppEx.IsHsection( Data.Clm.SteelType ) ) 
 {
  // Non-H sections always use the X-direction curves, whatever SetArea says; only H sections
  // choose X or Y by SetArea.
  this.setBpCurve(Data.BpCurveLX, Data.BpCurveSX, Data.BpCurveUX);
  this.setCnCurve(Data.CnCurveLX, Data.CnCurveSX, Data.CnCurveUX);
 } else if( SetArea == DirX ) 
 {
  this.setBpCurve(Data.BpCurveLX, Data.BpCurveSX, Data.BpCurveUX);
  this.setCnCurve(Data.CnCurveLX, Data.CnCurveSX, Data.CnCurveUX);
 } else 
 {
  // Y-direction curves are used whenever SetArea is anything other than DirX.
  this.setBpCurve(Data.BpCurveLY, Data.BpCurveSY, Data.BpCurveUY);
  this.setCnCurve(Data.CnCurveLY, Data.CnCurveSY, Data.CnCurveUY);
 }

 return 0;
}

//-----------------------------------------------------------------------------

/// <summary>
/// 作図に必要として値を格納する
/// </summary>
/// <param name="BpCurveL">ブレース長期Ｍ−Ｎ曲線</param>
/// <param name="BpCurveS">ブレース短期Ｍ−Ｎ曲線</param>
/// <param name="BpCurveU">ブレース終局Ｍ−Ｎ曲線</param>
private int setBpCurve( List<VECTOR2F> BpCurveL, List<VECTOR2F> BpCurveS, List<VECTOR2F> BpCurveU )
{
 // Clears first so that curves from a previous ISData do not remain; the lists here are separate
 // from the source lists, so adding to or removing from those later does not change this drawing.
 this.BpCurveL.Clear();
 this.BpCurveS.Clear();
 this.BpCurveU.Clear();
 this.BpCurveL.AddRange(BpCurveL);
 this.BpCurveS.AddRange(BpCurveS);
 this.BpCurveU.AddRange(BpCurveU);

 return 0;
}
/// <summary>
/// 作図に必要として値を格納する
/// </summary>
/// <param name="CnCurveL">柱長期Ｍ−Ｎ曲線</param>
/// <param name="CnCurveS">柱短期Ｍ−Ｎ曲線</param>
/// <param name="CnCurveU">柱終局Ｍ−Ｎ曲線</param>
private int setCnCurve(List<VECTOR2F> CnCurveL, List<VECTOR2F> CnCurveS, List<VECTOR2F> CnCurveU)
{
 this.CnCurveL.Clear();
 this.CnCurveS.Clear();
 this.CnCurveU.Clear();
 this.CnCurveL.AddRange(CnCurveL);
 this.CnCurveS.AddRange(CnCurveS);
 this.CnCurveU.AddRange(CnCurveU);

 return 0;
}

//-------------------------------------------------------
// グラフの領域を設定する
//-------------------------------------------------------
private bool setDrawArea(Graphics g, Rectangle Area, ISData Data)
{
 // Returns false only for a null Graphics, which makes DrawMNGraph return -1.
 if( g == null ) return false;

 // 不明の場合、明示
 if( Data.Clm.IsNotSelectTelriLix() ) 
 {
  gmin = new VECTOR2( -1500, -10000 );
  gmax = new VECTOR2(  1500, Nscale0 );
 }

 // 最大値・最小値を設定する
 this.setMinMax(Data);

 // メモリ描画領域
 int bOrg = Math.Min( Area.Width / 20, Area.Height / 20 );
 // The margin is one twentieth of the shorter side, e.g. a 400×300 area gives 15 pixels on every
 // side; print jobs use no margin.
 if( GraphPrint.IsPrintJob ) bOrg = 0;			// 印刷ではマージン無し

 // メモリ描画領域
 dispArea = gridArea = Area;
 // Inflate with negative values shrinks each side, so a 400×300 area becomes 370×270 starting at
 // (15,15).
 gridArea.Inflate(-bOrg, -bOrg);

 // 表示領域
 int width = gridArea.Width;
 int height = gridArea.Height;

 int wd;
 int wu;
 // Rounds each end outward to a whole number of steps. Msmin -730 with Mgrid 200 gives 3.65+1
 // truncated to 4, so gmin.x is -800; Msmax 1500 gives 8 steps, so gmax.x is 1600. An exact
 // multiple still gains a step (1600 becomes 1800), and a zero end stays zero because Math.Sign
 // returns 0.
 wd = (int)( Math.Abs( Msmin / Mgrid ) + 1 );
 wu = (int)( Math.Abs( Msmax / Mgrid ) + 1 );
 gmin.x = wd * Math.Sign( Msmin ) * Mgrid;
 gmax.x = wu * Math.Sign( Msmax ) * Mgrid;

 // Same outward rounding for N with Ngrid.
 wd = (int)( Math.Abs( Nsmin / Ngrid ) + 1 );
 wu = (int)( Math.Abs( Nsmax / Ngrid ) + 1 );
 gmin.y = wd * Math.Sign( Nsmin ) * Ngrid;
 gmax.y = wu * Math.Sign( Nsmax ) * Ngrid;

 // 座標の比率を設定する
 svpx = (double)( gmax.x - gmin.x ) / width;
 svpy = (double)( gmax.y - gmin.y ) / height;

 vspx = (double)width / (double)( gmax.x - gmin.x );
 vspy = (double)height / (double)( gmax.y - gmin.y );

 return true;
}

//-----------------------------------------------------------------------------

private void checkLogDrawArea() 
{
 // Does nothing unless Log.IsMNCurve is set; otherwise hands the grid box, M range, steps,
 // corners, both scale pairs and VD.logx/logy to Log.checkDrawArea.
 if (!Log.IsMNCurve) return;
 
 Log.checkDrawArea(
	this.gridArea,
	this.Msmin, this.Msmax, this.Mgrid, this.Ngrid,
	this.gmin, this.gmax,
	this.svpx, this.svpy, this.vspx, this.vspy,
	VD.logx, VD.logy);
}

//-----------------------------------------------------------------------------

/// <summary>
/// 描画エリアの取得とＭ−Ｎグラフの描画
/// </summary>
/// <param name="g"></param>
/// <param name="Area"></param>
/// <param name="Cmd"></param>
/// <param name="Data"></param>
/// <param name="SetLmf">下限軸力を描画するならばTrue</param>
/// <returns></returns>
public int DrawMNGraph( Graphics g, Rectangle Area, CommonDesign Cmd, ISData Data, bool SetLmf )
{
 // グラフ領域の決定
 if( !this.setDrawArea( g, Area, Data ) ) return -1;

 // 描画に必要な値を設定する
 this.setCurveData( Data );

 // 描画範囲のログ出力
 this.checkLogDrawArea();

 // The lower-limit lines are drawn before the grid, so grid lines are painted over them; the
 // curves and symbols come after the grid and lie on top.
 if (SetLmf) 
 {
	// 下限軸力を表示する
  this.setLimitedForce(g, Cmd, Data);
 }

 // Ｍ−Ｎグラフのメモリを描画する
 this.setGrid(g, Area);

 // Ｍ−Ｎ関連曲線を作画する
 this.drawCurveColumns(g,Cmd,Data);
 // Brace curves are drawn after the column curves and so cover them where they cross.
 this.drawCurveTelriLix(g, Cmd, Data);

 // 印刷・Tip-Bind
 if( GraphPrint.IsPrintJob && !GraphPrint.IsBindPrint ) 
 {
  // Only a non-bind print job uses setPrintSymbol; screen output and bind prints use setSymbol,
  // which filters by SetArea.
  this.setPrintSymbol(g, Cmd, Data);
 } else 
 {
  this.setSymbol(g, Cmd, Data);
 }

 return 0;
}

//-----------------------------------------------------------------------------

//----------------------------------------
// 柱材Ｍ−Ｎ曲線を描く
//----------------------------------------
private int drawCurveColumns( Graphics g, CommonDesign Cmd, ISData Data )
{
 // If none of L, S and U is set, all three column curves are requested; each drawCurveColumn*
 // method also requires IsDispC before drawing.
 if( g == null ) return -1;

 // いずれも指定が無ければ全部表示
 if( !IsDispL && !IsDispS && !IsDispU ) 
 {
	this.drawCurveColumnL(g, Cmd.CnL);
	this.drawCurveColumnS(g, Cmd.CnS);
	this.drawCurveColumnU(g, Cmd.CnU);
 } else 
 {
	if( IsDispL ) this.drawCurveColumnL(g, Cmd.CnL);
	if( IsDispS ) this.drawCurveColumnS(g, Cmd.CnS);
	if( IsDispU ) this.drawCurveColumnU(g, Cmd.CnU);
 }

 return 0;
}

//-----------------------------------------------------------------------------

// <summary>
// 柱材長期Ｍ−Ｎ曲線を描く
// </summary>
// <param name="g"></param>
// <param name="StyleTag"></param>
private int drawCurveColumnL(Graphics g, plotStyleTag StyleTag)
{
 // Column curves need IsDispC, and an empty list returns -1. The legend label goes at the midpoint
 // of the last segment and appears only when printing (see drawRegendsText).
 if( !IsDispC ) return -1;

 if( this.CnCurveL.Count < 1 ) return -1;

 Point Pt0 = this.VSConv( this.CnCurveL[this.CnCurveL.Count-2] );
 Point Pt1 = this.VSConv( this.CnCurveL[this.CnCurveL.Count-1] );

 // 凡例の補助テキスト
 this.drawRegendsText( g, Pt0, Pt1, "柱材長期耐力" );

 this.drawCurve(g, this.CnCurveL, StyleTag );

 return 0;
}

//-----------------------------------------------------------------------------

/// <summary>
/// 柱材短期Ｍ−Ｎ曲線を描く
/// </summary>
/// <param name="g"></param>
/// <param name="StyleTag"></param>
private int drawCurveColumnS(Graphics g, plotStyleTag StyleTag)
{
 // Same steps as drawCurveColumnL for the short-term column curve, labelled at its last segment.
 if( !IsDispC ) return -1;

 if( this.CnCurveS.Count < 1 ) return -1;
 Point Pt0 = this.VSConv( this.CnCurveS[this.CnCurveS.Count-2] );
 Point Pt1 = this.VSConv( this.CnCurveS[this.CnCurveS.Count-1] );

 // 凡例の補助テキスト
 this.drawRegendsText( g, Pt0, Pt1, "柱材短期耐力" );

 this.drawCurve(g, this.CnCurveS, StyleTag );

 return 0;
}

//-----------------------------------------------------------------------------

/// <summary>
/// 柱材終局Ｍ−Ｎ曲線を描く
/// </summary>
/// <param name="g"></param>
/// <param name="StyleTag"></param>
private int drawCurveColumnU(Graphics g, plotStyleTag StyleTag)
{
 if( !IsDispC ) return -1;

 if( this.CnCurveU.Count < 1 ) return -1;

 // Labels the ultimate curve about 59/70 of the way along its points. With 70 points npos is 59,
 // so the label sits on segment 59–60. With 2 points npos is 1, the last index, so it is lowered
 // to 0 to keep npos+1 inside the list.
 int npos = this.CnCurveU.Count * 59 / 70;
 if( npos == this.CnCurveU.Count - 1 ) --npos;	// 次の点が範囲外にならないよう補正
 Point Pt0 = this.VSConv( this.CnCurveU[npos] );
 Point Pt1 = this.VSConv( this.CnCurveU[npos+1] );
 
 // 凡例の補助テキスト
 this.drawRegendsText( g, Pt0, Pt1, "柱材終局耐力" );

 this.drawCurve(g, this.CnCurveU, StyleTag );

 return 0;
}

//-----------------------------------------------------------------------------

/// <summary>
/// ブレース材Ｍ−Ｎ曲線を描く
/// </summary>
/// <param name="g"></param>
/// <param name="Cmd"></param>
/// <param name="Data"></param>
private int drawCurveTelriLix( Graphics g, CommonDesign Cmd, ISData Data)
{
 // Each brace curve needs its display flag and at least one point; unlike the columns, there is no
 // "show all" fallback here.
 if( g == null ) return -1;

 if( IsDispL && this.BpCurveL.Count > 0) 
 {
	this.drawCurve( g, this.BpCurveL, Cmd.BpL );
 }

 if( IsDispS && this.BpCurveS.Count > 0) 
 {
  this.drawCurve( g, this.BpCurveS, Cmd.BpS );
 }
 
 if( IsDispU && this.BpCurveU.Count > 0) 
 {
  this.drawCurve( g, this.BpCurveU, Cmd.BpU );
 }

 return 0;
}

//-----------------------------------------------------------------------------

/// <summary>
/// ブレースの下限軸力を設定する
/// </summary>
/// <param name="g"></param>
/// <param name="Cmd"></param>
/// <param name="Data"></param>
private int setLimitedForce( Graphics g, CommonDesign Cmd, ISData Data)
{
 // Returns -1 when the brace database is empty. GraphCalc.LimitedForce fills NcS and NcU by
 // reference; they stay 0.0 if it leaves them unset.
 if( Data.BpDB.IsEmpty() ) return -1;

 double NcS = 0.0;
 double NcU = 0.0;
 GraphCalc.LimitedForce( Data, true, ref NcS, ref NcU );		//グラフ上限軸力

 string LfText = "";
 
 // 短期下限軸力
 if( IsDispS ) 
 {
  LfText = drawLimitedForceS( g, Cmd.BpS.border, NcS );
 }

 // 終局下限軸力
 if( IsDispU ) 
 {
  // 短期が表示ならば文面のみ短縮する
  LfText = IsDispS ? LfText : "下限軸力 ";
  // On screen the ultimate text is appended to the short-term text and drawn at the same corner,
  // so one combined line shows both values; without the short-term case it starts with the
  // lower-limit heading alone.
  drawLimitedForceU( g, Cmd.BpU.border, NcU, LfText );
 }

 return 0;
}

//-----------------------------------------------------------------------------

/// <summary>
/// 短期下限軸力を設定する
/// </summary>
/// <param name="g"></param>
/// <param name="BpSborder"></param>
/// <param name="NcS"></param>
/// <returns></returns>
private string drawLimitedForceS( Graphics g, Color BpSborder, double NcS )
{
 // Draws the horizontal line at N = NcS and gets its left end for the print label.
 Point Pt = this.drawLimitedForceAxis( g, BpSborder, NcS );

 StringFormat strFmt = new StringFormat();
 Utl.Font_Left3Under( ref strFmt );

 string LfText = "";

 // Screen mode puts the text with its value at the chart's top-left corner (gmin.x, gmax.y); print
 // mode puts a short label without the value at the line's left end. The returned text is what
 // drawLimitedForceU builds on.
 if( !GraphPrint.IsPrintJob ) 
 {
  Font Fns = new Font("MS UI Gothic", 9);
  LfText = "下限軸力 短期=" + NcS + " kN  ";
  Point Pt1 = this.VSConv( new VECTOR2F( gmin.x, gmax.y ) );
  g.DrawString( LfText, Fns, Brushes.Black, Pt1.X, Pt1.Y, strFmt );

 } else 
 {
  Font Fps = new Font( "MS UI Gothic", 8 );
  LfText = "下限軸力 短期";
  g.DrawString( LfText, Fps, Brushes.Black, Pt.X, Pt.Y, strFmt );
 }

 return LfText;
}

//-----------------------------------------------------------------------------

/// <summary>
/// 終局下限軸力を設定する
/// </summary>
/// <param name="g"></param>
/// <param name="BpUborder"></param>
/// <param name="NcU"></param>
/// <param name="LfText"></param>
/// <returns></returns>
private int drawLimitedForceU( Graphics g, Color BpUborder, double NcU, string LfText)
{
 Point Pt = this.drawLimitedForceAxis(g, BpUborder, NcU);

 StringFormat strFmt = new StringFormat();

 // Print mode replaces the incoming LfText with its own short label at the line's left end, using
 // a different alignment helper than the short-term label.
 if(!GraphPrint.IsPrintJob)
 {
  Font Fns = new Font("MS UI Gothic", 9);
  Utl.Font_Left3Under(ref strFmt);
  LfText = LfText + "終局=" + NcU + " kN";
  Point Pt1 = this.VSConv(gmin.x, gmax.y);
  g.DrawString(LfText, Fns, Brushes.Black, Pt1.X, Pt1.Y, strFmt);

 }
 else
 {
  Font Fps = new Font("MS UI Gothic", 8);
  Utl.Font_Left1Top(ref strFmt);
  LfText = "下限軸力 終局";
  g.DrawString(LfText, Fps, Brushes.Black, Pt.X, Pt.Y, strFmt);
 }

 return 0;
}

//-----------------------------------------------------------------------------

/// <summary>
/// 下限軸力の図面上の軸線を設定する
/// </summary>
/// <param name="g"></param>
/// <param name="BpBorder"></param>
/// <param name="Nc"></param>
/// <returns></returns>
private Point drawLimitedForceAxis( Graphics g, Color BpBorder, double Nc )
{
 // Pen widths scale with VD.logx; printing uses the thicker pen and the screen uses the thin one.
 Pen pLrg = new Pen(BpBorder, 0.3f * (float)VD.logx );				// 印刷用・PenＸ倍補正
 Pen pLps = new Pen(BpBorder, 0.041f * (float)VD.logx );			// 画面用・正円用のため1/24

 // 用途別：保険として切り替え
 Pen pLn = GraphPrint.IsPrintJob ? pLrg : pLps;

 // The line spans the full M range at N = Nc; its left end is returned to anchor the print label.
 Point PLF0 = VSConv( gmin.x, Nc );
 Point PLF1 = VSConv( gmax.x, Nc );

 g.DrawLine( pLn, PLF0, PLF1 );

 return PLF0;
}

//-----------------------------------------------------------------------------

private int drawRegendsText(
	Graphics g, Point P0, Point P1,	string Text)
{
 // 印刷時のみ対応でよい
 if( !GraphPrint.IsPrintJob ) return -1;
 
 // Screen calls return -1 without drawing. The text is drawn right-aligned just left of the
 // midpoint of P0–P1: (100,50) and (120,70) give (110,60), with the text ending near x 107.
 Font Fns = new Font("MS UI Gothic", 6);

 StringFormat strFmt = new StringFormat();
 Utl.Font_Right2Center(ref strFmt);

 // 中央補助線上
 Point PtC = new Point( (P0.X + P1.X) / 2, (P0.Y + P1.Y) / 2 );
 
 // テキスト位置は3.0pt左に補正
 g.DrawString( Text, Fns, Brushes.Black, PtC.X-3.0f, PtC.Y, strFmt );

 return 0;
}

//-----------------------------------------------------------------------------

/// <summary>
/// Ｍ−Ｎ曲線を設定する
/// </summary>
/// <param name="g"></param>
/// <param name="BpCurve"></param>
/// <param name="PlotStyle"></param>
/// <returns></returns>
private int drawCurve(Graphics g, List<VECTOR2F> BpCurve, plotStyleTag PlotStyle)
{
 // A curve with no points returns -1; a one-point curve draws nothing, because the loop starts at
 // index 1.
 if( BpCurve.Count < 1 ) return -1;

 int w = PlotStyle.width;
 Color Color12 = PlotStyle.border;
 // A non-zero linestyle forces width 0, which GDI+ draws as a one-pixel line; when printing it
 // also turns the line black.
 if(PlotStyle.linestyle != 0)
 {
  if( GraphPrint.IsPrintJob ) 
  {
   w = 0; Color12 = Color.FromArgb(0,0,0);
  } else
  {
   w = 0;
  }
 }

 Pen pen12 = new Pen( Color12, (float)w );								// 画面・非印刷用
 // The print pen width is a quarter of the style width times VD.logx; the screen pen uses the
 // style width directly.
 Pen pen8 = new Pen( Color12, w * 0.25f * (float)VD.logx );			// 印刷用補正（baseは1:6 今は1:4）=> 6
 Pen pen = GraphPrint.IsPrintJob ? pen8 : pen12;

 Point Pt0 = this.VSConv( BpCurve[0] );
 Point Pt1 = this.VSConv( BpCurve[0] );
 // Each consecutive pair of points becomes one straight segment, so N points give N-1 lines and
 // the curve is not closed.
 for( int i = 1; i < BpCurve.Count; i++) 
 {
	Pt0 = this.VSConv( BpCurve[i-1] );
	Pt1 = this.VSConv( BpCurve[i] );
	g.DrawLine( pen, Pt0, Pt1 );
 }

 return 0;
}

//-----------------------------------------------------------------------------

/// <summary>
/// 記号を描く
/// </summary>
/// <param name="g"></param>
/// <param name="Cmd"></param>
/// <param name="Data"></param>
private void setSymbol( Graphics g, CommonDesign Cmd, ISData Data)
{
 // 描画対象の応力を取得する
 Data.DStress.ForEach( (StressSetData st) =>
 {
  // Each stress is placed at (Mxi, Ni) and passed with IsLegends false, so only cases of the
  // SetArea direction are drawn.
  string CaseType = st.Type.ToString();
  Point Pt = VSConv( new VECTOR2F(st.Mxi, st.Ni ) );

  IsSkipDrawSymbolXorY( g, Cmd, Data, CaseType, Pt, false);
 });
}

//-----------------------------------------------------------------------------

/// <summary>
/// 印刷専用処理
/// </summary>
/// <param name="g"></param>
/// <param name="Cmd"></param>
/// <param name="Data"></param>
private void setPrintSymbol( Graphics g, CommonDesign Cmd, ISData Data)
{
 // H sections keep the SetArea filter; other sections get symbols for both directions.
 bool IsHsection = ISbAppEx.IsHsection( Data.Clm.SteelType );

 Data.DStress.ForEach( (StressSetData st) =>
 {
  string CaseType = st.Type.ToString();
  Point Pt = VSConv( new VECTOR2F(st.Mxi, st.Ni ) );

  if( IsHsection ) 
  {
	IsSkipDrawSymbolXorY( g, Cmd, Data, CaseType, Pt, false);
  } else 
  {
	IsSkipDrawSymbolXandY( g, Cmd, Data, CaseType, Pt);
  }
 });
}

//-----------------------------------------------------------------------------

/// <summary>
/// 方向判定に「SetArea」（応力算定方向）を用いずに記号を描く
/// </summary>
/// <param name="g"></param>
/// <param name="Cmd"></param>
/// <param name="Data"></param>
/// <param name="CaseType"></param>
/// <param name="Pt"></param>
/// <returns></returns>
private static bool IsSkipDrawSymbolXandY( 
	Graphics g, CommonDesign Cmd, ISData Data, string CaseType, Point Pt)
{
 // Returns true only when the case type matches but its display flag is off; a drawn symbol or an
 // unrecognised type returns false.
 bool IsSkip = false;

 if( CaseType == "長期X" ) { 
	if( IsDispL ) { drawSymbol(g, Data, Cmd.StLx, Pt ); } else { IsSkip = true; }
 } else if( CaseType == "長期Y" ) 
 {
	if( IsDispL ) { drawSymbol(g, Data, Cmd.StLy, Pt); } else { IsSkip = true; }
 } else if( CaseType == "短期X" ) 
 {
	if( IsDispS ) { drawSymbol(g, Data, Cmd.StSx, Pt ); } else { IsSkip = true; } 
 } else if( CaseType == "短期Y" ) 
 {
	if( IsDispS ) { drawSymbol(g, Data, Cmd.StSy, Pt ); } else { IsSkip = true; } 
 } else if( CaseType == "終局X" ) 
 {
	if( IsDispU ) { drawSymbol(g, Data, Cmd.StUx, Pt ); } else { IsSkip = true; } 
 } else if( CaseType == "終局Y" ) 
 {
	if( IsDispU ) { drawSymbol(g, Data, Cmd.StUy, Pt ); } else { IsSkip = true; } 
 }

 return IsSkip;
}

//-----------------------------------------------------------------------------

/// <summary>
/// 過去の方向判定に「SetArea」（応力算定方向）を対応させてフラグを変更する
/// 凡例（IsLegends）は全方向出すべきなので、シンボル判定のまま
/// </summary>
/// <param name="g"></param>
/// <param name="Cmd"></param>
/// <param name="Data"></param>
/// <param name="CaseType"></param>
/// <param name="Pt"></param>
/// <param name="IsLegends">方向判定が伴う凡例を描くならば「True」</param>
/// <returns></returns>
public static bool IsSkipDrawSymbolXorY( 
	Graphics g, CommonDesign Cmd, ISData Data, string CaseType, Point Pt, bool IsLegends )
{
 // Works like IsSkipDrawSymbolXandY, except that a case matches only when checkDir accepts its
 // direction. A case from the other direction falls through every branch and returns false without
 // drawing.
 bool IsSkip = false;

 if( CaseType == "長期X" && checkDir(DirX, IsLegends) ) 
 { 
	if( IsDispL ) { drawSymbol(g, Data, Cmd.StLx, Pt ); } else { IsSkip = true; }
 } else if( CaseType == "長期Y" && checkDir(DirY, IsLegends) ) 
 {
	if( IsDispL ) { drawSymbol(g, Data, Cmd.StLy, Pt); } else { IsSkip = true; }
 } else if( CaseType == "短期X" && checkDir(DirX, IsLegends) ) 
 {
	if( IsDispS ) { drawSymbol(g, Data, Cmd.StSx, Pt ); } else { IsSkip = true; } 
 } else if( CaseType == "短期Y" && checkDir(DirY, IsLegends)) 
 {
	if( IsDispS ) { drawSymbol(g, Data, Cmd.StSy, Pt ); } else { IsSkip = true; } 
 } else if( CaseType == "終局X" && checkDir(DirX, IsLegends)) 
 {
	if( IsDispU ) { drawSymbol(g, Data, Cmd.StUx, Pt ); } else { IsSkip = true; } 
 } else if( CaseType == "終局Y" && checkDir(DirY, IsLegends) ) 
 {
	if( IsDispU ) { drawSymbol(g, Data, Cmd.StUy, Pt ); } else { IsSkip = true; } 
 }

 return IsSkip;
}

//-----------------------------------------------------------------------------

/// <summary>
/// 過去の方向判定に「SetArea」（応力算定方向）を対応させて方向判定のTrueを返す
/// </summary>
/// <param name="GraphArea"></param>
/// <param name="IsLegends">方向判定が伴う凡例ならば「True」</param>
/// <returns></returns>
private static bool checkDir( string GraphArea, bool IsLegends )
{
 // IsLegendsならば、方向によらずにtrue
 if( IsLegends ) return true;

 // With IsLegends false, returns true only when SetArea equals the given direction string.
 if( GraphDraw.SetArea == GraphArea ) return true;

 return false;
}

//-----------------------------------------------------------------------------

/// <summary>
/// 記号を描く
/// </summary>
/// <param name="g"></param>
/// <param name="Data"></param>
/// <param name="Pst"></param>
/// <param name="Pt"></param>
private static int drawSymbol(Graphics g, ISData Data, plotStyleTag Pst, Point Pt)
{
 // Returns -1 without drawing when Data.Clm.IsNotSelectTelriLix() is true.
 if( Data.Clm.IsNotSelectTelriLix() ) return -1;

 int b = 0;
 // marksize goes through VD.ConvX to get the side length b in pixels; squares and circles use a
 // b×b box centred on Pt.
 b = VD.ConvX(Pst.marksize);

 Pen pen12 = new Pen(Pst.border, 0.040f * (float)VD.logx );		// 画面用・正円用のため1/24
 Pen pen3 = new Pen(Pst.border, 0.210f * (float)VD.logy );		// 印刷用・LRから

 Pen pen = GraphPrint.IsPrintJob ? pen3 : pen12;
 SolidBrush brush = new SolidBrush(Pst.fill);

 Rectangle recz = new Rectangle(Pt, new Size(b, b));
 // Shifts the box so Pt is its centre, e.g. b 10 at (100,100) gives a box starting at (95,95).
 recz.Offset(new Point(-b/2, -b/2));

 // markid 0 draws a square, 1 a triangle, 2 a circle, 3 an X and 4 a plus; any other value draws
 // nothing but still returns 0.
 switch(Pst.markid) {
 case 0: {
	g.FillRectangle(brush, recz );
	g.DrawRectangle(pen, recz );
	} break;
 case 1: {
	Point[] ptz = new Point[4];
	// Equilateral triangle with side b centred on its centroid: the apex is b√3/3 above Pt and the
	// base b√3/6 below, and the fourth point repeats the apex. For b 12, the apex is 6 pixels up
	// (6.93 truncated) and the base is 3 pixels down (3.46 truncated) at x ±6.
	ptz[0] = Pt + new Size( 0,         (int)( -b * Math.Sqrt(3.0)/3.0 ) );
	ptz[1] = Pt + new Size( -b/2, (int)(  b * Math.Sqrt(3.0)/6.0 ) );
	ptz[2] = Pt + new Size(  b/2, (int)(  b * Math.Sqrt(3.0)/6.0 ) );
	ptz[3] = Pt + new Size(  0,         (int)( -b * Math.Sqrt(3.0)/3.0 ) );
	g.FillPolygon(brush, ptz);
	g.DrawPolygon(pen, ptz);
 	} break;
 case 2: {
	g.FillEllipse(brush, recz);
	g.DrawEllipse(pen, recz);
	} break;
 case 3: {
	g.DrawLine(pen, Pt + new Size(-b/2,-b/2), Pt + new Size(b/2,b/2));
	g.DrawLine(pen, Pt + new Size(-b/2,b/2), Pt + new Size(b/2,-b/2));
	} break;
 case 4: {
	g.DrawLine(pen, Pt - new Size(0,b/2), Pt + new Size(0,b/2));
	g.DrawLine(pen, Pt - new Size(b/2,0), Pt + new Size(b/2,0));
	} break;		
 }

 return 0;
}

//-----------------------------------------------------------------------------

/// <summary>
/// Ｍ−Ｎグラフを作画する
/// </summary>
/// <param name="g"></param>
/// <param name="Area"></param>
/// <returns>可ならば「0」</returns>
private int setGrid( Graphics g, Rectangle Area )
{
 // Draws grid lines, then the zero axes over them, then the labels.
 if( g == null ) return -1;

 this.Grid(g);
 this.GridAxis(g);
 this.GridText(g, SetArea);
 
 return 0;
}

//-----------------------------------------------------------------------------

/// <summary>
/// グリッドを描く
/// </summary>
/// <param name="g"></param>
private int Grid(Graphics g) 
{
 if( g == null ) return -1;

 int Cx = gridArea.Width;
 int Cy = gridArea.Height;
 int X = gridArea.Left;
 int Y = gridArea.Top;
 
 Rectangle[] recs = new Rectangle[]{
	new Rectangle( X, Y, Cx, Cy ),
 };

 // 枠：画面・印刷用（上記の比較）
 Pen pen0 = new Pen(Color.FromArgb(0,0,0), 0.0125f * (float)VD.logx );	// 細・1:80で0.15→0.02？
 // When printing, the frame uses the thick black pen and the interior lines the thin black one; on
 // screen, both the frame and the lines use the grey pen.
 Pen pen1 = new Pen(Color.FromArgb(0,0,0), 0.0625f * (float)VD.logx );	// 太・1:16で0.25→0.04
 Pen pen2 = new Pen(Color.FromArgb(192,192,192), 0.040f * (float)VD.logx );		// 線・1:60

 // 用途別(倍率対応)
 Pen pen = GraphPrint.IsPrintJob ? pen0 : pen2;
 if( GraphPrint.IsPrintJob ) {
	g.DrawRectangles( pen1, recs );
 } else {
	g.DrawRectangles( pen, recs );
 }

 VECTOR2F p0 = new VECTOR2F(0,0);
 VECTOR2F p1 = new VECTOR2F(0,0);

 // Because gmin and gmax are whole multiples of the step, the loop reaches both edges: M from -800
 // to 1600 in steps of 200 draws 13 vertical lines.
 for(double x1=gmin.x; x1<=gmax.x; x1+=Mgrid) 
 {
	p0.x = (float)x1; p0.y = (float)gmin.y;
	Point Pt0 = VSConv( p0 );
	p1.x = (float)x1; p1.y = (float)gmax.y;
	Point Pt1 = VSConv( p1 );

	g.DrawLine(pen, Pt0, Pt1);
 }

 // One horizontal line per Ngrid step from gmin.y to gmax.y.
 for(double x1=gmin.y; x1<=gmax.y; x1+=Ngrid) 
 {
	 p0.x = (float)gmin.x; p0.y = (float)x1;
	 Point Pt0 = VSConv( p0 );
	 p1.x = (float)gmax.x; p1.y = (float)x1;
	 Point Pt1 = VSConv( p1 );

	 g.DrawLine(pen, Pt0, Pt1);
 }
 
 return 0;
}

//-----------------------------------------------------------------------------

/// <summary>
/// グリッド軸を描く
/// </summary>
/// <param name="g"></param>
private int GridAxis(Graphics g) 
{
 if( g == null ) return -1;

 // 枠：画面・印刷用（上記の比較）
 Pen pen1 = new Pen(Color.FromArgb(10,10,10), 0.04f * (float)VD.logx );		// 印刷用・太25
 Pen pen3 = new Pen(Color.FromArgb(0,0,0), 0.04f * (float)VD.logx );		// 太・1:24

 // 用途別
 Pen pen = GraphPrint.IsPrintJob ? pen1 : pen3;

 VECTOR2F p0 = new VECTOR2F(0,0);

 // Horizontal axis at N = 0 from gmin.x to gmax.x, then the vertical axis at M = 0 from gmin.y to
 // gmax.y.
 p0.x = (float)gmin.x; p0.y = 0;
 Point Pt0 = VSConv( p0 );
 p0.x = (float)gmax.x; p0.y = 0;
 Point Pt1 = VSConv( p0 );

 g.DrawLine(pen, Pt0, Pt1);

 p0.x = 0; p0.y = (float)gmin.y;
 Pt0 = VSConv( p0 );
 p0.x = 0; p0.y = (float)gmax.y;
 Pt1 = VSConv( p0 );

 g.DrawLine(pen, Pt0, Pt1);
 
 return 0;
}

//-----------------------------------------------------------------------------

/// <summary>
/// グリッドテキストを描く
/// </summary>
/// <param name="g"></param>
/// <param name="SetArea"></param>
private int GridText(Graphics g, string SetArea) 
{
 if( g == null ) return -1;

 int Font = (int)(Ngrid / Mscale3);
 Font = Math.Max(70, Font);
 Font = Math.Min(Font, 9);
 System.Drawing.Font fnt = new System.Drawing.Font("Arial", Font);

 Point Pt;
 string szstr;
 StringFormat strFmt = new StringFormat();

 //------------------------------------
 // X軸値
 Utl.Font_Right1Top(ref strFmt);		// 右寄せ上揃え
 //------------------------------------

 VECTOR2F p0 = new VECTOR2F(0, 0);
 // The origin label "0" is drawn once here; the loops below skip any value whose magnitude is
 // under one step, so it is not repeated.
 Pt = VSConv( p0 );
 szstr = "0";
 g.DrawString(szstr, fnt, Brushes.Black, Pt.X-2, Pt.Y + 2, strFmt);

 // 左寄せ下揃え
 Utl.Font_Left3Under(ref strFmt);		
 p0.x = (float)gmin.x;
 p0.y = 0;
 Pt = VSConv( p0 );

 // The ends of the M axis are labelled separately, and the M unit is drawn at the same point as
 // the gmax.x label but with a different alignment, so the two do not overlap.
 szstr = gmin.x.ToString();
 g.DrawString(szstr, fnt, Brushes.Black, Pt.X + 2, Pt.Y - 2, strFmt);

 // 右寄せ上揃え
 Utl.Font_Right1Top(ref strFmt);		
 p0.x = (float)gmax.x;
 p0.y = 0;
 Pt = VSConv( p0 );

 szstr = gmax.x.ToString();
 g.DrawString(szstr, fnt, Brushes.Black, Pt.X - 2, Pt.Y + 2, strFmt);

 // 単位は最大値テキスト側へ
 Utl.Font_Right3Under(ref strFmt);		// 右寄せ下揃え
 szstr = "M(kNm)";
 g.DrawString(szstr, fnt, Brushes.Black, Pt.X - 2, Pt.Y - 2, strFmt);

 // 残りは上揃え
 Utl.Font_Right1Top(ref strFmt);		// 右寄せ上揃え
 // Interior M labels, from the first step after gmin.x up to but not including gmax.x; |i| < Mgrid
 // holds only near zero.
 for(double i=gmin.x + Mgrid; i < gmax.x; i += Mgrid) {
	if(Math.Abs(i) < Mgrid ) continue;
	p0.x = (float)i;
	p0.y = 0;
	Pt = VSConv( p0 );

	szstr = i.ToString();
	g.DrawString(szstr, fnt, Brushes.Black, Pt.X - 2, Pt.Y + 2, strFmt);
 }

 // 左寄せ上揃え
 Utl.Font_Left1Top(ref strFmt);
 p0.x = 0;
 p0.y = (float)gmax.y;
 Pt = VSConv( p0 );

 // The N-axis end values and the N unit are drawn beside the vertical axis at M = 0.
 szstr = gmax.y.ToString();
 g.DrawString(szstr, fnt, Brushes.Black, Pt.X + 2, Pt.Y + 2, strFmt);

 Utl.Font_Right1Top(ref strFmt);		// 右寄せ上揃え
 szstr = "N(kN)";
 g.DrawString(szstr, fnt, Brushes.Black, Pt.X - 2, Pt.Y + 2, strFmt);

 // 左寄せ下揃え
 Utl.Font_Left3Under(ref strFmt);
 p0.x = 0;
 p0.y = (float)gmin.y;
 Pt = VSConv(p0);

 szstr = gmin.y.ToString();
 g.DrawString(szstr, fnt, Brushes.Black, Pt.X - 2, Pt.Y + 2, strFmt);

 // 残りは上揃え
 Utl.Font_Left1Top(ref strFmt);		// 左寄せ上揃え
 // Interior N labels, skipping zero in the same way as the M labels.
 for(double i=gmin.y + Ngrid; i < gmax.y; i += Ngrid) {
	if(Math.Abs(i) < Ngrid ) continue;
	p0.x = 0;
	p0.y = (float)i;
	Pt = VSConv( p0 );

	szstr = i.ToString();
	g.DrawString(szstr, fnt, Brushes.Black, Pt.X + 2, Pt.Y + 2, strFmt);
 }

 // 印刷時は方向記号を描かない
 if( !GraphPrint.IsPrintJob )
 {
  // On screen, the upper-cased SetArea name goes at the top-right corner, with far alignment so
  // that the text ends there.
  p0.x = (float)gmax.x;
  p0.y = (float)gmax.y;
  Pt = VSConv( p0 );

  strFmt.Alignment = StringAlignment.Far;
  strFmt.LineAlignment = StringAlignment.Far;
  szstr = SetArea.ToUpper() + "方向";
  g.DrawString(szstr, fnt, Brushes.Black, Pt.X, Pt.Y, strFmt);
 }

 return 0;
}

//-----------------------------------------------------------------------------
/// <summary>
/// ISDataに対し、Ｍ−Ｎ図グラフへの最大最小値を設定する
/// </summary>
/// <param name="Data"></param>
/// <returns>可ならば「0」</returns>
public static int SetMinMax(ISData Data)
{
 // Returns -1 only for null Data; a -1 from setMinMax is not passed on. The range is computed in a
 // new instance and stays in its private fields, so the visible effect is the log output when
 // Log.IsMNCurve is set.
 if (Data == null) return -1;
 
 GraphDraw gd = new GraphDraw();
 gd.setMinMax(Data);

 return 0;
}

//-----------------------------------------------------------------------------

/// <summary>
/// Ｍ−Ｎ図グラフへの最大最小値を設定する
/// </summary>
/// <param name="Data"></param>
/// <returns>可ならば「0」</returns>
private int setMinMax( ISData Data ) 
{
 // 範囲表示が無効な場合、何もしない
 if (this.getCurveCount(Data) < 1) return -1;

 // Ｍ−Ｎ図グラフ自体が未設定ならば設定しない
 if (!IsDispL && !IsDispS && !IsDispU && !IsDispC) return -1;

 // Reached only when Data has at least one curve point and some display flag is on; otherwise the
 // range keeps its current values. The extremes are seeded so that the first point examined
 // replaces them.
 this.Msmin = this.Nsmin = +FLT_MAX;
 this.Msmax = this.Nsmax = -FLT_MAX;
 // Placeholders only; setMgridNgrid always overwrites both steps.
 this.Mgrid = this.Ngrid = GraphDraw.Mscale;

 // Ｍ−Ｎグラフの大値・小値を探索する
 this.minMaxByMNcurve(Data);

 // Ｍ−Ｎグラフの大値・小値を探索:作用応力
 this.minMaxByDStress(Data.DStress);

 // Ｘ方向・Ｙ方向のグラフ上の大値・小値を更新する
 this.minMaxByXDirOrYDir();

 // 目盛り間隔を適切な値に設定する
 this.setMgridNgrid();

 // 描画範囲のログ出力
 this.checkLogDrawArea();

 return 0;
}

//-----------------------------------------------------------------------------

/// <summary>
/// 目盛り間隔を設定する
/// </summary>
private void setMgridNgrid()
{
 // The M step depends only on Msmax: below 500 gives 50, below 1000 gives 100, below 2000 gives
 // 200, otherwise 500, and anything above 2500 gives 1000. For example, Msmax 1500 gives 200.
 this.Mgrid = Mscale;
 if (this.Msmax < Mscale) 
 {
  this.Mgrid = Mscale3;
 } else if (this.Msmax < 1000) 
 {
  this.Mgrid = Mscale2;
 } else if (this.Msmax < Nscale1) 
 {
  this.Mgrid = Mscale1;
 }
 if (this.Msmax > 2500) 
 {
  this.Mgrid = Mscale0;
 }

 // The N step: below 12000 gives 1000, below 22000 gives 2000, otherwise 5000, and anything above
 // 25000 is raised to 10000. So Nsmax 30000 first picks 5000 and then 10000.
 if (this.Nsmax < 12000) 
 {
  this.Ngrid = 1000;
 } else if (this.Nsmax < 22000) 
 {
  this.Ngrid = Nscale1;
 } else if (this.Nsmax < 50000) 
 {
  this.Ngrid = Nscale;
 }
 if (this.Nsmax > 25000) 
 {
  this.Ngrid = Nscale0;
 }
}

//-----------------------------------------------------------------------------

/// <summary>
/// Ｍ−Ｎ曲線による１次最大値・最小値
/// </summary>
/// <param name="Data"></param>
private void minMaxByMNcurve(ISData Data)
{
 // グラフ表示するか否か
 if (IsDispL) 
 {
  // Both X and Y brace curves count toward the range whatever SetArea is, so switching direction
  // keeps the same scale.
  Data.BpCurveLX.ForEach((VECTOR2F p) => { this.minMax(p); });
  Data.BpCurveLY.ForEach((VECTOR2F p) => { this.minMax(p); });
 }
 if (IsDispS) 
 {
  Data.BpCurveSX.ForEach((VECTOR2F p) => { this.minMax(p); });
  Data.BpCurveSY.ForEach((VECTOR2F p) => { this.minMax(p); });
 }

 if (IsDispU) 
 {
  Data.BpCurveUX.ForEach((VECTOR2F p) => { this.minMax(p); });
  Data.BpCurveUY.ForEach((VECTOR2F p) => { this.minMax(p); });
 }
 if (IsDispC) 
 {
  // 全ての場合は柱の耐力
  if (!IsDispL && !IsDispS && !IsDispU) 
  {
   // When none of L, S and U is set, every column curve counts; otherwise only the column curves
   // matching the set flags count.
   Data.CnCurveLX.ForEach((VECTOR2F p) => { this.minMax(p); });
   Data.CnCurveLY.ForEach((VECTOR2F p) => { this.minMax(p); });
   Data.CnCurveSX.ForEach((VECTOR2F p) => { this.minMax(p); });
   Data.CnCurveSY.ForEach((VECTOR2F p) => { this.minMax(p); });
   Data.CnCurveUX.ForEach((VECTOR2F p) => { this.minMax(p); });
   Data.CnCurveUY.ForEach((VECTOR2F p) => { this.minMax(p); });
  } else 
  {
   if (IsDispL) 
   {
    Data.CnCurveLX.ForEach((VECTOR2F p) => { this.minMax(p); });
    Data.CnCurveLY.ForEach((VECTOR2F p) => { this.minMax(p); });
   }
   if (IsDispS) 
   {
    Data.CnCurveSX.ForEach((VECTOR2F p) => { this.minMax(p); });
    Data.CnCurveSY.ForEach((VECTOR2F p) => { this.minMax(p); });
   }
   if (IsDispU) 
   {
    Data.CnCurveUX.ForEach((VECTOR2F p) => { this.minMax(p); });
    Data.CnCurveUY.ForEach((VECTOR2F p) => { this.minMax(p); });
   }
  }
 }
}

//-----------------------------------------------------------------------------

/// <summary>
/// 作用応力による２次最大値・最小値
/// </summary>
/// <param name="DStress"></param>
private void minMaxByDStress(List<StressSetData> DStress) 
{
 // 描画対象の応力を取得する
 foreach( StressSetData st in DStress ) {

  // Only stresses with bit 0x8000 of flag set affect the range. Each counts only when its type
  // string is one of the six listed and the matching display flag is on.
  if ((st.flag & 0x8000u) != 0 ) 
  {
  	
   // 最大値・最小値を更新する
   string CaseType = st.Type;
   VECTOR2F p = new VECTOR2F(st.Mxi, st.Ni);
   
   if( CaseType == "長期" ) 
   {
	if( IsDispL ) this.minMax(p);
   } else if( CaseType == "短期" ) 
   {
	if( IsDispS ) this.minMax(p);
   } else if( CaseType == "短期X" ) 
   {
	if( IsDispS ) this.minMax(p);
   } else if( CaseType == "短期Y" ) 
   {
	if( IsDispS ) this.minMax(p);
   } else if( CaseType == "終局X" ) 
   {
	if( IsDispU ) this.minMax(p);
   } else if( CaseType == "終局Y" ) 
   {
	if( IsDispU ) this.minMax(p) ;
   }

  }
 }
}

//-----------------------------------------------------------------------------

/// <summary>
/// 与えられた数値の最大～最小
/// </summary>
/// <param name="p"></param>
private void minMax(VECTOR2F p) 
{
 // Widens the range just enough to include p; a point already inside changes nothing.
 if(Msmin > p.x) this.Msmin = p.x;
 if(Msmax < p.x) this.Msmax = p.x;
 if(Nsmin > p.y) this.Nsmin = p.y;
 if(Nsmax < p.y) this.Nsmax = p.y;
}

//-----------------------------------------------------------------------------

// <summary>
// X方向・Y方向のグラフ上の大値・小値を更新する
// </summary>
private void minMaxByXDirOrYDir()
{
 // 範囲（グラフ）が前の方向と違かった場合は広い方を採る
 if(this.msMax > this.Msmax) this.Msmax = this.msMax;
 else this.msMax = this.Msmax;

 // Each pair keeps the wider value and stores it back into the ms/ns field, so the next call on
 // this instance starts from at least this range. For example, msMax 0 and Msmax -50 make Msmax 0.
 if(this.msMin < this.Msmin) this.Msmin = this.msMin;
 else this.msMin = this.Msmin;

 if(this.nsMax > this.Nsmax) this.Nsmax = this.nsMax;
 else this.nsMax = this.Nsmax;

 if(this.nsMin < this.Nsmin) this.Nsmin = this.nsMin;
 else this.nsMin = this.Nsmin;
}

//-----------------------------------------------------------------------------

private int getCurveCount(ISData Data) 
{
 // Sums the points in all twelve curve lists; the total is only compared against 1, so a single
 // point in any list is enough.
 return Data.BpCurveLX.Count + Data.BpCurveLY.Count
	+ Data.BpCurveSX.Count + Data.BpCurveSY.Count
	+ Data.BpCurveUX.Count + Data.BpCurveUY.Count
	+ Data.CnCurveLX.Count
	+ Data.CnCurveSX.Count
	+ Data.CnCurveUX.Count
	+ Data.CnCurveLY.Count
	+ Data.CnCurveSY.Count
	+ Data.CnCurveUY.Count;
}
}
}
