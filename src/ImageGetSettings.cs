/*
 * Bundles the options for fetching an image: a validation mode, a frame count, a timeout, an
 * optional bit depth and an optional reduced area. Constructors that leave a value out keep its
 * default, so Bits stays null and ReducedArea stays the all-zero Rectangle.Empty.
 */
namespace Rendario.Applications.SAL
{
    using System.Drawing;

    using Rendario.Applications.SAL.Imaging;
    using Rendario.Common;
    using Rendario.Common.Quantities;

    public struct ImageGetSettings
    {
        /// <summary>
        /// Chaining to this() zero-initializes the struct so its auto-properties can be assigned in
        /// the body.
        /// </summary>
        public ImageGetSettings( GetImageValidation validation, int framecount, Time timeout )
            : this()
        {
            this.Validation = validation;
            this.Framecount = framecount;
            this.Timeout = timeout;
        }

        /// <summary>
        /// Passes Rectangle.Empty, so ReducedArea matches what the constructors without an area
        /// leave.
        /// </summary>
        public ImageGetSettings( GetImageValidation validation, int framecount, Time timeout, int bits )
            : this( validation, framecount, timeout, bits, Rectangle.Empty )
        {
        }

        public ImageGetSettings( GetImageValidation validation, int framecount, Time timeout, int bits, Rectangle reducedArea )
            : this()
        {
            this.Validation = validation;
            this.Framecount = framecount;
            this.Timeout = timeout;
            this.ReducedArea = reducedArea;

            this.Bits = bits;
        }

        public ImageGetSettings( GetImageValidation validation, int framecount, Time timeout, Rectangle reducedArea )
            : this()
        {
            this.Validation = validation;
            this.Framecount = framecount;
            this.Timeout = timeout;
            this.ReducedArea = reducedArea;
        }

        public GetImageValidation Validation { get; set; }
        public int Framecount { get; set; }
        public Time Timeout { get; set; }
        public int? Bits { get; set; }
        public Rectangle ReducedArea { get; set; }
    }
}
