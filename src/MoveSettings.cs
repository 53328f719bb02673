namespace Rendario.Applications.SAL
{
    /// <summary>
    /// MoveSettings is used for sending parameters to the PositioningDevice
    /// </summary>
    public class MoveSettings
    {
        /// <summary>
        /// Initializes a new instance of the MoveSettings class. Pass the required properties for the move in the constructor.
        /// </summary>
        /// <param name="position">
        /// The target position the stage should move to.
        /// </param>
        /// <param name="positioningMoveMode">
        /// PositioningMoveMode enum: StandardPositionMoveMode(normal move, within the movespace of the stage) or
        /// ExtendedRangePositionMoveMode(extended movespace of the stage).
        /// </param>
        /// <param name="positioningCoordinateSystem">
        /// The PositioningCoordinateSystem should be set to ImageSpacesRENDARIO.
        /// Stageholder coordinates are not supported.
        /// </param>
        public MoveSettings( Position position, PositioningMoveMode positioningMoveMode, PositioningCoordinateSystem positioningCoordinateSystem )
        {
            // Position, mode and coordinate system can only be set here; only
            // PositionMoveWithCapprobe can change later.
            this.PositioningCoordinateSystem = positioningCoordinateSystem;
            this.PositioningMoveMode = positioningMoveMode;
            this.Position = position;
            this.PositionMoveWithCapprobe = false;
        }

        /// <summary>
        /// Gets target position property.
        /// </summary>
        public Position Position { get; private set; }

        /// <summary>
        /// Gets PositioningMoveMode enum: StandardPositionMoveMode or ExtendedRangePositionMoveMode.
        /// </summary>
        public PositioningMoveMode PositioningMoveMode { get; private set; }

        /// <summary>
        /// Gets PositioningCoordinateSystem enum: ImageSpacesRENDARIO should be used.
        /// </summary>
        public PositioningCoordinateSystem PositioningCoordinateSystem { get; private set; }

        /// <summary>
        /// Gets or sets a boolean value indicating whether the stage should move the target by stageholder with the capprobe (capprobersoof) while
        /// the SEMp installation is equipped with it. If there was no stageholder reachable with this capprobe, the move is made
        /// to the exact target position in high magnification like defined by other combinations of the the parameters in this method.
        /// </summary>
        public bool PositionMoveWithCapprobe { get; set; }

        /// <summary>
        /// Returns a string that represents the current object
        /// </summary>
        /// <returns>A string that represents the current object</returns>
        public override string ToString()
        {
            // A null Position throws NullReferenceException here, since ToString is called on it
            // directly.
            return 
                "Position: " + this.Position.ToString() +
                " Move Mode: " + this.PositioningMoveMode +
                " CoordinateSystem: " + this.PositioningCoordinateSystem +
                " Move With Capprobe: " + this.PositionMoveWithCapprobe;
        }
    }
}
