/*
 * Stores the joystick profiles as one XML string: deSerialize and serialize wrap an XmlSerializer
 * around MultipleJoystickProperties, which holds a JoystickDictionary. JoystickDictionary
 * implements IXmlSerializable and writes each entry through two static serializers, one for the
 * string key and one for the JoystickProperties value. ReadXml has to consume exactly the elements
 * WriteXml produces. JoystickProperties and JoystickProperty have copy constructors, so a profile
 * can be edited apart from the stored one.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ValvovanJoystickProperties
{
    /// <summary>
    /// The joystick profiles by joystick name, stored as XML in Settings.Joysticks; "Default" is
    /// the profile of a joystick with none of its own.
    /// </summary>
    public class MultipleJoystickProperties
    {
        public JoystickDictionary joysticks = new JoystickDictionary();

        /// <summary>
        /// Empty or malformed XML makes Deserialize throw InvalidOperationException.
        /// </summary>
        public static MultipleJoystickProperties deSerialize(string xmlString)
        {
            var serializer = new XmlSerializer(typeof(MultipleJoystickProperties));
            using (TextReader reader = new StringReader(xmlString)) {
                return (MultipleJoystickProperties)serializer.Deserialize(reader);
            }
        }

        public static string serialize(MultipleJoystickProperties multipleJoystickProperties)
        {
            var serializer = new XmlSerializer(typeof(MultipleJoystickProperties));
            // StringWriter reports UTF-16 as its encoding, so the XML declaration in the returned
            // string names utf-16.
            var writer = new StringWriter();
            serializer.Serialize(writer, multipleJoystickProperties);
            return writer.ToString();
        }
    }

    /// <summary>
    /// A dictionary XmlSerializer can store: each entry is written as
    /// &lt;item&gt;&lt;key&gt;&lt;string&gt;name&lt;/string&gt;&lt;/key&gt;&lt;value&gt;&lt;JoystickProperties&gt;…
    /// </summary>
    public class JoystickDictionary : Dictionary<string, JoystickProperties>, IXmlSerializable
    {
        /// <summary>
        /// Created once for the type and shared by every dictionary instance.
        /// </summary>
        static XmlSerializer keySerializer = new XmlSerializer(typeof(string));
        static XmlSerializer valueSerializer = new XmlSerializer(typeof(JoystickProperties));

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // IsEmptyElement has to be read before Read moves past the start tag. An empty element
            // has no end tag, so returning early keeps the outer reader in step.
            bool empty = reader.IsEmptyElement;
            reader.Read();
            if (empty)
                return;

            // MoveToContent skips whitespace, and the loop reads item elements until it reaches
            // the dictionary's own end tag.
            while (reader.MoveToContent() != XmlNodeType.EndElement)
            {
                reader.ReadStartElement("item");
                reader.ReadStartElement("key");
                string key = (string)keySerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadStartElement("value");
                // Uses the indexer rather than Add, so a duplicate key keeps its last value
                // instead of throwing.
                this[key] = (JoystickProperties)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadEndElement();
            }
            // Consumes the dictionary's end tag, so the outer serializer continues at the next
            // sibling.
            reader.ReadEndElement();
        }

        /// <summary>
        /// The wrapper element is written by the outer serializer; this writes only the item
        /// elements inside it.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            // The namespaces are declared on the document's root already.
            var namespaces = new XmlSerializerNamespaces();
            // The empty prefix and namespace pair stops the key and value serializers from adding
            // namespace declarations to every entry.
            namespaces.Add("", "");
            foreach (KeyValuePair<string, JoystickProperties> pair in this)
            {
                writer.WriteStartElement("item");
                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, pair.Key, namespaces);
                writer.WriteEndElement();
                writer.WriteStartElement("value");
                valueSerializer.Serialize(writer, pair.Value, namespaces);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// One joystick's profile: what each axis, button and point-of-view direction does.
    /// </summary>
    public class JoystickProperties
    {
        public JoystickProperty AxisExtra = new JoystickProperty();
        public JoystickProperty AxisRx = new JoystickProperty();
        public JoystickProperty AxisRy = new JoystickProperty();
        public JoystickProperty AxisRz = new JoystickProperty();
        public JoystickProperty AxisX = new JoystickProperty();
        public JoystickProperty AxisY = new JoystickProperty();
        public JoystickProperty AxisZ = new JoystickProperty();
        /// <summary>
        /// Indexed by button number and by point-of-view index. A deserialised profile gets arrays
        /// as long as the XML holds.
        /// </summary>
        public string[] buttons = new string[20];
        public string[] povs = new string[4];

        public JoystickProperties()
        {
        }

        /// <summary>
        /// A deep copy, so changing the copy leaves the original as it was.
        /// </summary>
        public JoystickProperties(JoystickProperties other)
        {
            AxisExtra = new JoystickProperty(other.AxisExtra);
            AxisRx = new JoystickProperty(other.AxisRx);
            AxisRy = new JoystickProperty(other.AxisRy);
            AxisRz = new JoystickProperty(other.AxisRz);
            AxisX = new JoystickProperty(other.AxisX);
            AxisY = new JoystickProperty(other.AxisY);
            AxisZ = new JoystickProperty(other.AxisZ);
            // Clone copies only the array, which is enough here because strings are immutable.
            buttons = (string[])other.buttons.Clone();
            povs = (string[])other.povs.Clone();
        }
    }

    /// <summary>
    /// One axis: its function, direction, and dead zone and saturation in percent.
    /// </summary>
    public class JoystickProperty
    {
        public int deadzone = 0;
        public string function = "";
        public bool reverse = false;
        /// <summary>
        /// Percent values: saturation 100 and dead zone 0 match the initial values of the row's
        /// boxes in the settings dialog.
        /// </summary>
        public int saturation = 100;

        public JoystickProperty()
        {
        }

        public JoystickProperty(JoystickProperty other)
        {
            deadzone = other.deadzone;
            function = other.function;
            reverse = other.reverse;
            saturation = other.saturation;
        }
    }
}
