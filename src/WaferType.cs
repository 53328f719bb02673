/*
 * Obsolete-marked wafer types that combine shape and size in one value, which
 * IWaferTypeQueryResult checks separately. Unknown is 8.
 */
namespace Rendario.Applications.SAL
{
    using System;

    [Obsolete]
    public enum WaferType
    {
        Full300mm = 0,
        Full200mm = 1,
        Full150mm = 2,
        Quarter300mm = 3,
        Half300mm = 4,
        Quarter450mm = 5,
        Full300Mili = 6,
        Quarter300Mili = 7,
        Unknown = 8
    }
}
