/*
 * Indeterminate progress strip. While Running, a 16 ms timer advances a phase value and repaints,
 * and OnPaint slides an accent-colored pill across the control's vertical middle. Setting Running
 * resets the phase and starts or stops the timer. When stopped, only the background is painted.
 * Colors are read from ThemeManager.Current at paint time, so ApplyTheme only repaints.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Optimizer
{
    internal sealed class BusyBar : Control, IThemeable
    {
        private readonly Timer _timer = new Timer { Interval = 16 };
        private float _phase;
        private bool _running;

        public BusyBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            _timer.Tick += delegate
            {
                // Each tick moves the phase by 0.012, and wrapping at 1.6 gives about 133 ticks
                // per cycle. OnPaint places the pill at (phase − 0.3) × width, so phases 1.3 to
                // 1.6 leave it fully past the right edge: a blank gap before it re-enters from the
                // left.
                _phase = (_phase + 0.012f) % 1.6f;
                Invalidate();
            };
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Running
        {
            get { return _running; }
            set
            {
                if (_running == value) return;
                _running = value;
                // Restarting from phase 0 puts the pill just off the left edge, so each run begins
                // with it sliding in.
                _phase = 0f;
                _timer.Enabled = value;
                Invalidate();
            }
        }

        public void ApplyTheme(Palette palette)
        {
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _timer.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Palette palette = ThemeManager.Current;
            Graphics g = e.Graphics;
            g.Clear(Parent != null ? Parent.BackColor : palette.WindowBg);
            if (!_running) return;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float height = Math.Min(Height, Draw.S(3f));
            float y = (Height - height) / 2f;
            float width = Width;
            float slide = width * 0.30f;
            RectangleF rect = new RectangleF((_phase - 0.3f) * width, y, slide, height);
            // Clipping keeps the pill inside the control. An empty intersection means it is
            // entirely offscreen, and nothing is drawn.
            RectangleF visible = RectangleF.Intersect(rect, new RectangleF(0f, y, width, height));
            if (visible.Width <= 0f) return;
            using (GraphicsPath path = Draw.RoundedRect(visible, height / 2f))
            using (SolidBrush brush = new SolidBrush(palette.Accent))
            {
                g.FillPath(brush, path);
            }
        }
    }
}
