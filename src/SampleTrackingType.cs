/*
 * What sample tracking follows: Wafer, Lamela or None, with None last.
 */
namespace Rendario.Applications.SAL
{
    public enum SampleTrackingType
    {
        Wafer,
        Lamela,
        None
    }
}
