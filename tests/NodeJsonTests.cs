using System.Xml;
using evremex_csharp_model;
using fr_ixvitor_evremex_model;
using Xunit;

public class NodeJsonTests
{
    [Fact]
    public void ReadsNodeWithPropertyAndBrokenEdge()
    {
        var n = JSONMarshaller.unmarshall<node>("{\"id\":\"n1\",\"type\":\"{urn:m}Task\",\"property\":[{\"name\":\"Acceptance\",\"value\":\"ACCEPT\"}],\"brokenEdges\":{\"brokenEdge\":[{\"sourceId\":\"n1\",\"targetId\":\"n2\",\"edge\":{\"id\":\"e1\",\"type\":\"{urn:m}Flow\"}}]}}");

        Assert.Equal("n1", n.id);
        Assert.Equal(new XmlQualifiedName("Task", "urn:m"), n.type);
        Assert.Equal("ACCEPT", n.property[0].value);
        Assert.Equal(new XmlQualifiedName("Flow", "urn:m"), n.brokenEdges[0].edge.type);
    }
}
