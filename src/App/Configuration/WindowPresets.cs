/*
 * Fixed default window geometries, each a size, a top-left point and a false flag; positions step
 * by 20 pixels, from (100,100) to (200,200), so windows placed from different presets do not sit
 * exactly on top of one another. ProgramSettings starts its four window settings from the last
 * four.
 */
using System.Drawing;

namespace App.Configuration {
    static class WindowPresets {
        internal static readonly WindowGeometry CascadePreset = new WindowGeometry(new Size(750, 700), new Point(100, 100), false);
        internal static readonly WindowGeometry CascadePresetTwo = new WindowGeometry(new Size(750, 700), new Point(120, 120), false);

        internal static readonly WindowGeometry ClientViewPreset = new WindowGeometry(new Size(750, 700), new Point(140, 140), false);
        internal static readonly WindowGeometry SleepJournalPreset = new WindowGeometry(new Size(800, 500), new Point(160, 160), false);      // window for sleep journal
        internal static readonly WindowGeometry SleepSchedulesPreset = new WindowGeometry(new Size(662, 445), new Point(180, 180), false);
        internal static readonly WindowGeometry WakeSchedulesPreset = new WindowGeometry(new Size(750, 450), new Point(200, 200), false);
    }
}
