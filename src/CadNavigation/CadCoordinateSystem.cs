/*
 * Chooses whether CAD navigation coordinates are in Stage or RawCad terms.
 */
namespace Rendario.Applications.SAL.CadNavigation
{
    public enum CadCoordinateSystem
    {
        Stage,
        RawCad
    }
}
