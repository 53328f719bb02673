/*
 * Serializable polarity. Negative is 0 and is therefore the default value.
 */
namespace Rendario.Applications.SAL
{
    using System;

    [Serializable]
    public enum Polarity
    {
        Negative,
        Positive
    }
}
