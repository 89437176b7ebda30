using System.Drawing;
using System.Windows.Forms;
using Localization;

namespace WinSleepMonitor
{
    /// <summary>
    /// Asks for a new sleep policy name: one text box with OK and Cancel. The caller checks the
    /// name.
    /// </summary>
    internal class RenameSleepPolicyDialog : Form
    {
        private readonly TextBox nameBox = new TextBox();

        internal RenameSleepPolicyDialog()
        {
            Button okButton = new Button { Text = StringTable.cll(), DialogResult = DialogResult.OK, Location = new Point(112, 42), Size = new Size(75, 23) };
            Button cancelButton = new Button { Text = StringTable.chu(), DialogResult = DialogResult.Cancel, Location = new Point(197, 42), Size = new Size(75, 23) };
            nameBox.Location = new Point(12, 12);
            nameBox.Size = new Size(260, 20);
            Text = StringTable.RenameText();
            ClientSize = new Size(284, 77);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Controls.Add(nameBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
        }

        internal void SetPPname(string name)
        {
            nameBox.Text = name;
        }

        internal string GetPPName()
        {
            return nameBox.Text;
        }
    }
}
