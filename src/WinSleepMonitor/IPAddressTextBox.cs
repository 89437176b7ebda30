using System.Windows.Forms;

namespace WinSleepMonitor
{
    /// <summary>
    /// Text box for a dotted IPv4 address; AddClientDialog checks the text with RichTextHelper.bon.
    /// </summary>
    internal class IPAddressTextBox : TextBox
    {
    }
}
