// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The points of a series.</summary>
    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        /// <summary>Adds a point; DateTime values are stored as OADate numbers. Returns its index.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            DataPoint point = new DataPoint { XValue = ToDouble(xValue), YValues = new double[yValue.Length] };
            for (int i = 0; i < yValue.Length; i++)
            {
                point.YValues[i] = ToDouble(yValue[i]);
            }
            Add(point);
            return Count - 1;
        }

        static double ToDouble(object value)
        {
            return value is DateTime ? ((DateTime)value).ToOADate() : Convert.ToDouble(value);
        }
    }
}
