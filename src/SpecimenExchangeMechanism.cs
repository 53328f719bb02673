/*
 * Specimen exchange mechanism: none, wafer on holder, with EFEM or with VCE.
 */
namespace Rendario.Applications.SAL
{
    public enum SpecimenExchangeMechanism
    {
        None,
        WaferOnHolder,
        WaferWithEFEM,
        WaferWithVCE
    }
}
