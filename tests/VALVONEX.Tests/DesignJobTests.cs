/*
 * UI tests for the main design form, each starting from a fresh main form or from the sample
 * project. Four helpers drive it. Open loads the project. Type sets a text box and calls its Leave
 * handler by reflection, because setting Text alone does not raise Leave. Edit commits a grid cell
 * through the editing control. Nodes returns the tree's column nodes. The tests set controls the
 * way a user would, then check the form's private ISData, stress lists, tree and grids.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VALVONEX.Tests
{
	/// <summary>
	/// 柱の追加・削除・移動・名称、柱仕様の選択と計算、床版、ブレース、応力編集、グラフ
	/// </summary>
	public class DesignJobTests
	{
		/// <summary>
		/// The sample project holds three columns, shown in the tree as C1[X1,Y1] to C3[X3,Y1].
		/// </summary>
		static ISDPForm Open()
		{
			ISDPForm f = Ui.Main();
			Ui.Call(f, "ReadXml", Path.Combine(Ui.Dir, "data", "project.xml"));
			return f;
		}

		/// <summary>
		/// The handler name is built as the box name plus "_Leave", so every box passed here needs
		/// such a method.
		/// </summary>
		static void Type(ISDPForm f, string box, string text)
		{
			TextBox t = Ui.Get<TextBox>(f, box);
			t.Text = text;
			Ui.Call(f, box + "_Leave", t, EventArgs.Empty);
		}

		/// <summary>
		/// EditingControl exists only after BeginEdit. DoEvents lets queued messages run before the
		/// caller asserts.
		/// </summary>
		static void Edit(ISDPForm f, string grid, int col, int row, string text)
		{
			DataGridView g = Ui.Get<DataGridView>(f, grid);
			g.CurrentCell = g[col, row];
			g.BeginEdit(true);
			g.EditingControl.Text = text;
			g.EndEdit();
			Application.DoEvents();
		}

		/// <summary>
		/// Nodes[0] is the root, and its children are the kept columns in order.
		/// </summary>
		static TreeNodeCollection Nodes(ISDPForm f)
		{
			return Ui.Get<TreeView>(f, "treeView1").Nodes[0].Nodes;
		}

		/// <summary>
		/// Covers hinge and column-type choices down to the base code. Every case must give six OK
		/// stress rows and four brace shear rows. The Y curve has points only for type 2 and above,
		/// and exceeds the X curve only for type 3.
		/// </summary>
		[Theory]
		[InlineData(0, 0, "BCP235", "□-200x200x9", "SP20")]
		[InlineData(1, 0, "BCP235", "□-200x200x9", "SH20")]
		[InlineData(0, 1, "STK400", "φ216.3x8.2", "CP21")]
		[InlineData(0, 2, "SS400", "H-300x150x6.5x9", "HP30")]
		[InlineData(0, 3, "SS400", "H-300x150x6.5x9", "HP30")]
		public void ChoosingTheBaseDesignsTheColumn(int hinge, int type, string grade, string size, string bp)
		{
			using (ISDPForm f = Ui.Main()) {
				Ui.Get<ComboBox>(f, "comboBox_hinge").SelectedIndex = hinge;
				Ui.Get<ComboBox>(f, "comboBox_Ctype").SelectedIndex = type;
				Ui.Get<ComboBox>(f, "comboBox_SteelF").SelectedItem = "235";
				Ui.Get<ComboBox>(f, "comboBox_McstName").SelectedItem = grade;
				Ui.Get<ComboBox>(f, "comboBox_CSize").SelectedItem = size;
				Ui.Get<ComboBox>(f, "comboBox_TelriLix").SelectedItem = bp;
				ISData d = Ui.Get<ISData>(f, "IsData");
				Assert.Equal(bp, d.BpDB.code);
				Assert.Equal(6, Ui.Get<List<BsStress>>(f, "BsStressList").Count(s => s.Flag == "OK"));
				Assert.Equal(4, Ui.Get<List<BsQstress>>(f, "BraceQStressList").Count);
				// DefaultIfEmpty turns an empty Y curve into 0 instead of letting Max throw. For
				// type 0 or 1, y is therefore 0 and both checks expect false.
				float x = d.BpCurveLX.Max(p => p.x), y = d.BpCurveLY.Select(p => p.x).DefaultIfEmpty().Max();
				Assert.Equal(type >= 2, y > 0);
				Assert.Equal(type == 3, y > x);
			}
		}

		/// <summary>
		/// Editing the moment cell of the first design row to 25 keeps it OK, while 500 turns it NG
		/// and paints the flag cell red. A route change through the common dialog must still leave
		/// three design rows.
		/// </summary>
		[Fact]
		public void EditedDesignStressRecalculatesToNGAndSurvivesARouteChange()
		{
			using (ISDPForm f = Open()) {
				ISData d = Ui.Get<ISData>(f, "IsData");
				Edit(f, "dataGridView_Design", 2, 0, "25");
				Assert.Equal(25, d.DStress[0].Mxi);
				Assert.Equal("OK", Ui.Get<List<BsStress>>(f, "BsStressList")[0].Flag);
				Edit(f, "dataGridView_Design", 2, 0, "500");
				Assert.Equal("NG", Ui.Get<List<BsStress>>(f, "BsStressList")[0].Flag);
				Assert.Equal(Color.Red, Ui.Get<DataGridView>(f, "dataGridView_Stress")[5, 0].Style.ForeColor);
				Ui.Get<Button>(f, "button_Common").PerformClick();
				Ui.Get<RadioButton>(f, "radioButton_Route1").Checked = true;
				Ui.Get<Button>(f, "button_CommonOK").PerformClick();
				Assert.Equal(3, Ui.Get<DataGridView>(f, "dataGridView_Design").Rows.Count);
			}
		}

		/// <summary>
		/// Adding with the second column selected appends a separate copy as the fourth entry, with
		/// the same section and base. The delete then removes that copy, returns the tree to three
		/// names and keeps the shown column equal to the entry indexed by the selected node's Tag.
		/// </summary>
		[Fact]
		public void AddedColumnIsACopyAndDeletingShowsTheSelectedColumn()
		{
			using (ISDPForm f = Open()) {
				Ui.Get<TreeView>(f, "treeView1").SelectedNode = Nodes(f)[1];
				Ui.Get<ToolStripMenuItem>(f, "toolStripMenuItem_ColumnAdd").PerformClick();
				List<ISData> list = Ui.Get<List<ISData>>(f, "IsDataList");
				Assert.Equal(4, Nodes(f).Count);
				Assert.NotSame(list[1], list[3]);
				Assert.Equal("φ216.3x8.2CP21", list[3].Clm.Ctitle + list[3].Clm.BpName);
				Ui.Get<Button>(f, "button_ColumnDelete").PerformClick();
				Assert.Equal(new[] { "C1[X1,Y1]", "C2[X2,Y1]", "C3[X3,Y1]" }, Nodes(f).Cast<TreeNode>().Select(n => n.Text));
				Assert.False(list[3].IsSaveflag);
				Assert.Same(list[(int)Ui.Get<TreeView>(f, "treeView1").SelectedNode.Tag], Ui.Get<ISData>(f, "IsData"));
			}
		}

		/// <summary>
		/// With the root selected, delete must leave all three columns kept.
		/// </summary>
		[Fact]
		public void DeletingWithTheRootSelectedRemovesNoColumn()
		{
			using (ISDPForm f = Open()) {
				TreeView tv = Ui.Get<TreeView>(f, "treeView1");
				tv.SelectedNode = tv.Nodes[0];
				Ui.Get<Button>(f, "button_ColumnDelete").PerformClick();
				Assert.Equal(3, Nodes(f).Count);
				Assert.All(Ui.Get<List<ISData>>(f, "IsDataList"), d => Assert.True(d.IsSaveflag));
			}
		}

		/// <summary>
		/// Mcon typed for the second column must not leak into the others. The list reads 21, 30,
		/// 21 after switching columns back and forth.
		/// </summary>
		[Fact]
		public void EachColumnKeepsItsOwnData()
		{
			using (ISDPForm f = Open()) {
				TreeView tv = Ui.Get<TreeView>(f, "treeView1");
				tv.SelectedNode = Nodes(f)[1];
				Type(f, "textBox_Mcon", "30");
				tv.SelectedNode = Nodes(f)[2];
				Assert.Equal("21", Ui.Get<TextBox>(f, "textBox_Mcon").Text);
				Assert.Equal("HP30", Ui.Get<ComboBox>(f, "comboBox_TelriLix").Text);
				tv.SelectedNode = Nodes(f)[1];
				Assert.Equal("30", Ui.Get<TextBox>(f, "textBox_Mcon").Text);
				Assert.Equal("φ216.3x8.2", Ui.Get<ComboBox>(f, "comboBox_CSize").Text);
				Assert.Equal(new double[] { 21, 30, 21 }, Ui.Get<List<ISData>>(f, "IsDataList").Select(d => d.Clm.Mcon));
			}
		}

		/// <summary>
		/// The node text is built as name[X axis,Y axis] and changes only after button_ClmAxis is
		/// pressed.
		/// </summary>
		[Fact]
		public void RenamedColumnAndAxesShowInTheTree()
		{
			using (ISDPForm f = Ui.Main()) {
				Ui.Get<TextBox>(f, "textBoxSteelName").Text = "C9";
				Ui.Get<TextBox>(f, "textBox_Xaxis").Text = "X5";
				Ui.Get<Button>(f, "button_ClmAxis").PerformClick();
				Assert.Equal("C9[X5,Y1]", Nodes(f)[0].Text);
				Assert.Equal("C9", Ui.Get<ISData>(f, "IsData").Clm.Cname);
			}
		}

		/// <summary>
		/// Turning on CFT and raising its Fc must raise the capacity curves by the infilled
		/// concrete alone, and raising Mcon must raise the base curve. For example, D = 182 gives
		/// 182²·10/1000 ≈ 331.2 kN long term and 182³·30/8/1e6 ≈ 22.6 kN·m ultimate, each within
		/// its tolerance.
		/// </summary>
		[Fact]
		public void CftAndConcreteFcRecalculate()
		{
			using (ISDPForm f = Open()) {
				ISData d = Ui.Get<ISData>(f, "IsData");
				float bp = d.BpCurveLX.Max(p => p.x);
				float steelN = d.CnCurveLX.Max(p => p.y), steelM = d.CnCurveUX.Max(p => p.x);
				Ui.Get<CheckBox>(f, "checkBox_CFT").Checked = true;
				float cn = d.CnCurveLX.Max(p => p.y);
				Type(f, "textBox_FcCFT", "30");
				Assert.True(d.Clm.IsCFTSq);
				Assert.True(d.CnCurveLX.Max(p => p.y) > cn);
				// 充填コンクリートは内法 D-2t：長期 (D-2t)²·Fc/3、終局曲げ (D-2t)³·Fc/8
				double D = d.StDB.Sq.Dx - 2 * d.StDB.Sq.t;
				Assert.InRange(d.CnCurveLX.Max(p => p.y) - steelN, D * D * 10 / 1000 - 1, D * D * 10 / 1000 + 1);
				Assert.InRange(d.CnCurveUX.Max(p => p.x) - steelM, D * D * D * 30 / 8 / 1e6 - 0.5, D * D * D * 30 / 8 / 1e6 + 0.5);
				Type(f, "textBox_Mcon", "36");
				Assert.Equal(36, d.Clm.Mcon);
				Assert.True(d.BpCurveLX.Max(p => p.x) > bp);
			}
		}

		/// <summary>
		/// Setting the slab direction raises Qu, and a slab Fc of 30 raises it further. Typing an
		/// hs of 90 must bring Qu back exactly to its value before the slab was set. A mortar of 99
		/// is clamped to 50, with one message naming the range 30～50.
		/// </summary>
		[Fact]
		public void SlabDirectionHsAndMortarReachTheShearCheck()
		{
			using (Ui.AnswerMessages())
			using (ISDPForm f = Open()) {
				ISData d = Ui.Get<ISData>(f, "IsData");
				double qu = d.UStress[0].Qu;
				Ui.Get<RadioButton>(f, "radioButton_xy5").PerformClick();
				Ui.Get<Button>(f, "button_SlabXYOK").PerformClick();
				Assert.Equal("正負方向考慮", Ui.Get<Label>(f, "label_SlabX").Text);
				double slab = d.UStress[0].Qu;
				Assert.True(slab > qu);
				Type(f, "textBox_SlabFc", "30");
				Assert.True(d.UStress[0].Qu > slab);
				Type(f, "textBox_hs", "90");
				Assert.Equal(qu, d.UStress[0].Qu);
				// Clearing the messages here means only the mortar message is counted.
				Ui.Messages.Clear();
				Type(f, "textBox_mortar", "99");
				Assert.Equal(50, d.Clm.Mortar);
				Assert.Equal("50", Ui.Get<TextBox>(f, "textBox_mortar").Text);
				Assert.Single(Ui.Messages, m => m.Contains("30～50"));
			}
		}

		/// <summary>
		/// After cancelling the direction dialog and reloading the column by switching away and
		/// back, slabXY must stay None and Qu must be unchanged.
		/// </summary>
		[Fact]
		public void SlabDirectionCancelKeepsTheColumnsSlab()
		{
			using (ISDPForm f = Open()) {
				ISData d = Ui.Get<ISData>(f, "IsData");
				double qu = d.UStress[0].Qu;
				Ui.Get<RadioButton>(f, "radioButton_xy5").PerformClick();
				Ui.Get<Button>(f, "button_SlabXYCancell").PerformClick();
				Ui.Get<TreeView>(f, "treeView1").SelectedNode = Nodes(f)[1];
				Ui.Get<TreeView>(f, "treeView1").SelectedNode = Nodes(f)[0];
				Assert.Equal(SlabRC.None, d.Clm.slabXY);
				Assert.Equal(qu, d.UStress[0].Qu);
			}
		}

		/// <summary>
		/// On the H column, a brace set with L1 300, a 45° angle and h 100 must give a positive
		/// delta. A brace axial force of 200 must then raise the first design Ni.
		/// </summary>
		[Fact]
		public void BraceGeometryAndStressesOnAnHColumn()
		{
			using (ISDPForm f = Open()) {
				Ui.Get<TreeView>(f, "treeView1").SelectedNode = Nodes(f)[2];
				Ui.Get<CheckBox>(f, "checkBox_Brace").Checked = true;
				// The handler is called directly, with column 5 and row 0, because a grid cell has
				// no PerformClick.
				Ui.Call(f, "dataGridView_SetBrace_CellContentClick", Ui.Get<DataGridView>(f, "dataGridView_SetBrace"), new DataGridViewCellEventArgs(5, 0));
				Ui.Get<TextBox>(f, "textBox_L1").Text = "300";
				Ui.Get<TextBox>(f, "textBox_Thv").Text = "45";
				Ui.Get<TextBox>(f, "textBox_h").Text = "100";
				Ui.Get<Button>(f, "button_BraceOK").PerformClick();
				ISData d = Ui.Get<ISData>(f, "IsData");
				Assert.True(d.HasBrace);
				Assert.Equal(45, d.BrDataXR.thetaV);
				Assert.True(d.BrDataXR.delta > 0);
				double n = d.DStress[0].Ni;
				Edit(f, "dataGridView_BraceStress", 1, 0, "200");
				Assert.Equal(200, d.BrDataXR.brLLX.Ni);
				Assert.True(d.DStress[0].Ni > n);
			}
		}

		/// <summary>
		/// Both the X/Y choice and the U-curve display are kept in GraphDraw's static fields.
		/// Unchecking U also turns the box gray.
		/// </summary>
		[Fact]
		public void ChartDirectionAndCurveSwitches()
		{
			using (ISDPForm f = Open()) {
				Ui.Get<Button>(f, "button_Ycurve").PerformClick();
				Assert.Equal("Y", GraphDraw.SetArea);
				CheckBox u = Ui.Get<CheckBox>(f, "checkBox_U");
				u.Checked = false;
				Assert.False(GraphDraw.IsDispU);
				Assert.Equal(Color.Gray, u.BackColor);
				Ui.Get<Button>(f, "button_Xcurve").PerformClick();
				Assert.Equal("X", GraphDraw.SetArea);
			}
		}
	}
}
