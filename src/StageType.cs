/*
 * Stage kind: Bulk is 0 and Flip is 1.
 */
namespace Rendario.Applications.SAL
{
    public enum StageType
    {
        Bulk,
        Flip
    }
}
