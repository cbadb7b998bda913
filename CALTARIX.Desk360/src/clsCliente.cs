/*
 * Holds a ticket's customer: ID, name, avatar, email and at most one company. clsChamado and
 * clsChamado_Resumido fill it from the customer JSON. Empresa stays null when the customer lists
 * no company; otherwise it carries only the first company's name. The string members default to
 * empty strings, though the loaders may overwrite them with null from the reply.
 */
namespace CALTARIX.Desk360
{
    public class clsCliente
    {
        private string myID = string.Empty;
        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        private string myAvatar = string.Empty;
        public string Avatar
        {
            get
            {
                return myAvatar;
            }
            set
            {
                myAvatar = value;
            }
        }

        private string myNome = string.Empty;
        public string Nome
        {
            get
            {
                return myNome;
            }
            set
            {
                myNome = value;
            }
        }

        private string myEmail = string.Empty;
        public string Email
        {
            get
            {
                return myEmail;
            }
            set
            {
                myEmail = value;
            }
        }

        private clsEmpresa myEmpresa = null;
        public clsEmpresa Empresa
        {
            get
            {
                return myEmpresa;
            }
            set
            {
                myEmpresa = value;
            }
        }
    }
}
