/*
 * Auto-sized label whose font and tone are pinned by its creator. ApplyTheme restores the pinned
 * font if another font has replaced it, copies the parent's background, and maps the tone to a
 * palette color.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Optimizer
{
    internal sealed class FluentLabel : Label, IThemeable
    {
        private LabelTone _tone;
        private Font _pinned;

        public FluentLabel(Font font, LabelTone tone = LabelTone.Primary)
        {
            AutoSize = true;
            // Ampersands in the text show literally instead of marking an access key.
            UseMnemonic = false;
            _pinned = font;
            _tone = tone;
            Font = font;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LabelTone Tone
        {
            get { return _tone; }
            set
            {
                _tone = value;
                // The color changes at once when a theme is active; otherwise ApplyTheme sets it
                // later.
                if (ThemeManager.Current != null) ForeColor = Tones.Of(value, ThemeManager.Current);
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Font PinnedFont
        {
            get { return _pinned; }
            set
            {
                _pinned = value;
                Font = value;
            }
        }

        public void ApplyTheme(Palette palette)
        {
            // Compares by reference, so an equal but distinct Font instance is still swapped back
            // to the pinned one.
            if (!ReferenceEquals(Font, _pinned)) Font = _pinned;
            BackColor = Parent != null ? Parent.BackColor : palette.WindowBg;
            ForeColor = Tones.Of(_tone, palette);
        }
    }
}
