/*
 * Detector subclass for the STEM type whose only extra state is a free-form Segments string.
 */
using System;

namespace Rendario.Applications.SAL
{
    [Serializable]
    public class DetectorSTEM : Detector
    {
        #region Private members

        /// <summary>
        /// Starts as an empty string rather than null, though the setter accepts null.
        /// </summary>
        private string segments = string.Empty;

        #endregion

        public DetectorSTEM()
        {
            DetType = DetectorType.STEM;
            Name = "STEM";
        }

        public string Segments
        {
            get
            { return segments; }
            set
            { segments = value; }
        }
    }
}
