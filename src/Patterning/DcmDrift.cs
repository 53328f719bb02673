/*
 * Holds per-field DcmDrift data: a mutable set of four X and four Y polynomial coefficients, and
 * an immutable triple of absolute X drift, absolute Y drift and time offset.
 */
namespace Rendario.Applications.SAL.Patterning
{
    using Rendario.Common.Quantities;

    /// <summary>
    /// This class contains data of polynomial coefficients used for DcmDrift computations in each field.
    /// </summary>
    public class DcmDriftCoefficientsData
    {
        public double X0 { get; set; }

        public double X1 { get; set; }

        public double X2 { get; set; }

        public double X3 { get; set; }

        public double Y0 { get; set; }

        public double Y1 { get; set; }

        public double Y2 { get; set; }

        public double Y3 { get; set; }
    }

    public class DcmDriftCoefficientParameters
    {
        /// <summary>
        /// These fields are readonly and set only by the constructor, so the parameters cannot
        /// change after creation.
        /// </summary>
        public readonly double AbsoluteDriftX;

        public readonly double AbsoluteDriftY;

        public readonly double TimeOffset;

        public DcmDriftCoefficientParameters( double xAbsDrift, double yAbsDrift, double timeOffset )
        {
            this.AbsoluteDriftX = xAbsDrift;
            this.AbsoluteDriftY = yAbsDrift;
            this.TimeOffset = timeOffset;
        }
    }
}
