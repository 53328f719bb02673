using System;

namespace Rendario.Applications.SAL
{
	/// <summary>
	/// Defines the two valid call types.
	/// </summary>
	[Serializable]
	public enum CallType
	{
		/// <summary>
		/// Synchronous call.
		/// </summary>
		Synchronous = 0,
		/// <summary>
		/// Asynchronous call.
		/// </summary>
		Asynchronous = 1
	}
}
