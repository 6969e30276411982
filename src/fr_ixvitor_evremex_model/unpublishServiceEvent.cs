namespace fr_ixvitor_evremex_model
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.evremex.ixvitor.fr/EventType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.evremex.ixvitor.fr/EventType", IsNullable=false)]
    public class unpublishServiceEvent
    {
        private serviceInformation serviceInformationField;

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.evremex.ixvitor.fr/EventCommonsData")]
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
    }


}
