using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using System.Text;

namespace CALTARIX.Bancario.BB.Std.API
{
    /// <summary>
    /// Cliente das APIs do BB: pede o token OAuth (client credentials) com a credencial, chama os serviços
    /// e entrega cada chamada ao evento <see cref="Chamada_Registrada"/>.
    /// </summary>
    public class clsConexao : IDisposable
    {
        private readonly clsCredencial myCredencial;
        private readonly HttpClient myCliente;
        /// <summary>
        /// Tokens já obtidos, por escopos pedidos.
        /// </summary>
        private readonly Dictionary<string, string> myTokens = new Dictionary<string, string>();

        /// <summary>
        /// Cada chamada feita, com sucesso ou não, na ordem em que terminam.
        /// </summary>
        public event Action<clsRegistro_Chamada> Chamada_Registrada;

        public eAmbiente Ambiente => myCredencial.Ambiente;

        public clsConexao(clsCredencial objCredencial)
        {
            myCredencial = objCredencial ?? throw new ArgumentNullException(nameof(objCredencial));
            HttpClientHandler objHandler = new HttpClientHandler();
            if (objCredencial.Certificado != null)
            {
                objHandler.ClientCertificateOptions = ClientCertificateOption.Manual;
                objHandler.ClientCertificates.Add(objCredencial.Certificado);
            }
            myCliente = new HttpClient(objHandler);
        }

        /// <summary>
        /// Pede um token para os escopos (separados por espaço). Token vazio sem exceção: o banco recusou, vide objResposta.
        /// </summary>
        public Exception Obter_Token(string sEscopos, out string sToken, out clsResposta objResposta)
        {
            return Obter_Token(sEscopos, out sToken, out string sConcedidos, out objResposta);
        }

        /// <summary>
        /// Confere se o banco concede o escopo à aplicação: verdadeiro ou falso conforme os escopos que o token traz,
        /// nulo quando o token não os informa. Token recusado conta como escopo que falta.
        /// </summary>
        public Exception Conferir_Escopo(string sEscopo, out bool? bConcedido, out clsResposta objResposta)
        {
            bConcedido = null;
            Exception objErro = Obter_Token(sEscopo, out string sToken, out string sConcedidos, out objResposta);
            if (objErro != null) return objErro;
            if (string.IsNullOrEmpty(sToken)) bConcedido = false;
            else if (!string.IsNullOrWhiteSpace(sConcedidos)) bConcedido = sConcedidos.Split(' ').Contains(sEscopo);
            return null;
        }

        public Exception Chamar(HttpMethod Metodo, string sEndereco, string sRecurso, Dictionary<string, string> dicParametros, string sCorpo, string sEscopo, out clsResposta objResposta)
        {
            objResposta = null;
            return Chamar(Metodo, sEndereco, sRecurso, dicParametros, sCorpo, sEscopo, ref objResposta, null);
        }

        /// <summary>
        /// Chama um recurso do serviço com o token do escopo. sMci_Teste, em homologação, vai no cabeçalho do MCI de teste.
        /// Retorna a exceção de comunicação, ou nulo; a resposta do banco (ou a recusa do token) fica em objResposta.
        /// </summary>
        public Exception Chamar(HttpMethod Metodo, string sEndereco, string sRecurso, Dictionary<string, string> dicParametros, string sCorpo, string sEscopo, ref clsResposta objResposta, string sMci_Teste)
        {
            objResposta = null;
            if (!myTokens.TryGetValue(sEscopo ?? string.Empty, out string sToken))
            {
                Exception objErro_Token = Obter_Token(sEscopo, out sToken, out string sConcedidos, out objResposta);
                if (objErro_Token != null || string.IsNullOrEmpty(sToken)) return objErro_Token;
            }

            StringBuilder sbUrl = new StringBuilder(sEndereco.TrimEnd('/') + "/" + sRecurso);
            Dictionary<string, string> dicTodos = new Dictionary<string, string>
            {
                { myCredencial.Ambiente == eAmbiente.Producao ? "gw-app-key" : "gw-dev-app-key", myCredencial.App_Key }
            };
            if (dicParametros != null) foreach (KeyValuePair<string, string> objPar in dicParametros) dicTodos[objPar.Key] = objPar.Value;
            sbUrl.Append("?" + string.Join("&", dicTodos.Select(x => Uri.EscapeDataString(x.Key) + "=" + Uri.EscapeDataString(x.Value ?? string.Empty))));

            HttpRequestMessage objPedido = new HttpRequestMessage(Metodo, sbUrl.ToString());
            objPedido.Headers.Authorization = new AuthenticationHeaderValue("Bearer", sToken);
            if (!string.IsNullOrWhiteSpace(sMci_Teste)) objPedido.Headers.Add("x-br-com-bb-ipa-mciteste", sMci_Teste);
            if (sCorpo != null) objPedido.Content = new StringContent(sCorpo, Encoding.UTF8, "application/json");
            return Enviar(objPedido, sCorpo, sEscopo, out objResposta);
        }

