// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The plotting area: its axes, cursors, background and inner plot position.</summary>
    public class ChartArea : IDisposable
    {
        public Color BackColor { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();

        /// <summary>Null places the plot by its labels.</summary>
        public ElementPosition InnerPlotPosition { get; set; }

        public void Dispose()
        {
        }
    }
}
