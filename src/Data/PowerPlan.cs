/*
 * A named power plan made of a System.Windows.Forms PowerState and a BusyLimits set. It is built
 * from a name and mode, optionally with limits, or parsed from a ';'-separated key/value string
 * after the CollectionHelper base constructor has read the same string. Serialize(full) appends
 * name, mode and limits to the base output, and Serialize() is the non-full form.
 */
using System;
using WinSleepMonitor;
using Localization;
using App.Configuration;

namespace Data {
    class PowerPlan : CollectionHelper {

        // index for the power policy
        internal const string DefaultName = "Default";
        private const string NameKey = "Name";
        private const string PowerStateKey = "PowerState";
        internal System.Windows.Forms.PowerState PowerMode;

        private string name = string.Empty;
        internal string Name() { return name; }
        internal void Name(string value) { name = value; }

        private const string BusyLimitsKey = "BusyLimits";
        /// <summary>
        /// Default limits, kept when the constructor without limits is used or the serialized text
        /// has no limits key.
        /// </summary>
        internal BusyLimits Limits = new BusyLimits(12f, 10f, 1f, new TimeSpan(0, 10, 0), new TimeSpan(0, 5, 0));

        // create an empty policy     
        internal PowerPlan(string planName, System.Windows.Forms.PowerState mode) {
            Name(planName);
            PowerMode = mode;
        }

        // create an default sleep policy
        internal PowerPlan(string planName, System.Windows.Forms.PowerState mode, BusyLimits limits) :
            this(planName, mode) {
            Limits = limits;
        }


        // convert a serialized string into a power policy
        internal PowerPlan(string serialized) :
            base(serialized) {
            // Parts SplitPart rejects and unknown keys are skipped, later duplicate keys overwrite
            // earlier ones, and an unknown PowerState name makes Enum.Parse throw, failing the
            // whole constructor. Name stays empty without a name key.
            string[] parts = serialized.Split(';');
            foreach (string part in parts) {
                string key;
                string value;
                if (TextCodec.SplitPart(part, out key, out value)) {
                    if (key == StringTable.ebr())
                        Name(value);
                    else if (key == StringTable.dwz())
                        PowerMode = (System.Windows.Forms.PowerState)Enum.Parse(typeof(System.Windows.Forms.PowerState), value);
                    else if (key == StringTable.eee())
                        Limits = new BusyLimits(value);
                }
            }
        }

        internal override string Serialize(bool full) {
            // PowerMode is concatenated as its enum name, the form Enum.Parse reads back in the
            // string constructor.
            return base.Serialize(full) + 
                StringTable.eef() + Name() + 
                StringTable.eeg() + PowerMode + 
                StringTable.eeh() + Limits.Serialize();
        }

        // serialize this policy to a string
        internal string Serialize()
        {
            return Serialize(false);
        }
    }
}
