/*
 * Supplies the single SAL configuration document the tests parse, and writes any text to a
 * temporary file for the file-based loader.
 */
namespace Rendario.Applications.SAL.Tests
{
    using System.IO;

    /// <summary>
    /// A SAL configuration holding every section, as the tests read it.
    /// </summary>
    internal static class TestConfiguration
    {
        /// <summary>
        /// Every section is present, but some values are left out on purpose: the ion beam has no
        /// settling times, GIS has no maximum temperature settling time, and MGIS has no insert or
        /// retract timeouts. The tests read these back as null or unset. Decimals use a dot for the
        /// culture test, and single quotes avoid escaping inside the verbatim string.
        /// </summary>
        public const string Xml = @"<SALConfiguration>
  <Connection>
    <ServerAddress>localhost</ServerAddress>
    <LoginSettings>
      <Login User='operator' Password='secret' />
      <Login User='service' Password='hidden' />
    </LoginSettings>
  </Connection>
  <BeamSettingsGroup>
    <BeamSettings BeamType='ElectronBeam'>
      <BeamTiltAngle>0</BeamTiltAngle>
      <SettlingTimes>
        <HighVoltageSettlingTimes DefaultSettlingTime='2'>
          <SettlingTime FromValue='1000' ToValue='30000' SettlingTime='10.5' />
        </HighVoltageSettlingTimes>
        <BeamCurrentSettlingTimes DefaultSettlingTime='0.5'>
          <SettlingTime FromValue='1E-9' ToValue='1E-10' SettlingTime='3' />
        </BeamCurrentSettlingTimes>
      </SettlingTimes>
    </BeamSettings>
    <BeamSettings BeamType='IonBeam'>
      <BeamTiltAngle>52.5</BeamTiltAngle>
    </BeamSettings>
  </BeamSettingsGroup>
  <GasInjection>
    <GIS NeedleInsertDelayTime='1.5' NeedleRetractDelayTime='2.5' WaitForTemperatureSetpointTimeout='60' />
    <MGIS HeatCoolTimeout='300' InjectTimeout='30' />
  </GasInjection>
  <Positioning MotionStabilizeDelayTime='0.2' EnableStageRetrys='true' NumberOfStageRetrys='3'>
    <StageAxesSettlingTimes>
      <TiltAxisSettlingTimeRanges DefaultSettlingTime='1'>
        <SettlingTimeAngleRange MinimumMovementAngle='0' MaximumMovementAngle='10' SettlingTime='4' />
      </TiltAxisSettlingTimeRanges>
    </StageAxesSettlingTimes>
  </Positioning>
  <PredictiveDcm PolynomialFitOrder='2' MinimumFitWindowTime='30.5' MinimumFitWindowExtraPoints='3' RelativeWeightingOfLast3Points='3,2,1' />
</SALConfiguration>";

        /// <summary>
        /// Writes the text to a new temporary file and returns its path.
        /// </summary>
        public static string WriteFile( string text )
        {
            // GetTempFileName creates an empty file with a unique name, which WriteAllText then
            // overwrites, so each call yields its own file.
            string path = Path.GetTempFileName();
            File.WriteAllText( path, text );
            return path;
        }
    }
}
