/*
 * Per-beam settings that are loaded from XML through IDeserialize and copied through ICloneable.
 * BeamTiltAngle is nullable, so it can be absent.
 */
namespace Rendario.Applications.SAL.Infrastructure
{
    using Rendario.Common.Metadata;
    using System;

    public interface IBeamSettings : IDeserialize, ICloneable
    {
        Rendario.Common.Metadata.BeamType BeamType { get; }

        BeamSettlingTimes BeamSettlingTimes { get; set; }

        double? BeamTiltAngle { get; }
    }
}
