namespace Rendario.Applications.SAL.Infrastructure
{
    using System;
    using System.Xml;

    using Rendario.Common.Metadata;

    /// <summary>
    /// Class to contain beam system specific information about beam settling times.
    /// </summary>
    [Serializable]
    public class BeamSettlingTimes : IDeserialize, ICloneable
    {
        /// <summary>
        /// relative tolerance to check for beam high voltage settling
        /// </summary>
        private const double highVoltageRelativeTolerance = 0.05;

        /// <summary>
        /// relative tolerance to check for beam current settling
        /// </summary>
        private const double beamCurrentRelativeTolerance = 0.1;

        /// <summary>
        /// Beam current settling times
        /// </summary>
        private ValueChangeSettlingTimes beamCurrentSettlingTimes;

        /// <summary>
        /// HV settling times
        /// </summary>
        private ValueChangeSettlingTimes highVoltageSettlingTimes;
        
        /// <summary>
        /// Gets or sets the beam current settling times.
        /// </summary>
        public ValueChangeSettlingTimes BeamCurrentSettlingTimes
        {
            get { return this.beamCurrentSettlingTimes; }
            set { beamCurrentSettlingTimes = value; }
        }

        /// <summary>
        /// Gets or sets the high voltage settling times.
        /// </summary>
        public ValueChangeSettlingTimes HighVoltageSettlingTimes
        {
            get { return highVoltageSettlingTimes; }
            set { highVoltageSettlingTimes = value; }
        }

        /// <summary>
        /// Method to deserialize an XML structure into an instance of this class.
        /// Must paired together with serialization.
        /// </summary>
        /// <param name="node">Node to use as deserialization source</param>
        public void Deserialize( System.Xml.XmlNode node )
        {
            // Either child element may be absent, in which case its field stays null; callers must
            // allow for null settling times.
            foreach ( XmlNode childNode in node.ChildNodes )
            {
                switch ( childNode.Name )
                {
                    case "BeamCurrentSettlingTimes":
                        this.beamCurrentSettlingTimes = new ValueChangeSettlingTimes();
                        this.beamCurrentSettlingTimes.Deserialize( childNode );

                        // The same tolerance is passed for both arguments of SetRelativeTolerance:
                        // 0.1 for beam current, 0.05 for high voltage below. It is applied after
                        // Deserialize, so it replaces whatever Deserialize set.
                        this.beamCurrentSettlingTimes.SetRelativeTolerance( beamCurrentRelativeTolerance, beamCurrentRelativeTolerance );
                        break;

                    case "HighVoltageSettlingTimes":
                        this.highVoltageSettlingTimes = new ValueChangeSettlingTimes();
                        this.highVoltageSettlingTimes.Deserialize( childNode );
                        this.highVoltageSettlingTimes.SetRelativeTolerance( highVoltageRelativeTolerance, highVoltageRelativeTolerance );
                        break;
                }
            }
        }

        /// <summary>
        /// Both ValueChangeSettlingTimes are cloned when present; the tolerance constants are
        /// static and need no copying.
        /// </summary>
        public object Clone()
        {
            // Shallow copy everything
            var clone = (BeamSettlingTimes)this.MemberwiseClone();

            // Copy deeply what's needed
            if (this.beamCurrentSettlingTimes != null)
            {
                clone.beamCurrentSettlingTimes = (ValueChangeSettlingTimes)this.beamCurrentSettlingTimes.Clone();
            }

            if (this.highVoltageSettlingTimes != null)
            {
                clone.highVoltageSettlingTimes = (ValueChangeSettlingTimes)this.highVoltageSettlingTimes.Clone();
            }

            return clone;
        }
    }
}
