// Uses the library as a caller would: dotnet run --project example -- http://127.0.0.1:8085/r-ioxo node.json
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml;
using calravio;
using evremex_csharp_model;
using fr_ixvitor_evremex_model;
using fr_ixvitor_evremex_websocket;
using ralnovik;

/// <summary>
/// Loads a node from a JSON file and prints its id, type and properties. It then registers
/// PrintFunction with a new usecase context and starts the channel. Next it sends one SOAP ping
/// with the user's token in a header. Finally it blocks forever so that incoming channel messages
/// keep printing.
/// </summary>
public class PrintFunction : WSockFunction
{
    public PrintFunction() : base("example/print") { }

    public override void Run(message message)
    {
        Console.WriteLine("Channel message: " + message.content);
    }
}

public static class Program
{
    public static void Main(string[] args)
    {
        string rioxoAddress = args[0];
        // A path not found from the working directory is tried again under the program's output
        // folder.
        string nodeFile = File.Exists(args[1]) ? args[1] : Path.Combine(AppContext.BaseDirectory, args[1]);

        node project = JSONMarshaller.unmarshall<node>(File.ReadAllText(nodeFile));
        Console.WriteLine("Node " + project.id + " of type " + project.type);
        foreach (property property in project.property)
        {
            Console.WriteLine("  " + property.name + " = " + property.value);
        }

        var user = new SystemUser("example", "example");
        user.addUsecaseContext(new UsecaseContext("KS 1", "My Collab", rioxoAddress, project));
        user.getUsecaseContext().addWSockFunction(new PrintFunction());
        user.getUsecaseContext().startWSockUsecaseChannel();

        var header = new Dictionary<XmlQualifiedName, string> { { new XmlQualifiedName("token"), user.getToken() } };
        // Result blocks until the send finishes, and a failed send surfaces here as an
        // AggregateException.
        XmlElement body = SOAPSender.send("<ping xmlns=\"urn:example\">" + project.id + "</ping>", rioxoAddress, "ping", header).Result;
        Console.WriteLine("SOAP answer: " + body.OuterXml);

        Console.WriteLine("Waiting for channel messages; stop with Ctrl+C.");
        // The main thread never returns, so the process ends only when it is stopped.
        Thread.Sleep(Timeout.Infinite);
    }
}
