/*
 * Serializable scan modes, from FullFrame at 0 to RealTimeMonitor at 6.
 */
namespace Rendario.Applications.SAL
{
    using System;

    [Serializable]
    public enum ScanMode
    {
        FullFrame,
        ReducedArea,
        Line,
        Spot,
        External,
        CrossOver,
        RealTimeMonitor
    }
}
