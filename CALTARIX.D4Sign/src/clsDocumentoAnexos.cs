/*
 * Holds one attachment's file name, type, Base64 text and status as plain strings, with no logic.
 */
namespace CALTARIX.D4Sign
{
    public class clsDocumentoAnexos
    {
        public string Nome_Arquivo { get; set; }
        public string Tipo { get; set; }
        public string Base64 { get; set; }
        public string Situacao { get; set; }
    }
}
