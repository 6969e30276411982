/*
 * Groups a knowledge space, a collaboration, a project node and an optional effective domain. It
 * also owns a WebSocket listener whose address it derives from the given base address, and
 * functions are registered, started and stopped through this class.
 */
using fr_ixvitor_evremex_model;
using calravio;

namespace ralnovik
{
    public class UsecaseContext
    {
        private string knowledgeSpaceName;
        private string collaborationName;
        private node project;
        private effectiveDomain effDomain;

        public static SystemUser DEFAULT_ADMIN = new SystemUser("evremex", "ADMIN_PASSWORD_PLACEHOLDER", null, null);

        private WSockListenerManager usecaseWsockChannel;

        public UsecaseContext(string knowledgeSpaceName, string collaborationName, string rioxoAddress, node project, effectiveDomain effDomain = null)
        {
            this.knowledgeSpaceName = knowledgeSpaceName;
            this.collaborationName = collaborationName;
            this.effDomain = effDomain;
            this.project = project;

            //create wsock channel in order to get informations from R-IO Suite
            string wsProtocol = "ws";
            if (rioxoAddress.Contains("https://"))
            {
                wsProtocol = "wss";
            }
            string wsAddress = wsProtocol + "://" + rioxoAddress.Replace("https://", "").Replace("http://", "").Replace("/r-ioxo", "") + "/ws/pubsub/rioxo";
            wsAddress = wsAddress + "/" + RegExpHelper.toRegexFriendlyName(collaborationName) + "/" + RegExpHelper.toRegexFriendlyName(knowledgeSpaceName);
            this.usecaseWsockChannel = new WSockListenerManager(wsAddress, null);
        }

        public void addWSockFunction(WSockFunction function)
        {
            this.usecaseWsockChannel.addFunction(function);
        }

        public void startWSockUsecaseChannel()
        {
            // startAsync is not awaited, so this returns before the connection opens and never
            // observes connection errors.
            this.usecaseWsockChannel.startAsync();
        }

        public void stopWSockUsecaseChannel()
        {
            this.usecaseWsockChannel.stop();
        }

        public string getKnowledgeSpaceName()
        {
            return this.knowledgeSpaceName;
        }

        public string getCollaborationName()
        {
            return this.collaborationName;
        }

        public effectiveDomain getEffectiveDomain()
        {
            return effDomain;
        }

        public node getProject()
        {
            return project;
        }
    }
}
