/*
 * Two pattern types: PolygonCrossSection is 0 and SpotMill is 1.
 */
namespace Rendario.Applications.SAL.Patterning
{
    public enum SupportedPatternType
    {
        PolygonCrossSection,
        SpotMill
    }
}
