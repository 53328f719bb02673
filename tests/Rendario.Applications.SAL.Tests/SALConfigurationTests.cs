/*
 * Exercises SALConfiguration loading from end to end. The shared XML in TestConfiguration is
 * either written to a temporary file and parsed, or passed as an element to the section-handler
 * Create method, and the tests read back each section's settings. Further tests trace how beam and
 * stage settling times are looked up and check that parsing ignores the thread's culture. Others
 * check that Clone copies every nested settings object, and that each kind of bad input raises a
 * ConfigurationErrorsException whose message names the fault.
 */
namespace Rendario.Applications.SAL.Tests
{
    using System.Configuration;
    using System.Globalization;
    using System.Threading;

    using Rendario.Applications.SAL.Infrastructure;
    using Rendario.Common.Metadata;
    using Xunit;

    public class SALConfigurationTests
    {
        /// <summary>
        /// Each call writes the shared XML to a new temporary file and parses that file; the
        /// tolerance and clone tests add entries to what it returns.
        /// </summary>
        private static SALConfiguration ReadTestConfiguration()
        {
            return SALConfiguration.CreateFromXMLFile( TestConfiguration.WriteFile( TestConfiguration.Xml ) );
        }

        [Fact]
        public void CreateFromXMLFileReadsEverySection()
        {
            SALConfiguration configuration = ReadTestConfiguration();

            Assert.Equal( "localhost", configuration.ConnectionSettings.ServerAddress );
            // Logins keep document order, so index 0 is the first Login element ('operator') and
            // index 1 the second.
            Assert.Equal( new[] { "operator", "service" }, new[] { configuration.ConnectionSettings.LoginSettings[0].Name, configuration.ConnectionSettings.LoginSettings[1].Name } );
            // The Password attribute comes back exactly as written, under the name
            // EncryptedPassword.
            Assert.Equal( "secret", configuration.ConnectionSettings.LoginSettings[0].EncryptedPassword );
            Assert.Equal( 0.0, configuration.BeamSettingsCollection[BeamType.ElectronBeam].BeamTiltAngle );
            Assert.Equal( 52.5, configuration.BeamSettingsCollection[BeamType.IonBeam].BeamTiltAngle );
            Assert.Equal( 2.0, configuration.BeamSettingsCollection[BeamType.ElectronBeam].BeamSettlingTimes.HighVoltageSettlingTimes.DefaultSettlingTime );
            // The IonBeam element has no SettlingTimes child, so its BeamSettlingTimes object can
            // still be reached but holds a null HighVoltageSettlingTimes.
            Assert.Null( configuration.BeamSettingsCollection[BeamType.IonBeam].BeamSettlingTimes.HighVoltageSettlingTimes );

            GisSettings gis = configuration.GasInjectionSettings.GisSettings;
            Assert.Equal( new[] { 1.5, 2.5 }, new[] { gis.NeedleInsertDelayTime, gis.NeedleRetractDelayTime } );
            // The attribute WaitForTemperatureSetpointTimeout fills
            // TemperatureSetpointWaitTimeout, and its flag turns true. The maximum temperature
            // settling time has no attribute, so its flag stays false.
            Assert.True( gis.IsTemperatureSetpointWaitTimeoutSet );
            Assert.Equal( 60u, gis.TemperatureSetpointWaitTimeout );
            Assert.False( gis.IsMaximumTemperatureSettlingTimeSet );

            MultiGisSettings multiGis = configuration.GasInjectionSettings.MultiGISSettings;
            // MGIS gives only HeatCoolTimeout and InjectTimeout, so only those two flags are true.
            Assert.True( multiGis.IsHeatCoolTimeoutSet && multiGis.IsInjectTimeoutSet );
            Assert.False( multiGis.IsInsertTimeoutSet || multiGis.IsRetractTimeoutSet );
            Assert.Equal( new[] { 300u, 30u }, new[] { multiGis.HeatCoolTimeout, multiGis.InjectTimeout } );

            Assert.Equal( 0.2, configuration.PositioningSettings.MotionStabilizeDelayTime );
            Assert.True( configuration.PositioningSettings.EnableStageRetrys );
            Assert.Equal( 3, configuration.PositioningSettings.NumberOfStageRetrys );

            PredictiveDcmSettings dcm = configuration.PredictiveDcmSettings;
            Assert.Equal( 2, dcm.PolynomialFitOrder );
            Assert.Equal( 30.5, dcm.MinimumFitWindowTime );
            // RelativeWeightingOfLast3Points='3,2,1' is split in order: the first number weights
            // the last point, the second the second-to-last and the third the third-to-last.
            Assert.Equal( new[] { 3, 2, 1 }, new[] { dcm.RelativeWeightingLastPoint, dcm.RelativeWeightingSecondToLastPoint, dcm.RelativeWeightingThirdToLastPoint } );
        }

