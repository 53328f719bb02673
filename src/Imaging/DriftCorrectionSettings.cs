using System;
using System.Windows;

namespace Rendario.Applications.SAL.Imaging
{
	/// <summary>
	/// Class that is used to define and retrieve settings used
	/// to readjust settings of the microscope to compensate for
	/// drift in a scan or acquisition
	/// </summary>
	[Serializable]
	public class DriftCorrectionSettings : ICloneable
	{
		#region Private member data
		/// <summary>
		/// Rect.Empty marks that no region of interest has been set.
		/// </summary>
		private Rect regionOfInterest = Rect.Empty;
		/// <summary>
		/// The tail fractions default to ignoring 0.1% of pixels at each end of the histogram.
		/// </summary>
		private double bottomTailFraction = 0.001;
		private double topTailFraction = 0.999;
		/// <summary>
		/// Gray levels default to the full 8-bit range 0..255.
		/// </summary>
		private double bottomGrayLevel = 0;
		private double topGrayLevel = 255;
		#endregion
		#region Public interface
		#region Constructors
		/// <summary>
		/// Creates a settings object with default values
		/// </summary>
		public DriftCorrectionSettings ()
		{
		}

		/// <summary>
		/// Creates and initializes a settings object
		/// </summary>
		/// <param name="reducedAreaDci">Subset rectangle of scanning frame</param>
		public DriftCorrectionSettings (Rect reducedAreaDci)
		{
			// The rectangle is stored as given, with no check that it lies inside the scan frame.
			regionOfInterest = reducedAreaDci;
		}
		#endregion
		/// <summary>
		/// Subset rectangle of scanning frame to use in DCI
		/// </summary>
		public Rect RegionOfInterest
		{
			get
			{
				return regionOfInterest;
			}
			set
			{
				regionOfInterest = value;
			}
		}
		/// <summary>
		/// Fraction of pixels to ignore DCI (at the low end)
		/// </summary>
		/// <remarks>
		/// Depending upon the algorithm used (e.g. HistogramDetector),
		/// this property is used to set the lower limit bin to ignore
		/// when computing the histogram for the ROI
		/// </remarks>
		public double BottomTailFraction
		{
			get
			{
				return bottomTailFraction;
			}
			set
			{
				bottomTailFraction = value;
			}
		}
		
		/// <summary>
		/// Fraction of pixels to ignore DCI (at the high end)
		/// </summary>
		/// <remarks>
		/// Depending upon the algorithm used (e.g. HistogramDetector),
		/// this property is used to set the upper limit bin to ignore
		/// when computing the histogram for the ROI
		/// </remarks>
		public double TopTailFraction
		{
			get
			{
				return topTailFraction;
			}
			set
			{
				topTailFraction = value;
			}
		}

		/// <summary>
		/// Pixel level of the data for BottomTailFraction
		/// </summary>
		public double BottomGrayLevel
		{
			get
			{
				return bottomGrayLevel;
			}
			set
			{
				bottomGrayLevel = value;
			}
		}

		/// <summary>
		/// Pixel level of the data for TopTailFraction
		/// </summary>
		public double TopGrayLevel
		{
			get
			{
				return topGrayLevel;
			}
			set
			{
				topGrayLevel = value;
			}
		}
		#endregion
		#region ICloneable methods
		/// <summary>
		/// Creates a copy of the object
		/// </summary>
		public object Clone ()
		{
			// Rect is a value type, so copying the fields gives an independent clone.
			DriftCorrectionSettings newObject = new DriftCorrectionSettings ();

			newObject.regionOfInterest = this.regionOfInterest;
			newObject.bottomTailFraction = this.bottomTailFraction;
			newObject.topTailFraction = this.topTailFraction;
			newObject.bottomGrayLevel = this.bottomGrayLevel;
			newObject.topGrayLevel = this.topGrayLevel;

			return newObject;
		}
		#endregion
	}
}
