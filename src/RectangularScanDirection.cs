/*
 * Serializable scan directions: four fixed directions valued 0 to 3, then three dynamic ones
 * valued 4 to 6.
 */
namespace Rendario.Applications.SAL
{
    using System;

    [Serializable]
    public enum RectangularScanDirection
    {
        TopToBottom,
        BottomToTop,
        LeftToRight,
        RightToLeft,
        DynamicTopToBottom,
        DynamicLeftToRight,
        DynamicAllDirections
    }
}
