using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace fr_ixvitor_evremex_model {
    [XmlType(AnonymousType = true, Namespace = "http://www.evremex.ixvitor.fr/models/process/simulation/results")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public class simulationOutputByContextAndPartnersImpactedAssetGeoloc {
        private float latField;

        private float lngField;

        private float altField;

        public float lat {
            get {
                return this.latField;
            }
            set {
                this.latField = value;
            }
        }

        public float lng {
            get {
                return this.lngField;
            }
            set {
                this.lngField = value;
            }
        }

        public float alt {
            get {
                return this.altField;
            }
            set {
                this.altField = value;
            }
        }
    }
}
