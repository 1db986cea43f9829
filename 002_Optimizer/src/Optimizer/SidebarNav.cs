/*
 * Draws a vertical navigation strip, docked left, that mirrors the TabPages of an attached
 * TabControl, with a menu row on top that switches the strip between an expanded and a narrow
 * collapsed width. Attaching a TabControl subscribes to its selection and child-collection events,
 * and RefreshItems rebuilds the cached page list. Every state change ends in Invalidate, so
 * OnPaint redraws all rows from the current hover, press, selection and focus state. Mouse and
 * arrow-key input resolve to a row index through HitTest and are acted on by Activate. Icons are
 * vector shapes drawn by DrawGlyph, which the static PaintGlyph also makes available to other
 * painters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Optimizer
{
    public sealed class SidebarNav : Control, IThemeable
    {
        /// <summary>
        /// Source of the page rows; while null, only the menu row is painted and clicks on it are
        /// the only action.
        /// </summary>
        private TabControl _tabs;
        /// <summary>
        /// Snapshot of the TabPage children of _tabs, in Controls order, so row index i always
        /// means _items[i]; each page here has Page_TextChanged attached until the next
        /// RefreshItems.
        /// </summary>
        private readonly List<TabPage> _items = new List<TabPage>();
        /// <summary>
        /// Keyed by TabPage.Name, ignoring case, so pages that share a Name also share a glyph;
        /// entries outlive RefreshItems and are only overwritten, never removed.
        /// </summary>
        private readonly Dictionary<string, Glyph> _glyphs = new Dictionary<string, Glyph>(StringComparer.OrdinalIgnoreCase);
        private bool _collapsed;
        /// <summary>
        /// Logical width before Draw.SI; the ExpandedWidth setter keeps it at 120 or more.
        /// </summary>
        private int _expandedWidth = 240;
        /// <summary>
        /// Row indices for hover and press: -2 means no row, MenuIndex (-1) means the menu row, and
        /// 0 or more indexes _items.
        /// </summary>
        private int _hover = -2;
        private int _pressed = -2;
        /// <summary>
        /// Using -1 lets ItemRect's (index + 1) slot formula reserve slot 0 for the menu row, so
        /// page rows start one slot lower.
        /// </summary>
        private const int MenuIndex = -1;
        /// <summary>
        /// One tooltip for the whole control; OnMouseMove swaps its text as the hovered row
        /// changes.
        /// </summary>
        private readonly ToolTip _tip = new ToolTip();
        /// <summary>
        /// Bold variant of Font, built lazily by SelectedFont and dropped in OnFontChanged so it
        /// never lags behind a font change.
        /// </summary>
        private Font _boldFont;

        /// <summary>
        /// Every value except Default has its own shape in DrawGlyph; Options reuses the Gear shape
        /// and Default falls through to a plain circle.
        /// </summary>
        public enum Glyph
        {
            Default, Shield, Windows, Gear, Apps, Rocket, Download, Broom, Pulse, Globe,
            Wrench, Chip, Puzzle, Options, Refresh, Search, Power, Help, Heart, Code, Chat, Document,
            Bug, Bulb, User, Lock, Eye, Drive
        }

        public SidebarNav()
        {
            // All drawing happens in OnPaint into a double buffer, so the frequent Invalidate
            // calls from hover tracking do not flicker; ResizeRedraw repaints when Collapsed
            // changes the width, and Selectable lets Focus() succeed so arrow keys arrive.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            Dock = DockStyle.Left;
            // Starts expanded, using the same Draw.SI expression as the Collapsed and
            // ExpandedWidth setters.
            Width = Draw.SI(_expandedWidth);
            TabStop = true;
            Font = Typography.Get(10, Typography.Weight.Regular);
        }

        [Category("Behavior")]
        [DefaultValue(null)]
        public TabControl TabControl
        {
            get { return _tabs; }
            // The old control's handlers are removed before the new one's are added, so a replaced
            // TabControl stops driving repaints and the new one never gets duplicate handlers;
            // assigning the same instance returns early for the same reason. Assigning null
            // detaches and leaves only the menu row.
            set
            {
                if (_tabs == value) return;
                if (_tabs != null)
                {
                    _tabs.SelectedIndexChanged -= Tabs_Changed;
                    _tabs.ControlAdded -= Tabs_ControlChanged;
                    _tabs.ControlRemoved -= Tabs_ControlChanged;
                }
                _tabs = value;
                if (_tabs != null)
                {
                    _tabs.SelectedIndexChanged += Tabs_Changed;
                    _tabs.ControlAdded += Tabs_ControlChanged;
                    _tabs.ControlRemoved += Tabs_ControlChanged;
                }
                RefreshItems();
            }
        }

        [Category("Appearance")]
        [DefaultValue(false)]
        public bool Collapsed
        {
            get { return _collapsed; }
            set
            {
                // Returning early on an unchanged value means CollapsedChanged fires only on a
                // real toggle.
                if (_collapsed == value) return;
                _collapsed = value;
                // The collapsed width is fixed by CollapsedWidth and does not depend on
                // ExpandedWidth.
                Width = _collapsed ? CollapsedWidth : Draw.SI(_expandedWidth);
                Invalidate();
                // Raised after Width is updated, so handlers already see the new size.
                if (CollapsedChanged != null) CollapsedChanged(this, EventArgs.Empty);
            }
        }

        [Category("Layout")]
        [DefaultValue(240)]
        public int ExpandedWidth
        {
            get { return _expandedWidth; }
            set
            {
                // Values below 120 are raised to 120 (80 is stored as 120). While collapsed, the
                // value is only stored and is applied on the next expand.
                _expandedWidth = Math.Max(120, value);
                if (!_collapsed) Width = Draw.SI(_expandedWidth);
            }
        }

        public event EventHandler CollapsedChanged;

        /// <summary>
        /// Row geometry: the collapsed strip width, row height and top margin, each passed through
        /// Draw.SI from its logical value.
        /// </summary>
        private int CollapsedWidth { get { return Draw.SI(56); } }
        private int ItemHeight { get { return Draw.SI(40); } }
        private int TopOffset { get { return Draw.SI(8); } }

        /// <summary>
        /// Null pages are ignored and an existing entry is overwritten. Because the key is
        /// page.Name, the Name should be set before calling, and renaming the page later loses the
        /// glyph.
        /// </summary>
        public void SetGlyph(TabPage page, Glyph glyph)
        {
            if (page == null) return;
            _glyphs[page.Name] = glyph;
            Invalidate();
        }

        /// <summary>
        /// Falls back to Default for a null page or for a Name with no entry.
        /// </summary>
        public Glyph GetGlyph(TabPage page)
        {
            Glyph g;
            return page != null && _glyphs.TryGetValue(page.Name, out g) ? g : Glyph.Default;
        }

        /// <summary>
        /// Draws the glyph in a square box of Draw.SI(16), then scales the transform so the box
        /// matches the smaller side of bounds, anchored at bounds' top-left rather than centred.
        /// For example, with s = 16 and bounds 32×24, scale is 1.5 and the glyph fills a 24×24
        /// square; the pen width scales with it. Save and Restore in finally give back the caller's
        /// transform and smoothing settings even if drawing throws.
        /// </summary>
        public static void PaintGlyph(Graphics g, Glyph glyph, Rectangle bounds, Color color)
        {
            int s = Draw.SI(16);
            float scale = (float)Math.Min(bounds.Width, bounds.Height) / s;
            var state = g.Save();
            try
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.TranslateTransform(bounds.X, bounds.Y);
                g.ScaleTransform(scale, scale);
                DrawGlyph(g, glyph, new Rectangle(0, 0, s, s), color);
            }
            finally { g.Restore(state); }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            // Clearing the cache makes the next SelectedFont call derive bold text from the new
            // Font.
            _boldFont = null;
            base.OnFontChanged(e);
        }

        private Font SelectedFont { get { return _boldFont ?? (_boldFont = Typography.Emphasize(Font)); } }

        /// <summary>
        /// Detaches TextChanged from the previous pages first, so removed pages stop triggering
        /// repaints and pages that are still present are not subscribed twice. Only TabPage
        /// children are kept, and their order follows _tabs.Controls.
        /// </summary>
        public void RefreshItems()
        {
            foreach (var p in _items) p.TextChanged -= Page_TextChanged;
            _items.Clear();
            if (_tabs != null)
            {
                foreach (Control c in _tabs.Controls)
                {
                    var p = c as TabPage;
                    if (p != null)
                    {
                        _items.Add(p);
                        p.TextChanged += Page_TextChanged;
                    }
                }
            }
            Invalidate();
        }

        /// <summary>
        /// A selection change or a page retitle only needs a repaint, but adding or removing tab
        /// pages changes the row list, so it rebuilds.
        /// </summary>
        private void Page_TextChanged(object sender, EventArgs e) { Invalidate(); }
        private void Tabs_Changed(object sender, EventArgs e) { Invalidate(); }
        private void Tabs_ControlChanged(object sender, ControlEventArgs e) { RefreshItems(); }

        /// <summary>
        /// Sets BackColor and ForeColor from the palette; OnPaint itself takes its colours from
        /// ThemeManager.Current.
        /// </summary>
        public void ApplyTheme(Palette palette)
        {
            BackColor = palette.Sidebar;
            ForeColor = palette.TextPrimary;
            Invalidate();
        }

        /// <summary>
        /// The menu row is pinned at TopOffset, and page row i sits at TopOffset + (i + 1) ×
        /// (ItemHeight + gap). If the Draw values were 8, 40 and 2, row 0 would start at 50, row 1
        /// at 92 and the menu at 8. Width is read live, so rows narrow when collapsed.
        /// </summary>
        private Rectangle ItemRect(int index)
        {
            int pad = Draw.SI(4);
            int y = TopOffset + (index + 1) * (ItemHeight + Draw.SI(2));
            if (index == MenuIndex) y = TopOffset;
            return new Rectangle(pad, y, Width - pad * 2, ItemHeight);
        }

        /// <summary>
        /// Checks the menu row first, then each page row; points in the gaps between rows or below
        /// the last row return -2.
        /// </summary>
        private int HitTest(Point pt)
        {
            if (ItemRect(MenuIndex).Contains(pt)) return MenuIndex;
            for (int i = 0; i < _items.Count; i++) if (ItemRect(i).Contains(pt)) return i;
            return -2;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int h = HitTest(e.Location);
            // Acting only when the hovered row changes avoids resetting the tooltip and repainting
            // on every pixel of movement.
            if (h != _hover)
            {
                _hover = h;
                Cursor = h != -2 ? Cursors.Hand : Cursors.Default;
                // A tooltip is shown only when collapsed and over a page row, since labels are
                // hidden then; the menu row, gaps and the expanded state clear it.
                if (_collapsed && h >= 0) _tip.SetToolTip(this, _items[h].Text);
                else _tip.SetToolTip(this, null);
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Both indices are cleared so no row keeps a hover or pressed look after the pointer
            // leaves.
            _hover = -2;
            _pressed = -2;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button records a press; Focus lets arrow keys work after a click and
            // lets the focus outline appear.
            if (e.Button != MouseButtons.Left) return;
            _pressed = HitTest(e.Location);
            Focus();
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            int h = HitTest(e.Location);
            // A click activates only when release lands on the same row as the press, so dragging
            // off a row cancels it; any release clears _pressed.
            if (e.Button == MouseButtons.Left && h == _pressed) Activate(h);
            _pressed = -2;
            Invalidate();
        }

        /// <summary>
        /// The menu row toggles Collapsed. A valid page index sets SelectedTab, whose
        /// SelectedIndexChanged then repaints through Tabs_Changed. The value -2 and any index
        /// outside the list do nothing.
        /// </summary>
        private void Activate(int index)
        {
            if (index == MenuIndex) { Collapsed = !Collapsed; return; }
            if (index >= 0 && _tabs != null && index < _items.Count) _tabs.SelectedTab = _items[index];
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Up and Down are claimed as input keys so they reach OnKeyDown instead of being used
            // for focus navigation between controls.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: return true;
                default: return base.IsInputKey(keyData);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (_tabs == null || _items.Count == 0) return;
            // cur is -1 when no page is selected or the selected tab is not in the list; Down then
            // picks Min(count - 1, 0) = 0 and Up picks Max(0, -2) = 0. There is no wrap: with 3
            // items and cur = 2, Down stays on 2.
            int cur = _items.IndexOf(_tabs.SelectedTab);
            if (e.KeyCode == Keys.Down) { Activate(Math.Min(_items.Count - 1, cur + 1)); e.Handled = true; }
            else if (e.KeyCode == Keys.Up) { Activate(Math.Max(0, cur - 1)); e.Handled = true; }
        }

        /// <summary>
        /// The focus outline depends on Focused, so gaining or losing focus needs a repaint.
        /// </summary>
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        /// <summary>
        /// Paints the menu row, then each page row with its selection flag, then a one-pixel stroke
        /// line at x = Width - 1 along the right edge.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            var p = ThemeManager.Current;
            var g = e.Graphics;
            g.Clear(p.Sidebar);
            DrawItem(g, p, MenuIndex, null, false);
            var sel = _tabs != null ? _tabs.SelectedTab : null;
            for (int i = 0; i < _items.Count; i++) DrawItem(g, p, i, _items[i], _items[i] == sel);
            using (var pen = new Pen(p.Stroke)) g.DrawLine(pen, Width - 1, 0, Width - 1, Height);
        }

        private void DrawItem(Graphics g, Palette p, int index, TabPage page, bool selected)
        {
            Rectangle r = ItemRect(index);
            bool hover = _hover == index;
            // A pressed look shows only while the pointer is still over the pressed row; moving
            // off it reverts to the normal look.
            bool pressed = _pressed == index && hover;
            if (selected || hover)
            {
                // Row backgrounds are painted only for selected or hovered rows, and pressed
                // overrides either fill.
                Color fill = selected ? p.ControlFill : p.ControlHover;
                if (pressed) fill = p.ControlPressed;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (var path = Draw.RoundedRect(r, Draw.S(5))) using (var br = new SolidBrush(fill)) g.FillPath(br, path);
            }
            if (selected)
            {
                // Draws an accent bar on the selected row's left edge, 3 wide and 16 tall, centred
                // vertically.
                float bh = Draw.S(16);
                using (var path = Draw.RoundedRect(new RectangleF(r.Left, r.Top + (r.Height - bh) / 2f, Draw.S(3), bh), Draw.S(1.5f)))
                using (var br = new SolidBrush(p.Accent)) g.FillPath(br, path);
            }
            // The outline appears only on the selected row while the control has focus and
            // ShowFocusCues is true. The half-pixel inset keeps the one-pixel pen inside r.
            if (Focused && selected && ShowFocusCues)
            {
                using (var pen = new Pen(p.TextPrimary, 1)) using (var path = Draw.RoundedRect(new RectangleF(r.X + 0.5f, r.Y + 0.5f, r.Width - 1, r.Height - 1), Draw.S(5))) g.DrawPath(pen, path);
            }
            int icon = Draw.SI(16);
            // Centres the icon in the collapsed column; r starts at a 4 pad, so 8 is subtracted.
            // With 56, 8 and 16 this gives an offset of 16, so the icon spans 20 to 36, centred on
            // 28, and it stays put when the strip collapses.
            var iconRect = new Rectangle(r.Left + (CollapsedWidth - Draw.SI(8) - icon) / 2, r.Top + (r.Height - icon) / 2, icon, icon);
            // Both the selected and the normal case use TextPrimary; only a pressed, unselected
            // row uses TextSecondary.
            Color iconColor = selected ? p.TextPrimary : pressed ? p.TextSecondary : p.TextPrimary;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (index == MenuIndex) DrawHamburger(g, iconRect, iconColor);
            else
            {
                Glyph glyph = Glyph.Default;
                // When no entry exists, TryGetValue leaves Default, and the assignment keeps it
                // explicit. Selected rows draw the glyph in AccentText.
                if (page != null && !_glyphs.TryGetValue(page.Name, out glyph)) glyph = Glyph.Default;
                DrawGlyph(g, glyph, iconRect, selected ? p.AccentText : iconColor);
            }
            // Turns off antialiasing before TextRenderer draws the label.
            g.SmoothingMode = SmoothingMode.None;
            // Labels appear only when expanded and start just right of the icon column.
            // EndEllipsis truncates long titles, and NoPrefix shows '&' literally instead of as a
            // mnemonic.
            if (!_collapsed && page != null)
            {
                int left = r.Left + CollapsedWidth - Draw.SI(4);
                var textRect = new Rectangle(left, r.Top, r.Right - left - Draw.SI(8), r.Height);
                TextRenderer.DrawText(g, page.Text, selected ? SelectedFont : Font, textRect, iconColor, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
            }
        }

        /// <summary>
        /// Draws three lines at 25%, 50% and 75% of the height, each inset one pixel at the ends;
        /// for a 16-high box they fall at top + 4, + 8 and + 12.
        /// </summary>
        private static void DrawHamburger(Graphics g, Rectangle r, Color c)
        {
            using (var pen = new Pen(c, Draw.S(1.4f)))
            {
                float y1 = r.Top + r.Height * 0.25f, gap = r.Height * 0.25f;
                for (int i = 0; i < 3; i++) g.DrawLine(pen, r.Left + 1, y1 + i * gap, r.Right - 1, y1 + i * gap);
            }
        }

        /// <summary>
        /// Every coordinate is a fraction of r plus small insets, which keeps the round-capped
        /// strokes inside the box, so the same code draws at any size. Most shapes are outlines
        /// drawn with the pen; the brush fills the Windows tiles and the small dots.
        /// </summary>
        private static void DrawGlyph(Graphics g, Glyph glyph, Rectangle r, Color c)
        {
            float w = r.Width, h = r.Height, x0 = r.X, y0 = r.Y;
            using (var pen = new Pen(c, Draw.S(1.3f)) { LineJoin = LineJoin.Round, StartCap = LineCap.Round, EndCap = LineCap.Round })
            using (var brush = new SolidBrush(c))
            {
                switch (glyph)
                {
                    // Traces a closed outline from the top centre to the right shoulder, curves
                    // down to the bottom point, curves back up the left side and closes at the
                    // left shoulder.
                    case Glyph.Shield:
                        using (var path = new GraphicsPath())
                        {
                            path.AddLines(new[] { new PointF(x0 + w / 2, y0 + 1), new PointF(x0 + w - 2, y0 + h * 0.22f), new PointF(x0 + w - 2, y0 + h * 0.5f) });
                            path.AddBezier(new PointF(x0 + w - 2, y0 + h * 0.5f), new PointF(x0 + w - 2, y0 + h * 0.78f), new PointF(x0 + w * 0.7f, y0 + h - 2), new PointF(x0 + w / 2, y0 + h - 1));
                            path.AddBezier(new PointF(x0 + w / 2, y0 + h - 1), new PointF(x0 + w * 0.3f, y0 + h - 2), new PointF(x0 + 2, y0 + h * 0.78f), new PointF(x0 + 2, y0 + h * 0.5f));
                            path.AddLines(new[] { new PointF(x0 + 2, y0 + h * 0.5f), new PointF(x0 + 2, y0 + h * 0.22f) });
                            path.CloseFigure();
                            g.DrawPath(pen, path);
                        }
                        break;
                    case Glyph.Windows:
                        // Four filled tiles with a gap between them; each side is (w - 2 - gap) /
                        // 2, so for w = 16 and a gap of 1.5 each tile is 6.25.
                        float gap = Draw.S(1.5f);
                        float cw = (w - 2 - gap) / 2;
                        g.FillRectangle(brush, x0 + 1, y0 + 1, cw, cw);
                        g.FillRectangle(brush, x0 + 1 + cw + gap, y0 + 1, cw, cw);
                        g.FillRectangle(brush, x0 + 1, y0 + 1 + cw + gap, cw, cw);
                        g.FillRectangle(brush, x0 + 1 + cw + gap, y0 + 1 + cw + gap, cw, cw);
                        break;
                    case Glyph.Gear:
                    case Glyph.Options:
                        // Eight spokes at 45° steps run from the ring radius 0.34w out to w/2 - 1,
                        // and the ring and a 0.13w hub hole are drawn over them.
                        float cx = x0 + w / 2, cy = y0 + h / 2;
                        float rOuter = w / 2 - 1, rInner = w * 0.34f;
                        for (int i = 0; i < 8; i++)
                        {
                            double a = i * Math.PI / 4d;
                            g.DrawLine(pen, cx + (float)Math.Cos(a) * rInner, cy + (float)Math.Sin(a) * rInner, cx + (float)Math.Cos(a) * rOuter, cy + (float)Math.Sin(a) * rOuter);
                        }
                        g.DrawEllipse(pen, cx - rInner, cy - rInner, rInner * 2, rInner * 2);
                        float hole = w * 0.13f;
                        g.DrawEllipse(pen, cx - hole, cy - hole, hole * 2, hole * 2);
                        break;
                    case Glyph.Apps:
                        // Four outlined squares, each 0.36w on a side, one in each corner.
                        float s = w * 0.36f;
                        g.DrawRectangle(pen, x0 + 1, y0 + 1, s, s);
                        g.DrawRectangle(pen, x0 + w - 1 - s, y0 + 1, s, s);
                        g.DrawRectangle(pen, x0 + 1, y0 + h - 1 - s, s, s);
                        g.DrawRectangle(pen, x0 + w - 1 - s, y0 + h - 1 - s, s, s);
                        break;
                    case Glyph.Rocket:
                        g.DrawPolygon(pen, new[] { new PointF(x0 + w / 2, y0 + 1), new PointF(x0 + w * 0.75f, y0 + h * 0.55f), new PointF(x0 + w / 2, y0 + h * 0.7f), new PointF(x0 + w * 0.25f, y0 + h * 0.55f) });
                        g.DrawLine(pen, x0 + w * 0.3f, y0 + h * 0.65f, x0 + w * 0.18f, y0 + h - 1);
                        g.DrawLine(pen, x0 + w * 0.7f, y0 + h * 0.65f, x0 + w * 0.82f, y0 + h - 1);
                        g.DrawLine(pen, x0 + w / 2, y0 + h * 0.78f, x0 + w / 2, y0 + h - 1);
                        break;
                    case Glyph.Download:
                        g.DrawLine(pen, x0 + w / 2, y0 + 1, x0 + w / 2, y0 + h * 0.68f);
                        g.DrawLines(pen, new[] { new PointF(x0 + w * 0.22f, y0 + h * 0.42f), new PointF(x0 + w / 2, y0 + h * 0.7f), new PointF(x0 + w * 0.78f, y0 + h * 0.42f) });
                        g.DrawLine(pen, x0 + 1, y0 + h - 1, x0 + w - 1, y0 + h - 1);
                        break;
                    case Glyph.Broom:
                        g.DrawLine(pen, x0 + w - 2, y0 + 1, x0 + w * 0.45f, y0 + h * 0.55f);
                        g.DrawPolygon(pen, new[] { new PointF(x0 + w * 0.3f, y0 + h * 0.42f), new PointF(x0 + w * 0.6f, y0 + h * 0.72f), new PointF(x0 + w * 0.35f, y0 + h - 1), new PointF(x0 + 1, y0 + h * 0.7f) });
                        break;
                    case Glyph.Pulse:
                        g.DrawLines(pen, new[] { new PointF(x0 + 1, y0 + h / 2), new PointF(x0 + w * 0.3f, y0 + h / 2), new PointF(x0 + w * 0.42f, y0 + 2), new PointF(x0 + w * 0.58f, y0 + h - 2), new PointF(x0 + w * 0.7f, y0 + h / 2), new PointF(x0 + w - 1, y0 + h / 2) });
                        break;
                    case Glyph.Globe:
                        g.DrawEllipse(pen, x0 + 1, y0 + 1, w - 2, h - 2);
                        g.DrawEllipse(pen, x0 + w * 0.3f, y0 + 1, w * 0.4f, h - 2);
                        g.DrawLine(pen, x0 + 1, y0 + h / 2, x0 + w - 1, y0 + h / 2);
                        break;
                    case Glyph.Lock:
                        // The body is a rounded rectangle over the lower half. The shackle is two
                        // vertical lines joined by a 180° arc across the top, and a filled dot
                        // marks the keyhole.
                        RectangleF body = new RectangleF(x0 + w * 0.16f, y0 + h * 0.44f, w * 0.68f, h * 0.52f);
                        using (var bp = Draw.RoundedRect(body, Draw.S(2))) g.DrawPath(pen, bp);
                        float shW = w * 0.44f;
                        using (var sh = new GraphicsPath())
                        {
                            sh.AddLine(x0 + (w - shW) / 2, body.Top, x0 + (w - shW) / 2, y0 + h * 0.3f);
                            sh.AddArc(x0 + (w - shW) / 2, y0 + 1, shW, shW, 180, 180);
                            sh.AddLine(x0 + (w + shW) / 2, y0 + h * 0.3f, x0 + (w + shW) / 2, body.Top);
                            g.DrawPath(pen, sh);
                        }
                        float dot = Draw.S(2.2f);
                        g.FillEllipse(brush, x0 + w / 2 - dot / 2, body.Top + body.Height * 0.38f, dot, dot);
                        break;
                    case Glyph.Wrench:
                        g.DrawLine(pen, x0 + 2, y0 + h - 2, x0 + w * 0.6f, y0 + h * 0.4f);
                        g.DrawArc(pen, x0 + w * 0.45f, y0 + 1, w * 0.5f, h * 0.5f, 120, 270);
                        break;
                    case Glyph.Chip:
                        g.DrawRectangle(pen, x0 + w * 0.22f, y0 + h * 0.22f, w * 0.56f, h * 0.56f);
                        for (int i = 0; i < 3; i++)
                        {
                            float off = w * (0.33f + i * 0.17f);
                            g.DrawLine(pen, x0 + off, y0 + 1, x0 + off, y0 + h * 0.22f);
                            g.DrawLine(pen, x0 + off, y0 + h * 0.78f, x0 + off, y0 + h - 1);
                            g.DrawLine(pen, x0 + 1, y0 + off, x0 + w * 0.22f, y0 + off);
                            g.DrawLine(pen, x0 + w * 0.78f, y0 + off, x0 + w - 1, y0 + off);
                        }
                        break;
                    case Glyph.Puzzle:
                        g.DrawRectangle(pen, x0 + 1, y0 + h * 0.3f, w * 0.7f, h * 0.68f);
                        g.DrawEllipse(pen, x0 + w * 0.24f, y0 + 1, w * 0.24f, h * 0.29f);
                        g.DrawEllipse(pen, x0 + w * 0.71f, y0 + h * 0.52f, w * 0.27f, h * 0.24f);
                        break;
                    case Glyph.Refresh:
                        // The 300° arc starts at -60°, leaving a 60° gap; the arrowhead tip (tx,
                        // ty) is computed at the same -60° angle so that it sits on the arc's
                        // start.
                        RectangleF circle = new RectangleF(x0 + 2, y0 + 2, w - 4, h - 4);
                        g.DrawArc(pen, circle, -60, 300);
                        float tx = x0 + w / 2 + (float)Math.Cos(-Math.PI / 3) * circle.Width / 2;
                        float ty = y0 + h / 2 + (float)Math.Sin(-Math.PI / 3) * circle.Height / 2;
                        g.DrawLines(pen, new[] { new PointF(tx - w * 0.3f, ty - h * 0.08f), new PointF(tx, ty), new PointF(tx + w * 0.02f, ty - h * 0.3f) });
                        break;
                    case Glyph.Search:
                        g.DrawEllipse(pen, x0 + 1, y0 + 1, w * 0.62f, h * 0.62f);
                        g.DrawLine(pen, x0 + w * 0.56f, y0 + h * 0.56f, x0 + w - 1.5f, y0 + h - 1.5f);
                        break;
                    case Glyph.Power:
                        g.DrawArc(pen, x0 + 1.5f, y0 + 2.5f, w - 3, h - 3, -50, 280);
                        g.DrawLine(pen, x0 + w / 2, y0 + 1, x0 + w / 2, y0 + h * 0.45f);
                        break;
                    case Glyph.Help:
                        g.DrawEllipse(pen, x0 + 1, y0 + 1, w - 2, h - 2);
                        g.DrawArc(pen, x0 + w * 0.36f, y0 + h * 0.24f, w * 0.28f, h * 0.26f, 180, 230);
                        g.DrawLine(pen, x0 + w / 2, y0 + h * 0.5f, x0 + w / 2, y0 + h * 0.6f);
                        g.FillEllipse(brush, x0 + w / 2 - w * 0.06f, y0 + h * 0.7f, w * 0.12f, h * 0.12f);
                        break;
                    case Glyph.Heart:
                        // Two Bézier curves run from the bottom point to the top notch and back;
                        // their control points reach slightly outside r to round out the lobes.
                        using (var hp = new GraphicsPath())
                        {
                            PointF bottom = new PointF(x0 + w / 2, y0 + h - 2);
                            PointF top = new PointF(x0 + w / 2, y0 + h * 0.3f);
                            hp.AddBezier(bottom, new PointF(x0 - w * 0.05f, y0 + h * 0.5f), new PointF(x0 + w * 0.15f, y0 - h * 0.05f), top);
                            hp.AddBezier(top, new PointF(x0 + w * 0.85f, y0 - h * 0.05f), new PointF(x0 + w * 1.05f, y0 + h * 0.5f), bottom);
                            hp.CloseFigure();
                            g.DrawPath(pen, hp);
                        }
                        break;
                    case Glyph.Code:
                        g.DrawLines(pen, new[] { new PointF(x0 + w * 0.3f, y0 + h * 0.25f), new PointF(x0 + 1, y0 + h / 2), new PointF(x0 + w * 0.3f, y0 + h * 0.75f) });
                        g.DrawLines(pen, new[] { new PointF(x0 + w * 0.7f, y0 + h * 0.25f), new PointF(x0 + w - 1, y0 + h / 2), new PointF(x0 + w * 0.7f, y0 + h * 0.75f) });
                        g.DrawLine(pen, x0 + w * 0.58f, y0 + h * 0.15f, x0 + w * 0.42f, y0 + h * 0.85f);
                        break;
                    case Glyph.Chat:
                        using (var bubble = Draw.RoundedRect(new RectangleF(x0 + 1, y0 + 2, w - 2, h * 0.62f), w * 0.15f)) g.DrawPath(pen, bubble);
                        g.DrawLines(pen, new[] { new PointF(x0 + w * 0.3f, y0 + 2 + h * 0.62f), new PointF(x0 + w * 0.25f, y0 + h - 1.5f), new PointF(x0 + w * 0.5f, y0 + 2 + h * 0.62f) });
                        break;
                    case Glyph.Document:
                        g.DrawLines(pen, new[]
                        {
                            new PointF(x0 + w * 0.62f, y0 + 1), new PointF(x0 + w * 0.18f, y0 + 1), new PointF(x0 + w * 0.18f, y0 + h - 1),
                            new PointF(x0 + w * 0.82f, y0 + h - 1), new PointF(x0 + w * 0.82f, y0 + h * 0.3f), new PointF(x0 + w * 0.62f, y0 + 1),
                            new PointF(x0 + w * 0.62f, y0 + h * 0.3f), new PointF(x0 + w * 0.82f, y0 + h * 0.3f)
                        });
                        g.DrawLine(pen, x0 + w * 0.33f, y0 + h * 0.55f, x0 + w * 0.67f, y0 + h * 0.55f);
                        g.DrawLine(pen, x0 + w * 0.33f, y0 + h * 0.75f, x0 + w * 0.67f, y0 + h * 0.75f);
                        break;
                    case Glyph.Bug:
                        g.DrawEllipse(pen, x0 + w * 0.28f, y0 + h * 0.3f, w * 0.44f, h * 0.62f);
                        g.DrawArc(pen, x0 + w * 0.35f, y0 + h * 0.12f, w * 0.3f, h * 0.3f, 180, 180);
                        g.DrawLine(pen, x0 + w / 2, y0 + h * 0.45f, x0 + w / 2, y0 + h * 0.88f);
                        g.DrawLine(pen, x0 + 1, y0 + h * 0.45f, x0 + w * 0.28f, y0 + h * 0.52f);
                        g.DrawLine(pen, x0 + w - 1, y0 + h * 0.45f, x0 + w * 0.72f, y0 + h * 0.52f);
                        g.DrawLine(pen, x0 + 1, y0 + h * 0.85f, x0 + w * 0.3f, y0 + h * 0.75f);
                        g.DrawLine(pen, x0 + w - 1, y0 + h * 0.85f, x0 + w * 0.7f, y0 + h * 0.75f);
                        break;
                    case Glyph.Bulb:
                        g.DrawArc(pen, x0 + w * 0.2f, y0 + 1, w * 0.6f, h * 0.6f, 135, 270);
                        g.DrawLine(pen, x0 + w * 0.29f, y0 + h * 0.52f, x0 + w * 0.38f, y0 + h * 0.72f);
                        g.DrawLine(pen, x0 + w * 0.71f, y0 + h * 0.52f, x0 + w * 0.62f, y0 + h * 0.72f);
                        g.DrawLine(pen, x0 + w * 0.38f, y0 + h * 0.75f, x0 + w * 0.62f, y0 + h * 0.75f);
                        g.DrawLine(pen, x0 + w * 0.42f, y0 + h - 1.5f, x0 + w * 0.58f, y0 + h - 1.5f);
                        break;
                    case Glyph.Eye:
                        using (var eye = new GraphicsPath())
                        {
                            PointF l = new PointF(x0 + 0.5f, y0 + h / 2), rt = new PointF(x0 + w - 0.5f, y0 + h / 2);
                            eye.AddBezier(l, new PointF(x0 + w * 0.25f, y0 + h * 0.1f), new PointF(x0 + w * 0.75f, y0 + h * 0.1f), rt);
                            eye.AddBezier(rt, new PointF(x0 + w * 0.75f, y0 + h * 0.9f), new PointF(x0 + w * 0.25f, y0 + h * 0.9f), l);
                            eye.CloseFigure();
                            g.DrawPath(pen, eye);
                        }
                        g.DrawEllipse(pen, x0 + w * 0.35f, y0 + h * 0.35f, w * 0.3f, h * 0.3f);
                        break;
                    case Glyph.Drive:
                        using (var drive = Draw.RoundedRect(new RectangleF(x0 + 1, y0 + h * 0.2f, w - 2, h * 0.6f), w * 0.14f)) g.DrawPath(pen, drive);
                        g.DrawLine(pen, x0 + 1, y0 + h * 0.52f, x0 + w - 1, y0 + h * 0.52f);
                        g.DrawLine(pen, x0 + w * 0.18f, y0 + h * 0.66f, x0 + w * 0.42f, y0 + h * 0.66f);
                        g.FillEllipse(brush, x0 + w * 0.68f, y0 + h * 0.6f, w * 0.13f, h * 0.13f);
                        break;
                    case Glyph.User:
                        g.DrawEllipse(pen, x0 + w * 0.32f, y0 + 1, w * 0.36f, h * 0.38f);
                        g.DrawArc(pen, x0 + w * 0.12f, y0 + h * 0.5f, w * 0.76f, h * 0.9f, 180, 180);
                        break;
                    // Used for Glyph.Default, since every other enum value has its own case.
                    default:
                        g.DrawEllipse(pen, x0 + 2, y0 + 2, w - 4, h - 4);
                        break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Assigning null detaches the TabControl event handlers and, through RefreshItems,
                // the page TextChanged handlers before the tooltip is disposed.
                TabControl = null;
                _tip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
