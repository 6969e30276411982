using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace fr_ixvitor_evremex_model {
    [XmlType(AnonymousType = true, Namespace = "http://www.evremex.ixvitor.fr/modeler/genericModel")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public class predefinedShape {
        private object itemField;

        private point pointField;

        private string strokeColorField;

        private double strokeWidthField;

        private bool strokeWidthFieldSpecified;

        private string strokeDashArrayField;

        private double strokeOpacityField;

        private bool strokeOpacityFieldSpecified;

        private string fillColorField;

        private double fillOpacityField;

        private bool fillOpacityFieldSpecified;

        [XmlElement("circle", typeof(nodeItemViewPredefinedShapeCircle))]
        [XmlElement("rect", typeof(nodeItemViewPredefinedShapeRect))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        public point point {
            get {
                return this.pointField;
            }
            set {
                this.pointField = value;
            }
        }

        [XmlAttribute()]
        public string strokeColor {
            get {
                return this.strokeColorField;
            }
            set {
                this.strokeColorField = value;
            }
        }

        [XmlAttribute()]
        public double strokeWidth {
            get {
                return this.strokeWidthField;
            }
            set {
                this.strokeWidthField = value;
            }
        }

        [XmlIgnore()]
        public bool strokeWidthSpecified {
            get {
                return this.strokeWidthFieldSpecified;
            }
            set {
                this.strokeWidthFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        public string strokeDashArray {
            get {
                return this.strokeDashArrayField;
            }
            set {
                this.strokeDashArrayField = value;
            }
        }

        [XmlAttribute()]
        public double strokeOpacity {
            get {
                return this.strokeOpacityField;
            }
            set {
                this.strokeOpacityField = value;
            }
        }

        [XmlIgnore()]
        public bool strokeOpacitySpecified {
            get {
                return this.strokeOpacityFieldSpecified;
            }
            set {
                this.strokeOpacityFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        public string fillColor {
            get {
                return this.fillColorField;
            }
            set {
                this.fillColorField = value;
            }
        }

        [XmlAttribute()]
        public double fillOpacity {
            get {
                return this.fillOpacityField;
            }
            set {
                this.fillOpacityField = value;
            }
        }

        [XmlIgnore()]
        public bool fillOpacitySpecified {
            get {
                return this.fillOpacityFieldSpecified;
            }
            set {
                this.fillOpacityFieldSpecified = value;
            }
        }
    }
}
