/*
 * Holds an observer entry's document ID, email and permission as plain strings.
 */
namespace CALTARIX.D4Sign
{
    public class clsObservadores
    {
        public string Documento_ID { get; set; }
        public string Email { get; set; }
        public string Permissao { get; set; }
    }
}
