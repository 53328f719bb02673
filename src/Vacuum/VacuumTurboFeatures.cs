/*
 * Turbo pump features numbered 1 to 4 in sequence rather than as bits.
 */
namespace Rendario.Applications.SAL.Vacuum
{
    public enum VacuumTurboFeatures {
        SpeedReady = 1,
        Fan = 2,
        StandByMode = 3,
        ErrorSignal = 4
}
}
