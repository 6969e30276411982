using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace fr_ixvitor_evremex_model {
    [XmlType(AnonymousType = true, Namespace = "http://www.evremex.ixvitor.fr/modeler/genericModel")]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public class nodeItemView {
        private string viewIdField;

        private bool redesignField;

        private object itemField;

        public string viewId {
            get {
                return this.viewIdField;
            }
            set {
                this.viewIdField = value;
            }
        }

        public bool redesign {
            get {
                return this.redesignField;
            }
            set {
                this.redesignField = value;
            }
        }

        [XmlElement("area", typeof(area))]
        [XmlElement("point", typeof(point))]
        [XmlElement("polyline", typeof(polyline))]
        [XmlElement("predefinedShape", typeof(predefinedShape))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [XmlType(Namespace = "http://www.evremex.ixvitor.fr/modeler/genericModel")]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public class point {
        private double latitudeField;

        private bool latitudeFieldSpecified;

        private double longitudeField;

        private bool longitudeFieldSpecified;

        private double altitudeField;

        private bool altitudeFieldSpecified;

        [XmlAttribute()]
        public double latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }

        [XmlIgnore()]
        public bool latitudeSpecified {
            get {
                return this.latitudeFieldSpecified;
            }
            set {
                this.latitudeFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        public double longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }

        [XmlIgnore()]
        public bool longitudeSpecified {
            get {
                return this.longitudeFieldSpecified;
            }
            set {
                this.longitudeFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        public double altitude {
            get {
                return this.altitudeField;
            }
            set {
                this.altitudeField = value;
            }
        }

        [XmlIgnore()]
        public bool altitudeSpecified {
            get {
                return this.altitudeFieldSpecified;
            }
            set {
                this.altitudeFieldSpecified = value;
            }
        }
    }

    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public class position1 {
        private object itemField;

        [XmlElement("area", typeof(area))]
        [XmlElement("point", typeof(point))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
