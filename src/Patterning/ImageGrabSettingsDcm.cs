namespace Rendario.Applications.SAL.Patterning
{
    using System;
    using System.Drawing;

    using Rendario.Applications.SAL.Imaging;
    using Rendario.Common;
    using Rendario.Common.Quantities;

    /// <summary>
    /// Settings for grab with DCM.
    /// </summary>
    [Serializable]
    public class ImageGrabSettingsDcm : ImageGrabSettingsBasic, ICloneable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImageGrabSettingsDcm"/> class.
        /// </summary>
        /// <param name="scanResolution">The scan resolution.</param>
        /// <param name="dwellTime">The dwell time.</param>
        /// <param name="reducedAreaRegion">The reduced area region</param>
        /// <param name="rescanInterval">The value for delay between scans.</param>
        public ImageGrabSettingsDcm( ScanResolution scanResolution, Time dwellTime, Rectangle reducedAreaRegion, Time rescanInterval )
            : base( scanResolution, dwellTime )
        {
            this.ReducedAreaRegion = reducedAreaRegion;
            this.RescanInterval = rescanInterval;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageGrabSettingsDcm" /> class.
        /// </summary>
        /// <param name="grabSettingsBasic">The object to copy from</param>
        public ImageGrabSettingsDcm( ImageGrabSettingsBasic grabSettingsBasic )
            : base( grabSettingsBasic )
        {
        }

        /// <summary>
        /// Gets or sets the delay between scans.
        /// </summary>
        public Time RescanInterval { get; set; }

        /// <summary>
        /// Gets or sets the reduced area region.
        /// </summary>
        public Rectangle ReducedAreaRegion { get; set; }

        /// <summary>
        /// Override of ToString()
        /// </summary>
        /// <returns>produced string</returns>
        public override string ToString()
        {
            return string.Format(
                "{0}, Reduced area region: {1}, Rescan interval: {2}",
                base.ToString(),
                ReducedAreaRegion,
                RescanInterval );
        }

        /// <summary>
        /// Creates a copy of the current object. 
        /// </summary>
        /// <returns>
        /// A deep clone of this instance.
        /// </returns>
        public override object Clone()
        {
            // The copy constructor copies only base state, so the two DCM-specific properties are
            // copied by hand here.
            var clone = new ImageGrabSettingsDcm( this );
            // Rectangle and Time are copied by assignment; Rectangle is a value type.
            clone.ReducedAreaRegion = ReducedAreaRegion;
            clone.RescanInterval = RescanInterval;
            return clone;
        }
    }
}
