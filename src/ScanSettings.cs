/*
 * Holds the parameters of one scan: resolution, dwell time, filter, colour depth, frame count,
 * scan mode, line integration, interlacing and an optional reduced area. ReducedAreaInPixels turns
 * the reduced area into a pixel rectangle using the current resolution, and Clone rebuilds an
 * equivalent object through the public setters. Only NumberOfFrames validates its input.
 */
using System;

using Rendario.Common.Quantities;
using Rendario.Applications.SAL.Imaging;
using System.Drawing;
using System.Windows;

namespace Rendario.Applications.SAL
{
   [Serializable]
    public class ScanSettings : ICloneable
    {
        #region Private members

        /// <summary>
        /// Rect.Empty means no reduced area; ReducedAreaInPixels returns Rectangle.Empty for it.
        /// </summary>
        private System.Windows.Rect reducedArea = Rect.Empty;
        private Time dwellTime;
        private ScanResolution scanResolution;
        private FilterType filter = FilterType.FilterTypeAverage;
        private int colorDepth = 8;
        private int numberOfFrames = 1;
        private ScanMode scanMode;
        private int lineIntegration = 1;
        private int scanInterlacing = 1;
        #endregion

        #region Public members

        public ScanMode ScanMode
        {
            get { return scanMode; }
            set { scanMode = value; }
        }

        public Time DwellTime
        {
            get { return dwellTime; }
            set { dwellTime = value; }
        }

        public FilterType Filter
        {
            get { return filter; }
            set { filter = value; }
        }

        /// <summary>
        /// Scan output color depth
        /// </summary>
        public int ColorDepth
        {
            get { return colorDepth; }
            set
            {
                colorDepth = value;
            }
        }

        public ScanResolution ScanResolution
        {
            get { return scanResolution; }
            set { scanResolution = value; }
        }

        public int NumberOfFrames
        {
            get { return numberOfFrames; }
            set
            {
                // Zero or negative frame counts are rejected; the field starts at 1, so the rule
                // holds from construction.
                if (value < 1)
                {
                    throw new ArgumentOutOfRangeException("Number of frames should be >=1");
                }
                numberOfFrames = value;

            }
        }

        /// <summary>
        /// Expressed as a percent of the full frame
        /// </summary>
        public Rect ReducedArea
        {
            get { return reducedArea; }
            set { reducedArea = value; }
        }


        public int LineIntegration
        {
            get { return lineIntegration; }
            set
            {
                lineIntegration = value;
            }
        }

        public int ScanInterlacing
        {
            get { return scanInterlacing; }
            set
            {
            scanInterlacing = value;
            }
        }


        /// <summary>
        /// converts percent reduced area to actual pixels
        /// </summary>
        public System.Drawing.Rectangle ReducedAreaInPixels
        {
            get
            {
                // Only Rect.Empty counts as empty here; a zero-size Rect at some position is not
                // empty and yields a zero-size pixel rectangle.
                if (reducedArea.IsEmpty)
                    return Rectangle.Empty;

                // The Rect values are multiplied straight into the resolution, so they act as
                // fractions of the frame; the origin is rounded up and the size down. For 1024x768
                // and a Rect of (0.25, 0.5, 0.5, 0.25) this gives x 256, y 384, width 512, height
                // 192, while a Left of 0.2501 would round x up to 257.
                int x = (int)Math.Ceiling(this.scanResolution.Width * reducedArea.Left);
                int y = (int)Math.Ceiling(this.scanResolution.Height * reducedArea.Top);
                int width = (int)Math.Floor(this.scanResolution.Width * reducedArea.Width);
                int height = (int)Math.Floor(this.scanResolution.Height * reducedArea.Height);
                return new Rectangle(x, y, width, height);
            }
        }

        #endregion

        #region Constructors
        public ScanSettings()
        {
            // Resolution comes from ScanResolution's parameterless constructor; dwell time is left
            // unassigned.
            scanResolution = new ScanResolution();
        }

        public ScanSettings(int width, int height, int colorDepth, Time dwell)
            : this(new ScanResolution(width, height), colorDepth, dwell)
        {

        }
        /// <summary>
        /// Uses the given resolution, dwell and depth; other fields keep their initializer
        /// defaults, such as one frame and average filtering.
        /// </summary>
        public ScanSettings(ScanResolution scanResolution, int colorDepth, Time dwell)
        {
            this.scanResolution = scanResolution;
            this.dwellTime = dwell;
            this.colorDepth = colorDepth;
        }
        #endregion



        public object Clone()
        {
            // Populate properties
            ScanSettings clone = new ScanSettings(this.ScanResolution.Width, this.ScanResolution.Height, ColorDepth, DwellTime);
            clone.NumberOfFrames = NumberOfFrames;
            clone.ReducedArea = ReducedArea;
            clone.ScanMode = this.ScanMode;
            clone.Filter = Filter;
            clone.ScanInterlacing = ScanInterlacing;
            clone.LineIntegration = LineIntegration;
            return clone;
        }
    }
}
