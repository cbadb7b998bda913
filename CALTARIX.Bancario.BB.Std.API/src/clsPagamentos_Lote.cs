using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.Serialization;

namespace CALTARIX.Bancario.BB.Std.API
{
    /// <summary>
    /// Pagamentos em lote no Banco do Brasil: boletos e Pix
    /// </summary>
    public class clsPagamentos_Lote
    {
        /// <summary>
        /// Not read by any method in this class.
        /// </summary>
        public const long cntNumero_Requisicao_Maximo = 9999999L;
        /// <summary>
        /// Also the upper bound that Proximos_Numeros clamps the requested quantity to, so changing
        /// it changes that request too.
        /// </summary>
        public const int cntLancamentos_Maximo = 100;
        public const int cntTransferencias_Pix_Maximo = 300;
        public const int cntTipo_Pagamento_Fornecedores = 126;

        /// <summary>
        /// Scope strings passed to Chamar with each call. The Consultar scope is also used by
        /// Proximos_Numeros.
        /// </summary>
        private const string cntEscopo_Boletos = "pagamentos-lote.boletos-requisicao";
        private const string cntEscopo_Pix = "pagamentos-lote.transferencias-pix-requisicao";
        private const string cntEscopo_Liberar = "pagamentos-lote.lotes-requisicao";
        private const string cntEscopo_Consultar = "pagamentos-lote.lotes-info";
        private const string cntEscopo_Cancelar = "pagamentos-lote.cancelar-requisicao";

        /// <summary>
        /// Keys must match the scope constants exactly. A scope added above without an entry here
        /// has no readable operation name.
        /// </summary>
        public static readonly Dictionary<string, string> Escopos_Operacoes = new Dictionary<string, string>
        {
            {cntEscopo_Boletos, "enviar boletos"},
            {cntEscopo_Pix, "enviar Pix"},
            {cntEscopo_Liberar, "liberar"},
            {cntEscopo_Consultar, "consultar"},
            {cntEscopo_Cancelar, "cancelar"}
        };

        private readonly clsConexao myConexao;

        public clsPagamentos_Lote(clsConexao objConexao)
        {
            // Every method dereferences myConexao, so a null connection fails here instead of at
            // the first call.
            myConexao = objConexao ?? throw new ArgumentNullException(nameof(objConexao));
        }

        /// <summary>
        /// Envia um lote com boletos de títulos para pagamento (método 'enviar-pagamentos-lote-de-requisicoes-de-boletos').
        /// </summary>
        /// <param name="objLote">Dados do lote, com seus lançamentos.</param>
        /// <param name="objLida">Resposta de confirmação do BB, ou nulo se a chamada não teve sucesso.</param>
        /// <param name="objResposta">Resposta HTTP crua.</param>
        /// <returns>Exceção, ou nulo se não houve falha de comunicação.</returns>
        public Exception Enviar_Boletos(Lote_Boletos objLote, out Resposta_Lote objLida, out clsResposta objResposta)
        {
            // objLida is filled only when Chamar returns no exception and the status is 2xx. A
            // null return alone does not mean a confirmation was read.
            objLida = null;
            Exception objErro = myConexao.Chamar(HttpMethod.Post, clsEnderecos.Pagamentos_Lote(myConexao.Ambiente), "lotes-boletos", null, Json.Escrever(objLote), cntEscopo_Boletos, out objResposta);
            // Ler has no try/catch, so a malformed 2xx body throws out of this method instead of
            // being returned as the Exception result.
            if (objErro == null && objResposta != null && objResposta.Sucesso) objLida = Json.Ler<Resposta_Lote>(objResposta.Corpo);
            return objErro;
        }

