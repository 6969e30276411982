using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

namespace fr_ixvitor_evremex_model {
    [XmlType(AnonymousType = true, Namespace = "http://www.evremex.ixvitor.fr/modeler/genericModel")]
    [XmlRoot(Namespace = "http://www.evremex.ixvitor.fr/modeler/genericModel", IsNullable = false)]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public class node {
        private string idField;

        private XmlQualifiedName typeField;

        private XmlQualifiedName[] extendsField;

        private statusType[] statusField;

        private property[] propertyField;

        private nodeBrokenEdge[] brokenEdgesField;

        private nodePackage[] modelingField;

        private nodeItemView[] geolocationField;

        private string specificExportPackageField;

        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public XmlQualifiedName type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        [XmlElement("extends")]
        public XmlQualifiedName[] extends {
            get {
                return this.extendsField;
            }
            set {
                this.extendsField = value;
            }
        }

        [XmlElement("status")]
        public statusType[] status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        [XmlElement("property")]
        public property[] property {
            get {
                return this.propertyField;
            }
            set {
                this.propertyField = value;
            }
        }

        [XmlArrayItem("brokenEdge", IsNullable = false)]
        public nodeBrokenEdge[] brokenEdges {
            get {
                return this.brokenEdgesField;
            }
            set {
                this.brokenEdgesField = value;
            }
        }

        [XmlArrayItem("itemView", IsNullable = false)]
        public nodePackage[] modeling {
            get {
                return this.modelingField;
            }
            set {
                this.modelingField = value;
            }
        }

        [XmlArrayItem("itemView", IsNullable = false)]
        public nodeItemView[] geolocation {
            get {
                return this.geolocationField;
            }
            set {
                this.geolocationField = value;
            }
        }

        public string specificExportPackage {
            get {
                return this.specificExportPackageField;
            }
            set {
                this.specificExportPackageField = value;
            }
        }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.evremex.ixvitor.fr/modeler/genericModel")]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public class nodeBrokenEdge {
        private string sourceIdField;

        private string targetIdField;

        private edge edgeField;

        public string sourceId {
            get {
                return this.sourceIdField;
            }
            set {
                this.sourceIdField = value;
            }
        }

        public string targetId {
            get {
                return this.targetIdField;
            }
            set {
                this.targetIdField = value;
            }
        }

        public edge edge {
            get {
                return this.edgeField;
            }
            set {
                this.edgeField = value;
            }
        }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.evremex.ixvitor.fr/modeler/genericModel")]
    [XmlRoot(Namespace = "http://www.evremex.ixvitor.fr/modeler/genericModel", IsNullable = false)]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public class edge {
        private string idField;

        private XmlQualifiedName typeField;

        private RelationModeType modeField;

        private string sourceField;

        private string targetField;

        private property[] propertyField;

        private edgePackage[] modelingField;

        private string specificExportPackageField;

        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public XmlQualifiedName type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        public RelationModeType mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }

        public string source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }

        public string target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }

        [XmlElement("property")]
        public property[] property {
            get {
                return this.propertyField;
            }
            set {
                this.propertyField = value;
            }
        }

        [XmlArrayItem("itemView", IsNullable = false)]
        public edgePackage[] modeling {
            get {
                return this.modelingField;
            }
            set {
                this.modelingField = value;
            }
        }

        public string specificExportPackage {
            get {
                return this.specificExportPackageField;
            }
            set {
                this.specificExportPackageField = value;
            }
        }
    }

    [XmlType(Namespace = "http://www.evremex.ixvitor.fr/modeler/genericModel")]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public class property {
        private string nameField;

        private string valueField;

        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.evremex.ixvitor.fr/modeler/genericModel")]
    [XmlRoot(Namespace = "http://www.evremex.ixvitor.fr/modeler/genericModel", IsNullable = false)]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public class genericModel {
        private node[] nodeField;

        [XmlElement("node")]
        public node[] node {
            get {
                return this.nodeField;
            }
            set {
                this.nodeField = value;
            }
        }
    }

    [XmlType(Namespace = "http://www.evremex.ixvitor.fr/modeler/genericModel")]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public class nodePackage {
    }

    [XmlType(Namespace = "http://www.evremex.ixvitor.fr/modeler/genericModel")]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public class edgePackage {
    }

    [XmlType(Namespace = "http://www.evremex.ixvitor.fr/modeler/genericModel")]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public enum statusType {
        CREATED,

        MODIFIED,

        DELETED
    }

    [XmlType(Namespace = "http://www.evremex.ixvitor.fr/modeler/genericModel")]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public enum RelationModeType {
        DIRECTED,

        UNDIRECTED
    }
}
