/*
 * Holds one column's design inputs (names, grid axes, steel type and grade, concrete strengths,
 * base plate and slab settings) and moves them between a CSV stress record, a report XML and
 * display text. Values arrive either through fromCsvImport, which starts from defaultValue and
 * overlays the BaseStressData fields, or through readXml, which reads back the first Column and
 * TelriLix elements of the kind writeXml produces. The slabXY bit set is the shared state behind
 * the slab logic: getSlabXY builds it from numeric CSV codes or from enum names in XML, setSlabXY
 * turns it into display text, and both considerSlabHs overloads use it to decide whether slab
 * strength counts for a load case.
 */
using System;
using System.Xml.Linq;

namespace VALVONEX
{
	/// <summary>
	/// ColumnDesign:柱データ
	/// </summary>
	public class ColumnDesign
	{
		/// <summary>
		/// 下柱柱(CSVに入力される柱の呼称)（絶対）
		/// </summary>
		public string	Cname				{ get; set; }
		/// <summary>
		/// 通り芯X方向
		/// </summary>
		public string	CommentX			{ get; set; }
		/// <summary>
		/// 通り芯Y方向
		/// </summary>
		public string CommentY				{ get; set; }
		/// <summary>
		/// 柱コンクリート断面図
		/// </summary>
		public Column	SteelType;
		/// <summary>
		/// 柱コンクリートのコンクリート強度
		/// </summary>
		public double		Mcon			{ get; set; }
		//CFT用コンクリート強度
		public double		MconCFT			{ get; set; }
		/// <summary>
		/// Written by the constructor, readXml (attribute cft) and Copy; defaultValue does not
		/// touch it, so fromCsvImport keeps whatever value it already had.
		/// </summary>
		public bool			IsCFTSq;
		/// <summary>
		/// 柱鉄骨材質（入力されるが規格値）
		/// </summary>
		public string		McstName;
		/// <summary>
		/// 鉄骨材料強度
		/// </summary>
		public double		McstF;
		/// <summary>
		/// 鉄骨コラム名「CX-1」などのタイトル
		/// </summary>
		public string		Ctitle;
		/// <summary>
		/// ベース名
		/// </summary>
		public string		BpName;

		/// <summary>
		/// ベースの回転中心X座標。この回転は座標系自体の回転ならぬ、ベース形状の回転をいう
		/// </summary>
		public double		CenterX;

		/// <summary>
		/// ベースの回転中心Y座標。この回転は座標系自体の回転ならぬ、ベース形状の回転をいう
		/// </summary>
		public double		CenterY;

		/// <summary>
		/// ベース回転角1
		/// </summary>
		public double		BpLen;

		/// <summary>
		/// 柱のスラブ設定Ｘ軸
		/// </summary>
		public SlabRC		slabXY;

		/// <summary>
		/// スラブせん断耐力計算で使用するスラブ厚
		/// </summary>
		public double		SlabHs			{ get; set; }

		/// <summary>
		/// スラブせん断耐力で使用する床のコンクリート強度Fc
		/// </summary>
		public double		SlabFc			{ get; set; }

		/// <summary>
		/// スラブ施工時の敷きモルタル厚ｍｍ
		/// </summary>
		public double		Mortar			{ get; set; }
		
		#region 
		//----------------//
		//----- 処理 -----//
		//----------------//

		/// <summary>
		/// 初期化
		/// </summary>
		public ColumnDesign()
		{
			// Strings start empty, not null, because IsHingeFromCsvImport calls Contains on BpName
			// and a null would throw; numbers start at zero and slab consideration at None.
			Cname		= "";
			CommentX	= "";
			CommentY	= "";
			IsCFTSq		= false;			
			SteelType	= Column.Sq;
			Mcon		= 0;
			MconCFT		= 0;
			McstName	= "";
			McstF		= 0;
			Ctitle		= "";
			BpName		= "";
			CenterX		= 0;
			CenterY		= 0;
			BpLen			= 0;
			slabXY		= SlabRC.None;
			SlabHs		= 0;
			SlabFc		= 0;
			Mortar		= 0;
		}

