/*
 * Declares enums for monitor commands, command responses, machine power states and the progress of
 * a modification; none of them holds logic.
 */
using System.Xml.Serialization;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Management;

namespace WinSleepMonitor
{
  public enum MonitorCommand
  {
    /// <summary>
    /// Zero is the default for an unset enum field, so None here means no command was given.
    /// </summary>
    None = 0,
    Sleep, // Sleep now.
    Hibernate, // Hibernate now.
    StayAwake,
    ResumeSchedules,
    UpdateSleepSchedules, // New sleep cycle.
    UpdateWakeSchedules, // New wake cycle.
  }

  public enum MonitorCommandResponse
  {
    None = 0,
    Acknowledged,
    Rejected,
  }

  public enum MachinePowerState
  {
    Unknown = 0,
    Awake,
    Suspended,
    Hibernating
  }

  public enum ModificationState
  {
    None = 0,
    Unsent,
    Sent,
    Accepted,
    Rejected,
    Discarded
  }
}
