/*
 * Chooses whether plasma cleaning acts on the specimen or the chamber.
 */
namespace Rendario.Applications.SAL
{
    public enum PlasmaCleaningMode {
        Specimen,
        Chamber
}
}
