// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The series of a chart, found by name.</summary>
    public class SeriesCollection : ChartElementCollection<Series>
    {
        /// <summary>Adds a new series; a name already present throws, as in the framework.</summary>
        public Series Add(string name)
        {
            if (FindByName(name) != null) throw new ArgumentException(name);
            Series series = new Series(name);
            Add(series);
            return series;
        }

        protected override void Attach(Series item)
        {
            item.Points.Changed = () => Changed();
        }

        public Series FindByName(string name)
        {
            foreach (Series series in this)
            {
                if (series.Name == name) return series;
            }
            return null;
        }

        public Series this[string name]
        {
            get
            {
                Series series = FindByName(name);
                if (series == null) throw new ArgumentException(name);
                return series;
            }
        }
    }
}