        [Fact]
        public void SectionHandlerGivesTheSameSettingsAsTheXmlFile()
        {
            var document = new System.Xml.XmlDocument();
            document.LoadXml( TestConfiguration.Xml );

            // Create is called the way a configuration section handler is, with no parent or
            // context and only the root element. One value per section is checked to show it fills
            // the same settings as the file path.
            var configuration = (SALConfiguration)new SALConfiguration().Create( null, null, document.DocumentElement );

            Assert.Equal( "localhost", configuration.ConnectionSettings.ServerAddress );
            Assert.Equal( 52.5, configuration.BeamSettingsCollection[BeamType.IonBeam].BeamTiltAngle );
            Assert.Equal( 2.5, configuration.GasInjectionSettings.GisSettings.NeedleRetractDelayTime );
            Assert.Equal( 3, configuration.PositioningSettings.NumberOfStageRetrys );
            Assert.Equal( 2, configuration.PredictiveDcmSettings.PolynomialFitOrder );
        }

        [Fact]
        public void AppConfigFileWithoutTheSectionGivesConfigurationError()
        {
            // The test host's application configuration has no SALConfiguration section. The
            // thrown exception is a ConfigurationErrorsException, and the reason sits in its
            // InnerException.
            var exception = Assert.Throws<ConfigurationErrorsException>( () => SALConfiguration.CreateFromAppConfigFile() );

            Assert.Contains( "Section 'SALConfiguration' missing", exception.InnerException.Message );
        }

        [Fact]
        public void BeamSettlingTimeIsConfiguredWithinToleranceElseDefault()
        {
            // The electron beam's high-voltage pair runs from 1000 to 30000 with time 10.5 and
            // default 2. Its beam-current pair runs from 1E-9 to 1E-10 with time 3 and default
            // 0.5.
            BeamSettlingTimes times = ReadTestConfiguration().BeamSettingsCollection[BeamType.ElectronBeam].BeamSettlingTimes;

            // High voltage matches within 5 %, beam current within 10 %.
            Assert.Equal( 10.5, times.HighVoltageSettlingTimes.GetSettlingTime( 1040, 29000 ) );
            // 1080 is 8 % above 1000, beyond 5 %, so the default 2 comes back. In the line above,
            // 1040 (4 % off) and 29000 (about 3.3 % off) both fit.
            Assert.Equal( 2.0, times.HighVoltageSettlingTimes.GetSettlingTime( 1080, 30000 ) );
            // 1.09E-9 is 9 % off 1E-9 and 0.92E-10 is 8 % off 1E-10, both within 10 %, giving 3.
            Assert.Equal( 3.0, times.BeamCurrentSettlingTimes.GetSettlingTime( 1.09E-9, 0.92E-10 ) );
            // 1.2E-10 is 20 % off the configured 1E-10, so the default 0.5 applies.
            Assert.Equal( 0.5, times.BeamCurrentSettlingTimes.GetSettlingTime( 1E-9, 1.2E-10 ) );

            // Pairs added at run time join the lookup: 30500 is about 1.7 % off 30000 and 1000
            // matches exactly, giving 7.
            times.HighVoltageSettlingTimes.Add( new ValuePairResult( 30000, 1000, 7 ) );
            Assert.Equal( 7.0, times.HighVoltageSettlingTimes.GetSettlingTime( 30500, 1000 ) );

            // A negative pair matches within the same tolerance.
            times.HighVoltageSettlingTimes.Add( new ValuePairResult( -2000, -30000, 8 ) );
            // -2050 is 2.5 % off -2000 and -30000 matches exactly, giving 8.
            Assert.Equal( 8.0, times.HighVoltageSettlingTimes.GetSettlingTime( -2050, -30000 ) );
        }

