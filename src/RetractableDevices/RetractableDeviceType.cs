/*
 * Kinds of retractable device, with UnknownPort last at value 5.
 */
namespace Rendario.Applications.SAL.RetractableDevices
{
    public enum RetractableDeviceType
    {
        BsdPort,
        Manipulator,
        Omniprobe,
        Stem3Port,
        SicdPort,
        UnknownPort
    }
}