        /// <summary>
        /// Igual a <see cref="Enviar_Boletos(Lote_Boletos, out Resposta_Lote, out clsResposta)"/>. Mas o JSON do pedido é montado pelo próprio chamador, por exemplo com <see cref="Escrever_Json(Lote_Boletos)"/>.
        /// </summary>
        public Exception Enviar_Boletos_Json(string sJson, out Resposta_Lote objLida, out clsResposta objResposta)
        {
            objLida = null;
            // The text is posted as given, with no validation. Escrever_Json produces the same
            // body Enviar_Boletos would send, so it can be logged or edited first.
            Exception objErro = myConexao.Chamar(HttpMethod.Post, clsEnderecos.Pagamentos_Lote(myConexao.Ambiente), "lotes-boletos", null, sJson, cntEscopo_Boletos, out objResposta);
            if (objErro == null && objResposta != null && objResposta.Sucesso) objLida = Json.Ler<Resposta_Lote>(objResposta.Corpo);
            return objErro;
        }

        /// <summary>
        /// Envia um lote de transferências Pix (método 'enviar-pagamentos-lote-de-requisicoes-de-transferencias-pix').
        /// </summary>
        /// <param name="objLote">Dados do lote, com seus lançamentos.</param>
        /// <param name="objLida">Resposta de confirmação do BB, ou nulo se a chamada não teve sucesso.</param>
        /// <param name="objResposta">Resposta HTTP crua.</param>
        /// <returns>Exceção, ou nulo se não houve falha de comunicação.</returns>
        public Exception Enviar_Pix(Lote_Pix objLote, out Resposta_Lote_Pix objLida, out clsResposta objResposta)
        {
            objLida = null;
            // Pix uses its own resource, scope and response shape (listaTransferencias instead of
            // lancamentos).
            Exception objErro = myConexao.Chamar(HttpMethod.Post, clsEnderecos.Pagamentos_Lote(myConexao.Ambiente), "lotes-transferencias-pix", null, Json.Escrever(objLote), cntEscopo_Pix, out objResposta);
            if (objErro == null && objResposta != null && objResposta.Sucesso) objLida = Json.Ler<Resposta_Lote_Pix>(objResposta.Corpo);
            return objErro;
        }

        /// <summary>
        /// Igual a <see cref="Enviar_Pix(Lote_Pix, out Resposta_Lote_Pix, out clsResposta)"/>. Vide <see cref="Enviar_Boletos_Json(string, out Resposta_Lote, out clsResposta)"/>.
        /// </summary>
        public Exception Enviar_Pix_Json(string sJson, out Resposta_Lote_Pix objLida, out clsResposta objResposta)
        {
            objLida = null;
            Exception objErro = myConexao.Chamar(HttpMethod.Post, clsEnderecos.Pagamentos_Lote(myConexao.Ambiente), "lotes-transferencias-pix", null, sJson, cntEscopo_Pix, out objResposta);
            if (objErro == null && objResposta != null && objResposta.Sucesso) objLida = Json.Ler<Resposta_Lote_Pix>(objResposta.Corpo);
            return objErro;
        }

        /// <summary>
        /// Serializa um lote de boletos no mesmo corpo JSON que a chamada ao método enviaria.
        /// </summary>
        public static string Escrever_Json(Lote_Boletos objLote)
        {
            // Same serializer call as Enviar_Boletos, so this string is exactly the body that
            // method would post.
            return Json.Escrever(objLote);
        }

        /// <summary>
        /// Serializa um lote de transferências Pix no mesmo corpo JSON que a chamada ao método enviaria.
        /// </summary>
        public static string Escrever_Json(Lote_Pix objLote)
        {
            return Json.Escrever(objLote);
        }

        /// <summary>
        /// Libera os pagamentos de uma requisição para processamento de pagamento (método 'liberar-pagamentos-lote-de-requisicao').
        /// </summary>
        /// <param name="lNumero_Requisicao">Número (identificador) da requisição (do lote).</param>
        /// <param name="bAceita_Float">Se verdadeiro, envia o indicador de float "S"; senão, "N".</param>
        /// <param name="objResposta">Resposta HTTP crua.</param>
        /// <returns>Exceção, ou nulo se não houve falha de comunicação.</returns>
        public Exception Liberar(long lNumero_Requisicao, bool bAceita_Float, out clsResposta objResposta)
        {
            // The API receives only "S" or "N" here, never a boolean.
            Pedido_Liberacao objPedido = new Pedido_Liberacao
            {
                Numero_Requisicao = lNumero_Requisicao,
                Indicador_Float = bAceita_Float ? "S" : "N"
            };
            // No confirmation body is read. The caller checks objResposta for the outcome.
            return myConexao.Chamar(HttpMethod.Post, clsEnderecos.Pagamentos_Lote(myConexao.Ambiente), "liberar-pagamentos", null, Json.Escrever(objPedido), cntEscopo_Liberar, out objResposta);
        }

