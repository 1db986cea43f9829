/*
 * Gives a native ComboBox a themed look by letting the base window paint first and then drawing
 * over it on each WM_PAINT. The overpaint hides the native button and frame, fills the outer ring
 * with the parent's background, then draws a rounded border, a focus underline and a chevron.
 * Hover and focus changes only trigger repaints, and the paint code reads that state. Colors come
 * from ApplyTheme and from ThemeManager.Current at paint time. The popup list is themed once the
 * window handle exists.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Optimizer
{
    /// <summary>The themed dropdown: a flat box that paints its own rounded border,
    /// focus underline and chevron over the native control; the popup list is themed
    /// by WindowChrome.ApplyComboTheme.</summary>
    public sealed class MoonSelect : ComboBox, IThemeable
    {
        private const int WM_PAINT = 0x000F;
        private bool _hover;

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        /// <summary>
        /// Width of the strip at the right edge that is blanked out and that holds the chevron.
        /// </summary>
        private int buttonWidth = SystemInformation.HorizontalScrollBarArrowWidth;

        private Color borderColor = Color.Blue;

        public MoonSelect()
        {
            FlatStyle = FlatStyle.Flat;
        }

        public void ApplyTheme(Palette palette)
        {
            FlatStyle = FlatStyle.Flat;
            BackColor = palette.InputFill;
            ForeColor = palette.TextPrimary;
            BorderColor = palette.Stroke;
            // ApplyComboTheme needs a window handle. Before the handle exists, OnHandleCreated
            // applies it later with ThemeManager.Current.
            if (IsHandleCreated)
                WindowChrome.ApplyComboTheme(this, palette);
            Invalidate();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            WindowChrome.ApplyComboTheme(this, ThemeManager.Current);
        }

        /// <summary>
        /// These handlers only repaint. WndProc reads _hover, Focused and DroppedDown to choose the
        /// border color and to draw the underline.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e) { _hover = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { _hover = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnGotFocus(EventArgs e) { Invalidate(); base.OnGotFocus(e); }
        protected override void OnLostFocus(EventArgs e) { Invalidate(); base.OnLostFocus(e); }

        protected override void WndProc(ref Message m)
        {
            // The base paints the native combo first and everything below draws over it, so any
            // drawing placed before this call would be painted over.
            base.WndProc(ref m);
            // Simple style shows its list inline and has no drop-down button, so it keeps the
            // native look.
            if (m.Msg == WM_PAINT && DropDownStyle != ComboBoxStyle.Simple)
            {
                Palette palette = ThemeManager.Current;
                // The 3-pixel outer ring is drawn in this color so the native square frame, and
                // the corners outside the rounded border, take the surrounding background. Without
                // a parent, the window background is used.
                Color outerColor = Parent != null ? Parent.BackColor : palette.WindowBg;
                using (Graphics g = Graphics.FromHwnd(Handle))
                {
                    // This strip covers the native drop-down button, starting 2 pixels in from the
                    // right edge. It is filled with BackColor so the chevron can be drawn on a
                    // plain area.
                    Rectangle rect = new Rectangle(Width - buttonWidth - 2, 1, buttonWidth + 1, Height - 2);
                    using (Brush brush = new SolidBrush(BackColor))
                    {
                        g.FillRectangle(brush, rect);
                    }
                    using (Pen pen = new Pen(outerColor, 3f))
                    {
                        g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                    }
                    // A 2-pixel BackColor ring just inside the outer ring covers the remaining
                    // native frame lines.
                    using (Pen pen = new Pen(BackColor, 2f))
                    {
                        g.DrawRectangle(pen, 2, 2, Width - 5, Height - 5);
                    }
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    // The half-pixel offsets put the 1-pixel border on pixel centers. While the
                    // control is hovered or focused, the border color is blended with
                    // TextSecondary by 0.35.
                    using (GraphicsPath path = Draw.RoundedRect(new RectangleF(0.5f, 0.5f, Width - 1.5f, Height - 1.5f), Draw.S(4f)))
                    using (Pen pen = new Pen(_hover || Focused ? ColorMath.Blend(BorderColor, palette.TextSecondary, 0.35) : BorderColor))
                    {
                        g.DrawPath(pen, path);
                    }
                    if (Focused || DroppedDown)
                    {
                        using (Pen pen = new Pen(palette.Accent, Draw.S(2f)))
                        {
                            // The accent underline sits just above the bottom edge, inset 3 and 4
                            // scaled pixels from the sides. It shows while the control is focused
                            // or the list is open.
                            float y = Height - Draw.S(1.5f);
                            g.DrawLine(pen, Draw.S(3f), y, Width - Draw.S(4f), y);
                        }
                    }
                    // The chevron is centered in the button strip as a V that is 2w wide and w
                    // tall, going from (cx − w, cy − w/2) down to (cx, cy + w/2) and back up.
                    float cx = rect.Left + rect.Width / 2f;
                    float cy = Height / 2f;
                    float w = Draw.S(3.5f);
                    using (Pen pen = new Pen(Enabled ? palette.TextSecondary : palette.TextDisabled, Draw.S(1.3f)))
                    {
                        pen.StartCap = pen.EndCap = LineCap.Round;
                        g.DrawLines(pen, new[] { new PointF(cx - w, cy - w / 2f), new PointF(cx, cy + w / 2f), new PointF(cx + w, cy - w / 2f) });
                    }
                }
            }
        }
    }
}
