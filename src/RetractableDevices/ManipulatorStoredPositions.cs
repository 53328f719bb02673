/*
 * Stored manipulator positions with the same names and values as ManipulatorAlignPosition, so a
 * cast between the two maps each member to its namesake.
 */
namespace Rendario.Applications.SAL.RetractableDevices
{
    public enum ManipulatorStoredPositions
    {
        Eucentric,
        Calibrate1,
        Calibrate2,
        Calibrate3,
        Calibrate4,
        Calibrate5,
        Calibrate6,
        Calibrate7,
        Calibrate8,
        Calibrate9,
        Calibrate10,
        Calibrate11,
        Calibrate12,
        Calibrate13,
        Calibrate14,
        Calibrate15,
        /// <summary>
        /// Parking jumps to 0x14 (20), which leaves 16 to 19 unassigned.
        /// </summary>
        Parking = 0x14,
        BeforeInsertion = 0x15,
        LastPositionBeforeRetraction = 0x16
    }
}
