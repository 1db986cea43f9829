/*
 * Renders one startup entry as a single owner-drawn card and turns mouse and keyboard input on it
 * into selection changes and action requests. UpdateRects lays out every element from the
 * control's size into fixed rectangles; OnPaint draws from those rectangles and the item's state,
 * and HitTest maps a point back onto the same rectangles, so drawing and clicking agree on
 * geometry. Mouse movement records the element under the cursor in _hot, which drives hover
 * highlights and the shared tooltip's text; a press stores its element in _pressed, and the
 * release acts only when it lands on that same element. Selection changes go out through
 * CheckedChanged, while locate, delete and toggle requests go to the host through ActionInvoked.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Optimizer
{
    // A startup entry card: a layer @01 card with a selection checkbox, the item's icon, its name
    // and path, a location badge, an enable switch and the action glyphs (locate file, locate
    // registry key, delete).
    //
    // Everything below is drawn in OnPaint — there are no child controls at all. The hit-testing
    // is done by hand against fixed rects computed in UpdateRects.
    internal sealed class StartupCard : Control, IThemeable
    {
        /// <summary>
        /// Reassignable statics rather than constants; they are read at paint and tooltip time, so
        /// a new value shows on the next repaint or hover change.
        /// </summary>
        internal static string LocateFileText = "Locate file";
        internal static string LocateKeyText = "Find in Registry";
        internal static string DeleteText = "Delete";
        internal static string MissingText = "File not found";
        internal static string EnabledTipText = "Enabled at sign-in — click to disable";
        internal static string DisabledTipText = "Disabled — click to enable";
        internal static string DisabledText = "Disabled";

        /// <summary>
        /// Raised only when Checked actually changes value, whether by click, the Space key or a
        /// host assignment.
        /// </summary>
        internal event EventHandler CheckedChanged;
        /// <summary>
        /// Carries which action was requested; the card itself never locates, deletes or toggles
        /// anything.
        /// </summary>
        internal event EventHandler<StartupCardActionEventArgs> ActionInvoked;

        /// <summary>
        /// Hit codes double as the state stored in _hot and _pressed. HitNone means outside the
        /// control.
        /// </summary>
        private const int HitNone = -1;
        /// <summary>
        /// HitCheck is also the result for any point on the card not covered by a glyph or the
        /// switch, so clicking empty card space flips the selection.
        /// </summary>
        private const int HitCheck = 0, HitLocate = 1, HitRegistry = 2, HitDelete = 3, HitToggle = 4;

        private readonly StartupItem _item;
        private readonly string _badge;
        private bool _checked;
        private bool _hover;
        /// <summary>
        /// Element under the mouse; feeds hover drawing and tooltip selection. Can also hold 100,
        /// set in OnMouseMove for the name/path area.
        /// </summary>
        private int _hot = HitNone;
        /// <summary>
        /// Element the left button went down on; cleared on release and when the mouse leaves.
        /// </summary>
        private int _pressed = HitNone;
        private Image _icon;
        /// <summary>
        /// True when the host reports the item's file as absent; adds a red prefix to the path row
        /// and a line to its tooltip.
        /// </summary>
        private bool _missing;
        private readonly Rectangle[] _actions = new Rectangle[4]; // locate, registry, delete — hit-test index = HitLocate..HitDelete
        private Rectangle _checkRect, _iconRect, _textRect, _badgeRect, _toggleRect;

        internal StartupCard(StartupItem item)
        {
            _item = item;
            // Computed once here; UpdateRects measures this same string to size the badge.
            _badge = BadgeText(item);
            // Every pixel is painted in OnPaint; Selectable plus TabStop let the card take
            // keyboard focus so Space and Delete reach OnKeyDown.
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            TabStop = true;
            // Setting Height raises a size change, which runs UpdateRects.
            Height = Draw.SI(64);
            Margin = new Padding(0);
        }

        internal StartupItem Item { get { return _item; } }
        internal string Badge { get { return _badge; } }
        /// <summary>
        /// Only registry-backed items get the registry glyph and its hit area.
        /// </summary>
        internal bool CanLocateKey { get { return _item is RegistryStartupItem; } }
        internal bool CanToggle { get { return _item.CanToggle; } }
        /// <summary>
        /// Items that can't be toggled count as enabled, so they are never drawn dimmed or marked
        /// "Disabled".
        /// </summary>
        internal bool IsItemEnabled { get { return !_item.CanToggle || _item.Enabled; } }

        internal void RefreshState()
        {
            // The toggle paints from _item.Enabled, which the host flips after a StartupApproval
            // write — call this once the item object itself is up to date.
            Invalidate();
        }

        // The owning tab hands in its one shared ToolTip.
        internal ToolTip Tips { get; set; }

        internal bool Checked
        {
            get { return _checked; }
            set
            {
                // Skipping same-value assignments keeps CheckedChanged from firing when a host
                // sets the current state.
                if (_checked == value) return;
                _checked = value;
                Invalidate();
                // Copying the delegate to a local means a handler removed between the null check
                // and the call can't cause a null invocation.
                EventHandler h = CheckedChanged;
                if (h != null) h(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The card keeps the image reference and draws it; it does not dispose it.
        /// </summary>
        internal void SetIcon(Image icon, bool missing) { _icon = icon; _missing = missing; Invalidate(); }

        // "HKCU · Run", "HKLM 32-bit · RunOnce", "Startup folder · User", etc. — so a 32-bit-redirected
        // HKLM\SOFTWARE\WOW6432Node\…\Run entry can't be mistaken for a native 64-bit one.
        internal static string BadgeText(StartupItem item)
        {
            // Any type other than RunOnce is labelled Run; startup-folder entries ignore this
            // kind.
            string kind = item.StartupType == StartupItemType.RunOnce ? "RunOnce" : "Run";
            switch (item.RegistryLocation)
            {
                case StartupItemLocation.HKCU: return "HKCU · " + kind;
                case StartupItemLocation.HKLM: return "HKLM · " + kind;
                case StartupItemLocation.HKLMWoW: return "HKLM 32-bit · " + kind;
                case StartupItemLocation.CUStartupFolder: return "Startup folder · User";
                case StartupItemLocation.LMStartupFolder: return "Startup folder · All users";
                // Locations not listed fall back to the item's own text.
                default: return item.ToString();
            }
        }

        public void ApplyTheme(Palette palette)
        {
            // The card's corners outside the rounded shape must match whatever the card sits on.
            if (Parent != null) BackColor = Parent.BackColor;
            Invalidate();
        }

        protected override void OnParentBackColorChanged(EventArgs e)
        {
            if (Parent != null) BackColor = Parent.BackColor;
            base.OnParentBackColorChanged(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Rects are recomputed only here, so anything that changes their inputs without a
            // resize keeps the old layout.
            UpdateRects();
        }

        // All of the geometry the paint pass and the hit-test both read from, computed once per
        // size change instead of being re-derived on every paint.
        private void UpdateRects()
        {
            // Worked example, assuming Draw.SI returns its argument and Width is 800: check box at
            // (14,23) 18×18, icon at (46,16) 32×32, action boxes at x 686, 722 and 758, each
            // 32×32.
            int h = Height;
            int pad = Draw.SI(14);

            int checkSize = Draw.SI(18);
            _checkRect = new Rectangle(pad, (h - checkSize) / 2, checkSize, checkSize);

            int iconSize = Draw.SI(32);
            _iconRect = new Rectangle(_checkRect.Right + Draw.SI(14), (h - iconSize) / 2, iconSize, iconSize);

            int actionSize = Draw.SI(32);
            int actionGap = Draw.SI(4);
            // Actions are laid out right to left from 10 px inside the right edge, 4 px apart;
            // slots exist even when a glyph isn't drawn, so positions line up across cards.
            int right = Width - Draw.SI(10);
            _actions[3] = new Rectangle(right - actionSize, (h - actionSize) / 2, actionSize, actionSize);
            _actions[2] = new Rectangle(_actions[3].Left - actionGap - actionSize, (h - actionSize) / 2, actionSize, actionSize);
            _actions[1] = new Rectangle(_actions[2].Left - actionGap - actionSize, (h - actionSize) / 2, actionSize, actionSize);
            // With the example numbers, 686 − 16 = 670 is the right edge left for the switch and
            // badge.
            int rightEdge = _actions[1].Left - Draw.SI(16);

            // The switch slot is reserved only when StartupApproval is supported; in the example
            // it sits at (630,22) 40×20 and rightEdge becomes 610.
            if (StartupApproval.IsSupported)
            {
                int tw = Draw.SI(40), th = Draw.SI(20);
                _toggleRect = new Rectangle(rightEdge - tw, (h - th) / 2, tw, th);
                rightEdge = _toggleRect.Left - Draw.SI(20);
            }
            else
            {
                // An empty rect means the switch takes no room and the badge moves right.
                _toggleRect = Rectangle.Empty;
            }

            Size textSize = TextRenderer.MeasureText(_badge, BadgeFont, Size.Empty, TextFormatFlags.NoPadding | TextFormatFlags.SingleLine);
            int badgeW = textSize.Width + Draw.SI(20);
            int badgeH = Draw.SI(24);
            // The badge column is at least 176 wide and the badge sits at its left edge, so on
            // equally wide cards short badges start at the same x. Example: a 100-wide badge gives
            // badgeX = 610 − 176 = 434.
            int badgeX = rightEdge - Math.Max(badgeW, Draw.SI(176));
            _badgeRect = new Rectangle(badgeX, (h - badgeH) / 2, badgeW, badgeH);

            int textX = _iconRect.Right + Draw.SI(14);
            // Text takes what's left between the icon and the badge, minus a 16 gap: in the
            // example 434 − 16 − 92 = 326. It clamps to zero, which PaintText treats as "draw
            // nothing".
            _textRect = new Rectangle(textX, 0, Math.Max(0, badgeX - Draw.SI(16) - textX), h);
        }

        /// <summary>
        /// Fetched from Typography on each use; the card holds no font of its own.
        /// </summary>
        private static Font NameFont { get { return Typography.Get(10.5f, Typography.Weight.Semibold); } }
        private static Font DetailFont { get { return Typography.Get(9.0f, Typography.Weight.Regular); } }
        private static Font BadgeFont { get { return Typography.Get(8.5f, Typography.Weight.Regular); } }

        // ---- hit testing --------------------------------------------------------------------

        private int HitTest(Point pt)
        {
            // Checked in front-to-back order; the first matching element wins.
            if (_actions[3].Contains(pt)) return HitDelete;
            // Without a registry glyph this slot is not a target, so a click there falls through
            // to the switch test and then to HitCheck.
            if (CanLocateKey && _actions[2].Contains(pt)) return HitRegistry;
            if (_actions[1].Contains(pt)) return HitLocate;
            // The switch accepts clicks 6 px beyond its sides and 8 px above and below (before
            // scaling), since the drawn track is small.
            if (CanToggle && Rectangle.Inflate(_toggleRect, Draw.SI(6), Draw.SI(8)).Contains(pt)) return HitToggle;
            // Anywhere else inside the card selects; outside the client area is nothing.
            return ClientRectangle.Contains(pt) ? HitCheck : HitNone;
        }

        private string TipFor(int hit)
        {
            switch (hit)
            {
                case HitLocate: return LocateFileText;
                case HitRegistry: return LocateKeyText;
                case HitDelete: return DeleteText;
                case HitToggle: return _item.Enabled ? EnabledTipText : DisabledTipText;
                default:
                    // The default branch covers HitCheck, 100 and HitNone; only a cursor over the
                    // name/path column gets the path tooltip.
                    if (!_textRect.Contains(PointToClient(Cursor.Position))) return null;
                    // A missing file shows the "File not found" text on its own line above the
                    // path.
                    return _missing ? MissingText + Environment.NewLine + _item.FileLocation : _item.FileLocation;
            }
        }

        private void SetHot(int hot)
        {
            // Tooltip and repaint only happen when the hot element changes, not on every mouse
            // move.
            if (_hot == hot) return;
            _hot = hot;
            // A null tip text clears the tooltip for this control.
            if (Tips != null) Tips.SetToolTip(this, TipFor(hot));
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e) { _hover = true; Invalidate(); base.OnMouseEnter(e); }
        /// <summary>
        /// Clearing _pressed means a press that drags off the card and is released outside does
        /// nothing; SetHot(HitNone) drops the highlight and tooltip.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e) { _hover = false; _pressed = HitNone; SetHot(HitNone); Invalidate(); base.OnMouseLeave(e); }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            int hit = HitTest(e.Location);
            // 100 is a code no paint or click branch uses, so nothing highlights, but moving
            // between the text column and bare card space changes _hot and makes SetHot re-pick
            // the tooltip.
            if (hit == HitCheck && _textRect.Contains(e.Location)) hit = 100; // name/path rows — no glyph, but the path tooltip still wants to show
            SetHot(hit);
            // The hand cursor marks only elements that raise an action; selection areas keep the
            // arrow.
            Cursor = (hit == HitLocate || hit == HitRegistry || hit == HitDelete || hit == HitToggle) ? Cursors.Hand : Cursors.Default;
            base.OnMouseMove(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Focusing on press gives the card its focus ring and keyboard handling; the hit is
            // recorded so the release can be matched against it.
            if (e.Button == MouseButtons.Left) { Focus(); _pressed = HitTest(e.Location); Invalidate(); }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Read and clear before dispatching, so the pressed look is gone even if a handler
            // throws or the release misses.
            int pressed = _pressed;
            _pressed = HitNone;
            Invalidate();
            // A click counts only when press and release hit the same element; pressing delete and
            // releasing on the switch does nothing.
            if (e.Button == MouseButtons.Left && pressed != HitNone && pressed == HitTest(e.Location))
            {
                switch (pressed)
                {
                    // Goes through the property so CheckedChanged fires.
                    case HitCheck: Checked = !Checked; break;
                    case HitLocate: Raise(StartupCardAction.LocateFile); break;
                    case HitRegistry: Raise(StartupCardAction.LocateKey); break;
                    case HitDelete: Raise(StartupCardAction.Delete); break;
                    case HitToggle:
                        Raise(StartupCardAction.Toggle);
                        // _hot stays HitToggle across the click, so SetHot won't refresh the tip,
                        // while its text depends on the item's enabled state, which the host's
                        // Toggle handler has just flipped. Re-set it here.
                        if (Tips != null) Tips.SetToolTip(this, TipFor(HitToggle));
                        break;
                }
            }
            base.OnMouseUp(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Space mirrors a click on the card; Delete asks the host to delete without any
            // card-side confirmation.
            if (e.KeyCode == Keys.Space) { Checked = !Checked; e.Handled = true; }
            else if (e.KeyCode == Keys.Delete) { Raise(StartupCardAction.Delete); e.Handled = true; }
            base.OnKeyDown(e);
        }

        protected override void OnGotFocus(EventArgs e) { Invalidate(); base.OnGotFocus(e); }
        protected override void OnLostFocus(EventArgs e) { Invalidate(); base.OnLostFocus(e); }

        private void Raise(StartupCardAction action)
        {
            // Same copy-then-invoke pattern as the Checked setter; with no subscribers the action
            // is dropped.
            EventHandler<StartupCardActionEventArgs> h = ActionInvoked;
            if (h != null) h(this, new StartupCardActionEventArgs(action));
        }

        // ---- paint --------------------------------------------------------------------------

        protected override void OnPaint(PaintEventArgs e)
        {
            Palette p = ThemeManager.Current;
            Graphics g = e.Graphics;
            // Clearing to the parent's colour fills the area outside the rounded corners; without
            // a parent the window background is used.
            g.Clear(Parent != null ? Parent.BackColor : p.WindowBg);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Color cardFill = _hover ? p.Layer1Hover : p.Layer1;
            // Half-pixel offsets put the 1 px antialiased edge on pixel boundaries; the fill is
            // the hover shade while the mouse is over the card.
            using (GraphicsPath card = Draw.RoundedRect(new RectangleF(0.5f, 0.5f, Width - 1.5f, Height - 1.5f), Draw.S(6)))
            using (SolidBrush fill = new SolidBrush(cardFill))
                g.FillPath(fill, card);
            // The ring is drawn only when Windows says focus cues should be shown, so mouse-only
            // use stays unmarked.
            if (Focused && ShowFocusCues)
            {
                using (GraphicsPath focus = Draw.RoundedRect(new RectangleF(1.5f, 1.5f, Width - 3.5f, Height - 3.5f), Draw.S(5)))
                using (Pen ring = new Pen(p.TextPrimary, Draw.S(1.5f)))
                    g.DrawPath(ring, focus);
            }

            PaintCheck(g, p);
            PaintIcon(g, p);
            PaintText(g, p, cardFill);
            PaintBadge(g, p);
            // Drawn in this order, later shapes sit on top; the switch and registry glyph are
            // skipped when the item can't use them, though their space stays reserved.
            if (CanToggle) PaintToggle(g, p, cardFill);
            PaintAction(g, p, HitLocate, cardFill);
            if (CanLocateKey) PaintAction(g, p, HitRegistry, cardFill);
            PaintAction(g, p, HitDelete, cardFill);
        }

        private void PaintCheck(Graphics g, Palette p)
        {
            using (GraphicsPath box = Draw.RoundedRect(new RectangleF(_checkRect.X + 0.5f, _checkRect.Y + 0.5f, _checkRect.Width - 1, _checkRect.Height - 1), Draw.S(4)))
            {
                if (_checked)
                {
                    using (SolidBrush fill = new SolidBrush(_hover ? p.AccentHover : p.Accent))
                        g.FillPath(fill, box);
                    // Tick points are fractions of the box side; with s = 18 they fall at about
                    // (4.7,9.4), (7.7,12.4) and (13.5,5.9) from the box corner.
                    float s = _checkRect.Width;
                    using (Pen tick = new Pen(p.OnAccent, Draw.S(1.6f)) { StartCap = LineCap.Round, EndCap = LineCap.Round, LineJoin = LineJoin.Round })
                    {
                        g.DrawLines(tick, new[]
                        {
                            new PointF(_checkRect.X + s * 0.26f, _checkRect.Y + s * 0.52f),
                            new PointF(_checkRect.X + s * 0.43f, _checkRect.Y + s * 0.69f),
                            new PointF(_checkRect.X + s * 0.75f, _checkRect.Y + s * 0.33f)
                        });
                    }
                }
                else
                {
                    // Unchecked box is a filled, outlined square whose colours lift on hover.
                    using (SolidBrush fill = new SolidBrush(_hover ? p.ControlHover : p.ControlFill))
                        g.FillPath(fill, box);
                    using (Pen outline = new Pen(_hover ? p.TextSecondary : p.StrokeStrong))
                        g.DrawPath(outline, box);
                }
            }
        }

        // The real shell icon when there is one, dimmed while the item is disabled — a neutral
        // file glyph otherwise.
        private void PaintIcon(Graphics g, Palette p)
        {
            if (_icon != null)
            {
                // The previous mode is restored after drawing so later painting on the same
                // Graphics isn't affected.
                InterpolationMode prev = g.InterpolationMode;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                if (IsItemEnabled) g.DrawImage(_icon, _iconRect);
                else
                {
                    using (System.Drawing.Imaging.ImageAttributes dim = new System.Drawing.Imaging.ImageAttributes())
                    {
                        // A fresh ColorMatrix is the identity; setting Matrix33 scales only alpha,
                        // so the icon draws at 40% opacity.
                        dim.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix { Matrix33 = 0.4f });
                        g.DrawImage(_icon, _iconRect, 0, 0, _icon.Width, _icon.Height, GraphicsUnit.Pixel, dim);
                    }
                }
                g.InterpolationMode = prev;
                return;
            }
            // Fallback glyph: the 32×32 icon area shrinks by 3 px per side horizontally and 4 px
            // vertically (before scaling) to a 26×24 page with a rule 6 px below its top.
            Rectangle doc = Rectangle.Inflate(_iconRect, -Draw.SI(3), -Draw.SI(4));
            using (GraphicsPath shape = Draw.RoundedRect(doc, Draw.S(3)))
            using (SolidBrush fill = new SolidBrush(p.ControlFill))
            using (Pen line = new Pen(p.TextSecondary, Draw.S(1.2f)))
            {
                g.FillPath(fill, shape);
                g.DrawPath(line, shape);
                float rule = doc.Top + Draw.S(6);
                g.DrawLine(line, doc.Left, rule, doc.Right, rule);
            }
        }

        private void PaintText(Graphics g, Palette p, Color fill)
        {
            if (_textRect.Width <= 0) return;
            Font nameFont = NameFont, detailFont = DetailFont;
            // "Ag" spans ascender and descender, giving a line height that doesn't vary with the
            // item's actual name.
            int nameH = TextRenderer.MeasureText(g, "Ag", nameFont, Size.Empty, TextFormatFlags.NoPadding).Height;
            int detailH = TextRenderer.MeasureText(g, "Ag", detailFont, Size.Empty, TextFormatFlags.NoPadding).Height;
            int gap = Draw.SI(2);
            // Centres the two-line block (name, gap, path) vertically in the card.
            int top = (Height - nameH - gap - detailH) / 2;
            Rectangle nameRect = new Rectangle(_textRect.Left, top, _textRect.Width, nameH);
            if (IsItemEnabled)
                TextRenderer.DrawText(g, _item.Name, nameFont, nameRect, p.TextPrimary, fill, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
            else
            {
                // A disabled entry's name is drawn muted and ellipsized, followed by a small
                // rounded "Disabled" marker when the name column has room for it.
                Font marker = BadgeFont;
                Size markerSize = TextRenderer.MeasureText(g, DisabledText, marker, Size.Empty, TextFormatFlags.NoPadding | TextFormatFlags.SingleLine);
                int markerW = markerSize.Width + Draw.SI(14);
                int markerH = Math.Min(nameH, markerSize.Height + Draw.SI(4));
                int gap2 = Draw.SI(8);
                // Name width is the smaller of the space left after the marker and gap and the
                // name's natural width plus 1, so a short name keeps the marker right beside it
                // and a long one ellipsizes before it.
                int nameW = Math.Min(Math.Max(0, nameRect.Width - markerW - gap2), TextRenderer.MeasureText(g, _item.Name, nameFont, Size.Empty, TextFormatFlags.NoPadding | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix).Width + 1);
                TextRenderer.DrawText(g, _item.Name, nameFont, new Rectangle(nameRect.Left, nameRect.Top, nameW, nameH), p.TextSecondary, fill, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
                // If the column is narrower than the marker itself, the marker is skipped and only
                // the muted name shows.
                if (nameRect.Width >= markerW)
                {
                    // When nameW is zero no gap is added, so the marker starts at the column's
                    // left edge.
                    Rectangle markerRect = new Rectangle(nameRect.Left + nameW + (nameW > 0 ? gap2 : 0), nameRect.Top + (nameH - markerH) / 2, markerW, markerH);
                    // Marker fill is the card fill nudged toward white on dark themes and toward
                    // black on light ones, so it stays a subtle tint on either.
                    Color markerFill = p.IsDark ? ColorMath.Blend(fill, Color.White, 0.08) : ColorMath.Blend(fill, Color.Black, 0.06);
                    using (GraphicsPath shape = Draw.RoundedRect(new RectangleF(markerRect.X + 0.5f, markerRect.Y + 0.5f, markerRect.Width - 1f, markerRect.Height - 1f), Draw.S(4)))
                    using (SolidBrush brush = new SolidBrush(markerFill))
                        g.FillPath(brush, shape);
                    TextRenderer.DrawText(g, DisabledText, marker, markerRect, p.TextSecondary, markerFill, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
                }
            }

            Rectangle detailRect = new Rectangle(_textRect.Left, nameRect.Bottom + gap, _textRect.Width, detailH);
            if (_missing)
            {
                // The "File not found" prefix is drawn in the danger colour and the path is
                // shifted right by its measured width.
                string prefix = MissingText + "  ·  ";
                int prefixW = TextRenderer.MeasureText(g, prefix, detailFont, Size.Empty, TextFormatFlags.NoPadding | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix).Width;
                TextRenderer.DrawText(g, prefix, detailFont, detailRect, p.Danger, fill, TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                // The path gets what's left of the row, clamped at zero when the prefix fills it.
                detailRect = new Rectangle(detailRect.Left + prefixW, detailRect.Top, Math.Max(0, detailRect.Width - prefixW), detailRect.Height);
            }
            // PathEllipsis trims the middle of the path, keeping the file name at the end visible.
            TextRenderer.DrawText(g, _item.FileLocation, detailFont, detailRect, p.TextSecondary, fill, TextFormatFlags.PathEllipsis | TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }

        private void PaintBadge(Graphics g, Palette p)
        {
            // The badge's left is fixed by layout regardless of text width, so this compares
            // against the name column's start.
            if (_badgeRect.Left < _textRect.Left) return; // window too narrow for this one — skip it rather than draw on top of the name column
            // Tinted from Layer1, not the hover fill, so the badge colour stays the same while the
            // card is hovered.
            Color badge = p.IsDark ? ColorMath.Blend(p.Layer1, Color.White, 0.06) : ColorMath.Blend(p.Layer1, Color.Black, 0.04);
            RectangleF shape = new RectangleF(_badgeRect.X + 0.5f, _badgeRect.Y + 0.5f, _badgeRect.Width - 1, _badgeRect.Height - 1);
            // A radius of half the height gives fully round ends.
            using (GraphicsPath pill = Draw.RoundedRect(shape, shape.Height / 2))
            using (SolidBrush fill = new SolidBrush(badge))
                g.FillPath(fill, pill);
            TextRenderer.DrawText(g, _badge, BadgeFont, _badgeRect, p.TextSecondary, badge, TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        // 40×20 switch: filled accent track with the thumb on the right when on, outlined track
        // with the thumb on the left when off; the thumb grows on hover and press.
        private void PaintToggle(Graphics g, Palette p, Color cardFill)
        {
            bool on = _item.Enabled;
            bool hot = _hot == HitToggle;
            // The pressed look needs the cursor still on the switch; dragging off reverts it to
            // the plain state.
            bool pressed = hot && _pressed == HitToggle;
            RectangleF track = new RectangleF(_toggleRect.X + 0.5f, _toggleRect.Y + 0.5f, _toggleRect.Width - 1, _toggleRect.Height - 1);
            float radius = track.Height / 2;
            // Thumb size is a share of track height: with a 19-px track that's about 10.3 idle,
            // 11.8 hovered and 13.3 pressed.
            float thumbSize = track.Height * (pressed ? 0.7f : hot ? 0.62f : 0.54f);
            // The same inset is used on both axes, so the thumb stays centred vertically and
            // evenly spaced from the end it sits at.
            float thumbInset = (track.Height - thumbSize) / 2;
            float thumbTop = track.Y + thumbInset;
            using (GraphicsPath shape = Draw.RoundedRect(track, radius))
            {
                if (on)
                {
                    using (SolidBrush fill = new SolidBrush(pressed ? p.AccentPressed : hot ? p.AccentHover : p.Accent))
                        g.FillPath(fill, shape);
                    using (SolidBrush thumb = new SolidBrush(p.OnAccent))
                        g.FillEllipse(thumb, track.Right - thumbInset - thumbSize, thumbTop, thumbSize, thumbSize);
                }
                else
                {
                    // The off track is a blend of the card fill with the input or hover colour, so
                    // it follows the card's own hover shade.
                    using (SolidBrush fill = new SolidBrush(hot ? ColorMath.Blend(cardFill, p.ControlHover, 0.8) : ColorMath.Blend(cardFill, p.InputFill, 0.5)))
                        g.FillPath(fill, shape);
                    using (Pen outline = new Pen(p.ToggleOff)) g.DrawPath(outline, shape);
                    using (SolidBrush thumb = new SolidBrush(p.ToggleOff))
                        g.FillEllipse(thumb, track.X + thumbInset, thumbTop, thumbSize, thumbSize);
                }
            }
        }

        // Flat line glyphs: folder (where the file lives), registry blocks (jump to its registry
        // value), trash (delete).
        private void PaintAction(Graphics g, Palette p, int hit, Color cardFill)
        {
            Rectangle box = _actions[hit];
            bool hot = _hot == hit;
            bool pressed = hot && _pressed == hit;
            // Only the hovered action gets a rounded backing; it darkens further while pressed on
            // the same glyph.
            if (hot)
            {
                using (GraphicsPath backing = Draw.RoundedRect(new RectangleF(box.X + 0.5f, box.Y + 0.5f, box.Width - 1, box.Height - 1), Draw.S(4)))
                using (SolidBrush fill = new SolidBrush(pressed ? p.ControlPressed : p.IsDark ? ColorMath.Blend(cardFill, Color.White, 0.08) : ColorMath.Blend(cardFill, Color.Black, 0.06)))
                    g.FillPath(fill, backing);
            }
            // Idle glyphs share a muted colour; on hover delete turns to the danger colour and the
            // others to primary text.
            Color ink = !hot ? p.TextSecondary : hit == HitDelete ? p.Danger : p.TextPrimary;
            int glyph = Draw.SI(16);
            // A 16-px glyph box centred in its 32-px action box.
            Rectangle r = new Rectangle(box.X + (box.Width - glyph) / 2, box.Y + (box.Height - glyph) / 2, glyph, glyph);
            using (Pen pen = new Pen(ink, Draw.S(1.3f)) { LineJoin = LineJoin.Round, StartCap = LineCap.Round, EndCap = LineCap.Round })
            {
                float x = r.X, y = r.Y, w = r.Width, h = r.Height;
                switch (hit)
                {
                    case HitLocate:
                        using (GraphicsPath folder = new GraphicsPath())
                        {
                            // Folder outline traced clockwise from the bottom-left, with a tab
                            // rising between roughly 38% and 50% of the width.
                            folder.AddLines(new[] { new PointF(x + 1, y + h * 0.82f), new PointF(x + 1, y + h * 0.18f), new PointF(x + w * 0.38f, y + h * 0.18f), new PointF(x + w * 0.5f, y + h * 0.32f), new PointF(x + w - 1, y + h * 0.32f), new PointF(x + w - 1, y + h * 0.82f) });
                            folder.CloseFigure();
                            g.DrawPath(pen, folder);
                        }
                        g.DrawLine(pen, x + 1, y + h * 0.45f, x + w - 1, y + h * 0.45f);
                        break;
                    case HitRegistry:
                        // Square side is 36% of the glyph width (about 5.8 px at 16): three
                        // squares in an L at bottom-left and one at top-right.
                        float k = w * 0.36f;
                        g.DrawRectangle(pen, x + 1, y + h - 1 - k, k, k);
                        g.DrawRectangle(pen, x + 1 + k, y + h - 1 - k, k, k);
                        g.DrawRectangle(pen, x + 1, y + h - 1 - 2 * k, k, k);
                        g.DrawRectangle(pen, x + w - 1 - k, y + 1, k, k);
                        break;
                    case HitDelete:
                        g.DrawLine(pen, x + 1, y + h * 0.22f, x + w - 1, y + h * 0.22f);
                        g.DrawLines(pen, new[] { new PointF(x + w * 0.36f, y + h * 0.22f), new PointF(x + w * 0.36f, y + 1), new PointF(x + w * 0.64f, y + 1), new PointF(x + w * 0.64f, y + h * 0.22f) });
                        g.DrawLines(pen, new[] { new PointF(x + w * 0.18f, y + h * 0.22f), new PointF(x + w * 0.25f, y + h - 1), new PointF(x + w * 0.75f, y + h - 1), new PointF(x + w * 0.82f, y + h * 0.22f) });
                        g.DrawLine(pen, x + w * 0.42f, y + h * 0.4f, x + w * 0.42f, y + h * 0.8f);
                        g.DrawLine(pen, x + w * 0.58f, y + h * 0.4f, x + w * 0.58f, y + h * 0.8f);
                        break;
                }
            }
        }
    }
}
