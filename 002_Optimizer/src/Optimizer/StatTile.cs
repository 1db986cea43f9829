/*
 * Card-style tile showing a small caption above a large value, centered together vertically and
 * ellipsized when too wide. Setting Caption, Value or ValueTone repaints. Fonts and colors are
 * resolved at paint time from Typography, Tones and ThemeManager.Current, so ApplyTheme only
 * invalidates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Optimizer
{
    internal sealed class StatTile : Control, IThemeable
    {
        private string _caption = String.Empty;
        /// <summary>
        /// '-' shows until a value is set; the setters turn null into an empty string.
        /// </summary>
        private string _value = "-";
        private LabelTone _tone;

        public StatTile()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value ?? String.Empty;
                Invalidate();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Value
        {
            get { return _value; }
            set
            {
                _value = value ?? String.Empty;
                Invalidate();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LabelTone ValueTone
        {
            get { return _tone; }
            set
            {
                _tone = value;
                Invalidate();
            }
        }

        public void ApplyTheme(Palette palette)
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Palette palette = ThemeManager.Current;
            Graphics g = e.Graphics;
            g.Clear(Parent != null ? Parent.BackColor : palette.WindowBg);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The half-pixel offset and the 1.5 shrink keep the anti-aliased card edge inside the
            // control's bounds.
            using (GraphicsPath card = Draw.RoundedRect(new RectangleF(0.5f, 0.5f, Width - 1.5f, Height - 1.5f), Draw.S(7f)))
            using (SolidBrush fill = new SolidBrush(palette.Layer1))
            {
                g.FillPath(fill, card);
            }
            int pad = Draw.SI(14);
            Font captionFont = Typography.Get(9f, Typography.Weight.Regular);
            Font valueFont = Typography.Get(16f, Typography.Weight.Display);
            // Measuring 'Ag' gives a line height that includes ascender and descender but ignores
            // the actual text, so the layout stays fixed when values change or are empty.
            int captionH = TextRenderer.MeasureText(g, "Ag", captionFont).Height;
            int valueH = TextRenderer.MeasureText(g, "Ag", valueFont).Height;
            // Centers caption and value as one block. A 72 px tile with line heights 15 and 29
            // gives top 14, so the caption sits at 14 and the value at 29.
            int top = (Height - captionH - valueH) / 2;
            TextRenderer.DrawText(g, _caption, captionFont, new Rectangle(pad, top, Width - pad * 2, captionH), palette.TextSecondary, TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            // The value box starts Draw.SI(1) left of the caption box at the same width, and its
            // color follows the tile's tone.
            TextRenderer.DrawText(g, _value, valueFont, new Rectangle(pad - Draw.SI(1), top + captionH, Width - pad * 2, valueH), Tones.Of(_tone, palette), TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }
    }
}
