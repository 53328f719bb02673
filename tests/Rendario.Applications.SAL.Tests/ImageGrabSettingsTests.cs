/*
 * Builds image-grab settings of the Basic, File and Dcm kinds on one shared 1024 x 768 resolution.
 * The tests check the acquisition time, the ToString text, and that clones and copy constructors
 * keep every value that Read collects. Copies must also keep the File class and get their own
 * DriftCorrectionSettings object. Read puts all the compared values into one array, so a single
 * Assert.Equal covers them in a fixed order.
 */
namespace Rendario.Applications.SAL.Tests
{
    using System;
    using System.Drawing;
    using System.Windows;

    using Rendario.Applications.SAL.Imaging;
    using Rendario.Applications.SAL.Patterning;
    using Rendario.Common.Quantities;
    using Xunit;

    public class ImageGrabSettingsTests
    {
        private static readonly ScanResolution resolution = new ScanResolution( 1024, 768 );

        /// <summary>
        /// The optional properties are set after construction, and TopGrayLevel is changed on the
        /// DriftCorrectionSettings object the constructor made, so a copy that drops any of them
        /// shows up in Read.
        /// </summary>
        private static ImageGrabSettingsFile CreateFileSettings()
        {
            var settings = new ImageGrabSettingsFile( resolution, new Time( 1E-7 ), 2, DciStrategy.None, new Rect( 0.1, 0.1, 0.5, 0.5 ), new Rect( 0, 0, 0.2, 0.2 ), true, "grab.tif" )
            {
                LineIntegration = 3,
                ScanInterlacing = 2,
                ColorDepth = 16,
                SetActiveBeamInQuad = false,
                CompensatePixelSizeForBeamAngle = true,
                SaveDCFIFrameImages = true,
                TimeOutForSavedDCFIFrameImages = 60,
                TempAcquiredImagesFolder = "/tmp/dcfi"
            };
            settings.DriftCorrectionSettings.TopGrayLevel = 200;
            return settings;
        }

        /// <summary>
        /// FileName is not part of this array, so a copy given another file name still reads the
        /// same.
        /// </summary>
        private static object[] Read( ImageGrabSettings settings )
        {
            return new object[]
            {
                settings.ScanResolution, settings.DwellTime.Value, settings.NumberOfFrames, settings.LineIntegration, settings.ScanInterlacing, settings.ColorDepth,
                settings.DciStrategy, settings.ReducedAreaRegion, settings.DriftCorrectionSettings.RegionOfInterest, settings.DriftCorrectionSettings.TopGrayLevel,
                settings.StretchHistogram, settings.SetActiveBeamInQuad, settings.CompensatePixelSizeForBeamAngle, settings.SaveDCFIFrameImages,
                settings.TimeOutForSavedDCFIFrameImages, settings.TempAcquiredImagesFolder
            };
        }

        [Fact]
        public void AcquisitionTimeIsPixelsTimesDwellTimesFramesTimesLineIntegration()
        {
            var settings = new ImageGrabSettingsBasic( resolution, new Time( 1E-7 ), 2 ) { LineIntegration = 3, ScanInterlacing = 4 };

            // Worked value: 1024 x 768 = 786432 pixels x 1E-7 s = 0.0786432 s, x 2 frames x line
            // integration 3 = 0.4718592 s. ScanInterlacing 4 does not enter the product. The
            // comparison uses 12 decimal places.
            Assert.Equal( 1024 * 768 * 1E-7 * 6, settings.GetAcquisitionTime(), 12 );
        }

        [Fact]
        public void TextNamesTheSettings()
        {
            var dcm = new ImageGrabSettingsDcm( resolution, new Time( 1E-7 ), new Rectangle( 1, 2, 3, 4 ), new Time( 5 ) );

            // The Dcm constructor takes no frame count, and the text shows 1 frame, interlacing 1
            // and line integration 1. The rectangle appears in System.Drawing's {X=..,Y=..} form.
            Assert.Equal( "Res:1024 x 768 Dwell time:1E-07 s #Frames:1 Scan Interlacing: 1, Line Integration: 1, Reduced area region: {X=1,Y=2,Width=3,Height=4}, Rescan interval: 5 s", dcm.ToString() );
            string text = CreateFileSettings().ToString();
            // Only the start, the DCI strategy and the end of the File text are pinned; the
            // reduced area and the other parts between them are not checked.
            Assert.StartsWith( "Res:1024 x 768 Dwell time:1E-07 s #Frames:2 Scan Interlacing: 2, Line Integration: 3, Reduced Area: ", text );
            Assert.Contains( "DCI Strategy: None", text );
            Assert.EndsWith( "Stretch Histo: True , File Name: grab.tif", text );
        }

        [Fact]
        public void CopiesReadTheSameAsTheirSource()
        {
            ImageGrabSettingsFile source = CreateFileSettings();

            var fileClone = (ImageGrabSettingsFile)source.Clone();
            // Cloning through the ImageGrabSettings cast must still produce an
            // ImageGrabSettingsFile, as checked below.
            var clone = (ImageGrabSettings)( (ImageGrabSettings)source ).Clone();
            var fromSettings = new ImageGrabSettingsFile( source, "copy.tif" );
            // Copies a File source into the plain ImageGrabSettings class; only line integration,
            // interlacing and colour depth are checked for this copy.
            var fromBasic = new ImageGrabSettings( source );
            // The Dcm copy inherits the source's values, gets its own region and rescan interval,
            // and is then cloned, so both kinds of value must survive Clone.
            var dcm = (ImageGrabSettingsDcm)new ImageGrabSettingsDcm( source ) { ReducedAreaRegion = new Rectangle( 1, 2, 3, 4 ), RescanInterval = new Time( 5 ) }.Clone();

            Assert.Equal( Read( source ), Read( fileClone ) );
            Assert.Equal( "grab.tif", fileClone.FileName );
            Assert.Equal( Read( source ), Read( clone ) );
            Assert.Equal( Read( source ), Read( fromSettings ) );
            Assert.IsType<ImageGrabSettingsFile>( clone );
            // Clone called through ICloneable and through ImageGrabSettingsBasic must also give
            // the File class.
            Assert.IsType<ImageGrabSettingsFile>( ( (ICloneable)source ).Clone() );
            Assert.IsType<ImageGrabSettingsFile>( ( (ImageGrabSettingsBasic)source ).Clone() );
            // A distinct DriftCorrectionSettings object means changing a copy's drift settings
            // leaves the source's unchanged.
            Assert.NotSame( source.DriftCorrectionSettings, fileClone.DriftCorrectionSettings );
            Assert.NotSame( source.DriftCorrectionSettings, clone.DriftCorrectionSettings );
            Assert.NotSame( source.DriftCorrectionSettings, fromSettings.DriftCorrectionSettings );
            Assert.Equal( new object[] { 3, 2, 16 }, new object[] { fromBasic.LineIntegration, fromBasic.ScanInterlacing, fromBasic.ColorDepth } );
            // NumberOfFrames is 2 here because it is copied from the source, unlike the 1 that the
            // Dcm constructor gives.
            Assert.Equal( new object[] { 2, 3, 2, 16, new Rectangle( 1, 2, 3, 4 ), 5.0 }, new object[] { dcm.NumberOfFrames, dcm.LineIntegration, dcm.ScanInterlacing, dcm.ColorDepth, dcm.ReducedAreaRegion, dcm.RescanInterval.Value } );
        }
    }
}
