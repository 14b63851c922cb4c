// Stand-in for the DotNetBar tree (DevComponents.AdvTree.AdvTree, Node, Cell, ColumnHeader,
// NodeConnector). Built on a plain WinForms ListView in Details view: each node is one row, its
// Text in the first column and its cells in the columns after it; child nodes follow their parent,
// indented. A column whose Width.Absolute is 0 is hidden (the program reads 0 as "switched off"),
// and a column whose width is never set stays at 0.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public class Cell
    {
        public Cell(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
    }

    public class ColumnWidth
    {
        private readonly ColumnHeader owner;
        private int iAbsolute;

        internal ColumnWidth(ColumnHeader owner)
        {
            this.owner = owner;
        }

        public int Absolute
        {
            get { return iAbsolute; }
            set { iAbsolute = value; owner.Header.Width = value; }
        }
    }

    public class ColumnHeader
    {
        internal readonly System.Windows.Forms.ColumnHeader Header = new System.Windows.Forms.ColumnHeader { Width = 0 };

        public ColumnHeader()
        {
            Width = new ColumnWidth(this);
        }

        public string Name
        {
            get { return Header.Name; }
            set { Header.Name = value; }
        }

        public string Text
        {
            get { return Header.Text; }
            set { Header.Text = value; }
        }

        public ColumnWidth Width { get; }
    }

    public class ColumnHeaderCollection : Collection<ColumnHeader>
    {
        private readonly AdvTree owner;

        internal ColumnHeaderCollection(AdvTree owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, ColumnHeader item)
        {
            base.InsertItem(index, item);
            owner.ListColumns.Insert(index, item.Header);
        }
    }

    /// <summary>Draws the lines between nodes in the maker's tree; here it only holds its colour.</summary>
    public class NodeConnector
    {
        public Color LineColor { get; set; }
    }

    public class CellCollection : Collection<Cell>
    {
        internal Node Owner;

        protected override void InsertItem(int index, Cell item)
        {
            base.InsertItem(index, item);
            Owner?.Changed();
        }
    }

    /// <summary>The nodes of a tree or of a parent node.</summary>
    public class NodeCollection : Collection<Node>
    {
        internal AdvTree Tree;
        internal Node Parent;

        public void AddRange(Node[] nodes)
        {
            foreach (Node node in nodes)
            {
                Items.Add(node);
                node.ParentCollection = this;
            }
            Changed();
        }

        protected override void InsertItem(int index, Node item)
        {
            base.InsertItem(index, item);
            item.ParentCollection = this;
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].ParentCollection = null;
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            foreach (Node node in this)
            {
                node.ParentCollection = null;
            }
            base.ClearItems();
            Changed();
        }

        internal void Changed()
        {
            if (Tree != null)
            {
                Tree.Changed();
            }
            else
            {
                Parent?.Changed();
            }
        }
    }

    public class Node
    {
        internal NodeCollection ParentCollection;

        public Node()
        {
            Cells = new CellCollection { Owner = this };
            Nodes = new NodeCollection { Parent = this };
        }

        private string sText;

        public string Text
        {
            get { return sText; }
            set { sText = value; Changed(); }
        }

        public object Tag { get; set; }

        public CellCollection Cells { get; }

        public NodeCollection Nodes { get; }

        /// <summary>Takes the node out of the tree or parent node that holds it.</summary>
        public void Remove()
        {
            ParentCollection?.Remove(this);
        }

        internal void Changed()
        {
            ParentCollection?.Changed();
        }
    }

    public class AdvTree : ListView, ISupportInitialize
    {
        private bool bDirty;
        private bool bInInit;

        public AdvTree()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            Columns = new DevComponents.AdvTree.ColumnHeaderCollection(this);
            Nodes = new NodeCollection { Tree = this };
        }

        internal ListView.ColumnHeaderCollection ListColumns => base.Columns;

        // Named in full: inside a ListView the short name means ListView's own collection.
        public new DevComponents.AdvTree.ColumnHeaderCollection Columns { get; }

        public NodeCollection Nodes { get; }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        private ElementStyle nodeStyle;

        /// <summary>Style of the node rows; its TextColor colours their text.</summary>
        public ElementStyle NodeStyle
        {
            get { return nodeStyle; }
            set { nodeStyle = value; Changed(); }
        }

        public Collection<ElementStyle> Styles { get; } = new Collection<ElementStyle>();

        public NodeConnector NodesConnector { get; set; }

        /// <summary>Lets the user edit the node text in place.</summary>
        public bool CellEdit
        {
            get { return LabelEdit; }
            set { LabelEdit = value; }
        }

        public bool DragDropEnabled { get; set; }

        public string PathSeparator { get; set; }

        /// <summary>The node of the selected row, or null.</summary>
        public Node SelectedNode
        {
            get { return SelectedItems.Count > 0 ? SelectedItems[0].Tag as Node : null; }
        }

        public void BeginInit()
        {
            bInInit = true;
        }

        public void EndInit()
        {
            bInInit = false;
            Changed();
        }

        /// <summary>Marks the rows out of date; they are rebuilt once on the UI thread.</summary>
        internal void Changed()
        {
            if (bDirty || bInInit)
            {
                return;
            }
            bDirty = true;
            if (IsHandleCreated)
            {
                BeginInvoke((Action)RebuildRows);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (bDirty)
            {
                RebuildRows();
            }
        }

        protected override void OnAfterLabelEdit(LabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            if (!e.CancelEdit && e.Label != null && Items[e.Item].Tag is Node node)
            {
                e.CancelEdit = true;
                node.Text = e.Label.TrimStart();
            }
        }

        private void RebuildRows()
        {
            bDirty = false;
            List<ListViewItem> lstRows = new List<ListViewItem>();
            foreach (Node node in Nodes)
            {
                AddRows(lstRows, node, 0);
            }
            BeginUpdate();
            Items.Clear();
            Items.AddRange(lstRows.ToArray());
            EndUpdate();
        }

        private void AddRows(List<ListViewItem> lstRows, Node node, int iDepth)
        {
            ListViewItem item = new ListViewItem(new string(' ', iDepth * 4) + node.Text) { Tag = node };
            if (nodeStyle != null && !nodeStyle.TextColor.IsEmpty)
            {
                item.ForeColor = nodeStyle.TextColor;
            }
            foreach (Cell cell in node.Cells)
            {
                item.SubItems.Add(cell.Text);
            }
            lstRows.Add(item);
            foreach (Node child in node.Nodes)
            {
                AddRows(lstRows, child, iDepth + 1);
            }
        }
    }
}
