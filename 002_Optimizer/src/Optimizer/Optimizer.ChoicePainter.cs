/*
 * Paints a check box or radio button in the current palette. Callers size the control with
 * PreferredSize and, from their own paint code, pass Paint the check state, the hover and pressed
 * flags and an optional image. Paint clears to the parent's background, draws a glyph whose size
 * comes from GlyphSize and the control's height, then lays out the image and the text to the right
 * of it. Focus rings and mnemonic underlines depend on the control implementing IChoice.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Optimizer
{
    // Paints check boxes and radio buttons in the palette's colours.
    public static class ChoicePainter
    {
        /// <summary>
        /// The glyph is at most Draw.SI(18), otherwise it follows the control's height minus 2 but
        /// never drops below 8. A control 14 high gets 12 when Draw.SI(18) is at least that, and
        /// one 6 high still gets 8.
        /// </summary>
        internal static int GlyphSize(Control c)
        {
            return Math.Min(Draw.SI(18), Math.Max(8, c.Height - 2));
        }

        internal static Size PreferredSize(ButtonBase c, Image image)
        {
            // Empty text is measured as a single space, so the height still allows for one line of
            // text when there is no caption.
            Size text = TextRenderer.MeasureText(string.IsNullOrEmpty(c.Text) ? " " : c.Text, c.Font);
            int glyph = Draw.SI(18);
            int width = glyph + Draw.SI(8) + text.Width + c.Padding.Horizontal;
            if (image != null) width += image.Width + Draw.SI(6);
            // Height takes the tallest of glyph plus 2, the text and the image, then adds the
            // vertical padding and Draw.SI(4).
            int height = Math.Max(glyph + 2, Math.Max(text.Height, image != null ? image.Height : 0)) + c.Padding.Vertical + Draw.SI(4);
            return new Size(width, height);
        }

        internal static void Paint(ButtonBase c, Graphics g, bool radio, CheckState state, bool hover, bool pressed, Image image)
        {
            Palette p = ThemeManager.Current;
            Color back = c.Parent != null ? c.Parent.BackColor : c.BackColor;
            g.Clear(back);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int size = GlyphSize(c);
            // The box starts 1.5 past the left padding and is centred vertically. Its width and
            // height are one less than the glyph size.
            RectangleF box = new RectangleF(c.Padding.Left + 1.5f, (c.Height - size) / 2f, size - 1, size - 1);

            if (state != CheckState.Unchecked)
            {
                // Disabled takes priority over pressed, and pressed over hover, when the accent
                // fill is chosen.
                Color fill = !c.Enabled ? p.TextDisabled : pressed ? p.AccentPressed : hover ? p.AccentHover : p.Accent;
                using (GraphicsPath path = radio ? Ellipse(box) : Draw.RoundedRect(box, Draw.S(4f)))
                using (SolidBrush brush = new SolidBrush(fill))
                {
                    g.FillPath(brush, path);
                }
                using (Pen pen = new Pen(p.OnAccent, Math.Max(1.4f, Draw.S(1.6f))))
                using (SolidBrush mark = new SolidBrush(p.OnAccent))
                {
                    pen.StartCap = LineCap.Round;
                    pen.EndCap = LineCap.Round;
                    pen.LineJoin = LineJoin.Round;
                    if (radio)
                    {
                        // The radio dot is 42% of the box width, or 48% while hovered, and is
                        // centred in the box.
                        float dot = box.Width * (hover ? 0.48f : 0.42f);
                        g.FillEllipse(mark, box.X + (box.Width - dot) / 2f, box.Y + (box.Height - dot) / 2f, dot, dot);
                    }
                    else if (state == CheckState.Indeterminate)
                    {
                        // An indeterminate check box gets a horizontal dash through the middle,
                        // from 28% to 72% of the box width.
                        g.DrawLine(pen, box.X + box.Width * 0.28f, box.Y + box.Height / 2f, box.Right - box.Width * 0.28f, box.Y + box.Height / 2f);
                    }
                    else
                    {
                        g.DrawLines(pen, new PointF[]
                        {
                            new PointF(box.X + box.Width * 0.25f, box.Y + box.Height * 0.52f),
                            new PointF(box.X + box.Width * 0.43f, box.Y + box.Height * 0.7f),
                            new PointF(box.X + box.Width * 0.76f, box.Y + box.Height * 0.32f)
                        });
                    }
                }
            }
            else
            {
                // Unchecked glyphs take the pressed or hover fill, otherwise a blend of the
                // background and the input fill at 0.6, and are then outlined.
                Color fill = pressed ? p.ControlPressed : hover ? p.ControlHover : ColorMath.Blend(back, p.InputFill, 0.6);
                Color border = c.Enabled ? p.TextSecondary : p.TextDisabled;
                using (GraphicsPath path = radio ? Ellipse(box) : Draw.RoundedRect(box, Draw.S(4f)))
                using (SolidBrush brush = new SolidBrush(fill))
                using (Pen pen = new Pen(border))
                {
                    g.FillPath(brush, path);
                    g.DrawPath(pen, path);
                }
            }

            if (c.Focused && c is IChoice && ((IChoice)c).FocusCues)
            {
                // The focus ring is the box grown by 1.5 on every side. It is drawn only when the
                // control has focus and its IChoice asks for focus cues.
                RectangleF ring = RectangleF.Inflate(box, 1.5f, 1.5f);
                using (GraphicsPath path = radio ? Ellipse(ring) : Draw.RoundedRect(ring, Draw.S(5f)))
                using (Pen pen = new Pen(p.TextPrimary))
                {
                    g.DrawPath(pen, path);
                }
            }

            // Antialiasing is turned off before the image and the text are drawn.
            g.SmoothingMode = SmoothingMode.None;
            int x = (int)box.Right + Draw.SI(8);
            if (image != null)
            {
                g.DrawImage(image, new Rectangle(x, (c.Height - image.Height) / 2, image.Width, image.Height));
                x += image.Width + Draw.SI(6);
            }
            // The text area runs from after the glyph and any image to the right padding. Its
            // width is clamped at zero, so a very narrow control never gets a negative rectangle.
            Rectangle textRect = new Rectangle(x, 0, Math.Max(0, c.Width - x - c.Padding.Right), c.Height);
            Color textColor = c.Enabled ? c.ForeColor : p.TextDisabled;
            TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;
            // Without keyboard cues, the mnemonic underline is hidden.
            if (!ShowKeyboardCuesPublic(c)) flags |= TextFormatFlags.HidePrefix;
            TextRenderer.DrawText(g, c.Text, c.Font, textRect, textColor, flags);
        }

        private static GraphicsPath Ellipse(RectangleF r)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddEllipse(r);
            return path;
        }

        /// <summary>
        /// True only for controls that implement IChoice and report KeyboardCues.
        /// </summary>
        private static bool ShowKeyboardCuesPublic(this Control c)
        {
            return c is IChoice && ((IChoice)c).KeyboardCues;
        }
    }
}
