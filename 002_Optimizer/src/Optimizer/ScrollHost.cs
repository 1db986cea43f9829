/*
 * Auto-scrolling panel that takes its parent's background, or the window background when it has no
 * parent, and restyles its scrollbars whenever a theme is applied.
 */
using System.Windows.Forms;

namespace Optimizer
{
    internal sealed class ScrollHost : Panel, IThemeable
    {
        public ScrollHost()
        {
            AutoScroll = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public void ApplyTheme(Palette palette)
        {
            BackColor = Parent != null ? Parent.BackColor : palette.WindowBg;
            ThemeManager.ThemeScrollbars(this);
        }
    }
}
