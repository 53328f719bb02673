/*
 * Room processing state: Unknown is -1, Stable is 0 and Busy is 1.
 */
namespace Rendario.Applications.SAL.Vacuum
{
    public enum VacuumRoomProcessingState
    {
        Unknown = -1,
        Stable = 0,
        Busy = 1
    }
}
