/*
 * Checks how JSONMarshaller and XMLMarshaller map JSON and XML onto the model classes. The JSON
 * writes qualified names as {namespace}local, wraps lists in objects such as {"brokenEdge":[...]},
 * and holds choice fields whose Item type depends on which key is present. Most tests read a
 * document, assert the typed fields, then marshall or clone it and assert that nested values
 * survive. The error tests pin which malformed input is refused and which is only dropped.
 */
using System;
using System.Xml;
using evremex_csharp_model;
using fr_ixvitor_evremex_model;
using Xunit;

public class ModelJsonTests
{
    /// <summary>
    /// One node with every part the marshaller handles: qualified names with and without a
    /// namespace, an enum list, a property, a wrapped broken edge whose edge has its own modeling,
    /// an empty modeling view, and a geolocated point.
    /// </summary>
    const string Node = "{\"id\":\"n1\",\"type\":\"{urn:m}Task\",\"extends\":[\"{urn:m}Activity\",\"Base\"],\"status\":[\"CREATED\"],"
        + "\"property\":[{\"name\":\"Acceptance\",\"value\":\"ACCEPT\"}],"
        + "\"brokenEdges\":{\"brokenEdge\":[{\"sourceId\":\"n1\",\"targetId\":\"n2\",\"edge\":{\"id\":\"e1\",\"type\":\"{urn:m}Flow\",\"mode\":\"DIRECTED\",\"source\":\"n1\",\"target\":\"n2\",\"modeling\":{\"itemView\":[{}]}}}]},"
        + "\"modeling\":{\"itemView\":[{}]},\"geolocation\":{\"itemView\":[{\"viewId\":\"v1\",\"point\":{\"latitude\":43.6,\"longitude\":1.4}}]}}";

    /// <summary>
    /// Puts the given shape JSON under the key shape in the single geolocation itemView with viewId
    /// "v", and returns that view so tests can inspect its Item.
    /// </summary>
    static nodeItemView View(string shape, string json) =>
        JSONMarshaller.unmarshall<node>("{\"geolocation\":{\"itemView\":[{\"viewId\":\"v\",\"" + shape + "\":" + json + "}]}}").geolocation[0];

    [Fact]
    public void NodeIsReadWrittenAndCloned()
    {
        var n = JSONMarshaller.unmarshall<node>(Node);

        Assert.Equal("n1", n.id);
        Assert.Equal(new XmlQualifiedName("Task", "urn:m"), n.type);
        // "Base" has no braces, so it must become a qualified name with an empty namespace.
        Assert.Equal(new[] { new XmlQualifiedName("Activity", "urn:m"), new XmlQualifiedName("Base") }, n.extends);
        Assert.Equal(new[] { statusType.CREATED }, n.status);
        Assert.Equal("ACCEPT", n.property[0].value);
        // The JSON nests edges under brokenEdges.brokenEdge, but the model indexes brokenEdges
        // directly, so the wrapper object is unwrapped on reading.
        var broken = n.brokenEdges[0];
        Assert.Equal("n2", broken.targetId);
        Assert.Equal(new XmlQualifiedName("Flow", "urn:m"), broken.edge.type);
        Assert.Equal(RelationModeType.DIRECTED, broken.edge.mode);
        Assert.Equal("n1", broken.edge.source);
        Assert.Equal("n2", broken.edge.target);
        Assert.Single(n.modeling);
        Assert.Equal(43.6, ((point)n.geolocation[0].Item).latitude);

        // The marshalled text is indented, with a space after the colon, and writes the type back
        // in {urn:m}Task form.
        Assert.Contains("\"type\": \"{urn:m}Task\"", JSONMarshaller.marshall(n));
        // The clone is checked down to the edge's own modeling and the geolocated point, so it
        // must copy nested objects and the shape held in Item.
        var copy = JSONMarshaller.clone(n);
        Assert.Equal(n.type, copy.type);
        Assert.Equal("Acceptance", copy.property[0].name);
        Assert.Equal("n2", copy.brokenEdges[0].edge.target);
        Assert.Single(copy.brokenEdges[0].edge.modeling);
        Assert.Single(copy.modeling);
        Assert.Equal(43.6, ((point)copy.geolocation[0].Item).latitude);
    }

    [Fact]
    public void NodeWithUnknownStatusIsRefused()
    {
        // An unknown status string is expected to raise exactly ArgumentException, not to be
        // skipped or mapped to a default.
        Assert.Throws<ArgumentException>(() => JSONMarshaller.unmarshall<node>("{\"status\":[\"BOGUS\"]}"));
    }

    [Fact]
    public void GeolocatedViewKeepsItsShape()
    {
        // The key naming the shape picks the Item class. Polyline and area take a point array,
        // while predefinedShape takes a single point object.
        Assert.IsType<point>(View("point", "{\"latitude\":1.5}").Item);
        Assert.IsType<polyline>(View("polyline", "{\"point\":[{\"latitude\":1},{\"latitude\":2}]}").Item);
        Assert.IsType<area>(View("area", "{\"point\":[{\"latitude\":1}],\"fillColor\":\"red\"}").Item);
        Assert.IsType<predefinedShape>(View("predefinedShape", "{\"point\":{\"latitude\":1},\"strokeColor\":\"red\"}").Item);
    }

