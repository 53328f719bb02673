/*
 * Whether a move target is relative or absolute, with Relative at 0.
 */
namespace Rendario.Applications.SAL
{
    public enum PositioningMoveMode
    {
        Relative,
        Absolute
    }
}
