using System.Windows.Forms;

namespace WinSleepMonitor
{
    /// <summary>
    /// Text box for a dotted IPv4 address; AddClientDialog checks the text with RichTextHelper.IsIPv4Address.
    /// </summary>
    internal class IPAddressTextBox : TextBox
    {
    }
}
