/*
 * Draws a button itself. The mouse overrides track hover and pressed flags and invalidate the
 * control. OnPaint passes the kind, those flags and the enabled state to ResolveColors to get
 * fill, border and text colours, then draws a rounded shape, an optional focus ring, and the image
 * and text. The background is first cleared to the parent's back colour so the rounded corners
 * blend into the container. ApplyTheme and parent colour changes keep BackColor in step with the
 * parent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Optimizer
{
    // A flat, rounded button painted from the active palette in one of three kinds.
    public sealed class FluentButton : Button, IThemeable
    {
        private ButtonKind _kind;
        private bool _hover;
        private bool _pressed;

        public FluentButton()
        {
            // With UserPaint and double buffering, OnPaint draws everything. ResizeRedraw repaints
            // the rounded shape on every size change.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor |
                     ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            Cursor = Cursors.Hand;
        }

        [DefaultValue(ButtonKind.Standard)]
        [Category("Appearance")]
        public ButtonKind Kind
        {
            get { return _kind; }
            // Changing the kind only repaints, because colours are resolved at paint time.
            set { _kind = value; Invalidate(); }
        }

        public void ApplyTheme(Palette palette)
        {
            if (Parent != null) BackColor = Parent.BackColor;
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
            // Leaving the control also clears pressed, so dragging out while the button is held
            // drops the pressed look.
            _pressed = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // Only the left button sets the pressed look; any mouse-up clears it.
            if (mevent.Button == MouseButtons.Left)
            {
                _pressed = true;
                Invalidate();
            }
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            _pressed = false;
            Invalidate();
            base.OnMouseUp(mevent);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void OnParentBackColorChanged(EventArgs e)
        {
            if (Parent != null) BackColor = Parent.BackColor;
            base.OnParentBackColorChanged(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Palette p = ThemeManager.Current;
            Graphics g = pevent.Graphics;
            // Without a parent, the palette's window background is used instead.
            Color back = Parent != null ? Parent.BackColor : p.WindowBg;
            g.Clear(back);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Color fill, border, textColor;
            ResolveColors(p, out fill, out border, out textColor);
            // The half-pixel inset puts the one-pixel outline on whole pixels and keeps it inside
            // the client area.
            RectangleF bounds = new RectangleF(0.5f, 0.5f, Width - 1.5f, Height - 1.5f);
            float radius = Draw.S(4f);
            using (GraphicsPath path = Draw.RoundedRect(bounds, radius))
            {
                // Fully transparent fills and borders, such as those of Subtle buttons, are
                // skipped.
                if (fill.A > 0)
                {
                    using (SolidBrush brush = new SolidBrush(fill))
                        g.FillPath(brush, path);
                }
                if (border.A > 0)
                {
                    using (Pen pen = new Pen(border))
                        g.DrawPath(pen, path);
                }
            }
            if (Focused && ShowFocusCues)
            {
                // The focus ring sits one pixel inside the outline with the same radius. It is
                // drawn only when focus cues are shown.
                using (GraphicsPath ring = Draw.RoundedRect(new RectangleF(1.5f, 1.5f, Width - 3.5f, Height - 3.5f), radius))
                using (Pen pen = new Pen(p.TextPrimary, Draw.S(1.5f)))
                {
                    g.DrawPath(pen, ring);
                }
            }
            g.SmoothingMode = SmoothingMode.None;
            // The content area is the padded client area with a further Draw.SI(6) on each side.
            Rectangle content = new Rectangle(Padding.Left + Draw.SI(6), Padding.Top, Width - Padding.Horizontal - Draw.SI(12), Height - Padding.Vertical);
            if (Image != null)
            {
                Size imageSize = Image.Size;
                int textWidth = string.IsNullOrEmpty(Text) ? 0 : TextRenderer.MeasureText(g, Text, Font).Width;
                int gap = textWidth > 0 ? Draw.SI(6) : 0;
                int total = imageSize.Width + gap + textWidth;
                // Image and text are centred as one group. With no text the gap is 0, so a 16-wide
                // image in a content area 100 wide starts 42 in. A group wider than the content
                // starts at its left edge.
                int x = content.Left + Math.Max(0, (content.Width - total) / 2);
                g.DrawImage(Image, new Rectangle(x, content.Top + (content.Height - imageSize.Height) / 2, imageSize.Width, imageSize.Height));
                // Text follows the image and the gap on a single line and ends in an ellipsis when
                // cut. This path returns before the centred text below is drawn.
                Rectangle textRect = new Rectangle(x + imageSize.Width + gap, content.Top, Math.Max(0, content.Right - (x + imageSize.Width + gap)), content.Height);
                TextRenderer.DrawText(g, Text, Font, textRect, textColor,
                    TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
                return;
            }
            // Without an image, the text is centred and may wrap.
            TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;
            if (!ShowKeyboardCues) flags |= TextFormatFlags.HidePrefix;
            TextRenderer.DrawText(g, Text, Font, content, textColor, flags);
        }

        private void ResolveColors(Palette p, out Color fill, out Color border, out Color text)
        {
            // Disabled buttons ignore hover and pressed. Subtle buttons stay transparent, and
            // other kinds get a fill blended from the control fill and the window background.
            if (!Enabled)
            {
                fill = _kind == ButtonKind.Subtle ? Color.Transparent : ColorMath.Blend(p.ControlFill, p.WindowBg, 0.5);
                border = _kind == ButtonKind.Subtle ? Color.Transparent : p.Stroke;
                text = p.TextDisabled;
                return;
            }
            switch (_kind)
            {
                case ButtonKind.Primary:
                    fill = _pressed ? p.AccentPressed : _hover ? p.AccentHover : p.Accent;
                    // Primary buttons use their fill as the border, so no separate outline shows.
                    border = fill;
                    text = p.OnAccent;
                    return;
                case ButtonKind.Subtle:
                    fill = _pressed ? p.ControlPressed : _hover ? p.ControlHover : Color.Transparent;
                    border = Color.Transparent;
                    text = p.TextPrimary;
                    return;
                default:
                    fill = _pressed ? p.ControlPressed : _hover ? p.ControlHover : p.ControlFill;
                    // The standard border blends the stroke and the strong stroke with weight 0.25
                    // in dark palettes and 0.35 in light ones. Pressed buttons drop to the plain
                    // stroke and secondary text.
                    border = _pressed ? p.Stroke : ColorMath.Blend(p.Stroke, p.StrokeStrong, p.IsDark ? 0.25 : 0.35);
                    text = _pressed ? p.TextSecondary : p.TextPrimary;
                    return;
            }
        }
    }
}
