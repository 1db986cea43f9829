/*
 * Custom-drawn tab header for a TabControl. Each page becomes a text button, laid out in rows that
 * wrap to the control's width, and clicking one sets the TabControl's SelectedIndex. Measure fills
 * _items with one rectangle per page, in page order, so indices from HitTest map straight to
 * TabPages. The selected tab gets a tinted pill and an accent underline, and a hovered tab gets a
 * hover pill. Selection changes made elsewhere also trigger a repaint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Optimizer
{
    internal sealed class PivotStrip : Control, IThemeable
    {
        private TabControl _tabs;
        private readonly List<Rectangle> _items = new List<Rectangle>();
        private int _hover = -1;

        public PivotStrip()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            Font = Typography.Get(10f, Typography.Weight.Semibold);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TabControl Tabs
        {
            get { return _tabs; }
            set
            {
                _tabs = value;
                if (_tabs != null)
                {
                    _tabs.SelectedIndexChanged += delegate { Invalidate(); };
                }
                Relayout();
            }
        }

        private int ItemHeight
        {
            get { return Draw.SI(34); }
        }

        /// <summary>
        /// Returns the height the rows need at the given width, so a caller can size the strip. It
        /// also rebuilds _items as a side effect.
        /// </summary>
        public int Measure(int width)
        {
            _items.Clear();
            if (_tabs == null) return 0;
            int gap = Draw.SI(4);
            int itemHeight = ItemHeight;
            int x = 0;
            int y = 0;
            foreach (TabPage page in _tabs.TabPages)
            {
                // Each item is its text width plus Draw.SI(28) of padding, measured with NoPrefix
                // to match how it is drawn.
                int natural = TextRenderer.MeasureText(page.Text, Font, Size.Empty, TextFormatFlags.NoPrefix).Width + Draw.SI(28);
                // An item wraps only when it is not first in its row, so an over-wide label still
                // gets a row of its own. Take padding 28, gap 4, item height 34, width 300 and
                // text widths 100, 120, 90. Items 128 and 148 wide fit at x 0 and 132. The third
                // (118) would reach 402, so it moves to y 38, and the result is 38 + 34 + 6 = 78.
                if (x > 0 && x + natural > width)
                {
                    x = 0;
                    y += itemHeight + gap;
                }
                _items.Add(new Rectangle(x, y, natural, itemHeight));
                x += natural + gap;
            }
            return y + itemHeight + Draw.SI(6);
        }

        public void Relayout()
        {
            Measure(Width);
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // No Invalidate is needed here, because the ResizeRedraw style already repaints after
            // a resize.
            Measure(Width);
        }

        public void ApplyTheme(Palette palette)
        {
            Invalidate();
        }

        private int HitTest(Point pt)
        {
            // Rectangles never overlap, since items advance by their width plus a gap, so the
            // first match is the only one.
            for (int i = 0; i < _items.Count; i++)
            {
                if (_items[i].Contains(pt)) return i;
            }
            return -1;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            int hit = HitTest(e.Location);
            if (hit != _hover)
            {
                _hover = hit;
                Cursor = hit >= 0 ? Cursors.Hand : Cursors.Default;
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (_hover != -1)
            {
                _hover = -1;
                Invalidate();
            }
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            int hit = HitTest(e.Location);
            // The TabCount check covers pages removed since the last Measure.
            if (hit >= 0 && _tabs != null && hit < _tabs.TabCount) _tabs.SelectedIndex = hit;
            base.OnMouseDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Palette palette = ThemeManager.Current;
            Graphics g = e.Graphics;
            Color backdrop = Parent != null ? Parent.BackColor : palette.WindowBg;
            g.Clear(backdrop);
            if (_tabs == null) return;
            // Remeasures if pages were added or removed since the last layout, so the loop never
            // indexes past TabPages.
            if (_items.Count != _tabs.TabCount) Measure(Width);
            using (Pen rule = new Pen(palette.Stroke))
            {
                g.DrawLine(rule, 0, Height - 1, Width, Height - 1);
            }
            for (int i = 0; i < _items.Count; i++)
            {
                Rectangle rect = _items[i];
                bool selected = i == _tabs.SelectedIndex;
                if (selected || i == _hover)
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    // The pill is inset Draw.S(2f) top and bottom. Selected pills blend the
                    // backdrop 0.07 toward primary text, while hover-only pills use ControlHover.
                    using (GraphicsPath pill = Draw.RoundedRect(new RectangleF(rect.X, rect.Y + Draw.S(2f), rect.Width, rect.Height - Draw.S(4f)), Draw.S(5f)))
                    using (SolidBrush fill = new SolidBrush(selected ? ColorMath.Blend(backdrop, palette.TextPrimary, 0.07) : palette.ControlHover))
                    {
                        g.FillPath(fill, pill);
                    }
                    // Smoothing is switched back off after each shape, so every item starts from
                    // the same state.
                    g.SmoothingMode = SmoothingMode.None;
                }
                Color textColor = selected || i == _hover ? palette.TextPrimary : palette.TextSecondary;
                TextRenderer.DrawText(g, _tabs.TabPages[i].Text, Font, rect, textColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
                if (selected)
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    float h = Draw.S(3f);
                    // The underline is 35% of the item width but never less than Draw.S(16f),
                    // centered and lifted Draw.S(2f) off the bottom. A radius of h/2 rounds its
                    // ends fully.
                    float barWidth = Math.Max(Draw.S(16f), rect.Width * 0.35f);
                    using (GraphicsPath bar = Draw.RoundedRect(new RectangleF(rect.X + (rect.Width - barWidth) / 2f, rect.Bottom - h - Draw.S(2f), barWidth, h), h / 2f))
                    using (SolidBrush brush = new SolidBrush(palette.Accent))
                    {
                        g.FillPath(brush, bar);
                    }
                    g.SmoothingMode = SmoothingMode.None;
                }
            }
        }
    }
}
