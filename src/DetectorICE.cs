/*
 * Detector subclass marked as the ICE type, holding three nullable double readings with plain get
 * and set access and no range checks.
 */
using System;
using Rendario.Common.Metadata;

namespace Rendario.Applications.SAL
{
    [Serializable]
    public class DetectorICE : Detector
    {
        #region Private members

        private double? grid;
        private double? scintillator;
        private double? converter;

        #endregion

        #region Public members

        public double? Grid
        {
            get { return grid; }
            set { grid = value; }
        }

        public double? Scintillator
        {
            get { return scintillator; }
            set { scintillator = value; }
        }

        public double? Converter
        {
            get { return converter; }
            set { converter = value; }
        }

        #endregion

        /// <summary>
        /// Sets the inherited DetType and Name; the three readings remain null until assigned.
        /// </summary>
        public DetectorICE()
        {
            DetType = DetectorType.ICE;
            Name = "ICE";
        }
    }
}
