/*
 * Keeps a TreeView in step with the data list. The root node Nodes[0] holds one child per column,
 * and each child's Tag stores that item's Index as an int. Add, remove, reload and select helpers
 * find nodes through the Tag, and selecting a node resets every child's font to regular before
 * making the chosen one bold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace VALVONEX
{
    public class ISDPTreeView
    {
        /// <summary>
        /// Replaces all children with a single node for Data before selecting Current.
        /// </summary>
        public static int treeNodeLoadSetting(TreeView Tv, ISData Data, int Current)//treeViewにノードを作成
        {
            if (Data == null) { return -1; }

            nodeClear(Tv);//TreeViewをクリア
            addNode(Tv, Data.Clm, Data.Index);//選択データをNodeに追加
            selectedNode(Tv, Current);
            Tv.ExpandAll();//treeviewを展開する
            return 0;
        }

        public static int addTreeNode(TreeView Tv, ISData NewData)//treeViewにノードを追加
        {
            if (NewData == null) { return -1; }
            addNode(Tv, NewData.Clm, NewData.Index);//選択データをNodeに追加
            selectedNode(Tv, NewData.Index);
           
            return NewData.Index;
        }

        public static int removeTreeNode(TreeView Tv)
        {
            if (Tv.Nodes[0].Nodes.Count < 2) { return -1; }//列が１つの場合は削除しない

            // Selects the previous sibling after removal, or the new first node when the first was
            // removed. Removing position 2 of 3 selects position 1, and removing position 0
            // selects the former position 1. SelectedNode must be a child of the root.
            int nowSelectedIndex = Tv.SelectedNode.Index;
            if (nowSelectedIndex > 0) { nowSelectedIndex--; }

            Tv.SelectedNode.Remove();

            selectedNode(Tv, (int)Tv.Nodes[0].Nodes[nowSelectedIndex].Tag);
            return 0;
        }

        /// <summary>
        /// Rebuilds the children from the list without selecting any node. An empty list leaves the
        /// tree untouched and returns -1.
        /// </summary>
        public static int csvImportToTreeNode(TreeView Tv, List<ISData> DataList)//csvインポートした時の再描画
        {
            if (DataList.Count() < 1) { return -1; }

            TreeNode parent = Tv.Nodes[0];
            parent.Nodes.Clear();
            DataList.ForEach(data => 
            {
                addNode(parent, data.Clm, data.Index); 
            });
            return DataList.Count();
        }

        /// <summary>
        /// Index is a Tag value, not a position. An unmatched Index falls back to position 0 with
        /// the first node's text, and the root needs at least one child.
        /// </summary>
        public static int selectedNode(TreeView Tv, int Index)
        {
            if (Index < 0) { return -1; }
            TreeNode parent = Tv.Nodes[0];
            string NodeText = parent.Nodes[0].Text;
            int i = findTagIndex(parent, Index, ref NodeText);

            allFontStyleRegular(Tv);
            Tv.SelectedNode = parent.Nodes[i];
            selectedNodeFontStyle(Tv.SelectedNode, NodeText, Tv.Font);
            return i;
        }

        public static int selectedNodeFontStyle(TreeView Tv)//左スパン・中スパン・右スパンが見やすいようにしている
        {
            allFontStyleRegular(Tv);

            var node = Tv.SelectedNode;
            string NodeText = Tv.SelectedNode.Text;
            Font font1 = Tv.Font;
            selectedNodeFontStyle(node, NodeText, font1);

            return 0;
        }

        private static int selectedNodeFontStyle(TreeNode Tv, string NodeText, Font NodeFont)
        {
            Tv.NodeFont = new Font(NodeFont, FontStyle.Bold);
            Tv.Text = NodeText;
            Tv.EnsureVisible();
            return 0;
        }

        private static int findTagIndex(TreeNode parent, int Index, ref string NodeText)
        {
            if (Index < 0) { return -1; }
            int i = 0;
            foreach (TreeNode n in parent.Nodes)
            {
                // Tag must hold a boxed int; a null or other-typed Tag throws on the cast.
                if ((int)n.Tag == Index)
                {
                    NodeText = n.Text;
                    i = n.Index;
                    break;
                }
            }
            return i;
        }

        private static int addNode(TreeView Tv, ColumnDesign Clm, int Index)
        {
            if (Index < 0) { return -1; }
            TreeNode parent = Tv.Nodes[0];
            addNode(parent, Clm, Index);
            return 0;
        }

        private static int addNode(TreeNode parent, ColumnDesign Clm, int Index)
        {
            if (Index < 0) { return -1; }

            // The node text comes from the column data. The Tag is set after adding, so the new
            // node's position is Count − 1.
            parent.Nodes.Add(Clm.setTreeNodeName());//列タイプを追加
            int n = parent.Nodes.Count - 1;

            parent.Nodes[n].Tag = Index;
            return n;
        }

        public static int modifyTreeNode(TreeView Tv, string NodeName)
        {
            // The literal "[,]" leaves the text unchanged and returns -1.
            if (NodeName == "[,]") { return -1; }
            Tv.SelectedNode.Text = NodeName;
            Tv.SelectedNode.EnsureVisible();
            return 0;
        }

        private static int allFontStyleRegular(TreeView Tv)
        {
            TreeNode parent = Tv.Nodes[0];
            if (parent.Nodes.Count > 0)
            {
                foreach (TreeNode n in parent.Nodes)
                { n.NodeFont = new Font(Tv.Font, FontStyle.Regular); }
            }
            return 0;
        }

        private static int nodeClear(TreeView Tv)
        {
            TreeNode parent = Tv.Nodes[0];
            if (parent.Nodes.Count > 0) { parent.Nodes.Clear(); }
            return 0;
        }

        public static int nodeCount(TreeView Tv) { return Tv.Nodes[0].Nodes.Count; }

        /// <summary>
        /// Lazily yields the text, Tag and position of each child, tab-separated; a null Tag gives
        /// an empty middle field.
        /// </summary>
        public static IEnumerable<string> getTreeItems(TreeView Tv)
        {
            TreeNode parent = Tv.Nodes[0];
            foreach (TreeNode n in parent.Nodes)
            {
                string s = n.Text + "\t" + n.Tag?.ToString() + "\t" + n.Index.ToString();
                yield return s;
            }
        }

    }
}
