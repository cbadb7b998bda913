/*
 * Holds a signature group's ID and name as plain strings, with no logic.
 */
namespace CALTARIX.D4Sign
{
    public class clsGrupoAssinatura
    {
        public string ID { get; set; }
        public string Nome { get; set; }
    }
}
