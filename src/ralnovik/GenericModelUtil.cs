/*
 * Filters a model's nodes, or one node's broken edges, by qualified type. Results are new arrays
 * in source order, and no match gives an empty array.
 */
using System.Collections.Generic;
using System.Xml;
using fr_ixvitor_evremex_model;

namespace ralnovik
{
    public class GenericModelUtil
    {
        public static node[] getNodesByType(XmlQualifiedName type, genericModel model)
        {

            List<node> nodeResult = new List<node>();
            foreach (var nodeToCheck in model.node)
            {
                // XmlQualifiedName's == compares both the local name and the namespace.
                if (nodeToCheck.type == type)
                {
                    nodeResult.Add(nodeToCheck);
                }
            }

            return nodeResult.ToArray();
        }

        public static nodeBrokenEdge[] getBrokenEdgesByType(XmlQualifiedName type, node node)
        {

            List<nodeBrokenEdge> brokenEdgeResult = new List<nodeBrokenEdge>();
            foreach (var brokenEdge in node.brokenEdges)
            {
                // Broken edges that have no edge are skipped instead of throwing.
                if (brokenEdge.edge != null && brokenEdge.edge.type == type)
                {
                    brokenEdgeResult.Add(brokenEdge);
                }
            }

            return brokenEdgeResult.ToArray();
        }

    }


}
