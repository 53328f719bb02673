using System;
using System.Collections;
using Rendario.Applications.SAL.Imaging;
using System.Xml;
using System.Configuration;
using System.Globalization;
using System.Collections.Generic;

namespace Rendario.Applications.SAL.Infrastructure
{
	/// <summary>
	/// Class that represents a SAL object for holding a pair of values plus a result associated with the value pair
	/// </summary>
	[Serializable]
	public class ValuePairResult : ICloneable, IComparable<ValuePairResult>
	{
        #region Private data
        private double firstValue;
		private double secondValue;
		private double resultValue;
		#endregion
		#region Public interface
		#region Properties
		/// <summary>
		/// First of the pair of values
		/// </summary>
		public double FirstValue
		{
			get
			{
				return firstValue;
			}
		}

		/// <summary>
		/// Second of the pair of values
		/// </summary>
		public double SecondValue
		{
			get
			{
				return secondValue;
			}
		}

		/// <summary>
		/// Result associated with the pair of values
		/// </summary>
		public double ResultValue
		{
			get
			{
				return resultValue;
			}
		}
		#endregion

		#region Constructors
		public ValuePairResult()
		{
		}

		public ValuePairResult(double firstValue, double secondValue, double resultValue)
		{
			this.firstValue = firstValue;
			this.secondValue = secondValue;
			this.resultValue = resultValue;
		}
		#endregion
		#endregion
		#region IComparable<T> methods
		/// <summary>
		/// Comparer method to implement the IComparable interface
		/// </summary>
		public int CompareTo(ValuePairResult other)
		{
			// Ordering is by FirstValue, then by SecondValue; ResultValue is ignored, so it can
			// disagree with Equals.
			int firstCompare = this.firstValue.CompareTo(other.firstValue);
			if(firstCompare == 0)
				firstCompare = this.secondValue.CompareTo(other.secondValue);

			return firstCompare;
		}
		#endregion
        #region ICloneable methods
        public object Clone()
		{
			return this.MemberwiseClone();
		}

        #endregion
        #region Utility methods

        public void Deserialize(XmlNode node, 
            string firstFieldName, 
            string secondFieldName, 
            string resultFieldName)
        {
            try
            {
                // A missing attribute throws a NullReferenceException, which is reported as
                // "Invalid" for that field.
                string firstValueString = node.Attributes[firstFieldName].InnerText;
                firstValue = Convert.ToDouble(firstValueString, CultureInfo.InvariantCulture);
            }
            catch (Exception e)
            {
                string message = String.Format("Invalid '{0}'", firstFieldName);
                throw new ConfigurationErrorsException(message, e);
            }

            try
            {
                string secondValueString = node.Attributes[secondFieldName].InnerText;
                secondValue = Convert.ToDouble(secondValueString, CultureInfo.InvariantCulture);
            }
            catch (Exception e)
            {
                string message = String.Format("Invalid '{0}'", secondFieldName);
                throw new ConfigurationErrorsException(message, e);
            }
 
            try
            {
                string resultValueString = node.Attributes[resultFieldName].InnerText;
                resultValue = Convert.ToDouble(resultValueString, CultureInfo.InvariantCulture);
            }

            catch (Exception e)
            {
                string message = String.Format("Invalid '{0}'", resultFieldName);
                throw new ConfigurationErrorsException(message, e);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ValuePairResult pairResult = obj as ValuePairResult;
            if (pairResult == null)
            {
                return false;
            }

            // Comparing against double.Epsilon amounts to exact equality for most values.
            return (Math.Abs(firstValue - pairResult.firstValue) < double.Epsilon) &&
                (Math.Abs(secondValue - pairResult.secondValue) < double.Epsilon) &&
                (Math.Abs(resultValue - pairResult.resultValue) < double.Epsilon);
        }

        public override int GetHashCode()
        {
            // The XOR hash is consistent with exact equality; swapping the first and second values
            // gives the same hash.
            return firstValue.GetHashCode() ^ secondValue.GetHashCode() ^ resultValue.GetHashCode();
        }

        #endregion
    }

    /// <summary>
    /// Class that expresses the settling time that is required, given a pair of values
    /// </summary>
    [Serializable]
    public class ValueChangeSettlingTimes : IDeserialize, ICloneable
    {
        #region Private data
        /// <summary>
        /// Tolerances default to 0, which means exact matching until SetRelativeTolerance is
        /// called.
        /// </summary>
        private double defaultSettlingTime;
        private double relativeFromValueTolerance;
        private double relativeToValueTolerance;
        
        private List<ValuePairResult> settlingTimes = new List<ValuePairResult>();
        #endregion
        #region Public interface

        public void SetRelativeTolerance(double fromValueTolerance, double toValueTolerance)
        {
            relativeFromValueTolerance = fromValueTolerance;
            relativeToValueTolerance = toValueTolerance;
        }

