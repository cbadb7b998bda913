// Written from its callers (frmCepGALNONOR, CALTARIXCepGALNONOR): the CEP service client that the form calls under the
// name of its generated SOAP reference. No part holds that reference; part 002's CorreiosService is the same provider's
// CEP lookup, so the client hands the lookup on to it and gives its answer back in the shape the form reads.
using CALTARIX.GALNONOR.Std;

namespace CALTARIX.GALNONOR.ServiceReference_CEP
{
    /// <summary>Credentials of the lookup service.</summary>
    public class Credenciais
    {
        public string Email { get; set; }
        public string Senha { get; set; }
    }

    /// <summary>Coordinates of a street or a city.</summary>
    public class GeoLocalizacao
    {
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
    }

    /// <summary>The extended answer of a CEP lookup; Mensagem holds the service's status text.</summary>
    public class CEPEstendida
    {
        public string CEP { get; set; }
        public string TipoLogradouro { get; set; }
        public string Logradouro { get; set; }
        public string LogradouroCompleto { get; set; }
        public string Bairro { get; set; }
        public string BairroComplemento { get; set; }
        public string Cidade { get; set; }
        public string Estado { get; set; }
        public string UF { get; set; }
        public string CodigoIBGE { get; set; }
        public string Mensagem { get; set; }
        public GeoLocalizacao GeoLocalizacaoCidade { get; set; }
        public GeoLocalizacao GeoLocalizacaoLogradouro { get; set; }
    }

    /// <summary>The service client; the endpoint name of the generated reference is kept and not needed.</summary>
    public class CEPSoapClient
    {
        public CEPSoapClient(string endpointConfigurationName)
        {
        }

        public CEPEstendida ConsultaCEPEstendida(Credenciais credenciais, string cep)
        {
            CepResultado resultado = new CorreiosService(credenciais.Email, credenciais.Senha).ConsultarCEP(cep);
            if (resultado == null)
                return null;
            return new CEPEstendida
            {
                CEP = cep,
                TipoLogradouro = resultado.TipoLogradouro,
                Logradouro = resultado.Logradouro,
                LogradouroCompleto = resultado.LogradouroCompleto,
                Bairro = resultado.Bairro,
                Cidade = resultado.Cidade,
                UF = resultado.UF,
                CodigoIBGE = resultado.CodigoIBGE,
                Mensagem = resultado.Transacao?.CodigoStatusDescricao,
            };
        }
    }
}
