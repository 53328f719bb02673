/*
 * Serializable choice between serial and parallel patterning, with Serial at 0.
 */
namespace Rendario.Applications.SAL.Patterning
{
    using System;

    [Serializable]
    public enum PatterningMode
    {
        Serial,
        Parallel
    }
}
