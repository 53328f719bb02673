/*
 * States a GisValveState can report: closed, error, offline or open.
 */
namespace Rendario.Applications.SAL.GasInjection
{
    public enum GisValveState
    {
        Closed,
        Error,
        Offline,
        Open
    }
}
