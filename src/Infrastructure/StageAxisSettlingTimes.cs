/*
 * Maps a stage axis position to a settling time through an ordered list of inclusive ranges, with
 * a required default for positions outside all of them. Deserialize fills the default and the
 * ranges from an XML node using caller-supplied names, GetSettlingTime scans the ranges, and Clone
 * copies the list item by item.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Xml;

using Rendario.Common;

namespace Rendario.Applications.SAL.Infrastructure
{
    /// <summary>
    /// Stage axis settling time definitions
    /// </summary>
    [Serializable]
    public class StageAxisSettlingTimes: ICloneable
    {
        private List<ValuePairResult> settlingTimeRanges = new List<ValuePairResult>();
        private double defaultSettlingTime = 0.0;

        /// <summary>
        /// Calculates settling time for a new stage position
        /// </summary>
        /// <param name="axisValue">Position X, Y, Z or T</param>
        /// <returns></returns>
        public double GetSettlingTime(double axisValue)
        {
            // The first range in list order that contains the value wins, bounds included; for
            // ranges [0,5]→2 and [5,10]→4, position 5 gives 2, position 12 gives the default, and
            // NaN always gives the default since every comparison fails.
            double settlingTime = defaultSettlingTime;
            foreach (ValuePairResult range in settlingTimeRanges)
            {
                if ((axisValue >= range.FirstValue) && (axisValue <= range.SecondValue))
                {
                    settlingTime = range.ResultValue;
                    break;
                }
            }

            return settlingTime;
        }

        /// <summary>
        /// The element and attribute names are passed in by the caller so the same reader serves any axis.
        /// DefaultSettlingTime is required.
        /// </summary>
        public void Deserialize(XmlNode node, string rangeElementName, 
            string minValueAttributeName, string maxValueAttributeName, string settlingTimeAttributeName)
        {
            try
            {
                // A missing DefaultSettlingTime attribute fails here with a null reference, which
                // the catch turns into a ConfigurationErrorsException just as it does for a
                // malformed number.
                string defaultTimeStr = node.Attributes["DefaultSettlingTime"].InnerText;
                // XmlConvert is culture-invariant.
                defaultSettlingTime = XmlConvert.ToDouble(defaultTimeStr);
            }
            catch (Exception e)
            {
                throw new ConfigurationErrorsException("Invalid 'DefaultSettlingTime' value", e);
            }

            // Ranges are appended in document order, which sets match priority; calling
            // Deserialize again adds to the existing list instead of replacing it.
            foreach (XmlNode curNode in node.ChildNodes)
            {
                if (curNode.Name == rangeElementName)
                {
                    ValuePairResult range = new ValuePairResult();
                    range.Deserialize(curNode, minValueAttributeName, maxValueAttributeName, settlingTimeAttributeName);
                    this.settlingTimeRanges.Add(range);
                }
            }
        }

        #region ICloneable Members

        public object Clone()
        {
            StageAxisSettlingTimes clone = (StageAxisSettlingTimes)this.MemberwiseClone();

            List<ValuePairResult> clones = new List<ValuePairResult>();
            foreach (var item in this.settlingTimeRanges)
            {
                clones.Add((ValuePairResult)item.Clone());
            }

            clone.settlingTimeRanges = clones;

            return clone;
        }

        #endregion
    }
}
