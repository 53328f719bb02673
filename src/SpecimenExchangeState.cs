namespace Rendario.Applications.SAL
{
    /// <summary>
    /// Specimen exchange state
    /// </summary>
    public enum SpecimenExchangeState
    {
        /// <summary>
        /// Indicates that a wafer needs to be loaded manually
        /// </summary>
        ManualLoading,
        /// <summary>
        /// Indicates the search machine state is busy.
        /// </summary>
        Busy,
        /// <summary>
        /// Indicates that the loaded wafer is ready for pre-process operations,
        /// like chamber conditioning.
        /// </summary>
        ReadyForPostLoadActions,
        /// <summary>
        /// Indicates that specimen exchange is available, i.e. a wafer is loaded.
        /// </summary>
        Available,
        /// <summary>
        /// Indicates that specimen exchange is not available, e.g. still busy with previous exchange operation.
        /// </summary>
        Unavailable,
        /// <summary>
        /// Error.
        /// </summary>
        Error,
        /// <summary>
        /// Indicates that there needs to be service action, i.e. REx needs to be homed or a TAD is displayed.
        /// </summary>
        Service
    }
}
