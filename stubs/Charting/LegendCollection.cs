// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.
using System.Collections.ObjectModel;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The legends of a chart.</summary>
    public class LegendCollection : Collection<Legend>
    {
    }
}
