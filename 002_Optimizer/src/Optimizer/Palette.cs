/*
 * Builds the complete colour set for light or dark mode from fixed grey tones and one accent
 * colour. Palette.Create first cleans up the accent and picks black or white text to sit on it. It
 * then fills surfaces, strokes and text from one of two hard-coded tables, and derives the
 * accent's hover, pressed and text shades by blending toward black or white. ColorMath supplies
 * the blending, relative luminance and contrast-ratio arithmetic that Create relies on. Every
 * colour a Create-built palette holds is fully opaque.
 */
using System;
using System.Drawing;

namespace Optimizer
{
    // A complete colour set for one theme mode, built from fixed ground
    // tones and a single accent.
    public sealed class Palette
    {
        // The app's default accent (#9966CC) - used when no usable accent
        // is given.
        internal static readonly Color DefaultAccent = Color.FromArgb(0x99, 0x66, 0xCC);

        /// <summary>
        /// Setters are private, so values are assigned only inside this class, in Create.
        /// </summary>
        public ThemeMode Mode      { get; private set; }
        public bool      IsDark    { get { return Mode == ThemeMode.Dark; } }

        /* ---- surfaces (depth via tone) ---- */
        public Color WindowBg      { get; private set; }
        public Color Sidebar       { get; private set; }
        public Color Layer1        { get; private set; }
        public Color Layer1Hover   { get; private set; }
        public Color Layer2        { get; private set; }

        /* ---- controls (filled, never outlined) ---- */
        public Color ControlFill   { get; private set; }
        public Color ControlHover  { get; private set; }
        public Color ControlPressed { get; private set; }
        public Color InputFill     { get; private set; }

        /* ---- strokes ---- */
        public Color Stroke        { get; private set; }
        public Color StrokeStrong  { get; private set; }

        /* ---- text ---- */
        public Color TextPrimary   { get; private set; }
        public Color TextSecondary { get; private set; }
        public Color TextDisabled  { get; private set; }

        /* ---- accent & states ---- */
        public Color Accent        { get; private set; }
        public Color AccentHover   { get; private set; }
        public Color AccentPressed { get; private set; }
        public Color AccentText    { get; private set; }   // accent as text at >= 4.5:1
        public Color OnAccent      { get; private set; }   // text on accent fill
        public Color Selection     { get; private set; }   // selected, not applied
        public Color ToggleOff     { get; private set; }   // off-state toggle fill
        public Color Danger        { get; private set; }

        /// <summary>
        /// Any ThemeMode other than Light falls through to the dark table below.
        /// </summary>
        internal static Palette Create(ThemeMode mode, Color accent)
        {
            // An empty or fully transparent accent is replaced by the default accent.
            if (accent.IsEmpty || accent.A == 0) accent = DefaultAccent;
            // The alpha is forced to 255, so a half-transparent accent keeps its RGB but becomes
            // opaque.
            accent = Color.FromArgb(255, accent);

            var p = new Palette();
            p.Mode   = mode;
            p.Accent = accent;
            // Ties go to black. Worked example for the default accent (153,102,204): its luminance
            // is about 0.206, so contrast is about 5.1 against black and 4.1 against white, which
            // gives black text and makes otherEnd white.
            p.OnAccent = ColorMath.Contrast(accent, Color.Black) >= ColorMath.Contrast(accent, Color.White)
                       ? Color.Black : Color.White;

            // the polarity opposite to the text on the accent
            var otherEnd = (p.OnAccent == Color.White) ? Color.Black : Color.White;

            if (mode == ThemeMode.Light)
            {
                p.WindowBg    = Color.FromArgb(243, 243, 243);
                p.Sidebar     = Color.FromArgb(232, 232, 232);
                p.Layer1      = Color.FromArgb(251, 251, 251);
                p.Layer1Hover = Color.FromArgb(238, 238, 238);
                p.Layer2      = Color.FromArgb(255, 255, 255);
                p.ControlFill  = Color.FromArgb(253, 253, 253);
                p.ControlHover = Color.FromArgb(238, 238, 238);
                p.ControlPressed = Color.FromArgb(228, 228, 228);
                p.InputFill    = Color.FromArgb(255, 255, 255);
                p.Stroke       = Color.FromArgb(140, 140, 140);
                p.StrokeStrong = Color.FromArgb(110, 110, 110);
                p.TextPrimary   = Color.FromArgb(27, 27, 27);
                p.TextSecondary = Color.FromArgb(88, 88, 88);
                p.TextDisabled  = Color.FromArgb(136, 136, 136);
                p.Selection    = Color.FromArgb(212, 212, 212);
                p.ToggleOff    = Color.FromArgb(126, 126, 126);
                p.Danger       = Color.FromArgb(196, 43, 28);
            }
            else
            {
                p.WindowBg    = Color.FromArgb(32, 32, 32);
                p.Sidebar     = Color.FromArgb(24, 24, 24);
                p.Layer1      = Color.FromArgb(46, 46, 46);
                p.Layer1Hover = Color.FromArgb(58, 58, 58);
                p.Layer2      = Color.FromArgb(42, 42, 42);
                p.ControlFill  = Color.FromArgb(58, 58, 58);
                p.ControlHover = Color.FromArgb(74, 74, 74);
                p.ControlPressed = Color.FromArgb(48, 48, 48);
                p.InputFill    = Color.FromArgb(34, 34, 34);
                p.Stroke       = Color.FromArgb(120, 120, 120);
                p.StrokeStrong = Color.FromArgb(150, 150, 150);
                p.TextPrimary   = Color.FromArgb(255, 255, 255);
                p.TextSecondary = Color.FromArgb(190, 190, 190);
                p.TextDisabled  = Color.FromArgb(148, 148, 148);
                p.Selection    = Color.FromArgb(72, 72, 72);
                p.ToggleOff    = Color.FromArgb(160, 160, 160);
                p.Danger       = Color.FromArgb(255, 153, 164);
            }

            // interactive states shift away from the text colour on the accent
            p.AccentHover   = ColorMath.Blend(accent, otherEnd, 0.10);
            // Pressed moves twice as far as hover. For the default accent blended 10% toward
            // white, hover is (163,117,209): for example, red is 153 + (255-153) * 0.1 = 163.2,
            // rounded to 163.
            p.AccentPressed = ColorMath.Blend(accent, otherEnd, 0.20);

            // accent as text: nudge it until it clears 4.5:1 against the card
            p.AccentText    = ColorMath.EnsureContrast(accent, p.Layer1, 4.5, mode == ThemeMode.Light ? Color.Black : Color.White);

            // AccentText is measured against Layer1 only, not against the other surfaces.
            return p;
        }
    }

