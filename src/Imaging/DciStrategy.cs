/*
 * DciStrategy choice: None is 0 and DCFA is 1.
 */
namespace Rendario.Applications.SAL.Imaging
{
    public enum DciStrategy {
        None = 0,
        DCFA = 1
}
}
