namespace CALTARIX.GALNONOR.Std
{
    /// <summary>
    /// Answer of the CEP lookup, bound by Newtonsoft.Json to the service's JSON keys.
    /// </summary>
    public class CepResultado
    {
        public CepTransacao Transacao { get; set; }
        public string TipoLogradouro { get; set; }
        public string Logradouro { get; set; }
        public string LogradouroCompleto { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string UF { get; set; }
        public string CodigoIBGE { get; set; }
    }
}
