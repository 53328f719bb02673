/*
 * Checks Position, whose constructor takes three lengths followed by two angles, any of which may
 * be null. The tests cover its text form, the AvailableAxes mask, and equality that tolerates
 * arithmetic rounding noise. They also cover normalisation of R into one turn, significant-figure
 * comparison, subtraction and Abs, and casts to and from StageLocation, where BT is carried as
 * well.
 */
namespace Rendario.Applications.SAL.Tests
{
    using System;

    using Rendario.Common.Quantities;
    using Rendario.Common.StageLocationBundle;
    using Xunit;

    public class PositionTests
    {
        [Fact]
        public void TextShowsNanometresOrMicrometresWithOneSpaceBetweenPrintedAxes()
        {
            var position = new Position( new Length( 1E-6 ), new Length( 2E-6 ), null, new Angle( 1.5 ), null );
            var move = new MoveSettings( new Position( new Length( 1.5E-6 ), null, new Length( 500E-9 ), null, new Angle( 0.25 ) ), PositioningMoveMode.Absolute, PositioningCoordinateSystem.Specimen );

            // Null axes are left out of the text, values print in exponent form such as 1e-6, and
            // zero prints as 0.
            Assert.Equal( "{x:1e-6 y:2e-6 r:1.5}", position.ToString() );
            Assert.Equal( "{x:-2e-6 z:0}", new Position( new Length( -2E-6 ), null, new Length( 0 ), null, null ).ToString() );
            // Inside the MoveSettings text, 1.5E-6 prints as 1.500e-6 and 500E-9 as 500e-9, and
            // the fifth axis is labelled at.
            Assert.Equal( "Position: {x:1.500e-6 z:500e-9 at:0.25} Move Mode: Absolute CoordinateSystem: Specimen Move With Capprobe: False", move.ToString() );
        }

        [Fact]
        public void AvailableAxesHoldsEachAxisThatIsSetAndNotNaN()
        {
            var position = new Position( new Length( 1E-3 ), new Length( double.NaN ), null, new Angle( 0 ), null );
            position.BT = new Angle( 0.1 );

            // Y is NaN and Z and the fifth axis are null, so they are left out. R is 0 but set, so
            // it counts, and BT set after construction also counts.
            Assert.Equal( StageAxisMask.X | StageAxisMask.R | StageAxisMask.BT, position.AvailableAxes );
            Assert.Equal( (StageAxisMask)0, Position.Empty.AvailableAxes );
        }

        [Fact]
        public void EqualityIgnoresRoundingNoiseButNotAnotherValueOrAxisSet()
        {
            var position = new Position( new Length( 0.3E-6 ), new Length( 1E-3 ), null, new Angle( 0.3 ), null );

            // 0.1 + 0.2 gives 0.30000000000000004, which differs from 0.3 only by rounding noise,
            // so the positions are equal. A Y of 1.001E-3 against 1E-3 is a real difference, and Z
            // set to 0 against null changes the axis set.
            Assert.True( position == new Position( new Length( 0.1E-6 + 0.2E-6 ), new Length( 1E-3 ), null, new Angle( 0.1 + 0.2 ), null ) );
            Assert.True( position != new Position( new Length( 0.3E-6 ), new Length( 1.001E-3 ), null, new Angle( 0.3 ), null ) );
            Assert.True( position != new Position( new Length( 0.3E-6 ), new Length( 1E-3 ), new Length( 0 ), new Angle( 0.3 ), null ) );
        }

        [Fact]
        public void RSetterNormalisesIntoOneTurn()
        {
            var position = new Position { R = new Angle( -Math.PI / 2 ) };
            // -pi/2 plus one turn gives 1.5 pi. Below, 5 pi wraps to pi, and exactly 2 pi becomes
            // exactly 0, so the range includes 0 and excludes 2 pi.
            Assert.Equal( 1.5 * Math.PI, position.R.Value, 12 );

            position.R = new Angle( 5 * Math.PI );
            Assert.Equal( Math.PI, position.R.Value, 12 );

            position.R = new Angle( 2 * Math.PI );
            Assert.Equal( 0.0, position.R.Value );
        }

        [Fact]
        public void ComparePositionWithSigFigRoundsEachAxisButIgnoresBT()
        {
            var position = new Position( new Length( 1.2341E-6 ), null, null, null, new Angle( 0.5 ) ) { BT = new Angle( 0.1 ) };
            var other = new Position( new Length( 1.2339E-6 ), null, null, null, new Angle( 0.5 ) ) { BT = new Angle( 0.7 ) };

            // At 3 significant digits, 1.2341E-6 and 1.2339E-6 both round to 1.23E-6 and compare
            // equal. At 5 digits they differ. BT differs in every case (0.1 against 0.7) and is
            // ignored.
            Assert.True( position.ComparePositionWithSigFig( other, 3 ) );
            Assert.False( position.ComparePositionWithSigFig( other, 5 ) );
            // The other position has no fifth axis while this one does, and that alone makes the
            // comparison false.
            Assert.False( position.ComparePositionWithSigFig( new Position( new Length( 1.2341E-6 ), null, null, null, null ), 3 ) );
        }

        [Fact]
        public void DifferenceAndAbsKeepTheirAxes()
        {
#pragma warning disable 618
            // Warning 618 marks use of an obsolete member and is silenced just for this
            // subtraction. Only axes set on both sides remain: X becomes 1E-6 - 3E-6 = -2E-6, and
            // R becomes 0.5 - 1.5 = -1, which normalises to 2 pi - 1.
            Position difference = new Position( new Length( 1E-6 ), new Length( 5E-6 ), null, new Angle( 0.5 ), null ) - new Position( new Length( 3E-6 ), null, null, new Angle( 1.5 ), null );
#pragma warning restore 618
            Position abs = Position.Abs( difference );

            Assert.Equal( StageAxisMask.X | StageAxisMask.R, difference.AvailableAxes );
            Assert.Equal( -2E-6, difference.X.Value, 15 );
            Assert.Equal( 2 * Math.PI - 1, difference.R.Value, 12 );
            Assert.Equal( 2E-6, abs.X.Value, 15 );
            // R is already in the range from 0 to 2 pi, so Abs leaves it unchanged while X becomes
            // positive.
            Assert.Equal( difference.R.Value, abs.R.Value );
        }

        [Fact]
        public void CastsToAndFromStageLocationKeepEveryAxis()
        {
            var position = new Position( new Length( 1E-3 ), new Length( 2E-3 ), new Length( 3E-3 ), new Angle( 0.4 ), new Angle( 0.5 ) ) { BT = new Angle( 0.6 ) };

            StageLocation location = (StageLocation)position;
            Position back = (Position)location;

            // R goes to Rz, the fifth angle to Rx and BT to Ry. The lengths and angles are read as
            // doubles through Quantity's implicit conversion.
            Assert.Equal( new[] { 1E-3, 2E-3, 3E-3, 0.4, 0.5, 0.6 }, new double[] { location.X, location.Y, location.Z, location.Rz, location.Rx, location.Ry } );
            Assert.True( back == position );
            // Every axis, BT included, is set after casting back, so the mask is AxesAll.
            Assert.Equal( StageAxisMask.AxesAll, back.AvailableAxes );
        }
    }
}
