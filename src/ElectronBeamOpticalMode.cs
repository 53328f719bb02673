/*
 * Electron beam optical modes, with Standard at 0.
 */
namespace Rendario.Applications.SAL
{
    public enum ElectronBeamOpticalMode
    {
        Standard,
        Analytical,
        FishEye
    }
}
