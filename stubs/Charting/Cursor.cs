// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The user cursor of a chart area (held only; NaN position means none).</summary>
    public class Cursor
    {
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public double Interval { get; set; }
        public double Position { get; private set; } = double.NaN;

        public void SetCursorPosition(double position)
        {
            Position = position;
        }
    }
}
