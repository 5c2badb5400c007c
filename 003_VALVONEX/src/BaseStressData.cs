/*
 * Holds the data for one column base: scalar geometry and material values, sixteen single reaction
 * sets in the BP fields and sixteen lists of brace reaction sets in the Br fields, all built on
 * StressSetData. The constructor creates every set and list once. defaultValue resets them in
 * place, Copy takes a whole other instance, and SetBaseStressBPdata takes only the sixteen
 * reaction sets. readXml and writeXml move just those sixteen sets to and from a StressSetData
 * element, while the scalars and brace lists travel only through Copy and the log text. The log
 * methods write tab-separated lines, each headed by a key, into a StringBuilder.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;  //[2020/11/05] ver.2.4.3

namespace VALVONEX
{
    /// <summary>
    /// 根柄データクラス
    /// </summary>
    public class BaseStressData
    {
        /// <summary>回転軸</summary>
        public int CaxisX;
        /// <summary>
        /// Logged after CaxisX on the CAXIS line. Like every scalar here it is reset by
        /// defaultValue and taken by Copy, but writeXml does not store it.
        /// </summary>
        public int CaxisY;

        /// <summary>回転軸コメント</summary>
        public string CommentX;
        /// <summary>
        /// Logged as the last column of the CAXIS line, after CommentX.
        /// </summary>
        public string CommentY;

        /// <summary>柱脚形状名</summary>
        public string Cname;
        /// <summary>
        /// Logged beside Cname on the CNAME line.
        /// </summary>
        public string Cname_BUS;

        /// <summary>柱の材料コンクリート強度</summary> 
        public double Mcon;

        /// <summary>コンクリートの基準強度[2016/1/29]</summary> 
        public double MconMax;

        //認定型式部申請-----------------------

       /// <summary>柱脚材料材質名</summary>
        public string McstName;    //TEXT

        /// <summary>柱脚材料材質名（CSV出力用）</summary>
        public string McstNameCsv;    //TEXT

        /// <summary>柱脚材料材質の種別（F値）</summary> 
        public double McstF;

        /// <summary>柱脚材料寸法</summary> 
        public string CSize;

        /// <summary>柱脚材料寸法--追加[2020/9/14] 認定型式部申請</summary>
        public string Ctitle;

        /// <summary>袖端補強必要長[2020/9/14] 認定型式部申請</summary>
        public double P1;

        /// <summary>
        /// P1 to P5 are only reset and copied in this class; none of them reaches the log text or
        /// the XML.
        /// </summary>
        public double P2;
        public double P3;
        public double P4;
        public double P5;

        /// <summary>柱脚固有名称</summary>
        public string BpName;       //NAME

        /// <summary>回転半径</summary>
        public double CenterX;

        /// <summary>
        /// Logged after CenterX on the CENTER line.
        /// </summary>
        public double CenterY;

        /// <summary>ベースプレート長さ</summary>
        public double BpLen;

        /// <summary>構造体モルタルフラグ</summary>
        public double Mortar;

        /// <summary>基礎フーチング高さ</summary>
        public double SlabHs;

        /// <summary>基礎フーチング長さ（＋X側長さ-X側長さ）</summary>
        public int SlabX;

        /// <summary>基礎フーチング幅（＋Y側長さ-Y側長さ）</summary>
        public int SlabY;
        //------------------

        /// <summary>基礎反力短期荷重下軸力＋X方向引張り</summary>
        public StressSetData BPLLX;

        /// <summary>基礎反力短期荷重下軸力＋Y方向引張り</summary>
        public StressSetData BPLLY;

        /// <summary>基礎反力短期荷重左軸力＋クリップ、X軸</summary>
        public StressSetData BPEXL;

        /// <summary>基礎反力短期荷重右軸力＋クリップ、X軸</summary>
        public StressSetData BPEXR;

        /// <summary>基礎反力短期荷重左軸力＋クリップ、Y軸</summary>
        public StressSetData BPEYL;

        /// <summary>基礎反力短期荷重右軸力＋クリップ、Y軸</summary>
        public StressSetData BPEYR;

        /// <summary>基礎反力短期荷重左軸力－クリップ、X軸</summary>
        public StressSetData BPWXL;

        /// <summary>基礎反力短期荷重右軸力－クリップ、X軸</summary>
        public StressSetData BPWXR;

        /// <summary>基礎反力短期荷重左軸力－クリップ、Y軸</summary>
        public StressSetData BPWYL;

        /// <summary>基礎反力短期荷重右軸力－クリップ、Y軸</summary>
        public StressSetData BPWYR;

        /// <summary>基礎反力短期荷重下軸力＋X方向せん断、クリップ、Y軸</summary>
        public StressSetData BPLSX;

        /// <summary>基礎反力短期荷重下軸力＋Y方向せん断、クリップ、X軸</summary>
        public StressSetData BPLSY;

        /// <summary>基礎反力終局荷重左軸力＋クリップ、X軸</summary>
        public StressSetData BPUXL;

        /// <summary>基礎反力終局荷重右軸力＋クリップ、x軸</summary>
        public StressSetData BPUXR;

        /// <summary>基礎反力終局荷重左軸力＋クリップ、Y軸</summary>
        public StressSetData BPUYL;

        /// <summary>基礎反力終局荷重右軸力＋クリップ、Y軸</summary>
        public StressSetData BPUYR;

        //ブレース補力材反力
        //--------------------
        /// <summary>X方向ブレース＋クリップ、左、長期</summary>
        public List<StressSetData> BrLLX;

        /// <summary>Y方向ブレース＋クリップ、左、長期</summary>
        public List<StressSetData> BrLLY;

        /// <summary>X方向ブレース＋クリップ、左、短期</summary>
        public List<StressSetData> BrEXL;

        /// <summary>X方向ブレース＋クリップ、右、短期</summary>
        public List<StressSetData> BrEXR;

        /// <summary>Y方向ブレース＋クリップ、左、短期</summary>
        public List<StressSetData> BrEYL;

        /// <summary>Y方向ブレース＋クリップ、右、短期</summary>
        public List<StressSetData> BrEYR;

        /// <summary>X方向ブレースーク、左、短期</summary>
        public List<StressSetData> BrWXL;

        /// <summary>X方向ブレースーク、右、短期</summary>
        public List<StressSetData> BrWXR;

        /// <summary>Y方向ブレースーク、左、短期</summary>
        public List<StressSetData> BrWYL;

        /// <summary>Y方向ブレースーク、右、短期</summary>
        public List<StressSetData> BrWYR;

        /// <summary>X方向ブレースクリップ、X軸方向、短期</summary>
        public List<StressSetData> BrLSX;

        /// <summary>Y方向ブレースクリップ、Y軸方向、短期</summary>
        public List<StressSetData> BrLSY;

        /// <summary>X方向ブレースクリップ、左、終局</summary>
        public List<StressSetData> BrUXL;

        /// <summary>X方向ブレースクリップ、右、終局</summary>
        public List<StressSetData> BrUXR;

        /// <summary>Y方向ブレースクリップ、左、終局</summary>
        public List<StressSetData> BrUYL;

        /// <summary>Y方向ブレースクリップ、右、終局</summary>
        public List<StressSetData> BrUYR;

        /// <summary>デフォルトコンストラクタ</summary>
        public BaseStressData()
        {
            //回転軸
            CaxisX = 0;
            // The constructor is the only place in this class that creates the sixteen
            // StressSetData objects and the sixteen lists. defaultValue, Copy, readXml, writeXml
            // and the log methods all call into them without null checks, so they rely on these
            // instances existing.
            CaxisY = 0;

            //回転軸コメント
            CommentX = "";
            CommentY = "";

            //柱脚形状名
            Cname = "";
            Cname_BUS = "";

            //柱の材料コンクリート強度
            Mcon = 0.0;

            //コンクリートの基準強度[2016/1/29]
            MconMax = 0.0;

            //認定型式部申請
            McstName = "";

            //認定型式部申請
            McstNameCsv = "";

            //柱脚材料材質の種別（F値）
            McstF = 0.0;

            //柱脚材料寸法
            CSize = "";

            //認定型式部申請
            Ctitle = "";

            //認定型式部申請
            P1 = 0.0;
            P2 = 0.0;
            P3 = 0.0;
            P4 = 0.0;
            P5 = 0.0;

            //柱脚固有名称
            BpName = "";

            //回転半径
            CenterX = 0.0;
            CenterY = 0.0;

            //ベースプレート長さ
            BpLen = 0.0;

            //構造体モルタルフラグ
            Mortar = 0.0;

            //基礎フーチング高さ
            SlabHs = 0.0;

            //基礎フーチング長さ
            SlabX = 0;

            //基礎フーチング幅
            SlabY = 0;

            //基礎反力短期荷重下軸力＋X方向引張り
            BPLLX = new StressSetData();

            //基礎反力短期荷重下軸力＋Y方向引張り
            BPLLY = new StressSetData();

            //基礎反力短期荷重左軸力＋クリップ、X軸
            BPEXL = new StressSetData();

            //基礎反力短期荷重右軸力＋クリップ、X軸
            BPEXR = new StressSetData();

            //基礎反力短期荷重左軸力＋クリップ、Y軸
            BPEYL = new StressSetData();

            //基礎反力短期荷重右軸力＋クリップ、Y軸
            BPEYR = new StressSetData();

            //基礎反力短期荷重左軸力－クリップ、X軸
            BPWXL = new StressSetData();

            //基礎反力短期荷重右軸力－クリップ、X軸
            BPWXR = new StressSetData();

            //基礎反力短期荷重左軸力－クリップ、Y軸
            BPWYL = new StressSetData();

            //基礎反力短期荷重右軸力－クリップ、Y軸
            BPWYR = new StressSetData();

            //基礎反力短期荷重下軸力＋X方向せん断、クリップ、Y軸
            BPLSX = new StressSetData();

            //基礎反力短期荷重下軸力＋Y方向せん断、クリップ、X軸
            BPLSY = new StressSetData();

            //基礎反力終局荷重左軸力＋クリップ、X軸
            BPUXL = new StressSetData();

            //基礎反力終局荷重右軸力＋クリップ、x軸
            BPUXR = new StressSetData();

            //基礎反力終局荷重左軸力＋クリップ、Y軸
            BPUYL = new StressSetData();

            //基礎反力終局荷重右軸力＋クリップ、Y軸
            BPUYR = new StressSetData();

            //X方向ブレース＋クリップ、左、長期
            BrLLX = new List<StressSetData>();

            //Y方向ブレース＋クリップ、左、長期
            BrLLY = new List<StressSetData>();

            //X方向ブレース＋クリップ、左、短期
            BrEXL = new List<StressSetData>();

            //X方向ブレース＋クリップ、右、短期
            BrEXR = new List<StressSetData>();

            //Y方向ブレース＋クリップ、左、短期
            BrEYL = new List<StressSetData>();

            //Y方向ブレース＋クリップ、右、短期
            BrEYR = new List<StressSetData>();

            //X方向ブレースーク、左、短期
            BrWXL = new List<StressSetData>();

            //X方向ブレースーク、右、短期
            BrWXR = new List<StressSetData>();

            //Y方向ブレースーク、左、短期
            BrWYL = new List<StressSetData>();

            //Y方向ブレースーク、右、短期
            BrWYR = new List<StressSetData>();

            //X方向ブレースクリップ、X軸方向、短期
            BrLSX = new List<StressSetData>();

            //Y方向ブレースクリップ、Y軸方向、短期
            BrLSY = new List<StressSetData>();

            //X方向ブレースクリップ、左、終局
            BrUXL = new List<StressSetData>();

            //X方向ブレースクリップ、右、終局
            BrUXR = new List<StressSetData>();

            //Y方向ブレースクリップ、左、終局
            BrUYL = new List<StressSetData>();

            //Y方向ブレースクリップ、右、終局
            BrUYR = new List<StressSetData>();
        }

        /// <summary>初期化</summary>
        public void defaultValue()
        {
            //回転軸
            CaxisX = 0;
            // Unlike the constructor, this reset keeps the existing objects: each reaction set is
            // zeroed through its own defaultValue and each list is emptied. Any outside reference
            // to BPLLX or BrLLX therefore stays linked to this instance and sees the cleared
            // values.
            CaxisY = 0;

            //回転軸コメント
            CommentX = "";
            CommentY = "";

            //柱脚形状名
            Cname = "";
            Cname_BUS = "";

            //柱の材料コンクリート強度
            Mcon = 0.0;

            //コンクリートの基準強度[2016/1/29]
            MconMax = 0.0;

            //認定型式部申請
            McstName = "";

            //認定型式部申請
            McstNameCsv = "";

            //柱脚材料材質の種別（F値）
            McstF = 0.0;

            //柱脚材料寸法
            CSize = "";

            //認定型式部申請
            Ctitle = "";

            //認定型式部申請
            P1 = 0.0;
            P2 = 0.0;
            P3 = 0.0;
            P4 = 0.0;
            P5 = 0.0;

            //柱脚固有名称
            BpName = "";

            //回転半径
            CenterX = 0.0;
            CenterY = 0.0;

            //ベースプレート長さ
            BpLen = 0.0;

            //構造体モルタルフラグ
            Mortar = 0.0;

            //基礎フーチング高さ
            SlabHs = 0.0;

            //基礎フーチング長さ
            SlabX = 0;

            //基礎フーチング幅
            SlabY = 0;

            //基礎反力短期荷重下軸力＋X方向引張り
            BPLLX.defaultValue();

            //基礎反力短期荷重下軸力＋Y方向引張り
            BPLLY.defaultValue();

            //基礎反力短期荷重左軸力＋クリップ、X軸
            BPEXL.defaultValue();

            //基礎反力短期荷重右軸力＋クリップ、X軸
            BPEXR.defaultValue();

            //基礎反力短期荷重左軸力＋クリップ、Y軸
            BPEYL.defaultValue();

            //基礎反力短期荷重右軸力＋クリップ、Y軸
            BPEYR.defaultValue();

            //基礎反力短期荷重左軸力－クリップ、X軸
            BPWXL.defaultValue();

            //基礎反力短期荷重右軸力－クリップ、X軸
            BPWXR.defaultValue();

            //基礎反力短期荷重左軸力－クリップ、Y軸
            BPWYL.defaultValue();

            //基礎反力短期荷重右軸力－クリップ、Y軸
            BPWYR.defaultValue();

            //基礎反力短期荷重下軸力＋X方向せん断、クリップ、Y軸
            BPLSX.defaultValue();

            //基礎反力短期荷重下軸力＋Y方向せん断、クリップ、X軸
            BPLSY.defaultValue();

            //基礎反力終局荷重左軸力＋クリップ、X軸
            BPUXL.defaultValue();

            //基礎反力終局荷重右軸力＋クリップ、x軸
            BPUXR.defaultValue();

            //基礎反力終局荷重左軸力＋クリップ、Y軸
            BPUYL.defaultValue();

            //基礎反力終局荷重右軸力＋クリップ、Y軸
            BPUYR.defaultValue();

            //X方向ブレース＋クリップ、左、長期
            BrLLX.Clear();

            //Y方向ブレース＋クリップ、左、長期
            BrLLY.Clear();

            //X方向ブレース＋クリップ、左、短期
            BrEXL.Clear();

            //X方向ブレース＋クリップ、右、短期
            BrEXR.Clear();

            //Y方向ブレース＋クリップ、左、短期
            BrEYL.Clear();

            //Y方向ブレース＋クリップ、右、短期
            BrEYR.Clear();

            //X方向ブレースーク、左、短期
            BrWXL.Clear();

            //X方向ブレースーク、右、短期
            BrWXR.Clear();

            //Y方向ブレースーク、左、短期
            BrWYL.Clear();

            //Y方向ブレースーク、右、短期
            BrWYR.Clear();

            //X方向ブレースクリップ、X軸方向、短期
            BrLSX.Clear();

            //Y方向ブレースクリップ、Y軸方向、短期
            BrLSY.Clear();

            //X方向ブレースクリップ、左、終局
            BrUXL.Clear();

            //X方向ブレースクリップ、右、終局
            BrUXR.Clear();

            //Y方向ブレースクリップ、左、終局
            BrUYL.Clear();

            //Y方向ブレースクリップ、右、終局
            BrUYR.Clear();
        }

        /// <summary>コピー</summary>
        /// <param name="Bsd"></param>
        public void Copy(BaseStressData Bsd)
        {
            //回転軸
            CaxisX = Bsd.CaxisX;
            // Bsd must be non-null; the first read of Bsd.CaxisX would throw
            // NullReferenceException.
            CaxisY = Bsd.CaxisY;

            //回転軸コメント
            CommentX = Bsd.CommentX;
            CommentY = Bsd.CommentY;

            //柱脚形状名
            Cname = Bsd.Cname;
            Cname_BUS = Bsd.Cname_BUS;

            //柱の材料コンクリート強度
            Mcon = Bsd.Mcon;

            //コンクリートの基準強度[2016/1/29]
            MconMax = Bsd.MconMax;

            //認定型式部申請
            McstName = Bsd.McstName;

            //認定型式部申請
            McstNameCsv = Bsd.McstNameCsv;

            //柱脚材料材質の種別（F値）
            McstF = Bsd.McstF;

            //柱脚材料寸法
            CSize = Bsd.CSize;

            //認定型式部申請
            Ctitle = Bsd.Ctitle;

            //認定型式部申請
            P1 = Bsd.P1;
            P2 = Bsd.P2;
            P3 = Bsd.P3;
            P4 = Bsd.P4;
            P5 = Bsd.P5;

            //柱脚固有名称
            BpName = Bsd.BpName;

            //回転半径
            CenterX = Bsd.CenterX;
            CenterY = Bsd.CenterY;

            //ベースプレート長さ
            BpLen = Bsd.BpLen;

            //構造体モルタルフラグ
            Mortar = Bsd.Mortar;

            //基礎フーチング高さ
            SlabHs = Bsd.SlabHs;

            //基礎フーチング長さ
            SlabX = Bsd.SlabX;

            //基礎フーチング幅
            SlabY = Bsd.SlabY;

            //基礎反力短期荷重下軸力＋X方向引張り
            BPLLX.Copy(Bsd.BPLLX);

            //基礎反力短期荷重下軸力＋Y方向引張り
            BPLLY.Copy(Bsd.BPLLY);

            //基礎反力短期荷重左軸力＋クリップ、X軸
            BPEXL.Copy(Bsd.BPEXL);

            //基礎反力短期荷重右軸力＋クリップ、X軸
            BPEXR.Copy(Bsd.BPEXR);

            //基礎反力短期荷重左軸力＋クリップ、Y軸
            BPEYL.Copy(Bsd.BPEYL);

            //基礎反力短期荷重右軸力＋クリップ、Y軸
            BPEYR.Copy(Bsd.BPEYR);

            //基礎反力短期荷重左軸力－クリップ、X軸
            BPWXL.Copy(Bsd.BPWXL);

            //基礎反力短期荷重右軸力－クリップ、X軸
            BPWXR.Copy(Bsd.BPWXR);

            //基礎反力短期荷重左軸力－クリップ、Y軸
            BPWYL.Copy(Bsd.BPWYL);

            //基礎反力短期荷重右軸力－クリップ、Y軸
            BPWYR.Copy(Bsd.BPWYR);

            //基礎反力短期荷重下軸力＋X方向せん断、クリップ、Y軸
            BPLSX.Copy(Bsd.BPLSX);

            //基礎反力短期荷重下軸力＋Y方向せん断、クリップ、X軸
            BPLSY.Copy(Bsd.BPLSY);

            //基礎反力終局荷重左軸力＋クリップ、X軸
            BPUXL.Copy(Bsd.BPUXL);

            //基礎反力終局荷重右軸力＋クリップ、x軸
            BPUXR.Copy(Bsd.BPUXR);

            //基礎反力終局荷重左軸力＋クリップ、Y軸
            BPUYL.Copy(Bsd.BPUYL);

            //基礎反力終局荷重右軸力＋クリップ、Y軸
            BPUYR.Copy(Bsd.BPUYR);

            //X方向ブレース＋クリップ、左、長期
            BrLLX.Clear();
            // Clear then AddRange makes the list hold the same elements as the source list, in the
            // same order, but the elements are references. Both instances share each
            // StressSetData, so editing an element through either is seen by both, while later
            // adding or removing elements in one list does not affect the other.
            BrLLX.AddRange(Bsd.BrLLX);

            //Y方向ブレース＋クリップ、左、長期
            BrLLY.Clear();
            // The same reference sharing holds for every brace list below. The BP sets above
            // behave differently, because StressSetData.Copy duplicates them field by field.
            BrLLY.AddRange(Bsd.BrLLY);

            //X方向ブレース＋クリップ、左、短期
            BrEXL.Clear();
            BrEXL.AddRange(Bsd.BrEXL);

            //X方向ブレース＋クリップ、右、短期
            BrEXR.Clear();
            BrEXR.AddRange(Bsd.BrEXR);

            //Y方向ブレース＋クリップ、左、短期
            BrEYL.Clear();
            BrEYL.AddRange(Bsd.BrEYL);

            //Y方向ブレース＋クリップ、右、短期
            BrEYR.Clear();
            BrEYR.AddRange(Bsd.BrEYR);

            //X方向ブレースーク、左、短期
            BrWXL.Clear();
            BrWXL.AddRange(Bsd.BrWXL);

            //X方向ブレースーク、右、短期
            BrWXR.Clear();
            BrWXR.AddRange(Bsd.BrWXR);

            //Y方向ブレースーク、左、短期
            BrWYL.Clear();
            BrWYL.AddRange(Bsd.BrWYL);

            //Y方向ブレースーク、右、短期
            BrWYR.Clear();
            BrWYR.AddRange(Bsd.BrWYR);

            //X方向ブレースクリップ、X軸方向、短期
            BrLSX.Clear();
            BrLSX.AddRange(Bsd.BrLSX);

            //Y方向ブレースクリップ、Y軸方向、短期
            BrLSY.Clear();
            BrLSY.AddRange(Bsd.BrLSY);

            //X方向ブレースクリップ、左、終局
            BrUXL.Clear();
            BrUXL.AddRange(Bsd.BrUXL);

            //X方向ブレースクリップ、右、終局
            BrUXR.Clear();
            BrUXR.AddRange(Bsd.BrUXR);

            //Y方向ブレースクリップ、左、終局
            BrUYL.Clear();
            BrUYL.AddRange(Bsd.BrUYL);

            //Y方向ブレースクリップ、右、終局
            BrUYR.Clear();
            BrUYR.AddRange(Bsd.BrUYR);
        }

        /// <summary>
        /// 柱脚応力設定
        /// </summary>
        /// <param name="BsData">柱脚応力データ</param>
        public void SetBaseStressBPdata(BaseStressData BsData)
        {
            // Only the sixteen BP reaction sets are taken, each copied field by field. The scalars
            // and all Br lists keep their current values, and a null source leaves the instance
            // unchanged.
            if (BsData == null) return;
            //基礎反力短期荷重下軸力＋X方向引張り
            BPLLX.Copy(BsData.BPLLX);

            //基礎反力短期荷重下軸力＋Y方向引張り
            BPLLY.Copy(BsData.BPLLY);

            //基礎反力短期荷重左軸力＋クリップ、X軸
            BPEXL.Copy(BsData.BPEXL);

            //基礎反力短期荷重右軸力＋クリップ、X軸
            BPEXR.Copy(BsData.BPEXR);

            //基礎反力短期荷重左軸力＋クリップ、Y軸
            BPEYL.Copy(BsData.BPEYL);

            //基礎反力短期荷重右軸力＋クリップ、Y軸
            BPEYR.Copy(BsData.BPEYR);

            //基礎反力短期荷重左軸力－クリップ、X軸
            BPWXL.Copy(BsData.BPWXL);

            //基礎反力短期荷重右軸力－クリップ、X軸
            BPWXR.Copy(BsData.BPWXR);

            //基礎反力短期荷重左軸力－クリップ、Y軸
            BPWYL.Copy(BsData.BPWYL);

            //基礎反力短期荷重右軸力－クリップ、Y軸
            BPWYR.Copy(BsData.BPWYR);

            //基礎反力短期荷重下軸力＋X方向せん断、クリップ、Y軸
            BPLSX.Copy(BsData.BPLSX);

            //基礎反力短期荷重下軸力＋Y方向せん断、クリップ、X軸
            BPLSY.Copy(BsData.BPLSY);

            //基礎反力終局荷重左軸力＋クリップ、X軸
            BPUXL.Copy(BsData.BPUXL);

            //基礎反力終局荷重右軸力＋クリップ、x軸
            BPUXR.Copy(BsData.BPUXR);

            //基礎反力終局荷重左軸力＋クリップ、Y軸
            BPUYL.Copy(BsData.BPUYL);

            //基礎反力終局荷重右軸力＋クリップ、Y軸
            BPUYR.Copy(BsData.BPUYR);
        }

        /// <summary>
        /// Returns -1 for a null doc and 0 otherwise, including when nothing could be read; only
        /// the sixteen BP sets are restored.
        /// </summary>
        public int readXml(XElement doc)
        {
            if (doc == null) return (-1);
            //StressSetDataタグから呼び出し
            XElement StressSetData = doc.Descendants("StressSetData").FirstOrDefault();
            // With no StressSetData element under doc, nothing changes and 0 is still returned.
            // When there are several, only the first in document order is used.
            if (StressSetData != null)
            {
                // getStressData chooses the axis by whether the tag name contains X: BPLLX reads
                // Ni, Mxi and Qxi, while BPLLY reads Ni, Myi and Qyi. The values of the other axis
                // keep what they held, and a missing child tag leaves the set untouched because
                // its -1 result is ignored.
                BPLLX.getStressData(StressSetData, "BPLLX");
                BPLLY.getStressData(StressSetData, "BPLLY");
                BPEXL.getStressData(StressSetData, "BPEXL");
                BPEXR.getStressData(StressSetData, "BPEXR");
                BPEYL.getStressData(StressSetData, "BPEYL");
                BPEYR.getStressData(StressSetData, "BPEYR");
                BPWXL.getStressData(StressSetData, "BPWXL");
                BPWXR.getStressData(StressSetData, "BPWXR");
                BPWYL.getStressData(StressSetData, "BPWYL");
                BPWYR.getStressData(StressSetData, "BPWYR");
                // BPLSX and BPUXL contain X and take the X attributes; BPEYL, BPWYR and the other
                // Y names contain no X and take the Y attributes.
                BPLSX.getStressData(StressSetData, "BPLSX");
                BPLSY.getStressData(StressSetData, "BPLSY");
                BPUXL.getStressData(StressSetData, "BPUXL");
                BPUXR.getStressData(StressSetData, "BPUXR");
                BPUYL.getStressData(StressSetData, "BPUYL");
                BPUYR.getStressData(StressSetData, "BPUYR");
            }
            return (0);
        }

        /// <summary>
        /// Returns -1 for a null doc without building anything, otherwise 0 after appending the
        /// element.
        /// </summary>
        public int writeXml(XElement doc)
        {
            if (doc == null) return (-1);
            // A new element is built on each call, so writing twice into the same doc leaves two
            // StressSetData elements, of which readXml reads only the first.
            XElement StressSetData = new XElement("StressSetData");
            // setStressData writes Ni plus the two values of the axis named by the tag. Type,
            // Name, Name2, flag and the brace fields are not written, so they do not survive a
            // write followed by a read.
            BPLLX.setStressData(StressSetData, "BPLLX");
            BPLLY.setStressData(StressSetData, "BPLLY");
            BPEXL.setStressData(StressSetData, "BPEXL");
            BPEXR.setStressData(StressSetData, "BPEXR");
            BPEYL.setStressData(StressSetData, "BPEYL");
            BPEYR.setStressData(StressSetData, "BPEYR");
            BPWXL.setStressData(StressSetData, "BPWXL");
            BPWXR.setStressData(StressSetData, "BPWXR");
            BPWYL.setStressData(StressSetData, "BPWYL");
            BPWYR.setStressData(StressSetData, "BPWYR");
            BPLSX.setStressData(StressSetData, "BPLSX");
            BPLSY.setStressData(StressSetData, "BPLSY");
            BPUXL.setStressData(StressSetData, "BPUXL");
            BPUXR.setStressData(StressSetData, "BPUXR");
            BPUYL.setStressData(StressSetData, "BPUYL");
            BPUYR.setStressData(StressSetData, "BPUYR");
            // The element is attached only after all sixteen children are added, and doc receives
            // it as its last child.
            doc.Add(StressSetData);
            return (0);
        }

        #region LOG
        /// <summary>
        /// ログ出力
        /// </summary>
        public void printLog() {
            // Builds the three log sections in a fixed order into a new local StringBuilder: base
            // plate values, then the BP reaction sets, then one line per brace list element.
            StringBuilder strbld = new StringBuilder();
            //柱脚構造材
            logTextBasePlate(strbld);
            //柱脚反力荷重
            logTextStressSet(strbld);
            //ブレース補力材反力荷重
            logTextBraceStressSet(strbld);
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="sb"></param>
        public void printLogStressSet(ref StringBuilder sb) { logTextStressSet(sb); }

        /// <summary>
        /// 柱脚情報
        /// </summary>
        /// <param name="sb"></param>
        private void logTextBasePlate(StringBuilder sb)
        {
            // Each line is a key followed by tab-separated values and CRLF. Numbers are appended
            // with default formatting, so the decimal separator follows the current culture.
            sb.Append("CAXIS").Append("\t").Append(CaxisX).Append("\t").Append(CaxisY).Append("\t").Append(CommentX).Append("\t").Append(CommentY).Append("\r\n");
            sb.Append("CNAME").Append("\t").Append(Cname).Append("\t").Append(Cname_BUS).Append("\r\n");
            sb.Append("MCON").Append("\t").Append(Mcon).Append("\r\n");
            sb.Append("MCONMAX").Append("\t").Append(MconMax).Append("\r\n");
            // The doubled tabs leave empty columns, giving MCST, name, empty, CSV name, empty, F
            // value.
            sb.Append("MCST").Append("\t").Append(McstName).Append("\t").Append("\t").Append(McstNameCsv).Append("\t").Append("\t").Append(McstF).Append("\r\n");
            // Same doubled tab: CSIZE, size, an empty column, then Ctitle.
            sb.Append("CSIZE").Append("\t").Append(CSize).Append("\t").Append("\t").Append(Ctitle).Append("\r\n");
            sb.Append("BPNAME").Append("\t").Append(BpName).Append("\r\n");
            sb.Append("CENTER").Append("\t").Append(CenterX).Append("\t").Append(CenterY).Append("\r\n");
            sb.Append("BPLEN").Append("\t").Append(BpLen).Append("\r\n");
            sb.Append("MORTAR").Append("\t").Append(Mortar).Append("\r\n");

            // These three keys keep the mixed-case field names, unlike the upper-case keys above.
            sb.Append("SlabHs").Append("\t").Append(SlabHs).Append("\r\n");
            sb.Append("SlabX").Append("\t").Append(SlabX).Append("\r\n");
            sb.Append("SlabY").Append("\t").Append(SlabY).Append("\r\n");
        }

        /// <summary>
        /// 柱脚反力
        /// </summary>
        /// <param name="sb"></param>
        private void logTextStressSet(StringBuilder sb)
        {
            //+X方向引張り
            sb.Append("BPLL_X").Append("\t").Append(BPLLX.logText()).Append("\t");

            //+Y方向引張り
            sb.Append("BPLL_Y").Append("\t").Append(BPLLY.logText()).Append("\r\n");

            //クリップ、+-X軸
            logStressSet("BPEXL", BPEXL.logText(), sb);
            // From BPEXL on, each set goes through logStressSet and gets its own line. The BPLL_X
            // and BPLL_Y pair before, and the BPLSX and BPLSY pair below, each share one line,
            // because the first entry of the pair ends in a tab instead of CRLF.
            logStressSet("BPEXR", BPEXR.logText(), sb);
            logStressSet("BPEYL", BPEYL.logText(), sb);
            logStressSet("BPEYR", BPEYR.logText(), sb);

            // The W sets follow the E sets in the same XL, XR, YL, YR order.
            logStressSet("BPWXL", BPWXL.logText(), sb);
            logStressSet("BPWXR", BPWXR.logText(), sb);
            logStressSet("BPWYL", BPWYL.logText(), sb);
            logStressSet("BPWYR", BPWYR.logText(), sb);

            //BPLSX,BPLSY
            sb.Append("BPLSX").Append("\t").Append(BPLSX.logText()).Append("\t");
            // Closes the shared line: BPLSX, five values, BPLSY, five values, then CRLF, for
            // twelve columns in all.
            sb.Append("BPLSY").Append("\t").Append(BPLSY.logText()).Append("\r\n");

            // Ultimate-load sets come last. Each logText gives Ni, Mxi, Qxi, Myi and Qyi, so each
            // of these lines has six columns including the key.
            logStressSet("BPUXL", BPUXL.logText(), sb);
            logStressSet("BPUXR", BPUXR.logText(), sb);
            logStressSet("BPUYL", BPUYL.logText(), sb);
            logStressSet("BPUYR", BPUYR.logText(), sb);
        }

        /// <summary>
        /// ブレース反力
        /// </summary>
        /// <param name="sb"></param>
        private void logTextBraceStressSet(StringBuilder sb)
        {
            // Each list element becomes one line with an upper-case key and the eleven values of
            // logTextBrace. An empty list writes nothing, so a list of three elements gives three
            // BRLLX lines in list order.
            BrLLX.ForEach(b => { logStressSet("BRLLX", b.logTextBrace(), sb); });
            BrLLY.ForEach(b => { logStressSet("BRLLY", b.logTextBrace(), sb); });

            // The short-term lists follow the long-term ones and precede LS and the ultimate-load
            // ones, so the brace section keeps the LL, E, W, LS, U order of the reaction section.
            BrEXL.ForEach(b => { logStressSet("BREXL", b.logTextBrace(), sb); });
            BrEXR.ForEach(b => { logStressSet("BREXR", b.logTextBrace(), sb); });
            BrEYL.ForEach(b => { logStressSet("BREYL", b.logTextBrace(), sb); });
            BrEYR.ForEach(b => { logStressSet("BREYR", b.logTextBrace(), sb); });

            BrWXL.ForEach(b => { logStressSet("BRWXL", b.logTextBrace(), sb); });
            BrWXR.ForEach(b => { logStressSet("BRWXR", b.logTextBrace(), sb); });
            BrWYL.ForEach(b => { logStressSet("BRWYL", b.logTextBrace(), sb); });
            BrWYR.ForEach(b => { logStressSet("BRWYR", b.logTextBrace(), sb); });

            BrLSX.ForEach(b => { logStressSet("BRLSX", b.logTextBrace(), sb); });
            BrLSY.ForEach(b => { logStressSet("BRLSY", b.logTextBrace(), sb); });

            BrUXL.ForEach(b => { logStressSet("BRUXL", b.logTextBrace(), sb); });
            BrUXR.ForEach(b => { logStressSet("BRUXR", b.logTextBrace(), sb); });
            BrUYL.ForEach(b => { logStressSet("BRUYL", b.logTextBrace(), sb); });
            BrUYR.ForEach(b => { logStressSet("BRUYR", b.logTextBrace(), sb); });
        }

        /// <summary>
        /// 力線を生成
        /// </summary>
        /// <param name="StressType">反力項目</param>
        /// <param name="SsData">応力データ</param>
        /// <param name="sb"></param>
        private void logStressSet(string StressType, string SsData, StringBuilder sb)
        {
            // Shared line writer for the reaction and brace sections. SsData is already
            // tab-separated, so this adds only the key, one tab and CRLF.
            sb.Append(StressType).Append("\t").Append(SsData).Append("\r\n");
        }
        #endregion
    }
}
