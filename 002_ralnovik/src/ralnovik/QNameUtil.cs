using System.Xml;

namespace ralnovik
{
    public class QNameUtil
    {
        // Reads the "{namespace}name" form written by JSONMarshaller.QNameJsonConverter, and a bare name.
        public static XmlQualifiedName parse(string qname)
        {
            if (qname.StartsWith("{") && qname.IndexOf('}') > 0)
            {
                int end = qname.IndexOf('}');
                return new XmlQualifiedName(qname.Substring(end + 1), qname.Substring(1, end - 1));
            }
            return new XmlQualifiedName(qname);
        }
    }
}
