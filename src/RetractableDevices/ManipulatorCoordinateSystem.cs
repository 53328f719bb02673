/*
 * Manipulator coordinate systems, each valued as a single bit from 1 to 8, so 0 matches none of
 * them.
 */
namespace Rendario.Applications.SAL.RetractableDevices
{
    public enum ManipulatorCoordinateSystem
    {
        Raw = 1,
        EBeam = 2,
        IBeam = 4,
        Stage = 8
    }
}
