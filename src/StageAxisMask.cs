/*
 * Bit flags for each stage axis. AxesXY is X | Y (3), and AxesAll covers all six axes (0x3F).
 */
namespace Rendario.Applications.SAL
{
    using System;

    [Serializable, Flags]
    public enum StageAxisMask
    {
        X = 1,
        Y = 2,
        Z = 4,
        R = 8,
        AT = 16,
        BT = 0x20,
        AxesXY = 3,
        AxesAll = 0x3f
    }
}
