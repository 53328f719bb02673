/*
 * Detector subclass marked as the TLD type, with two nullable doubles, suction tube voltage and
 * mirror, that stay null until assigned.
 */
using System;
using Rendario.Common.Metadata;

namespace Rendario.Applications.SAL
{
    [Serializable]
    public class DetectorTLD : Detector
    {
        #region Private members

        /// <summary>
        /// The explicit null initializers match the default a nullable field would get anyway.
        /// </summary>
        private double? suctionTubeVoltage = null;
        private double? mirror = null;

        #endregion

        #region Public members

        public double? SuctionTubeVoltage
        {
            get { return suctionTubeVoltage; }
            set { suctionTubeVoltage = value; }
        }

        public double? Mirror
        {
            get { return mirror; }
            set { mirror = value; }
        }

        #endregion

        public DetectorTLD()
        {
            DetType = DetectorType.TLD;
            Name = "TLD";
        }
    }
}
