/*
 * Rotary pump speed mode: normal, boost or idle, with Normal at 0.
 */
namespace Rendario.Applications.SAL.Vacuum
{
    public enum VacuumRotaryPumpSpeedMode
    {
        Normal,
        Boost,
        Idle
    }
}
