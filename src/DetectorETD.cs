/*
 * Detector subclass marked as the ETD type, carrying one nullable grid voltage that stays null
 * until a caller assigns it.
 */
using System;
using Rendario.Common.Metadata;

namespace Rendario.Applications.SAL
{
    [Serializable]
    public class DetectorETD : Detector
    {
        #region Private members

        private double? gridVoltage;

        #endregion

        #region Public members

        public double? GridVoltage
        {
            get { return gridVoltage; }
            set { gridVoltage = value; }
        }

        #endregion

        public DetectorETD()
        {
            DetType = DetectorType.ETD;
            Name = "ETD";
        }       
    }
}
