/*
 * Ion source states, valued by declaration order from Unknown at 0 to Diagnostic at 11.
 */
namespace Rendario.Applications.SAL.Beams
{
    public enum IonSourceState
    {
        Unknown,
        Offline,
        Disabled,
        Idle,
        Acquire,
        AcquireRed,
        AcquireAmber,
        AcquireGreen,
        ReadyForUse,
        Heating,
        ShutDown,
        Diagnostic
    }
}
