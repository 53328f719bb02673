using System;
using Rendario.Applications.SAL;
using Rendario.Common.Quantities;
using Rendario.Common.StageLocationBundle;

namespace Rendario.Applications.SAL
{
	/// <summary>
	/// Class that groups all possible axis measurements for a
	/// sample position
	/// </summary>
	[Serializable ()]
	public struct Position
	{
		#region Private data
		private const string valueNotDefinedMsg = "Cannot get a value that has not been set";
		/// <summary>
		/// The default struct has every axis null, so Empty has no available axes.
		/// </summary>
		public static readonly Position Empty;
		
		/// <summary>
		/// Position of X axis; setting to null marks it as inactive
		/// </summary>
		private Length x;
		/// <summary>
		/// Position of Y axis; setting to null marks it as inactive
		/// </summary>
		private Length y;

		/// <summary>
		/// Position of Z axis; setting to null marks it as inactive
		/// </summary>
		private Length z;

		/// <summary>
		/// Rotation axis of specimen stage in X-Y plane; setting to null marks it as inactive
		/// </summary>
		private Angle r;
		/// <summary>
		/// Tilt axis of specimen stage in X-Z plane; setting to null marks it as inactive
		/// </summary>
		private Angle at;

		/// <summary>
		/// Tilt axis of specimen stage in Y-Z plane; setting to null marks it as inactive
		/// </summary>
		private Angle bt;
		#endregion
		#region Public interface
		#region Constructors
		/// <summary>
		/// Creates a position object
		/// </summary>
		/// <param name="x">X axis position</param>
		/// <param name="y">Y axis position</param>
		/// <param name="z">Z axis position</param>
		/// <param name="r">R axis position (rotation of specimen stage)</param>
		/// <param name="at">AT axis position (tilt of specimen stage)</param>
		public Position (Length x, Length y, Length z, Angle r, Angle at)
		{
			// Assigning a fresh instance first means bt, which has no parameter here, starts as
			// null.
			this = new Position ();

			this.x = x;
			this.y = y;
			this.z = z;
			this.R = r;
			this.at = at;
		}
		#endregion

		#region Accessors
		/// <summary>
		/// X axis position, null when not defined
		/// </summary>
		public Length X
		{
			get
			{
				return x;
			}
			set
			{
				x = value;
			}
		}

		/// <summary>
		/// Y axis position, null when not defined
		/// </summary>
		public Length Y
		{
			get
			{
				return y;
			}
			set
			{
				y = value;
			}
		}

		/// <summary>
		/// Z axis position, null when not defined
		/// </summary>
		public Length Z
		{
			get
			{
				return z;
			}
			set
			{
				z = value;
			}
		}
		/// <summary>
		/// R axis position (specimen stage rotation), null when not defined
		/// </summary>
		public Angle R
		{
			get
			{
				return r;
			}
			set
			{
				//just to be safe only store normalized angles from 0 to 2PI exclusive.
				if (value != null && !double.IsNaN(value))
					r = NormalizedAngle(value);
				else
					r = value;
			}
		}
		/// <summary>
		/// AT axis position (specimen stage tilt), null when not defined
		/// </summary>
		public Angle AT
		{
			get
			{
				return at;
			}
			set
			{
				at = value;
			}
		}

		/// <summary>
		/// BT axis (specimen stage tilt), null when not defined
		/// </summary>
		public Angle BT
		{
			get
			{
				return bt;
			}
			set
			{
				bt = value;
			}
		}

		/// <summary>
		/// Indicates whether X-axis is defined or not
		/// </summary>
		public bool HasX
		{
			get
			{
				// An axis counts as defined only when it is non-null and not NaN, so a NaN axis is
				// treated the same as an unset one.
				return !(x == null) && !double.IsNaN(x);
			}
		}

		/// <summary>
		/// Indicates whether Y-axis is defined or not
		/// </summary>
		public bool HasY
		{
			get
			{
				return !(y == null) && !double.IsNaN(y);
			}
		}

		/// <summary>
		/// Indicates whether Z-axis is defined or not
		/// </summary>
		public bool HasZ
		{
			get
			{
				return !(z == null) && !double.IsNaN(z);
			}
		}

		/// <summary>
		/// Indicates whether R-axis is defined or not
		/// </summary>
		public bool HasR
		{
			get
			{
				return !(r == null) && !double.IsNaN(r);
			}
		}

		/// <summary>
		/// Indicates whether AT-axis is defined or not
		/// </summary>
		public bool HasAT
		{
			get
			{
				return !(at == null) && !double.IsNaN(at);
			}
		}

