using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace WebLinkCollection
{
    /// <summary>
    /// Dictionary that can be deserialized/serialized (binary and XML), like SerializableList.
    /// After binary deserialization the pairs are pending until OnAfterDeserialization.
    /// </summary>
    [Serializable()]
    [XmlRoot("Dictionary")]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable, ISerializable
    {
        private TKey[] m_keys;
        private TValue[] m_values;

        public SerializableDictionary()
        {
        }

        // Deserialization constructor.
        public SerializableDictionary(SerializationInfo info, StreamingContext context)
        {
            m_keys = info.GetValue("m_keys", typeof(TKey[])) as TKey[];
            m_values = info.GetValue("m_values", typeof(TValue[])) as TValue[];
        }

        public void OnAfterDeserialization()
        {
            // Does nothing when there is nothing pending, so a second call changes nothing.
            if (m_keys == null || m_values == null)
                return;
            for (int i = 0; i < m_keys.Length && i < m_values.Length; i++)
                this[m_keys[i]] = m_values[i];
            m_keys = null;
            m_values = null;
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            TKey[] keys = new TKey[Count];
            TValue[] values = new TValue[Count];
            Keys.CopyTo(keys, 0);
            Values.CopyTo(values, 0);
            info.AddValue("m_keys", keys);
            info.AddValue("m_values", values);
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            var kSerializer = new XmlSerializer(typeof(TKey));
            var vSerializer = new XmlSerializer(typeof(TValue));
            bool isEmptyElement = reader.IsEmptyElement;
            reader.Read();
            if (isEmptyElement)
                return;

            while (reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement("item");
                reader.ReadStartElement("key");
                var key = (TKey)kSerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadStartElement("value");
                var value = (TValue)vSerializer.Deserialize(reader);
                reader.ReadEndElement();
                this[key] = value;
                reader.ReadEndElement();
                reader.MoveToContent();
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            var kSerializer = new XmlSerializer(typeof(TKey));
            var vSerializer = new XmlSerializer(typeof(TValue));
            foreach (var pair in this)
            {
                writer.WriteStartElement("item");
                writer.WriteStartElement("key");
                kSerializer.Serialize(writer, pair.Key);
                writer.WriteEndElement();
                writer.WriteStartElement("value");
                vSerializer.Serialize(writer, pair.Value);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