    [Fact]
    public void ViewWithUnreadablePointComesBackWithoutItem()
    {
        // A latitude that is not a number drops only the shape: the view still comes back with its
        // viewId, and Item is null.
        var view = View("point", "{\"latitude\":\"abc\"}");

        Assert.Equal("v", view.viewId);
        Assert.Null(view.Item);
    }

    [Fact]
    public void PositionReadsPointOrAreaAndWritesPointWithoutFlags()
    {
        // position1 takes either a point or an area. At 409 a JSON-null point falls through to the
        // area key.
        var position = JSONMarshaller.unmarshall<position1>("{\"point\":{\"latitude\":2.5,\"longitude\":3.5}}");
        Assert.Equal(3.5, ((point)position.Item).longitude);
        Assert.IsType<area>(JSONMarshaller.unmarshall<position1>("{\"point\":null,\"area\":{\"point\":[{\"latitude\":1}]}}").Item);

        string json = JSONMarshaller.marshall(position);
        Assert.Contains("\"latitude\": 2.5", json);
        // The written JSON must not carry the xsd-style ...Specified companion flags, only the
        // values themselves.
        Assert.DoesNotContain("Specified", json);
    }

    [Fact]
    public void SensorAnswersHoldTheirNodes()
    {
        // A template with a {0} placeholder filled by Replace, since the JSON braces would break
        // string.Format. Each sensor wraps its node's broken edges in a brokenEdge array.
        const string sensor = "{\"name\":\"s{0}\",\"externalUrl\":\"http://s\",\"storageExternalMedia\":true,\"locked\":false,\"status\":\"ACTIVE\",\"node\":{\"id\":\"n{0}\",\"brokenEdges\":{\"brokenEdge\":[{}]}}}";
        var found = JSONMarshaller.unmarshall<findSensorByProtocolResponse>(
            "{\"sensorModel\":[" + sensor.Replace("{0}", "1") + "," + sensor.Replace("{0}", "2") + "]}");

        Assert.Equal(2, found.sensorModel.Length);
        Assert.Equal("s2", found.sensorModel[1].name);
        Assert.True(found.sensorModel[0].storageExternalMedia);
        Assert.Equal(StatusType.ACTIVE, found.sensorModel[0].status);
        Assert.Equal("n2", found.sensorModel[1].node.id);
        // Cloning the whole response and cloning one sensorModel alone must both keep the node's
        // single broken edge.
        Assert.Single(JSONMarshaller.clone(found).sensorModel[1].node.brokenEdges);
        Assert.Single(JSONMarshaller.clone(found.sensorModel[0]).node.brokenEdges);

        // The node key of synchronizeResponse ends up in its Item, and a clone keeps that node's
        // broken edges.
        var sync = JSONMarshaller.unmarshall<synchronizeResponse>("{\"node\":{\"id\":\"n3\",\"brokenEdges\":{\"brokenEdge\":[{}]}}}");
        Assert.Equal("n3", ((node)sync.Item).id);
        Assert.Single(((node)JSONMarshaller.clone(sync).Item).brokenEdges);
    }

    [Fact]
    public void SensorAnswerWithoutSensorModelKeyIsRefused()
    {
        // Without the sensorModel key the read must fail, with any exception type.
        Assert.ThrowsAny<Exception>(() => JSONMarshaller.unmarshall<findSensorByProtocolResponse>("{}"));
    }

    [Fact]
    public void DeductionAndDetectionReportsKeepNamesResultsAndErrors()
    {
        // Each deductionReport holds either a deductionResult or an error string in Item: d1 has a
        // result with two nodes and d2 only the error "boom".
        var deductions = JSONMarshaller.unmarshall<deductionReports>("{\"deductionReport\":["
            + "{\"name\":\"d1\",\"deductionResult\":{\"genericModel\":{\"node\":[{\"id\":\"n1\",\"brokenEdges\":{\"brokenEdge\":[{}]}},{\"id\":\"n2\"}]},\"deductionAnalyticReport\":{}}},"
            + "{\"name\":\"d2\",\"error\":\"boom\"}]}");

        Assert.Equal("d1", deductions.deductionReport[0].name);
        Assert.Equal("n2", ((deductionResult)deductions.deductionReport[0].Item).genericModel.node[1].id);
        Assert.Equal("d2", deductions.deductionReport[1].name);
        Assert.Equal("boom", deductions.deductionReport[1].Item);
        var deductionCopies = JSONMarshaller.clone(deductions);
        Assert.Single(((deductionResult)deductionCopies.deductionReport[0].Item).genericModel.node[0].brokenEdges);
        Assert.Equal("boom", deductionCopies.deductionReport[1].Item);

        // r1 has an analytic report and an empty error, and must yield the report. r2 has both a
        // report and the error "lost", and must yield the error. So a non-empty error wins and an
        // empty one is ignored.
        var detections = JSONMarshaller.unmarshall<detectResponse>("{\"detectionReports\":{\"detectionReport\":["
            + "{\"name\":\"r1\",\"analyticDetectionReport\":{\"x\":1},\"error\":\"\"},"
            + "{\"name\":\"r2\",\"analyticDetectionReport\":{},\"error\":\"lost\"}]}}");

        Assert.Equal("r1", detections.detectionReports[0].name);
        Assert.IsType<AnalyticDetectionReportType>(detections.detectionReports[0].Item);
        Assert.Equal("r2", detections.detectionReports[1].name);
        Assert.Equal("lost", detections.detectionReports[1].Item);
        var detectionCopies = JSONMarshaller.clone(detections);
        Assert.Equal("r1", detectionCopies.detectionReports[0].name);
        Assert.Equal("lost", detectionCopies.detectionReports[1].Item);
    }

