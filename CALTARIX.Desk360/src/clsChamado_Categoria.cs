/*
 * Plain holder for a ticket category's ID and name, built by clsChamado and clsChamado_Resumido
 * from the category JSON object; both fields default to empty strings.
 */
namespace CALTARIX.Desk360
{
    public class clsChamado_Categoria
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
