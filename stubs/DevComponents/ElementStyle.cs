// Stand-in for the DotNetBar style objects (DevComponents.DotNetBar.ElementStyle and the colours
// and borders it takes). One style class serves the tab panels, the expandable panel and the
// tree: it holds the values the program sets and paints a gradient background and its border.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eBorderType
    {
        None,
        SingleLine,
        RaisedInner
    }

    [Flags]
    public enum eBorderSide
    {
        None = 0,
        Left = 1,
        Right = 2,
        Top = 4,
        Bottom = 8
    }

    /// <summary>Parts of the colour scheme a style colour can follow instead of a fixed colour.</summary>
    public enum eColorSchemePart
    {
        None,
        PanelBackground,
        PanelBackground2,
        PanelBorder,
        PanelText,
        BarDockedBorder,
        ItemText
    }

    /// <summary>A style colour: a fixed Color, or a part of the colour scheme when one is set.</summary>
    public class StyleColor
    {
        public Color Color { get; set; } = Color.Empty;

        public eColorSchemePart ColorSchemePart { get; set; }

        /// <summary>The colour to draw with; scheme parts follow the system colours.</summary>
        internal Color GetColor()
        {
            switch (ColorSchemePart)
            {
                case eColorSchemePart.PanelBackground: return SystemColors.Control;
                case eColorSchemePart.PanelBackground2: return SystemColors.ControlLight;
                case eColorSchemePart.PanelBorder:
                case eColorSchemePart.BarDockedBorder: return SystemColors.ControlDark;
                case eColorSchemePart.PanelText:
                case eColorSchemePart.ItemText: return SystemColors.ControlText;
            }
            return Color;
        }
    }

    public class ElementStyle
    {
        public string Name { get; set; }

        /// <summary>Name of a predefined style this one is based on; kept as given.</summary>
        public string Class { get; set; }

        public Color TextColor { get; set; } = Color.Empty;

        public StringAlignment Alignment { get; set; }

        public StyleColor BackColor1 { get; } = new StyleColor();

        public StyleColor BackColor2 { get; } = new StyleColor();

        public StyleColor BorderColor { get; } = new StyleColor();

        public StyleColor ForeColor { get; } = new StyleColor();

        public eBorderType Border { get; set; }

        public eBorderSide BorderSide { get; set; } = eBorderSide.Left | eBorderSide.Right | eBorderSide.Top | eBorderSide.Bottom;

        public int GradientAngle { get; set; }

        /// <summary>Fills rc from BackColor1 to BackColor2 at GradientAngle, then draws the border on its sides.</summary>
        internal void Paint(Graphics g, Rectangle rc)
        {
            if (rc.Width <= 0 || rc.Height <= 0)
            {
                return;
            }
            Color c1 = BackColor1.GetColor();
            Color c2 = BackColor2.GetColor();
            if (!c1.IsEmpty)
            {
                using (Brush br = c2.IsEmpty ? (Brush)new SolidBrush(c1) : new LinearGradientBrush(rc, c1, c2, GradientAngle))
                {
                    g.FillRectangle(br, rc);
                }
            }
            if (Border == eBorderType.RaisedInner)
            {
                ControlPaint.DrawBorder3D(g, rc, Border3DStyle.RaisedInner, ToBorder3DSide(BorderSide));
            }
            else if (Border == eBorderType.SingleLine)
            {
                Color cb = BorderColor.GetColor();
                using (Pen pen = new Pen(cb.IsEmpty ? SystemColors.ControlDark : cb))
                {
                    if ((BorderSide & eBorderSide.Left) != 0) g.DrawLine(pen, rc.Left, rc.Top, rc.Left, rc.Bottom - 1);
                    if ((BorderSide & eBorderSide.Right) != 0) g.DrawLine(pen, rc.Right - 1, rc.Top, rc.Right - 1, rc.Bottom - 1);
                    if ((BorderSide & eBorderSide.Top) != 0) g.DrawLine(pen, rc.Left, rc.Top, rc.Right - 1, rc.Top);
                    if ((BorderSide & eBorderSide.Bottom) != 0) g.DrawLine(pen, rc.Left, rc.Bottom - 1, rc.Right - 1, rc.Bottom - 1);
                }
            }
        }

        private static Border3DSide ToBorder3DSide(eBorderSide side)
        {
            Border3DSide b = 0;
            if ((side & eBorderSide.Left) != 0) b |= Border3DSide.Left;
            if ((side & eBorderSide.Right) != 0) b |= Border3DSide.Right;
            if ((side & eBorderSide.Top) != 0) b |= Border3DSide.Top;
            if ((side & eBorderSide.Bottom) != 0) b |= Border3DSide.Bottom;
            return b;
        }
    }
}
