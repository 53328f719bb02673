namespace Rendario.Applications.SAL.Infrastructure
{
    using System.Xml;

    /// <summary>
    /// The Deserialize interface
    /// </summary>
    public interface IDeserialize
    {
        /// <summary>
        /// Deserializes the specified node.
        /// </summary>
        /// <param name="node">The node.</param>
        void Deserialize(XmlNode node);
    }
}
