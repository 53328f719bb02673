using System;
using Rendario.Applications.SAL.Imaging;

namespace Rendario.Applications.SAL
{
	/// <summary>
	/// Class that contains settings for a user when the user logs into SAL
	/// </summary>
	[Serializable]
	public class UserDetails
	{
		/// <summary>
		/// Both values stay null until they are set; nothing is validated.
		/// </summary>
		private string username;
		private string userLevel;

		/// <summary>
		/// User name which was used to login into SAL.
		/// </summary>
		public string UserName
		{
			get
			{
				return username;
			}

			set
			{
				username = value;
			}
		}

		/// <summary>
		/// User level of user who logged into SAL
		/// </summary>
		public string UserLevel
		{
			get
			{
				return userLevel;
			}

			set
			{
				userLevel = value;
			}
		}
	}
}
