namespace Rendario.Applications.SAL.Imaging
{
    using System;
    using System.Windows;

    using Rendario.Common.Quantities;

    /// <summary>
    /// Settings for requesting a scan grab.
    /// Note: contrary to baseclass ImageGrabSettingsBasic, 
    /// THIS class contains the complete equipment to get a high quality scan grab.
    /// </summary>
    [Serializable]
    public class ImageGrabSettings : ImageGrabSettingsBasic, ICloneable
    {
        /// <summary>
        /// copy construction of base class
        /// </summary>
        /// <param name="basicSettings">The basic settings</param>
        public ImageGrabSettings( ImageGrabSettingsBasic basicSettings )
            : base( basicSettings )
        {
        }

        /// <summary>
        /// The DCI strategy
        /// </summary>
        private DciStrategy dciStrategy;

        /// <summary>
        /// The driftCorrectionSettings.
        /// </summary>
        private DriftCorrectionSettings driftCorrectionSettings = new DriftCorrectionSettings();

        /// <summary>
        /// The reduced area region.
        /// </summary>
        private Rect reducedAreaRegion = Rect.Empty;

        /// <summary>
        /// Defaults to true, so new settings place the active beam in the quad unless this is
        /// turned off.
        /// </summary>
        private bool setActiveBeamInQuad = true;

        /// <summary>
        /// Indicates if the histogram should be stretched
        /// </summary>
        private bool stretchHistogram;

        private bool compensatePixelSizeForBeamAngle;

        /// <summary>
        /// Holds info whether DCF frame images should be time-stamped and saved.
        /// </summary>
        private bool saveDCFIFrameImages;

        /// <summary>
        /// Holds timeout value (in seconds) for old DCFI frame images.
        /// </summary>
        private int timeOutForSavedDCFIFrameImages;

        /// <summary>
        /// Holds folder location
        /// </summary>
        private string tempAcquiredImagesFolder;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageGrabSettings"/> class.
        /// </summary>
        public ImageGrabSettings()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageGrabSettings"/> class.
        /// </summary>
        /// <param name="scanResolution">The scan resolution</param>
        /// <param name="dwellTime">The dwell time</param>
        /// <param name="numberOfFrames">The number of frames</param>
        public ImageGrabSettings( ScanResolution scanResolution, Time dwellTime, int numberOfFrames )
            : this( scanResolution, dwellTime, numberOfFrames, DciStrategy.DCFA )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageGrabSettings"/> class.
        /// </summary>
        /// <param name="scanResolution">The scan resolution</param>
        /// <param name="dwellTime">The dwell time</param>
        /// <param name="numberOfFrames">The number of frames</param>
        /// <param name="dciStrategy">The DCI strategy</param>
        public ImageGrabSettings( ScanResolution scanResolution, Time dwellTime, int numberOfFrames, DciStrategy dciStrategy )
            : this( scanResolution, dwellTime, numberOfFrames, dciStrategy, Rect.Empty, Rect.Empty, false )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageGrabSettings"/> class.
        /// </summary>
        /// <param name="scanResolution">The scan resolution</param>
        /// <param name="dwellTime">The dwell time</param>
        /// <param name="numberOfFrames">The number of frames</param>
        /// <param name="dciStrategy">The DCI strategy</param>
        /// <param name="reducedAreaRegion">The reduced area region.</param>
        /// <param name="regionOfInterestDriftCorrection">The region of Interest Drift Correction</param>
        /// <param name="stretchHistogram">Indicates if the histogram should be stretched</param>
        public ImageGrabSettings( ScanResolution scanResolution, Time dwellTime, int numberOfFrames, DciStrategy dciStrategy, Rect reducedAreaRegion, Rect regionOfInterestDriftCorrection, bool stretchHistogram )
            : base( scanResolution, dwellTime, numberOfFrames )
        {
            // The driftCorrectionSettings field initializer runs before this body, so setting the
            // region of interest on it is valid here.
            this.dciStrategy = dciStrategy;
            this.stretchHistogram = stretchHistogram;
            this.driftCorrectionSettings.RegionOfInterest = regionOfInterestDriftCorrection;
            this.reducedAreaRegion = reducedAreaRegion;
        }

