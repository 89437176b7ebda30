using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace WinSleepMonitor
{
    /// <summary>
    /// Small control helpers: loading text or RTF into a rich text box, highlighting a button and
    /// checking an IPv4 address.
    /// </summary>
    internal static class RichTextHelper
    {
        internal static void SetContent(RichTextBox box, string content)
        {
            if (content != null && content.StartsWith(@"{\rtf"))
            {
                box.Rtf = content;
            }
            else
            {
                box.Text = content;
            }
        }

        /// <summary>
        /// Paints the button in the colour while on, and gives it back its default look when off.
        /// </summary>
        internal static void Highlight(Button button, bool on, Color color)
        {
            button.BackColor = on ? color : SystemColors.Control;
            button.UseVisualStyleBackColor = !on;
        }

        /// <summary>
        /// True only for a dotted IPv4 address with four parts.
        /// </summary>
        internal static bool IsIPv4Address(string text)
        {
            IPAddress address;
            return text != null
                && text.Split('.').Length == 4
                && IPAddress.TryParse(text, out address)
                && address.AddressFamily == AddressFamily.InterNetwork;
        }
    }
}
