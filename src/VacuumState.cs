/*
 * Overall vacuum states, with Pumping at 0 and PumpedForWaferExchange last at 6.
 */
namespace Rendario.Applications.SAL
{
    public enum VacuumState
    {
        Pumping,
        Pumped,
        Venting,
        Vented,
        Unknown,
        Error,
        PumpedForWaferExchange
    }
}
