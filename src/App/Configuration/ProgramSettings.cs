/*
 * Holds the program's UI settings: geometry for four windows, the graph day count, help, legend
 * and journal color flags, and the visible and excluded graph series. Settings start at the field
 * defaults, and the string constructor overwrites only the fields whose keys it finds, so keys
 * absent from the string keep their defaults. Serialize builds the stored form by appending each
 * value after a prefix from StringTable. The series lists are kept as single strings joined with
 * SeriesSeparator and become lists only through the GraphSeries accessor pairs.
 */
using System;
using System.Text;

using System.Collections.Generic;

using System.Windows.Forms;
using Localization;

namespace App.Configuration {
    class ProgramSettings {
        // separator between elements can't be anything in the path/file name
        const char Separator = ';';
        internal bool ShowWakeSchedulesHelp = false;

        // separator between elements can't be anything in the path/file name
        const char SeriesSeparator = '$';

        const string ClientViewWindowKey = "clientViewWindowGeometry";
        const string SleepJournalWindowKey = "sleepJournalWindowGeometry";
        const string SleepSchedulesWindowKey = "sleepSchedulesWindowGeometry";
        const string WakeSchedulesWindowKey = "wakeSchedulesWindowGeometry";

        const string GraphDaysKey = "graphDays";
        const string ShowLegendKey = "showLegend";
        const string ColorfulSleepJournalKey = "colorfulSleepJournal";


        const string ShowHelpSleepJournalKey = "showHelpSleepJournal";
        const string ShowHelpSleepSchedulesKey = "showHelpSleepSchedules";
        const string ShowHelpWakeSchedulesKey = "showHelpWakeSchedules";

        const string SeriesVisibleKey = "graph_SeriesVisible";
        const string SeriesExcludedKey = "graph_SeriesExcluded";

        const string GraphSettingsKey = "graphSettings";

        /// <summary>
        /// Each window geometry starts from its preset in WindowPresets and is replaced by a new
        /// WindowGeometry built from the stored value when the serialized string has its key.
        /// </summary>
        internal WindowGeometry ClientViewWindow = new WindowGeometry(WindowPresets.ClientViewPreset);
        internal WindowGeometry SleepJournalWindow = new WindowGeometry(WindowPresets.SleepJournalPreset);
        internal WindowGeometry SleepSchedulesWindow = new WindowGeometry(WindowPresets.SleepSchedulesPreset);
        internal WindowGeometry WakeSchedulesWindow = new WindowGeometry(WindowPresets.WakeSchedulesPreset);

        internal int GraphDays = 4;           // graph days
        internal bool ShowGraphHelp = true;
        internal bool ColorfulSleepJournal = true;       // show color in the journal

        /// <summary>
        /// The default visible list is built by formatting a StringTable string with
        /// SeriesSeparator as its argument.
        /// </summary>
        string seriesVisible = string.Format(StringTable.crs(), SeriesSeparator);          // series visible
        string seriesExcluded = string.Empty;      // series explicitly excluded
        internal bool ShowLegend = false;
        internal bool ShowSleepJournalHelp = false;
        internal bool ShowSleepSchedulesHelp = false;

        /// <summary>
        /// The settings hold only the joined string, so changes to a returned list take effect only
        /// once the list is passed back to the matching setter.
        /// </summary>
        internal List<string> GraphSeriesVisible() {
            return TextCodec.SplitList(seriesVisible, SeriesSeparator);
        }

        internal void GraphSeriesVisible(List<string> series) {
            seriesVisible = TextCodec.JoinList(series, SeriesSeparator);
        }

        internal List<string> GraphSeriesExcluded() {
            return TextCodec.SplitList(seriesExcluded, SeriesSeparator);
        }

        internal void GraphSeriesExcluded(List<string> series) {
            seriesExcluded = TextCodec.JoinList(series, SeriesSeparator);
        }

        internal ProgramSettings() { }

        // rebuild the app state based on what was serialized
        internal ProgramSettings(string serialized) {
            // Parts are split on Separator and each goes through TextCodec.SplitPart; parts it
            // rejects and keys matching no branch are skipped, and a key appearing twice leaves
            // the later value. int.Parse and bool.Parse throw FormatException on bad text, so one
            // bad value aborts the whole constructor.
            string[] parts = serialized.Split(Separator);

            foreach (string part in parts) {
                string key;
                string value;

                if (TextCodec.SplitPart(part, out key, out value)) {
                    if (key == StringTable.crt())
                        ClientViewWindow = new WindowGeometry(value);

                    else if (key == StringTable.cru())
                        SleepJournalWindow = new WindowGeometry(value);

                    else if (key == StringTable.crv())
                        SleepSchedulesWindow = new WindowGeometry(value);

                    else if (key == StringTable.crw())
                        WakeSchedulesWindow = new WindowGeometry(value);

                    else if (key == StringTable.crx())
                        GraphDays = int.Parse(value);

                    else if (key == StringTable.cry())
                        ColorfulSleepJournal = bool.Parse(value);

                    else if (key == StringTable.crz())
                        ShowGraphHelp = bool.Parse(value);
                    else if (key == StringTable.csa())
                        ShowLegend = bool.Parse(value);

                    else if (key == StringTable.csb())
                        ShowSleepJournalHelp = bool.Parse(value);

                    else if (key == StringTable.csc())
                        ShowSleepSchedulesHelp = bool.Parse(value);

                    else if (key == StringTable.csd())
                        seriesVisible = value;

                    else if (key == StringTable.cse())
                        seriesExcluded = value;

                    else if (key == StringTable.csf())
                        ShowWakeSchedulesHelp = bool.Parse(value);
                }
            }
        }

        // persist app state, to make it sticky from run to run
        internal string Serialize() {
            // Values are appended in a fixed order with no separator added here, so any division
            // between entries comes from the StringTable prefixes; the series strings go out
            // exactly as stored.
            StringBuilder sb = new StringBuilder();

           sb.Append(StringTable.csg() + ClientViewWindow.Serialize());
            sb.Append(StringTable.csh() + SleepJournalWindow.Serialize());
            sb.Append(StringTable.csi() + SleepSchedulesWindow.Serialize());
            sb.Append(StringTable.csj() + WakeSchedulesWindow.Serialize());

            // GraphDays is written as a plain integer, the form int.Parse reads in the string
            // constructor.
            sb.Append(StringTable.csk() + GraphDays);
            // bool.ToString writes True or False, which bool.Parse reads back case-insensitively.
            sb.Append(StringTable.csl() + ColorfulSleepJournal.ToString());
            sb.Append(StringTable.csm() + ShowGraphHelp.ToString());

            sb.Append(StringTable.csn() + ShowLegend.ToString());
            sb.Append(StringTable.cso() + ShowSleepJournalHelp.ToString());
            sb.Append(StringTable.csp() + ShowSleepSchedulesHelp.ToString());

            sb.Append(StringTable.csq() + seriesVisible);
            sb.Append(StringTable.csr() + seriesExcluded);

            sb.Append(StringTable.css() + ShowWakeSchedulesHelp.ToString());

            return sb.ToString();
        }
    }
}
