namespace Rendario.Applications.SAL
{
    using System;
    using System.Xml.Serialization;

    using Rendario.Common.Metadata;

    /// <summary>
    /// Class defining detector class
    /// </summary>
    [Serializable]
    [XmlInclude( typeof( DetectorCBS ) )]
    [XmlInclude( typeof( DetectorSTEM3 ) )]
    [XmlInclude( typeof( DetectorTLD ) )]
    [XmlInclude( typeof( DetectorVCD ) )]
    [XmlInclude( typeof( DetectorCDEM ) )]
    [XmlInclude( typeof( DetectorDualBSD ) )]
    [XmlInclude( typeof( DetectorETD ) )]
    [XmlInclude( typeof( DetectorHiResOptical ) )]
    [XmlInclude( typeof( DetectorHiResOpticalLowMag ) )]
    [XmlInclude( typeof( DetectorICE ) )]
    [XmlInclude( typeof( DetectorQuadBSD ) )]
    [XmlInclude( typeof( DetectorSTEM ) )]
    public class Detector
    {
        /// <summary>
        /// The type of this detector.
        /// </summary>
        private DetectorType detType;

        /// <summary>
        /// The detector mode.
        /// </summary>
        private DetectorMode detmode;

        /// <summary>
        /// The gain setting for this detector. May be <code>null</code> if 
        /// there is no gain configured. 
        /// </summary>
        private double? gain;

        /// <summary>
        /// The offset setting for this detector. May be <code>null</code> if 
        /// there is no offset configured. 
        /// </summary>
        private double? offset;

        /// <summary>
        /// The logical name for this detector.
        /// </summary>
        private string name;

        /// <summary>
        /// Gets or Sets the detector type.
        /// </summary>
        public DetectorType DetType
        {
            get { return this.detType; }
            set { this.detType = value; }
        }

        /// <summary>
        /// Gets or Sets the detector mode.
        /// </summary>
        public DetectorMode Detectormode
        {
            get { return this.detmode; }
            set { this.detmode = value; }
        }

        /// <summary>
        /// Gets or Sets the detectors Gain value. 
        /// Can return <code>null</code> if Gain value is not configured.
        /// </summary>
        public double? Gain
        {
            get { return this.gain; }
            set { this.gain = value; }
        }
 
        /// <summary>
        /// Gets or Sets the detectors Offset value.
        /// Can return <code>null</code> if Offset value is not configured.
        /// </summary>
        public double? Offset
        {
            get { return this.offset; }
            set { this.offset = value; }
        }

        /// <summary>
        /// Gets or Sets the detectors logical name.
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
    }

    /// <summary>
    /// Detector is serialized through XmlSerializer; any new subclass also needs an XmlInclude on
    /// Detector, or serializing it through a Detector reference fails.
    /// </summary>
    [Serializable]
    public class DetectorCBS : Detector
    {
        /// <summary>
        /// Create a new DetectorCBS with the detector type, names and
        /// segments precofigured.
        /// </summary>
        public DetectorCBS()
        {
            // The derived constructor overwrites the base defaults, so a deserialized DetectorCBS
            // gets these values first and then takes whatever the XML provides.
            this.DetType = DetectorType.CBS;
            this.Name = "CBS";
            // Each segment gets a fresh Segment, so two DetectorCBS instances never share segment
            // objects after construction.
            this.A = new Segment( "A" );
            this.B = new Segment( "B" );
            this.C = new Segment( "C" );
            this.D = new Segment( "D" );
        }

        /// <summary>
        /// Gets or sets the A detector segment
        /// </summary>
        public Segment A { get; set; }

        /// <summary>
        /// Gets or sets the B detector segment
        /// </summary>
        public Segment B { get; set; }

        /// <summary>
        /// Gets or sets the C detector segment
        /// </summary>
        public Segment C { get; set; }

        /// <summary>
        /// Gets or sets the D detector segment
        /// </summary>
        public Segment D { get; set; }
    }
}
