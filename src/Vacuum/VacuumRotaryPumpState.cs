/*
 * Rotary pump states. Error is 0, so an unset value reads as Error.
 */
namespace Rendario.Applications.SAL.Vacuum
{
    public enum VacuumRotaryPumpState
    {
        Error,
        Unknown,
        Stopped,
        Running,
        Starting
    }
}
