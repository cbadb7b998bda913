/*
 * Holds a folder's ID, name and registration date as strings, plus its clsCofre.
 */
namespace CALTARIX.D4Sign
{
    public class clsPasta
    {
        public string ID { get; set; }
        public string Nome { get; set; }
        public string Data_Cadastro { get; set; }
        public clsCofre Cofre { get; set; }
    }
}
