/*
 * Converts between System.Drawing colors and hue, saturation and value, and changes a color's
 * lightness. HSVFromRGB gives hue in degrees, and ColorFromHSV divides it by 60 to pick one of six
 * sectors. A gray from HSVFromRGB comes out with hue -1 and saturation 0. ColorFromHSV ignores hue
 * whenever saturation is 0, so such a gray passed back in gives equal red, green and blue.
 * ChangeColorBrightness goes through HslColor instead of these methods, and the class keeps no
 * state.
 */
using System;
using System.Drawing;

namespace Optimizer
{
    // ColorHelper
    public static class ColorHelper
    {
        /// <summary>
        /// Returns hue in degrees from 0 up to 360, and saturation and value from 0 to 1. Black and
        /// grays (red, green and blue equal) are reported as hue -1 with saturation 0.
        /// </summary>
        public static void HSVFromRGB(Color color, out double hue, out double saturation, out double value)
        {
            double r, g, b;
            double min, max;

            // Channels are scaled from 0–255 to 0–1, so value is the largest scaled channel and r
            // below is the spread between the largest and smallest.
            double rd = color.R / (double)255;
            double gd = color.G / (double)255;
            double bd = color.B / (double)255;

            min = Math.Min(rd, Math.Min(gd, bd));
            max = Math.Max(rd, Math.Max(gd, bd));
            value = max;

            r = max - min;

            // r is zero only for black and grays. Hue is then set to -1 and the method returns
            // early, before the divisions by r below.
            if (r != 0)
                saturation = r / max;
            else
            {
                saturation = 0;
                hue = -1;
                return;
            }

            // The largest channel picks the hue sector, and red is checked first on ties. Example:
            // (255, 128, 0) gives r = 1 and hue = (0.502 − 0) / 1 = 0.502, which becomes about 30
            // degrees after the multiply.
            if (rd == max)
            {
                hue = (gd - bd) / r;
            }
            else if (gd == max)
            {
                hue = 2 + (bd - rd) / r;
            }
            else
            {
                hue = 4 + (rd - gd) / r;
            }

            hue = hue * 60; // convert to degrees
            // A color whose largest channel is red, with blue above green, gives a negative hue.
            // For example (255, 0, 128) gives −0.502 × 60 ≈ −30, which wraps to about 330.
            if (hue < 0) hue = hue + 360;
        }

        public static Color ColorFromHSV(double hue, double saturation, double value)
        {
            try
            {
                int hi;
                double f, p, q, t, r, g, b;

                if (saturation == 0)
                {
                    r = g = b = value;
                }
                else
                {
                    // Hue becomes a sector number: hi is its whole part and f the fraction within
                    // it, and p, q and t are the low, falling and rising channel levels. Example:
                    // hue 30, saturation 1, value 1 gives hi 0, f 0.5, p 0 and t 0.5, so the
                    // result is (255, 127, 0) after truncation.
                    hue = hue / 60;
                    hi = (int)Math.Floor(hue);
                    f = hue - hi;
                    p = value * (1 - saturation);
                    q = value * (1 - saturation * f);
                    t = value * (1 - saturation * (1 - f));
                    switch (hi)
                    {
                        case 0:
                            r = value;
                            g = t;
                            b = p;
                            break;

                        case 1:
                            r = q;
                            g = value;
                            b = p;
                            break;

                        case 2:
                            r = p;
                            g = value;
                            b = t;
                            break;

                        case 3:
                            r = p;
                            g = q;
                            b = value;
                            break;

                        case 4:
                            r = t;
                            g = p;
                            b = value;
                            break;

                        // Sector 5, from 300 up to 360 degrees, is handled by this default branch.
                        default:
                            r = value;
                            g = p;
                            b = q;
                            break;
                    }
                }

                // FromArgb throws for any channel outside 0–255, for example when value is above 1
                // or below 0. The catch then leads to the Color.Empty return.
                return Color.FromArgb((int)(255 * r), (int)(255 * g), (int)(255 * b));
            }
            catch
            {
            }

            return Color.Empty;
        }

        public static Color ChangeColorBrightness(Color color, double darkenAmount)
        {
            var hls = new HslColor(color);

            // Only the L component of the HslColor is multiplied before the explicit cast back to
            // Color.
            hls.L *= darkenAmount;

            return (Color)hls;
        }
    }
}
