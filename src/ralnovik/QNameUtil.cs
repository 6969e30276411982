using System.Xml;

namespace ralnovik
{
    public class QNameUtil
    {
        // Reads the "{namespace}name" form written by JSONMarshaller.QNameJsonConverter, and a bare name.
        public static XmlQualifiedName parse(string qname)
        {
            int end = qname.StartsWith("{") ? qname.IndexOf('}') : -1;
            if (end > 0)
            {
                return new XmlQualifiedName(qname.Substring(end + 1), qname.Substring(1, end - 1));
            }
            return new XmlQualifiedName(qname);
        }
    }
}
