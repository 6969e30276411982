using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using calravio;
using fr_ixvitor_evremex_websocket;
using Newtonsoft.Json.Linq;
using PlatformStandIn;
using ralnovik;
using Xunit;

public class PlatformTests : IDisposable
{
    readonly int port;
    readonly StandInServer platform;

    public PlatformTests()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        platform = new StandInServer(port);
        platform.Start();
    }

    public void Dispose()
    {
        platform.Stop();
    }

    class RecordingFunction : WSockFunction
    {
        public readonly BlockingCollection<message> Received = new BlockingCollection<message>();

        public RecordingFunction(string methodPath) : base(methodPath) { }

        public override void Run(message message)
        {
            Received.Add(message);
        }
    }

    static string Content(string methodPath) =>
        new JObject { ["getResult"] = new JObject { ["jsonResult"] = new JObject { ["method_path"] = methodPath }.ToString() } }.ToString();

    [Fact]
    public async Task SoapCallReturnsTheEchoedPayload()
    {
        var headers = new Dictionary<XmlQualifiedName, string>
        {
            { new XmlQualifiedName("token", "urn:auth"), "t1" },
            { new XmlQualifiedName("tenant"), "acme" },
        };

        XmlElement body = await SOAPSender.send("<?xml version=\"1.0\" encoding=\"utf-8\"?><ping xmlns=\"urn:x\"><v>1</v></ping>",
            "http://127.0.0.1:" + port + "/services/ping", "ping", headers);

        Assert.Equal("ping", body.LocalName);
        Assert.Equal("urn:x", body.NamespaceURI);
        Assert.Equal("1", body.InnerText);
    }

    [Fact]
    public void SoapRequestDropsThePayloadDeclaration()
    {
        string request = SOAPSender.ConstructSoapRequest("<?xml version=\"1.0\" encoding=\"utf-8\"?><ping/>", null);

        Assert.Equal(1, request.Split("<?xml").Length - 1);
        Assert.Equal("ping", SOAPSender.ParseSoapMsgAndGetBody(request).Name);
    }

    [Fact]
    public async Task ChannelMessageReachesTheFunctionOfItsMethodPath()
    {
        var user = new SystemUser("bob", "pw");
        user.addUsecaseContext(new UsecaseContext("KS 1", "My Collab", "http://127.0.0.1:" + port + "/r-ioxo", null));
        var function = new RecordingFunction("tasks/added");
        user.getUsecaseContext().addWSockFunction(function);
        user.getUsecaseContext().startWSockUsecaseChannel();
        string channel = "http://127.0.0.1:" + port + "/ws/pubsub/rioxo/" + RegExpHelper.toRegexFriendlyName("My Collab") + "/" + RegExpHelper.toRegexFriendlyName("KS 1");

        using (var http = new HttpClient())
        {
            async Task<string> Publish(string methodPath) =>
                await (await http.PostAsync(channel, new StringContent(new JObject { ["message"] = new JObject { ["content"] = Content(methodPath) } }.ToString(), Encoding.UTF8)))
                    .Content.ReadAsStringAsync();

            for (int tries = 0; await Publish("tasks/other") != "1 subscriber(s)\n"; tries++)
            {
                Assert.True(tries < 100, "the channel was not joined");
                await Task.Delay(50);
            }
            await Publish("tasks/added");
        }

        Assert.True(function.Received.TryTake(out message received, TimeSpan.FromSeconds(10)));
        Assert.Equal(Content("tasks/added"), received.content);
        user.getUsecaseContext().stopWSockUsecaseChannel();
        Assert.False(function.Received.TryTake(out _, TimeSpan.FromMilliseconds(200)));
    }
}
