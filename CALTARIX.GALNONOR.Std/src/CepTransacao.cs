/*
 * Carries a boolean status together with a status code and its textual description.
 */
namespace CALTARIX.GALNONOR.Std
{
    public class CepTransacao
    {
        public bool Status { get; set; }
        public string CodigoStatus { get; set; }
        public string CodigoStatusDescricao { get; set; }
    }
}
