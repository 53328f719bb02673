using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;
using Rendario.Common.Metadata;
using Rendario.Generics;


namespace Rendario.Applications.SAL
{
    /// <summary>
    /// This class holds the serializable configuration of the system that is used
    /// in the offline mode.
    /// </summary>
    [Serializable]
    public class OffLineSalConfiguration
    {
        #region Fields (9) 

        /// <summary>
        /// Serialized by XmlSerializer in Save and read back in OpenOfflineConfiguration; a file
        /// that lacks the element leaves this empty list in place.
        /// </summary>
        private List<Common.Metadata.BeamType> availableBeams = new List<Common.Metadata.BeamType>();

        private List<string> gisNames = new List<string>();

        /// <summary>
        /// Name of files which is available as patterning application files selection in offline mode.
        /// </summary>
        private List<string> patterningApplicationFileNames =
            new List<string>();

        /// <summary>
        /// Have the Ideal Resolution list
        /// </summary>
        private List<ScanResolution> electronBeamResolutions = new List<ScanResolution>();
        private List<ScanResolution> ionBeamResolutions = new List<ScanResolution>();
        /// <summary>
        /// Keyed by a double value, each key mapping to a list of currents; the
        /// SerializableDictionary type is what lets XmlSerializer write a dictionary at all.
        /// </summary>
        private SerializableDictionary<double, List<double>> ionBeamCurrents = new SerializableDictionary<double, List<double>>();
        private SerializableDictionary<double, List<double>> electronBeamCurrents = new SerializableDictionary<double, List<double>>();
        private bool hasElectronBeamDeceleration;

        ///<summary>
        /// A list of the detector installed, this gets used in offline mode to grab list of the DetectorTypes
        /// installed. It does not take into account the VCD which is not a seperate detector. Also if 
        /// the DetectorICE is installed, a new one should be created.
        /// </summary>
        private List<DetectorType> detectors = new List<DetectorType>();

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor, so LoaderType starts as None
        /// unless the file sets it.
        /// </summary>
        public OffLineSalConfiguration()
        {
            LoaderType = SpecimenExchangeMechanism.None;
        }

        #endregion Constructors 

        #region Properties (11) 

        public List<Common.Metadata.BeamType> AvailableBeams { get { return availableBeams; } set { availableBeams = value; } }

        public List<string> GisNames
        {
            get
            {
                return gisNames;
            }
            set
            {
                gisNames = value;
            }
        }

        public bool HasElectronBeamDeceleration
        {
            get
            {
                return hasElectronBeamDeceleration;
            }
            set
            {
                hasElectronBeamDeceleration = value;
            }
        }

        public List<string> PatterningApplicationFileNames { get { return patterningApplicationFileNames; } set { patterningApplicationFileNames = value; } }

        /// <summary>
        /// Have the Ideal Resolution list
        /// </summary>
        public List<ScanResolution> ElectronBeamResolutions
        {
            get
            {
                return electronBeamResolutions;
            }
            set
            {
                electronBeamResolutions = value;
            }
        }

        public List<ScanResolution> IonBeamResolutions
        {
            get
            {
                return ionBeamResolutions;
            }
            set
            {
                ionBeamResolutions = value;
            }
        }

        public SerializableDictionary<double, List<double>> IonBeamCurrents
        {
            get
            {
                return ionBeamCurrents;
            }
            set
            {
                ionBeamCurrents = value;
            }
        }

        public SerializableDictionary<double, List<double>> ElectronBeamCurrents
        {
            get
            {
                return electronBeamCurrents;
            }
            set
            {
                electronBeamCurrents = value;
            }
        }

        public List<DetectorType> Detectors
        {
            get
            {
                return detectors;
            }
            set
            {
                detectors = value;
            }
        }

        /// <summary>
        /// Unlike the list fields above, this has no initializer, so it stays null when the file
        /// does not contain it.
        /// </summary>
        public List<BeamModeDescriptor> ElectronBeamModes { get; set; }

        public SpecimenExchangeMechanism LoaderType { get; set; }

        #endregion Properties 

        #region Methods (3) 

        /// <summary>
        /// Overwrites any existing file. Serializer failures come back as
        /// ConfigurationErrorsException, while I/O errors from opening the file pass through
        /// unwrapped.
        /// </summary>
        public void Save(string filename)
        {
            XmlSerializer ser = new XmlSerializer(typeof(OffLineSalConfiguration));

            try
            {
                using (System.IO.StreamWriter w = new System.IO.StreamWriter(filename))
                {
                    ser.Serialize(w, this);
                }
            }
            catch (InvalidOperationException e)
            {
                throw new System.Configuration.ConfigurationErrorsException("Error saving the offline cofiguration file.", e);
            }

        }

        /// <summary>
        /// Returns the defaul offline configuration file.
        /// </summary>
        /// <returns></returns>
        public static OffLineSalConfiguration GetDefaultOfflineConfiguration()
        {
            // The file is looked up beside the executing assembly, not in the working directory.
            string defaultFileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "OffLineiFastConfiguration.config");

            return OpenOfflineConfiguration(defaultFileName);
        }

        /// <summary>
        /// Opens a file with its full path.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static OffLineSalConfiguration OpenOfflineConfiguration(string filename)
        {
            // This instance is replaced by the deserialized one, or discarded if the read throws,
            // so it is never returned as is.
            OffLineSalConfiguration config = new OffLineSalConfiguration();

            XmlSerializer ser = new XmlSerializer(typeof(OffLineSalConfiguration));

            try
            {
                using (System.IO.StreamReader r = new System.IO.StreamReader(filename))
                {
                    config = (OffLineSalConfiguration)ser.Deserialize(r);
                }
            }
            catch (InvalidOperationException e)
            {
                // Only InvalidOperationException, which XmlSerializer throws for malformed
                // content, is wrapped; a missing file surfaces as the raw I/O exception.
                throw new System.Configuration.ConfigurationErrorsException("Error loading the offline cofiguration file. It might be corrupt.", e);
            }

            return config;
        }

        #endregion Methods 
    }
}
