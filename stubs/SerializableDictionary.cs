// Stand-in for the maker's Rendario.Generics, which no registry serves: a dictionary that
// XmlSerializer writes and reads back.
namespace Rendario.Generics
{
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// A dictionary written as one item element for each pair, holding a key and a value element.
    /// </summary>
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        private static readonly XmlSerializer keySerializer = new XmlSerializer( typeof( TKey ), new XmlRootAttribute( "Key" ) );
        private static readonly XmlSerializer valueSerializer = new XmlSerializer( typeof( TValue ), new XmlRootAttribute( "Value" ) );

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml( XmlReader reader )
        {
            bool isEmpty = reader.IsEmptyElement;
            reader.ReadStartElement();
            if ( isEmpty )
            {
                return;
            }

            reader.MoveToContent();
            while ( reader.NodeType == XmlNodeType.Element )
            {
                reader.ReadStartElement( "Item" );
                reader.MoveToContent();
                TKey key = (TKey)keySerializer.Deserialize( reader );
                reader.MoveToContent();
                TValue value = (TValue)valueSerializer.Deserialize( reader );
                reader.MoveToContent();
                reader.ReadEndElement();
                reader.MoveToContent();
                this.Add( key, value );
            }

            reader.ReadEndElement();
        }

        public void WriteXml( XmlWriter writer )
        {
            foreach ( KeyValuePair<TKey, TValue> pair in this )
            {
                writer.WriteStartElement( "Item" );
                keySerializer.Serialize( writer, pair.Key );
                valueSerializer.Serialize( writer, pair.Value );
                writer.WriteEndElement();
            }
        }
    }
}
