/*
 * Maps a LabelTone to a color from the given Palette, with fixed success and warning colors chosen
 * by whether the palette is dark.
 */
using System.Drawing;

namespace Optimizer
{
    internal static class Tones
    {
        internal static Color Success(Palette p)
        {
            return p.IsDark ? Color.FromArgb(108, 203, 95) : Color.FromArgb(15, 123, 15);
        }

        internal static Color Warning(Palette p)
        {
            return p.IsDark ? Color.FromArgb(252, 225, 0) : Color.FromArgb(157, 93, 0);
        }

        internal static Color Of(LabelTone tone, Palette p)
        {
            switch (tone)
            {
                case LabelTone.Secondary:
                    return p.TextSecondary;
                case LabelTone.Accent:
                    return p.AccentText;
                case LabelTone.Danger:
                    return p.Danger;
                case LabelTone.Success:
                    return Success(p);
                // Primary, and any tone not listed above, falls back to primary text. Warning is
                // not reachable through this method.
                default:
                    return p.TextPrimary;
            }
        }
    }
}
