/*
 * Sensor on/off state valued -2, -1, 0 and 1, the same values as VacuumOnOffDeviceState.
 */
namespace Rendario.Applications.SAL.Vacuum
{
    public enum VacuumSensorOnOffState {
        Error = -2,
        Unknown = -1,
        Off = 0,
        On = 1
}
}
