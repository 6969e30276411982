/*
 * Opens a client WebSocket to one address and reads messages on a long-running background task
 * until it is stopped or the socket closes. Each text message is unwrapped through three nested
 * JSON layers to a method path, and that path picks a registered WSockFunction by trimmed name.
 * The loop and stop() share the isStarted flag and the single socket. stop() clears the flag and
 * begins a close, and the loop leaves once the close frame comes back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using fr_ixvitor_evremex_websocket;
using evremex_csharp_model;
using Newtonsoft.Json.Linq;

namespace calravio
{

    public class WSockListenerManager
    {
        private bool isStarted = false;
        private Uri ws_channel_address;
        private List<WSockFunction> functions;
        /// <summary>
        /// One socket per manager, and a ClientWebSocket can connect only once, so startAsync can
        /// succeed only once per instance.
        /// </summary>
        private ClientWebSocket socket = new ClientWebSocket();

        public WSockListenerManager(string wsAdress, List<WSockFunction> functions)
        {
            this.ws_channel_address = new Uri(wsAdress);
            this.functions = functions;
            // A null list is replaced by an empty one, so addFunction and the lookup never need a
            // null check.
            if (this.functions == null)
            {
                this.functions = new List<WSockFunction>();
            }
        }

        public void addFunction(WSockFunction wsockFunction)
        {
            this.functions.Add(wsockFunction);
        }

        /// <summary>
        /// Returns as soon as the connection is open. Receiving runs on a task nobody awaits, so
        /// errors in the loop reach only the console, never the caller.
        /// </summary>
        public async Task startAsync()
        {
            CancellationTokenSource cts = new CancellationTokenSource();

            await this.socket.ConnectAsync(ws_channel_address, cts.Token);
            isStarted = true;
            Console.WriteLine(this.socket.State);

            Task.Factory.StartNew(async () =>
            {
                // The 8192-byte buffer is reused for every receive, so a longer message arrives
                // over several receives.
                var rcvBuffer = new byte[8192];
                var rcvSegment = new ArraySegment<byte>(rcvBuffer);
                string rcvMsg = "";
                while (isStarted && socket.State == WebSocketState.Open)
                {
                    try
                    {
                        WebSocketReceiveResult rcvResult = await socket.ReceiveAsync(rcvSegment, cts.Token);
                        if (rcvResult.MessageType == WebSocketMessageType.Close)
                        {
                            // Closed by the platform or by stop(): answer the platform's close, and stop listening.
                            if (socket.State == WebSocketState.CloseReceived)
                            {
                                await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None);
                            }
                            break;
                        }
                        byte[] msgBytes = rcvSegment.Skip(rcvSegment.Offset).Take(rcvResult.Count).ToArray();
                        rcvMsg = Encoding.UTF8.GetString(msgBytes);
                        // Chunks are appended to msgBytes and the whole array is decoded again
                        // each time, so a multibyte UTF-8 character split across chunks still
                        // decodes intact. For example, a 20000-byte message needs at least three
                        // receives before EndOfMessage.
                        while (!rcvResult.EndOfMessage)
                        {
                            rcvResult = await socket.ReceiveAsync(rcvSegment, cts.Token);
                            msgBytes = msgBytes.Concat(rcvSegment.Skip(rcvSegment.Offset).Take(rcvResult.Count)).ToArray();
                            rcvMsg = Encoding.UTF8.GetString(msgBytes);
                        }
                        System.Console.WriteLine("rcvResult.EndOfMessage: " + rcvResult.EndOfMessage);

                        // The outer JSON's "message" becomes a message object. Its content holds
                        // JSON with "getResult", whose jsonResult string holds JSON with
                        // "method_path". A missing key throws, the outer catch logs it, and the
                        // loop goes on.
                        message message = JSONMarshaller.unmarshall<message>(JObject.Parse(rcvMsg)["message"].ToString());
                        getResult getResult = JSONMarshaller.unmarshall<getResult>(JObject.Parse(message.content)["getResult"].ToString());

                        JObject jsonResult = JObject.Parse(getResult.jsonResult);

                        string msg = "Received '" + jsonResult["method_path"] + "' on wsock channel : " + ws_channel_address;
                        // Both sides are trimmed before comparing. An unknown path is only logged.
                        WSockFunction function = findFunctionByName(jsonResult["method_path"].ToString().Trim());
                        if (function != null)
                        {
                            msg += "( detected / ";
                            try
                            {
                                function.Run(message);
                            }
                            catch (Exception e)
                            {
                                System.Console.WriteLine("{0} Exception caught.", e);
                                msg += "( detected / error )";
                                System.Console.WriteLine(msg);
                                // This rethrow lands in the outer catch, which logs again with the
                                // raw text and moves on to the next message, so a failing handler
                                // never ends the loop.
                                throw e;
                            }
                            msg += "successfull )";
                        }
                        else
                        {
                            msg += "( not detected !!! )";
                        }
                        System.Console.WriteLine(msg);

                        rcvMsg = "";
                    }
                    catch (Exception e)
                    {
                        System.Console.WriteLine("Error to analyze msg: " + rcvMsg);
                        System.Console.WriteLine("{0} Exception caught.", e);
                    }
                }

                return;
            }, cts.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default);
        }

        /// <summary>
        /// Linear scan, so if two functions share a path, the one added first wins.
        /// </summary>
        private WSockFunction findFunctionByName(string name)
        {
            foreach (WSockFunction function in functions)
            {
                if (function.MethodNamePath.Trim() == name.Trim())
                {
                    return function;
                }
            }
            return null;
        }

        /// <summary>
        /// The flag is cleared first, so the loop exits after its current receive. The close is
        /// started without waiting; when the close frame comes back, the loop sees it and breaks.
        /// </summary>
        public void stop()
        {
            this.isStarted = false;
            if (this.socket.State == WebSocketState.Open)
            {
                this.socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None);
            }
        }

    }
}