		/// <summary>
		/// Indicates whether BT-axis is defined or not
		/// </summary>
		public bool HasBT
		{
			get
			{
				return !(bt == null) && !double.IsNaN(bt);
			}
		}
		#endregion
		/// <summary>
		/// Queries which axes are active in the position object
		/// </summary>
		public StageAxisMask AvailableAxes
		{
			get
			{
				// The mask starts empty and gains one flag for each defined axis.
				StageAxisMask axesMask = (StageAxisMask)0;

				if (HasX)
					axesMask |= StageAxisMask.X;
				if (HasY)
					axesMask |= StageAxisMask.Y;
				if (HasZ)
					axesMask |= StageAxisMask.Z;
				if (HasR)
					axesMask |= StageAxisMask.R;
				if (HasAT)
					axesMask |= StageAxisMask.AT;
				if (HasBT)
					axesMask |= StageAxisMask.BT;

				return axesMask;
			}
		}
		#region Operators
		/// <summary>
		/// Calculates the difference between two position objects
		/// </summary>
		/// <remarks>
		/// Only axes are calculated that are used in both objects; use AvailableAxes
		/// to determine that effective set of axes
		/// </remarks>
		/// <param name="first">First position object to subtract</param>
		/// <param name="second">Second position object for subtraction</param>
		[Obsolete("See Redmine #24053. What does substracting two positions even mean? This method is broken as well.")]
		public static Position operator- (Position first, Position second)
		{
			Position result = new Position ();

			// Subtract only active axes, so that differences with inactive axes
			// are left undefined

				if (first.HasX && second.HasX)
					result.x = first.x - second.x;
				if (first.HasY && second.HasY)
					result.y = first.y - second.y;
				if (first.HasZ && second.HasZ)
					result.z = first.z - second.z;
				if (first.HasR && second.HasR)
					result.r = NormalizedAngle(first.r- second.r);
				if (first.HasAT && second.HasAT)
					result.at = first.at - second.at;
				if (first.HasBT && second.HasBT)
					result.bt = first.bt - second.bt;

			return result;
		}

		/// <summary>
		/// Determines whether both position objects have equal state
		/// </summary>
		public static bool operator== (Position first, Position second)
		{
			bool equal = true;

			// Coordinates can only be equal if the objects they represent
			// are both active, or all inactive.
			if (first.AvailableAxes != second.AvailableAxes)
				equal = false;

			if (first.HasX && second.HasX)
				equal &= RangeComparer.Compare (first.X, second.X) == 0;
			if (first.HasY && second.HasY)
				equal &= RangeComparer.Compare (first.Y, second.Y) == 0;
			if (first.HasZ && second.HasZ)
				equal &= RangeComparer.Compare (first.Z, second.Z) == 0;
			if (first.HasR && second.HasR)
				equal &= RangeComparer.Compare (first.R, second.R) == 0;
			if (first.HasAT && second.HasAT)
				equal &= RangeComparer.Compare (first.AT, second.AT) == 0;
			if (first.HasBT && second.HasBT)
				equal &= RangeComparer.Compare (first.BT, second.BT) == 0;

			return equal;
		}

		/// <summary>
		/// Determines whether both position objects have non-equal state
		/// </summary>
		public static bool operator!= (Position first, Position second)
		{
			return !(first == second);
		}
		#endregion

		#endregion
		#region Utility methods
      public override bool Equals(object obj)
      {
         return (obj is Position) ? this == (Position)obj : false;
      }

      public override int GetHashCode()
      {
         // Only X, Y and R feed the hash, so positions that differ only in Z or tilt collide; this
         // stays consistent with ==.
         if (HasX && HasY && HasR)
            return this.x.GetHashCode() + this.y.GetHashCode() +
                   this.r.GetHashCode();
         else if (HasX && HasY)
            return this.x.GetHashCode() + this.y.GetHashCode();
         // Positions without both X and Y all hash to 0.
         return 0;
      }
		/// <summary>
		/// Compares only the values of the position object, within a significant digit all digits rounded
		/// </summary>
		/// <param name="sigfig">number of allowed significant digits</param>
		public  bool ComparePositionWithSigFig(Position second, uint sigfig)
		{
			bool equal = true;

			// Coordinates can only be equal if the objects they represent
			// are both active, or all inactive.
			if (AvailableAxes != second.AvailableAxes)
				equal = false;

			if (HasX && second.HasX)
				equal &= X.CompareRoundedSignificantDigits(second.X, sigfig) == 0;
			if (HasY && second.HasY)
				equal &= Y.CompareRoundedSignificantDigits(second.Y, sigfig) == 0;
			if (HasZ && second.HasZ)
				equal &= Z.CompareRoundedSignificantDigits(second.Z, sigfig) == 0;
			if (HasR && second.HasR)
				equal &= R.CompareRoundedSignificantDigits(second.R, sigfig) == 0;
			if (HasAT && second.HasAT)
				equal &= AT.CompareRoundedSignificantDigits(second.AT, sigfig) == 0;
			if (HasBT && second.HasBT)
				equal &= BT.CompareRoundedSignificantDigits(second.BT, 0 /* We do not currently use the ITA*/) == 0;

			return equal;
		}

