/*
 * Holds a text paired with a timestamp that stays DateTime.MinValue until assigned.
 */
using System;

namespace App.Configuration {
  internal class Snapshot {
    internal DateTime Timestamp = DateTime.MinValue;
    internal string Text;
  }
}
