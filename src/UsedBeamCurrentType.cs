/*
 * Whether the measured or the target beam current is used.
 */
namespace Rendario.Applications.SAL
{
    public enum UsedBeamCurrentType
    {
        Measured,
        Target
    }
}