		/// <summary>
		/// Base values for a CSV import; unlike the constructor it does not reset IsCFTSq.
		/// </summary>
		public void defaultValue()
		{
			Cname		= "C1";
			CommentX	= "X1";
			CommentY	= "Y1";
			SteelType	= Column.Sq;
			Mcon		= 21d;
			MconCFT		= 0;
			McstName	= "";
			McstF		= 0;
			Ctitle		= "";
			BpName		= "";
			CenterX		= 0;
			CenterY		= 0;
			BpLen			= 0;
			slabXY		= SlabRC.None;
			SlabHs		= 150d;
			SlabFc		= 21d;
			Mortar		= 30;
		}

		/// <summary>
		/// このインスタンスにデータをコピー
		/// </summary>
		public void	Copy(ColumnDesign Cd)
		{
			// Copies every field, IsCFTSq included, so the instance matches Cd field for field; Cd
			// must not be null.
			Cname		= Cd.Cname;
			CommentX	= Cd.CommentX;
			CommentY	= Cd.CommentY;
			SteelType	= Cd.SteelType;
			Mcon		= Cd.Mcon;
			MconCFT		= Cd.MconCFT;
			IsCFTSq		= Cd.IsCFTSq;
			McstName	= Cd.McstName;
			McstF		= Cd.McstF;
			Ctitle		= Cd.Ctitle;
			BpName		= Cd.BpName;
			CenterX		= Cd.CenterX;
			CenterY		= Cd.CenterY;
			BpLen		= Cd.BpLen;
			slabXY		= Cd.slabXY;
			SlabHs		= Cd.SlabHs;
			SlabFc		= Cd.SlabFc;
			Mortar		= Cd.Mortar;
		}
		
		/// <summary>
		/// 柱リストがスラブ強度の入っていないCSVインポートの場合に処理する
		/// </summary>
		public void	fromCsvImport(BaseStressData BsData)
		{
			// Defaults go first so fields the CSV record does not supply, such as SlabFc (21) and
			// MconCFT (0), still hold defined values.
			defaultValue();			//規定値で初期化とする

			CommentX	= BsData.CommentX;
			CommentY	= BsData.CommentY;
			Cname		= BsData.Cname;
			Mcon		= BsData.Mcon;
			McstName	= BsData.McstNameCsv;
			McstF		= BsData.McstF;
			Ctitle		= BsData.Ctitle;
			SteelType	= ISBapp.getColumn(BsData.CSize);
			BpName		= BsData.BpName;
			CenterX		= BsData.CenterX;
			CenterY		= BsData.CenterY;
			BpLen		= BsData.BpLen;
			// A zero or negative CSV value means not given: Mortar 0 becomes 30 and SlabHs 0
			// becomes 150, the same values defaultValue uses.
			Mortar		= (BsData.Mortar > 0) ? BsData.Mortar : 30;
			SlabHs		= (BsData.SlabHs > 0) ? BsData.SlabHs : 150;
			this.getSlabXY(BsData.SlabX, BsData.SlabY);
		}

		public bool	IsHingeFromCsvImport()
		{
			// Substring test, case-sensitive, anywhere in the base name; for example a BpName of
			// "XSH-2" gives true.
			if (BpName.Contains("SH") || BpName.Contains("SHU") || 
                BpName.Contains("CH") || BpName.Contains("HH"))
			{
				return true;
			}
			return false;
		}

		public bool	HasCnameComment(BaseStressData BsData)
		{
			// All three of CommentX, CommentY and Cname must be exactly equal to the record's
			// values.
			if (CommentX == BsData.CommentX && 	CommentY == BsData.CommentY && 	Cname == BsData.Cname)
			{
				return true;
			}
			return false;	
		}