    // Colour maths used to build the palette from any single accent.
    public static class ColorMath
    {
        // amount: 0 = from, 1 = to.
        internal static Color Blend(Color from, Color to, double amount)
        {
            // Amounts outside 0..1 are clamped, so the result never overshoots either endpoint.
            amount = Math.Max(0, Math.Min(1, amount));
            // Only RGB is interpolated and the three-argument FromArgb yields alpha 255, so both
            // inputs' alpha is dropped.
            return Color.FromArgb(
                (int)Math.Round(from.R + (to.R - from.R) * amount),
                (int)Math.Round(from.G + (to.G - from.G) * amount),
                (int)Math.Round(from.B + (to.B - from.B) * amount));
        }

        // WCAG relative luminance.
        internal static double Luminance(Color c)
        {
            // The result runs from 0 for black to 1 for white, weighting green most heavily.
            return 0.2126 * Channel(c.R) + 0.7152 * Channel(c.G) + 0.0722 * Channel(c.B);
        }

        private static double Channel(int value)
        {
            // Scales the 0..255 byte value to 0..1.
            var v = value / 255.0;
            // Small values are scaled linearly, while larger ones go through the power curve to
            // give linear light.
            return v <= 0.03928 ? v / 12.92 : Math.Pow((v + 0.055) / 1.055, 2.4);
        }

        // WCAG contrast ratio between two colours.
        internal static double Contrast(Color a, Color b)
        {
            var la = Luminance(a);
            var lb = Luminance(b);
            var hi = Math.Max(la, lb);
            var lo = Math.Min(la, lb);
            // The 0.05 offset keeps the ratio finite when black is involved. The ratio ranges from
            // 1 for equal colours to 21 for black against white (1.05 / 0.05).
            return (hi + 0.05) / (lo + 0.05);
        }

        // Step an accent toward a direction until the result clears the ratio.
        internal static Color EnsureContrast(Color c, Color background, double ratio, Color direction)
        {
            // If the colour already meets the ratio, the loop never runs and c is returned
            // unchanged.
            var result = c;
            // Each try blends from the original c, not the previous result, in 5% steps. At i = 20
            // the amount is 1.0, so the last candidate is the direction colour itself.
            for (var i = 1; i <= 20 && Contrast(result, background) < ratio; i++)
                result = Blend(c, direction, i * 0.05);
            // The result may still fall short of the ratio if even the direction colour cannot
            // reach it against this background.
            return result;
        }
    }
}
