/*
 * Retractable device states. Error is 0, so an unset value reads as Error.
 */
namespace Rendario.Applications.SAL.RetractableDevices
{
    public enum RetractableDeviceState
    {
        Error,
        Inserted,
        Inserting,
        Retracted,
        Retracting,
        Unavailable
    }
}
