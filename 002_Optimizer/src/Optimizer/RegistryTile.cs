/*
 * Wraps one CheckBox in a rounded, bordered panel that flips the box when the panel itself is
 * clicked and tints itself while the pointer is anywhere over it. Hover is tracked on the panel
 * and on every control added to it, and SetHover copies the tint onto those children so the panel
 * and its contents shade as one. The border switches to the accent colour and thickens while the
 * hosted box is checked.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Optimizer
{
    /// <summary>Bordered tile hosting a single checkbox at enum/set tweak sites. Whole tile is the hit target.</summary>
    internal sealed class RegistryTile : Panel, IThemeable
    {
        private readonly CheckBox _check;
        private bool _hover;

        public RegistryTile(CheckBox check)
        {
            _check = check;
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw
                   | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            Cursor = Cursors.Hand;
        }

        private Color Fill(Palette p)
        {
            // The base tint blends a little text colour into Layer1, more on dark palettes; hover
            // blends again on top, e.g. 4.5% then 4.0% more when dark.
            Color baseFill = ColorMath.Blend(p.Layer1, p.TextPrimary, p.IsDark ? 0.045 : 0.025);
            if (!_hover) return baseFill;
            return ColorMath.Blend(baseFill, p.TextPrimary, p.IsDark ? 0.040 : 0.025);
        }

        public void ApplyTheme(Palette palette)
        {
            BackColor = Fill(palette);
            Invalidate();
        }

        // Hosted controls take the tile's tint so the hover state covers the whole tile.
        private void SetHover(bool on)
        {
            // Returning early avoids recolouring and repainting the children when the state has
            // not changed.
            if (_hover == on) return;
            _hover = on;
            if (ThemeManager.Current == null) return;
            BackColor = Fill(ThemeManager.Current);
            foreach (Control c in Controls) c.BackColor = BackColor;
            Invalidate(true);
        }

        protected override void OnMouseEnter(System.EventArgs e) { SetHover(true); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(System.EventArgs e)
        {
            // Moving onto a hosted control raises MouseLeave here while the pointer is still
            // inside, so hover is dropped only once the pointer is outside the bounds.
            if (!ClientRectangle.Contains(PointToClient(Cursor.Position))) SetHover(false);
            base.OnMouseLeave(e);
        }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Child enter and leave events feed the same hover state, so moving between children
            // keeps the tint on.
            e.Control.MouseEnter += delegate { SetHover(true); };
            e.Control.MouseLeave += delegate { if (!ClientRectangle.Contains(PointToClient(Cursor.Position))) SetHover(false); };
        }

        protected override void OnClick(System.EventArgs e)
        {
            // Runs for clicks on the panel's own surface; clicks on the hosted checkbox are
            // handled by the checkbox.
            _check.Checked = !_check.Checked;
            Invalidate();
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Palette p = ThemeManager.Current;
            Graphics g = e.Graphics;
            // Clearing with the parent's colour makes the corners outside the rounded path match
            // the surroundings.
            g.Clear(Parent != null ? Parent.BackColor : p.Layer1);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // The half-pixel inset keeps the 1-pixel border sharp and inside the bounds.
            var rect = new RectangleF(0.5f, 0.5f, Width - 1.5f, Height - 1.5f);
            bool on = _check.Checked;
            Color penColor = on
                ? p.Accent
                : (p.IsDark ? ColorMath.Blend(p.Layer1, Color.White, 0.08) : p.Stroke);

            using (var path = Draw.RoundedRect(rect, Draw.S(6f)))
            using (var fillBrush = new SolidBrush(Fill(p)))
            using (var pen = new Pen(penColor, on ? Draw.S(1.5f) : 1f))
            {
                g.FillPath(fillBrush, path);
                g.DrawPath(pen, path);
            }
        }
    }
}