    [Fact]
    public void ExchangeIsReadWithStatusPatternEpochDateAndFault()
    {
        // startDate is in milliseconds since the Unix epoch: 86400000 ms is 24 × 3600 × 1000, one
        // day, so the expected date is the second day of 1970 in UTC. Both out and fault are
        // given, and fault must be the one kept in Item.
        var exchange = JSONMarshaller.unmarshall<exchange>("{\"endpoint\":\"ep\",\"knowledgeSpaceName\":\"ks\",\"processQName\":\"{urn:p}Order\","
            + "\"processStatus\":\"ENDED\",\"pattern\":\"InOptionalOut\",\"startDate\":86400000,\"out\":\"result\",\"fault\":\"failure\"}");

        Assert.Equal("ep", exchange.endpoint);
        Assert.Equal("ks", exchange.knowledgeSpaceName);
        Assert.Equal(new XmlQualifiedName("Order", "urn:p"), exchange.processQName);
        Assert.Equal(ProcessStatusType.ENDED, exchange.processStatus);
        Assert.Equal(PatternType.InOptionalOut, exchange.pattern);
        Assert.Equal(new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc), exchange.startDate.ToUniversalTime());
        Assert.Equal("failure", exchange.Item);
        Assert.Equal(ItemChoiceType5.fault, exchange.ItemElementName);
        var copy = JSONMarshaller.clone(exchange);
        Assert.Equal(exchange.startDate, copy.startDate);
        Assert.Equal("failure", copy.Item);

        // With out alone, ItemElementName switches to @out, the keyword-escaped enum name.
        var onlyOut = JSONMarshaller.unmarshall<exchange>("{\"out\":\"result\"}");
        Assert.Equal(ItemChoiceType5.@out, onlyOut.ItemElementName);
    }

    [Fact]
    public void ProcessInstanceEventIsReadWithItsInstanceInfo()
    {
        // startAt comes as an ISO 8601 string, unlike exchange's startDate in epoch milliseconds,
        // and both forms must parse.
        var evt = JSONMarshaller.unmarshall<addProcessInstanceEvent>("{\"collaborationName\":\"c\",\"instanceInfo\":"
            + "{\"processInstanceId\":\"pi1\",\"processQName\":\"{urn:p}Order\",\"status\":\"STARTED\",\"startAt\":\"2026-01-02T03:04:05Z\"}}");

        Assert.Equal("c", evt.collaborationName);
        Assert.Equal("pi1", evt.instanceInfo.processInstanceId);
        Assert.Equal(new XmlQualifiedName("Order", "urn:p"), evt.instanceInfo.processQName);
        Assert.Equal(ProcessStatusType.STARTED, evt.instanceInfo.status);
        Assert.Equal(2026, evt.instanceInfo.startAt.Year);
    }

    [Fact]
    public void DeployEventIsReadFromXml()
    {
        // The prefix p is declared on processInformation, so processQName must be resolved against
        // the namespaces in scope at that element. The two default namespaces must also be kept
        // apart.
        var evt = XMLMarshaller.unmarshall<deployProcessEvent>(
            "<deployProcessEvent xmlns=\"http://www.evremex.ixvitor.fr/EventType\">"
            + "<processInformation xmlns=\"http://www.evremex.ixvitor.fr/EventCommonsData\" xmlns:p=\"urn:p\">"
            + "<processQName>p:Order</processQName><taskInformation><taskId>t1</taskId></taskInformation></processInformation>"
            + "<collaborationName>Collab</collaborationName></deployProcessEvent>");

        Assert.Equal(new XmlQualifiedName("Order", "urn:p"), evt.processInformation.processQName);
        Assert.Equal("t1", evt.processInformation.taskInformation[0].taskId);
        Assert.Equal("Collab", evt.collaborationName);
    }
}
