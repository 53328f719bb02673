/*
 * Four Detector subclasses with no added state, each fixing DetType and Name in its constructor.
 */
using System;

using Rendario.Common;

namespace Rendario.Applications.SAL
{
    [Serializable]
    public class DetectorDualBSD : Detector
    {
        public DetectorDualBSD()
        {
            DetType = DetectorType.DualBSD;
            Name = "DualBSD";
        }
    }

    [Serializable]
    public class DetectorQuadBSD : Detector
    {
        public DetectorQuadBSD()
        {
            DetType = DetectorType.QuadBSD;
            Name = "QuadBSD";
        }
    }

    [Serializable]
    public class DetectorVCD : Detector
    {
        public DetectorVCD()
        {
            // DetectorVCD reports the SingleBSD type while its Name is VCD, so code that switches
            // on DetType treats it as a single BSD detector.
            DetType = DetectorType.SingleBSD;
            Name = "VCD";
        }
    }

    [Serializable]
   public class DetectorHiResOptical : Detector
   {
      public DetectorHiResOptical()
      {
         DetType = DetectorType.HiResOptical;
         Name = "HiResOptical";
      }
   }
} // of Rendario.Applications.SAL   
