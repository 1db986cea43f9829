/*
 * Plain holder for one named row: item count, byte total, check state and tint color.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Optimizer
{
    internal sealed class BreakdownRow
    {
        public string Name;
        public int Items;
        public long Bytes;
        public CheckState State;
        public Color Tint;
    }
}