        /// <summary>
        /// Cancela pagamentos de uma requisição (método 'cancelar-pagamento-lote-de-requisicao').
        /// </summary>
        /// <param name="objPedido">Pedido de cancelamento, com os pagamentos a cancelar.</param>
        /// <param name="objLida">Resposta de confirmação do BB, ou nulo se a chamada não teve sucesso.</param>
        /// <param name="objResposta">Resposta HTTP crua.</param>
        /// <returns>Exceção, ou nulo se não houve falha de comunicação.</returns>
        public Exception Cancelar(Pedido_Cancelamento objPedido, out Resposta_Cancelamento objLida, out clsResposta objResposta)
        {
            objLida = null;
            Exception objErro = myConexao.Chamar(HttpMethod.Post, clsEnderecos.Pagamentos_Lote(myConexao.Ambiente), "cancelar-pagamentos", null, Json.Escrever(objPedido), cntEscopo_Cancelar, out objResposta);
            if (objErro == null && objResposta != null && objResposta.Sucesso) objLida = Json.Ler<Resposta_Cancelamento>(objResposta.Corpo);
            return objErro;
        }

        /// <summary>
        /// Consulta a situação de uma requisição de pagamentos (método 'consultar-info-requisicao').
        /// </summary>
        /// <param name="lNumero_Requisicao">Número (identificador) da requisição (do lote).</param>
        /// <param name="objLida">Situação da requisição, ou nulo se a chamada não teve sucesso.</param>
        /// <param name="objResposta">Resposta HTTP crua.</param>
        /// <returns>Exceção, ou nulo se não houve falha de comunicação.</returns>
        public Exception Consultar_Requisicao(long lNumero_Requisicao, out Resposta_Requisicao objLida, out clsResposta objResposta)
        {
            objLida = null;
            // The number goes into the path unchecked. For example, 123 becomes "requisicoes/123",
            // and zero or negative values are sent as is.
            Exception objErro = myConexao.Chamar(HttpMethod.Get, clsEnderecos.Pagamentos_Lote(myConexao.Ambiente), "requisicoes/" + lNumero_Requisicao.ToString(), null, null, cntEscopo_Consultar, out objResposta);
            if (objErro == null && objResposta != null && objResposta.Sucesso) objLida = Json.Ler<Resposta_Requisicao>(objResposta.Corpo);
            return objErro;
        }

        /// <summary>
        /// Obtém os próximos números de requisição disponíveis para uso, por quantidade solicitada (método 'obter-proximos-numeros-de-requisicao').
        /// </summary>
        /// <param name="iQuantidade">Quantidade de números solicitada. Mínimo 1, máximo 100.</param>
        /// <param name="listNumeros">Lista com os próximos números de requisição disponíveis para uso, ou nulo se a chamada não teve sucesso.</param>
        /// <param name="objResposta">Resposta HTTP crua.</param>
        /// <returns>Exceção, ou nulo se não houve falha de comunicação.</returns>
        public Exception Proximos_Numeros(int iQuantidade, out List<long> listNumeros, out clsResposta objResposta)
        {
            listNumeros = null;
            // Out-of-range quantities are silently clamped, not rejected: 0 or -5 becomes 1, 250
            // becomes 100, and 37 stays 37.
            Dictionary<string, string> objParametros = new Dictionary<string, string>
            {
                {"quantidadeProximosNumeros", Math.Max(1, Math.Min(cntLancamentos_Maximo, iQuantidade)).ToString()}
            };
            Exception objErro = myConexao.Chamar(HttpMethod.Get, clsEnderecos.Pagamentos_Lote(myConexao.Ambiente), "proximos-numeros-requisicao", objParametros, null, cntEscopo_Consultar, out objResposta);
            if (objErro == null && objResposta != null && objResposta.Sucesso)
            {
                Resposta_Proximos_Numeros objLida = Json.Ler<Resposta_Proximos_Numeros>(objResposta.Corpo);
                // After a 2xx, a blank body or a missing list gives an empty list. listNumeros
                // stays null only when the call did not succeed.
                listNumeros = objLida?.Numeros ?? new List<long>();
            }
            return objErro;
        }

