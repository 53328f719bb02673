/*
 * Describes a wafer by shape and size in millimetres, parses both from free text, and offers
 * chained checks whose results convert to bool. IsWaferShape and IsWaferSize return either a
 * CorrectWaferQuery that keeps the wafer, so a further check compares against the same wafer, or a
 * WrongWaferQuery whose further checks stay false. Equality and hashing use shape and size
 * together.
 */
using System;
namespace Rendario.Applications.SAL
{
    public class SiliconWaferType 
    {
        public WaferShape WaferShape { get; set; }
        public int WaferSize { get;  set; }

        public SiliconWaferType(WaferShape shape, int size)
        {
            WaferShape = shape;
            this.WaferSize = size;
        }
        
        public SiliconWaferType()
        {
            WaferShape = WaferShape.Unknown;
        }
        /// <summary>
        /// Matching is case-insensitive, and later checks overwrite earlier ones, so "half quarter"
        /// gives Quarter and "300 to 150" gives 150. Text such as "1500" also matches 150. Text
        /// with no size keyword leaves WaferSize at 0, and a null string throws on ToLower.
        /// </summary>
        public SiliconWaferType(string str)
        {
            WaferShape = WaferShape.Unknown;
            str = str.ToLower();
            if (str.Contains("full"))
                WaferShape = WaferShape.Full;
            if (str.Contains("half") || str.Contains("semi"))
                WaferShape = WaferShape.Semi;
            if (str.Contains("quarter"))
                WaferShape = WaferShape.Quarter;
            if (str.Contains("300"))
                WaferSize = 300;
            if (str.Contains("450"))
                WaferSize = 450;
            if (str.Contains("200"))
                WaferSize = 200;
            if (str.Contains("150"))
                WaferSize = 150;
        }

       public IWaferTypeQueryResult IsWaferShape(WaferShape shape)
        {
            if(shape == this.WaferShape)
                return new CorrectWaferQuery(this);
            else
                return new WrongWaferQuery();

        }

        public IWaferTypeQueryResult IsWaferSize(int size)
        {
            if(size == WaferSize)
                return new CorrectWaferQuery(this);
            else
                return new WrongWaferQuery();
        }
        /// <summary>
        /// Example: Full with size 300 prints "Full-300mm"; an Unknown shape prints only "Unknown",
        /// whatever the size.
        /// </summary>
        public override string ToString()
        {
            if (WaferShape == WaferShape.Unknown)
                return "Unknown";
            string waferSize = WaferSize + "mm";
            return WaferShape + "-" + waferSize;
        }


        protected bool Equals(SiliconWaferType other)
        {
            return WaferShape == other.WaferShape && WaferSize == other.WaferSize;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requiring the exact runtime type stops a derived instance from equalling a base one.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((SiliconWaferType) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplying the shape by 397 before the XOR keeps the shape apart from the size
                // bits, and unchecked lets the product wrap instead of throwing.
                return ((int) WaferShape*397) ^ WaferSize;
            }
        }

        public static bool operator ==(SiliconWaferType left, SiliconWaferType right)
        {
            // The static object.Equals treats two nulls as equal and one null as unequal before it
            // calls the override.
            return Equals(left, right);
        }

        public static bool operator !=(SiliconWaferType left, SiliconWaferType right)
        {
            return !Equals(left, right);
        }

   




    }

    public class CorrectWaferQuery : IWaferTypeQueryResult
    {
        private SiliconWaferType waferType; 
        internal CorrectWaferQuery(SiliconWaferType waferType)
        {
            this.waferType = waferType;
        }

        /// <summary>
        /// The conversion ignores its argument and always yields true, but it only applies when the
        /// result is typed as this class; code holding the interface reads Value instead.
        /// </summary>
        public static implicit operator bool(CorrectWaferQuery correctWaferQuery)
        {
            return true;
        }

        public bool Value { get { return true; }}
        public IWaferTypeQueryResult IsWaferShape(WaferShape shape)
        {
            if (shape == waferType.WaferShape)
                return new CorrectWaferQuery(this.waferType);
            else
                return new WrongWaferQuery();
        }

        public IWaferTypeQueryResult IsWaferSize(int size)
        {
            if (size == waferType.WaferSize)
                return new CorrectWaferQuery(this.waferType);
            else
                return new WrongWaferQuery();
        }


    }
    public class WrongWaferQuery : IWaferTypeQueryResult
    {
         internal WrongWaferQuery()
         {
            
         }

         public static implicit operator bool(WrongWaferQuery wrongWaferQuery)
         {
             return false;
         }


         public bool Value { get { return false; } }
         /// <summary>
         /// Once a check has failed, every further check stays false without looking at its
         /// argument.
         /// </summary>
         public IWaferTypeQueryResult IsWaferShape(WaferShape shape)
         {
             return new WrongWaferQuery();
         }

         public IWaferTypeQueryResult IsWaferSize(int size)
         {
             return new WrongWaferQuery();
         }
    }
}
