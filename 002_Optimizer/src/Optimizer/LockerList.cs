/*
 * Shows a scrollable, owner-drawn table of rows, each with a checkbox, icon, name, PID and path,
 * whose rows the user checks by mouse or keyboard. Callers replace the rows with SetRows and read
 * Rows or CheckedCount; inside the control, check changes go through SetAll or Toggle, which
 * repaint and raise CheckedChanged. Painting and hit-testing share one geometry: a header strip at
 * the top, rows of RowHeight below it shifted by AutoScrollPosition.Y, and column edges from
 * Columns. The hovered row, focused row and last tooltip path persist between events and are reset
 * when the rows are replaced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Optimizer
{
    /// <summary>
    /// Data for one row. The list itself only ever writes Checked, and it disposes Icon when the
    /// rows are replaced or the list is disposed.
    /// </summary>
    internal sealed class LockerRow
    {
        internal int Pid;
        internal string Name;
        internal string Path;
        internal Bitmap Icon;
        internal bool Checked;
    }

    /// <summary>Owner-drawn checkbox table of processes locking a file. Column widths are
    /// proportional to the client width, so the Path column keeps its share when the dialog
    /// resizes. No horizontal scroll: the Path ellipsizes and its full value is a hover tip.</summary>
    internal sealed class LockerList : ScrollableControl, IThemeable
    {
        private readonly List<LockerRow> _rows = new List<LockerRow>();
        /// <summary>
        /// One tooltip serves the whole control; UpdateHover swaps its text to the hovered row's
        /// path, since rows are not child controls.
        /// </summary>
        private readonly ToolTip _tip = new ToolTip { InitialDelay = 500, ReshowDelay = 100, AutoPopDelay = 15000 };
        /// <summary>
        /// Index into _rows of the row under the pointer, or -1 for none; drives hover shading, the
        /// tooltip and the cursor.
        /// </summary>
        private int _hover = -1;
        /// <summary>
        /// Index of the keyboard-focused row; SetRows leaves it at -1 only when there are no rows.
        /// Space toggles it and the focus ring marks it.
        /// </summary>
        private int _focus = -1;
        /// <summary>
        /// Path last handed to the tooltip; strings compare by value here, so SetToolTip runs only
        /// when the hovered path actually changes.
        /// </summary>
        private string _tipShown;
        private string _emptyText = string.Empty;
        private string _colProcess = "Process";
        private string _colPid = "PID";
        private string _colPath = "Path";

        /// <summary>
        /// Raised after each Toggle, after a SetAll that changed something, and after every SetRows
        /// even if no check state changed.
        /// </summary>
        public event EventHandler CheckedChanged;
        /// <summary>
        /// Raised on double-click with the clicked row, after its check state has been toggled a
        /// second time.
        /// </summary>
        public event EventHandler<LockerRow> RowActivated;

        public LockerList()
        {
            // All drawing happens in OnPaint into a double buffer, and Selectable together with
            // TabStop lets the control take keyboard focus.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable
                   | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            TabStop = true;
            // Combined with AutoScrollMinSize from SetRows this yields the vertical scrollbar;
            // with no child controls, the offset is only read back by painting and hit-testing.
            AutoScroll = true;
        }

        internal IList<LockerRow> Rows { get { return _rows; } }
        internal int RowHeight { get { return Draw.SI(36); } }
        private int HeaderHeight { get { return Draw.SI(30); } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string EmptyText { get { return _emptyText; }
            // Null is stored as empty so the empty-state paint never gets a null string.
            set { _emptyText = value ?? string.Empty; Invalidate(); } }

        /// <summary>
        /// Replaces the three header captions; rows are unaffected.
        /// </summary>
        internal void SetColumns(string process, string pid, string path)
        {
            _colProcess = process;
            _colPid = pid;
            _colPath = path;
            Invalidate();
        }

        /// <summary>
        /// Recounted by a full scan on every read rather than cached.
        /// </summary>
        internal int CheckedCount
        {
            get
            {
                int n = 0;
                foreach (LockerRow r in _rows) if (r.Checked) n++;
                return n;
            }
        }

        // Rows own their icons: replacing the rows disposes the old ones.
        internal void SetRows(IEnumerable<LockerRow> rows)
        {
            // Old icons are disposed before the list is cleared, so any caller still holding an
            // old row must not draw its Icon.
            foreach (LockerRow r in _rows) if (r.Icon != null) r.Icon.Dispose();
            _rows.Clear();
            if (rows != null) _rows.AddRange(rows);
            _hover = -1;
            // Keyboard focus starts on the first row so Space works immediately after the rows
            // arrive.
            _focus = _rows.Count > 0 ? 0 : -1;
            // Width 0 keeps horizontal scrolling off; height covers header plus all rows, e.g. 10
            // rows at RowHeight 36 under a 30 header need 390.
            AutoScrollMinSize = new Size(0, HeaderHeight + _rows.Count * RowHeight);
            Invalidate();
            if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sets every row to on, but repaints and raises CheckedChanged only if at least one row
        /// actually changed.
        /// </summary>
        internal void SetAll(bool on)
        {
            bool changed = false;
            foreach (LockerRow r in _rows)
                if (r.Checked != on) { r.Checked = on; changed = true; }
            if (!changed) return;
            Invalidate();
            if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
        }

        public void ApplyTheme(Palette palette)
        {
            // Taking the parent's colour lets the list blend into its container; Layer1 is used
            // only when there is no parent.
            BackColor = Parent != null ? Parent.BackColor : palette.Layer1;
            ThemeManager.ThemeScrollbars(this);
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the icons the rows own, plus the tooltip, before the base control goes
                // away.
                foreach (LockerRow r in _rows) if (r.Icon != null) r.Icon.Dispose();
                _rows.Clear();
                _tip.Dispose();
            }
            base.Dispose(disposing);
        }

        // ---- geometry ----

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            // Rows are positioned from AutoScrollPosition at paint time, so any scroll needs a
            // full repaint.
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // AutoScrollPosition reflects the new offset only after the base handler runs.
            base.OnMouseWheel(e);
            Invalidate();
            // The wheel moves rows under a still pointer, so hover and tooltip are recomputed from
            // the current cursor position.
            UpdateHover(PointToClient(Control.MousePosition));
        }

        // Header occupies the top HeaderHeight px; rows scroll independently beneath it.
        private int RowAt(Point pt)
        {
            int top = HeaderHeight;
            if (pt.Y < top) return -1;
            // AutoScrollPosition.Y is zero or negative, so subtracting it adds the scrolled
            // distance; e.g. header 30, rows 36, offset -72, Y 100 gives (70 + 72) / 36 = 3.
            int i = ((pt.Y - top) - AutoScrollPosition.Y) / RowHeight;
            return (i >= 0 && i < _rows.Count) ? i : -1;
        }

        // Column left edges for the given client width: Name 40 (icon column), PID 76,
        // Path = everything left. The Name/PID division floats at 30% between 130/240 px,
        // so the Path column keeps its share when a wide window would otherwise inflate Name.
        private void Columns(out int nameX, out int pidX, out int pathX)
        {
            int w = ClientSize.Width;
            nameX = Draw.SI(40);
            // Example, if each Draw.SI value equalled its argument: width 700 gives (700 - 40) *
            // 30 / 100 = 198, inside the clamp, so pidX 238 and pathX 314; width 1200 gives 348,
            // clamped to 240.
            int stretch = Math.Max(Draw.SI(130), Math.Min(Draw.SI(240), (w - nameX) * 30 / 100));
            pidX = nameX + stretch;
            pathX = pidX + Draw.SI(76);
        }

        // ---- input: hover tip, wheel scroll, row clicks, keyboard ----

        private void UpdateHover(Point pt)
        {
            int i = RowAt(pt);
            if (i != _hover) { _hover = i; Invalidate(); }
            // The tip is only reset when the hovered path changes.
            string fullPath = i >= 0 ? _rows[i].Path : null;
            if (fullPath != _tipShown)
            {
                _tipShown = fullPath;
                // A null or empty path clears the tip instead of showing an empty one.
                _tip.SetToolTip(this, string.IsNullOrEmpty(fullPath) ? null : fullPath);
            }
            // The hand cursor marks the whole row as clickable, since a click anywhere toggles it.
            Cursor = i >= 0 ? Cursors.Hand : Cursors.Default;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            UpdateHover(e.Location);
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Only the shading is cleared here; _tipShown and the cursor change on the next
            // UpdateHover.
            if (_hover != -1) { _hover = -1; Invalidate(); }
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Taking focus on press lets the arrow keys and Space reach OnKeyDown after a click.
            Focus();
            base.OnMouseDown(e);
        }

        // A left click anywhere on a row toggles it; double-click is the open action.
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            int i = RowAt(e.Location);
            if (i < 0) return;
            // The clicked row becomes the keyboard focus, so arrow keys continue from it.
            _focus = i;
            Toggle(i);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int i = RowAt(e.Location);
            if (i < 0) return;
            // The first click of the pair already toggled the row through OnMouseClick, so
            // toggling again restores the state it had before the double-click.
            Toggle(i);
            if (RowActivated != null) RowActivated(this, _rows[i]);
        }

        private void Toggle(int i)
        {
            _rows[i].Checked = !_rows[i].Checked;
            Invalidate();
            if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            // Claiming Up, Down and Space as input keys keeps the form from using them for its own
            // navigation, so they reach OnKeyDown.
            return key == Keys.Up || key == Keys.Down || key == Keys.Space || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (_rows.Count == 0) return;
            // The index is clamped to the first and last row, so Up on row 0 stays there but
            // MoveFocus still scrolls it back into view.
            if (e.KeyCode == Keys.Down) { MoveFocus(Math.Min(_rows.Count - 1, _focus + 1)); e.Handled = true; return; }
            if (e.KeyCode == Keys.Up) { MoveFocus(Math.Max(0, _focus - 1)); e.Handled = true; return; }
            if (e.KeyCode == Keys.Space && _focus >= 0) { Toggle(_focus); e.Handled = true; return; }
            // Ctrl+A checks every row; it has no unchecking counterpart.
            if (e.KeyCode == Keys.A && e.Control) { SetAll(true); e.Handled = true; }
        }

        private void MoveFocus(int i)
        {
            _focus = i;
            // Row top in client coordinates; pos is the current scroll distance. E.g. header 30,
            // rows 36, height 200, no scroll, row 5: top 210, bottom 246 exceeds 200, so pos
            // becomes 46.
            int top = HeaderHeight + i * RowHeight + AutoScrollPosition.Y;
            int pos = -AutoScrollPosition.Y;
            if (top < HeaderHeight) pos -= HeaderHeight - top;
            else if (top + RowHeight > ClientSize.Height) pos += (top + RowHeight) - ClientSize.Height;
            // The setter takes a positive distance, while the getter returns it negated; clamping
            // at 0 keeps the first row from scrolling past the header.
            AutoScrollPosition = new Point(0, Math.Max(0, pos));
            Invalidate();
        }

        /// <summary>
        /// The focus ring is drawn only while Focused, so gaining or losing focus must repaint.
        /// </summary>
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        // ---- paint ----

        protected override void OnPaint(PaintEventArgs e)
        {
            Palette p = ThemeManager.Current;
            Graphics g = e.Graphics;
            Color backdrop = BackColor;
            // Painting starts from a cleared surface, since every pixel is drawn by hand.
            g.Clear(backdrop);
            Font rowFont = Typography.Get(10f);
            Font headFont = Typography.Get(9f, Typography.Weight.Semibold);
            int cw = ClientSize.Width;
            int rh = RowHeight;
            int headH = HeaderHeight;
            int iconX, pidX, pathX;
            Columns(out iconX, out pidX, out pathX);

            if (_rows.Count == 0)
            {
                // With no rows, only the empty-state text is drawn, centred and wrapped with a
                // 16-unit margin per side; the header is skipped.
                TextRenderer.DrawText(g, _emptyText, Typography.Get(10.5f), new Rectangle(Draw.SI(16), 0, Math.Max(0, cw - Draw.SI(32)), ClientSize.Height),
                    p.TextSecondary, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter
                    | TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
                return;
            }

            int offY = AutoScrollPosition.Y;
            // Rows scrolled behind the header clip under it.
            g.SetClip(new Rectangle(0, headH, cw, Math.Max(0, ClientSize.Height - headH)));
            int iconSize = Draw.SI(20);
            int box = Draw.SI(18);
            for (int i = 0; i < _rows.Count; i++)
            {
                var row = new Rectangle(0, headH + i * rh + offY, cw, rh);
                if (row.Bottom < headH) continue;
                // Rows lie in order top to bottom, so painting stops at the first row starting
                // below the client area.
                if (row.Top > ClientSize.Height) break;
                LockerRow item = _rows[i];
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // Checked wins over hover: a 12% accent tint for checked rows, a 6% text tint for
                // the hovered row, otherwise no fill at all.
                Color fill = item.Checked ? ColorMath.Blend(backdrop, p.Accent, 0.12)
                           : (i == _hover ? ColorMath.Blend(backdrop, p.TextPrimary, 0.06) : Color.Empty);
                if (!fill.IsEmpty)
                {
                    using (var path = Draw.RoundedRect(new RectangleF(row.X, row.Y + 1, row.Width - 1, row.Height - 2), Draw.S(5f)))
                    using (var fb = new SolidBrush(fill))
                        g.FillPath(fb, path);
                }
                // The ring is inset half a pixel more than the fill so its 1-pixel stroke sits
                // inside the row.
                if (Focused && i == _focus)
                    using (var path = Draw.RoundedRect(new RectangleF(row.X + .5f, row.Y + 1.5f, row.Width - 2, row.Height - 3), Draw.S(5f)))
                    using (var pen = new Pen(p.StrokeStrong))
                        g.DrawPath(pen, path);

                // Rounded checkbox + themed checkmark.
                var check = new RectangleF(Draw.SI(12), row.Y + (rh - box) / 2f, box, box);
                using (var path = Draw.RoundedRect(check, Draw.S(4f)))
                {
                    if (item.Checked)
                    {
                        using (var fb = new SolidBrush(p.Accent)) g.FillPath(fb, path);
                        using (var pen = new Pen(p.OnAccent, Draw.S(1.6f)))
                        {
                            pen.StartCap = LineCap.Round; pen.EndCap = LineCap.Round; pen.LineJoin = LineJoin.Round;
                            // The three points are fractions of the box, so the tick scales with
                            // its size.
                            g.DrawLines(pen, new[] {
                                new PointF(check.X + check.Width * .26f, check.Y + check.Height * .52f),
                                new PointF(check.X + check.Width * .43f, check.Y + check.Height * .69f),
                                new PointF(check.X + check.Width * .75f, check.Y + check.Height * .33f) });
                        }
                    }
                    else
                    {
                        using (var fb = new SolidBrush(i == _hover ? p.ControlHover : p.ControlFill))
                            g.FillPath(fb, path);
                        using (var pen = new Pen(i == _hover ? p.TextSecondary : p.StrokeStrong))
                            g.DrawPath(pen, path);
                    }
                }
                g.SmoothingMode = SmoothingMode.None;

                int tx = iconX;
                if (item.Icon != null)
                {
                    InterpolationMode prev = g.InterpolationMode;
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(item.Icon, new Rectangle(iconX, row.Y + (rh - iconSize) / 2, iconSize, iconSize));
                    g.InterpolationMode = prev;
                }
                // The text start advances by the icon width even when Icon is null, so names stay
                // aligned in one column.
                tx += iconSize + Draw.SI(10);
                TextRenderer.DrawText(g, item.Name, rowFont, new Rectangle(tx, row.Y, Math.Max(0, pidX - tx - Draw.SI(8)), rh), p.TextPrimary,
                    TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                TextRenderer.DrawText(g, item.Pid.ToString(), rowFont, new Rectangle(pidX, row.Y, Math.Max(0, pathX - pidX - Draw.SI(8)), rh), p.TextSecondary,
                    TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                // PathEllipsis trims the middle of the path and keeps its end visible; the full
                // path is in the tooltip.
                TextRenderer.DrawText(g, item.Path ?? string.Empty, rowFont, new Rectangle(pathX, row.Y, Math.Max(0, cw - pathX - Draw.SI(10)), rh), p.TextSecondary,
                    TextFormatFlags.NoPrefix | TextFormatFlags.PathEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
            g.ResetClip();

            // Header: opaque backdrop painted last so scrolled-over rows clip under it, with a
            // hairline under it (native ListView header concept).
            using (var back = new SolidBrush(backdrop))
                g.FillRectangle(back, 0, 0, cw, headH);
            // The captions use the same column edges and right padding as the row text, so they
            // line up with it.
            TextRenderer.DrawText(g, _colProcess, headFont, new Rectangle(iconX, 0, Math.Max(0, pidX - iconX - Draw.SI(8)), headH), p.TextSecondary,
                TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            TextRenderer.DrawText(g, _colPid, headFont, new Rectangle(pidX, 0, Math.Max(0, pathX - pidX - Draw.SI(8)), headH), p.TextSecondary,
                TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            TextRenderer.DrawText(g, _colPath, headFont, new Rectangle(pathX, 0, Math.Max(0, cw - pathX - Draw.SI(10)), headH), p.TextSecondary,
                TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            using (var pen = new Pen(p.Stroke))
                g.DrawLine(pen, 0, headH - 1, cw, headH - 1);
        }
    }
}
