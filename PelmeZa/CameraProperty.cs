/*
 * Converts arrays of camera connection records (enabled flag, host, input, credentials, protocol)
 * to and from XML text with XmlSerializer; both methods work on the same array type, so text from
 * serialize can be read back by deSerialize.
 */
using Obnovex;
using System;
using System.Xml.Serialization;
using System.IO;

namespace PelmeZa
{
    [Serializable()]
    public class CameraProperty
    {
        public bool enabled;
        public string host = "";
        public Input? input = null;
        public string password = "";
        public string protocol = "";
        public string username = "";

        public static CameraProperty[] deSerialize(string xmlString)
        {
            var serializer = new XmlSerializer(typeof(CameraProperty[]));
            using (TextReader reader = new StringReader(xmlString)) {
                return (CameraProperty[])serializer.Deserialize(reader);
            }
        }

        public static string serialize(CameraProperty[] cameraProperties)
        {
            // The type comes from the argument, so a null array throws NullReferenceException
            // before any XML is written.
            var serializer = new XmlSerializer(cameraProperties.GetType());
            var writer = new StringWriter();
            serializer.Serialize(writer, cameraProperties);
            return writer.ToString();
        }
    }
}
