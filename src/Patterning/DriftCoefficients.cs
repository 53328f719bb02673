/*
 * Delegate that produces DcmDriftCoefficientsData from DcmDriftCoefficientParameters.
 */
namespace Rendario.Applications.SAL.Patterning
{
    public delegate DcmDriftCoefficientsData DriftCoefficientsUpdate(DcmDriftCoefficientParameters coefficientParams);
}
