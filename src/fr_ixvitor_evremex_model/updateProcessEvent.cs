namespace fr_ixvitor_evremex_model
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.evremex.ixvitor.fr/EventType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.evremex.ixvitor.fr/EventType", IsNullable=false)]
    public class updateProcessEvent
    {
        private  processInformation processInformationField;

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

}
