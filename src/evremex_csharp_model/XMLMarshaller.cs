using System.IO;
using System.Xml.Serialization;

namespace evremex_csharp_model
{
    /// <summary>
    /// Reads the platform's XML documents into the model types with XmlSerializer.
    /// </summary>
    public class XMLMarshaller
    {
        public static T unmarshall<T>(string xml)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var reader = new StringReader(xml))
            {
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
