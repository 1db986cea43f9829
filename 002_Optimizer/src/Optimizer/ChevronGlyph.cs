/*
 * Clickable chevron icon: a downward V when Expanded, and a rightward one when collapsed, with a
 * faint rounded highlight while the pointer is over it. It holds no click logic of its own; the
 * hand cursor and hover repaint only signal that it is interactive. Colors come from
 * ThemeManager.Current at paint time, so ApplyTheme just repaints.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Optimizer
{
    internal sealed class ChevronGlyph : Control, IThemeable
    {
        private bool _expanded = true;
        private bool _hover;

        public ChevronGlyph()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            Cursor = Cursors.Hand;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                _expanded = value;
                Invalidate();
            }
        }

        public void ApplyTheme(Palette palette)
        {
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Palette palette = ThemeManager.Current;
            Graphics g = e.Graphics;
            Color surface = Parent != null ? Parent.BackColor : palette.Layer1;
            g.Clear(surface);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (_hover)
            {
                // The well is one pixel short on the right and bottom so those edges fall inside
                // the control. Its fill is the surface blended 0.08 toward the primary text color.
                using (GraphicsPath well = Draw.RoundedRect(new RectangleF(0f, 0f, Width - 1, Height - 1), Draw.S(4f)))
                using (SolidBrush fill = new SolidBrush(ColorMath.Blend(surface, palette.TextPrimary, 0.08)))
                {
                    g.FillPath(fill, well);
                }
            }
            float cx = Width / 2f;
            float cy = Height / 2f;
            // Arm size scales with the smaller side. A 20×20 glyph gives a = 3.2, so the expanded
            // V spans about 10.2 px wide and 5.1 px tall around the center.
            float a = Math.Min(Width, Height) * 0.16f;
            PointF[] pts;
            if (_expanded)
            {
                pts = new PointF[] { new PointF(cx - a * 1.6f, cy - a * 0.8f), new PointF(cx, cy + a * 0.8f), new PointF(cx + a * 1.6f, cy - a * 0.8f) };
            }
            else
            {
                // These offsets are the expanded ones with x and y swapped, which turns the V to
                // point right.
                pts = new PointF[] { new PointF(cx - a * 0.8f, cy - a * 1.6f), new PointF(cx + a * 0.8f, cy), new PointF(cx - a * 0.8f, cy + a * 1.6f) };
            }
            using (Pen pen = new Pen(palette.TextSecondary, Draw.S(1.4f)))
            {
                // Round caps and join soften both stroke ends and the chevron's tip.
                pen.StartCap = LineCap.Round;
                pen.EndCap = LineCap.Round;
                pen.LineJoin = LineJoin.Round;
                g.DrawLines(pen, pts);
            }
        }
    }
}