		/// <summary>
		/// 計算書XMLを読み込む
		/// </summary>
		public int	readXml(XElement doc)
		{
			// Returns -1 for a null element and 0 otherwise; a missing Column or TelriLix element
			// is not an error and just leaves those fields as they were.
			if (doc == null)
			{
				return -1;
			}
			XElement	el;
			
			//Column
			el				= System.Linq.Enumerable.FirstOrDefault(doc.Descendants("Column"));
			if (el != null)
			{
				Ctitle		= el.Value;
				Cname		= Utl.getAttribute(el, "name");
				CommentX	= Utl.getAttribute(el, "axisx");
				CommentY	= Utl.getAttribute(el, "axisy");
				// The type attribute is the index writeXml stores via getColumnToIndex, mapped
				// back to a Column value by ISBapp.getColumn.
				int		Type	= Utl.TryConvertToInt32(Utl.getAttribute(el, "type"));
				SteelType	= ISBapp.getColumn(Type);
				McstName	= Utl.getAttribute(el, "mcstn");
				McstF		= Utl.TryConvertToDouble(Utl.getAttribute(el, "mcstf"));
				IsCFTSq		= Utl.ConvertInt32ToBoolean(Utl.getAttribute(el, "cft"));
				MconCFT		= Utl.TryConvertToDouble(Utl.getAttribute(el, "cftfc"));
			}
			
			//Base
			el				= System.Linq.Enumerable.FirstOrDefault(doc.Descendants("TelriLix"));
			if (el != null)
			{
				// The element text is the base name; the slab text goes through getSlabXY(string).
				BpName		= el.Value;
				Mcon		= Utl.TryConvertToDouble(Utl.getAttribute(el, "mcon"));
				SlabHs		= Utl.TryConvertToDouble(Utl.getAttribute(el, "hs"));
				Mortar		= Utl.TryConvertToDouble(Utl.getAttribute(el, "mortar"));
				string slabText		= Utl.getAttribute(el, "slabXY");	//<---この引数refにすると様式がくるう
				getSlabXY(slabText);															//"PlusX | None"
				SlabFc		= Utl.TryConvertToDouble(Utl.getAttribute(el, "slabfc"));
			}
			return 0;			
		}
		
		/// <summary>
		/// 計算書XMLを書き出す
		/// </summary>
		public int	writeXml(XElement doc)
		{
			// Appends one Column and one TelriLix element; calling it twice on the same doc adds a
			// second pair that readXml would not read back.
			if (doc == null)
			{
				return -1;
			}			
			XElement	el;
			
			//Column
			el				= new XElement("Column", Ctitle);
			el.SetAttributeValue("name", Cname);
			el.SetAttributeValue("axisx", CommentX);
			el.SetAttributeValue("axisy", CommentY);
			el.SetAttributeValue("type", ISBapp.getColumnToIndex(SteelType));
			el.SetAttributeValue("mcstn", McstName);
			el.SetAttributeValue("mcstf", McstF);
			el.SetAttributeValue("cft", Utl.ConvertBooleanToInt32Text(IsCFTSq));
			el.SetAttributeValue("cftfc", MconCFT);
			doc.Add(el);
			
			//Base
			el				= new XElement("TelriLix", BpName);
			el.SetAttributeValue("mcon", Mcon);
			el.SetAttributeValue("hs", SlabHs);
			el.SetAttributeValue("mortar", Mortar);
			// Stored as the enum's text form, which getSlabXY(string) parses by searching for each
			// member name.
			el.SetAttributeValue("slabXY", slabXY);
			el.SetAttributeValue("slabfc", SlabFc);
			doc.Add(el);
			
			return 0;			
		}

