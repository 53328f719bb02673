/*
 * Tests SiliconWaferType: reading a shape and a size in millimetres from free text, chained shape
 * and size queries, equality, and the normalized text form.
 */
namespace Rendario.Applications.SAL.Tests
{
    using Xunit;

    public class SiliconWaferTypeTests
    {
        [Fact]
        public void TextGivesShapeAndSizeForChainedQueries()
        {
            var full = new SiliconWaferType( "Full 300mm wafer" );
            var semi = new SiliconWaferType( "semi 200" );

            Assert.True( full.IsWaferShape( WaferShape.Full ).IsWaferSize( 300 ).Value );
            Assert.False( full.IsWaferShape( WaferShape.Full ).IsWaferSize( 200 ).Value );
            // A query that fails first stays false through the rest of the chain, whichever check
            // comes first.
            Assert.False( full.IsWaferSize( 200 ).IsWaferShape( WaferShape.Full ).Value );
            Assert.True( semi.IsWaferSize( 200 ).IsWaferShape( WaferShape.Semi ).Value );
        }

        [Fact]
        public void EqualityAndTextFollowShapeAndSize()
        {
            var full = new SiliconWaferType( "Full 300mm wafer" );

            Assert.True( full == new SiliconWaferType( WaferShape.Full, 300 ) );
            Assert.True( full != new SiliconWaferType( WaferShape.Quarter, 300 ) );
            // Comparing with null gives false rather than throwing.
            Assert.False( full == null );
            Assert.Equal( "Full-300mm", full.ToString() );
            Assert.Equal( "Semi-200mm", new SiliconWaferType( "semi 200" ).ToString() );
            // Text without a recognised shape prints as Unknown even though a size is present.
            Assert.Equal( "Unknown", new SiliconWaferType( "200mm" ).ToString() );
        }
    }
}
