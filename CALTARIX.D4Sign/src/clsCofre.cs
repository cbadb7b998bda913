/*
 * Holds a vault's id and name as plain strings.
 */
namespace CALTARIX.D4Sign
{
    public class clsCofre
    {
        public string ID { get; set; }
        public string Nome { get; set; }
    }
}
