/*
 * Loads the configuration once and turns only a ConfigurationErrorsException into an error report
 * on standard error with exit code 1; any other exception is not caught here. After a successful
 * load it prints the connection, per-beam, gas injection, positioning and predictive DCM values in
 * that order and returns 0. The beam, GIS, multi-GIS and predictive DCM sections are checked for
 * null and skipped when absent, while the connection, gas injection and positioning objects are
 * used directly. DefaultSeconds and PrintIfSet shape the lines for values that may be missing.
 */
namespace Rendario.Applications.SAL.Example
{
    using System;
    using System.Configuration;

    using Rendario.Applications.SAL.Infrastructure;
    using Rendario.Common.Metadata;

    /// <summary>
    /// Reads a SAL configuration, from the file named by the argument or else from App.config,
    /// and prints what it read.
    /// </summary>
    internal static class Program
    {
        private static int Main( string[] args )
        {
            SALConfiguration configuration;
            try
            {
                // Only the first argument is used; any further arguments are ignored.
                configuration = args.Length > 0 ? SALConfiguration.CreateFromXMLFile( args[0] ) : SALConfiguration.CreateFromAppConfigFile();
            }
            catch ( ConfigurationErrorsException e )
            {
                // The caught exception and standard error go to VerboseTextExceptionFormatter, and
                // Format writes the report before the non-zero exit code is returned.
                new VerboseTextExceptionFormatter( Console.Error, e ).Format();
                return 1;
            }

            // ConnectionSettings is dereferenced without a null check, so a loaded configuration
            // is expected to carry it.
            Console.WriteLine( "Server address: {0}", configuration.ConnectionSettings.ServerAddress );
            foreach ( LoginSetting login in configuration.ConnectionSettings.LoginSettings )
            {
                Console.WriteLine( "Login user: {0}", login.Name );
            }

            // Each BeamType value is looked up in turn, and a null entry means the configuration
            // has no settings for that beam, so no line is printed for it.
            foreach ( BeamType beamType in Enum.GetValues( typeof( BeamType ) ) )
            {
                IBeamSettings beam = configuration.BeamSettingsCollection[beamType];
                if ( beam != null )
                {
                    Console.WriteLine( "{0}: tilt angle {1}, default settling times: high voltage {2}, beam current {3}", beamType, beam.BeamTiltAngle,
                        DefaultSeconds( beam.BeamSettlingTimes.HighVoltageSettlingTimes ), DefaultSeconds( beam.BeamSettlingTimes.BeamCurrentSettlingTimes ) );
                }
            }

            GisSettings gis = configuration.GasInjectionSettings.GisSettings;
            if ( gis != null )
            {
                Console.WriteLine( "GIS needle delays: insert {0} s, retract {1} s", gis.NeedleInsertDelayTime, gis.NeedleRetractDelayTime );
                // Each timeout line appears only when its Is...Set flag is true, so an unset
                // timeout prints nothing instead of its stored number.
                PrintIfSet( "GIS temperature setpoint wait timeout", gis.IsTemperatureSetpointWaitTimeoutSet, gis.TemperatureSetpointWaitTimeout );
                PrintIfSet( "GIS maximum temperature settling time", gis.IsMaximumTemperatureSettlingTimeSet, gis.MaximumTemperatureSettlingTime );
                // This multi-GIS timeout comes from GisSettings and is printed apart from the
                // heat/cool timeout in MultiGISSettings below.
                PrintIfSet( "GIS multi-GIS heat/cool timeout", gis.IsMultiGISHeatCoolTimeoutSet, gis.MultiGISHeatCoolTimeout );
            }

            MultiGisSettings multiGis = configuration.GasInjectionSettings.MultiGISSettings;
            if ( multiGis != null )
            {
                PrintIfSet( "Multi-GIS heat/cool timeout", multiGis.IsHeatCoolTimeoutSet, multiGis.HeatCoolTimeout );
                PrintIfSet( "Multi-GIS inject timeout", multiGis.IsInjectTimeoutSet, multiGis.InjectTimeout );
                PrintIfSet( "Multi-GIS insert timeout", multiGis.IsInsertTimeoutSet, multiGis.InsertTimeout );
                PrintIfSet( "Multi-GIS retract timeout", multiGis.IsRetractTimeoutSet, multiGis.RetractTimeout );
            }

            PositioningSettings positioning = configuration.PositioningSettings;
            // The retry count is printed even when retries are disabled; the flag only chooses the
            // word in parentheses.
            Console.WriteLine( "Positioning: stabilize delay {0} s, retries {1} ({2})",
                positioning.MotionStabilizeDelayTime, positioning.NumberOfStageRetrys, positioning.EnableStageRetrys ? "enabled" : "disabled" );

            if ( configuration.PredictiveDcmSettings != null )
            {
                Console.WriteLine( "Predictive DCM fit order: {0}", configuration.PredictiveDcmSettings.PolynomialFitOrder );
            }

            return 0;
        }

        /// <summary>
        /// Returns "not set" for null settling times, otherwise the default settling time followed
        /// by " s".
        /// </summary>
        private static string DefaultSeconds( ValueChangeSettlingTimes settlingTimes )
        {
            return settlingTimes == null ? "not set" : settlingTimes.DefaultSettlingTime + " s";
        }

        /// <summary>
        /// Writes nothing when isSet is false, whatever value seconds holds.
        /// </summary>
        private static void PrintIfSet( string name, bool isSet, uint seconds )
        {
            if ( isSet )
            {
                Console.WriteLine( "{0}: {1} s", name, seconds );
            }
        }
    }
}
