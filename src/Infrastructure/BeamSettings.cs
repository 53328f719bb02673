namespace Rendario.Applications.SAL.Infrastructure
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Globalization;
    using System.Xml;

    using Rendario.Common.Metadata;

    /// <summary>
    /// Class holds beam system specific settings
    /// </summary>
    [Serializable]
    public class BeamSettings : IBeamSettings, IDeserialize, ICloneable
    {
        /// <summary>
        /// List of beam settling times
        /// </summary>
        /// <remarks>Is constructed as an empty descriptions list.
        /// As soon settlings times are provided by the deserialzation the class instance changes.
        /// </remarks>
        private BeamSettlingTimes beamSettlingTimes = new BeamSettlingTimes();

        /// <summary>
        /// The beam type for this settings
        /// </summary>
        private BeamType beamType;

        /// <summary>
        /// The beam tilt angle. If this is <code>null</code>, no tilt angle is configured.
        /// </summary>
        private double? beamTiltAngle = null;

        /// <summary>
        /// Gets the beam type that these settings are for.
        /// </summary>
        public BeamType BeamType
        {
            get
            {
                return this.beamType;
            }
        }

        /// <summary>
        /// Gets or sets the beam settling times.
        /// </summary>
        public BeamSettlingTimes BeamSettlingTimes
        {
            get
            {
                return this.beamSettlingTimes;
            }

            set
            {
                if ( value == null )
                {
                    throw new ConfigurationErrorsException( "Beam settling times not specified" );
                }

                this.beamSettlingTimes = value;
            }
        }

        /// <summary>
        /// Gets or sets the beam tilt angle. If this is <code>null</code>, no tilt angle is configured.
        /// </summary>
        public double? BeamTiltAngle
        {
            get
            {
                return this.beamTiltAngle;
            }

            set
            {
                this.beamTiltAngle = value;
            }
        }

        /// <summary>
        /// Method to deserialize an XML structure into an instance of this class.
        /// Must paired together with serialization.
        /// </summary>
        /// <param name="node">Node to use as deserialization source</param>
        public void Deserialize( System.Xml.XmlNode node )
        {
            // Retrieve all attributes and set local members exept private setters
            try
            {
                // A missing BeamType attribute makes the indexer return null and throws
                // NullReferenceException here; the catch below turns that, and any unknown enum
                // name, into a configuration error.
                string beamTypeText = node.Attributes["BeamType"].InnerText;
                // Enum.Parse is case-sensitive here and also accepts numeric text, so "3" parses
                // even if no member has that value.
                this.beamType = (BeamType)Enum.Parse( typeof(BeamType), beamTypeText );
            }
            catch ( Exception ex )
            {
                throw new ConfigurationErrorsException( "Invalid beam type", ex );
            }

            // Unknown child elements are ignored, and a repeated element overwrites the earlier
            // one, so the last one wins.
            foreach ( XmlNode childNode in node.ChildNodes )
            {
                switch ( childNode.Name)
                {
                    case "SettlingTimes":
                        // The settling times are built fully in a local before being assigned, so
                        // an exception during their Deserialize leaves the previous settling times
                        // in place.
                        var beamSettlingTimes = new BeamSettlingTimes();
                        beamSettlingTimes.Deserialize( childNode );
                        this.beamSettlingTimes = beamSettlingTimes;
                        break;

                    case "BeamTiltAngle":
                        try
                        {
                            this.beamTiltAngle = Convert.ToDouble( childNode.InnerText, CultureInfo.InvariantCulture );
                        }
                        catch ( Exception ex )
                        {
                            throw new ConfigurationErrorsException( "Invalid BeamTiltAngle value", ex );
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Deep-copies the settling times so changes to a clone do not reach the original; the tilt
        /// angle and beam type are values and are copied by MemberwiseClone.
        /// </summary>
        public object Clone()
        {
            // Shallow copy everything
            var clone = (BeamSettings)this.MemberwiseClone();

            // Copy deeply whats needed
            if ( this.beamSettlingTimes != null )
            {
                clone.beamSettlingTimes = (BeamSettlingTimes)this.beamSettlingTimes.Clone();
            }

            return clone;
        }
    }
}
