/*
 * Flags for actions run after a load. Each action is one bit and carries a Description text, and
 * All (0x3F) is the OR of the six action bits: 0x01 + 0x02 + 0x04 + 0x08 + 0x10 + 0x20.
 */
namespace Rendario.Applications.SAL
{
    using System.ComponentModel;

    [System.Flags]
    public enum PostLoadAction
    {
        /// <summary>
        /// None is 0, so HasFlag(None) is true for every value and cannot be used to test for None.
        /// </summary>
        [Description("None")]
        None = 0x00,
        [Description("Move to default eucentric Z")]
        MoveToDefaultEucentricZ = 0x01,
        [Description("Set default microscope settings")]
        SetDefaultMicroscopeSettings = 0x02,
        [Description("Switch both beams On")]
        SwitchBothBeamsOn = 0x04,
        [Description("Take Navigation camera picture")]
        TakeNavigationCameraPicture = 0x08,
        [Description("Move to default load position")]
        MoveToDefaultLoadPosition = 0x10,
        [Description("Move to default orientation")]
        MoveToDefaultOrientation = 0x20,
        /// <summary>
        /// A new action would take bit 0x40, and it stays outside All unless All is widened to
        /// match.
        /// </summary>
        [Description("All actions")]
        All = 0x3F
    }
}
