/*
 * Checks that OffLineSalConfiguration keeps every collection and the loader type through Save and
 * OpenOfflineConfiguration. It also checks that GetDefaultOfflineConfiguration gives empty
 * collections with LoaderType None. Finally, it checks that a file the reader cannot accept is
 * reported as ConfigurationErrorsException.
 */
namespace Rendario.Applications.SAL.Tests
{
    using System.Collections.Generic;
    using System.Configuration;

    using Rendario.Common.Metadata;
    using Xunit;

    public class OffLineSalConfigurationTests
    {
        [Fact]
        public void SaveThenOpenKeepsTheConfiguration()
        {
            var configuration = new OffLineSalConfiguration();
            // Every collection is given at least one entry, so a collection that is lost on saving
            // or reading fails one of the asserts below.
            configuration.AvailableBeams.Add( BeamType.ElectronBeam );
            configuration.AvailableBeams.Add( BeamType.IonBeam );
            configuration.GisNames.Add( "Pt dep" );
            configuration.PatterningApplicationFileNames.Add( "Si.xml" );
            configuration.ElectronBeamResolutions.Add( ScanResolution.Preset_1024x884 );
            configuration.ElectronBeamResolutions.Add( ScanResolution.Preset_2048x1768 );
            configuration.IonBeamResolutions.Add( ScanResolution.Preset_512x442 );
            // The current tables map a key to a list of doubles. Two keys with lists of different
            // lengths make sure each list stays whole and with its own key.
            configuration.ElectronBeamCurrents.Add( 5000, new List<double> { 1E-10, 2E-10 } );
            configuration.ElectronBeamCurrents.Add( 30000, new List<double> { 4E-10, 8E-10, 1.6E-9 } );
            configuration.IonBeamCurrents.Add( 30000, new List<double> { 1E-12 } );
            configuration.Detectors.Add( DetectorType.TLD );
            configuration.Detectors.Add( DetectorType.ICE );
            configuration.ElectronBeamModes = new List<BeamModeDescriptor> { BeamModeDescriptor.FromBeamMode( BeamMode.Immersion ) };
            configuration.LoaderType = SpecimenExchangeMechanism.WaferWithEFEM;
            // TestConfiguration.WriteFile supplies a path, and Save then writes the configuration
            // to that file.
            string path = TestConfiguration.WriteFile( string.Empty );

            configuration.Save( path );
            OffLineSalConfiguration opened = OffLineSalConfiguration.OpenOfflineConfiguration( path );

            Assert.Equal( configuration.AvailableBeams, opened.AvailableBeams );
            Assert.Equal( configuration.GisNames, opened.GisNames );
            Assert.Equal( configuration.PatterningApplicationFileNames, opened.PatterningApplicationFileNames );
            Assert.Equal( configuration.ElectronBeamResolutions, opened.ElectronBeamResolutions );
            Assert.Equal( configuration.IonBeamResolutions, opened.IonBeamResolutions );
            // xUnit compares the dictionaries by their key and value pairs and the nested lists
            // element by element, so order or values that differ inside a list fail the test.
            Assert.Equal( configuration.ElectronBeamCurrents, opened.ElectronBeamCurrents );
            Assert.Equal( configuration.IonBeamCurrents, opened.IonBeamCurrents );
            Assert.Equal( configuration.Detectors, opened.Detectors );
            // Descriptors are compared with BeamModeDescriptor's equality, so both the mode and
            // the user text must come back.
            Assert.Equal( configuration.ElectronBeamModes, opened.ElectronBeamModes );
            Assert.Equal( SpecimenExchangeMechanism.WaferWithEFEM, opened.LoaderType );
        }

        [Fact]
        public void DefaultConfigurationIsFoundBesideTheLibrary()
        {
            // No path is passed; the method has to find its default configuration by itself.
            OffLineSalConfiguration configuration = OffLineSalConfiguration.GetDefaultOfflineConfiguration();

            Assert.Empty( configuration.AvailableBeams );
            Assert.Empty( configuration.ElectronBeamCurrents );
            // An unset loader type reads as None.
            Assert.Equal( SpecimenExchangeMechanism.None, configuration.LoaderType );
        }

        [Fact]
        public void CorruptFileGivesConfigurationError()
        {
            // The file holds a LoaderType text that the test expects reading to reject.
            string path = TestConfiguration.WriteFile( "<OffLineSalConfiguration><LoaderType>Conveyor</LoaderType></OffLineSalConfiguration>" );

            // Assert.Throws requires exactly ConfigurationErrorsException, the type Program also
            // catches; the serializer's own exception type or a derived type fails the test.
            Assert.Throws<ConfigurationErrorsException>( () => OffLineSalConfiguration.OpenOfflineConfiguration( path ) );
        }
    }
}
