/*
 * Load-lock access clients. Unknown is -1, and SetOffset at 0x40 (64) sits apart from the values 0
 * to 5.
 */
namespace Rendario.Applications.SAL.Vacuum
{
    public enum LoadlockAccessClient
    {
        Unknown = -1,
        None = 0,
        XtPlatform = 1,
        ThirdPartyExchange = 2,
        Wizsteps = 3,
        OmTest = 4,
        OtherOmClient = 5,
        SetOffset = 0x40
    }
}
