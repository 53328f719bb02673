namespace Rendario.Applications.SAL.Infrastructure
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Xml;

    using Rendario.Common.Metadata;

    /// <summary>
    /// Class to hold all beam system specific settings.
    /// </summary>
    [Serializable]
    public class BeamSettingsCollection : IBeamSettingsCollection, IDeserialize, ICloneable
    {
        /// <summary>
        /// A Dictionary of beam system settings indexed by beam type.
        /// </summary>
        private Dictionary<BeamType, BeamSettings> beamSettingsListCollection = new Dictionary<BeamType, BeamSettings>();

        /// <summary>
        /// Gets the beam system specific settings for a specified 
        /// beam system.
        /// </summary>
        /// <param name="beamType">The identifier for the beam type whose settings are requested.</param>
        /// <returns>Beam system specific settings settings that represent this beam type.</returns>
        public IBeamSettings this[ BeamType beamType ]
        {
            get
            {
                BeamSettings settings = null;
                // TryGetValue already sets settings to null on a miss; the indexer returns null
                // instead of throwing for an unconfigured beam type.
                if ( !this.beamSettingsListCollection.TryGetValue( beamType, out settings ) )
                {
                    settings = null;
                }

                return settings;
            }
        }

        /// <summary>
        /// Method to deserialize an XML structure into an instance of this class.
        /// Must paired together with serialization.
        /// </summary>
        /// <param name="node">Node to use as deserialization source</param>
        public void Deserialize( System.Xml.XmlNode node )
        {
            // Deserialize the list of beam system specific settings 
            foreach ( XmlNode childNode in node.ChildNodes )
            {
                switch ( childNode.Name )
                {
                    case "BeamSettings":
                        // Each BeamSettings is deserialized before it is added, so a bad BeamType
                        // throws from Deserialize rather than being reported as a duplicate.
                        BeamSettings settings = new BeamSettings();
                        settings.Deserialize( childNode );
                        try
                        {
                            // Dictionary.Add throws ArgumentException on a repeated key; a second
                            // entry for the same beam type aborts loading instead of replacing the
                            // first.
                            this.beamSettingsListCollection.Add( settings.BeamType, settings );
                        }
                        catch ( Exception ex )
                        {
                            string message = String.Format( "BeamSettings for beam type '{0}' double defined", settings.BeamType.ToString() );
                            throw new ConfigurationErrorsException( message, ex );
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Every BeamSettings is cloned into a new dictionary, so the clone and the original share
        /// neither the dictionary nor its entries.
        /// </summary>
        public object Clone()
        {
            // Shalow copy everything
            var clone = (BeamSettingsCollection)this.MemberwiseClone();

            // Copy deeply whats needed
            var clonedDict = new Dictionary<BeamType, BeamSettings>(this.beamSettingsListCollection.Count);
            foreach ( var kvp in this.beamSettingsListCollection )
            {
                var clonedSettings = (BeamSettings)kvp.Value.Clone();
                clonedDict.Add( kvp.Key, clonedSettings );
            }
            clone.beamSettingsListCollection = clonedDict;

            return clone;
        }
    }
}