        /// <summary>
        /// Consulta (GET) e lê a resposta de sucesso na classe indicada; um corpo que não se lê volta como exceção, com objResposta de sucesso.
        /// </summary>
        internal Exception Consultar<T>(string sEndereco, string sRecurso, Dictionary<string, string> dicParametros, string sEscopo, string sMci_Teste, ref T objLido, ref clsResposta objResposta) where T : class, new()
        {
            objLido = null;
            Exception objErro = Chamar(HttpMethod.Get, sEndereco, sRecurso, dicParametros, null, sEscopo, ref objResposta, sMci_Teste);
            if (objErro != null || objResposta == null || !objResposta.Sucesso) return objErro;
            try
            {
                objLido = Json.Ler<T>(objResposta.Corpo) ?? new T();
            }
            catch (Exception excLeitura)
            {
                return excLeitura;
            }
            return null;
        }

        private Exception Obter_Token(string sEscopos, out string sToken, out string sConcedidos, out clsResposta objResposta)
        {
            sToken = null;
            sConcedidos = null;
            string sCorpo = "grant_type=client_credentials&scope=" + Uri.EscapeDataString(sEscopos ?? string.Empty);
            HttpRequestMessage objPedido = new HttpRequestMessage(HttpMethod.Post, clsEnderecos.Token(myCredencial.Ambiente));
            objPedido.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(myCredencial.Client_ID + ":" + myCredencial.Client_Secret)));
            objPedido.Content = new StringContent(sCorpo, Encoding.UTF8, "application/x-www-form-urlencoded");
            Exception objErro = Enviar(objPedido, sCorpo, sEscopos, out objResposta);
            if (objErro != null || !objResposta.Sucesso) return objErro;
            try
            {
                Resposta_Token objToken = Json.Ler<Resposta_Token>(objResposta.Corpo);
                sToken = objToken?.access_token;
                sConcedidos = objToken?.scope;
            }
            catch (Exception excLeitura)
            {
                return excLeitura;
            }
            if (!string.IsNullOrEmpty(sToken)) myTokens[sEscopos ?? string.Empty] = sToken;
            return null;
        }

        /// <summary>
        /// Envia o pedido, lê a resposta (com a mensagem de erro do BB quando falha) e registra a chamada.
        /// </summary>
        private Exception Enviar(HttpRequestMessage objPedido, string sCorpo, string sEscopos, out clsResposta objResposta)
        {
            objResposta = null;
            clsRegistro_Chamada objRegistro = new clsRegistro_Chamada
            {
                Metodo = objPedido.Method.Method,
                Url = objPedido.RequestUri.ToString(),
                Escopos = sEscopos ?? string.Empty,
                Corpo_Enviado = sCorpo ?? string.Empty
            };
            Stopwatch objRelogio = Stopwatch.StartNew();
            try
            {
                using (HttpResponseMessage objHttp = myCliente.SendAsync(objPedido).GetAwaiter().GetResult())
                {
                    objResposta = new clsResposta
                    {
                        Status_HTTP = (int)objHttp.StatusCode,
                        Corpo = objHttp.Content == null ? string.Empty : objHttp.Content.ReadAsStringAsync().GetAwaiter().GetResult()
                    };
                }
                objResposta.Ler_Erro();
                objRegistro.Status_HTTP = objResposta.Status_HTTP;
                objRegistro.Corpo_Recebido = objResposta.Corpo;
                objRegistro.Mensagem_Erro = objResposta.Mensagem_Erro;
                objRegistro.Ocorrencia = objResposta.Ocorrencia;
                return null;
            }
            catch (Exception excFalha)
            {
                objRegistro.Falha = excFalha.GetBaseException().Message;
                return excFalha;
            }
            finally
            {
                objRelogio.Stop();
                objRegistro.Duracao_ms = objRelogio.ElapsedMilliseconds;
                objPedido.Dispose();
                Chamada_Registrada?.Invoke(objRegistro);
            }
        }

        public void Dispose()
        {
            myCliente.Dispose();
        }

        [DataContract]
        internal class Resposta_Token
        {
            [DataMember]
            public string access_token { get; set; }
            [DataMember]
            public string scope { get; set; }
        }
    }
}
