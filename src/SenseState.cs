/*
 * Sensed presence: Unknown at 0, then Absent, then Present.
 */
namespace Rendario.Applications.SAL
{
    public enum SenseState
    {
        Unknown,
        Absent,
        Present
    }
}
