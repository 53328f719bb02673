/*
 * Reads up to four optional unsigned timeouts for a multi gas insertion system from XML attributes
 * and exposes them read-only. Deserialize sets each timeout's flag only when its attribute is
 * present, because a missing attribute leaves the value at zero. Clone needs only a memberwise
 * copy because every field is a value type.
 */
namespace Rendario.Applications.SAL.Infrastructure
{
    using System;
    using System.Configuration;
    using System.Xml;

    /// <summary>
    /// Class holds multi gas insertion system specific settings
    /// </summary>
    [Serializable]
    public class MultiGisSettings : IDeserialize, ICloneable
    {
        /// <summary>
        /// Timeouts stay 0 when their attribute is absent; callers tell a configured 0 from a
        /// missing one through the matching Is...Set flag.
        /// </summary>
        uint heatCoolTimeout = 0;
        uint injectTimeout = 0;
        uint insertTimeout = 0;
        uint retractTimeout = 0;

        bool isHeatCoolTimeoutSet = false;
        bool isInjectTimeoutSet = false;
        bool isInsertTimeoutSet = false;
        bool isRetractTimeoutSet = false;

        //
        // HeatCool timeout
        //
        public uint HeatCoolTimeout
        {
            get { return heatCoolTimeout; }
        }

        public bool IsHeatCoolTimeoutSet
        {
            get { return isHeatCoolTimeoutSet; }
        }

        //
        // Inject timeout
        //
        public uint InjectTimeout
        {
            get { return injectTimeout; }
        }

        public bool IsInjectTimeoutSet
        {
            get { return isInjectTimeoutSet; }
        }

        //
        // Retract timeout
        //
        public uint RetractTimeout
        {
            get { return retractTimeout; }
        }

        public bool IsRetractTimeoutSet
        {
            get { return isRetractTimeoutSet; }
        }

        //
        // Insert timeout
        //
        public uint InsertTimeout
        {
            get { return insertTimeout; }
        }

        public bool IsInsertTimeoutSet
        {
            get { return isInsertTimeoutSet; }
        }

        /// <summary>
        /// Method to deserialize an XML structure into an instance of this class.
        /// Must paired together with serialization.
        /// </summary>
        /// <param name="node">Node to use as deserialization source</param>
        public void Deserialize(System.Xml.XmlNode node)
        {
            // Holds the name of the attribute being parsed, so the error message below names the
            // one that failed.
            string nodeAttribute = string.Empty;
            try
            {
                nodeAttribute = @"HeatCoolTimeout";

                XmlAttribute xmlAttr = node.Attributes[nodeAttribute];
                if (xmlAttr != null)
                {
                    string attrStr = xmlAttr.InnerText;
                    // Convert.ToUInt32 throws on non-numeric text and on values outside 0 to
                    // 4294967295, such as "-5"; the flag below is then not set.
                    this.heatCoolTimeout = Convert.ToUInt32(attrStr);

                    isHeatCoolTimeoutSet = true;
                }

                // Attributes are read in a fixed order, and values already parsed are kept if a
                // later one fails, because nothing is rolled back.
                nodeAttribute = @"InjectTimeout";

                xmlAttr = node.Attributes[nodeAttribute];
                if (xmlAttr != null)
                {
                    string attrStr = xmlAttr.InnerText;
                    this.injectTimeout = Convert.ToUInt32(attrStr);

                    isInjectTimeoutSet = true;
                }

                nodeAttribute = @"InsertTimeout";

                xmlAttr = node.Attributes[nodeAttribute];
                if (xmlAttr != null)
                {
                    string attrStr = xmlAttr.InnerText;
                    this.insertTimeout = Convert.ToUInt32(attrStr);

                    isInsertTimeoutSet = true;
                }

                nodeAttribute = @"RetractTimeout";

                xmlAttr = node.Attributes[nodeAttribute];
                if (xmlAttr != null)
                {
                    string attrStr = xmlAttr.InnerText;
                    this.retractTimeout = Convert.ToUInt32(attrStr);

                    isRetractTimeoutSet = true;
                }
            }
            catch (Exception ex)
            {
                // For example, bad text in InjectTimeout yields "Invalid 'InjectTimeout' settings"
                // with the original exception as the inner exception.
                string errMsg = string.Format("Invalid '{0}' settings", nodeAttribute);
                throw new ConfigurationErrorsException(errMsg, ex);
            }
        }

        public object Clone()
        {
            // No deep copy step follows, as there are no reference fields to share between the
            // copies.
            var clone = (MultiGisSettings)this.MemberwiseClone();

            return clone;
        }
    }
}
