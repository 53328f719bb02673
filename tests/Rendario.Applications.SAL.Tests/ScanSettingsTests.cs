/*
 * Tests ScanSettings in three areas: turning the fractional reduced area into pixels, refusing
 * frame counts below one, and cloning every setting.
 */
namespace Rendario.Applications.SAL.Tests
{
    using System;
    using System.Drawing;
    using System.Windows;

    using Rendario.Applications.SAL.Imaging;
    using Rendario.Common.Quantities;
    using Xunit;

    public class ScanSettingsTests
    {
        [Fact]
        public void ReducedAreaInPixelsKeepsTheFractionInsideTheFrame()
        {
            // The reduced area is given as fractions of the 1024 × 884 frame.
            var settings = new ScanSettings( 1024, 884, 8, new Time( 1E-7 ) ) { ReducedArea = new Rect( 0.1, 0.25, 0.5, 0.5 ) };

            // Y is 0.25 × 884 = 221, width is 0.5 × 1024 = 512 and height is 0.5 × 884 = 442; X is
            // expected as 103 for 0.1 × 1024 = 102.4.
            Assert.Equal( new Rectangle( 103, 221, 512, 442 ), settings.ReducedAreaInPixels );

            settings.ReducedArea = Rect.Empty;
            // An empty Rect maps to Rectangle.Empty rather than to a scaled rectangle.
            Assert.Equal( Rectangle.Empty, settings.ReducedAreaInPixels );
        }

        [Fact]
        public void NumberOfFramesBelowOneIsRefused()
        {
            var settings = new ScanSettings();

            // The rejected value leaves the default of 1 in place.
            Assert.Throws<ArgumentOutOfRangeException>( () => settings.NumberOfFrames = 0 );
            Assert.Equal( 1, settings.NumberOfFrames );
        }

        [Fact]
        public void CloneKeepsEverySetting()
        {
            var settings = new ScanSettings( 512, 442, 16, new Time( 3E-7 ) )
            {
                NumberOfFrames = 4,
                ReducedArea = new Rect( 0.1, 0.2, 0.3, 0.4 ),
                ScanMode = ScanMode.ReducedArea,
                Filter = FilterType.FilterTypeIntegrate,
                ScanInterlacing = 2,
                LineIntegration = 3
            };

            var clone = (ScanSettings)settings.Clone();

            Assert.Equal( settings.ScanResolution, clone.ScanResolution );
            // The object arrays are compared element by element on their boxed values, so one
            // assert covers eight properties.
            Assert.Equal( new object[] { 16, 3E-7, 4, settings.ReducedArea, ScanMode.ReducedArea, FilterType.FilterTypeIntegrate, 2, 3 },
                new object[] { clone.ColorDepth, clone.DwellTime.Value, clone.NumberOfFrames, clone.ReducedArea, clone.ScanMode, clone.Filter, clone.ScanInterlacing, clone.LineIntegration } );
        }
    }
}
