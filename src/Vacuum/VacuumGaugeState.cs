/*
 * Gauge states: negative values for Error and Unknown, 0 for Disconnected, then the connected
 * states from 1 to 5.
 */
namespace Rendario.Applications.SAL.Vacuum
{
    public enum VacuumGaugeState
    {
        Error = -2,
        Unknown = -1,
        Disconnected = 0,
        ConnectedDisabled = 1,
        ConnectedEnabling = 2,
        ConnectedEnabledUnderflow = 3,
        ConnectedEnabledValid = 4,
        ConnectedEnabledOverflow = 5
    }
}
