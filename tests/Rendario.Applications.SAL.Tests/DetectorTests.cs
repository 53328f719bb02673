/*
 * Serializes Detector subclasses through an XmlSerializer built for the base type and reads them
 * back. The test checks that the concrete class survives the round trip, along with the values
 * that were set and the defaults that were not.
 */
namespace Rendario.Applications.SAL.Tests
{
    using System.IO;
    using System.Xml.Serialization;

    using Xunit;

    public class DetectorTests
    {
        /// <summary>
        /// The serializer is created for Detector, not for the subclass, so the class of the
        /// returned object depends on what the written XML records.
        /// </summary>
        private static Detector RoundTrip( Detector detector )
        {
            var serializer = new XmlSerializer( typeof( Detector ) );
            var writer = new StringWriter();
            serializer.Serialize( writer, detector );
            return (Detector)serializer.Deserialize( new StringReader( writer.ToString() ) );
        }

        [Fact]
        public void XmlRoundTripKeepsClassAndValues()
        {
            var cbs = new DetectorCBS { Gain = 0.5, Offset = -0.25, Detectormode = DetectorMode.SecondaryElectrons };
            cbs.B.Enable = true;
            cbs.B.Polarity = Polarity.Positive;
            var tld = new DetectorTLD { Name = "TLD upper", SuctionTubeVoltage = 150, Gain = 0.8 };

            // Assert.IsType requires the exact class; a plain Detector or any other subclass
            // fails.
            var cbsBack = Assert.IsType<DetectorCBS>( RoundTrip( cbs ) );
            var tldBack = Assert.IsType<DetectorTLD>( RoundTrip( tld ) );

            // DetType and Name are never set on cbs, so the expected CBS and "CBS" must come from
            // the subclass itself and survive the round trip.
            Assert.Equal( new object[] { DetectorType.CBS, "CBS", 0.5, -0.25, DetectorMode.SecondaryElectrons }, new object[] { cbsBack.DetType, cbsBack.Name, cbsBack.Gain, cbsBack.Offset, cbsBack.Detectormode } );
            Assert.Equal( new object[] { "B", true, Polarity.Positive, "D", false }, new object[] { cbsBack.B.Name, cbsBack.B.Enable, cbsBack.B.Polarity, cbsBack.D.Name, cbsBack.D.Enable } );
            // The array elements are compared with Equals, under which a boxed int 150 would not
            // equal a double, so the voltage is written as 150.0. The unset Mirror and Offset must
            // read back as null.
            Assert.Equal( new object[] { DetectorType.TLD, "TLD upper", 150.0, null, 0.8, null }, new object[] { tldBack.DetType, tldBack.Name, tldBack.SuctionTubeVoltage, tldBack.Mirror, tldBack.Gain, tldBack.Offset } );
        }
    }
}
