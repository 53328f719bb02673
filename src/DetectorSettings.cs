/*
 * Abstract base for per-detector settings: each subclass must report its own DetectorType, while
 * Gain and Offset are shared plain doubles that start at zero and accept any value without checks.
 */
using System;
using Rendario.Common.Metadata;
using Rendario.Common.Quantities;
using Rendario.Applications.SAL.Infrastructure;


namespace Rendario.Applications.SAL
{
    /// <summary>
    /// Defines common Detector Type Property shared by all detector settings
    /// </summary>
    [Serializable]
    public abstract class DetectorSettings
    {
        public abstract DetectorType DetectorType { get; }
        private double gain;
        private double offset;

        public double Gain
        {
            get
            {
                return gain;
            }
            set
            {
                gain = value;
            }
        }

        public double Offset
        {
            get
            {
                return offset;
            }
            set
            {
                offset = value;
            }
        }


    }
}
