/*
 * Serializable acquisition state of an image data source, with Idle at 0.
 */
namespace Rendario.Applications.SAL
{
    using System;

    [Serializable]
    public enum ImageDataSourceState
    {
        Idle,
        Acquiring,
        Unknown
    }
}
