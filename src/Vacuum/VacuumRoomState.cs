/*
 * Room states: Unknown is -1, the pump and vent states are 0 to 3, and the pressure levels are 4
 * to 7, rising from low to high.
 */
namespace Rendario.Applications.SAL.Vacuum
{
    public enum VacuumRoomState
    {
        Unknown = -1,
        Pumped = 0,
        Pumping = 1,
        Vented = 2,
        Venting = 3,
        PressurelevelLow = 4,
        PressurelevelLowMedium = 5,
        PressurelevelMediumHigh = 6,
        PressurelevelHigh = 7
    }
}
