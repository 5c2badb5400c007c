/*
 * Keeps a TreeView in step with the column data list. Every column is a child of the root node
 * Tv.Nodes[0], which must exist, and each child's Tag holds the entry's Index as an int. Selection
 * finds the child whose Tag matches an Index, resets all children to regular font, and then bolds
 * and scrolls to the match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Linq;

namespace VALVONEX
{
	public class ISDPTreeView
	{
		//treeView表示初期化
		public static int treeNodeLoadSetting(TreeView Tv, ISData Data, int Current)
		{
			if (Data == null) return -1;

			//クリア
			nodeClear(Tv);

			// Only this one entry is added after clearing; if Current matches no Tag, selection
			// falls back to the first child.
			addNode(Tv, Data.Clm, Data.Index);

			//現在データを選択
			selectedNode(Tv, Current);

			//全体を拡げて表示
			Tv.ExpandAll();
			return 0;
		}

		//現在データの列追加
		public static int addTreeNode(TreeView Tv, ISData NewData)
		{
			if (NewData == null) return -1;
			//Treeに追加
			addNode(Tv, NewData.Clm, NewData.Index);
			//NewDataを選択
			selectedNode(Tv, NewData.Index);
			return NewData.Index;
		}

		//現在の列削除
		public static int removeTreeNode(TreeView Tv)
		{
			//削除
			if (Tv.Nodes[0].Nodes.Count < 2) return -1;
			// Picks the preceding neighbour: deleting position 2 selects the node now at 1, and
			// deleting position 0 selects the new first node.
			int beforeIndex = Tv.SelectedNode.Index;
			if (beforeIndex > 0) beforeIndex--;
			Tv.Nodes.Remove(Tv.SelectedNode);

			//現在のカレントインデックスがあふれたら、削除前のになるように
			selectedNode(Tv, (int)Tv.Nodes[0].Nodes[beforeIndex].Tag);
			return 0;
		}

		//取り込んだ複数データの名前を追加
		public static int csvImportToTreeNode(TreeView Tv, List<ISData> DataList)
		{
			if (DataList.Count() < 1) return -1;

			//ツリーへ取り込んだデータ数を追加
			var parent = Tv.Nodes[0];
			// The existing children are replaced entirely by the imported list.
			parent.Nodes.Clear();
			DataList.ForEach(data => addNode(parent, data.Clm, data.Index));
			return DataList.Count();
		}

		//選択データを表示
		public static int selectedNode(TreeView Tv, int Index)
		{
			if (Index < 0) return -1;

			//既定のノード名は先頭ノード
			var RootNode = Tv.Nodes[0];
			// The root needs at least one child here; that child's text is the default when no Tag
			// matches.
			string nodeText = RootNode.Nodes[0].Text;
			int tagIdx = findTagIndex(RootNode, Index, ref nodeText);

			//allフォントスタイルの解除
			allFontStyleRegular(Tv);
			Tv.SelectedNode = RootNode.Nodes[tagIdx];
			selectedNodeFontStyle(Tv.SelectedNode, nodeText, Tv.Font);
			// Returns the child's position, not its Tag.
			return tagIdx;
		}

		//選択列の文字をハイライト表示
		public static int selectedNodeFontStyle(TreeView Tv)
		{
			//allフォントスタイルの解除
			allFontStyleRegular(Tv);

			var node = Tv.SelectedNode;
			string text = Tv.SelectedNode.Text;
			Font font = Tv.Font;
			selectedNodeFontStyle(node, text, font);
			return 0;
		}

		static int selectedNodeFontStyle(TreeNode Tv, string NodeText, Font NodeFont)
		{
			Tv.NodeFont = new Font(NodeFont, FontStyle.Bold);
			Tv.Text = NodeText;
			Tv.EnsureVisible();
			return 0;
		}

		//ノードのタグからカレントノードを決める。
		static int findTagIndex(TreeNode parent, int Index, ref string NodeText)
		{
			if (Index < 0) return -1;

			// With no match, the first child (position 0) is used and NodeText keeps the caller's
			// default.
			int tagIdx = 0;
			foreach (TreeNode node in parent.Nodes)
			{
				// The cast requires every child's Tag to be an int.
				if ((int)node.Tag == Index)
				{
					NodeText = node.Text;
					tagIdx = node.Index;
					break;
				}
			}
			return tagIdx;
		}

		//Treeのの列表示
		static int addNode(TreeView Tv, ColumnDesign Clm, int Index)
		{
			if (Index < 0) return -1;
			var parent = Tv.Nodes[0];
			addNode(parent, Clm, Index);
			return 0;
		}

		static int addNode(TreeNode parent, ColumnDesign Clm, int Index)
		{
			//タグがインデックス
			if (Index < 0) return -1;

			parent.Nodes.Add(Clm.setTreeNodeName());
			int LastIndex = parent.Nodes.Count - 1;
			// The Tag stores the data Index, which can differ from the node's position after
			// deletions.
			parent.Nodes[LastIndex].Tag = Index;//Index番目の列
			return LastIndex;
		}

		//Treeのの列修正
		public static int modifyTreeNode(TreeView Tv, string NodeName)
		{
			// That exact text is rejected and leaves the node unchanged.
			if (NodeName == @"[,]") return -1;
			//現在データを修正
			Tv.SelectedNode.Text = NodeName;
			//可視化位置を決める
			Tv.SelectedNode.EnsureVisible();
			return 0;
		}

		//TreeViewのフォントスタイルをすべて標準にする
		static int allFontStyleRegular(TreeView Tv)
		{
			var parent = Tv.Nodes[0];
			if (parent.Nodes.Count > 0)
			{
				foreach (TreeNode node in parent.Nodes)
				{
					node.NodeFont = new Font(Tv.Font, FontStyle.Regular);
				} 
			}
			return 0;
		}

		static int nodeClear(TreeView Tv)
		{
			var parent = Tv.Nodes[0];
			if (parent.Nodes.Count > 0)
			{
				parent.Nodes.Clear();
			}
			return 0;
		}

		public static int nodeCount(TreeView Tv)
		{
			var parent = Tv.Nodes[0];
			return parent.Nodes.Count;
		}

		public static IEnumerable<string> getTreeItems(TreeView Tv)
		{
			var tOuptu = Tv.Nodes[0];
			foreach (TreeNode cOutput in tOuptu.Nodes)
			{
				// Yields tab-separated text, Tag and position lazily, one line per column node.
				string nodeText = cOutput.Text + "\t" + cOutput.Tag + "\t" + cOutput.Index;
				yield return nodeText;
			}
		}
	}
}
