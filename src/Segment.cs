/*
 * Plain settable record of a segment's name, enable flag and polarity; the parameterless
 * constructor leaves Name null and Enable false.
 */
using System;

using Rendario.Common;

namespace Rendario.Applications.SAL
{
    [Serializable]
    public class Segment
    {
        #region Properties
        public bool Enable { get; set; }
        public Polarity Polarity { get; set; }
        public string Name { get; set; }
        #endregion // Properties

        #region Constructors
        public Segment(string name)
        {
            this.Name = name;
        }

        public Segment()
        { }
        #endregion // Constructors
    }
}