		/// <summary>
		/// Makes the X, Y and Z axes absolute; angle axes are copied unchanged
		/// </summary>
		public static Position Abs (Position position)
		{
			Position newPosition = new Position ();
			if (position.HasX)
				newPosition.x = new Length (Math.Abs (position.x.Value));
			if (position.HasY)
				newPosition.y = new Length (Math.Abs (position.y.Value));
			if (position.HasZ)
				newPosition.z = new Length (Math.Abs (position.z.Value));
			if (position.HasR)
				newPosition.r = position.r;
			if (position.HasAT)
				newPosition.at = position.at;
			if (position.HasBT)
				newPosition.bt = position.bt;
			return newPosition;
		}

		/// <summary>
		/// Returns a text representation of the object
		/// </summary>
		public override string ToString ()
		{
			bool addSpace = false;
			string describeText = "{";
			// The out flag tells the next field whether it needs a leading space, so there is no
			// space before the first printed axis.
			describeText += GetConditionalNanometersText ("x:", x, false, out addSpace);
			describeText += GetConditionalNanometersText ("y:", y, addSpace, out addSpace);
			describeText += GetConditionalNanometersText ("z:", z, addSpace, out addSpace);
			describeText += GetConditionalAngleText ("r:", r, addSpace, out addSpace);
			describeText += GetConditionalAngleText ("at:", at, addSpace, out addSpace);
			describeText += GetConditionalAngleText ("bt:", bt, addSpace, out addSpace);
			describeText += "}";
			return describeText;
		}

		private string GetConditionalNanometersText (string header, Length meters, bool useLeadingSpace, out bool hasValue)
		{
			string s = string.Empty;
			// Only a null length is skipped; a NaN length is still printed. The flag stays set once
			// an earlier axis was printed.
			hasValue = useLeadingSpace || (meters != null);
			if (meters != null)
			{
				if (useLeadingSpace)
				{
					s = " ";
				}

				s += header + GetNanometersText(meters.Value);
			}

			return s;
		}
		
		private string GetConditionalAngleText (string header, Angle angle, bool useLeadingSpace, out bool hasValue)
		{
			string s = string.Empty;
			hasValue = useLeadingSpace || (angle != null);
			if (angle != null)
			{
				if (useLeadingSpace)
				{
					s = " ";
				}

				// Angles are printed raw, rounded to 6 decimals, with no unit conversion.
				double angleDegreeValue = Math.Round(angle.Value, 6, MidpointRounding.AwayFromZero);
				s += header + angleDegreeValue;
			}

			return s;
		}
		
		private string GetNanometersText(double value)
		{
			string s;
			// Rounding the nanometre count removes sub-nanometre noise, so 1.2345e-6 m becomes
			// 1235 nm.
			double nano = Math.Round (value / 1E-9, MidpointRounding.AwayFromZero);
			if (Math.Abs (nano) >= 1000)
			{
				// Values of 1000 nm or more print as micrometres, for example 1235 nm prints as
				// "1.235e-6" using the 000.# pattern.
				double micro = Math.Truncate (nano / 1000);
				s = micro.ToString ();
				double fractionalPart = Math.Abs (nano % 1000);
				if (fractionalPart > 0)
					s += string.Format (".{0:000.#########}", fractionalPart);
				s += "e-6";
			}
			else
			{
				s = nano.ToString ();
				// Zero is printed as "0" with no exponent.
				if (nano != 0)
					s += "e-9";
			}

			return s;
		}

		/// <summary>
		/// Gets an angle that is between 0 (inclusive) and 2PI (exclusive)
		/// </summary>
		static Angle NormalizedAngle (Angle angle)
		{
			// Reduce the angle to a magnitude smaller than 2 PI.
			double returnValue = (double)angle % (2.0* Math.PI);
			// if the angle is negative then it is [-2PI, 0) we just need to make it snap to be modulo 2PI 
			if (returnValue < 0.0)
			{
				// C# % keeps the sign of the dividend, so a negative remainder is shifted up by
				// 2π.
				returnValue = returnValue + 2.0* Math.PI;
			}
			return new Angle(returnValue);
		}
		#endregion

       #region Type conversions

       public static explicit operator Position (StageLocation stageLocation)
       {
           // R maps to Rz, AT maps to Rx and BT maps to Ry; the reverse conversion must keep the
           // same mapping.
           Position newPos = new Position(stageLocation.X, stageLocation.Y,
               stageLocation.Z, stageLocation.Rz, stageLocation.Rx);
           newPos.BT = stageLocation.Ry;
           return newPos;
       }

       public static explicit operator StageLocation(Position position)
       {
           StageLocation sLocation = new StageLocation(position.X, position.Y);
           sLocation.Z = position.Z;
           sLocation.Rz = position.R;
           sLocation.Rx = position.AT;
           sLocation.Ry = position.BT;
           return sLocation;

       }

       #endregion
	}

}
