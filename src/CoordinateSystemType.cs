using System; 

namespace Rendario.Applications.SAL
{
	/// <summary>
	/// Specifies systems used frequently in reporting kinematic quantities, such as
	/// position and velocity.
	/// </summary>
	[Serializable]
	public enum CoordinateSystemType
	{
		/// <summary>
		/// Members are alphabetical, but each number is fixed; add new members at the end rather
		/// than in sorted position.
		/// </summary>
		BeamCompensated = 0,
		BeamControl = 1,
		FullyMapped = 2,
		Holder = 3,
		Image = 4,
		Integrated = 5,
		MatrixUnits = 6,
		/// <summary>
		/// Specifically don't use any coordinate system.
		/// </summary>
		None = 7,
		PerAxisMapped = 8,
		/// <summary>
		/// Coordinates are in raw encoder counts.
		/// </summary>
		Raw = 9,
		Specimen = 10,
		UserUnits = 11
	}
}