        [Fact]
        public void DottedDecimalsReadTheSameUnderACommaDecimalCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under de-DE the comma is the decimal separator, so a culture-sensitive parse would
            // not read '52.5' as 52.5. The values checked below are dotted decimals from several
            // sections.
            Thread.CurrentThread.CurrentCulture = new CultureInfo( "de-DE" );
            try
            {
                SALConfiguration configuration = ReadTestConfiguration();

                BeamSettlingTimes times = configuration.BeamSettingsCollection[BeamType.ElectronBeam].BeamSettlingTimes;
                Assert.Equal( 52.5, configuration.BeamSettingsCollection[BeamType.IonBeam].BeamTiltAngle );
                Assert.Equal( new[] { 10.5, 0.5 }, new[] { times.HighVoltageSettlingTimes.GetSettlingTime( 1000, 30000 ), times.BeamCurrentSettlingTimes.DefaultSettlingTime } );
                Assert.Equal( 1.5, configuration.GasInjectionSettings.GisSettings.NeedleInsertDelayTime );
                Assert.Equal( 30.5, configuration.PredictiveDcmSettings.MinimumFitWindowTime );
            }
            finally
            {
                // Restoring the saved culture in finally means a failed assert cannot leave de-DE
                // on the thread for later tests.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void StageTiltSettlingTimeIsThatOfTheRangeHoldingTheAngleElseDefault()
        {
            // The configured tilt range runs from 0 to 10 with settling time 4, and the default is
            // 1.
            StageAxisSettlingTimes tilt = ReadTestConfiguration().PositioningSettings.StageAxesSettlingTimes.GetStageAxisSettlingTimes( StageAxisMask.AT );

            Assert.Equal( 4.0, tilt.GetSettlingTime( 0 ) );
            // Both ends of the range match, so its bounds are inclusive; 10.5 falls outside and
            // gets the default 1.
            Assert.Equal( 4.0, tilt.GetSettlingTime( 10 ) );
            Assert.Equal( 1.0, tilt.GetSettlingTime( 10.5 ) );
        }

        [Fact]
        public void CloneReadsTheSameAndSharesNoSettingsObject()
        {
            SALConfiguration original = ReadTestConfiguration();
            // An offset is added before cloning so that the clone has a non-empty dictionary to
            // copy and compare.
            original.GasInjectionSettings.GisSettings.GisOffsets.Add( "Pt", new System.Windows.Point( 1, 2 ) );

            var clone = (SALConfiguration)original.Clone();

            Assert.Equal( "localhost", clone.ConnectionSettings.ServerAddress );
            Assert.Equal( 52.5, clone.BeamSettingsCollection[BeamType.IonBeam].BeamTiltAngle );
            Assert.Equal( 10.5, clone.BeamSettingsCollection[BeamType.ElectronBeam].BeamSettlingTimes.HighVoltageSettlingTimes.GetSettlingTime( 1000, 30000 ) );
            Assert.Equal( 1.5, clone.GasInjectionSettings.GisSettings.NeedleInsertDelayTime );
            Assert.Equal( 30u, clone.GasInjectionSettings.MultiGISSettings.InjectTimeout );
            Assert.Equal( 4.0, clone.PositioningSettings.StageAxesSettlingTimes.GetStageAxisSettlingTimes( StageAxisMask.AT ).GetSettlingTime( 5 ) );
            Assert.Equal( 3, clone.PositioningSettings.NumberOfStageRetrys );
            Assert.Equal( 2, clone.PredictiveDcmSettings.PolynomialFitOrder );
            Assert.Equal( original.GasInjectionSettings.GisSettings.GisOffsets, clone.GasInjectionSettings.GisSettings.GisOffsets );

            // The NotSame checks require a new instance at every level, down to single logins,
            // settling-time lists, the offsets dictionary and the tilt-axis times.
            Assert.NotSame( original.ConnectionSettings.LoginSettings[0], clone.ConnectionSettings.LoginSettings[0] );
            Assert.NotSame( original.BeamSettingsCollection[BeamType.ElectronBeam].BeamSettlingTimes.HighVoltageSettlingTimes, clone.BeamSettingsCollection[BeamType.ElectronBeam].BeamSettlingTimes.HighVoltageSettlingTimes );
            Assert.NotSame( original.ConnectionSettings, clone.ConnectionSettings );
            Assert.NotSame( original.BeamSettingsCollection, clone.BeamSettingsCollection );
            Assert.NotSame( original.PositioningSettings, clone.PositioningSettings );
            Assert.NotSame( original.GasInjectionSettings, clone.GasInjectionSettings );
            Assert.NotSame( original.GasInjectionSettings.GisSettings.GisOffsets, clone.GasInjectionSettings.GisSettings.GisOffsets );
            Assert.NotSame( original.GasInjectionSettings.MultiGISSettings, clone.GasInjectionSettings.MultiGISSettings );
            Assert.NotSame( original.PositioningSettings.StageAxesSettlingTimes.GetStageAxisSettlingTimes( StageAxisMask.AT ), clone.PositioningSettings.StageAxesSettlingTimes.GetStageAxisSettlingTimes( StageAxisMask.AT ) );
            Assert.NotSame( original.PredictiveDcmSettings, clone.PredictiveDcmSettings );

            // Setting the clone's retries to 7 by deserializing a Positioning element must leave
            // the original at 3.
            clone.PositioningSettings.Deserialize( new System.Xml.XmlDocument { InnerXml = "<Positioning NumberOfStageRetrys='7' />" }.DocumentElement );
            Assert.Equal( 3, original.PositioningSettings.NumberOfStageRetrys );
        }

        /// <summary>
        /// Each row pairs broken XML with a fragment the message must contain. The rows are: an
        /// unterminated document, a non-numeric default settling time, an unknown beam type, a
        /// repeated beam type, a GIS element without its retract delay, a non-integer retry count,
        /// and a login without a password.
        /// </summary>
        [Theory]
        [InlineData( "<SALConfiguration><Positioning", "Cannot load configuration file" )]
        [InlineData( "<SALConfiguration><BeamSettingsGroup><BeamSettings BeamType='ElectronBeam'><SettlingTimes><HighVoltageSettlingTimes DefaultSettlingTime='two' /></SettlingTimes></BeamSettings></BeamSettingsGroup></SALConfiguration>", "Invalid default settling time" )]
        [InlineData( "<SALConfiguration><BeamSettingsGroup><BeamSettings BeamType='Laser' /></BeamSettingsGroup></SALConfiguration>", "Invalid beam type" )]
        [InlineData( "<SALConfiguration><BeamSettingsGroup><BeamSettings BeamType='IonBeam' /><BeamSettings BeamType='IonBeam' /></BeamSettingsGroup></SALConfiguration>", "BeamSettings for beam type 'IonBeam' double defined" )]
        [InlineData( "<SALConfiguration><GasInjection><GIS NeedleInsertDelayTime='1' /></GasInjection></SALConfiguration>", "Invalid 'NeedleRetractDelayTime' settings" )]
        [InlineData( "<SALConfiguration><Positioning NumberOfStageRetrys='many' /></SALConfiguration>", "Invalid positioning 'NumberOfStageRetrys' value" )]
        [InlineData( "<SALConfiguration><Connection><LoginSettings><Login User='operator' /></LoginSettings></Connection></SALConfiguration>", "Unspecified login password" )]
        public void BadConfigurationGivesErrorNamingTheFault( string xml, string message )
        {
            var exception = Assert.Throws<ConfigurationErrorsException>( () => SALConfiguration.CreateFromXMLFile( TestConfiguration.WriteFile( xml ) ) );

            // The check matches a fragment, so any extra detail in the message still passes.
            Assert.Contains( message, exception.Message );
        }
    }
}
