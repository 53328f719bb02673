/*
 * States of an external load-lock exchange device, with fixed values from 0 to 4.
 */
namespace Rendario.Applications.SAL
{
    public enum LoadlockExternalExchangeDeviceState
    {
        ReadForLoad = 0,
        ReadyForUnload = 1,
        ArmNotHomed = 2,
        ArmTouchAlarm = 3,
        TransferError = 4,
    }
}
