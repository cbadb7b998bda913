// Stand-in members (outside suite, not to be had here) that Integracoes call: the two web-service references of the
// outside fiscal-document server (BriveVan.RFDWS, BriveVan.RFDProdutoWS) that no part holds. Written from their callers
// (Integracoes/clsIntegra_Nota.cs, clsIntegra_Produto.cs), not from the server's description, which is not to be had:
// SOAP document calls of the members the callers use, through System.Web.Services' client, to the address of the
// appSettings key "<class's full name>.Url" (default: this machine). The operation and part names are the callers' own
// names; the service namespace is the client's default (http://tempuri.org/). Compiled into BriveVan.exe, as a web
// reference is.
using System.ComponentModel;
using System.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace BriveVan.RFDWS
{
    [WebServiceBinding(Name = "RFDWSSoap", Namespace = "http://tempuri.org/")]
    public partial class RFDWS : SoapHttpClientProtocol
    {
        public RFDWS()
        {
            this.Url = ConfigurationManager.AppSettings["BriveVan.RFDWS.RFDWS.Url"] ?? "http://localhost/RFDWS.asmx";
        }

        /// <summary>Sends the parameter XML and the document XML; the server answers its reply and additional XML.</summary>
        [SoapDocumentMethod("http://tempuri.org/Executar")]
        public bool Executar(string Xml_Entrada_Parametro, string Xml_Entrada_Adicional, ref string Xml_Saida_Valor, ref string Xml_Saida_Adicional_Valor)
        {
            object[] r = this.Invoke("Executar", new object[] { Xml_Entrada_Parametro, Xml_Entrada_Adicional, Xml_Saida_Valor, Xml_Saida_Adicional_Valor });
            Xml_Saida_Valor = (string)r[1];
            Xml_Saida_Adicional_Valor = (string)r[2];
            return (bool)r[0];
        }
    }
}

namespace BriveVan.RFDProdutoWS
{
    public delegate void IncluirProdutoLoteCompletedEventHandler(object sender, IncluirProdutoLoteCompletedEventArgs e);

    /// <summary>Result of the asynchronous batch inclusion: the call's answer and its out values.</summary>
    public partial class IncluirProdutoLoteCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal IncluirProdutoLoteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return (bool)results[0]; } }
    }

    [WebServiceBinding(Name = "RFDProdutoWSSoap", Namespace = "http://tempuri.org/")]
    public partial class RFDProdutoWS : SoapHttpClientProtocol
    {
        public RFDProdutoWS()
        {
            this.Url = ConfigurationManager.AppSettings["BriveVan.RFDProdutoWS.RFDProdutoWS.Url"] ?? "http://localhost/RFDProdutoWS.asmx";
        }

        public event IncluirProdutoLoteCompletedEventHandler IncluirProdutoLoteCompleted;

        [SoapDocumentMethod("http://tempuri.org/IncluirProduto")]
        public bool IncluirProduto(string Centralizador, string Caixa_Entrada, string Codigo_Acesso, string DadosBasicosProdutoFormatoXml, ref string MensagemErro, ref string RespostaDadosDoProdutoFormatadoXml, ref string RespostaMultiplosRefProdutoFormatoXml)
        {
            object[] r = this.Invoke("IncluirProduto", new object[] { Centralizador, Caixa_Entrada, Codigo_Acesso, DadosBasicosProdutoFormatoXml, MensagemErro, RespostaDadosDoProdutoFormatadoXml, RespostaMultiplosRefProdutoFormatoXml });
            MensagemErro = (string)r[1];
            RespostaDadosDoProdutoFormatadoXml = (string)r[2];
            RespostaMultiplosRefProdutoFormatoXml = (string)r[3];
            return (bool)r[0];
        }

        [SoapDocumentMethod("http://tempuri.org/ConsultarProduto")]
        public bool ConsultarProduto(string Centralizador, string Caixa_Entrada, string Codigo_Acesso, string Produto, string CB, string Referencia, ref string QtdPaginas, ref string MensagemErro, ref string RespostaDadosDoProdutoFormatadoXml, ref string RespostaMultiplosRefProdutoFormatoXml)
        {
            object[] r = this.Invoke("ConsultarProduto", new object[] { Centralizador, Caixa_Entrada, Codigo_Acesso, Produto, CB, Referencia, QtdPaginas, MensagemErro, RespostaDadosDoProdutoFormatadoXml, RespostaMultiplosRefProdutoFormatoXml });
            QtdPaginas = (string)r[1];
            MensagemErro = (string)r[2];
            RespostaDadosDoProdutoFormatadoXml = (string)r[3];
            RespostaMultiplosRefProdutoFormatoXml = (string)r[4];
            return (bool)r[0];
        }

        /// <summary>One step of a batch: "A" opens batch NumeroLote, "I" sends its items, "E" closes it.</summary>
        [SoapDocumentMethod("http://tempuri.org/IncluirProdutoLote")]
        public bool IncluirProdutoLote(string Centralizador, string Caixa_Entrada, string Codigo_Acesso, int NumeroLote, string Operacao, string DadosBasicosLoteProdutoFormatoXML, int QtdItens, string ListaEmailNotificacao, ref string ColecaoAlerta, ref string MensagemErro)
        {
            object[] r = this.Invoke("IncluirProdutoLote", new object[] { Centralizador, Caixa_Entrada, Codigo_Acesso, NumeroLote, Operacao, DadosBasicosLoteProdutoFormatoXML, QtdItens, ListaEmailNotificacao, ColecaoAlerta, MensagemErro });
            ColecaoAlerta = (string)r[1];
            MensagemErro = (string)r[2];
            return (bool)r[0];
        }
    }
}
