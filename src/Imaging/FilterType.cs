/*
 * Serializable image filter choice: none, averaging or integrating.
 */
namespace Rendario.Applications.SAL.Imaging
{
    using System;

    [Serializable]
    public enum FilterType
    {
        FilterTypeNone,
        FilterTypeAverage,
        FilterTypeIntegrate
    }
}
