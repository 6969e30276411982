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
    public class nodeItemViewPredefinedShapeCircle {
        private float radiusField;

        private bool radiusFieldSpecified;

        [XmlAttribute()]
        public float radius {
            get {
                return this.radiusField;
            }
            set {
                this.radiusField = value;
            }
        }

        [XmlIgnore()]
        public bool radiusSpecified {
            get {
                return this.radiusFieldSpecified;
            }
            set {
                this.radiusFieldSpecified = value;
            }
        }
    }
}
