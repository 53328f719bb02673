/*
 * Patterning engine states. Error is 0, so an unset value reads as Error.
 */
namespace Rendario.Applications.SAL.Patterning
{
    public enum PatterningEngineState
    {
        Error,
        Idle,
        Paused,
        Pausing,
        Resetting,
        Resuming,
        Running,
        Starting
    }
}
