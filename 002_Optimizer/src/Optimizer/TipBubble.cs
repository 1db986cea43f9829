/*
 * Shows one shared, non-activating info tip beside a control. Toggle either dismisses the tip
 * already open for that anchor or calls Open. Open measures the text, places the body below or
 * above the anchor inside the screen's working area, and renders the whole bubble into a 32-bit
 * bitmap. Commit then hands that bitmap to the layered window, and the fade timer calls Commit
 * again with rising constant alpha. While the tip is visible, owner-form and anchor events plus an
 * application-wide message filter all lead to Dismiss, which stops the fade, unhooks everything,
 * hides the window and frees the bitmap.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Optimizer
{
    /// <summary>
    /// A frameless tip surface drawn by hand rather than built on the platform's tool-tip:
    /// it shows an accent "i" badge, an optional title and a word-wrapped body, with a soft
    /// shadow, a hairline border and a caret pointing at the anchor, mirrored for
    /// right-to-left hosts. It fades in quickly, stays up while hovered and never takes
    /// focus.
    /// Implemented as a WS_EX_NOACTIVATE tool window composited through UpdateLayeredWindow,
    /// owned by the anchor's Form.
    /// One process-scoped instance is shared across surfaces: a single tip is ever visible,
    /// and <see cref="CloseAll"/> (idempotent) closes whichever tip is showing.
    /// </summary>
    internal sealed class TipBubble : Form, IMessageFilter
    {
        /// <summary>
        /// The single tip that Toggle reuses. A new one is created only when this is null or has
        /// been disposed.
        /// </summary>
        private static TipBubble _instance;
        private Control _anchor;
        private Form _owner;
        private Bitmap _surface;
        /// <summary>
        /// Screen position of the surface's top-left corner. Commit passes it as the layered
        /// window's destination, so setting it must come before Commit.
        /// </summary>
        private Point _origin;
        /// <summary>
        /// Constant alpha for the whole window. Open resets it to 0 and Fade_Tick raises it to 255.
        /// </summary>
        private byte _alpha;
        /// <summary>
        /// Records whether this instance is registered as an application message filter, so Attach
        /// adds it once and Detach removes it only when it was added.
        /// </summary>
        private bool _filtering;

        private static class NativeMethods
        {
            [StructLayout(LayoutKind.Sequential)]
            internal struct POINT
            {
                public int x;
                public int y;
            }

            [StructLayout(LayoutKind.Sequential)]
            internal struct SIZE
            {
                public int cx;
                public int cy;
            }

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            internal struct BLENDFUNCTION
            {
                public byte BlendOp;
                public byte BlendFlags;
                public byte SourceConstantAlpha;
                public byte AlphaFormat;
            }

            [DllImport("user32.dll", SetLastError = true)]
            internal static extern bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref POINT pptDst, ref SIZE psize, IntPtr hdcSrc, ref POINT pprSrc, int crKey, ref BLENDFUNCTION pblend, int dwFlags);

            [DllImport("user32.dll")]
            internal static extern IntPtr GetDC(IntPtr hWnd);

            [DllImport("user32.dll")]
            internal static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

            [DllImport("gdi32.dll")]
            internal static extern IntPtr CreateCompatibleDC(IntPtr hDC);

            [DllImport("gdi32.dll")]
            internal static extern bool DeleteDC(IntPtr hdc);

            [DllImport("gdi32.dll")]
            internal static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);

            [DllImport("gdi32.dll")]
            internal static extern bool DeleteObject(IntPtr hObject);
        }

        private const int WS_EX_LAYERED = 0x00080000;
        private const int WS_EX_TOOLWINDOW = 0x00000080;
        private const int WS_EX_NOACTIVATE = 0x08000000;
        private const int WM_MOUSEACTIVATE = 0x0021;
        private const int MA_NOACTIVATE = 3;
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_MBUTTONDOWN = 0x0207;
        private const int WM_NCLBUTTONDOWN = 0x00A1;
        private const int WM_NCRBUTTONDOWN = 0x00A4;
        private const int WM_MOUSEWHEEL = 0x020A;
        private const int WM_MOUSEHWHEEL = 0x020E;

        private string _title = string.Empty;
        private string _text = string.Empty;
        /// <summary>
        /// Drives the fade-in. Each tick adds 48 to the alpha, giving 48, 96, 144, 192, 240 and
        /// then 255, when the timer stops.
        /// </summary>
        private readonly Timer _fade = new Timer { Interval = 15 };

        private TipBubble()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            AccessibleRole = AccessibleRole.ToolTip;
            _fade.Tick += Fade_Tick;
        }

        /// <summary>
        /// Shows the tip for <paramref name="anchor"/>. A second activation of the anchor
        /// that is already showing its tip dismisses it instead.
        /// </summary>
        internal static void Toggle(Control anchor, string title, string text)
        {
            // A null anchor or blank text shows nothing and leaves any open tip alone. The title
            // may be null, and Open turns it into an empty string.
            if (anchor == null || string.IsNullOrWhiteSpace(text))
            {
                return;
            }

            // The same visible anchor toggles the tip off. This lets a second click or Space press
            // on the anchor close it, because the message filter lets those inputs through to the
            // anchor.
            if (_instance != null && !_instance.IsDisposed && _instance.Visible && ReferenceEquals(_instance._anchor, anchor))
            {
                _instance.Dismiss();
                return;
            }

            if (_instance == null || _instance.IsDisposed)
            {
                _instance = new TipBubble();
            }

            _instance.Open(anchor, title, text);
        }

        internal static void CloseAll()
        {
            if (_instance != null && !_instance.IsDisposed && _instance.Visible)
            {
                _instance.Dismiss();
            }
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// The window is layered so Commit can supply per-pixel alpha content, a tool window so it
        /// stays out of the taskbar and Alt+Tab, and non-activating so showing or clicking it never
        /// takes focus.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams p = base.CreateParams;
                p.ExStyle |= WS_EX_LAYERED | WS_EX_TOOLWINDOW | WS_EX_NOACTIVATE;
                return p;
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_MOUSEACTIVATE)
            {
                // Focus stays with the page and the anchor.
                m.Result = (IntPtr)MA_NOACTIVATE;
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Ordinary painting is suppressed because the window's pixels come only from
        /// UpdateLayeredWindow in Commit.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e) { }
        protected override void OnPaint(PaintEventArgs e) { }

        // ── metrics ─────────────────────────

        private static int Shadow { get { return Draw.SI(14); } }
        /// <summary>
        /// Caret serves as both the caret's height and its half-width in Shape. Shadow is the
        /// margin added around the body on every side, and the caret is drawn into that margin.
        /// </summary>
        private static int Caret { get { return Draw.SI(8); } }
        private static int Pad { get { return Draw.SI(14); } }
        private static int GlyphSize { get { return Draw.SI(20); } }

        private static Font TitleFont
        {
            get { return Typography.Get(10.5f, Typography.Weight.Semibold, FontStyle.Regular); }
        }

        private static Font BodyFont
        {
            get { return Typography.Get(10f, Typography.Weight.Regular, FontStyle.Regular); }
        }

        private void Open(Control anchor, string title, string text)
        {
            // Without a host form or a created anchor handle, no position or owner exists, so the
            // call does nothing and any currently open tip stays as it is.
            Form host = anchor.FindForm();
            if (host == null || !anchor.IsHandleCreated)
            {
                return;
            }

            // Unhooks events from the previous anchor and owner before they are replaced. Without
            // this, Attach would stack duplicate handlers on forms that may no longer be showing
            // the tip.
            Detach();
            _anchor = anchor;
            _owner = host;
            _title = title == null ? string.Empty : title.Trim();
            _text = text.Trim();
            AccessibleName = _title.Length > 0 ? _title : _text;
            AccessibleDescription = _text;

            bool rtl = host.RightToLeft == RightToLeft.Yes;
            Rectangle anchorBox = anchor.RectangleToScreen(anchor.ClientRectangle);
            Rectangle work = Screen.FromControl(anchor).WorkingArea;

            // The caret points at the anchor's visible text rather than its full box. It sits half
            // the text span in from the leading edge, at least Draw.SI(12) in. For example, an
            // anchor 200 wide whose text measures 80 puts the caret 40 in from the left, or from
            // the right in RTL.
            int span = Math.Min(anchorBox.Width, TextRenderer.MeasureText(anchor.Text, anchor.Font, Size.Empty, TextFormatFlags.NoPrefix).Width);
            int caret = rtl
                ? anchorBox.Right - Math.Max(Draw.SI(12), span / 2)
                : anchorBox.Left + Math.Max(Draw.SI(12), span / 2);
            caret = Math.Max(work.Left + Draw.SI(24), Math.Min(work.Right - Draw.SI(24), caret));

            int maxBody = Math.Min(Draw.SI(380), work.Width - Draw.SI(16));
            Size body = Measure(maxBody);

            int gap = Draw.SI(2);
            // The tip goes below when it fits there. It also goes below when it fits neither below
            // nor above, so it only appears above when space below is short and space above is
            // enough.
            bool below = anchorBox.Bottom + gap + Caret + body.Height <= work.Bottom || anchorBox.Top - gap - Caret - body.Height < work.Top;
            int bodyTop = below ? anchorBox.Bottom + gap + Caret : anchorBox.Top - gap - Caret - body.Height;

            int inset = Draw.SI(30);
            // The body's leading edge sits inset from the caret: left of it in LTR, right of it in
            // RTL. It is then clamped so the body keeps a Draw.SI(8) gap from both working-area
            // edges.
            int bodyLeft = rtl ? caret + inset - body.Width : caret - inset;
            bodyLeft = Math.Max(work.Left + Draw.SI(8), Math.Min(work.Right - Draw.SI(8) - body.Width, bodyLeft));

            // The window is inflated by Shadow on all sides to hold the shadow and the caret. The
            // body is therefore drawn at (Shadow, Shadow) in surface coordinates, and the caret x
            // is converted by subtracting bounds.Left.
            Rectangle bounds = Rectangle.Inflate(new Rectangle(bodyLeft, bodyTop, body.Width, body.Height), Shadow, Shadow);
            Render(bounds.Size, new Rectangle(Shadow, Shadow, body.Width, body.Height), caret - bounds.Left, below, rtl);

            _origin = bounds.Location;
            // Owner is reassigned only when the host changes, which avoids needless re-owning when
            // the same form reopens the tip.
            if (!ReferenceEquals(Owner, host))
            {
                Owner = host;
            }

            Bounds = bounds;
            Attach();
            // Starting from alpha 0 means the first Commit places an invisible window, and Show
            // never flashes an opaque frame. A tip already visible for another anchor skips Show
            // and fades in again from 0.
            _alpha = 0;
            Commit();
            if (!Visible)
            {
                Show();
            }
            _fade.Start();
        }

        /// <summary>
        /// Returns the body size, not counting shadow or caret. Text wraps within maxW minus the
        /// badge column and padding. Width is at least Draw.SI(200) and otherwise capped at maxW.
        /// Height is the taller of the badge and the text, plus top and bottom padding.
        /// </summary>
        private Size Measure(int maxW)
        {
            // Matches Render's left-to-right layout, with padding, badge, a Draw.SI(10) gap and
            // then text. This keeps measured wrapping equal to drawn wrapping.
            int textLeft = Pad + GlyphSize + Draw.SI(10);
            int w = maxW - textLeft - Pad;
            using (Bitmap bmp = new Bitmap(1, 1))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    using (StringFormat fmt = NewFormat(false))
                    {
                        // Uses the same rendering hint as Render, because measurements taken under
                        // a different hint could wrap lines differently from the drawn text.
                        g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                        SizeF title = _title.Length > 0 ? g.MeasureString(_title, TitleFont, w, fmt) : SizeF.Empty;
                        SizeF text = g.MeasureString(_text, BodyFont, w, fmt);
                        int textW = (int)Math.Ceiling(Math.Max(title.Width, text.Width));
                        // The Draw.SI(4) title-to-body gap must stay equal to the step Render adds
                        // after the title, or the body would overflow or leave a gap.
                        int textH = (int)Math.Ceiling(title.Height) + (_title.Length > 0 ? Draw.SI(4) : 0) + (int)Math.Ceiling(text.Height);
                        int outW = Math.Max(Draw.SI(200), Math.Min(maxW, textLeft + textW + Pad + Draw.SI(2)));
                        int outH = Math.Max(GlyphSize, textH) + Pad * 2;
                        return new Size(outW, outH);
                    }
                }
            }
        }

        /// <summary>
        /// The caller owns the returned StringFormat and disposes it. Word trimming applies only
        /// when text exceeds the layout box.
        /// </summary>
        private static StringFormat NewFormat(bool rtl)
        {
            StringFormat f = new StringFormat(StringFormat.GenericDefault);
            f.Trimming = StringTrimming.Word;
            if (rtl)
            {
                f.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
            }
            return f;
        }

        private void Render(Size size, Rectangle body, int caretX, bool caretOnTop, bool rtl)
        {
            Palette p = ThemeManager.Current;
            // Each Render replaces the previous bitmap, so only the latest layout is ever
            // committed.
            if (_surface != null)
            {
                _surface.Dispose();
            }
            _surface = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);

            using (Graphics g = Graphics.FromImage(_surface))
            {
                // The layered window takes per-pixel alpha from this bitmap, so everything outside
                // the bubble must stay fully transparent.
                g.Clear(Color.Transparent);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                // Keeps the caret at least Draw.SI(16) from either body edge, clear of the rounded
                // corners. For example, a body spanning 14 to 314 with a caretX of 20 moves the
                // caret to 14 + Draw.SI(16).
                caretX = Math.Max(body.Left + Draw.SI(16), Math.Min(body.Right - Draw.SI(16), caretX));
                using (GraphicsPath path = Shape(body, caretX, caretOnTop))
                {
                    // Shadow first, then fill, then border, so the fill covers the inner part of
                    // the shadow rings and the border stays crisp on top.
                    PaintShadow(g, path, p);
                    // In dark themes the fill is blended 4% toward white, lifting the bubble off a
                    // background of the same layer colour.
                    using (SolidBrush fill = new SolidBrush(p.IsDark ? ColorMath.Blend(p.Layer2, Color.White, 0.04) : p.Layer2))
                    {
                        g.FillPath(fill, path);
                    }
                    using (Pen border = new Pen(p.IsDark ? Color.FromArgb(70, 255, 255, 255) : Color.FromArgb(40, 0, 0, 0), 1f))
                    {
                        g.DrawPath(border, path);
                    }
                }

                // The badge and the first text line share this top, so the title or body starts
                // level with the badge.
                int glyphTop = body.Top + (Pad);
                Rectangle glyphRect = rtl
                    ? new Rectangle(body.Right - Pad - GlyphSize, glyphTop, GlyphSize, GlyphSize)
                    : new Rectangle(body.Left + Pad, glyphTop, GlyphSize, GlyphSize);
                using (SolidBrush accent = new SolidBrush(p.Accent))
                {
                    g.FillEllipse(accent, glyphRect);
                }
                using (SolidBrush on = new SolidBrush(p.OnAccent))
                {
                    // An "i" at badge scale: a round dot over a stem.
                    float cx = glyphRect.Left + glyphRect.Width / 2f;
                    float dot = GlyphSize * 0.14f;
                    g.FillEllipse(on, cx - dot / 2f, glyphRect.Top + GlyphSize * 0.2f, dot, dot);
                    float stem = GlyphSize * 0.12f;
                    g.FillRectangle(on, cx - stem / 2f, glyphRect.Top + GlyphSize * 0.42f, stem, GlyphSize * 0.38f);
                }

                int textLeft = rtl ? body.Left + Pad : glyphRect.Right + Draw.SI(10);
                int textRight = rtl ? glyphRect.Left - Draw.SI(10) : body.Right - Pad;
                // The text box runs from the badge top to the bottom padding. In RTL the badge
                // moves to the right edge and the text takes the left column.
                RectangleF textBox = new RectangleF(textLeft, glyphTop, textRight - textLeft, body.Bottom - Pad - glyphTop);
                g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                using (StringFormat fmt = NewFormat(rtl))
                {
                    if (_title.Length > 0)
                    {
                        SizeF title = g.MeasureString(_title, TitleFont, (int)textBox.Width, fmt);
                        using (SolidBrush ink = new SolidBrush(p.TextPrimary))
                        {
                            g.DrawString(_title, TitleFont, ink, textBox, fmt);
                        }
                        // Moves the body below the title by the title's rounded height plus the
                        // same Draw.SI(4) gap that Measure counts.
                        float step = (float)Math.Ceiling(title.Height) + Draw.SI(4);
                        textBox.Y += step;
                        textBox.Height -= step;
                    }
                    else
                    {
                        // With no title, a single body line is centred against the badge. The
                        // offset is clamped at 0 for when the line is taller than the badge.
                        float h = BodyFont.GetHeight(g);
                        textBox.Y += Math.Max(0f, (GlyphSize - h) / 2f);
                    }
                    using (SolidBrush ink = new SolidBrush(_title.Length > 0 ? p.TextSecondary : p.TextPrimary))
                    {
                        g.DrawString(_text, BodyFont, ink, textBox, fmt);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one closed outline clockwise from the top-left corner. When the caret is on top
        /// it joins the top edge between the corners. Otherwise it joins the bottom edge, drawn
        /// right to left. Corner arcs use r as their diameter.
        /// </summary>
        private static GraphicsPath Shape(Rectangle body, int caretX, bool caretOnTop)
        {
            float r = Draw.S(8f) * 2f;
            float c = Caret;
            // Insetting by half a pixel puts the one-pixel border on pixel centres, so it does not
            // blur across two rows.
            RectangleF b = new RectangleF(body.X + 0.5f, body.Y + 0.5f, body.Width - 1f, body.Height - 1f);
            GraphicsPath path = new GraphicsPath();

            path.AddArc(b.Left, b.Top, r, r, 180, 90);
            if (caretOnTop)
            {
                path.AddLine(caretX - c, b.Top, caretX, b.Top - Caret);
                path.AddLine(caretX, b.Top - Caret, caretX + c, b.Top);
            }
            path.AddArc(b.Right - r, b.Top, r, r, 270, 90);
            path.AddArc(b.Right - r, b.Bottom - r, r, r, 0, 90);
            if (!caretOnTop)
            {
                path.AddLine(caretX + c, b.Bottom, caretX, b.Bottom + Caret);
                path.AddLine(caretX, b.Bottom + Caret, caretX - c, b.Bottom);
            }
            path.AddArc(b.Left, b.Bottom - r, r, r, 90, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Stacks translucent black strokes around a copy of the shape shifted down by Draw.S(3f).
        /// Wide outer strokes are faint and narrow inner ones stronger, and the overlaps build a
        /// soft edge.
        /// </summary>
        private static void PaintShadow(Graphics g, GraphicsPath shape, Palette p)
        {
            int spread = Shadow;
            int peak = p.IsDark ? 9 : 6;
            using (GraphicsPath lift = (GraphicsPath)shape.Clone())
            using (Matrix m = new Matrix())
            {
                m.Translate(0f, Draw.S(3f));
                lift.Transform(m);
                for (int i = spread; i >= 1; i--)
                {
                    // Alpha falls off quadratically with stroke width. With spread 14 and peak 6,
                    // i = 14 gives round(6 × (1/15)²) = 0 and is skipped, while i = 1 gives
                    // round(6 × (14/15)²) = 5.
                    float falloff = 1f - (float)i / (spread + 1);
                    int a = (int)Math.Round(peak * falloff * falloff);
                    if (a <= 0)
                    {
                        continue;
                    }
                    using (Pen ring = new Pen(Color.FromArgb(a, 0, 0, 0), i * 2f) { LineJoin = LineJoin.Round })
                    {
                        g.DrawPath(ring, lift);
                    }
                }
            }
        }

        private void Fade_Tick(object sender, EventArgs e)
        {
            // Fades in by compositing alpha; near-instant (~90ms) so it never reads as lag.
            int next = Math.Min(255, _alpha + 48);
            _alpha = (byte)next;
            Commit();
            if (next >= 255)
            {
                _fade.Stop();
            }
        }

        private void Commit()
        {
            // Commit does nothing without a surface, which happens after Dismiss, or when no
            // handle can be created. This makes late fade ticks harmless.
            if (_surface == null || (!IsHandleCreated && !CreateHandleSafe()))
            {
                return;
            }
            IntPtr screen = NativeMethods.GetDC(IntPtr.Zero);
            IntPtr mem = NativeMethods.CreateCompatibleDC(screen);
            IntPtr hbitmap = IntPtr.Zero;
            IntPtr old = IntPtr.Zero;
            try
            {
                // The GDI bitmap and memory DC are created per call and released in the finally
                // block. The old bitmap is selected back before the new one is deleted, because a
                // bitmap still selected into a DC should not be deleted.
                hbitmap = _surface.GetHbitmap(Color.FromArgb(0));
                old = NativeMethods.SelectObject(mem, hbitmap);
                NativeMethods.SIZE size = new NativeMethods.SIZE { cx = _surface.Width, cy = _surface.Height };
                NativeMethods.POINT zero = new NativeMethods.POINT();
                NativeMethods.POINT at = new NativeMethods.POINT { x = _origin.X, y = _origin.Y };
                NativeMethods.BLENDFUNCTION blend = new NativeMethods.BLENDFUNCTION
                {
                    BlendOp = 0,
                    BlendFlags = 0,
                    SourceConstantAlpha = _alpha,
                    AlphaFormat = 1
                };
                // Copies the whole surface from its top-left corner to _origin on screen. This
                // moves the window and sets its pixels and constant alpha in one call.
                NativeMethods.UpdateLayeredWindow(Handle, screen, ref at, ref size, mem, ref zero, 0, ref blend, 2);
            }
            finally
            {
                if (old != IntPtr.Zero) NativeMethods.SelectObject(mem, old);
                if (hbitmap != IntPtr.Zero) NativeMethods.DeleteObject(hbitmap);
                NativeMethods.DeleteDC(mem);
                NativeMethods.ReleaseDC(IntPtr.Zero, screen);
            }
        }

        /// <summary>
        /// Creates the handle on demand for Commit. A Win32Exception becomes false, so Commit skips
        /// the frame instead of throwing.
        /// </summary>
        private bool CreateHandleSafe()
        {
            try
            {
                CreateControl();
                return IsHandleCreated;
            }
            catch (Win32Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Stopping the fade first keeps a queued tick from committing again while the tip closes.
        /// Clearing _anchor means the next Toggle on that control opens a fresh tip.
        /// </summary>
        private void Dismiss()
        {
            _fade.Stop();
            Detach();
            Hide();
            _anchor = null;
            if (_surface != null)
            {
                _surface.Dispose();
                _surface = null;
            }
        }

        private void Attach()
        {
            if (!_filtering)
            {
                // Registers once per open tip, so the filter sees input for every window on the UI
                // thread and not only for the tip.
                Application.AddMessageFilter(this);
                _filtering = true;
            }
            // Close-only by design: when the host or the anchor moves or changes, the tip
            // goes instead of following.
            _owner.Deactivate += Owner_Changed;
            _owner.Move += Owner_Changed;
            _owner.Resize += Owner_Changed;
            _owner.FormClosing += Owner_Changed;
            _anchor.VisibleChanged += Owner_Changed;
            _anchor.Disposed += Owner_Changed;
        }

        /// <summary>
        /// Safe to call repeatedly or before anything is attached, because each removal is guarded
        /// by the flag or a null check.
        /// </summary>
        private void Detach()
        {
            if (_filtering)
            {
                Application.RemoveMessageFilter(this);
                _filtering = false;
            }
            if (_owner != null)
            {
                _owner.Deactivate -= Owner_Changed;
                _owner.Move -= Owner_Changed;
                _owner.Resize -= Owner_Changed;
                _owner.FormClosing -= Owner_Changed;
            }
            if (_anchor != null)
            {
                _anchor.VisibleChanged -= Owner_Changed;
                _anchor.Disposed -= Owner_Changed;
            }
        }

        /// <summary>
        /// Shared handler for every owner and anchor event that Attach hooks. A hidden tip ignores
        /// them.
        /// </summary>
        private void Owner_Changed(object sender, EventArgs e)
        {
            if (Visible)
            {
                Dismiss();
            }
        }

        /// <summary>
        /// Returning true swallows the message; returning false lets it dispatch normally. Dismiss
        /// is posted with BeginInvoke so it runs after the current message instead of changing the
        /// filter list while messages are being filtered.
        /// </summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            if (!Visible)
            {
                return false;
            }
            // Clicks anywhere but the anchor dismiss; only a click on the bubble itself is
            // consumed. Scrolling and key presses (except Space on the anchor) dismiss too, and Escape
            // is consumed.
            switch (m.Msg)
            {
                case WM_LBUTTONDOWN:
                case WM_RBUTTONDOWN:
                case WM_MBUTTONDOWN:
                case WM_NCLBUTTONDOWN:
                case WM_NCRBUTTONDOWN:
                    // A click on the anchor itself passes through untouched, so the anchor's own
                    // click handler can call Toggle, which closes this tip.
                    if (_anchor != null && _anchor.IsHandleCreated && m.HWnd == _anchor.Handle)
                    {
                        return false;
                    }
                    BeginInvoke(new Action(Dismiss));
                    return m.HWnd == Handle;
                case WM_MOUSEWHEEL:
                case WM_MOUSEHWHEEL:
                    BeginInvoke(new Action(Dismiss));
                    return false;
                case WM_KEYDOWN:
                case WM_SYSKEYDOWN:
                    // Space on the anchor passes through, so the anchor's click on release calls
                    // Toggle, which closes the open tip.
                    if (_anchor != null && _anchor.IsHandleCreated && m.HWnd == _anchor.Handle && ((int)m.WParam & 0xFFFF) == 0x20)
                    {
                        return false;
                    }
                    BeginInvoke(new Action(Dismiss));
                    // The low word of WParam holds the key code. Every other key dismisses and
                    // still reaches its target.
                    return ((int)m.WParam & 0xFFFF) == 0x1B;
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unregistering the message filter here matters because the application's filter
                // list would otherwise still reference this disposed form.
                Detach();
                _fade.Dispose();
                if (_surface != null)
                {
                    _surface.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
