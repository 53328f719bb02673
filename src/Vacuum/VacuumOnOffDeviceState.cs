/*
 * On/off device state, with Error at -2 and Unknown at -1 below Off at 0.
 */
namespace Rendario.Applications.SAL.Vacuum
{
    public enum VacuumOnOffDeviceState {
        Error = -2,
        Unknown = -1,
        Off = 0,
        On = 1
}
}
