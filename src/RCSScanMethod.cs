/*
 * Serializable RCS scan method: multi-scan or stair-step.
 */
namespace Rendario.Applications.SAL
{
    using System;

    [Serializable]
    public enum RCSScanMethod
    {
        RCSScanMethodMultiScan,
        RCSScanMethodStairStep
    }
}
