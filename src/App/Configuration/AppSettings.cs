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
        internal bool bde = true;
        /// <summary>
        /// Remember clients: SessionLogger.Persist writes the clients only while it is set.
        /// </summary>
        internal bool bdf = true;
        internal bool bdg;
        internal bool bdh;

        /// <summary>
        /// Back colour of the pause button while a client is paused.
        /// </summary>
        internal static readonly Color bdi = Color.Orange;
    }
}
