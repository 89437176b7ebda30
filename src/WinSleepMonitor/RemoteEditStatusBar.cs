using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinSleepMonitor
{
    /// <summary>
    /// Bar under a remote list editor: shows where the local edits stand (ModificationState) and
    /// offers sending them (AcceptButtonClickEvent) or undoing them (RejectButtonClickEvent) when
    /// that state allows it.
    /// </summary>
    internal class RemoteEditStatusBar : UserControl
    {
        private readonly Label stateLabel = new Label();
        private readonly Button sendButton = new Button();
        private readonly Button undoButton = new Button();
        private ModificationState modificationState;

        internal event EventHandler AcceptButtonClickEvent;
        internal event EventHandler RejectButtonClickEvent;

        public RemoteEditStatusBar()
        {
            SuspendLayout();
            undoButton.Dock = DockStyle.Right;
            undoButton.Width = 75;
            undoButton.Click += (sender, e) => RejectButtonClickEvent?.Invoke(this, e);
            sendButton.Dock = DockStyle.Right;
            sendButton.Width = 75;
            sendButton.Click += (sender, e) => AcceptButtonClickEvent?.Invoke(this, e);
            stateLabel.Dock = DockStyle.Fill;
            stateLabel.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(stateLabel);
            Controls.Add(sendButton);
            Controls.Add(undoButton);
            ResumeLayout(false);
            ModificationState = ModificationState.None;
        }

        /// <summary>
        /// Send is offered for unsent or rejected edits, Undo for those and while a send waits
        /// for its answer.
        /// </summary>
        internal ModificationState ModificationState
        {
            get
            {
                return modificationState;
            }
            set
            {
                modificationState = value;
                stateLabel.Text = value == ModificationState.None ? string.Empty : value.ToString();
                sendButton.Enabled = value == ModificationState.Unsent || value == ModificationState.Rejected;
                undoButton.Enabled = value == ModificationState.Unsent || value == ModificationState.Rejected || value == ModificationState.Sent;
            }
        }
    }
}
