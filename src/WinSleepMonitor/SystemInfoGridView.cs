using System.Collections.Generic;
using System.Windows.Forms;

namespace WinSleepMonitor
{
    /// <summary>
    /// Read-only name/value grid of a client's system information, filled from two parts: the
    /// rows of SetComputerInfo come first, then the rows of SetAgentInfo.
    /// </summary>
    internal class SystemInfoGridView : DataGridView
    {
        private List<KeyValuePair<string, string>> computerInfo = new List<KeyValuePair<string, string>>();
        private List<KeyValuePair<string, string>> agentInfo = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Sets up the name and value columns, with no rows.
        /// </summary>
        internal void SetupColumns()
        {
            ReadOnly = true;
            ColumnHeadersVisible = false;
            Columns.Clear();
            Columns.Add(new DataGridViewTextBoxColumn { AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells, SortMode = DataGridViewColumnSortMode.NotSortable });
            Columns.Add(new DataGridViewTextBoxColumn { AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, SortMode = DataGridViewColumnSortMode.NotSortable });
        }

        internal void SetComputerInfo(List<KeyValuePair<string, string>> rows)
        {
            computerInfo = rows ?? new List<KeyValuePair<string, string>>();
            Fill();
        }

        internal void SetAgentInfo(List<KeyValuePair<string, string>> rows)
        {
            agentInfo = rows ?? new List<KeyValuePair<string, string>>();
            Fill();
        }

        private void Fill()
        {
            if (Columns.Count < 2)
            {
                SetupColumns();
            }
            Rows.Clear();
            foreach (KeyValuePair<string, string> pair in computerInfo)
            {
                Rows.Add(pair.Key, pair.Value);
            }
            foreach (KeyValuePair<string, string> pair in agentInfo)
            {
                Rows.Add(pair.Key, pair.Value);
            }
        }
    }
}
