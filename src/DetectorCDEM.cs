/*
 * Detector subclass that tags itself as the CDEM type and holds four optional readings: three
 * nullable doubles that stay null until assigned, and a vacuum flag that starts false.
 */
using System;
using Rendario.Common.Metadata;

namespace Rendario.Applications.SAL
{
    [Serializable]
    public class DetectorCDEM : Detector
    {
        #region Private members

        private double? bais;
        private double? electronicGain;
        private double? grid;
        private bool vacuumPressureIsOk;

        #endregion

        #region Public members

        public double? Bais
        {
            get { return bais; }
            set { bais = value; }
        }

        public double? ElectronicGain
        {
            get { return electronicGain; }
            set { electronicGain = value; }
        }

        public double? Grid
        {
            get { return grid; }
            set { grid = value; }
        }

        public bool VacuumPressureIsOk
        {
            get { return vacuumPressureIsOk; }
            set { vacuumPressureIsOk = value; }
        }


        #endregion

        /// <summary>
        /// Sets the DetType and Name members inherited from Detector, so each new instance
        /// identifies itself without further setup.
        /// </summary>
        public DetectorCDEM()
        {
            DetType = DetectorType.CDEM;
            Name = "CDEM";
        }
    }
}
