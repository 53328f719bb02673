/*
 * The DetectorSTEM constructor runs first, then this one overwrites DetType and Name with STEM3.
 */
using System;

namespace Rendario.Applications.SAL
{
    [Serializable]
    public class DetectorSTEM3 : DetectorSTEM
    {
        public DetectorSTEM3()
        {
            DetType = DetectorType.STEM3;
            Name = "STEM3";
        }
    }
}
