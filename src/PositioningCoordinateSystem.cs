/*
 * Serializable positioning coordinate systems with explicit values from 0 to 11. None is 9 rather
 * than 0, so a default-initialized value means Raw.
 */
namespace Rendario.Applications.SAL
{
    using System;

    [Serializable]
    public enum PositioningCoordinateSystem
    {
        Raw = 0,
        Integrated = 1,
        Holder = 2,
        UserUnits = 3,
        BeamCompensated = 4,
        BeamControl = 5,
        FullyMapped = 6,
        Image = 7,
        MatrixUnits = 8,
        None = 9,
        PerAxisMapped = 10,
        Specimen = 11
    }
}
