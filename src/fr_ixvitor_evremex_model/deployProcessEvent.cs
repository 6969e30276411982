namespace fr_ixvitor_evremex_model
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.evremex.ixvitor.fr/EventType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.evremex.ixvitor.fr/EventType", IsNullable=false)]
    public class deployProcessEvent
    {
        private processInformation processInformationField;

        private string collaborationNameField;

        private string knowledgeSpaceNameField;

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.evremex.ixvitor.fr/EventCommonsData")]
        public  processInformation processInformation
        {
            get
            {
                return this.processInformationField;
            }
            set
            {
                this.processInformationField = value;
            }
        }

        public string collaborationName
        {
            get
            {
                return this.collaborationNameField;
            }
            set
            {
                this.collaborationNameField = value;
            }
        }

        public string knowledgeSpaceName
        {
            get
            {
                return this.knowledgeSpaceNameField;
            }
            set
            {
                this.knowledgeSpaceNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.evremex.ixvitor.fr/EventCommonsData")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.evremex.ixvitor.fr/EventCommonsData", IsNullable=false)]
    public class processInformation
    {
        private serviceInformation serviceInformationField;

        private System.Xml.XmlQualifiedName processQNameField;

        private taskInformation[] taskInformationField;

        private DeployResult deployResultField;

        public serviceInformation serviceInformation
        {
            get
            {
                return this.serviceInformationField;
            }
            set
            {
                this.serviceInformationField = value;
            }
        }

        public System.Xml.XmlQualifiedName processQName
        {
            get
            {
                return this.processQNameField;
            }
            set
            {
                this.processQNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("taskInformation")]
        public taskInformation[] taskInformation
        {
            get
            {
                return this.taskInformationField;
            }
            set
            {
                this.taskInformationField = value;
            }
        }

        public DeployResult deployResult
        {
            get
            {
                return this.deployResultField;
            }
            set
            {
                this.deployResultField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.evremex.ixvitor.fr/EventCommonsData")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.evremex.ixvitor.fr/EventCommonsData", IsNullable=false)]
    public class serviceInformation
    {
        private System.Xml.XmlQualifiedName serviceQNameField;

        private string endpointNameField;

        private string endpointAddressField;

        public System.Xml.XmlQualifiedName serviceQName
        {
            get
            {
                return this.serviceQNameField;
            }
            set
            {
                this.serviceQNameField = value;
            }
        }

        public string endpointName
        {
            get
            {
                return this.endpointNameField;
            }
            set
            {
                this.endpointNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI", IsNullable=true)]
        public string endpointAddress
        {
            get
            {
                return this.endpointAddressField;
            }
            set
            {
                this.endpointAddressField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.evremex.ixvitor.fr/EventCommonsData")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.evremex.ixvitor.fr/EventCommonsData", IsNullable=false)]
    public class taskInformation
    {
        private string taskIdField;

        private string taskNameField;

        private TaskStatusType taskStatusField;

        private bool taskStatusFieldSpecified;

        private  processInformation processInformationField;

        private bool isMonitorableField;

        private bool isMonitorableFieldSpecified;

        private string monitoringRequestField;

        private string monitoringSoapActionField;

        private string monitoringEndpointAddressField;

        private taskInformationOthersData othersDataField;

        public string taskId
        {
            get
            {
                return this.taskIdField;
            }
            set
            {
                this.taskIdField = value;
            }
        }

        public string taskName
        {
            get
            {
                return this.taskNameField;
            }
            set
            {
                this.taskNameField = value;
            }
        }

        public TaskStatusType taskStatus
        {
            get
            {
                return this.taskStatusField;
            }
            set
            {
                this.taskStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taskStatusSpecified
        {
            get
            {
                return this.taskStatusFieldSpecified;
            }
            set
            {
                this.taskStatusFieldSpecified = value;
            }
        }

        public  processInformation processInformation
        {
            get
            {
                return this.processInformationField;
            }
            set
            {
                this.processInformationField = value;
            }
        }

        public bool isMonitorable
        {
            get
            {
                return this.isMonitorableField;
            }
            set
            {
                this.isMonitorableField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isMonitorableSpecified
        {
            get
            {
                return this.isMonitorableFieldSpecified;
            }
            set
            {
                this.isMonitorableFieldSpecified = value;
            }
        }

        public string monitoringRequest
        {
            get
            {
                return this.monitoringRequestField;
            }
            set
            {
                this.monitoringRequestField = value;
            }
        }

        public string monitoringSoapAction
        {
            get
            {
                return this.monitoringSoapActionField;
            }
            set
            {
                this.monitoringSoapActionField = value;
            }
        }

        public string monitoringEndpointAddress
        {
            get
            {
                return this.monitoringEndpointAddressField;
            }
            set
            {
                this.monitoringEndpointAddressField = value;
            }
        }

        public taskInformationOthersData othersData
        {
            get
            {
                return this.othersDataField;
            }
            set
            {
                this.othersDataField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.evremex.ixvitor.fr/EventCommonsData")]
    public class taskInformationOthersData
    {
        private System.Xml.XmlElement[] anyField;

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }
    }
}
