using System;
using System.Windows.Forms;

namespace WinSleepMonitor
{
    /// <summary>
    /// Combo box whose drop-down list widens to show its longest item in full.
    /// </summary>
    internal class AutoResizeComboBox : ComboBox
    {
        protected override void OnDropDown(EventArgs e)
        {
            int width = Width;
            foreach (object item in Items)
            {
                width = Math.Max(width, TextRenderer.MeasureText(GetItemText(item), Font).Width + SystemInformation.VerticalScrollBarWidth);
            }
            DropDownWidth = width;
            base.OnDropDown(e);
        }
    }
}
