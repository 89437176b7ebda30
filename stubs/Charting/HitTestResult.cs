// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>What lies under a position: a series and point index, or no series and -1.</summary>
    public class HitTestResult
    {
        public Series Series { get; set; }
        public int PointIndex { get; set; } = -1;
    }
}
