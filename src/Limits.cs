/*
 * Immutable generic min/max pair: the constructor sets both values once and never checks them
 * against each other, so Min may exceed Max. ToString prints both; for example, new Limits<int>(1,
 * 5) gives "Min:1 Max:5".
 */
using System;

namespace Rendario.Applications.SAL
{
   [Serializable]
   public struct Limits<T>
   {
      #region Fields (2)

      private readonly T max;
      private readonly T min;

      #endregion Fields

      #region Constructors (1) 

      public Limits(T min, T max)
      {
         this.min = min;
         this.max = max;
      }

      #endregion Constructors

      #region Properties (2)

      public T Max
      {
         get
         {
            return max;
         }
      }

      public T Min
      {
         get
         {
            return min;
         }
      }

      #endregion Properties

      #region Methods (1) 

      public override string ToString()
      {
         return string.Format("Min:{0} Max:{1}", this.min, this.max);
      }

      #endregion Methods
   }
}
