namespace Rendario.Applications.SAL
{
	/// <summary>
	/// Known operating modes of a beam column.
	/// </summary>
	public enum BeamMode
	{
		/// <summary>
		/// The numeric values are explicit, so values that are stored or exchanged stay stable; do
		/// not renumber them.
		/// </summary>
		Cathode = 0,
		Analytical = 1,
		FibImmersion = 2,
		FieldFree = 3,
		Immersion = 4,
		Intermediate = 5,
		FishEye = 6,
		Standard = 7,
		OptiPlan = 8,
		OptiTilt = 9,
		Expert = 10,
		General = 11,
		VolumeScope = 12,
		IMLStandard = 13,
		BSEFiltering = 14
	}
}
