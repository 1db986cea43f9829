/*
 * A scrolling panel that stacks its child cards top to bottom at the full client width with a
 * fixed gap. Cards given to SetOrder come first, and any other child controls follow in collection
 * order. When no child is shown, the panel paints EmptyText instead. Its background follows the
 * parent's colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Optimizer
{
    /// <summary>Holds services/tasks cards with the same even width and gaps the page uses.</summary>
    public sealed class StartupList : Panel, IThemeable
    {
        private string _emptyText = string.Empty;
        /// <summary>
        /// Entries that are not children of this panel are skipped at layout time.
        /// </summary>
        private readonly System.Collections.Generic.List<Control> _order = new System.Collections.Generic.List<Control>();

        public StartupList()
        {
            // The panel repaints on every resize, so the empty message stays centred.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
            AutoScroll = true;
        }

        /// <summary>Text shown when there is nothing to list.</summary>
        public string EmptyText
        {
            get { return _emptyText; }
            // Null becomes empty, which turns the empty message off.
            set { _emptyText = value ?? string.Empty; Invalidate(); }
        }

        /// <summary>Sets the order in which the cards are laid out.</summary>
        internal void SetOrder(System.Collections.Generic.IEnumerable<Control> order)
        {
            _order.Clear();
            _order.AddRange(order);
            PerformLayout();
            Invalidate();
        }

        public void ApplyTheme(Palette palette)
        {
            // The background comes from the parent, not from the palette.
            if (Parent != null) BackColor = Parent.BackColor;
            ThemeManager.ThemeScrollbars(this);
            Invalidate();
        }

        protected override void OnParentBackColorChanged(System.EventArgs e)
        {
            if (Parent != null) BackColor = Parent.BackColor;
            base.OnParentBackColorChanged(e);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            int gap = Draw.SI(6);
            // Layout starts at AutoScrollPosition.Y, which is negative when scrolled, so cards
            // keep their place as the content scrolls.
            int y = AutoScrollPosition.Y;
            // The width is the client width less Draw.SI(2), and it never goes below zero.
            int width = System.Math.Max(0, ClientSize.Width - Draw.SI(2));
            // The set records which cards the first pass placed, so the second pass does not lay
            // them out again.
            var placed = new System.Collections.Generic.HashSet<Control>();
            foreach (var c in _order)
            {
                if (c.Parent != this) continue;
                placed.Add(c);
                y = Place(c, y, width, gap);
            }
            // Anything not in the supplied order still gets laid out, in its own order.
            foreach (Control c in Controls)
            {
                if (!placed.Contains(c)) y = Place(c, y, width, gap);
            }
            base.OnLayout(levent);
        }

        private static int Place(Control c, int y, int width, int gap)
        {
            // A hidden card takes no space. A shown card of height h at y pushes the next card to
            // y + h + gap.
            if (!LayoutUtil.IsShown(c)) return y;
            LayoutUtil.Arrange(c, new Rectangle(0, y, width, c.Height));
            return y + c.Height + gap;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_emptyText.Length == 0) return;
            // The message is drawn only when the text is non-empty and no child is shown.
            foreach (Control c in Controls) if (LayoutUtil.IsShown(c)) return;

            var p = ThemeManager.Current;
            // A band Draw.SI(48) below the top and Draw.SI(60) tall holds the centred text, which
            // wraps to fit the width.
            var rect = new Rectangle(0, Draw.SI(48), ClientSize.Width, Draw.SI(60));
            TextRenderer.DrawText(e.Graphics, _emptyText,
                Typography.Get(11.0f, Typography.Weight.Regular), rect, p.TextSecondary,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.WordBreak);
        }
    }
}
