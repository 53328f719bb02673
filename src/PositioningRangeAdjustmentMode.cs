/*
 * Chooses between keeping moves within axis limits and failing on an axis limit error.
 */
namespace Rendario.Applications.SAL
{
    public enum PositioningRangeAdjustmentMode
    {
        EnsureWithinAxesLimits,
        FailOnAxisLimitError
    }
}
