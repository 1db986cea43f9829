/*
 * Tints the logo resource to the current accent and gives each picture box its own copy. One
 * tinted bitmap is kept under a lock and rebuilt only when the accent changes. Apply copies that
 * bitmap into the box, then disposes the box's earlier copy. A weak table holds per-box state, and
 * the Disposed handler uses that state to free the owned image along with the box.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Optimizer
{
    // Recolours the logo resource onto the active accent. The tinted bitmap is cached per accent, and every
    // picture box owns a copy of it, which is released when the box is disposed or given a newer copy.
    internal static class LogoArt
    {
        private static readonly ConditionalWeakTable<PictureBox, State> _states = new ConditionalWeakTable<PictureBox, State>();
        private static readonly object _sync = new object();
        private static Bitmap _cached;
        private static Color _cachedAccent;

        internal static void Apply(PictureBox box)
        {
            if (box == null || box.IsDisposed) return;
            // GetValue creates the state on first use. Hooked ensures the Disposed handler is
            // added only once, however often Apply runs.
            State state = _states.GetValue(box, delegate { return new State(); });
            if (!state.Hooked)
            {
                state.Hooked = true;
                box.Disposed += Box_Disposed;
            }
            Color accent = ThemeManager.Current.Accent;
            Bitmap fresh;
            lock (_sync)
            {
                // The cache is rebuilt only when it is empty or the accent differs. The old bitmap
                // is disposed after its replacement is in place.
                if (_cached == null || _cachedAccent != accent)
                {
                    Bitmap previous = _cached;
                    _cached = Create(Properties.Resources.logo, accent);
                    _cachedAccent = accent;
                    if (previous != null) previous.Dispose();
                }
                // The copy is taken inside the lock, so another call cannot dispose the cache
                // while it is being copied.
                fresh = new Bitmap(_cached);
            }
            // The new image is assigned before the old one is disposed, so the box never holds a
            // disposed bitmap.
            Image previous2 = state.OwnedImage;
            box.Image = fresh;
            box.BackColor = Color.Transparent;
            state.OwnedImage = fresh;
            if (previous2 != null) previous2.Dispose();
        }

        private static void Box_Disposed(object sender, EventArgs e)
        {
            State state;
            // If no state exists for the sender, the handler returns without doing anything.
            if (!_states.TryGetValue((PictureBox)sender, out state)) return;
            if (state.OwnedImage != null)
            {
                state.OwnedImage.Dispose();
                state.OwnedImage = null;
            }
        }

        // Every pixel becomes the accent colour; its alpha is the source pixel's alpha.
        private static Bitmap Create(Image source, Color accent)
        {
            // The source is first drawn into a 32-bit ARGB bitmap so that every pixel can be read
            // as one int.
            using (Bitmap original = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(original))
                {
                    g.DrawImageUnscaled(source, 0, 0);
                }
                Bitmap result = new Bitmap(original.Width, original.Height, PixelFormat.Format32bppArgb);
                BitmapData src = null, dst = null;
                try
                {
                    try
                    {
                        Rectangle rect = new Rectangle(0, 0, original.Width, original.Height);
                        src = original.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                        dst = result.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                        int[] row = new int[original.Width];
                        // The accent is packed as 0x00RRGGBB, the layout that Format32bppArgb
                        // pixels have when read as ints.
                        int tint = (accent.R << 16) | (accent.G << 8) | accent.B;
                        for (int y = 0; y < original.Height; y++)
                        {
                            // Rows are addressed by stride, which can include padding beyond the
                            // pixel data.
                            IntPtr srcRow = IntPtr.Add(src.Scan0, y * src.Stride);
                            IntPtr dstRow = IntPtr.Add(dst.Scan0, y * dst.Stride);
                            Marshal.Copy(srcRow, row, 0, row.Length);
                            for (int x = 0; x < row.Length; x++)
                            {
                                // This takes the source pixel's alpha. For example, source
                                // 0x80FFFFFF with accent R 0x10, G 0x20, B 0x30 becomes
                                // 0x80102030.
                                int value = (row[x] >> 24) & 0xFF;
                                // Keeps coverage: the logo is tinted, its transparent background
                                // stays transparent.
                                row[x] = (value << 24) | tint;
                            }
                            Marshal.Copy(row, 0, dstRow, row.Length);
                        }
                    }
                    finally
                    {
                        try
                        {
                            // The nested finally unlocks the source even if unlocking the result
                            // throws.
                            if (dst != null) result.UnlockBits(dst);
                        }
                        finally
                        {
                            if (src != null) original.UnlockBits(src);
                        }
                    }
                }
                catch
                {
                    // On failure, the unfinished result is disposed before the exception is
                    // rethrown. The temporary copy is disposed by its using block in either case.
                    result.Dispose();
                    throw;
                }
                return result;
            }
        }

        /// <summary>
        /// Per-box record of the image this class created and must dispose, and of whether
        /// Box_Disposed is subscribed.
        /// </summary>
        private sealed class State
        {
            public Image OwnedImage;
            public bool Hooked;
        }
    }
}
