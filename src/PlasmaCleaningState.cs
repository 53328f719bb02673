/*
 * Plasma cleaning progress states, with fixed values from Ready at 0 to Finished at 4.
 */
namespace Rendario.Applications.SAL
{
    public enum PlasmaCleaningState {
        Ready = 0,
        Executing = 1,
        Failed = 2,
        Canceling = 3,
        Finished = 4,
}
}
