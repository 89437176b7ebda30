// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.
using System.Collections.Generic;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>A named series of points and how it is drawn.</summary>
    public class Series
    {
        readonly Dictionary<string, string> customProperties = new Dictionary<string, string>();

        public Series(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        public string Legend { get; set; } = string.Empty;
        public SeriesChartType ChartType { get; set; }
        public int YValuesPerPoint { get; set; } = 1;
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();

        /// <summary>Held only: the stand-in gives every bar 0.8 of a day.</summary>
        public void SetCustomProperty(string name, string propertyValue)
        {
            customProperties[name] = propertyValue;
        }
    }
}
