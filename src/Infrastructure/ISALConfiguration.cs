/*
 * Groups the read-only configuration sections: connection settings, the per-beam settings
 * collection, gas injection settings and positioning settings.
 */
namespace Rendario.Applications.SAL.Infrastructure
{
    public interface ISALConfiguration
    {
        ConnectionSettings ConnectionSettings { get; }

        IBeamSettingsCollection BeamSettingsCollection { get; }

        GasInjectionSettings GasInjectionSettings { get; }

        PositioningSettings PositioningSettings { get; }
    }
}
