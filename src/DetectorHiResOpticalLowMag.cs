/*
 * Detector subclass with no extra state; its constructor only fixes DetType and Name.
 */
using System;

namespace Rendario.Applications.SAL
{
    [Serializable]
    public class DetectorHiResOpticalLowMag : Detector
    {
        public DetectorHiResOpticalLowMag()
        {
            DetType = DetectorType.HiResOpticalLowMag;
            Name = "HiResOpticalLowMag";
        }
    }
}
