/*
 * Rotary pump kind: unknown, simple or multimode.
 */
namespace Rendario.Applications.SAL.Vacuum
{
    public enum VacuumRotaryPumpType
    {
        Unknown,
        Simple,
        Multimode
    }
}
