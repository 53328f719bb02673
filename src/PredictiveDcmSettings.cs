using System;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Rendario.Applications.SAL
{
    /// <summary>
    /// This class defines the predictive DCM settings read from the configuration file.
    /// </summary>
    [Serializable]
    public class PredictiveDcmSettings : Rendario.Applications.SAL.Infrastructure.IDeserialize, ICloneable
    {
        private int polynomialFitOrder; //order of the polynomial fit used by the predictive DCM algorithm
        private double minimumFitWindowTime; //this is the minimum amount of time in the window used to do the polynomial fit
        private int minimumFitWindowExtraPoints; //If the past point sets don't cover minimumFitWindowTime, this many additional points must be 
        //included in the fit.
        private int relativeWeightingLastPoint; //Weighting applied in the LSQ regression to the most recently collected point
        private int relativeWeightingSecondToLastPoint; //Weighting applied in the LSQ regression to the 2nd most recently collected point
        private int relativeWeightingThirdToLastPoint; //Weighting applied in the LSQ regression to the 3nd most recently collected point

        #region Properties
        public int PolynomialFitOrder { get { return polynomialFitOrder; } }
        public double MinimumFitWindowTime { get { return minimumFitWindowTime; } }
        public int MinimumFitWindowExtraPoints { get { return minimumFitWindowExtraPoints; } }
        public int RelativeWeightingLastPoint { get { return relativeWeightingLastPoint; } }
        public int RelativeWeightingSecondToLastPoint { get { return relativeWeightingSecondToLastPoint; } }
        public int RelativeWeightingThirdToLastPoint { get { return relativeWeightingThirdToLastPoint; } }
        #endregion

        #region IDeserialize interface
        /// <summary>
        /// A null node keeps all defaults, which are zero. Any other node must carry every
        /// attribute read here.
        /// </summary>
        public void Deserialize(XmlNode node)
        {
            if (node == null)
                return;

            // Holds the attribute being read, so the error message names the one that failed,
            // including a missing attribute, which throws a NullReferenceException inside the try.
            string attributeName = String.Empty;
            try
            {
                attributeName = "PolynomialFitOrder";
                string valueStr = node.Attributes[attributeName].InnerText;
                polynomialFitOrder = Convert.ToInt32(valueStr);

                attributeName = "MinimumFitWindowTime";
                valueStr = node.Attributes[attributeName].InnerText;
                minimumFitWindowTime = Convert.ToDouble(valueStr, CultureInfo.InvariantCulture);

                attributeName = "MinimumFitWindowExtraPoints";
                valueStr = node.Attributes[attributeName].InnerText;
                minimumFitWindowExtraPoints = Convert.ToInt32(valueStr);

                attributeName = "RelativeWeightingOfLast3Points";
                valueStr = node.Attributes[attributeName].InnerText;
                // Example: "3,2,1" gives last=3, second=2, third=1. Fewer values leave the
                // remaining weights at zero, and entries past the third are ignored.
                string[] weightings = valueStr.Split(','); //should contain three values when finished
                // Split always returns at least one element, so a non-numeric or empty first entry
                // fails here with the attribute name.
                if (weightings.Any())
                {
                    relativeWeightingLastPoint = Convert.ToInt32(weightings[0]);
                }
                if (weightings.Count() > 1)
                {
                    relativeWeightingSecondToLastPoint = Convert.ToInt32(weightings[1]);
                }
                if (weightings.Count() > 2)
                {
                    relativeWeightingThirdToLastPoint = Convert.ToInt32(weightings[2]);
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
        /// A shallow copy is enough because every field is a value type.
        /// </summary>
        public object Clone()
        {
            PredictiveDcmSettings clone = (PredictiveDcmSettings)this.MemberwiseClone();

            return clone;
        }

        #endregion

        #endregion // IDeserialize interface
    }
}
