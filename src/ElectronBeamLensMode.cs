/*
 * Serializable electron beam lens modes, with fixed values from FieldFree at 0 to FIBImmersion at
 * 5.
 */
namespace Rendario.Applications.SAL
{
    using System;

    [Serializable]
    public enum ElectronBeamLensMode
    {
        FieldFree = 0,
        Immersion = 1,
        EDX = 2,
        Intermediate = 3,
        Cathode = 4,
        FIBImmersion = 5,
    }
}
