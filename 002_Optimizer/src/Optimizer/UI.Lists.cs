/*
 * Draws every list row itself, all at one height set by MeasureItem. DrawItem erases the row,
 * draws the selection capsule when selected, and draws an optional badge at the right edge, which
 * narrows the text area. It then draws the text as one line or, when the separator is found, as
 * two columns. Text color, badge text and badge color come from optional per-item callbacks. When
 * the list has no items, WndProc draws EmptyText after the base paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Optimizer
{
    /// <summary>Owner-drawn list. A rounded selection fill with an accent bar marks the
    /// selected item, an optional pill badge sits at the right edge, and item text can be
    /// split into two columns by a separator. An empty list can show a hint text.</summary>
    public sealed class MoonList : ListBox, IThemeable
    {
        private const int WM_PAINT = 0x000F;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int FirstColumnWidth { get; set; } = 160;
        /// <summary>
        /// Never null, because the EmptyText setter turns null into an empty string.
        /// </summary>
        private string _emptyText = string.Empty;

        public MoonList()
        {
            // OwnerDrawVariable makes MeasureItem fire for each item. The handler gives every item
            // the same height.
            DrawMode = DrawMode.OwnerDrawVariable;
            BorderStyle = BorderStyle.None;
            DoubleBuffered = true;
            MeasureItem += MoonListBox_MeasureItem;
            DrawItem += MoonListBox_DrawItem;
        }

        public void ApplyTheme(Palette palette)
        {
            // The list takes its parent's background so it blends in. Without a parent, BackColor
            // is left as it was.
            if (Parent != null)
                BackColor = Parent.BackColor;
            ForeColor = palette.TextPrimary;
            ThemeManager.ThemeScrollbars(this);
            Invalidate();
        }

        private void MoonListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The row index can be −1, for example when an empty list is painted with focus.
            // Returning here avoids indexing Items with it.
            if (e.Index < 0)
            {
                return;
            }
            if (Items.Count <= 0)
            {
                return;
            }
            Palette palette = ThemeManager.Current;
            Graphics g = e.Graphics;
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            // The whole row is erased first so that a previous selection capsule or older text
            // does not show through.
            using (SolidBrush eraseBrush = new SolidBrush(BackColor))
            {
                g.FillRectangle(eraseBrush, e.Bounds);
            }
            if (selected)
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // The capsule is inset 2 pixels on each side and 1 pixel top and bottom. The
                // accent bar is half its height and centered: a capsule 20 high gets a bar 10
                // high, starting 5 below its top.
                RectangleF capsule = new RectangleF(e.Bounds.X + 2, e.Bounds.Y + 1, e.Bounds.Width - 4, e.Bounds.Height - 2);
                using (GraphicsPath path = Draw.RoundedRect(capsule, Draw.S(4f)))
                {
                    using (SolidBrush fill = new SolidBrush(palette.Selection))
                    {
                        g.FillPath(fill, path);
                    }
                }
                float barH = capsule.Height * 0.5f;
                using (GraphicsPath bar = Draw.RoundedRect(new RectangleF(capsule.X, capsule.Y + (capsule.Height - barH) / 2f, Draw.S(3f), barH), Draw.S(1.5f)))
                {
                    using (SolidBrush fill = new SolidBrush(palette.Accent))
                    {
                        g.FillPath(fill, bar);
                    }
                }
                // Smoothing goes back to None so later fills in this handler are drawn without
                // antialiasing.
                g.SmoothingMode = SmoothingMode.None;
            }
            object item = Items[e.Index];
            string text = item.ToString();
            Color color = palette.TextPrimary;
            if (ItemColor != null)
            {
                // A callback that returns null keeps the default TextPrimary color.
                Color? c = ItemColor(item);
                if (c.HasValue)
                {
                    color = c.Value;
                }
            }
            Rectangle textBounds = new Rectangle(e.Bounds.X + Draw.SI(10), e.Bounds.Y, e.Bounds.Width - Draw.SI(12), e.Bounds.Height);
            // The full text width is captured before the badge narrows textBounds. The column
            // split below uses this full width.
            int textRight = textBounds.Width;
            string badge = ItemBadge != null ? ItemBadge(item) : null;
            if (!string.IsNullOrEmpty(badge))
            {
                Font badgeFont = Typography.Get(8f, Typography.Weight.Semibold);
                Size size = TextRenderer.MeasureText(g, badge, badgeFont, Size.Empty, TextFormatFlags.NoPadding);
                // The badge is padded 14 scaled pixels across and 4 down. It sits 10 scaled pixels
                // from the row's right edge and is centered vertically. A corner radius of half
                // its height gives it fully round ends.
                int badgeW = size.Width + Draw.SI(14);
                int badgeH = size.Height + Draw.SI(4);
                Rectangle badgeRect = new Rectangle(e.Bounds.Right - badgeW - Draw.SI(10), e.Bounds.Y + (e.Bounds.Height - badgeH) / 2, badgeW, badgeH);
                // Without a color callback, badges use palette.Danger.
                Color badgeColor = ItemBadgeColor != null ? ItemBadgeColor(item) : palette.Danger;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (GraphicsPath path = Draw.RoundedRect(badgeRect, badgeH / 2f))
                {
                    // The pill fill is the background blended toward the badge color by 0.22, and
                    // the badge text is drawn in the full badge color.
                    using (SolidBrush fill = new SolidBrush(ColorMath.Blend(BackColor, badgeColor, 0.22)))
                    {
                        g.FillPath(fill, path);
                    }
                }
                g.SmoothingMode = SmoothingMode.None;
                TextRenderer.DrawText(g, badge, badgeFont, badgeRect, badgeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
                // The item text now stops 8 scaled pixels before the badge.
                textBounds.Width = badgeRect.Left - Draw.SI(8) - textBounds.Left;
            }
            // Only the first ordinal match splits the text. Without a separator or a match, the
            // whole text is drawn in one column.
            int sepIndex = ColumnSeparator == null ? -1 : text.IndexOf(ColumnSeparator, StringComparison.Ordinal);
            if (sepIndex >= 0)
            {
                // Example: with a scaled column width of 160 and textRight 200, firstW is 100. The
                // first column is then 92 wide minus the 8-pixel gap, and the second column starts
                // 100 pixels in.
                int firstW = Math.Min(Draw.SI(FirstColumnWidth), textRight / 2);
                Rectangle first = new Rectangle(textBounds.X, textBounds.Y, firstW - Draw.SI(8), textBounds.Height);
                // A badge can shrink textBounds.Width below firstW, so the second column's width
                // is clamped to zero.
                Rectangle second = new Rectangle(textBounds.X + firstW, textBounds.Y, Math.Max(0, textBounds.Width - firstW), textBounds.Height);
                // The first column uses TextSecondary unless the row is selected, and then it
                // takes the item color.
                TextRenderer.DrawText(g, text.Substring(0, sepIndex), Font, first, selected ? color : palette.TextSecondary, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
                // The second column starts after the separator, skipping its full length.
                TextRenderer.DrawText(g, text.Substring(sepIndex + ColumnSeparator.Length), Font, second, color, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
            }
            else
            {
                TextRenderer.DrawText(g, text, Font, textBounds, color, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
            }
        }

        /// <summary>
        /// These callbacks and the separator are hidden from the designer and not serialized, so
        /// they are set only in code.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Func<object, Color?> ItemColor { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Func<object, string> ItemBadge { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Func<object, Color> ItemBadgeColor { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ColumnSeparator { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string EmptyText
        {
            get { return _emptyText; }
            set
            {
                _emptyText = value ?? string.Empty;
                // A repaint is needed only while the hint is showing, which is when the list has
                // no items.
                if (Items.Count == 0)
                    Invalidate();
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // The hint is drawn after the base paint, so it stays on top of the empty list.
            if (m.Msg == WM_PAINT && Items.Count == 0 && _emptyText.Length > 0)
            {
                using (Graphics g = CreateGraphics())
                {
                    // The hint area is inset 16 scaled pixels on each side and starts 24 scaled
                    // pixels from the top. Widths and heights are clamped at zero for tiny
                    // controls, and WordBreak wraps long hints.
                    Rectangle r = new Rectangle(Draw.SI(16), Draw.SI(24), Math.Max(0, ClientSize.Width - Draw.SI(32)), Math.Max(0, ClientSize.Height - Draw.SI(24)));
                    TextRenderer.DrawText(g, _emptyText, Typography.Get(10.5f), r, ThemeManager.Current.TextSecondary, TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.WordBreak);
                }
            }
        }

        private void MoonListBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Every row is the font height plus 10 scaled pixels, which leaves room for the
            // capsule insets and the centered badge.
            e.ItemHeight = Font.Height + Draw.SI(10);
        }
    }
}
