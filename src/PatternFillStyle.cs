/*
 * Serializable choice between drawing a pattern as a frame or as solid.
 */
namespace Rendario.Applications.SAL
{
    using System;

    [Serializable]
    public enum PatternFillStyle
    {
        Frame,
        Solid
    }
}
