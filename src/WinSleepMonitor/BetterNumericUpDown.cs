using System;
using System.Windows.Forms;

namespace WinSleepMonitor
{
    /// <summary>
    /// Spinner whose SetValue clamps to Minimum..Maximum instead of throwing.
    /// </summary>
    internal class BetterNumericUpDown : NumericUpDown
    {
        /// <summary>
        /// Kept but not passed on: Mono draws a right-aligned spinner's text outside its box, so
        /// the value could not be read.
        /// </summary>
        internal new HorizontalAlignment TextAlign { get; set; }

        internal void SetValue(decimal value)
        {
            Value = Math.Max(Minimum, Math.Min(Maximum, value));
        }
    }
}
