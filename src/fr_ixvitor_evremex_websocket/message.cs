using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace fr_ixvitor_evremex_websocket {
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public class message {
        private string contentField;

        public string content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public class getResult {
        private string jsonResultField;

        public string jsonResult {
            get {
                return this.jsonResultField;
            }
            set {
                this.jsonResultField = value;
            }
        }
    }
}
