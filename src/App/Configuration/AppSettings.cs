using System.Drawing;

namespace App.Configuration
{
    /// <summary>
    /// The program-wide preferences that SettingsDialog edits; SessionLogger keeps the live one.
    /// </summary>
    class AppSettings
    {
        internal bool ShowToolTips = true;
        /// <summary>
        /// Log events: SessionLogger.WriteLog writes only while it is set.
        /// </summary>
        internal bool LogEvents = true;
        /// <summary>
        /// Remember clients: SessionLogger.Persist writes the clients only while it is set.
        /// </summary>
        internal bool RememberClients = true;
        internal bool LogMovement;
        internal bool CheckDuration;

        /// <summary>
        /// Back colour of the pause button while a client is paused.
        /// </summary>
        internal static readonly Color PausedColor = Color.Orange;
    }
}
