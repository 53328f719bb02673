/*
 * Checks PostLoadActionExtension. ConvertFromStringFlags reads text separated by | into combined
 * flags, matching either a member's name or its description in any letter case. It throws
 * ArgumentOutOfRangeException for a part it cannot match. CorrectActionFlags keeps only the
 * available flags, and GetDescription returns a member's description text.
 */
namespace Rendario.Applications.SAL.Tests
{
    using System;

    using Xunit;

    public class PostLoadActionExtensionTests
    {
        [Fact]
        public void ConvertFromStringFlagsJoinsNamesAndDescriptionsInAnyCase()
        {
            // "Switch Both Beams ON" matches the description "Switch both beams On",
            // "TAKENAVIGATIONCAMERAPICTURE" matches a name in another case, and spaces around the
            // bars are accepted.
            PostLoadAction actions = PostLoadActionExtension.ConvertFromStringFlags( "MoveToDefaultEucentricZ | Switch Both Beams ON|TAKENAVIGATIONCAMERAPICTURE" );

            Assert.Equal( PostLoadAction.MoveToDefaultEucentricZ | PostLoadAction.SwitchBothBeamsOn | PostLoadAction.TakeNavigationCameraPicture, actions );
        }

        [Theory]
        [InlineData( "MoveToDefaultEucentricZ | Dance" )]
        [InlineData( "None||All" )]
        public void ConvertFromStringFlagsRefusesAnUnknownName( string text )
        {
            Assert.Throws<ArgumentOutOfRangeException>( () => PostLoadActionExtension.ConvertFromStringFlags( text ) );
        }

        [Fact]
        public void CorrectActionFlagsKeepsTheAvailableOnes()
        {
            PostLoadAction available = PostLoadAction.MoveToDefaultEucentricZ | PostLoadAction.SwitchBothBeamsOn | PostLoadAction.MoveToDefaultOrientation;

            // Asking for All yields exactly the available set, so the result is the requested
            // flags masked by the available ones.
            Assert.Equal( available, PostLoadActionExtension.CorrectActionFlags( PostLoadAction.All, available ) );
            Assert.Equal( PostLoadAction.SwitchBothBeamsOn, PostLoadActionExtension.CorrectActionFlags( PostLoadAction.SwitchBothBeamsOn | PostLoadAction.MoveToDefaultLoadPosition, available ) );
        }

        [Fact]
        public void GetDescriptionGivesTheDescriptionAttribute()
        {
            Assert.Equal( "Switch both beams On", PostLoadAction.SwitchBothBeamsOn.GetDescription() );
            // All has a description of its own rather than a list of its members' descriptions.
            Assert.Equal( "All actions", PostLoadAction.All.GetDescription() );
        }
    }
}
