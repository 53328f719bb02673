// Stand-in for the maker's Rendario.Common.Quantities, which no registry serves: only the members
// that the library calls, written from its callers.
namespace Rendario.Common.Quantities
{
    using System;
    using System.Globalization;

    /// <summary>
    /// A value in SI units. A null reference stands for a value that is not set.
    /// </summary>
    [Serializable]
    public class Quantity
    {
        private readonly double value;
        private readonly string unit;

        protected Quantity( double value, string unit )
        {
            this.value = value;
            this.unit = unit;
        }

        /// <summary>
        /// Gets the value in SI units.
        /// </summary>
        public double Value
        {
            get { return this.value; }
        }

        public static implicit operator double( Quantity quantity )
        {
            return quantity.value;
        }

        /// <summary>
        /// Rounds both values to the given number of significant digits, then compares them;
        /// with 0 digits nothing is significant, so they compare equal.
        /// </summary>
        public int CompareRoundedSignificantDigits( Quantity other, uint digits )
        {
            if ( digits == 0 )
            {
                return 0;
            }

            return RoundSignificantDigits( this.value, digits ).CompareTo( RoundSignificantDigits( other.value, digits ) );
        }

        public override bool Equals( object obj )
        {
            return obj != null && obj.GetType() == this.GetType() && ( (Quantity)obj ).value.Equals( this.value );
        }

        public override int GetHashCode()
        {
            return this.value.GetHashCode();
        }

        public override string ToString()
        {
            return this.value + " " + this.unit;
        }

        private static double RoundSignificantDigits( double value, uint digits )
        {
            // The exponent format rounds the mantissa to the digits, so equal texts give equal doubles.
            string text = value.ToString( "E" + ( digits - 1 ), CultureInfo.InvariantCulture );
            return double.Parse( text, CultureInfo.InvariantCulture );
        }
    }

    /// <summary>
    /// A length in metres.
    /// </summary>
    [Serializable]
    public class Length : Quantity
    {
        public Length( double meters )
            : base( meters, "m" )
        {
        }

        public static Length operator -( Length first, Length second )
        {
            return new Length( first.Value - second.Value );
        }
    }

    /// <summary>
    /// An angle in radians.
    /// </summary>
    [Serializable]
    public class Angle : Quantity
    {
        public Angle( double radians )
            : base( radians, "rad" )
        {
        }

        public static Angle operator -( Angle first, Angle second )
        {
            return new Angle( first.Value - second.Value );
        }
    }

    /// <summary>
    /// A time in seconds.
    /// </summary>
    [Serializable]
    public class Time : Quantity
    {
        public Time( double seconds )
            : base( seconds, "s" )
        {
        }

        public static Time operator *( double factor, Time time )
        {
            return new Time( factor * time.Value );
        }
    }

    /// <summary>
    /// Compares values that may carry rounding noise from arithmetic.
    /// </summary>
    public static class RangeComparer
    {
        /// <summary>
        /// Relative difference below which two values count as equal.
        /// </summary>
        private const double relativeTolerance = 1e-12;

        /// <summary>
        /// Returns 0 when the values differ only by rounding noise, else their order.
        /// </summary>
        public static int Compare( double first, double second )
        {
            if ( Math.Abs( first - second ) <= relativeTolerance * Math.Max( Math.Abs( first ), Math.Abs( second ) ) )
            {
                return 0;
            }

            return first.CompareTo( second );
        }
    }
}
