/*
 * Lets a generic list round-trip through both XmlSerializer and binary serialization. XML output
 * wraps each item in its own element and writes it with a serializer for the item type, and
 * reading appends the items back in order. Binary serialization stores the items as one array. The
 * deserialization constructor only keeps that array, so OnAfterDeserialization must run afterwards
 * to add the items to the list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace WebLinkCollection
{
    /// <summary>
    /// List that can be deserialized/serialized.
    /// </summary>
    [Serializable()]
    [XmlRoot("Dictionary")]
    public class SerializableList<TValue> : List<TValue>, IXmlSerializable, ISerializable
    {
        /// <summary>
        /// Holds restored items between the deserialization constructor and OnAfterDeserialization;
        /// null otherwise.
        /// </summary>
        private TValue[] m_items;

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            var vSerializer = new XmlSerializer(typeof(TValue));
            // sets the emptyElement flag so we know
            // if there's an empty element, then
            // moves reader to the next XML element
            bool isEmptyElement = reader.IsEmptyElement;
            // The flag is read before Read moves past the start element, since afterwards it would
            // describe another node.
            reader.Read();

            if (isEmptyElement)
            {
                return;
            }

            // Each pass consumes one wrapper element around one serialized item, stopping at the
            // list's closing tag.
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement("");
                var vItem = (TValue) vSerializer.Deserialize(reader);
                reader.MoveToContent();
                Add(vItem);
                reader.ReadEndElement();
                reader.MoveToContent();
            }

            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            var vSerializer = new XmlSerializer(typeof(TValue));

            foreach (var cItem in this)
            {
                writer.WriteStartElement("");
                vSerializer.Serialize(writer, cItem);
                writer.WriteEndElement();
            }
        }
        #endregion

        #region Custom serialization routines
        public SerializableList()
        {
        }

        // Deserialization constructor.
        public SerializableList(SerializationInfo info, StreamingContext context)
        {
            m_items = info.GetValue("m_items", typeof(TValue[])) as TValue[];
        }

        public void OnAfterDeserialization()
        {
            if (m_items == null)
                return;
            foreach (TValue cItem in m_items)
            {
                Add(cItem);
            }
            // Cleared so that a second call does not add the same items again.
            m_items = null;
        }
        #endregion

        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Saves a snapshot array under the same name the deserialization constructor reads.
            info.AddValue("m_items", ToArray());
        }
        #endregion
    }
}
