/*
 * Room pressure validity: Unknown is -1, NotReliable is 0, Valid is 1 and Estimated is 2.
 */
namespace Rendario.Applications.SAL.Vacuum
{
    public enum VacuumRoomPressureValidity
    {
        Unknown = -1,
        NotReliable = 0,
        Valid = 1,
        Estimated = 2
    }
}
