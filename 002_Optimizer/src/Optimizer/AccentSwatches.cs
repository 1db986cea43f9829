/*
 * Shows a fixed set of preset colors as round swatches in a grid that wraps by width, and raises
 * Picked with a color when it is clicked or chosen with Enter or Space. PerRow and Cell derive
 * every swatch position from the current Width, and hit testing, keyboard moves and painting all
 * share that layout. The active swatch is found on each paint from the host's delegate, so it
 * follows what the host reports rather than the last pick. Hover and keyboard focus are tracked as
 * separate indexes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Optimizer {

    sealed class AccentSwatches : Control, IThemeable {

        internal event Action<Color> Picked;

        static readonly Color[] Presets = {
            Color.FromArgb(153, 102, 204),
            Color.FromArgb(  0, 120, 212),
            Color.FromArgb(  0, 153, 188),
            Color.FromArgb(  0, 178, 148),
            Color.FromArgb( 16, 137,  62),
            Color.FromArgb(255, 185,   0),
            Color.FromArgb(202,  80,  16),
            Color.FromArgb(232,  17,  35),
            Color.FromArgb(227,   0, 140),
            Color.FromArgb(107, 105, 214),
        };

        readonly Func<Color> _current;
        readonly ToolTip _tips = new ToolTip();
        /// <summary>
        /// -1 means no swatch is under the mouse; _focus starts on the first preset.
        /// </summary>
        int _hover = -1;
        int _focus;

        internal AccentSwatches(Func<Color> current) {
            _current = current;
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw
                     | ControlStyles.Selectable | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.OptimizedDoubleBuffer, true);
            TabStop = true;
            Cursor = Cursors.Hand;
            AccessibleRole = AccessibleRole.List;
        }

        static int D { get { return Draw.SI(28); } }
        static int G { get { return Draw.SI(10); } }
        static int Ring { get { return Draw.SI(3); } }

        /// <summary>
        /// Adding G back is needed because the last column has no trailing gap. At scale 1 (D=28,
        /// G=10, Ring=3), width 200 gives (200-6+10)/38 = 5 per row. Max(1, …) keeps at least one
        /// column, so callers never divide by zero.
        /// </summary>
        int PerRow(int width) {
            return Math.Max(1, (width - Ring * 2 + G) / (D + G));
        }

        /// <summary>
        /// Rounds the row count up. With 10 presets at 5 per row that is 2 rows, so the height is
        /// 2*28 + 10 + 6 = 72.
        /// </summary>
        internal int HeightFor(int width) {
            int rows = (Presets.Length + PerRow(width) - 1) / PerRow(width);
            return rows * D + (rows - 1) * G + Ring * 2;
        }

        /// <summary>
        /// Index 7 at 5 per row lands in column 2, row 1, at x = 3 + 2*38 = 79 and y = 41.
        /// </summary>
        Rectangle Cell(int i) {
            int per = PerRow(Width);
            return new Rectangle(Ring + (i % per) * (D + G), Ring + (i / per) * (D + G), D, D);
        }

        /// <summary>
        /// Tests the square cell rather than the circle, so corners count as hits. Gaps and margins
        /// return -1.
        /// </summary>
        int HitTest(Point p) {
            for (int i = 0; i < Presets.Length; i++)
                if (Cell(i).Contains(p)) return i;
            return -1;
        }

        public void ApplyTheme(Palette palette) {
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e) {
            int h = HitTest(e.Location);
            // Acts only when the hovered index changes, so the tooltip and repaint are not redone
            // on every move.
            if (h != _hover) {
                _hover = h;
                _tips.SetToolTip(this, h < 0 ? null
                    : string.Format("#{0:X2}{1:X2}{2:X2}", Presets[h].R, Presets[h].G, Presets[h].B));
                Cursor = h < 0 ? Cursors.Default : Cursors.Hand;
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e) {
            _hover = -1;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseClick(MouseEventArgs e) {
            int h = HitTest(e.Location);
            if (h >= 0) Pick(h);
            base.OnMouseClick(e);
        }

        /// <summary>
        /// Moving focus to the picked swatch lets arrow keys continue from there.
        /// </summary>
        void Pick(int i) {
            _focus = i;
            if (Picked != null) Picked(Presets[i]);
            Invalidate();
        }

        /// <summary>
        /// Claims the arrow keys so they reach OnKeyDown instead of moving focus between controls.
        /// </summary>
        protected override bool IsInputKey(Keys keyData) {
            switch (keyData & Keys.KeyCode) {
                case Keys.Left: case Keys.Right: case Keys.Up: case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e) {
            int per = PerRow(Width);
            switch (e.KeyCode) {
                // Moves clamp at the ends and do not wrap. Up and Down step by a whole row.
                case Keys.Left:  _focus = Math.Max(0, _focus - 1); break;
                case Keys.Right: _focus = Math.Min(Presets.Length - 1, _focus + 1); break;
                case Keys.Up:    _focus = Math.Max(0, _focus - per); break;
                case Keys.Down:  _focus = Math.Min(Presets.Length - 1, _focus + per); break;
                case Keys.Enter:
                case Keys.Space: Pick(_focus); break;
                // Unhandled keys return early, so they skip Handled and the repaint.
                default: base.OnKeyDown(e); return;
            }
            e.Handled = true;
            Invalidate();
        }

        protected override void OnGotFocus(EventArgs e) { Invalidate(); base.OnGotFocus(e); }
        protected override void OnLostFocus(EventArgs e) { Invalidate(); base.OnLostFocus(e); }

        protected override void Dispose(bool disposing) {
            if (disposing) _tips.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e) {
            Palette p = ThemeManager.Current;
            Graphics g = e.Graphics;
            // Filling with the parent's color lets the control blend into its container.
            g.Clear(Parent != null ? Parent.BackColor : p.Layer1);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int current = _current().ToArgb();
            for (int i = 0; i < Presets.Length; i++) {
                RectangleF cell = Cell(i);
                // Compares ARGB values, since Color equality also compares names.
                bool active = Presets[i].ToArgb() == current;
                if (active || i == _hover) {
                    // Insetting by Ring - 0.5 keeps the stroke inside the margin that PerRow
                    // reserves.
                    RectangleF ring = RectangleF.Inflate(cell, Ring - 0.5f, Ring - 0.5f);
                    using (Pen pen = new Pen(active ? p.TextPrimary : p.StrokeStrong, Draw.S(active ? 2f : 1.5f)))
                        g.DrawEllipse(pen, ring);
                }
                // Shrinks the active dot so a gap shows between it and its ring.
                RectangleF dot = active ? RectangleF.Inflate(cell, -Draw.S(2f), -Draw.S(2f)) : cell;
                using (SolidBrush b = new SolidBrush(Presets[i]))
                    g.FillEllipse(b, dot);
                if (Focused && ShowFocusCues && i == _focus)
                    ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(Cell(i), Ring + 1, Ring + 1));
            }
        }
    }
}
