using System; 


namespace Rendario.Applications.SAL
{
	/// <summary>
	/// A numeric identifier for the currently selected DetectorMode.
	/// </summary>
	[Serializable]
	public enum DetectorMode
	{
		/// <summary>
		/// The numbers are fixed identifiers; add new modes only with new, unused values.
		/// </summary>
		None = 0,
		SecondaryElectrons = 1,
		SecondaryIons = 2,
		BackscatterElectrons = 3,
		ChargeNeutralization = 4,
		DownHoleVisibility = 5,

		/// <summary>
		/// Custom configurable mixing.
		/// </summary>
		Custom = 6,
		SegmentA = 7,
		SegmentB = 8,
		ZContrast = 9,
		Topography = 10,
		/// <summary>
		/// no STD mode, but supported.
		/// </summary>
		CathodoLuminescence = 11,
		Mix = 12,
		BrightField = 13,
		DarkField = 14,
		Angular = 15,
		AngularPartial = 16,
		AngularPartialComplement = 17,

		Custom2 = 18,
		Custom3 = 19,

        // these all derived from segment A+B.
	    AplusB = 20, 
        AminusB = 21,
        BeamDeceleration = 22,

        LowAngle = 23,
        HighAngle = 24,

        /// <summary>
        /// Hi resistivity
        /// </summary>
        AnularB = 25,
        AnularC = 26,
        AnularA = 27,
        InnerMinusOuter = 28,
        All = 29,
        AnularD = 30,

        /// <summary>
        /// New values follow 31 without gaps; keep each number unique when adding members.
        /// </summary>
        Scintillation = 31,

        DarkField1 = 32,
        DarkField2 = 33,
        DarkField3 = 34,
        DarkField4 = 35,
        /// <summary>
        /// Custom4 and Custom5 continue the numbering after the dark-field modes instead of
        /// following Custom3.
        /// </summary>
        Custom4 = 36,
        Custom5 = 37

	}
}
