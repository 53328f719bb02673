/*
 * Vacuum valve states, including the Opening and Closing transitions, with Error at 0.
 */
namespace Rendario.Applications.SAL.Vacuum
{
    public enum VacuumValveState
    {
        Error,
        Unknown,
        Closed,
        Opened,
        Opening,
        Closing
    }
}
