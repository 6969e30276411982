// Stand-in for the platform server, which can't be had here. It serves the two parts of it that the
// library calls, on 127.0.0.1 only: the use-case WebSocket channels under /ws/pubsub/rioxo/, where a
// POST publishes its body to the channel's subscribers, and SOAP endpoints, which echo the request's Body.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace PlatformStandIn
{
    public class StandInServer
    {
        const string ChannelPath = "/ws/pubsub/rioxo/";
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, List<WebSocket>> channels = new Dictionary<string, List<WebSocket>>();
        private readonly SemaphoreSlim sending = new SemaphoreSlim(1);

        public StandInServer(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = await listener.GetContextAsync();
                    }
                    catch (Exception) when (!listener.IsListening)
                    {
                        return;
                    }
                    _ = Task.Run(() => Handle(context));
                }
            });
        }

        public void Stop()
        {
            listener.Close();
        }

        private async Task Handle(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            try
            {
                if (path.StartsWith(ChannelPath) && context.Request.IsWebSocketRequest)
                {
                    await Subscribe(path.Substring(ChannelPath.Length), (await context.AcceptWebSocketAsync(null)).WebSocket);
                    return;
                }
                if (context.Request.HttpMethod != "POST")
                {
                    context.Response.StatusCode = 404;
                }
                else if (path.StartsWith(ChannelPath))
                {
                    int reached = await Publish(path.Substring(ChannelPath.Length), await ReadBody(context.Request));
                    await Answer(context.Response, "text/plain", reached + " subscriber(s)\n");
                }
                else
                {
                    XElement body = XDocument.Parse(await ReadBody(context.Request)).Root.Element(Soap + "Body");
                    var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), body);
                    await Answer(context.Response, "text/xml; charset=utf-8", envelope.ToString());
                }
            }
            catch (Exception e)
            {
                context.Response.StatusCode = 500;
                await Answer(context.Response, "text/plain", e.Message);
            }
            context.Response.Close();
        }

        private async Task Subscribe(string channel, WebSocket socket)
        {
            lock (channels)
            {
                if (!channels.ContainsKey(channel))
                {
                    channels[channel] = new List<WebSocket>();
                }
                channels[channel].Add(socket);
            }
            var buffer = new byte[1024];
            try
            {
                while (socket.State == WebSocketState.Open)
                {
                    if ((await socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None)).MessageType == WebSocketMessageType.Close)
                    {
                        await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None);
                    }
                }
            }
            catch (WebSocketException)
            {
                // The subscriber went away without closing.
            }
            finally
            {
                lock (channels)
                {
                    channels[channel].Remove(socket);
                }
            }
        }

        private async Task<int> Publish(string channel, string text)
        {
            List<WebSocket> subscribers;
            lock (channels)
            {
                subscribers = channels.ContainsKey(channel) ? new List<WebSocket>(channels[channel]) : new List<WebSocket>();
            }
            var bytes = new ArraySegment<byte>(Encoding.UTF8.GetBytes(text));
            await sending.WaitAsync();
            try
            {
                foreach (WebSocket socket in subscribers)
                {
                    await socket.SendAsync(bytes, WebSocketMessageType.Text, true, CancellationToken.None);
                }
            }
            finally
            {
                sending.Release();
            }
            return subscribers.Count;
        }

        private static async Task<string> ReadBody(HttpListenerRequest request)
        {
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                return await reader.ReadToEndAsync();
            }
        }

        private static async Task Answer(HttpListenerResponse response, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            response.ContentType = contentType;
            await response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
        }
    }
}