        /// <summary>
        /// Converte uma data do .NET para a representação numérica do BB (ddmmaaaa).
        /// </summary>
        public static int Data_Para_BB(DateTime dData)
        {
            // The leading zero is lost in the int. A day written "05" gives a seven-digit number,
            // which Data_Do_BB pads back.
            return int.Parse(dData.ToString("ddMMyyyy"));
        }

        /// <summary>
        /// Converte uma data do BB (ddmmaaaa) para DateTime. Retorna DateTime.MinValue para zero/inválida.
        /// </summary>
        public static DateTime Data_Do_BB(int iData)
        {
            // Zero and negative values mean "no date" and map to DateTime.MinValue.
            if (iData <= 0) return DateTime.MinValue;
            // Padding to eight digits restores a day below 10. Values over eight digits, or
            // impossible days or months, fail TryParseExact and also give MinValue.
            string sTexto = iData.ToString().PadLeft(8, '0');
            return DateTime.TryParseExact(sTexto, "ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime dData) ? dData : DateTime.MinValue;
        }

        #region Classes de dados

        /// <summary>
        /// Only DataMember members are written. Name sets the JSON key and Order fixes key order.
        /// EmitDefaultValue = false omits nulls, while non-nullable numbers such as Agencia are
        /// always sent, even when 0.
        /// </summary>
        [DataContract]
        public class Lote_Boletos
        {
            [DataMember(Name = "numeroRequisicao", Order = 1)]
            public long Numero_Requisicao { get; set; }
            [DataMember(Name = "codigoContrato", Order = 2, EmitDefaultValue = false)]
            public long? Codigo_Contrato { get; set; }
            [DataMember(Name = "numeroAgenciaDebito", Order = 3)]
            public int Agencia { get; set; }
            [DataMember(Name = "numeroContaCorrenteDebito", Order = 4)]
            public long Conta { get; set; }
            [DataMember(Name = "digitoVerificadorContaCorrenteDebito", Order = 5)]
            public string Digito_Conta { get; set; }
            /// <summary>
            /// Starts empty so a batch with no entries serializes as an empty array instead of
            /// null.
            /// </summary>
            [DataMember(Name = "lancamentos", Order = 6)]
            public List<Lancamento_Boleto> Lancamentos { get; set; } = new List<Lancamento_Boleto>();
        }

        [DataContract]
        public class Lancamento_Boleto
        {
            [DataMember(Name = "numeroCodigoBarras", Order = 1)]
            public string Codigo_Barras { get; set; }
            /// <summary>
            /// ddMMyyyy as an int. Build it with Data_Para_BB.
            /// </summary>
            [DataMember(Name = "dataPagamento", Order = 2)]
            public int Data_Pagamento { get; set; }
            [DataMember(Name = "valorPagamento", Order = 3)]
            public decimal Valor_Pagamento { get; set; }
            [DataMember(Name = "descricaoPagamento", Order = 4, EmitDefaultValue = false)]
            public string Descricao { get; set; }
            [DataMember(Name = "codigoSeuDocumento", Order = 5, EmitDefaultValue = false)]
            public string Seu_Documento { get; set; }
            [DataMember(Name = "valorNominal", Order = 6, EmitDefaultValue = false)]
            public decimal? Valor_Nominal { get; set; }
            [DataMember(Name = "codigoTipoBeneficiario", Order = 7)]
            public int Tipo_Beneficiario { get; set; }
            [DataMember(Name = "documentoBeneficiario", Order = 8)]
            public string Documento_Beneficiario { get; set; }
        }

        /// <summary>
        /// Response classes need no Order. Keys missing from the reply leave 0 or null, and unknown
        /// keys are ignored on read.
        /// </summary>
        [DataContract]
        public class Resposta_Lote
        {
            [DataMember(Name = "numeroRequisicao")]
            public long Numero_Requisicao { get; set; }
            [DataMember(Name = "estadoRequisicao")]
            public int Estado_Requisicao { get; set; }
            [DataMember(Name = "lancamentos")]
            public List<Resposta_Lancamento> Lancamentos { get; set; }
        }

        [DataContract]
        public class Resposta_Lancamento
        {
            [DataMember(Name = "codigoIdentificadorPagamento")]
            public long Identificador { get; set; }
            [DataMember(Name = "numeroCodigoBarras")]
            public string Codigo_Barras { get; set; }
            [DataMember(Name = "indicadorAceite")]
            public string Indicador_Aceite { get; set; }
            [DataMember(Name = "errorCodes")]
            public List<int> Erros { get; set; }
        }

        /// <summary>
        /// Key names differ from Lote_Boletos for the same data (numeroContrato, agenciaDebito).
        /// Keep them separate, not shared.
        /// </summary>
        [DataContract]
        public class Lote_Pix
        {
            [DataMember(Name = "numeroRequisicao", Order = 1)]
            public long Numero_Requisicao { get; set; }
            [DataMember(Name = "numeroContrato", Order = 2, EmitDefaultValue = false)]
            public long? Codigo_Contrato { get; set; }
            [DataMember(Name = "agenciaDebito", Order = 3)]
            public int Agencia { get; set; }
            [DataMember(Name = "contaCorrenteDebito", Order = 4)]
            public long Conta { get; set; }
            [DataMember(Name = "digitoVerificadorContaCorrente", Order = 5)]
            public string Digito_Conta { get; set; }
            [DataMember(Name = "tipoPagamento", Order = 6)]
            public int Tipo_Pagamento { get; set; }
            [DataMember(Name = "listaTransferencias", Order = 7)]
            public List<Transferencia_Pix> Transferencias { get; set; } = new List<Transferencia_Pix>();
        }

        [DataContract]
        public class Transferencia_Pix
        {
            /// <summary>
            /// ddMMyyyy as an int, like Lancamento_Boleto.Data_Pagamento.
            /// </summary>
            [DataMember(Name = "data", Order = 1)]
            public int Data { get; set; }
            [DataMember(Name = "valor", Order = 2)]
            public decimal Valor { get; set; }
            [DataMember(Name = "descricaoPagamento", Order = 3, EmitDefaultValue = false)]
            public string Descricao { get; set; }
            [DataMember(Name = "formaIdentificacao", Order = 4)]
            public int Forma_Identificacao { get; set; }
            /// <summary>
            /// Optional key fields from here on are omitted when null, so only the ones set appear
            /// in the body.
            /// </summary>
            [DataMember(Name = "dddTelefone", Order = 5, EmitDefaultValue = false)]
            public int? DDD { get; set; }
            [DataMember(Name = "telefone", Order = 6, EmitDefaultValue = false)]
            public long? Telefone { get; set; }
            [DataMember(Name = "email", Order = 7, EmitDefaultValue = false)]
            public string Email { get; set; }
            [DataMember(Name = "cpf", Order = 8, EmitDefaultValue = false)]
            public long? CPF { get; set; }
            [DataMember(Name = "cnpj", Order = 9, EmitDefaultValue = false)]
            public string CNPJ { get; set; }
            [DataMember(Name = "identificacaoAleatoria", Order = 10, EmitDefaultValue = false)]
            public string Chave_Aleatoria { get; set; }
            [DataMember(Name = "numeroCOMPE", Order = 11, EmitDefaultValue = false)]
            public string Banco_COMPE { get; set; }
            [DataMember(Name = "tipoConta", Order = 12, EmitDefaultValue = false)]
            public int? Tipo_Conta { get; set; }
            [DataMember(Name = "agencia", Order = 13, EmitDefaultValue = false)]
            public int? Agencia { get; set; }
            [DataMember(Name = "conta", Order = 14, EmitDefaultValue = false)]
            public long? Conta { get; set; }
            [DataMember(Name = "digitoVerificadorConta", Order = 15, EmitDefaultValue = false)]
            public string Digito_Conta { get; set; }
        }

        [DataContract]
        public class Resposta_Lote_Pix
        {
            [DataMember(Name = "numeroRequisicao")]
            public long Numero_Requisicao { get; set; }
            [DataMember(Name = "estadoRequisicao")]
            public int Estado_Requisicao { get; set; }
            [DataMember(Name = "listaTransferencias")]
            public List<Resposta_Transferencia_Pix> Transferencias { get; set; }
        }

        [DataContract]
        public class Resposta_Transferencia_Pix
        {
            [DataMember(Name = "identificadorPagamento")]
            public long Identificador { get; set; }
            [DataMember(Name = "indicadorMovimentoAceito")]
            public string Indicador_Aceite { get; set; }
            [DataMember(Name = "erros")]
            public List<int> Erros { get; set; }
        }

        [DataContract]
        internal class Pedido_Liberacao
        {
            [DataMember(Name = "numeroRequisicao", Order = 1)]
            public long Numero_Requisicao { get; set; }
            [DataMember(Name = "indicadorFloat", Order = 2)]
            public string Indicador_Float { get; set; }
        }

        [DataContract]
        public class Resposta_Requisicao
        {
            [DataMember(Name = "estadoRequisicao")]
            public int Estado_Requisicao { get; set; }
            [DataMember(Name = "quantidadePagamentos")]
            public int Quantidade { get; set; }
            [DataMember(Name = "valorPagamentos")]
            public decimal Valor { get; set; }
            [DataMember(Name = "pagamentos")]
            public List<Resposta_Pagamento> Pagamentos { get; set; }
        }

        [DataContract]
        public class Resposta_Pagamento
        {
            [DataMember(Name = "identificadorPagamento")]
            public long Identificador { get; set; }
            [DataMember(Name = "dataPagamento")]
            public int Data_Pagamento { get; set; }
            [DataMember(Name = "valorPagamento")]
            public decimal Valor_Pagamento { get; set; }
            [DataMember(Name = "estadoPagamento")]
            public string Estado_Pagamento { get; set; }
            [DataMember(Name = "erros")]
            public List<int> Erros { get; set; }
        }

        [DataContract]
        public class Resposta_Proximos_Numeros
        {
            [DataMember(Name = "listaProximosNumeros")]
            public List<long> Numeros { get; set; }
        }

        [DataContract]
        public class Pedido_Cancelamento
        {
            /// <summary>
            /// The contract key here is numeroContratoPagamento, unlike both batch classes.
            /// </summary>
            [DataMember(Name = "numeroContratoPagamento", Order = 1, EmitDefaultValue = false)]
            public long? Codigo_Contrato { get; set; }
            [DataMember(Name = "agenciaDebito", Order = 2)]
            public int Agencia { get; set; }
            [DataMember(Name = "contaCorrenteDebito", Order = 3)]
            public long Conta { get; set; }
            [DataMember(Name = "digitoVerificadorContaCorrente", Order = 4)]
            public string Digito_Conta { get; set; }
            [DataMember(Name = "listaPagamentos", Order = 5)]
            public List<Pagamento_Cancelar> Pagamentos { get; set; } = new List<Pagamento_Cancelar>();
        }

        [DataContract]
        public class Pagamento_Cancelar
        {
            [DataMember(Name = "codigoPagamento")]
            public long Identificador { get; set; }
        }

        [DataContract]
        public class Resposta_Cancelamento
        {
            [DataMember(Name = "pagamentos")]
            public List<Resposta_Pagamento_Cancelado> Pagamentos { get; set; }
        }

        [DataContract]
        public class Resposta_Pagamento_Cancelado
        {
            [DataMember(Name = "codigoPagamento")]
            public long Identificador { get; set; }
            [DataMember(Name = "indicadorCancelamento")]
            public string Indicador_Cancelamento { get; set; }
            [DataMember(Name = "estadoPagamento")]
            public string Estado_Pagamento { get; set; }
            [DataMember(Name = "estadoCancelamento")]
            public string Estado_Cancelamento { get; set; }
        }
        #endregion
    }
}
