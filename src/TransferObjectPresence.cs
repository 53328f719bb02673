/*
 * Presence of a transfer object, with the two error states ErrLost and ErrPresentButWaferLost at
 * the end.
 */
namespace Rendario.Applications.SAL
{
    public enum TransferObjectPresence
    {
        Unknown,
        Present,
        HolderWithWafer,
        HolderWithNoWafer,
        Absent,
        ErrLost,
        ErrPresentButWaferLost
    }
}
