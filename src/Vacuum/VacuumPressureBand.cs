/*
 * Pressure bands from Low to High, after Unknown at 0.
 */
namespace Rendario.Applications.SAL.Vacuum
{
    public enum VacuumPressureBand
    {
        Unknown,
        Low,
        LowMedium,
        MediumHigh,
        High
    }
}
