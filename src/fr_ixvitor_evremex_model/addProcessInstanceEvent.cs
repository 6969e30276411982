namespace fr_ixvitor_evremex_model
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.evremex.ixvitor.fr/EventType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.evremex.ixvitor.fr/EventType", IsNullable=false)]
    public class addProcessInstanceEvent
    {
        private instanceInfo instanceInfoField;

        private string collaborationNameField;

        private string knowledgeSpaceNameField;

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.evremex.ixvitor.fr/EventCommonsData")]
        public instanceInfo instanceInfo
        {
            get
            {
                return this.instanceInfoField;
            }
            set
            {
                this.instanceInfoField = value;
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
    public class instanceInfo
    {

        private string idField;

        private string collaborationNameField;

        private string knowledgeSpaceNameField;

        private string processInstanceIdField;

        private System.Xml.XmlQualifiedName processQNameField;

        private ProcessStatusType statusField;

        private instanceInfoRequest requestField;

        private instanceInfoResponse responseField;

        private string errorMessageField;

        private string errorStackTraceField;

        private long timeField;

        private System.DateTime startAtField;

        private System.DateTime supervisedAtField;

        private bool supervisedAtFieldSpecified;

        private System.DateTime endAtField;

        private monitoringInstanceProgression monitoringInstanceProgressionField;

        private instanceInfoHistory historyField;

        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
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

        public string processInstanceId
        {
            get
            {
                return this.processInstanceIdField;
            }
            set
            {
                this.processInstanceIdField = value;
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

        public ProcessStatusType status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        public instanceInfoRequest request
        {
            get
            {
                return this.requestField;
            }
            set
            {
                this.requestField = value;
            }
        }

        public instanceInfoResponse response
        {
            get
            {
                return this.responseField;
            }
            set
            {
                this.responseField = value;
            }
        }

        public string errorMessage
        {
            get
            {
                return this.errorMessageField;
            }
            set
            {
                this.errorMessageField = value;
            }
        }

        public string errorStackTrace
        {
            get
            {
                return this.errorStackTraceField;
            }
            set
            {
                this.errorStackTraceField = value;
            }
        }

        public long time
        {
            get
            {
                return this.timeField;
            }
            set
            {
                this.timeField = value;
            }
        }

        public System.DateTime startAt
        {
            get
            {
                return this.startAtField;
            }
            set
            {
                this.startAtField = value;
            }
        }

        public System.DateTime supervisedAt
        {
            get
            {
                return this.supervisedAtField;
            }
            set
            {
                this.supervisedAtField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supervisedAtSpecified
        {
            get
            {
                return this.supervisedAtFieldSpecified;
            }
            set
            {
                this.supervisedAtFieldSpecified = value;
            }
        }

        public System.DateTime endAt
        {
            get
            {
                return this.endAtField;
            }
            set
            {
                this.endAtField = value;
            }
        }

        public monitoringInstanceProgression monitoringInstanceProgression
        {
            get
            {
                return this.monitoringInstanceProgressionField;
            }
            set
            {
                this.monitoringInstanceProgressionField = value;
            }
        }

        public instanceInfoHistory history
        {
            get
            {
                return this.historyField;
            }
            set
            {
                this.historyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.evremex.ixvitor.fr/EventCommonsData")]
    public class instanceInfoRequest
    {
        private runSync runSyncField;

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.evremex.ixvitor.fr/process/instance")]
        public runSync runSync
        {
            get
            {
                return this.runSyncField;
            }
            set
            {
                this.runSyncField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.evremex.ixvitor.fr/EventCommonsData")]
    public class instanceInfoResponse
    {
        private runSyncResponse runSyncResponseField;

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.evremex.ixvitor.fr/process/instance")]
        public runSyncResponse runSyncResponse
        {
            get
            {
                return this.runSyncResponseField;
            }
            set
            {
                this.runSyncResponseField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.evremex.ixvitor.fr/EventCommonsData")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.evremex.ixvitor.fr/EventCommonsData", IsNullable=false)]
    public class monitoringInstanceProgression
    {
        private string processInstanceIdField;

        private serviceInformation serviceInformationField;

        private int totalStepsField;

        private int currentStepField;

        private monitoringInstanceProgressionLastExchange lastExchangeField;

        private ProcessStatusType processStatusField;

        private tasksOrderingTask[] tasksOrderingField;

        public string processInstanceId
        {
            get
            {
                return this.processInstanceIdField;
            }
            set
            {
                this.processInstanceIdField = value;
            }
        }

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

        public int totalSteps
        {
            get
            {
                return this.totalStepsField;
            }
            set
            {
                this.totalStepsField = value;
            }
        }

        public int currentStep
        {
            get
            {
                return this.currentStepField;
            }
            set
            {
                this.currentStepField = value;
            }
        }

        public monitoringInstanceProgressionLastExchange lastExchange
        {
            get
            {
                return this.lastExchangeField;
            }
            set
            {
                this.lastExchangeField = value;
            }
        }

        public ProcessStatusType processStatus
        {
            get
            {
                return this.processStatusField;
            }
            set
            {
                this.processStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("task", IsNullable=false)]
        public tasksOrderingTask[] tasksOrdering
        {
            get
            {
                return this.tasksOrderingField;
            }
            set
            {
                this.tasksOrderingField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.evremex.ixvitor.fr/EventCommonsData")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.evremex.ixvitor.fr/EventCommonsData", IsNullable=false)]
    public class exchange
    {
        private string idField;

        private string exchangeIdField;

        private string processInstanceIdField;

        private System.Xml.XmlQualifiedName processQNameField;

        private string collaborationNameField;

        private string knowledgeSpaceNameField;

        private string endpointField;

        private string taskNameField;

        private string taskIdField;

        private ProcessStatusType processStatusField;

        private string addressField;

        private PatternType patternField;

        private System.DateTime startDateField;

        private System.DateTime endDateField;

        private string inField;

        private string itemField;

        private ItemChoiceType5 itemElementNameField;

        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public string exchangeId
        {
            get
            {
                return this.exchangeIdField;
            }
            set
            {
                this.exchangeIdField = value;
            }
        }

        public string processInstanceId
        {
            get
            {
                return this.processInstanceIdField;
            }
            set
            {
                this.processInstanceIdField = value;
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

        public string endpoint
        {
            get
            {
                return this.endpointField;
            }
            set
            {
                this.endpointField = value;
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

        public ProcessStatusType processStatus
        {
            get
            {
                return this.processStatusField;
            }
            set
            {
                this.processStatusField = value;
            }
        }

        public string address
        {
            get
            {
                return this.addressField;
            }
            set
            {
                this.addressField = value;
            }
        }

        public PatternType pattern
        {
            get
            {
                return this.patternField;
            }
            set
            {
                this.patternField = value;
            }
        }

        public System.DateTime startDate
        {
            get
            {
                return this.startDateField;
            }
            set
            {
                this.startDateField = value;
            }
        }

        public System.DateTime endDate
        {
            get
            {
                return this.endDateField;
            }
            set
            {
                this.endDateField = value;
            }
        }

        public string @in
        {
            get
            {
                return this.inField;
            }
            set
            {
                this.inField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("fault", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("out", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType5 ItemElementName
        {
            get
            {
                return this.itemElementNameField;
            }
            set
            {
                this.itemElementNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.evremex.ixvitor.fr/EventCommonsData")]
    public class tasksOrderingTask
    {

        private string taskIdField;

        private string taskNameField;

        private TaskStatusType statusField;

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

        public TaskStatusType status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.evremex.ixvitor.fr/EventCommonsData")]
    public class instanceInfoHistory
    {
        private taskInformation[] taskInformationField;

        private tasksOrderingTask[] tasksOrderingField;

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

        [System.Xml.Serialization.XmlArrayItemAttribute("task", IsNullable=false)]
        public tasksOrderingTask[] tasksOrdering
        {
            get
            {
                return this.tasksOrderingField;
            }
            set
            {
                this.tasksOrderingField = value;
            }
        }
    }
}
