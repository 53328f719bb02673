// Stand-in for the maker's Rendario.Common.Metadata, which no registry serves: only the members
// that the library calls.
namespace Rendario.Common.Metadata
{
    /// <summary>
    /// The beams of the instrument, named as the configuration's BeamType attribute gives them.
    /// </summary>
    public enum BeamType
    {
        ElectronBeam,
        IonBeam
    }
}
