/*
 * Groups per-axis settling time tables read from XML; only a tilt axis table is parsed and served.
 * Deserialize builds it from a TiltAxisSettlingTimeRanges element by passing the element and
 * attribute names to StageAxisSettlingTimes, and GetStageAxisSettlingTimes hands it back for
 * StageAxisMask.AT.
 */
using System;
using System.Xml;

using Rendario.Common;

namespace Rendario.Applications.SAL.Infrastructure
{
    /// <summary>
    /// Stage axis settling time definitions
    /// </summary>
   [Serializable]
   public class StageAxesSettlingTimes : IDeserialize, ICloneable
    {
        #region Private members

        private StageAxisSettlingTimes tiltAxisSettlingTimes;

        #endregion

        /// <summary>
        /// Gets the settling time definitions of a stage axis
        /// </summary>
        /// <param name="axis">Axis value X, Y, Z or T</param>
        /// <returns></returns>
        public StageAxisSettlingTimes GetStageAxisSettlingTimes(StageAxisMask axis)
        {
            StageAxisSettlingTimes settlingTimes = null;
            // Only StageAxisMask.AT is mapped; every other axis value returns null, as does AT
            // when no tilt element was read, so callers must handle null.
            switch (axis)
            {
                case StageAxisMask.AT:
                    settlingTimes = this.tiltAxisSettlingTimes;
                    break;
            }

            return settlingTimes;
        }
        #region IDeserialize interface

        public void Deserialize(XmlNode node)
        {
            foreach (XmlNode curNode in node.ChildNodes)
            {
                switch (curNode.Name)
                {
                    case "TiltAxisSettlingTimeRanges":
                        StageAxisSettlingTimes tAxis = new StageAxisSettlingTimes();
                        // These names must match the configuration file exactly.
                        tAxis.Deserialize(curNode, "SettlingTimeAngleRange", "MinimumMovementAngle", "MaximumMovementAngle", "SettlingTime");
                        // A later TiltAxisSettlingTimeRanges element replaces an earlier one;
                        // other children are ignored.
                        this.tiltAxisSettlingTimes = tAxis;
                        break;
                    default:
                        break;
                }
            }
        }
        #region ICloneable Members

        public object Clone()
        {
            StageAxesSettlingTimes clone = (StageAxesSettlingTimes)this.MemberwiseClone();

            if (this.tiltAxisSettlingTimes != null)
            {
                // Cloned so that the range lists in the copy and the original can change
                // independently.
                clone.tiltAxisSettlingTimes = (StageAxisSettlingTimes)this.tiltAxisSettlingTimes.Clone();
            }
            return clone;
        }
        #endregion

        #endregion // IDeserialize interface
    }
}
