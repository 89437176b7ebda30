/*
 * Carries one PowerMonitor, possibly null, with ScheduleGrid's events; the constructor stores it
 * through the setter and Item() returns it.
 */
using System;
using App.Configuration;
using Data;

namespace App.Configuration {
    class ItemEventArgs : EventArgs {
        private PowerMonitor item = null;

        internal ItemEventArgs(PowerMonitor value) {
            Item(value);
        }

        internal PowerMonitor Item() {
            return item;
        }

        internal void Item(PowerMonitor value) {
            item = value;
        }
    }
}
