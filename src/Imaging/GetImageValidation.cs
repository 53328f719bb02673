/*
 * Serializable choice of how an image fetch is validated: none, valid frame or end of frame.
 */
namespace Rendario.Applications.SAL.Imaging
{
    using System;

    [Serializable]
    public enum GetImageValidation
    {
        NoValidation,
        ValidFrame,
        EndOfFrame
    }
}