		/// <summary>
		/// スラブ考慮軸の文字列を設定する
		/// </summary>
		/// <param name="SlabX">スラブＸの文字列</param>
		/// <param name="SlabY">スラブＹの文字列</param>
		public int setSlabXY(ref string SlabX, ref string SlabY)
		{
			// Returns 0 when slab is not considered (both strings set) and 1 otherwise; an axis
			// with neither of its flags leaves its ref string as the caller passed it.
			if (slabXY.HasFlag(SlabRC.None))
			{
				SlabX = SlabY = "考慮しない";
				return 0;
			}
			// The two-flag test comes first because HasFlag with a combined value is true only
			// when both bits are set, while the single-flag tests would also match that case.
			if (slabXY.HasFlag(SlabRC.PlusX | SlabRC.MinusX))
			{
				SlabX = "正負方向考慮";
			}
			else if (slabXY.HasFlag(SlabRC.PlusX))
			{
				SlabX = "正方向考慮";
			}
			else if (slabXY.HasFlag(SlabRC.MinusX))
			{
				SlabX = "負方向考慮";
			}
			
			if (slabXY.HasFlag(SlabRC.PlusY | SlabRC.MinusY))
			{
				SlabY = "正負方向考慮";
			}
			else if (slabXY.HasFlag(SlabRC.PlusY))
			{
				SlabY = "正方向考慮";
			}
			else if (slabXY.HasFlag(SlabRC.MinusY))
			{
				SlabY = "負方向考慮";
			}
			return 1;
		}
		
		/// <summary>
		/// 文字列からスラブ考慮軸を設定（考慮しない、正方向、負方向、両方向）
		/// </summary>
		/// <param name="Slab">スラブ軸の文字列</param>
		private int getSlabXY(string Slab)
		{
			// Clears the bits covered by SlabRC.All, then rebuilds from the text; text containing
			// "None" wins and adds no direction bits. Example: "PlusX, MinusY" sets PlusX and
			// MinusY.
			slabXY &= ~SlabRC.All;
			if (Slab.Contains(SlabRC.None.ToString()))
			{
				slabXY |= SlabRC.None;
				return 0;
			}
			if (Slab.Contains(SlabRC.PlusX.ToString()))
				slabXY |= SlabRC.PlusX;
			if (Slab.Contains(SlabRC.MinusX.ToString()))
				slabXY |= SlabRC.MinusX;
			if (Slab.Contains(SlabRC.PlusY.ToString()))
				slabXY |= SlabRC.PlusY;
			if (Slab.Contains(SlabRC.MinusY.ToString()))
				slabXY |= SlabRC.MinusY;
			return 1;
		}
		
		/// <summary>
		/// 柱のスラブ入力を考慮対象に設定する。
		/// </summary>
		private int getSlabXY(int SlabX, int SlabY)
		{
			// CSV codes per axis: 0 none, 1 positive, 10 negative, 11 both. A 0 on either axis
			// sets None for the whole column, and any other unknown code adds no bit. Example:
			// SlabX 11, SlabY 1 gives PlusX | MinusX | PlusY.
			slabXY &= ~SlabRC.All;
			if (SlabX == 0 || SlabY == 0)
			{
				slabXY |= SlabRC.None;
				return 0;
			}
			
			switch(SlabX)
			{
				case 1:  slabXY |= SlabRC.PlusX;					break;
				case 10: slabXY |= SlabRC.MinusX;					break;
				case 11: slabXY |= (SlabRC.PlusX | SlabRC.MinusX);	break;
			}
			switch(SlabY)
			{
				case 1:  slabXY |= SlabRC.PlusY;					break;
				case 10: slabXY |= SlabRC.MinusY;					break;
				case 11: slabXY |= (SlabRC.PlusY | SlabRC.MinusY);	break;
			}
			return 1;
		}

