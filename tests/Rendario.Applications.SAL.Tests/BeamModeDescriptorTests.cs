/*
 * Checks that BeamModeDescriptor.FromBeamMode gives every BeamMode a descriptor that carries that
 * mode and non-empty user text. It also checks that == and != depend on both the mode and the
 * text.
 */
namespace Rendario.Applications.SAL.Tests
{
    using System;

    using Xunit;

    public class BeamModeDescriptorTests
    {
        [Fact]
        public void EveryBeamModeHasAUserText()
        {
            foreach ( BeamMode mode in Enum.GetValues( typeof( BeamMode ) ) )
            {
                BeamModeDescriptor descriptor = BeamModeDescriptor.FromBeamMode( mode );

                Assert.Equal( mode, descriptor.BeamMode );
                Assert.False( string.IsNullOrEmpty( descriptor.UserString ) );
            }

            // Pins one exact text, so a change to Immersion's wording fails here.
            Assert.Equal( "Immersion (UHR)", BeamModeDescriptor.FromBeamMode( BeamMode.Immersion ).UserString );
        }

        [Fact]
        public void EqualityComparesModeAndText()
        {
            BeamModeDescriptor immersion = BeamModeDescriptor.FromBeamMode( BeamMode.Immersion );

            Assert.True( immersion == new BeamModeDescriptor { BeamMode = BeamMode.Immersion, UserString = "Immersion (UHR)" } );
            // The mode matches and only the text differs, yet the descriptors are unequal, so
            // equality does not rest on the mode alone.
            Assert.True( immersion != new BeamModeDescriptor { BeamMode = BeamMode.Immersion, UserString = "UHR" } );
            Assert.True( immersion != BeamModeDescriptor.FromBeamMode( BeamMode.FieldFree ) );
        }
    }
}