        /// <summary>
        /// Gets the reduced area region.
        /// </summary>
        public Rect ReducedAreaRegion
        {
            get { return this.reducedAreaRegion; }
            set { this.reducedAreaRegion = value; }
        }

        /// <summary>
        /// Gets the drift correction properties
        /// </summary>
        public DriftCorrectionSettings DriftCorrectionSettings
        {
            get { return this.driftCorrectionSettings; }
            set { this.driftCorrectionSettings = value; }
        }

        /// <summary>
        /// Gets or sets the DCI strategy
        /// </summary>
        public DciStrategy DciStrategy
        {
            get { return this.dciStrategy; }
            set { this.dciStrategy = value; }
        }

        /// <summary>
        /// Indicates if the beam should be set into the Quad
        /// </summary>
        public bool SetActiveBeamInQuad
        {
            get { return this.setActiveBeamInQuad; }
            set { this.setActiveBeamInQuad = value; }
        }
        /// <summary>
        /// Indicates if the histogram should be stretched
        /// </summary>
        public bool StretchHistogram
        {
            get { return this.stretchHistogram; }
            set { this.stretchHistogram = value; }
        }

        public bool CompensatePixelSizeForBeamAngle
        {
            get { return this.compensatePixelSizeForBeamAngle; }
            set { this.compensatePixelSizeForBeamAngle = value; }
        }
        /// <summary>
        /// Gets and sets whether the DCFI frame images should be saved with time-stamps
        /// </summary>
        public bool SaveDCFIFrameImages
        {
            get { return this.saveDCFIFrameImages; }
            set { this.saveDCFIFrameImages = value; }
        }
        /// <summary>
        /// Gets and sets the time out in seconds for which each DCFI image file should be deleted
        /// </summary>
        public int TimeOutForSavedDCFIFrameImages
        {
            get { return this.timeOutForSavedDCFIFrameImages; }
            set { this.timeOutForSavedDCFIFrameImages = value; }
        }
        /// <summary>
        /// Gets and sets the location of the acquired images folder
        /// </summary>
        public string TempAcquiredImagesFolder
        {
            get { return this.tempAcquiredImagesFolder; }
            set { this.tempAcquiredImagesFolder = value; }
        }
        /// <summary>
        /// Override of ToString()
        /// </summary>
        /// <returns>produced string</returns>
        public override string ToString()
        {
            return string.Format(
                "{0}, Reduced Area: {1}, DCI Strategy: {2}, Drift Corr: {3}, Stretch Histo: {4} ",
                base.ToString(),
                this.reducedAreaRegion,
                this.dciStrategy,
                this.driftCorrectionSettings,
                this.stretchHistogram );
        }

        #region overrides

        /// <summary>
        /// Creates a copy of the current object. 
        /// </summary>
        /// <returns>
        /// A deep clone of this instance.
        /// </returns>
        public override object Clone()
        {
            // This constructor copies every base setting.
            var clone = new ImageGrabSettings( this );
            clone.reducedAreaRegion = reducedAreaRegion;
            // Drift correction settings are cloned so the clone does not share the mutable object
            // with the original.
            clone.driftCorrectionSettings = (DriftCorrectionSettings)driftCorrectionSettings.Clone();
            clone.stretchHistogram = stretchHistogram;
            clone.setActiveBeamInQuad = setActiveBeamInQuad;
            clone.dciStrategy = dciStrategy;
            clone.compensatePixelSizeForBeamAngle = compensatePixelSizeForBeamAngle;
            clone.saveDCFIFrameImages = saveDCFIFrameImages;
            clone.timeOutForSavedDCFIFrameImages = timeOutForSavedDCFIFrameImages;
            clone.tempAcquiredImagesFolder = tempAcquiredImagesFolder;
            return clone;
        }
        #endregion
    }

