using System;
using System.Xml;
using System.Configuration;
using Rendario.Applications.SAL;

namespace Rendario.Applications.SAL.Infrastructure
{
	/// <summary>
	/// Configurator class for SAL architectural components
	/// </summary>
	[Serializable]
	public class SALConfiguration : ISALConfiguration, IConfigurationSectionHandler, IDeserialize, ICloneable
	{
		#region Private member data
		private ConnectionSettings connectionSettings = new ConnectionSettings ();
		private BeamSettingsCollection beamSettingsCollection = new BeamSettingsCollection ();
		/// <summary>
		/// These two fields are replaced by their clones in Clone, so a clone shares neither with
		/// the original.
		/// </summary>
		private GasInjectionSettings gasInjectionSettings = new GasInjectionSettings ();
		private PositioningSettings positioningSettings = new PositioningSettings ();
		/// <summary>
		/// This stays null unless the XML contains a PredictiveDcm element.
		/// </summary>
		private PredictiveDcmSettings predictiveDcmSettings;
		#endregion
		#region Public interface
		#region Properties
		/// <summary>
		/// Configure or retrieve the source of the SAL configuration,
		/// which might be a file, or some other configuration store
		/// </summary>
		public string ConfigSource
		{
			get;
			set;
		}

		/// <summary>
		/// Settings used for the connection to the SAL service
		/// </summary>
		public ConnectionSettings ConnectionSettings
		{
			get
			{
				return this.connectionSettings;
			}
		}

		/// <summary>
		/// Beam settings collection to configure selecting users
		/// </summary>
		public IBeamSettingsCollection BeamSettingsCollection
		{
			get
			{
				return this.beamSettingsCollection;
			}
		}

		/// <summary>
		/// Gas Injection System settings
		/// </summary>
		public GasInjectionSettings GasInjectionSettings
		{
			get
			{
				return this.gasInjectionSettings;
			}
		}

		/// <summary>
		/// Positioning settings
		/// </summary>
		public PositioningSettings PositioningSettings
		{
			get
			{
				return positioningSettings;
			}
		}

		/// <summary>
		/// Predictive DCM settings
		/// </summary>
		public PredictiveDcmSettings PredictiveDcmSettings
		{
			get
			{
				return predictiveDcmSettings;
			}
		}
		#endregion
		#region Constructors
		/// <summary>
		/// Static constructor to initialize a configurator from a file 
		/// </summary>
		/// <param name="fileName">file with the SAL configuration</param>
		public static SALConfiguration CreateFromXMLFile (string fileName)
		{
			XmlDocument document = new XmlDocument ();
			try
			{
				document.Load (fileName);
			}
			catch (Exception e)
			{
				// Every load failure is wrapped, including a missing file or malformed XML.
				throw new ConfigurationErrorsException ("Cannot load configuration file", e);
			}

			SALConfiguration configuration = new SALConfiguration ();
			configuration.Deserialize (document.DocumentElement);

			return configuration;
		}
		
		/// <summary>
		/// Static constructor to initialize a configurator from the application configuration file (app.config) 
		/// </summary>
		public static SALConfiguration CreateFromAppConfigFile ()
		{
			SALConfiguration configuration;
			
			try
			{
				configuration = (SALConfiguration)ConfigurationManager.GetSection ("SALConfiguration");
				// GetSection returns null when the section is absent; that case is turned into an
				// error.
				if (configuration == null)
				{
					throw (new ConfigurationErrorsException("Section 'SALConfiguration' missing in application configuration file"));
				}
			}
			catch (Exception e)
			{
				// This also rewraps the missing-section exception thrown just above, so the
				// original message is kept as the inner exception.
				throw new ConfigurationErrorsException ("Cannot load configuration from application configuration file", e);
			}

			return configuration;
		}
		#endregion
		#endregion
		#region IConfigurationSectionHandler methods
		/// <summary>
		/// Creates the SALConfiguration instance from a configuration section node
		/// </summary>
		public object Create (object parent, object configContext , XmlNode section)
		{
			SALConfiguration configuration = new SALConfiguration ();
			configuration.Deserialize (section);
			return configuration;
		}
		#endregion
		#region IDeserialize methods
		/// <summary>
		/// Initializes the object state with an XML node 
		/// </summary>
		public void Deserialize (XmlNode node)
		{
			// Unknown child elements are silently ignored. A repeated element is deserialized
			// again into the same instance, except PredictiveDcm, which is recreated each time.
			foreach (XmlNode childnode in node.ChildNodes)
			{
				switch (childnode.Name)
				{
					case "Connection":
						this.connectionSettings.Deserialize (childnode);
						break;
					case "BeamSettingsGroup":
						beamSettingsCollection.Deserialize (childnode);
						break;
					case "GasInjection":
						gasInjectionSettings.Deserialize (childnode);
						break;
					case "Positioning":
						positioningSettings.Deserialize (childnode);
						break;
					case "PredictiveDcm":
						predictiveDcmSettings = new PredictiveDcmSettings();
						predictiveDcmSettings.Deserialize (childnode);
						break;
				}
			}
		}
		#endregion
		#region ICloneable methods
		/// <summary>
		/// Creates a clone of the class state
		/// </summary>
		public object Clone ()
		{
			// MemberwiseClone copies references, so each mutable member that must not be shared is
			// cloned explicitly.
			SALConfiguration newObject = (SALConfiguration)this.MemberwiseClone ();

			// Need to clone all the non-value member data here too
			newObject.connectionSettings = (ConnectionSettings)connectionSettings.Clone ();
			newObject.beamSettingsCollection = (BeamSettingsCollection)beamSettingsCollection.Clone ();
			newObject.gasInjectionSettings = (GasInjectionSettings)gasInjectionSettings.Clone ();
			newObject.positioningSettings = (PositioningSettings)positioningSettings.Clone ();
			if (predictiveDcmSettings != null)
				newObject.predictiveDcmSettings = (PredictiveDcmSettings)predictiveDcmSettings.Clone ();

			return newObject;
		}
		#endregion
	}
}
