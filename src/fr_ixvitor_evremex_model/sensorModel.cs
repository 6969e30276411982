using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace fr_ixvitor_evremex_model {
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public class sensorModel {
        private string nameField;

        private string externalUrlField;

        private bool storageExternalMediaField;

        private bool lockedField;

        private StatusType statusField;

        private node nodeField;

        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        public string externalUrl {
            get {
                return this.externalUrlField;
            }
            set {
                this.externalUrlField = value;
            }
        }

        public bool storageExternalMedia {
            get {
                return this.storageExternalMediaField;
            }
            set {
                this.storageExternalMediaField = value;
            }
        }

        public bool locked {
            get {
                return this.lockedField;
            }
            set {
                this.lockedField = value;
            }
        }

        public StatusType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        public node node {
            get {
                return this.nodeField;
            }
            set {
                this.nodeField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public class findSensorByProtocolResponse {
        private sensorModel[] sensorModelField;

        [XmlElement("sensorModel")]
        public sensorModel[] sensorModel {
            get {
                return this.sensorModelField;
            }
            set {
                this.sensorModelField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public class synchronizeResponse {
        private object itemField;

        [XmlElement("node", typeof(node))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public enum StatusType {
        ACTIVE,

        INACTIVE
    }
}
