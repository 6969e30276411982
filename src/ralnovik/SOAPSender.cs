/*
 * Builds a SOAP 1.1 envelope around an XML payload and optional header entries, then posts it over
 * HTTP with a SOAPAction header. It returns the first element inside the response body as an
 * XmlElement, using ToXmlElement for that last conversion.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Linq;
using System.Threading.Tasks;

namespace ralnovik
{
    public static class SOAPSender
    {
        public static string ConstructSoapRequest(string payload, Dictionary<XmlQualifiedName, string> header)
        {
            String soapEnvelope = null;

            // An XML declaration inside the body would be invalid, so everything up to and
            // including a UTF-16 or UTF-8 declaration is cut away. Only these exact double-quoted
            // spellings are found.
            if (payload.IndexOf("<?xml version=\"1.0\" encoding=\"utf-16\"?>") >= 0)
            {
                payload = payload.Substring(payload.IndexOf("<?xml version=\"1.0\" encoding=\"utf-16\"?>") + "<?xml version=\"1.0\" encoding=\"utf-16\"?>".Length);
            }

            if (payload.IndexOf("<?xml version=\"1.0\" encoding=\"utf-8\"?>") >= 0)
            {
                payload = payload.Substring(payload.IndexOf("<?xml version=\"1.0\" encoding=\"utf-8\"?>") + "<?xml version=\"1.0\" encoding=\"utf-8\"?>".Length);
            }

            if (header != null)
            {
                // Any header dictionary, even an empty one, produces a Header element, which may
                // then be empty.
                soapEnvelope = string.Format(@"<?xml version=""1.0"" encoding=""utf-8""?>
    <s:Envelope xmlns:s=""http://schemas.xmlsoap.org/soap/envelope/"">
        <s:Header>{0}</s:Header>
        <s:Body>{1}</s:Body>
    </s:Envelope>", ConstructSoapHeader(header), payload);
            }
            else
            {
                soapEnvelope = string.Format(@"<?xml version=""1.0"" encoding=""utf-8""?>
    <s:Envelope xmlns:s=""http://schemas.xmlsoap.org/soap/envelope/"">
        <s:Body>{0}</s:Body>
    </s:Envelope>", payload);
            }

            return soapEnvelope;
        }

        private static string ConstructSoapHeader(Dictionary<XmlQualifiedName, string> header)
        {
            string soapHeaders = "";
            foreach (KeyValuePair<XmlQualifiedName, string> keyValue in header)
            {
                // Entries with a null value are skipped. Names and values are inserted unescaped,
                // so a value must already be valid XML text or markup.
                if (keyValue.Value != null)
                {
                    if (!string.IsNullOrEmpty(keyValue.Key.Namespace))
                    {
                        // Each namespaced entry declares the gi prefix on itself, so entries from
                        // different namespaces don't clash.
                        soapHeaders += "<gi:" + keyValue.Key.Name + " xmlns:gi=\"" + keyValue.Key.Namespace + "\">" + keyValue.Value + "</gi:" + keyValue.Key.Name + ">";
                    }
                    else
                    {
                        soapHeaders += "<" + keyValue.Key.Name + ">" + keyValue.Value + "</" + keyValue.Key.Name + ">";
                    }
                }
            }
            return soapHeaders;
        }

        public async static Task<XmlElement> send(String payload, String address, String soapAction, Dictionary<XmlQualifiedName, string> header)
        {
            string soapRequest = ConstructSoapRequest(payload, header);

            // A new HttpClient is created per call and disposed once the response is read. The
            // status code is not checked, so a fault body is parsed like any other.
            using (var httpClient = new HttpClient())
            {
                httpClient.DefaultRequestHeaders.Add("SOAPAction", soapAction);
                var httpContent = new StringContent(soapRequest, Encoding.UTF8, "text/xml");
                using (var httpResponse = await httpClient.PostAsync(address, httpContent))
                {
                    return ParseSoapMsgAndGetBody(await httpResponse.Content.ReadAsStringAsync());
                }
            }
        }

        public static XmlElement ParseSoapMsgAndGetBody(string response)
        {

            XmlElement bodyElement = null;
            if (response != null)
            {
                XDocument xdoc = XDocument.Parse(response);

                XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
                // XDocument.Parse drops insignificant whitespace, so the first node of the first
                // Body is normally the payload element. A comment or text there makes the cast
                // throw, and an empty Body fails in ToXmlElement.
                bodyElement = ((XElement)xdoc.Descendants(soap + "Body").First().FirstNode).ToXmlElement();
            }

            return bodyElement;
        }

        public static XmlElement ToXmlElement(this XElement el)
        {
            var doc = new XmlDocument();
            // Loading the element's reader into a fresh XmlDocument makes a separate copy, whose
            // document element is returned.
            doc.Load(el.CreateReader());
            return doc.DocumentElement;
        }
    }

}