        /// <summary>
        /// Gets or sets the default settling time in seconds used 
        /// when no explicit settling time is registered for a value pair
        /// </summary>
        public double DefaultSettlingTime
        {
            get
            {
                return defaultSettlingTime;
            }
            set
            {
                defaultSettlingTime = value;
            }
        }
        /// <summary>
        /// Adds a value pair and settling time to the set of settling times
        /// </summary>
        /// <remarks>
        /// This method exists to support test cases or in legacy support scenarios where
        /// the configuration data does not sufficiently describe an instance of this type.
        /// </remarks>
        public void Add(ValuePairResult settlingTime)
        {
            settlingTimes.Add(settlingTime);
            // Every Add re-sorts the list, so lookups always scan pairs in ascending from/to
            // order.
            PrepareForUse();
        }

        /// <summary>
        /// Provides the settling time to wait after changing 'from one' value to 'to another' value
        /// </summary>
        /// <param name="fromValue">Original value</param>
        /// <param name="toValue">Target value</param>
        /// <returns>Settling time in seconds</returns>
        /// <remarks>
        /// Uses the set of settling times configured in the SAL configuration file.
        /// </remarks>
        public double GetSettlingTime(double fromValue, double toValue)
        {
            double settlingTime = double.NaN;
            double fromValueMin, fromValueMax;
            double toValueMin, toValueMax;
            foreach (ValuePairResult valuePair in settlingTimes)
            {
                // A tolerance of 0.1 around 10 accepts values from 9 to 11, and around -10 values
                // from -11 to -9.
                if (this.relativeFromValueTolerance > 0)
                {
                    fromValueMin = Math.Min((1.0-this.relativeFromValueTolerance)*valuePair.FirstValue, (1.0+this.relativeFromValueTolerance)*valuePair.FirstValue);
                    fromValueMax = Math.Max((1.0-this.relativeFromValueTolerance)*valuePair.FirstValue, (1.0+this.relativeFromValueTolerance)*valuePair.FirstValue);
                }
                else
                {
                    fromValueMin = valuePair.FirstValue;
                    fromValueMax = valuePair.FirstValue;
                }

                if (this.relativeToValueTolerance > 0)
                {
                    toValueMin = Math.Min((1.0 - this.relativeToValueTolerance) * valuePair.SecondValue, (1.0 + this.relativeToValueTolerance) * valuePair.SecondValue);
                    toValueMax = Math.Max((1.0 - this.relativeToValueTolerance) * valuePair.SecondValue, (1.0 + this.relativeToValueTolerance) * valuePair.SecondValue);
                }
                else
                {
                    toValueMin = valuePair.SecondValue;
                    toValueMax = valuePair.SecondValue;
                }

                if ((fromValue >= fromValueMin) && (fromValue <= fromValueMax) &&
                    (toValue >= toValueMin) && (toValue <= toValueMax))
                {
                    // The first matching pair in sorted order wins when tolerance ranges overlap.
                    settlingTime = valuePair.ResultValue;
                    break;
                }
            }
            // NaN means no pair matched. A stored NaN result also falls back to the default.
            if (double.IsNaN(settlingTime))
            {
                settlingTime = defaultSettlingTime;
            }

            return settlingTime;
        }

        #region ICloneable methods
        public object Clone()
        {
            ValueChangeSettlingTimes clone =
                (ValueChangeSettlingTimes)this.MemberwiseClone();
            // The entries are cloned so that the copy's list and values are independent of the
            // original.
            List<ValuePairResult> newSettlingTimes = new List<ValuePairResult>(settlingTimes.Count);
            foreach (ValuePairResult valuePair in this.settlingTimes)
            {
                newSettlingTimes.Add( (ValuePairResult)valuePair.Clone() );
            }
            clone.settlingTimes = newSettlingTimes;

            return clone;
        }
        #endregion
        #region Utility methods

        private void PrepareForUse()
        {
            this.settlingTimes.Sort();
        }

        /// <summary>
        /// (Re)Initializes the state from a configuration data source
        /// </summary>
        /// <param name="node">Configuration data source</param>
        public void Deserialize(XmlNode node)
        {
            // load default settling times
            try
            {
                // DefaultSettlingTime is required; if it is missing or invalid, the whole node
                // fails.
                string defaultSettlingTimeString = node.Attributes["DefaultSettlingTime"].InnerText;
                defaultSettlingTime = Convert.ToDouble(defaultSettlingTimeString, CultureInfo.InvariantCulture);
            }
            catch (Exception e)
            {
                throw new ConfigurationErrorsException("Invalid default settling time", e);
            }

            // Pairs are appended to the existing list, so deserializing twice keeps the old
            // entries.
            foreach (XmlNode valuePairNode in node.ChildNodes)       
            {
                switch (valuePairNode.Name)
                {
                    case "SettlingTime":
                        ValuePairResult valuePair = new ValuePairResult();
                        valuePair.Deserialize(valuePairNode, "FromValue", "ToValue", "SettlingTime");
                        this.settlingTimes.Add(valuePair);
                       break;
                }
            }
           
            // Sorting after loading makes the lookup order independent of the order in the file.
            PrepareForUse();
        }

        #endregion
        #endregion

	}
}
