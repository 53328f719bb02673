namespace Rendario.Applications.SAL
{
	/// <summary>
	/// Kind of circular scan pattern
	/// </summary>
	public enum CircularScanType
	{
		/// <summary>
		/// Values are fixed, so they can be persisted or sent between processes.
		/// </summary>
		Circular = 0,
		Serpentine = 1
	}

	/// <summary>
	/// Direction in which a circular scan proceeds
	/// </summary>
	public enum CircularScanDirection
	{
        /// <summary>
        /// These numeric values are explicit; do not reorder or renumber them.
        /// </summary>
        OuterToInner = 0,
        InnerToOuter = 1,

        /// <summary>
        /// From the outer edge to the CurrentXY position
        /// </summary>
        DynamicInnerToOuter = 2
	}
}
