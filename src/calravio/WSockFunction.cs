/*
 * Base for handlers that a listener picks by their method path and then runs with the message it
 * received.
 */
using fr_ixvitor_evremex_websocket;

namespace calravio
{
    public abstract class WSockFunction
    {
        private string methodNamePath;

        public WSockFunction(string methodNamePath)
        {
            this.methodNamePath = methodNamePath;
        }

        public string MethodNamePath { get { return methodNamePath; } set { methodNamePath = value; } }

        public abstract void Run(message message);
    }
}