    /// <summary>
    /// Settings for requesting a scan grab.
    /// </summary>
    [Serializable]
    public class ImageGrabSettingsFile : ImageGrabSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImageGrabSettingsFile"/> class.
        /// </summary>
        /// <param name="scanResolution">The scan resolution</param>
        /// <param name="dwellTime">The dwell time</param>
        /// <param name="numberOfFrames">The number of frames</param>
        /// <param name="dciStrategy">The DCI strategy.</param>
        /// <param name="reducedAreaRegion">The reduced area region</param>
        /// <param name="regionOfInterestDriftCorrection">The region of interest of drift correction.</param>
        /// <param name="stretchHistogram">Indicates if the histogram should be stretched</param> 
        /// <param name="fileName">The name of the file to save to.</param>
        public ImageGrabSettingsFile( ScanResolution scanResolution, Time dwellTime, int numberOfFrames, DciStrategy dciStrategy, Rect reducedAreaRegion, Rect regionOfInterestDriftCorrection, bool stretchHistogram, string fileName )
            : base( scanResolution, dwellTime, numberOfFrames, dciStrategy, reducedAreaRegion, regionOfInterestDriftCorrection, stretchHistogram )
        {
            this.FileName = fileName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageGrabSettingsFile"/> class.
        /// </summary>
        /// <param name="scanResolution">The scan resolution</param>
        /// <param name="dwellTime">The dwell time</param>
        /// <param name="numberOfFrames">The number of frames</param>
        /// <param name="dciStrategy">The DCI strategy.</param>
        /// <param name="fileName">the target file name</param>
        public ImageGrabSettingsFile( ScanResolution scanResolution, Time dwellTime, int numberOfFrames, DciStrategy dciStrategy, string fileName )
            : this( scanResolution, dwellTime, numberOfFrames, dciStrategy, Rect.Empty, Rect.Empty, false, fileName )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageGrabSettingsFile"/> class.
        /// </summary>
        /// <param name="scanResolution">The scan resolution</param>
        /// <param name="dwellTime">The dwell time</param>
        /// <param name="numberOfFrames">The number of frames</param>
        /// <param name="fileName">file name to save to</param>
        public ImageGrabSettingsFile( ScanResolution scanResolution, Time dwellTime, int numberOfFrames, string fileName )
            : this( scanResolution, dwellTime, numberOfFrames, DciStrategy.DCFA, fileName )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageGrabSettingsFile"/> class.
        /// </summary>
        /// <param name="settings">settings to copy from</param>
        /// <param name="fileName">The name of the file to save to.</param>
        public ImageGrabSettingsFile( ImageGrabSettings settings, string fileName )
            : base( settings )
        {
            // The base copy constructor takes the basic settings; the rest is copied here.
            this.DciStrategy = settings.DciStrategy;
            this.ReducedAreaRegion = settings.ReducedAreaRegion;
            this.DriftCorrectionSettings = (DriftCorrectionSettings)settings.DriftCorrectionSettings.Clone();
            this.StretchHistogram = settings.StretchHistogram;
            this.SetActiveBeamInQuad = settings.SetActiveBeamInQuad;
            this.CompensatePixelSizeForBeamAngle = settings.CompensatePixelSizeForBeamAngle;
            this.SaveDCFIFrameImages = settings.SaveDCFIFrameImages;
            this.TimeOutForSavedDCFIFrameImages = settings.TimeOutForSavedDCFIFrameImages;
            this.TempAcquiredImagesFolder = settings.TempAcquiredImagesFolder;
            this.FileName = fileName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageGrabSettingsFile"/> class.
        /// Used by serialization.
        /// <see cref="Rendario.Common.Serializer"/>
        /// </summary>
        public ImageGrabSettingsFile()
        {
        }

        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        /// <value>The name of the file.</value>
        public string FileName { get; set; }

        #region overrides

        /// <summary>
        /// Override of ToString()
        /// </summary>
        /// <returns>produced string</returns>
        public override string ToString()
        {
            return string.Format(
                "{0}, File Name: {1}",
                base.ToString(),
                this.FileName );
        }

        /// <summary>
        /// Creates a copy of the current object. 
        /// </summary>
        /// <returns>
        /// A deep clone of this instance.
        /// </returns>
        public override object Clone()
        {
            // A memberwise copy keeps every setting; only the drift correction settings are mutable.
            var clone = (ImageGrabSettingsFile)this.MemberwiseClone();
            clone.DriftCorrectionSettings = (DriftCorrectionSettings)DriftCorrectionSettings.Clone();
            return clone;
        }

        #endregion
    }
}
