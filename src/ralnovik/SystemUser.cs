/*
 * Holds a user's login, node id and collaboration name, plus a token built once at construction
 * from the login and the encoded password. setCollaborationName clears any use-case context, while
 * addUsecaseContext takes its collaboration name from the context, which keeps the two consistent.
 * getUsecaseContext throws until a context has been added.
 */
using System;
using evremex_csharp_model;
using calravio;

namespace ralnovik
{
    public class SystemUser
    {
        public static SystemUser DEFAULT_ADMIN = new SystemUser("evremex", "ADMIN_PASSWORD_PLACEHOLDER", "user_id_admin_1", "R-IO Suite WorkSpace");

        private string login;
        private string password;
        private string nodeId;
        private string token;
        private string collaborationName;

        private UsecaseContext usecaseContext;

        public SystemUser(string login, string password, string nodeId = null, string collaborationName = null)
        {
            this.login = login;
            this.password = password;
            // Login and password are assigned just above because createToken reads them. Nothing
            // here changes the password later, so the token is never rebuilt.
            this.token = createToken();
            this.nodeId = nodeId;
            this.collaborationName = collaborationName;
        }

        private string createToken()
        {
            // For login "bob", the token is the Base64 of "bob:" followed by the Encrypt result.
            return Base64.Encode(login + ":" + EvremexCrypto.Encrypt(password));
        }

        public string getToken()
        {
            return token;
        }

        public string getNodeId()
        {
            return this.nodeId;
        }
        public void setCollaborationName(string collaborationName)
        {
            this.collaborationName = collaborationName;
            this.usecaseContext = null;
        }

        public string getCollaborationName()
        {
            return this.collaborationName;
        }

        public void addUsecaseContext(UsecaseContext ucContext)
        {
            this.usecaseContext = ucContext;
            this.collaborationName = this.usecaseContext.getCollaborationName();
        }
        public UsecaseContext getUsecaseContext()
        {
            if (this.usecaseContext == null)
            {
                throw new Exception("Usecase context is not set on user !!!");
            }
            return this.usecaseContext;
        }
    }
}
