using System;
using Rendario.Applications.SAL.Imaging;
using Rendario.Common.StageLocationBundle;
using System.Xml.Serialization;

namespace Rendario.Applications.SAL.Infrastructure
{
	/// <summary>
	/// Class that is used for the 'AutoLogin' configuration section of SAL
	/// A Login settings instance contains a login name and password enabling the
	/// user to identify himself with the instrument
	/// </summary>
	[Serializable]
	public class LoginSetting : ICloneable
	{
        /// <summary>
        /// Name and password are null until they are set by the constructor or by XML
        /// deserialization.
        /// </summary>
        private string name;
        private string encryptedPassword;

        /// <summary>
        /// Class that is used for the 'AutoLogin' configuration section of SAL
        /// A Login settings instance contains a login name and password enabling the
        /// user to identify himself with the instrument
        /// </summary>
        public LoginSetting()
		{			
		}

        /// <summary>
        /// Class that is used for the 'AutoLogin' configuration section of SAL
        /// A Login settings instance contains a login name and password enabling the
        /// user to identify himself with the instrument
        /// </summary>
        public LoginSetting(string name, string encryptedPassword)
		{			
            this.name = name;
            this.encryptedPassword = encryptedPassword;
		}

        /// <summary>
        /// Name used for automatic login
        /// </summary>
        [XmlAttribute("User")]
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// The attribute holds the password as it is stored in configuration; this class never
        /// encrypts or decrypts it.
        /// </summary>
        [XmlAttribute("Password")]
        public string EncryptedPassword
        {
            get
            {
                return encryptedPassword;
            }
            set
            {
                encryptedPassword = value;
            }
        }

		/// <summary>
		/// Creates a copy of the class instance
		/// </summary>
		public object Clone ()
		{
			// MemberwiseClone is enough because both fields are immutable strings.
			return this.MemberwiseClone ();
		}
	}
}
