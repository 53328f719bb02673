/*
 * Returns the IBeamSettings for a BeamType, and is itself XML-deserializable and cloneable.
 */
namespace Rendario.Applications.SAL.Infrastructure
{
    using Rendario.Common.Metadata;
    using System;

    public interface IBeamSettingsCollection : IDeserialize, ICloneable
    {
        IBeamSettings this[Rendario.Common.Metadata.BeamType beamType] { get; }
    }
}
