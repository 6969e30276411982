/*
 * Exercises the helper classes on small, hand-built inputs. These are HumanTaskUtil on XML
 * payloads, PropertyUtil on property arrays and JSON rows, GenericModelUtil on a model built by
 * PatchModelHelper, and EvremexCrypto with SystemUser on tokens and use-case contexts. Each test
 * states the expected result of one helper, including its empty or missing cases.
 */
using System;
using System.Xml;
using evremex_csharp_model;
using fr_ixvitor_evremex_model;
using Newtonsoft.Json.Linq;
using ralnovik;
using Xunit;

public class HelperTests
{
    /// <summary>
    /// Returns the outer element in the urn:task namespace, named by name, so the helpers get the
    /// whole operation element. Its request child holds a genericModel node with id task1 and the
    /// given property markup.
    /// </summary>
    static XmlElement Payload(string name, string properties)
    {
        var doc = new XmlDocument();
        doc.LoadXml("<t:" + name + " xmlns:t=\"urn:task\"><t:request><node xmlns=\"http://www.evremex.ixvitor.fr/modeler/genericModel\">"
            + "<id>task1</id>" + properties + "</node></t:request></t:" + name + ">");
        return doc.DocumentElement;
    }

    [Fact]
    public void HumanTaskPayloadGivesItsNodeAndStatuses()
    {
        // The request payload carries only Acceptance and the response only Achieved, so each task
        // must report UNDEFINED for the status it lacks.
        var sync = Payload("addTaskSync", "<property><name>Acceptance</name><value>REJECT</value></property>");
        var response = Payload("addTaskSyncResponse", "<property><name>Achieved</name><value>DONE</value></property>");

        Assert.True(HumanTaskUtil.isHumanTask(sync));
        Assert.True(HumanTaskUtil.isHumanTask(response));
        var task = HumanTaskUtil.getHumanTask(sync);
        Assert.Equal("task1", task.id);
        Assert.Equal(HumanTaskUtil.AcceptanceType.REJECT, HumanTaskUtil.getAcceptanceStatus(task));
        Assert.Equal(HumanTaskUtil.AchievedType.UNDEFINED, HumanTaskUtil.getAchievedStatus(task));
        var done = HumanTaskUtil.getHumanTask(response);
        Assert.Equal(HumanTaskUtil.AchievedType.DONE, HumanTaskUtil.getAchievedStatus(done));
        Assert.Equal(HumanTaskUtil.AcceptanceType.UNDEFINED, HumanTaskUtil.getAcceptanceStatus(done));
    }

    [Fact]
    public void OtherPayloadIsNoHumanTask()
    {
        // An element named runSync, with an otherwise identical node inside, is expected to count
        // as no human task, and getHumanTask gives null for it.
        var other = Payload("runSync", "");

        Assert.False(HumanTaskUtil.isHumanTask(other));
        Assert.Null(HumanTaskUtil.getHumanTask(other));
    }

    [Fact]
    public void PropertyIsFoundCreatedOrRefused()
    {
        var properties = new[] { new property { name = "a", value = "1" } };

        Assert.Equal("1", PropertyUtil.findPropertyByName("a", ref properties).value);
        Assert.Null(PropertyUtil.findPropertyByName("b", ref properties));
        // Passing true creates the missing property, and the value written into the returned
        // object must be found by the next lookup. So the new entry has to land in the array
        // passed by ref.
        PropertyUtil.findPropertyByName("b", ref properties, true).value = "2";
        Assert.Equal("2", PropertyUtil.findPropertyByName("b", ref properties).value);
        property[] none = null;
        // Assert.Throws matches the exact type, so a null array must raise plain Exception, not a
        // subclass.
        Assert.Throws<Exception>(() => PropertyUtil.findPropertyByName("a", ref none));
    }

    [Fact]
    public void JsonArrayOfPropertyArraysBecomesRows()
    {
        // Two rows are expected: the first with properties a and b, the second with a only,
        // keeping their order.
        var table = PropertyUtil.convertJSONArrayToTable(JArray.Parse(
            "[[{\"name\":\"a\",\"value\":\"1\"},{\"name\":\"b\",\"value\":\"2\"}],[{\"name\":\"a\",\"value\":\"3\"}]]"));

        Assert.Equal(2, table.Count);
        Assert.Equal("2", table[0][1].value);
        Assert.Equal("3", table[1][0].value);
    }

    [Fact]
    public void GenericModelIsQueriedByType()
    {
        var task = new XmlQualifiedName("Task", "urn:m");
        // n1 has three broken edges, typed Flow and Link plus one with no edge at all. Only the
        // Flow one may match, and the empty entry must not stop the search.
        var model = PatchModelHelper.convertAndPatchGenericModel(JObject.Parse("{\"node\":["
            + "{\"id\":\"n1\",\"type\":\"{urn:m}Task\",\"brokenEdges\":{\"brokenEdge\":[{\"edge\":{\"type\":\"{urn:m}Flow\"}},{\"edge\":{\"type\":\"{urn:m}Link\"}},{}]}},"
            + "{\"id\":\"n2\",\"type\":\"{urn:m}Gateway\"},{\"id\":\"n3\",\"type\":\"{urn:m}Task\"}]}"));

        var tasks = GenericModelUtil.getNodesByType(task, model);
        Assert.Equal(new[] { "n1", "n3" }, Array.ConvertAll(tasks, n => n.id));
        var flows = GenericModelUtil.getBrokenEdgesByType(new XmlQualifiedName("Flow", "urn:m"), tasks[0]);
        Assert.Single(flows);
    }

    [Fact]
    public void CredentialsAreEncryptedIntoTheToken()
    {
        // The round trip covers a non-ASCII letter and a colon, the character that separates user
        // name and password in the token.
        Assert.Equal("sécret:1", EvremexCrypto.Decrypt(EvremexCrypto.Encrypt("sécret:1")));

        var user = new SystemUser("bob", "pw");
        // The token is Base64 of the user name, a colon and the encrypted password, so decrypting
        // what follows "bob:" gives back "pw".
        string token = Base64.Decode(user.getToken());
        Assert.StartsWith("bob:", token);
        Assert.Equal("pw", EvremexCrypto.Decrypt(token.Substring("bob:".Length)));

        // Asking for the use-case context before one is added is expected to throw.
        Assert.Throws<Exception>(() => user.getUsecaseContext());
        user.addUsecaseContext(new UsecaseContext("KS", "Collab", "http://127.0.0.1:1/r-ioxo", null));
        Assert.Equal("Collab", user.getCollaborationName());
        Assert.Equal("KS", user.getUsecaseContext().getKnowledgeSpaceName());
    }
}
