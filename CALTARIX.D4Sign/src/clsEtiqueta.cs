/*
 * Pairs a clsDocumento with a tag string. The class holds data only.
 */
namespace CALTARIX.D4Sign
{
    public class clsEtiqueta
    {
        public clsDocumento Documento { get; set; }
        public string Tags { get; set; }
    }
}
