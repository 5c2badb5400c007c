/*
 * Form logic for saving all entries to XML, picking entries to print, moving values between
 * controls and data, opening setting dialogs, adding and removing columns, and setting the window
 * title. Deleting a column only clears IsSaveflag and keeps the entry in IsDataList, so list
 * positions never shift. selectOutput reads each tree node's Tag as a position in that list, and
 * new entries get the last Index plus one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;

namespace VALVONEX
{
	public partial class ISDPForm : Form
	{
		/// <summary>
		/// Returns −1 when the list is empty, when either writer fails, or when an exception is
		/// raised; otherwise it returns the count from setISDataToXml. The finally block restores
		/// the cursor even on the early returns.
		/// </summary>
		int WriteXml(string XmlPath)
		{
			this.Cursor = Cursors.WaitCursor;
			int count = 0;
			try
			{
				if (IsDataList.Count < 1) return -1;
				XElement xml = new XElement("TelriLixData");
				XAttribute ver = new XAttribute("ver", 4.0f.ToString("f1"));
				xml.Add(ver);
				// Common settings go into the root element before the per-entry data.
				if (Common.writeXml(xml) < 0) return -1;
				count = setISDataToXml(xml);
				if(count < 0 ) return -1;
				xml.Save(XmlPath);
			}
			catch (Exception ex)
			{
				showMessage.Exception(ex);
				count = -1;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			return count;
		}

		int writeUserConfigXml(bool Modify)
		{
			if (!Modify) return -1;
			UserConfig.writeConfigXml(Common);
			return 0;
		}

		int selectOutput(ref List<ISData> PrintList)
		{
			//ビュー全体
			var root = treeView1.Nodes[0];

			//すべて処理フラグの立っているものを処理
			if (!treeView1.CheckBoxes)
			{
				// With checkboxes hidden, this replaces the list with every saved entry and
				// returns −1 rather than a count; the print callers ignore the return value and
				// use PrintList.
				PrintList = IsDataList.Where(d => d.IsSaveflag).ToList();
				return -1;
			}

			//チェックの付いているデータのみ出力
			foreach (TreeNode Cnode in root.Nodes)
			{
				if (Cnode.Checked)
				{
					PrintList.Add(IsDataList.ElementAt((int)Cnode.Tag));
				}
			}
			//印刷対象数
			return PrintList.Count();
		}

		bool IsPrintData(List<ISData> PrintList)
		{
			// Checked entries that were soft-deleted or have an empty BpName are dropped here, so
			// nothing printable means the warning dialog.
			var list = PrintList.Where(d => d.IsSaveflag).Where(dd => dd.Clm.BpName != "");
			if (list.Count() < 1)
			{
				showMessage.Dialog(showMessage.ToStringExt(appText.NotSelect));
				return false;
			}
			return true;
		}

		int printPreview()
		{
			List<ISData> PrintList = new List<ISData>();
			selectOutput(ref PrintList);
			if (!IsPrintData(PrintList)) return -1;
			try
			{
				GraphPrint Gp = new GraphPrint();
				Gp.PrintPreview(Common, PrintList, false);
			}
			catch (Exception ex)
			{
				showMessage.Exception(ex);
			}
			// The count is returned even if printing threw, because the exception is only shown.
			return PrintList.Count();
		}

		int print()
		{
			List<ISData> PrintList = new List<ISData>();
			selectOutput(ref PrintList);
			if (!IsPrintData(PrintList)) return -1;
			try
			{
				GraphPrint Gp = new GraphPrint();
				Gp.Printing(Common, PrintList, false);
			}
			catch (Exception ex)
			{
				showMessage.Exception(ex);
			}
			return PrintList.Count();
		}

		int SetData2View()
		{
			ISDataToBindingSource();
			setCommonView();
			setRadioToViewStyle();
			selectUStressOrHinge();
			selectHasBrace();
			setCFTtoView();
			// Each select result gates the next fill: column type, then steel F, then size, then
			// TelriLix. A negative result stops the later lists from being repopulated.
			if (selectColumnType() >= 0) setColumnTypeSteelF();
			if (selectColumnTypeSteelF() >= 0) setColumnSize();
			if (selectColumnSize() >= 0) setTelriLixSelect();
			selectTelriLixItem();

			setCheckedSlabRadio();
			updateQuerkraftParam(null);
			setSlabToView();
			recalculateRefresh();
			return 0;
		}

		int SetView2Data()
		{
			getCommonView();
			getViewStyle();
			getColumnType();
			getColumnTypeSteelF();
			getColumnSize();
			getTelriLixItem();
			updateQuerkraftParam(null);
			ISDataToBindingSource();
			return 0;
		}

		int showDialogPluralSlabs()
		{
			using (PluralSlabs df = new PluralSlabs(IsDataList))
			{
				df.ShowDialog();
			}
			// Slab values may have been edited in the dialog, so results are recalculated
			// afterwards.
			recalculateRefresh();
			return 0;
		}

		int showDialogTelriLixBind()
		{
			if (!HasTelriLix())
			{
				showMessage.Dialog(showMessage.ToStringExt(appText.NotSelect));
				return -1;
			}
			TelriLixBind df = new TelriLixBind(IsDataList, Common);
			df.ShowDialog();
			df.Dispose();
			return 0;
		}

		int showDialogViewSetting()
		{
			ViewSetting df = new ViewSetting(Common);
			df.ShowDialog();
			// The user config is written only when the dialog reports a change.
			writeUserConfigXml(df.modify);
			df.Dispose();
			return 0;
		}

		int showDialogCalcSetting()
		{
			CalcSetting df = new CalcSetting(Common);
			df.ShowDialog();
			writeUserConfigXml(df.modify);
			df.Dispose();
			//再計算
			recalculateAllList();
			return 0;
		}

		int showDialogDBSetting()
		{
			DBSetting df = new DBSetting();
			df.ShowDialog();
			df.Dispose();
			return 0;
		}

		int showDialogVersion()
		{
			Version df = new Version();
			df.ShowDialog();
			df.Dispose();
			return 0;
		}

		int columnAdd()
		{
			// A column without a TelriLix selection cannot be duplicated.
			if (IsData.Clm.IsNotSelectTelriLix())
			{
				showMessage.Dialog(showMessage.ToStringExt(appText.NotSelect));
				return -1;
			}
			//データに列追加
			ISData BindData = dataListAddData();
			//ツリービューに列追加
			ISDPTreeView.addTreeNode(treeView1, BindData);
			return 0;
		}

		int columnDelete()
		{
			//先頭の列削除は禁止
			if (ISDPTreeView.nodeCount(treeView1) < 2) return -1;
			//データから列削除
			IsData.IsSaveflag = false;
			//ツリービューから列削除
			ISDPTreeView.removeTreeNode(treeView1);
			return 0;
		}

		//ISベースが選択されているデータがあるか
		bool HasTelriLix()
		{
			// True when any entry, including a soft-deleted one, has a TelriLix selection.
			var d = IsDataList.FirstOrDefault(b => !b.Clm.IsNotSelectTelriLix());
			if (d == null) return false;
			return true;
		}

		//リストの位置を変えない
		ISData dataListAddData()
		{
			//リストが空なら、現在ののデータを返す
			if (IsDataList.Count() < 1) return IsData;

			//最後のデータに追加
			var listLast = IsDataList.LastOrDefault();
			// The last entry counts even if soft-deleted, so an Index is never reused; for
			// example, last Index 3 gives the new entry 4, copied from the current data.
			int listLastIndex = listLast.Index;
			int NewTreeIndex = listLastIndex + 1;//最後+1
			var newData = new ISData();
			//現在のデータで初期化
			newData.Copy(IsData);
			newData.Index = NewTreeIndex;
			IsDataList.Add(newData);
			return newData;
		}

		int dataListBeforeIndex()
		{
			//リストが空なら0を返す
			if (IsDataList.Count() < 1) return 0;

			//カレントより前のデータを検索
			int i = IsDataList.IndexOf(IsData);
			// If IsData is not in the list, IndexOf gives −1 and Take yields nothing, so 0 is
			// returned; 0 is also the result when no earlier entry is saved.
			var beforIsData = IsDataList.Take(i);
			int index = 0;
			//降順
			foreach (var d in beforIsData.Reverse())
			{
				if (d.IsSaveflag)
				{
					index = d.Index;
					break;
				}
			}
			return index;
		}

		void keypressChar(object o, KeyPressEventArgs e)
		{
			// Only digits, backspace, '.' and '-' reach the text box; every other key is
			// swallowed.
			if (e.KeyChar < '0' || e.KeyChar > '9')
				if (e.KeyChar != (char)Keys.Back)
					if (e.KeyChar != '.')
						if (e.KeyChar != '-')
							e.Handled = true;
		}

		int setApplicationTitlle(string FilePath)
		{
			ISBapp.FileName = Path.GetFileNameWithoutExtension(FilePath);
			// An empty or null path leaves only the base title.
			if (string.IsNullOrEmpty(ISBapp.FileName))
			{
				this.Text = "ISベース検討プログラム";
				return 0;
			}

			this.Text = "ISベース検討プログラム - " + ISBapp.FileName;
			return 0;
		}

		string getFileName()
		{
			string s = ISBapp.FileName;
			// Falls back to the current window title when no file name is set.
			if (string.IsNullOrEmpty(s)) return this.Text;
			return s;
		}
	}
}
