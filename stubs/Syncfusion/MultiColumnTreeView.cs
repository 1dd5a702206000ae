// Stand-in for the Syncfusion Essential Studio MultiColumnTreeView (a paid UI library that no
// registry here serves), written from the program's callers (FormDbcLibrary, FormDbcToBus,
// FormJ1939, FormCANBus, FormFilters, OscilloscopeSetup). A Windows Forms TreeView does the work;
// a header strip shows the columns and each row draws its sub-items under them. The tree has a
// Root node (Level 0) whose children are the top-level nodes (Level 1, Parent is Root). A node
// whose Visible is false stays in its parent's Nodes but is not shown. Selection is single, plus
// Ctrl+click to add nodes to SelectedNodes; dragging raises ItemDrag with the dragged nodes as a
// TreeNodeAdv[]. The appearance-only properties are plain properties.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    /// <summary>
    /// Each TreeNodeAdv wraps a Windows Forms TreeNode whose Tag points back to it, so selection,
    /// drag and hit tests on the inner TreeView map back to the wrapper. Adding, removing or hiding
    /// a node mirrors the change into the inner nodes; a node shown again goes back in at its
    /// position among its shown siblings. Column and sub-item edits invalidate the header and rows,
    /// and Tree_DrawNode lays out the cells from the visible column widths.
    /// </summary>
    public enum FilterLevel
    {
        Extended
    }

    public enum TreeSelectionMode
    {
        MultiSelectAll
    }

    public enum MultiColumnVisualStyle
    {
        Metro,
        VS2005
    }

    public class TreeNodeAdvStyleInfo
    {
        public int CheckBoxTickThickness { get; set; }

        public Color CheckColor { get; set; }

        public Color DisabledCheckColor { get; set; }

        public Color DisabledOptionButtonColor { get; set; }

        public Color HoverCheckColor { get; set; }

        public Color HoverOptionButtonColor { get; set; }

        public bool InteractiveCheckBox { get; set; }

        public Color IntermediateCheckColor { get; set; }

        public Color IntermediateDisabledCheckColor { get; set; }

        public Color IntermediateHoverCheckColor { get; set; }

        public int NoChildrenImgIndex { get; set; }

        public Color OptionButtonColor { get; set; }

        public Color SelectedOptionButtonColor { get; set; }

        public bool ShowPlusMinus { get; set; }
    }

    public class TreeNodeAdvSubItemStyleInfo
    {
    }

    public class TreeColumnAdvStyleInfo
    {
        public Border3DStyle Border3DStyle { get; set; }

        public Border3DSide BorderSides { get; set; }

        public ButtonBorderStyle BorderSingle { get; set; }

        public BorderStyle BorderStyle { get; set; }

        public Color HighlightBorderColor { get; set; }

        public StringAlignment HorizontalAlignment { get; set; }
    }

    public class StyleNamePair
    {
        public StyleNamePair(string name, object style)
        {
            Name = name;
            Style = style;
        }

        public string Name { get; }

        public object Style { get; }
    }

    public class StyleNamePairCollection : Collection<StyleNamePair>
    {
        public void AddRange(StyleNamePair[] pairs)
        {
            foreach (StyleNamePair pair in pairs)
                Add(pair);
        }
    }

    public class TreeColumnAdvThemeStyle
    {
        public Color BorderColor { get; set; }

        public BorderStyle BorderStyle { get; set; }
    }

    public class TreeNodeAdvThemeStyle
    {
        public Color CheckBoxBorderColor { get; set; }

        public int CheckBoxTickThickness { get; set; }

        public Color CheckColor { get; set; }

        public Color DisabledCheckColor { get; set; }

        public Color DisabledOptionButtonColor { get; set; }

        public bool EnabledButtons { get; set; }

        public Color HoverCheckColor { get; set; }

        public Color HoverOptionButtonColor { get; set; }

        public Color IntermediateCheckColor { get; set; }

        public Color IntermediateDisabledCheckColor { get; set; }

        public Color IntermediateHoverCheckColor { get; set; }

        public Color OptionButtonColor { get; set; }

        public Color SelectedOptionButtonColor { get; set; }
    }

    public class MultiColumnTreeViewThemeStyle
    {
        public TreeColumnAdvThemeStyle TreeColumnAdvStyle { get; } = new TreeColumnAdvThemeStyle();

        public TreeNodeAdvThemeStyle TreeNodeAdvStyle { get; } = new TreeNodeAdvThemeStyle();
    }

    /// <summary>
    /// The help-text and tool-tip labels of the tree; kept as settings, not shown.
    /// </summary>
    public class TreeTextLabel : Label
    {
        public string BaseThemeName { get; set; }
    }

    public class TreeColumnAdv
    {
        string text = "";
        int width = 100;
        bool visible = true;

        internal MultiColumnTreeView Owner { get; set; }

        public Border3DStyle Border3DStyle { get; set; }

        public Border3DSide BorderSides { get; set; }

        public ButtonBorderStyle BorderSingle { get; set; }

        public BorderStyle BorderStyle { get; set; }

        public Font Font { get; set; }

        public Color HighlightBorderColor { get; set; }

        public bool Highlighted { get; set; }

        public StringAlignment HorizontalAlignment { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Owner?.RefreshColumns(); }
        }

        public int Width
        {
            get { return width; }
            set { width = Math.Max(0, value); Owner?.RefreshColumns(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Owner?.RefreshColumns(); }
        }
    }

    public class TreeColumnAdvCollection : Collection<TreeColumnAdv>
    {
        readonly MultiColumnTreeView owner;

        internal TreeColumnAdvCollection(MultiColumnTreeView owner)
        {
            this.owner = owner;
        }

        public void AddRange(TreeColumnAdv[] columns)
        {
            foreach (TreeColumnAdv column in columns)
                Add(column);
        }

        protected override void InsertItem(int index, TreeColumnAdv item)
        {
            item.Owner = owner;
            base.InsertItem(index, item);
            owner.RefreshColumns();
        }

        protected override void SetItem(int index, TreeColumnAdv item)
        {
            item.Owner = owner;
            base.SetItem(index, item);
            owner.RefreshColumns();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            owner.RefreshColumns();
        }

        protected override void ClearItems()
        {
            foreach (TreeColumnAdv column in this)
                column.Owner = null;
            base.ClearItems();
            owner.RefreshColumns();
        }
    }

    /// <summary>
    /// The text of a node in the column after the tree column (SubItems[0] is column 1).
    /// </summary>
    public class TreeNodeAdvSubItem
    {
        string text = "";

        internal TreeNodeAdv Owner { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Owner?.TreeView?.InnerTree.Invalidate(); }
        }
    }

    public class TreeNodeAdvSubItemCollection : Collection<TreeNodeAdvSubItem>
    {
        readonly TreeNodeAdv owner;

        internal TreeNodeAdvSubItemCollection(TreeNodeAdv owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, TreeNodeAdvSubItem item)
        {
            item.Owner = owner;
            base.InsertItem(index, item);
            owner.TreeView?.InnerTree.Invalidate();
        }

        protected override void SetItem(int index, TreeNodeAdvSubItem item)
        {
            item.Owner = owner;
            base.SetItem(index, item);
            owner.TreeView?.InnerTree.Invalidate();
        }
    }

    public class TreeNodeAdvCollection : IEnumerable<TreeNodeAdv>
    {
        readonly TreeNodeAdv owner;
        readonly List<TreeNodeAdv> items = new List<TreeNodeAdv>();

        internal TreeNodeAdvCollection(TreeNodeAdv owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public TreeNodeAdv this[int index]
        {
            get { return items[index]; }
        }

        public TreeNodeAdv Add(string text)
        {
            TreeNodeAdv node = new TreeNodeAdv(text);
            Add(node);
            return node;
        }

        /// <summary>
        /// Appends the node; a node that has a parent is moved from there.
        /// </summary>
        public void Add(TreeNodeAdv node)
        {
            node.Parent?.Nodes.Remove(node);
            items.Add(node);
            node.SetParent(owner);
            if (node.Visible)
                owner.InnerNodes.Add(node.InnerNode);
        }

        public void Remove(TreeNodeAdv node)
        {
            if (!items.Remove(node))
                return;

            node.SetParent(null);
            node.DetachInner();
        }

        public void Clear()
        {
            foreach (TreeNodeAdv node in items)
                node.SetParent(null);
            items.Clear();
            owner.InnerNodes.Clear();
        }

        public IEnumerator<TreeNodeAdv> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }

        /// <summary>
        /// Position of the node among its shown siblings.
        /// </summary>
        internal int ShownIndexOf(TreeNodeAdv node)
        {
            return items.TakeWhile(n => n != node).Count(n => n.Visible);
        }
    }

    public class TreeNodeAdv
    {
        readonly TreeNode inner = new TreeNode();
        readonly MultiColumnTreeView owner;
        TreeNodeAdv parent;
        bool visible = true;
        int[] leftImageIndices = new int[0];

        internal TreeNodeAdv(string text)
        {
            inner.Text = text ?? "";
            inner.Tag = this;
            Nodes = new TreeNodeAdvCollection(this);
            SubItems = new TreeNodeAdvSubItemCollection(this);
        }

        /// <summary>
        /// The root node of a tree: its children are the tree's top-level nodes.
        /// </summary>
        internal TreeNodeAdv(MultiColumnTreeView owner)
            : this("")
        {
            this.owner = owner;
        }

        internal TreeNode InnerNode
        {
            get { return inner; }
        }

        internal TreeNodeCollection InnerNodes
        {
            get { return owner != null ? owner.InnerTree.Nodes : inner.Nodes; }
        }

        public string Text
        {
            get { return inner.Text; }
            set { inner.Text = value ?? ""; }
        }

        public object TagObject { get; set; }

        public TreeNodeAdvCollection Nodes { get; }

        public TreeNodeAdvSubItemCollection SubItems { get; }

        /// <summary>
        /// The parent node; for a top-level node this is the tree's Root. Null for the Root and
        /// for a node that is in no collection.
        /// </summary>
        public TreeNodeAdv Parent
        {
            get { return parent; }
        }

        /// <summary>
        /// 0 for the Root, 1 for top-level nodes, 2 for their children and so on.
        /// </summary>
        public int Level
        {
            get { return parent == null ? 0 : parent.Level + 1; }
        }

        /// <summary>
        /// The tree that holds the node, or null.
        /// </summary>
        public MultiColumnTreeView TreeView
        {
            get
            {
                TreeNodeAdv node = this;
                while (node.parent != null)
                    node = node.parent;
                return node.owner;
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                    return;

                visible = value;
                if (parent == null)
                    return;

                if (value)
                    parent.InnerNodes.Insert(parent.Nodes.ShownIndexOf(this), inner);
                else
                    DetachInner();
            }
        }

        /// <summary>
        /// Indexes into the tree's LeftImageList; the first one is shown before the text.
        /// </summary>
        public int[] LeftImageIndices
        {
            get { return leftImageIndices; }
            set
            {
                leftImageIndices = value ?? new int[0];
                int index = leftImageIndices.Length > 0 ? leftImageIndices[0] : -1;
                inner.ImageIndex = index;
                inner.SelectedImageIndex = index;
            }
        }

        public void Expand()
        {
            if (owner == null)
                inner.Expand();
        }

        public void Remove()
        {
            parent?.Nodes.Remove(this);
        }

        /// <summary>
        /// A copy of the node and its subtree: text, sub-items, images and visibility. TagObject is
        /// not copied.
        /// </summary>
        public TreeNodeAdv Clone()
        {
            TreeNodeAdv copy = new TreeNodeAdv(Text);
            copy.LeftImageIndices = (int[])leftImageIndices.Clone();
            copy.visible = visible;
            foreach (TreeNodeAdvSubItem subItem in SubItems)
                copy.SubItems.Add(new TreeNodeAdvSubItem { Text = subItem.Text });
            foreach (TreeNodeAdv child in Nodes)
                copy.Nodes.Add(child.Clone());
            return copy;
        }

        internal void SetParent(TreeNodeAdv newParent)
        {
            parent = newParent;
        }

        internal void DetachInner()
        {
            if (inner.TreeView != null || inner.Parent != null)
                inner.Remove();
        }
    }

    /// <summary>
    /// A tree whose rows show sub-items in columns. A Windows Forms TreeView holds the nodes.
    /// </summary>
    public class MultiColumnTreeView : Control, ISupportInitialize
    {
        readonly TreeView tree;
        readonly ColumnHeaderStrip header;
        readonly List<TreeNodeAdv> selection = new List<TreeNodeAdv>();
        BrushInfo columnsHeaderBackground;

        public MultiColumnTreeView()
        {
            tree = new TreeView
            {
                Dock = DockStyle.Fill,
                DrawMode = TreeViewDrawMode.OwnerDrawText,
                HideSelection = false,
                BorderStyle = BorderStyle.None
            };
            tree.DrawNode += Tree_DrawNode;
            tree.AfterSelect += Tree_AfterSelect;
            tree.ItemDrag += Tree_ItemDrag;
            tree.DragEnter += (s, e) => OnDragEnter(e);
            tree.DragOver += (s, e) => OnDragOver(e);
            tree.DragDrop += (s, e) => OnDragDrop(e);
            tree.DragLeave += (s, e) => OnDragLeave(e);

            header = new ColumnHeaderStrip(this) { Dock = DockStyle.Top, Height = 20 };

            Controls.Add(tree);
            Controls.Add(header);

            Root = new TreeNodeAdv(this);
            Columns = new TreeColumnAdvCollection(this);
            RefreshColumns();
        }

        internal TreeView InnerTree
        {
            get { return tree; }
        }

        #region Appearance settings
        public bool AutoAdjustMultiLineHeight { get; set; }

        public bool AutoGenerateColumns { get; set; }

        public StyleNamePairCollection BaseStylePairs { get; } = new StyleNamePairCollection();

        public Size BeforeTouchSize { get; set; }

        public Border3DStyle Border3DStyle { get; set; }

        public Border3DSide BorderSides { get; set; }

        public ButtonBorderStyle BorderSingle { get; set; }

        public object Filter { get; set; }

        public FilterLevel FilterLevel { get; set; }

        public TreeTextLabel HelpTextControl { get; } = new TreeTextLabel();

        public BrushInfo InactiveSelectedNodeBackground { get; set; }

        public Color InactiveSelectedNodeForeColor { get; set; }

        public bool InteractiveCheckBoxes { get; set; }

        public bool KeepDottedSelection { get; set; }

        public bool KeepDragCapturePoint { get; set; }

        public Color MetroColor { get; set; }

        public bool MetroScrollBars { get; set; }

        public int NoChildrenImgIndex { get; set; }

        public Color NodeHoverColor { get; set; }

        public BrushInfo SelectedNodeBackground { get; set; }

        public Color SelectedNodeForeColor { get; set; }

        public TreeSelectionMode SelectionMode { get; set; }

        public MultiColumnVisualStyle Style { get; set; }

        public string ThemeName { get; set; }

        public MultiColumnTreeViewThemeStyle ThemeStyle { get; } = new MultiColumnTreeViewThemeStyle();

        public TreeTextLabel ToolTipControl { get; } = new TreeTextLabel();

        public bool TransparentControls { get; set; }

        public BrushInfo ColumnsHeaderBackground
        {
            get { return columnsHeaderBackground; }
            set
            {
                columnsHeaderBackground = value;
                header.BackColor = value == null ? SystemColors.Control : value.BackColor;
            }
        }
        #endregion

        public BorderStyle BorderStyle
        {
            get { return tree.BorderStyle; }
            set { tree.BorderStyle = value; }
        }

        public bool FullRowSelect
        {
            get { return tree.FullRowSelect; }
            set { tree.FullRowSelect = value; }
        }

        public int HeaderHeight
        {
            get { return header.Height; }
            set { header.Height = value; }
        }

        public bool HideSelection
        {
            get { return tree.HideSelection; }
            set { tree.HideSelection = value; }
        }

        public int ItemHeight
        {
            get { return tree.ItemHeight; }
            set { tree.ItemHeight = value; }
        }

        public ImageList LeftImageList
        {
            get { return tree.ImageList; }
            set { tree.ImageList = value; }
        }

        public bool ShowCheckBoxes
        {
            get { return tree.CheckBoxes; }
            set { tree.CheckBoxes = value; }
        }

        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            set
            {
                base.AllowDrop = value;
                tree.AllowDrop = value;
            }
        }

        /// <summary>
        /// The invisible node above the top-level nodes.
        /// </summary>
        public TreeNodeAdv Root { get; }

        /// <summary>
        /// The top-level nodes (Root.Nodes).
        /// </summary>
        public TreeNodeAdvCollection Nodes
        {
            get { return Root.Nodes; }
        }

        public TreeColumnAdvCollection Columns { get; }

        public TreeNodeAdv SelectedNode
        {
            get { return tree.SelectedNode?.Tag as TreeNodeAdv; }
            set
            {
                if (value == null)
                {
                    tree.SelectedNode = null;
                    selection.Clear();
                }
                else if (value.TreeView == this && value.InnerNode.TreeView == tree)
                {
                    tree.SelectedNode = value.InnerNode;
                }
            }
        }

        /// <summary>
        /// The selected nodes that are still in this tree, in the order they were selected.
        /// </summary>
        public ReadOnlyCollection<TreeNodeAdv> SelectedNodes
        {
            get { return selection.Where(n => n.TreeView == this).ToList().AsReadOnly(); }
        }

        public event EventHandler AfterSelect;

        public event ItemDragEventHandler ItemDrag;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void BeginUpdate()
        {
            tree.BeginUpdate();
        }

        public void EndUpdate()
        {
            tree.EndUpdate();
        }

        public void EnsureVisible(TreeNodeAdv node)
        {
            if (node != null && node.InnerNode.TreeView == tree)
                node.InnerNode.EnsureVisible();
        }

        /// <summary>
        /// The node in the row under a point given in this control's client coordinates, or null.
        /// </summary>
        public TreeNodeAdv GetNodeAtPoint(Point point)
        {
            Point p = tree.PointToClient(PointToScreen(point));
            for (TreeNode node = tree.TopNode; node != null; node = node.NextVisibleNode)
            {
                Rectangle bounds = node.Bounds;
                if (p.Y >= bounds.Top && p.Y < bounds.Bottom)
                    return node.Tag as TreeNodeAdv;
                if (bounds.Top > tree.ClientSize.Height)
                    break;
            }

            return null;
        }

        internal void RefreshColumns()
        {
            if (Columns == null)
                return;

            header.Visible = Columns.Count > 0;
            header.Invalidate();
            tree.Invalidate();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            tree.BackColor = BackColor;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            tree.ForeColor = ForeColor;
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            tree.ContextMenuStrip = ContextMenuStrip;
        }

        protected virtual void OnItemDrag(ItemDragEventArgs e)
        {
            ItemDrag?.Invoke(this, e);
        }

        void Tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNodeAdv node = e.Node?.Tag as TreeNodeAdv;
            bool adding = (ModifierKeys & Keys.Control) == Keys.Control && e.Action != TreeViewAction.Unknown;
            if (!adding)
                selection.Clear();
            if (node != null && !selection.Contains(node))
                selection.Add(node);
            tree.Invalidate();

            AfterSelect?.Invoke(this, EventArgs.Empty);
        }

        void Tree_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNodeAdv node = (e.Item as TreeNode)?.Tag as TreeNodeAdv;
            if (node == null)
                return;

            List<TreeNodeAdv> selected = SelectedNodes.ToList();
            TreeNodeAdv[] items = selected.Contains(node) ? selected.ToArray() : new TreeNodeAdv[] { node };
            OnItemDrag(new ItemDragEventArgs(e.Button, items));
        }

        /// <summary>
        /// Draws the node text in the tree column and the sub-items in the columns after it.
        /// </summary>
        void Tree_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            TreeNodeAdv node = e.Node.Tag as TreeNodeAdv;
            if (node == null || Columns.Count == 0 || e.Bounds.IsEmpty)
            {
                e.DrawDefault = true;
                return;
            }

            bool selected = (e.State & TreeNodeStates.Selected) != 0 || selection.Contains(node);
            Color back = tree.BackColor;
            Color fore = tree.ForeColor;
            if (selected)
            {
                back = SelectedNodeBackground == null ? SystemColors.Highlight : SelectedNodeBackground.BackColor;
                fore = SelectedNodeBackground == null || SelectedNodeForeColor.IsEmpty ? SystemColors.HighlightText : SelectedNodeForeColor;
            }

            Rectangle row = new Rectangle(e.Bounds.X, e.Bounds.Y, Math.Max(0, tree.ClientSize.Width - e.Bounds.X), e.Bounds.Height);
            using (SolidBrush brush = new SolidBrush(selected ? back : tree.BackColor))
                e.Graphics.FillRectangle(brush, row);

            Font font = e.Node.NodeFont ?? tree.Font;
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
            int left = 0;
            for (int i = 0; i < Columns.Count; i++)
            {
                TreeColumnAdv column = Columns[i];
                if (!column.Visible)
                    continue;

                int right = left + column.Width;
                if (i == 0)
                {
                    Rectangle cell = new Rectangle(e.Bounds.X, e.Bounds.Y, right - e.Bounds.X, e.Bounds.Height);
                    if (cell.Width > 0)
                        TextRenderer.DrawText(e.Graphics, node.Text, font, cell, fore, flags);
                }
                else if (i - 1 < node.SubItems.Count)
                {
                    int start = Math.Max(left, e.Bounds.X);
                    Rectangle cell = new Rectangle(start + 2, e.Bounds.Y, right - start - 4, e.Bounds.Height);
                    if (cell.Width > 0)
                        TextRenderer.DrawText(e.Graphics, node.SubItems[i - 1].Text, font, cell, fore, flags);
                }

                left = right;
            }
        }

        /// <summary>
        /// The strip above the rows with the titles of the visible columns.
        /// </summary>
        class ColumnHeaderStrip : Control
        {
            readonly MultiColumnTreeView owner;

            public ColumnHeaderStrip(MultiColumnTreeView owner)
            {
                this.owner = owner;
                BackColor = SystemColors.Control;
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                int left = 0;
                foreach (TreeColumnAdv column in owner.Columns)
                {
                    if (!column.Visible)
                        continue;

                    Rectangle cell = new Rectangle(left, 0, column.Width, Height);
                    TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
                    if (column.HorizontalAlignment == StringAlignment.Center)
                        flags |= TextFormatFlags.HorizontalCenter;
                    else if (column.HorizontalAlignment == StringAlignment.Far)
                        flags |= TextFormatFlags.Right;
                    TextRenderer.DrawText(e.Graphics, column.Text, column.Font ?? Font, Rectangle.Inflate(cell, -3, 0), ForeColor, flags);
                    e.Graphics.DrawLine(SystemPens.ControlDark, cell.Right - 1, 0, cell.Right - 1, Height - 1);
                    left = cell.Right;
                }
                e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
            }
        }
    }
}
