namespace Rendario.Applications.SAL
{
	/// <summary>
	/// Defines the four different known AccessType values
	/// </summary>
	public enum AccessType
	{
		/// <summary>
		/// Indicates reader access to a module.
		/// </summary>		
		Read = 0,
		/// <summary>
		/// Indicates reader/writer access to a module.
		/// </summary>
		ReadWrite = 1,
		/// <summary>
		/// Used to initialize variables before any access has been established.
		/// </summary>
		Undefined = 2,
		/// <summary>
		/// Indicates writer access to a module.
		/// </summary>
		Write = 3
	}
}
