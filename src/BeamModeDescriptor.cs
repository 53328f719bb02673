namespace Rendario.Applications.SAL
{
    using System.Collections.Generic;

    /// <summary>
    /// Struct that contains a beam mode and its associated user text.
    /// </summary>
    [System.Serializable]
    public struct BeamModeDescriptor
    {
        /// <summary>
        /// The user strings for the beam modes
        /// </summary>
        private static readonly Dictionary<BeamMode, string> BeamModeUserStrings = new Dictionary<BeamMode, string> { 
            { BeamMode.Standard, "Standard" }, 
            { BeamMode.Analytical, "Analytical (EDX)" }, 
            { BeamMode.Expert, "Expert" }, 
            { BeamMode.OptiPlan, "OptiPlan" }, 
            { BeamMode.OptiTilt, "OptiTilt" }, 
            { BeamMode.Immersion, "Immersion (UHR)" }, 
            { BeamMode.Intermediate, "Intermediate" }, 
            { BeamMode.Cathode, "Cathode" }, 
            { BeamMode.FibImmersion, "FIB Immersion" }, 
            { BeamMode.FieldFree, "Field Free (HR)" }, 
            { BeamMode.FishEye, "Fish Eye" }, 
            { BeamMode.General, "General" }, 
            { BeamMode.VolumeScope, "VolumeScope" }, 
            { BeamMode.BSEFiltering, "BSEFiltering" },
            { BeamMode.IMLStandard, "IMLStandard" },
        };

        /// <summary>
        /// Factory method for a beam mode descriptor.
        /// </summary>
        /// <param name="mode">The beam mode to create a descriptor for</param>
        /// <returns>Beam mode descriptor matching the given beam mode</returns>
        public static BeamModeDescriptor FromBeamMode(BeamMode mode)
        {
            // Throws KeyNotFoundException for any BeamMode that has no entry in
            // BeamModeUserStrings, so a new enum value needs a table entry before it can be
            // described.
            return new BeamModeDescriptor { BeamMode = mode, UserString = BeamModeUserStrings[mode] };
        }

        /// <summary>
        /// Gets or sets the beam mode
        /// </summary>
        public BeamMode BeamMode { get; set; }

        /// <summary>
        /// Gets or sets the user visible text for this beam mode
        /// </summary>
        public string UserString { get; set; }

        /// <summary>
        /// Returns a value indicating whether this instance is equal to another object.
        /// </summary>
        /// <param name="obj">Other object.</param>
        /// <returns>True, if both objects are equal, false otherwise</returns>
        public override bool Equals(object obj)
        {
            // Boxed descriptors of another type, and null, compare unequal rather than throwing on
            // the cast.
            return obj is BeamModeDescriptor && this == (BeamModeDescriptor)obj;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
        /// <remarks>The hash code is that of the beam mode as it is the unique value</remarks>
        public override int GetHashCode()
        {
            // Hashing only the mode keeps the hash consistent with ==, because equal descriptors
            // always share a mode; two descriptors that differ only in UserString share a hash but
            // are not equal.
            return BeamMode.GetHashCode();
        }

        /// <summary>
        /// Comparison operator for Beam Mode descriptors.
        /// </summary>
        /// <param name="a">Left operand</param>
        /// <param name="b">Right operand</param>
        /// <returns>true if a == b, false otherwise</returns>
        public static bool operator ==(BeamModeDescriptor a, BeamModeDescriptor b)
        {
            // Both the mode and the text must match, so a descriptor built by hand with custom
            // text is not equal to the one FromBeamMode returns.
            return (a.BeamMode == b.BeamMode && a.UserString == b.UserString);
        }

        /// <summary>
        /// Inequality operator for Beam Mode descriptors.
        /// </summary>
        /// <param name="a">Left operand</param>
        /// <param name="b">Right operand</param>
        /// <returns>true if a != b, false otherwise</returns>
        public static bool operator !=(BeamModeDescriptor a, BeamModeDescriptor b)
        {
            return !(a == b);
        }
    }
}
