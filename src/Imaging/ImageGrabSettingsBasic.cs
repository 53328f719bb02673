namespace Rendario.Applications.SAL.Imaging
{
    using System;
    using System.Diagnostics.Contracts;

    using Rendario.Common.Quantities;

    /// <summary>
    /// Settings for requesting a scan grab.
    /// Note: This class does NOT contain ALL settings for a scan grab in contrast to the DcmImageGrabSettings.
    /// This class is contained in the DcmImageGrabSettings.
    /// </summary>
    [Serializable]
    public class ImageGrabSettingsBasic : ICloneable
    {

        /// <summary>
        /// The scan resolution.
        /// </summary>
        private ScanResolution scanResolution;

        /// <summary>
        /// The dwell time.
        /// </summary>
        private Time dwellTime;

        /// <summary>
        /// The defaults of 8 bits colour depth and factors of 1 apply to every constructor that
        /// does not set them.
        /// </summary>
        private int colorDepth = 8;

        /// <summary>
        /// The number of frames.
        /// </summary>
        private int numberOfFrames = 1;

        /// <summary>
        /// The scan interlacing.
        /// </summary>
        private int scanInterlacing = 1;

        /// <summary>
        /// The line integration
        /// </summary>
        private int lineIntegration = 1;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageGrabSettingsBasic"/> class.
        /// </summary>
        /// <param name="scanResolution">The scan resolution</param>
        /// <param name="dwellTime">The dwell time</param>
        /// <param name="numberOfFrames">The number of frames</param>
        public ImageGrabSettingsBasic( ScanResolution scanResolution, Time dwellTime, int numberOfFrames )
        {
            this.scanResolution = scanResolution;
            this.dwellTime = dwellTime;
            this.numberOfFrames = numberOfFrames;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageGrabSettingsBasic"/> class.
        /// </summary>
        /// <param name="scanResolution">The scan resolution</param>
        /// <param name="dwellTime">The dwell time</param>
        public ImageGrabSettingsBasic( ScanResolution scanResolution, Time dwellTime )
        {
            this.scanResolution = scanResolution;
            this.dwellTime = dwellTime;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="grabSettingsBasic">The object to copy</param>
        protected ImageGrabSettingsBasic( ImageGrabSettingsBasic grabSettingsBasic )
            : this( grabSettingsBasic.scanResolution, grabSettingsBasic.dwellTime, grabSettingsBasic.numberOfFrames )
        {
            lineIntegration = grabSettingsBasic.lineIntegration;
            scanInterlacing = grabSettingsBasic.scanInterlacing;
            colorDepth = grabSettingsBasic.colorDepth;
        }

        /// <summary>
        /// Leaves scanResolution and dwellTime at their default values; those must be set before
        /// GetAcquisitionTime gives a meaningful result.
        /// </summary>
        public ImageGrabSettingsBasic()
        {

        }

        /// <summary>
        /// Gets or sets the scan interlacing factor
        /// </summary>
        public int ScanInterlacing
        {
            get { return this.scanInterlacing; }
            set { this.scanInterlacing = value; }
        }

        /// <summary>
        /// Gets or sets the line integration factor
        /// </summary>
        public int LineIntegration
        {
            get { return this.lineIntegration; }
            set { this.lineIntegration = value; }
        }

        /// <summary>
        /// Gets or sets the dwell time
        /// </summary>
        public Time DwellTime
        {
            get { return this.dwellTime; }
            set { this.dwellTime = value; }
        }

        /// <summary>
        /// Gets or sets the number of frames
        /// </summary>
        public int NumberOfFrames
        {
            get { return this.numberOfFrames; }
            set { this.numberOfFrames = value; }
        }

        /// <summary>
        /// Gets or sets the scan resolution
        /// </summary>
        public ScanResolution ScanResolution
        {
            get { return this.scanResolution; }
            set { this.scanResolution = value; }
        }

        /// <summary>
        /// Gets or sets the colorDepth
        /// </summary>
        public int ColorDepth
        {
            get { return colorDepth; }
            set { colorDepth = value; }
        }

        public double GetAcquisitionTime()
        {
            // The product is an int and can overflow for very large resolutions before the
            // conversion to double.
            int pixels = scanResolution.Width * scanResolution.Height;

            // Example: 1024x768 pixels at a dwell time of 100 ns gives 786432 x 100 ns, about
            // 0.0786 s per frame, in whatever unit the Quantity conversion to double gives.
            double scanTime = (double)(Quantity)(pixels * dwellTime);
            // Scan interlacing is not a factor here, only frames times line integration; 2 frames
            // with line integration 3 multiply the frame time by 6.
            scanTime *= numberOfFrames * lineIntegration;

            return scanTime;
        }

        #region overrides
        /// <summary>
        /// Override of ToString()
        /// </summary>
        /// <returns>produced string</returns>
        public override string ToString()
        {
            string s = "Res:{0} Dwell time:{1} #Frames:{2} Scan Interlacing: {3}, Line Integration: {4}";
            return string.Format( s, scanResolution, dwellTime, numberOfFrames, scanInterlacing, lineIntegration );
        }

        /// <summary>
        /// Creates a copy of the current object. 
        /// </summary>
        /// <returns>
        /// A deep clone of this instance.
        /// </returns>
        public virtual object Clone()
        {
            // Derived classes override Clone, so a copy keeps its concrete type through any reference.
            return new ImageGrabSettingsBasic( this );
        }
        #endregion
    }
}
