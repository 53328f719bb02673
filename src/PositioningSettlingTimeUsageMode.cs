/*
 * Serializable switch that sets whether positioning waits out a settling time.
 */
namespace Rendario.Applications.SAL
{
    using System;

    [Serializable]
    public enum PositioningSettlingTimeUsageMode
    {
        NoSettlingTime,
        UseSettlingTime
    }
}
