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
    public class deductionReports {
        private deductionReport[] deductionReportField;

        [XmlElement("deductionReport")]
        public deductionReport[] deductionReport {
            get {
                return this.deductionReportField;
            }
            set {
                this.deductionReportField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public class deductionReport {
        private string nameField;

        private object itemField;

        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [XmlElement("deductionResult", typeof(deductionResult))]
        [XmlElement("error", typeof(string))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public class deductionResult {
        private genericModel genericModelField;

        private deductionAnalyticReport deductionAnalyticReportField;

        public genericModel genericModel {
            get {
                return this.genericModelField;
            }
            set {
                this.genericModelField = value;
            }
        }

        public deductionAnalyticReport deductionAnalyticReport {
            get {
                return this.deductionAnalyticReportField;
            }
            set {
                this.deductionAnalyticReportField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public class deductionAnalyticReport {
    }

    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public class detectResponse {
        private detectionReport[] detectionReportsField;

        [XmlArrayItem("detectionReport", IsNullable = false)]
        public detectionReport[] detectionReports {
            get {
                return this.detectionReportsField;
            }
            set {
                this.detectionReportsField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public class detectionReport {
        private string nameField;

        private object itemField;

        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [XmlElement("analyticDetectionReport", typeof(AnalyticDetectionReportType))]
        [XmlElement("error", typeof(string))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    public class AnalyticDetectionReportType {
    }
}
