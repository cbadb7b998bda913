/*
 * Holds a priority's ID and name copied from the priority object of a ticket reply; the loaders
 * set the whole object to null when the reply has no priority.
 */
namespace CALTARIX.Desk360
{
    public class clsChamado_Prioridade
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
    }
}
