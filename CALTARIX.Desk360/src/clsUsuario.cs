/*
 * Holds a user as the ticket loaders build it for creators, responsible users, interaction authors
 * and comment authors. Each field defaults to an empty string, and which ones get set depends on
 * the source. Comment authors receive only ID and name, and interaction authors also Avatar.
 * Creators and responsible users get all four.
 */
namespace CALTARIX.Desk360
{
    public class clsUsuario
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
    }
}
