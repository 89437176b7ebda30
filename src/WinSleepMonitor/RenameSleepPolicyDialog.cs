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
            nameBox.Location = new Point(12, 12);
            nameBox.Size = new Size(260, 20);
            Text = StringTable.RenameText();
            ClientSize = new Size(284, 77);
            Controls.Add(nameBox);
            AddOkCancel(this, new Point(112, 42), DialogResult.OK);
        }

        /// <summary>
        /// Makes the form a fixed dialog centred on its parent and adds OK at okLocation and
        /// Cancel to its right as the accept and cancel buttons; returns the OK button.
        /// </summary>
        internal static Button AddOkCancel(Form dialog, Point okLocation, DialogResult okResult)
        {
            Button okButton = new Button { Text = StringTable.cll(), DialogResult = okResult, Location = okLocation, Size = new Size(75, 23) };
            Button cancelButton = new Button { Text = StringTable.chu(), DialogResult = DialogResult.Cancel, Location = new Point(okLocation.X + 85, okLocation.Y), Size = new Size(75, 23) };
            dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
            dialog.MaximizeBox = false;
            dialog.MinimizeBox = false;
            dialog.ShowInTaskbar = false;
            dialog.StartPosition = FormStartPosition.CenterParent;
            dialog.AcceptButton = okButton;
            dialog.CancelButton = cancelButton;
            dialog.Controls.Add(okButton);
            dialog.Controls.Add(cancelButton);
            return okButton;
        }

        internal void SetPolicyName(string name)
        {
            nameBox.Text = name;
        }

        internal string GetPolicyName()
        {
            return nameBox.Text;
        }
    }
}
