/*
 * Loads stage positioning settings from an XML node: three optional attributes for the stabilize
 * delay and stage retries, then an optional StageAxesSettlingTimes child element parsed by its own
 * class. A missing attribute leaves its property untouched, so on a fresh object the delay and
 * retry count stay 0 and retries stay disabled. Clone deep-copies the settling time tree.
 */
using System;
using System.Configuration;    
using System.Xml;

using Rendario.Common;

namespace Rendario.Applications.SAL.Infrastructure
{
   /// <summary>
   /// Stage positioning settings
   /// </summary>
   [Serializable]
   public class PositioningSettings : IDeserialize, ICloneable
   {
       #region Properties
      /// <summary>
      /// Gets the global stage Motion Stabilize Delay Time.
      /// </summary>
      public double MotionStabilizeDelayTime { get; private set; }

      public StageAxesSettlingTimes StageAxesSettlingTimes { get; private set; }

      public bool EnableStageRetrys { get; private set; }
      public int NumberOfStageRetrys { get; private set; }
       #endregion

       #region IDeserialize interface
       public void Deserialize(XmlNode node)
        {
            // attributeName is updated before each read so the catch block can name the attribute
            // that failed; for example, EnableStageRetrys="yes" makes XmlConvert.ToBoolean throw
            // and yields "Invalid positioning 'EnableStageRetrys' value".
            string attributeName = "MotionStabilizeDelayTime";

            try
            {

            XmlAttribute attribute = node.Attributes[attributeName];

            // Do not require withfield time as a requirement to allow backwards compatibility
            //     of users not seeing this value before.
            if (attribute != null)
            {
               MotionStabilizeDelayTime = XmlConvert.ToDouble(attribute.InnerText);                    
                }

            attributeName = "EnableStageRetrys";
            attribute = node.Attributes[attributeName];
            if (attribute != null)
                EnableStageRetrys = XmlConvert.ToBoolean(attribute.InnerText);

            attributeName = "NumberOfStageRetrys";
            attribute = node.Attributes[attributeName];
            if (attribute != null)
                NumberOfStageRetrys = XmlConvert.ToInt32(attribute.InnerText);
            }

            catch (Exception e)
            {
                string msg = string.Format("Invalid positioning '{0}' value", attributeName);
                throw new ConfigurationErrorsException( msg, e );
            }
            // The child loop sits outside the try, so exceptions from StageAxesSettlingTimes
            // parsing propagate unwrapped rather than as a positioning error; a repeated element
            // replaces the earlier one.
            foreach (XmlNode curNode in node.ChildNodes)
            {
                switch (curNode.Name)
                {
                    case "StageAxesSettlingTimes":
                        StageAxesSettlingTimes stageAxesSettlingTimesDefinition = new StageAxesSettlingTimes();
                        stageAxesSettlingTimesDefinition.Deserialize(curNode);
                        this.StageAxesSettlingTimes = stageAxesSettlingTimesDefinition;
                        break;
                    default:
                        break;
                }
            }            
        }

        #region ICloneable Members

        public object Clone()
        {
            // MemberwiseClone copies the three value-type properties; only the settling time
            // object needs its own copy.
            PositioningSettings clone = (PositioningSettings)this.MemberwiseClone();

            // Null when no StageAxesSettlingTimes element was read.
            if (this.StageAxesSettlingTimes != null)
            {
                clone.StageAxesSettlingTimes = (StageAxesSettlingTimes)this.StageAxesSettlingTimes.Clone();
            }

            return clone;
        }

        #endregion
        #endregion // IDeserialize interface
    }
}
