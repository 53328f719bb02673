// Stand-in for the maker's Rendario.Common.StageLocationBundle, which no registry serves: only the
// members that the library calls.
namespace Rendario.Common.StageLocationBundle
{
    using System;

    using Rendario.Common.Quantities;

    /// <summary>
    /// A stage location: three lengths and the rotations about the three axes.
    /// A null axis is not set.
    /// </summary>
    [Serializable]
    public class StageLocation
    {
        public StageLocation( Length x, Length y )
        {
            this.X = x;
            this.Y = y;
        }

        public Length X { get; set; }

        public Length Y { get; set; }

        public Length Z { get; set; }

        public Angle Rx { get; set; }

        public Angle Ry { get; set; }

        public Angle Rz { get; set; }
    }
}
