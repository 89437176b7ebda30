namespace WinSleepMonitor
{
    /// <summary>
    /// String shortening for length-limited texts such as tooltips.
    /// </summary>
    internal static class TextTruncation
    {
        internal static string Truncate(string text, int maxLength)
        {
            if (text == null || text.Length <= maxLength)
            {
                return text;
            }
            return text.Substring(0, maxLength);
        }
    }
}
