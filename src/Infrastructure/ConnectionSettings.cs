/*
 * Holds a server address and a list of user/password pairs read from an XML configuration node,
 * and produces deep copies of them. Deserialize walks the node's children, takes ServerAddress
 * from its inner text and hands a LoginSettings element to CreateLoginSettings, which appends one
 * LoginSetting per Login child. Children with other names are ignored at the top level, but inside
 * LoginSettings any other child aborts loading with a ConfigurationErrorsException.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Xml;

namespace Rendario.Applications.SAL.Infrastructure
{
    [Serializable]
    public class ConnectionSettings : IDeserialize, ICloneable
    {

        #region Fields

        private string serverAddress = String.Empty;
        private List<LoginSetting> loginSettings = new List<LoginSetting>();
        #endregion // Fields

        #region Properties
        public string ServerAddress
        {
            get { return serverAddress; }
            set { serverAddress = value; }
        }

        /// <summary>
        /// Returns the live list, so callers can add or remove entries directly; only Clone gives
        /// an independent copy.
        /// </summary>
        public IList<LoginSetting> LoginSettings
        {
            get { return loginSettings; }
        }
        #endregion // Properties

        #region IDeserialize interface
        public void Deserialize(XmlNode node)
        {
            foreach (XmlNode childNode in node.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "ServerAddress":
                        serverAddress = childNode.InnerText;
                        break;
                    case "LoginSettings":
                        CreateLoginSettings(childNode);
                        break;
                }
            }

            Validate();
        }

        /// <summary>
        /// Entries are appended and never cleared, so a second LoginSettings element or a second
        /// Deserialize call adds to the pairs already held.
        /// </summary>
        private void CreateLoginSettings(XmlNode node)
        {
            foreach (XmlNode childNode in node.ChildNodes)
            {
                // only login element is supported for now
                if (childNode.Name != "Login")
                    throw new ConfigurationErrorsException("Invalid login settings");

                // get user name
                XmlAttribute userAttr = childNode.Attributes["User"];
                if (userAttr == null)
                    throw new ConfigurationErrorsException("Unspecified login user name");
                string userName = userAttr.InnerText;

                //get password
                XmlAttribute passwordAttr = childNode.Attributes["Password"];
                if (passwordAttr == null)
                    throw new ConfigurationErrorsException("Unspecified login password");
                string password = passwordAttr.InnerText;

                this.loginSettings.Add(new LoginSetting(userName, password));
            }
        }
        #endregion // IDeserialize interface

        #region Methods

        void Validate()
        {
        }

        #region ICloneable Members

        public object Clone()
        {
            ConnectionSettings clone = (ConnectionSettings)this.MemberwiseClone();

            // MemberwiseClone alone would share the list with the original; a new list of cloned
            // entries keeps edits to either copy apart. The address string needs no copy because
            // strings cannot change.
            List<LoginSetting> loginSettingsClone = new List<LoginSetting>(this.loginSettings.Count);
            foreach (var item in this.loginSettings)
            {
                loginSettingsClone.Add((LoginSetting)item.Clone());
            }

            clone.loginSettings = loginSettingsClone;

            return clone;
        }

        #endregion

        #endregion // Methods
    }
}
