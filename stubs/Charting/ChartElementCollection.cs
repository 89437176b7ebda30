// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.
using System.Collections.ObjectModel;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A collection of what a chart draws: an element added, replaced or removed tells the chart,
    /// which then repaints itself.
    /// </summary>
    public class ChartElementCollection<T> : Collection<T>
    {
        internal Action Changed = delegate { };

        protected override void InsertItem(int index, T item)
        {
            Attach(item);
            base.InsertItem(index, item);
            Changed();
        }

        protected override void SetItem(int index, T item)
        {
            Attach(item);
            base.SetItem(index, item);
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed();
        }

        /// <summary>Passes the notice on from the item's own collection.</summary>
        protected virtual void Attach(T item)
        {
        }
    }
}
