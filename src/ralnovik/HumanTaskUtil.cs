/*
 * Recognizes addTaskSync request or response payloads by the element name's suffix and extracts
 * the first generic-model node from them. It also reads that node's Acceptance and Achieved
 * properties as enums, and an absent property yields UNDEFINED.
 */
using System.Xml;
using fr_ixvitor_evremex_model;
using evremex_csharp_model;

namespace ralnovik
{
    public class HumanTaskUtil
    {
        public static bool isHumanTask(XmlElement payload)
        {
            // The suffix test also matches prefixed names such as "x:addTaskSync".
            if (payload.Name.EndsWith("addTaskSyncResponse"))
            {
                return true;
            }
            if (payload.Name.EndsWith("addTaskSync"))
            {
                return true;
            }
            return false;
        }

        public static node getHumanTask(XmlElement payload)
        {
            node humanTaskNode = null;
            if (payload.Name.EndsWith("addTaskSyncResponse") || payload.Name.EndsWith("addTaskSync"))
            {
                // Searches all descendants, so only the first matching node in document order is
                // unmarshalled. No match, or any other element name, returns null.
                XmlNodeList nodeList = payload.GetElementsByTagName("node", "http://www.evremex.ixvitor.fr/modeler/genericModel");
                if (nodeList.Count > 0)
                {
                    humanTaskNode = XMLMarshaller.unmarshall<node>(((XmlElement) nodeList.Item(0)).OuterXml);
                }
            }
            return humanTaskNode;
        }

        public static AcceptanceType getAcceptanceStatus(node node)
        {
            AcceptanceType acceptanceState = AcceptanceType.UNDEFINED;
            // A node with no property array makes findPropertyByName throw.
            property[] properties = node.property;
            var acceptanceProperty = PropertyUtil.findPropertyByName("Acceptance", ref properties);
            if (acceptanceProperty != null)
            {
                // Enum.Parse is case-sensitive and throws on an empty value or a name that isn't a
                // member.
                acceptanceState = (AcceptanceType) System.Enum.Parse(typeof(AcceptanceType), acceptanceProperty.value);
            }

            return acceptanceState;
        }
        public static AchievedType getAchievedStatus(node node)
        {
            AchievedType achievedState = AchievedType.UNDEFINED;
            property[] properties = node.property;
            var achievedProperty = PropertyUtil.findPropertyByName("Achieved", ref properties);
            if (achievedProperty != null)
            {
                achievedState = (AchievedType) System.Enum.Parse(typeof(AchievedType), achievedProperty.value);
            }

            return achievedState;
        }

        public enum AcceptanceType
        {
            UNDEFINED,
            ACCEPT,
            REJECT
        }

        public enum AchievedType
        {
            UNDEFINED,
            DONE,
            ERROR
        }
    }

}
