/*
 * Specimen exchange device states, with Uninitialized at 0 and Error last.
 */
namespace Rendario.Applications.SAL.SpecimenExchange
{
    public enum ExchangeDeviceState
    {
        Uninitialized,
        Initializing,
        Ready,
        Busy,
        Recovering,
        TAD,
        Error
    }
}
