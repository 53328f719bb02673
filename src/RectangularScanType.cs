/*
 * Rectangular scan order, either serpentine or raster, with Serpentine at 0.
 */
namespace Rendario.Applications.SAL
{
    public enum RectangularScanType
    {
        Serpentine,
        Raster
    }
}
