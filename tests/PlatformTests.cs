/*
 * Runs the library against StandInServer on a free loopback port. The tests cover SOAP round
 * trips, the SOAP request text, WebSocket channel messages reaching the WSockFunction registered
 * for their method path, and the channel listener's end after the platform stops. A new server is
 * started for each test by the constructor and stopped in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.IO;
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

    /// <summary>
    /// Collects every message handed to it, so a test can wait for one with a timeout through
    /// TryTake.
    /// </summary>
    class RecordingFunction : WSockFunction
    {
        public readonly BlockingCollection<message> Received = new BlockingCollection<message>();

        public RecordingFunction(string methodPath) : base(methodPath) { }

        public override void Run(message message)
        {
            Received.Add(message);
        }
    }

    /// <summary>
    /// jsonResult holds a JSON string, not an object: the inner object with method_path is
    /// serialized and then nested as text.
    /// </summary>
    static string Content(string methodPath) =>
        new JObject { ["getResult"] = new JObject { ["jsonResult"] = new JObject { ["method_path"] = methodPath }.ToString() } }.ToString();

    static string Message(string content) => new JObject { ["message"] = new JObject { ["content"] = content } }.ToString();

    async Task<string> Publish(HttpClient http, string content) =>
        await (await http.PostAsync("http://127.0.0.1:" + port + "/ws/pubsub/rioxo/" + RegExpHelper.toRegexFriendlyName("My Collab") + "/"
            + RegExpHelper.toRegexFriendlyName("KS 1"), new StringContent(Message(content), Encoding.UTF8))).Content.ReadAsStringAsync();

    async Task<UsecaseContext> JoinChannel(HttpClient http, WSockFunction function)
    {
        var user = new SystemUser("bob", "pw");
        user.addUsecaseContext(new UsecaseContext("KS 1", "My Collab", "http://127.0.0.1:" + port + "/r-ioxo", null));
        user.getUsecaseContext().addWSockFunction(function);
        user.getUsecaseContext().startWSockUsecaseChannel();
        // Polls up to 100 times at 50 ms until exactly one subscriber is reached. The probes use
        // the method path tasks/other, so a function registered for tasks/added never records
        // them.
        for (int tries = 0; await Publish(http, Content("tasks/other")) != "1 subscriber(s)\n"; tries++)
        {
            Assert.True(tries < 100, "the channel was not joined");
            await Task.Delay(50);
        }
        return user.getUsecaseContext();
    }

    [Fact]
    public async Task SoapCallReturnsTheEchoedPayload()
    {
        // One header has a namespace and one has none, so both kinds must be written into the SOAP
        // header.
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

        // Splitting on "<?xml" gives one more piece than there are declarations, so exactly one
        // declaration may remain, and the payload's own is not copied into the envelope.
        Assert.Equal(1, request.Split("<?xml").Length - 1);
        Assert.Equal("ping", SOAPSender.ParseSoapMsgAndGetBody(request).Name);
    }

    [Fact]
    public async Task ChannelMessageReachesTheFunctionOfItsMethodPath()
    {
        var function = new RecordingFunction("tasks/added");
        using (var http = new HttpClient())
        {
            UsecaseContext context = await JoinChannel(http, function);
            // Longer than the listener's 8192-byte buffer, with an "é" across the buffer's end.
            var content = JObject.Parse(Content("tasks/added"));
            content["note"] = new string('é', 5000);
            // é takes two UTF-8 bytes, so the parity of 8192 minus the bytes before the first é
            // decides where the buffer ends. For example, a 100-byte prefix leaves 8092, which is
            // even, so a boundary would fall between two é's. The extra "x" makes it 8091, so the
            // 8192nd byte is the first half of an é.
            if ((8192 - Encoding.UTF8.GetByteCount(Message(content.ToString()).Split('é')[0])) % 2 == 0)
            {
                content["note"] = "x" + content["note"];
            }
            await Publish(http, content.ToString());

            Assert.True(function.Received.TryTake(out message received, TimeSpan.FromSeconds(10)));
            // The received content must equal the published string exactly, so the split character
            // has to be decoded only after both halves arrive.
            Assert.Equal(content.ToString(), received.content);
            context.stopWSockUsecaseChannel();
        }
        // After stopWSockUsecaseChannel, no further message may arrive at the function.
        Assert.False(function.Received.TryTake(out _, TimeSpan.FromMilliseconds(200)));
    }

    [Fact]
    public async Task ChannelClosedByThePlatformEndsTheListener()
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        try
        {
            using (var http = new HttpClient())
            {
                await JoinChannel(http, new RecordingFunction("tasks/added"));
            }
            // The listener's output is captured from other threads, hence the synchronized writer.
            // The finally block restores the console even when joining fails.
            Console.SetOut(TextWriter.Synchronized(output));
            platform.Stop();
            await Task.Delay(500);
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.True(output.ToString().Split("Error to analyze msg").Length <= 2);
    }
}
