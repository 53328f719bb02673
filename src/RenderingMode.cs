/*
 * Serializable rendering mode numbered from 1, so a default value of 0 matches no member.
 */
namespace Rendario.Applications.SAL
{
    using System;

    [Serializable]
    public enum RenderingMode
    {
        SEQ = 1,
        RTM = 2,
        SPI = 3,
    }
}
