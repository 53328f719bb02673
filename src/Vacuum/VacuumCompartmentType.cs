/*
 * Vacuum compartment kinds valued 1 to 4, which leaves 0 unassigned.
 */
namespace Rendario.Applications.SAL.Vacuum
{
    public enum VacuumCompartmentType
    {
        UnControllable = 1,
        Controllable = 2,
        Chamber = 3,
        EsemChamber = 4
    }
}
