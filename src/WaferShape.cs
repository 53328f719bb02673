/*
 * Wafer shapes valued 0 to 3, which IWaferTypeQueryResult.IsWaferShape takes, with Unknown at 3.
 */
namespace Rendario.Applications.SAL
{
    public enum WaferShape {
        Full = 0,
        Quarter = 1,
        Semi = 2,
        Unknown = 3
}
}
