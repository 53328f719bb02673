using System;
using System.Configuration;
using System.Globalization;
using System.Xml;
using System.Windows;
using System.Collections.Generic;

using Rendario.Common;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Infrastructure
{
    /// <summary>
    /// Defines the Gas Injection System (GIS) settings.
    /// </summary>
   [Serializable]
    public class GisSettings : IDeserialize, ICloneable
    {
        #region Private members

        /// <summary>
        /// Never filled by Deserialize; Clone gives the copy a dictionary of its own.
        /// </summary>
        Dictionary<string, Point> gisOffsets = new Dictionary<string, Point>();

        private double needleInsertDelayTime;
        private double needleRetractDelayTime;
        private uint temperatureSetpointWaitTimeout;
        /// <summary>
        /// Flags that tell an explicit zero apart from an absent attribute.
        /// </summary>
        private bool isTemperatureSetpointWaitTimeoutSet = false;
        private uint maximumTemperatureSettlingTime;
        private bool isMaximumTemperatureSettlingTimeSet = false;
        private uint multigisHeatCoolTimeout;
        private bool isMultiGISHeatCoolTimeoutSet = false;

        #endregion

        #region Public Members

        /// <summary>
        /// Gets the time (in seconds) it takes for the needle insert.
        /// </summary>
        public double NeedleInsertDelayTime { get { return needleInsertDelayTime; } }

        /// <summary>
        /// Gets the time (in seconds) it takes for the needle retract.
        /// </summary>
        public double NeedleRetractDelayTime { get { return needleRetractDelayTime; } }

        /// <summary>
        /// Gets the setpoint wait timeout setting for the WaitForTemperatureSetpoint method of the GIS ( in seconds ).
        /// </summary>
        public uint TemperatureSetpointWaitTimeout { get { return temperatureSetpointWaitTimeout; } }
        /// <summary>
        /// Check this before using TemperatureSetpointWaitTimeout; without it, zero may mean "not
        /// configured".
        /// </summary>
        public bool IsTemperatureSetpointWaitTimeoutSet { get { return isTemperatureSetpointWaitTimeoutSet; } }

        /// <summary>
        /// Gets the maximum temperature settling time.
        /// </summary>
        public uint MaximumTemperatureSettlingTime { get { return maximumTemperatureSettlingTime; } }
        public bool IsMaximumTemperatureSettlingTimeSet { get { return isMaximumTemperatureSettlingTimeSet; } }

        /// <summary>
        /// Gets the heat cool timeout settings for the WaitForValveHeating and WaitForValveCooling methods of the Multi-GIS.
        /// </summary>
        public uint MultiGISHeatCoolTimeout { get { return multigisHeatCoolTimeout; } }
        public bool IsMultiGISHeatCoolTimeoutSet { get { return isMultiGISHeatCoolTimeoutSet; } }

      /// <summary>
      /// Gets the GIS offsets.
      /// </summary>
      public Dictionary<string, Point> GisOffsets
      {
         get
         {
            return gisOffsets;
         }
      }
      #endregion
      #region IDeserialize interface
        /// <summary>
        /// Both needle times are required; the three timeouts are optional and set their flags only
        /// when present.
        /// </summary>
        public void Deserialize(XmlNode node)
        {
            string attributeName = String.Empty;
            try
            {
                attributeName = "NeedleInsertDelayTime";
                // A missing attribute throws a NullReferenceException, which is reported with this
                // attribute's name.
                string valueStr = node.Attributes[attributeName].InnerText;
                needleInsertDelayTime = Convert.ToDouble(valueStr, CultureInfo.InvariantCulture);
                
                attributeName = "NeedleRetractDelayTime";
                valueStr = node.Attributes[attributeName].InnerText;
                needleRetractDelayTime = Convert.ToDouble(valueStr, CultureInfo.InvariantCulture);

                attributeName = "WaitForTemperatureSetpointTimeout";
                XmlAttribute attribute = node.Attributes[attributeName];
                if (attribute != null)
                {
                    valueStr = attribute.InnerText;
                    // A negative or out-of-range value fails ToUInt32 and aborts the read; fields
                    // read before the failure keep their values.
                    temperatureSetpointWaitTimeout = Convert.ToUInt32(valueStr);
                    isTemperatureSetpointWaitTimeoutSet = true;
                }
                
                attributeName = "MaximumTemperatureSettlingTime";
                attribute = node.Attributes[attributeName];
                if (attribute != null)
                {
                    valueStr = attribute.InnerText;
                    maximumTemperatureSettlingTime = Convert.ToUInt32(valueStr);
                    isMaximumTemperatureSettlingTimeSet = true;
                }

                attributeName = "MultiGISHeatCoolTimeout";
                attribute = node.Attributes[attributeName];
                if (attribute != null)
                {
                    valueStr = attribute.InnerText;
                    multigisHeatCoolTimeout = Convert.ToUInt32(valueStr);
                    isMultiGISHeatCoolTimeoutSet = true;
                }
            }
            catch (Exception e)
            {
                string msg = string.Format("Invalid '{0}' settings", attributeName);
                throw new ConfigurationErrorsException(msg, e);
            }
        }

        #region ICloneable Members

        /// <summary>
        /// The clone gets its own copy of the gisOffsets dictionary; Point is a value type.
        /// </summary>
        public object Clone()
        {
            GisSettings clone = (GisSettings)this.MemberwiseClone();
            clone.gisOffsets = new Dictionary<string, Point>(gisOffsets);

            return clone;
        }

        #endregion
        #endregion // IDeserialize interface
    }

  
}
