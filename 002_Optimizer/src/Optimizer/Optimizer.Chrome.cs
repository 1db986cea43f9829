/*
 * Sets native window chrome that WinForms exposes no properties for, and draws themed borders
 * around text boxes. WindowChrome reads the real OS version once and gates each call on it: dark
 * captions from build 17763, Windows 11 corner and colour attributes from build 22000, and
 * cloaking from Windows 8. WindowChrome wraps its native calls in try blocks and ignores failures,
 * so the default look stays. TextBoxChrome subclasses a text box's native window through
 * NativeWindow and hooks it again whenever the handle is recreated. It paints its border on
 * WM_NCPAINT after the default handling has run.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Optimizer
{
    // Native chrome WinForms does not reach: the DWM caption and border attributes, window cloaking, and the
    // themes of native scroll bars, combo boxes and popups. The immersive dark mode attribute id is 19 before
    // build 18985 and 20 from there on, so it is chosen by build.
    public static class WindowChrome
    {
        private const int DWMWA_USE_IMMERSIVE_DARK_MODE_OLD = 19;
        private const int DWMWA_USE_IMMERSIVE_DARK_MODE = 20;
        private const int DWMWA_WINDOW_CORNER_PREFERENCE = 33;
        private const int DWMWA_BORDER_COLOR = 34;
        private const int DWMWA_CAPTION_COLOR = 35;
        private const int DWMWA_TEXT_COLOR = 36;
        private const int DWMWCP_ROUND = 2;
        private const int DWMWCP_ROUNDSMALL = 3;
        private const int DWMWA_CLOAK = 13;
        /// <summary>
        /// RedrawWindow flags, all combined in PaintNow.
        /// </summary>
        private const uint RDW_INVALIDATE = 0x0001;
        private const uint RDW_ERASE = 0x0004;
        private const uint RDW_ALLCHILDREN = 0x0080;
        private const uint RDW_UPDATENOW = 0x0100;
        private const uint RDW_FRAME = 0x0400;

        // RtlGetVersion is not subject to the compatibility manifest's version lie, which is the whole point here.
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct OSVERSIONINFOEX
        {
            public int dwOSVersionInfoSize;
            public int dwMajorVersion;
            public int dwMinorVersion;
            public int dwBuildNumber;
            public int dwPlatformId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szCSDVersion;
            public ushort wServicePackMajor;
            public ushort wServicePackMinor;
            public ushort wSuiteMask;
            public byte wProductType;
            public byte wReserved;
        }

        [DllImport("dwmapi.dll")]
        private static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref int attrValue, int attrSize);

        [DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
        private static extern int SetWindowTheme(IntPtr hwnd, string pszSubAppName, string pszSubIdList);

        [DllImport("ntdll.dll")]
        private static extern int RtlGetVersion(ref OSVERSIONINFOEX versionInfo);

        [DllImport("user32.dll")]
        private static extern bool RedrawWindow(IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, uint flags);

        /// <summary>
        /// Set once when the type initialises; every version check in the class reads this value.
        /// </summary>
        private static readonly Version _osVersion = DetectVersion();

        internal static Version OSVersion { get { return _osVersion; } }
        /// <summary>
        /// Build 17763 is the threshold for the dark caption attribute, and build 22000 the
        /// threshold for the Windows 11 corner and colour attributes.
        /// </summary>
        internal static bool SupportsDarkMode { get { return _osVersion.Major >= 10 && _osVersion.Build >= 17763; } }
        internal static bool IsWindows11 { get { return _osVersion.Major >= 10 && _osVersion.Build >= 22000; } }

        private static Version DetectVersion()
        {
            try
            {
                OSVERSIONINFOEX info = new OSVERSIONINFOEX();
                // RtlGetVersion expects the size field to hold the marshalled size of the
                // structure before the call.
                info.dwOSVersionInfoSize = Marshal.SizeOf(typeof(OSVERSIONINFOEX));
                // A status of 0 means success. Any other status, or an exception, falls back to
                // Environment.OSVersion.
                if (RtlGetVersion(ref info) == 0)
                    return new Version(info.dwMajorVersion, info.dwMinorVersion, info.dwBuildNumber);
            }
            catch { }
            return Environment.OSVersion.Version;
        }

        // Hides or shows the window through DWM cloaking (Windows 8 and later).
        // Returns false where the cloak could not be set, so the caller can still show the window.
        internal static bool Cloak(Form form, bool cloaked)
        {
            if (form == null || !form.IsHandleCreated) return false;
            // Windows 8 is version 6.2, so versions 6.0 and 6.1 return false without calling DWM.
            if (_osVersion.Major < 6 || (_osVersion.Major == 6 && _osVersion.Minor < 2)) return false;
            // DwmSetWindowAttribute returns an HRESULT, and only 0 counts as success. The value is
            // a 4-byte int: 1 cloaks the window and 0 uncloaks it.
            try { int value = cloaked ? 1 : 0; return DwmSetWindowAttribute(form.Handle, DWMWA_CLOAK, ref value, 4) == 0; }
            catch { return false; }
        }

        // Repaints the control, its children and its frame at once instead of waiting for WM_PAINT.
        internal static void PaintNow(Control control)
        {
            if (control == null || !control.IsHandleCreated) return;
            // RDW_FRAME includes the non-client area, RDW_ALLCHILDREN reaches child windows, and
            // RDW_UPDATENOW paints them before the call returns.
            try { RedrawWindow(control.Handle, IntPtr.Zero, IntPtr.Zero, RDW_INVALIDATE | RDW_ERASE | RDW_ALLCHILDREN | RDW_UPDATENOW | RDW_FRAME); }
            catch { }
        }

        internal static void Apply(Form form, Palette palette)
        {
            // Without a handle there is nothing to set, so the call returns quietly.
            if (form == null || !form.IsHandleCreated) return;
            try
            {
                if (SupportsDarkMode)
                {
                    int dark = palette.IsDark ? 1 : 0;
                    // The dark mode attribute id switches from 19 to 20 at build 18985.
                    int attr = _osVersion.Build >= 18985 ? DWMWA_USE_IMMERSIVE_DARK_MODE : DWMWA_USE_IMMERSIVE_DARK_MODE_OLD;
                    DwmSetWindowAttribute(form.Handle, attr, ref dark, sizeof(int));
                }
                if (IsWindows11)
                {
                    // Return values are not checked here, so one rejected attribute does not stop
                    // the others from being set.
                    int round = DWMWCP_ROUND;
                    DwmSetWindowAttribute(form.Handle, DWMWA_WINDOW_CORNER_PREFERENCE, ref round, sizeof(int));
                    int caption = ToColorRef(palette.WindowBg);
                    DwmSetWindowAttribute(form.Handle, DWMWA_CAPTION_COLOR, ref caption, sizeof(int));
                    int text = ToColorRef(palette.TextPrimary);
                    DwmSetWindowAttribute(form.Handle, DWMWA_TEXT_COLOR, ref text, sizeof(int));
                    int border = ToColorRef(palette.Stroke);
                    DwmSetWindowAttribute(form.Handle, DWMWA_BORDER_COLOR, ref border, sizeof(int));
                }
            }
            catch { }
        }

        // Dark or light scroll bars for native controls. Non-critical: failures are ignored.
        internal static void ApplyScrollbars(Control control, Palette palette)
        {
            if (!SupportsDarkMode || control == null || !control.IsHandleCreated) return;
            // The theme name goes in as the sub-application name, with a null id list.
            try { SetWindowTheme(control.Handle, palette.IsDark ? "DarkMode_Explorer" : "Explorer", null); }
            catch { }
        }

        // Dark or light theme for a combo box and its dropdown. Non-critical: failures are ignored.
        internal static void ApplyComboTheme(Control combo, Palette palette)
        {
            if (!SupportsDarkMode || combo == null || !combo.IsHandleCreated) return;
            try { SetWindowTheme(combo.Handle, palette.IsDark ? "DarkMode_CFD" : "CFD", null); }
            catch { }
        }

        // Small rounded corners and a palette-coloured border for a popup window on Windows 11.
        // Non-critical: failures are ignored.
        internal static void ApplyPopup(Control popup, Palette palette)
        {
            // Popups get the small rounded corner preference rather than the standard rounding
            // used for main windows.
            if (!IsWindows11 || popup == null || !popup.IsHandleCreated) return;
            try
            {
                int round = DWMWCP_ROUNDSMALL;
                DwmSetWindowAttribute(popup.Handle, DWMWA_WINDOW_CORNER_PREFERENCE, ref round, sizeof(int));
                int border = ToColorRef(palette.Stroke);
                DwmSetWindowAttribute(popup.Handle, DWMWA_BORDER_COLOR, ref border, sizeof(int));
            }
            catch { }
        }

        private static int ToColorRef(Color c)
        {
            // COLORREF puts red in the low byte, then green, then blue, and drops alpha. For
            // example, R 0x12, G 0x34, B 0x56 becomes 0x563412.
            return c.R | (c.G << 8) | (c.B << 16);
        }
    }

    /// <summary>
    /// Subclasses a text box's native window to paint a palette-coloured border in the non-client
    /// area. There is one instance per box, kept in a weak table.
    /// </summary>
    public sealed class TextBoxChrome : NativeWindow
    {
        /// <summary>
        /// Weak keys mean an entry lives only as long as its box and does not keep the box alive.
        /// </summary>
        private static readonly ConditionalWeakTable<TextBoxBase, TextBoxChrome> _attached = new ConditionalWeakTable<TextBoxBase, TextBoxChrome>();

        [DllImport("user32.dll")] private static extern IntPtr GetWindowDC(IntPtr hWnd);
        private const int WM_NCPAINT = 0x0085;
        private const int WM_SETFOCUS = 0x0007;
        private const int WM_KILLFOCUS = 0x0008;
        private const int WM_ENABLE = 0x000A;
        private const int EM_SETMARGINS = 0x00D3;
        private const int EC_LEFTMARGIN = 0x0001;
        private const int EC_RIGHTMARGIN = 0x0002;
        private const int RDW_INVALIDATE = 0x0001;
        private const int RDW_FRAME = 0x0400;

        [DllImport("user32.dll")] private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        [DllImport("user32.dll")] private static extern bool RedrawWindow(IntPtr hWnd, IntPtr rect, IntPtr region, int flags);
        [DllImport("user32.dll")] private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        private readonly TextBoxBase _box;

        private TextBoxChrome(TextBoxBase box)
        {
            _box = box;
            // A recreated handle is hooked again. Destroying the handle releases the subclass, so
            // the NativeWindow does not keep a dead handle.
            _box.HandleCreated += delegate { Hook(); };
            _box.HandleDestroyed += delegate { ReleaseHandle(); };
            if (_box.IsHandleCreated) Hook();
        }

        internal static void Attach(TextBoxBase box)
        {
            TextBoxChrome chrome;
            // A box that is already attached only gets its frame redrawn, so calling Attach
            // repeatedly is harmless.
            if (_attached.TryGetValue(box, out chrome)) { chrome.Refresh(); return; }
            _attached.Add(box, new TextBoxChrome(box));
        }

        private void Hook()
        {
            // A NativeWindow holds one handle at a time, so any earlier handle is released before
            // the new one is assigned.
            if (Handle != IntPtr.Zero) ReleaseHandle();
            AssignHandle(_box.Handle);
            // Only single-line TextBox controls get inner margins. EM_SETMARGINS takes the left
            // margin in the low word of lParam and the right margin in the high word, and both are
            // set to Draw.SI(6).
            if (_box is TextBox && !_box.Multiline)
            {
                int margin = Draw.SI(6);
                SendMessage(_box.Handle, EM_SETMARGINS, (IntPtr)(EC_LEFTMARGIN | EC_RIGHTMARGIN),
                    (IntPtr)((margin & 0xFFFF) | (margin << 16)));
            }
            Refresh();
        }

        private void Refresh()
        {
            // RDW_FRAME makes Windows send WM_NCPAINT, and that message is what leads to
            // PaintBorder.
            if (_box.IsHandleCreated) RedrawWindow(_box.Handle, IntPtr.Zero, IntPtr.Zero, RDW_INVALIDATE | RDW_FRAME);
        }

        protected override void WndProc(ref Message m)
        {
            // The default handler runs first, so on WM_NCPAINT the system border is drawn and then
            // painted over.
            base.WndProc(ref m);
            switch (m.Msg)
            {
                // A change of focus or enabled state invalidates the frame, and the repaint
                // arrives later as WM_NCPAINT.
                case WM_SETFOCUS:
                case WM_KILLFOCUS:
                case WM_ENABLE:
                    Refresh();
                    break;
                case WM_NCPAINT:
                    PaintBorder();
                    break;
            }
        }

        // Draws the non-client border in the palette's stroke, with an accent underline while focused.
        private void PaintBorder()
        {
            // Borderless boxes keep the default non-client painting.
            if (_box.BorderStyle == BorderStyle.None) return;
            // The window DC covers the whole window, border included, so drawing starts at 0,0 and
            // uses the box's full width and height.
            IntPtr dc = GetWindowDC(Handle);
            if (dc == IntPtr.Zero) return;
            try
            {
                using (Graphics g = Graphics.FromHdc(dc))
                {
                    Palette p = ThemeManager.Current;
                    int w = _box.Width;
                    int h = _box.Height;
                    // A read-only box never shows the focused look, even when it has focus.
                    bool active = _box.Focused && !_box.ReadOnly;
                    using (Pen stroke = new Pen(active ? ColorMath.Blend(p.Stroke, p.TextSecondary, 0.30) : p.Stroke))
                        g.DrawRectangle(stroke, 0, 0, w - 1, h - 1);
                    if (_box.BorderStyle == BorderStyle.Fixed3D)
                    {
                        // For Fixed3D, a second rectangle one pixel inside is drawn in the box's
                        // back colour over the inner ring of the 3D edge.
                        using (Pen knockout = new Pen(_box.BackColor))
                            g.DrawRectangle(knockout, 1, 1, w - 3, h - 3);
                    }
                    if (active)
                    {
                        // The accent line is drawn over the bottom edge of the outer rectangle.
                        using (Pen accent = new Pen(p.Accent))
                            g.DrawLine(accent, 0, h - 1, w - 1, h - 1);
                    }
                }
            }
            catch { }
            finally { ReleaseDC(Handle, dc); }
        }
    }
}
