/*
 * IGP states: Error is -2, Unknown is -1, Disabled is 0, and the enabling and enabled readings are
 * 1 to 5.
 */
namespace Rendario.Applications.SAL.Vacuum
{
    public enum VacuumIgpState
    {
        Error = -2,
        Unknown = -1,
        Disabled = 0,
        Enabling = 1,
        EnabledUnderflow = 2,
        EnabledNotReliable = 3,
        EnabledValid = 4,
        EnabledOverflow = 5
    }
}
