// Stand-in for DevComponents.DotNetBar.ExpandablePanel: a plain WinForms Panel with a title bar
// (TitleText, TitleStyle) over its content, painted with Style. When ExpandButtonVisible is set,
// a button in the title bar collapses the panel in CollapseDirection and expands it again.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eCollapseDirection
    {
        RightToLeft
    }

    public enum eDotNetBarStyle
    {
        Office2007
    }

    public class ExpandablePanel : Panel
    {
        private readonly TitleBar lblTitle;
        private readonly Button btnExpand;
        private bool bExpanded = true;
        private int iExpandedWidth;

        public ExpandablePanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            lblTitle = new TitleBar(this) { Dock = DockStyle.Top, Height = 26 };
            btnExpand = new Button { Dock = DockStyle.Right, Width = 26, Text = "«", FlatStyle = FlatStyle.Flat };
            btnExpand.Click += (s, e) => SetExpanded(!bExpanded);
            lblTitle.Controls.Add(btnExpand);
            Controls.Add(lblTitle);
        }

        public Color CanvasColor { get; set; }

        public eCollapseDirection CollapseDirection { get; set; }

        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public ElementStyle Style { get; } = new ElementStyle();

        public ElementStyle TitleStyle { get; } = new ElementStyle();

        private string sTitleText;

        public string TitleText
        {
            get { return sTitleText; }
            set { sTitleText = value; lblTitle.Invalidate(); }
        }

        public bool ExpandButtonVisible
        {
            get { return btnExpand.Visible; }
            set { btnExpand.Visible = value; }
        }

        /// <summary>Collapsing right to left leaves only the title's button wide; expanding restores the width.</summary>
        private void SetExpanded(bool expanded)
        {
            if (expanded == bExpanded)
            {
                return;
            }
            bExpanded = expanded;
            if (!expanded)
            {
                iExpandedWidth = Width;
            }
            foreach (Control c in Controls)
            {
                if (c != lblTitle)
                {
                    c.Visible = expanded;
                }
            }
            lblTitle.Invalidate();
            btnExpand.Text = expanded ? "«" : "»";
            Width = expanded ? iExpandedWidth : btnExpand.Width;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // The title docks first (last in the list), so the content fills the space below it.
            lblTitle.SendToBack();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Style.Paint(e.Graphics, ClientRectangle);
        }

        /// <summary>The title bar: TitleStyle's background and border, TitleText at its Alignment.</summary>
        private class TitleBar : Control
        {
            private readonly ExpandablePanel owner;

            public TitleBar(ExpandablePanel owner)
            {
                this.owner = owner;
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                ElementStyle st = owner.TitleStyle;
                st.Paint(e.Graphics, ClientRectangle);
                if (!owner.bExpanded)
                {
                    return;
                }
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis
                    | (st.Alignment == StringAlignment.Center ? TextFormatFlags.HorizontalCenter
                    : st.Alignment == StringAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left);
                Color cText = st.ForeColor.GetColor();
                TextRenderer.DrawText(e.Graphics, owner.sTitleText, owner.Font, ClientRectangle, cText.IsEmpty ? ForeColor : cText, flags);
            }
        }
    }
}
