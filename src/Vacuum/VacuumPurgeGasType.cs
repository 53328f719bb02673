/*
 * Purge gas type valued from 1, so 0 matches no member.
 */
namespace Rendario.Applications.SAL.Vacuum
{
    public enum VacuumPurgeGasType
    {
        Unknown = 1,
        GasTypeAir = 2,
        Aux = 3
    }
}
