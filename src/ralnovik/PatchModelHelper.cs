/*
 * Builds a genericModel from a JSON object by converting each element of its "node" array through
 * JSONMarshaller.convertJsonNode.
 */
using System.Linq;
using fr_ixvitor_evremex_model;
using evremex_csharp_model;
using Newtonsoft.Json.Linq;

namespace ralnovik
{
    public class PatchModelHelper
    {
        public static node convertAndPatchNode(JObject jsonNode)
        {
            if (jsonNode == null)
            {
                return null;
            }
            return JSONMarshaller.convertJsonNode(jsonNode);
        }

        public static genericModel convertAndPatchGenericModel(JObject jsonModel)
        {
            genericModel model = new genericModel();
            // A missing or JSON-null "node" key leaves model.node at its default instead of
            // failing, and every array element must be an object or the cast throws.
            if (jsonModel["node"] != null && jsonModel["node"].Type != JTokenType.Null)
            {
                model.node = jsonModel["node"].Select(jsonNode => convertAndPatchNode((JObject)jsonNode)).ToArray();
            }
            return model;
        }
    }
}
