using System;
using System.Windows.Forms;

namespace WinSleepMonitor
{
    /// <summary>
    /// Spinner whose SetValue clamps to Minimum..Maximum instead of throwing.
    /// </summary>
    internal class BetterNumericUpDown : NumericUpDown
    {
        internal void SetValue(decimal value)
        {
            Value = Math.Max(Minimum, Math.Min(Maximum, value));
        }
    }
}