		/// <summary>
		/// 指定柱スラブ方向応力の場合その強度を考慮に入れるかの判定処理
		/// </summary>
		/// <param name="CaseName"></param>
		/// <param name="Q"></param>
		/// <returns></returns>
		public bool	considerSlabHs(string CaseName, double Q)
		{
			Log.checkSlabHs(slabXY, CaseName);
			if (slabXY.HasFlag(SlabRC.None))
				return false;

			// For an X case both X flags always count; a single flag counts only when the sign of
			// Q matches, so PlusX with Q 5 gives true and with Q -5 or 0 false. With no X flag
			// set, the Y test still runs for a name that also contains Y.
			if (CaseName.Contains("X"))
			{
				if (slabXY.HasFlag(SlabRC.PlusX | SlabRC.MinusX))
				{
					return true;
				}
				else if (slabXY.HasFlag(SlabRC.PlusX))
				{
					if (Q > 0)
						return true;
					else
						return false;
				}
				else if (slabXY.HasFlag(SlabRC.MinusX))
				{
					if (Q < 0)
						return true;
					else
						return false;
				}
			}
			if (CaseName.Contains("Y"))
			{
				if (slabXY.HasFlag(SlabRC.PlusY | SlabRC.MinusY))
				{
					return true;
				}
				else if (slabXY.HasFlag(SlabRC.PlusY))
				{
					if (Q > 0)
						return true;
					else
						return false;
				}
				else if (slabXY.HasFlag(SlabRC.MinusY))
				{
					if (Q < 0)
						return true;
					else
						return false;
				}
			}
			return false;
		}
		public bool	considerSlabHs(string CaseName)
		{
			Log.checkSlabHs(slabXY, CaseName);
			if (slabXY.HasFlag(SlabRC.None))
				return false;

			// Same flags, but direction comes from the case name: PlusX needs "X左", MinusX needs
			// "X右". An X case always returns inside this block, and a name with neither X nor Y
			// gives true.
			if (CaseName.Contains("X"))
			{
				if (slabXY.HasFlag(SlabRC.PlusX | SlabRC.MinusX))
				{
					return true;
				}
				else if (slabXY.HasFlag(SlabRC.PlusX))
				{
					if (CaseName.Contains("X左"))
						return true;
					else
						return false;
				}
				else if (slabXY.HasFlag(SlabRC.MinusX))
				{
					if (CaseName.Contains("X右"))
						return true;
					else
						return false;
				}
				return false;
			}
			if (CaseName.Contains("Y"))
			{
				if (slabXY.HasFlag(SlabRC.PlusY | SlabRC.MinusY))
				{
					return true;
				}
				else if (slabXY.HasFlag(SlabRC.PlusY))
				{
					if (CaseName.Contains("Y左"))
						return true;
					else
						return false;
				}
				else if (slabXY.HasFlag(SlabRC.MinusY))
				{
					if (CaseName.Contains("Y右"))
						return true;
					else
						return false;
				}
				return false;
			}			
			return true;
		}

		public bool	MatchConsiderSlab(InputPluralSlabs ps)
		{
			if (Cname != ps.cname)
				return false;
			// Axis text is CommentX, full-width colon, CommentY, e.g. "X1：Y1"; name and axis must
			// both match exactly.
			if (CommentX + "：" + CommentY != ps.axis)
				return false;
			return true;
		}

		/// <summary>
		/// モルタル厚の入力が30～50mmの範囲にあるか確認し、範囲外なら範囲の端に戻す
		/// </summary>
		public bool	IsMortarRange(ref string MortarH)
		{
			// Checks the text only; this local hides the Mortar property, which is not changed.
			// Example: "25" becomes "30" and "60" becomes "50", both returning false; "40" stays
			// and returns true.
			double Mortar = Utl.TryConvertToDouble(MortarH);
			if (Mortar < 30)
			{
				MortarH = "30";
				return false;
			}
			if (50 < Mortar)
			{
				MortarH = "50";
				return false;
			}
			return true;
		}

		public string setTreeNodeName()
		{
			// Label such as C1[X1,Y1]; printSteelData reuses it.
			return (Cname + "[" + CommentX + "," + CommentY + "]");
		}		

		public bool IsNotSelectTelriLix()
		{
			// True when no base has been chosen, i.e. BpName is null or empty.
			return (string.IsNullOrEmpty(BpName));
		}

		/// <summary>
		/// 柱の鋼材情報を表示用文字列にする
		/// </summary>
		public string printSteelData(appText Title)
		{
			return (Title.ToStringExt() + "：" + setTreeNodeName() + " " + McstName + " " + Ctitle + " " + BpName);
		}

		#endregion
	}
}
