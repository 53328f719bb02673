/*
 * Sight position choice among Primary, OpticalMicroscope, NavCam and IrCamera, with Primary at 0.
 */
namespace Rendario.Applications.SAL
{
    public enum SightPosition
    {
        Primary,
        OpticalMicroscope,
        NavCam,
        IrCamera
    }
}
