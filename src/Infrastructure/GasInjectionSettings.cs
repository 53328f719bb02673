/*
 * Reads the GIS and Multi-GIS sections of a gas injection configuration node into two child
 * settings objects and deep-copies them on Clone. Either property stays null when its element is
 * absent, so callers must check before use.
 */
using System;
using System.Xml;
using System.Windows;

using Rendario.Common;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Infrastructure
{
    /// <summary>
    /// Defines the Gas Injection System (GIS) settings.
    /// </summary>
   [Serializable]
    public class GasInjectionSettings : IDeserialize, ICloneable
    {
        #region Private members

        private GisSettings gisSettings;
        private MultiGisSettings multigisSettings;

        #endregion

        #region Public Members

        /// <summary>
        /// Gets the GIS settings.
        /// </summary>
        public GisSettings GisSettings { get { return gisSettings; } }

        /// <summary>
        /// Gets the Multi-GIS settings.
        /// </summary>
        public MultiGisSettings MultiGISSettings { get { return multigisSettings; } }

        #endregion

        #region IDeserialize interface
        public void Deserialize(XmlNode node)
        {
            foreach (XmlNode curNode in node.ChildNodes)
            {
                switch (curNode.Name)
                {
                    // Each section is parsed into a fresh object and stored only after its
                    // Deserialize returns, so a parse that throws leaves the previously held value
                    // in place; a repeated element replaces the earlier one.
                    case "GIS":
                        GisSettings settings = new GisSettings();
                        settings.Deserialize(curNode);
                        gisSettings = settings;
                        break;
                    case "MGIS":
                        MultiGisSettings multiSettings = new MultiGisSettings();
                        multiSettings.Deserialize(curNode);
                        multigisSettings = multiSettings;
                        break;
                    // Unknown child elements are skipped silently.
                    default:
                        break;
                }
            }        
        }

        #region ICloneable Members

        public object Clone()
        {
            GasInjectionSettings clone = (GasInjectionSettings)this.MemberwiseClone();

            // The null checks cover an absent section; present sections are cloned so the copy
            // shares no mutable settings with the original.
            if (gisSettings != null)
                clone.gisSettings = (GisSettings)gisSettings.Clone();
            
            if (multigisSettings != null)
                clone.multigisSettings = (MultiGisSettings)multigisSettings.Clone();
            
            return clone;
        }

        #endregion
        #endregion // IDeserialize interface

    }

  
}
