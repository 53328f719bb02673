/*
 * Holds a scan size as a pixel width and height in a mutable, serializable struct, with named
 * presets and a zero-sized NULL value. Clone returns a fresh copy built from the two fields, and
 * ToString prints them as width and height.
 */
using System;

namespace Rendario.Applications.SAL
{
	/// <summary>
	/// Scan resolution measured in number of pixels.
	/// </summary>
	[Serializable]
	public struct ScanResolution : ICloneable
	{
		#region Static methods
		/// <summary>
		/// NULL is 0 x 0, which matches default(ScanResolution), since both fields start at zero.
		/// </summary>
		public static readonly ScanResolution NULL = new ScanResolution(0, 0);
		public static readonly ScanResolution Preset_128x111 = new ScanResolution(128, 111);
		public static readonly ScanResolution Preset_256x221 = new ScanResolution(256, 221);
		public static readonly ScanResolution Preset_512x442 = new ScanResolution(512, 442);
		public static readonly ScanResolution Preset_1024x884 = new ScanResolution(1024, 884);
		public static readonly ScanResolution Preset_2048x1768 = new ScanResolution(2048, 1768);
		public static readonly ScanResolution Preset_3584x3094 = new ScanResolution(3584, 3094);
		public static readonly ScanResolution Preset_4096x3536 = new ScanResolution(4096, 3536);
		public static readonly ScanResolution Preset_8192x7072 = new ScanResolution(8192, 7072);
		public static readonly ScanResolution Preset_12288x10608 = new ScanResolution(12288, 10608);
		#endregion
		#region Private data members
		private int width;
		private int height;
        #endregion
        #region Public methods
		/// <summary>
		/// No range check is made, so zero or negative sizes are stored as given.
		/// </summary>
		public ScanResolution(int width, int height)
		{
			// Assigning a default value to this first meets the struct rule that every field be
			// set before the constructor returns.
			this = new ScanResolution();
			
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// Width of resolution measured in number of pixels
		/// </summary>
		public int Width
		{
			get
			{
				return width;
			}
			set
			{
				width = value;
			}
		}

		/// <summary>
		/// Height of resolution measured in number of pixels
		/// </summary>
		public int Height
		{
			get
			{
				return height;
			}
			set
			{
				height = value;
			}
		}

		public override string ToString()
		{
			// For example, Preset_1024x884 prints as "1024 x 884".
			string s = String.Format("{0} x {1}", width, height);
			return s;
		}
        #endregion
        #region ICloneable methods
        /// <summary>
        /// Because this is a struct, the copy comes back boxed as an object, and callers must cast
        /// it back to ScanResolution.
        /// </summary>
        public object Clone()
		{
			return new ScanResolution(this.width, this.height);
		}
		#endregion
	}
}
