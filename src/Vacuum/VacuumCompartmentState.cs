/*
 * Vacuum compartment states numbered from 1, so 0 matches none of them. PumpedForWaferExchange is
 * 0x0a (10).
 */
namespace Rendario.Applications.SAL.Vacuum
{
    public enum VacuumCompartmentState
    {
        Unknown = 1,
        Pumping = 2,
        Pumped = 3,
        Venting = 4,
        Vented = 5,
        Error = 6,
        PlasmaCleaning = 7,
        Baking = 8,
        BusyUnknown = 9,
        PumpedForWaferExchange = 0x0a
    }
}
