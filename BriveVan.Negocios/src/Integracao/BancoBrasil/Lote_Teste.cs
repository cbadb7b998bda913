/*
 * Builds and sends test payment batches to the Banco do Brasil batch-payment API, for boletos or
 * Pix, and returns a text log of every HTTP call so the screen can show it. Montar_Json and
 * Montar_Json_Pix only check the Homologacao data and produce JSON, and they make no network call.
 * Proximos_Numeros, Enviar, Liberar, Consultar and Cancelar each pass a delegate to _Executar.
 * _Executar gets the branch's credential, refuses anything outside homologation, opens a client
 * and hooks its call event to _Formatar. It then runs the delegate and hands back the delegate's
 * exception together with the collected log. The user messages suggest the order: get a
 * requisition number, build the JSON, send it, then consult, release or cancel.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using CALTARIX;
using CALTARIX.Bancario.BB.Std;
using CALTARIX.Bancario.BB.Std.API;
using CALTARIX.Exceptions;
using BriveVan.Negocios.Integracao.Bancos;
using static BriveVan.Negocios.Integracao.Bancos.Configuracao_API;

namespace BriveVan.Negocios.Integracao.BancoBrasil
{
    /// <summary>
    /// Lote de teste do pagamento em lote do Banco do Brasil, para exercitar o fluxo
    /// (boletos ou Pix, envio, consulta, liberação, cancelamento) em homologação.
    ///
    /// Cada operação chama a API e devolve um registro em texto das chamadas para a tela conferir.
    /// </summary>
    public static class Lote_Teste
    {
        #region Constantes

        /// <summary>
        /// Origem informada ao abrir o cliente da API.
        /// </summary>
        private const string cntOrigem = "Lote de teste";

        /// <summary>
        /// The exact digit count a boleto barcode must have once non-digits are stripped. Lines
        /// with any other count are rejected in Montar_Json.
        /// </summary>
        private const int cntTamanho_Codigo_Barras = 44;

        #endregion Constantes

        #region Públicos

        /// <summary>
        /// Pede dez números livres de requisição.
        /// </summary>
        public static Exception Proximos_Numeros(string sFilial_ID, out List<long> listNumeros, out string sRegistro)
        {
            // The lambda captures this variable. It stays null when the operation never assigns
            // it, for example when the credential fails or is not homologation, so the line below
            // turns it into an empty list.
            List<long> listLidos = null;

            // Passing 0 as the requisition leaves the number out of the log header and gives the
            // client the plain label "Teste".
            Exception excErro = _Executar(sFilial_ID, "Próximos números", 0, objPagamentos =>
            {
                clsResposta objRespostaAPI;
                // Asks for ten numbers. The response object is discarded, and its content reaches
                // the log only through the call hook in _Executar.
                return objPagamentos.Proximos_Numeros(10, out listLidos, out objRespostaAPI);
            }, out sRegistro);

            listNumeros = listLidos ?? new List<long>();

            return excErro;
        }

        /// <summary>
        /// Monta o JSON dos boletos de teste a partir do texto que a tela manda no formato:
        ///
        ///     código de barras;valor;tipo do beneficiário;documento
        ///
        /// um boleto por linha, com o valor usando ponto como separador decimal.
        ///
        /// Devolve uma MensagemInformativa_Exception quando os dados não servem.
        /// </summary>
        public static Exception Montar_Json(Homologacao objMassa, long lNumero_Requisicao, DateTime dData_Pagamento, out string sJson)
        {
            sJson = string.Empty;

            // The requisition must be between 1 and 9999999, so at most seven digits. The value 0
            // is what the screen holds before asking for a number.
            if (lNumero_Requisicao <= 0 || lNumero_Requisicao > 9999999)
            {
                return new MensagemInformativa_Exception("Informe o número da requisição. Use Próximos números para pegar um livre no banco.");
            }

            if (objMassa == null || !objMassa.Pagador_Preenchido)
            {
                return new MensagemInformativa_Exception("Preencha a agência, a conta e o convênio de teste.");
            }

            // The account is split on the hyphen: "99738672-X" gives ["99738672", "X"]. Without a
            // hyphen there is a single part and the check digit ends up empty.
            string[] asConta = objMassa.Conta.Split('-');

            // These checks guarantee that long.Parse and int.Parse below get at least one digit.
            // An agency typed as "abc" strips to "" and produces the message here instead of a
            // FormatException.
            if (Somente_Digitos(objMassa.Contrato).Length == 0 ||
                Somente_Digitos(objMassa.Agencia).Length == 0 ||
                Somente_Digitos(asConta[0]).Length == 0)
            {
                return new MensagemInformativa_Exception("A agência, a conta e o convênio de teste precisam ter números. A conta vai com o dígito depois do traço, como 99738672-X.");
            }

            var objLote = new clsPagamentos_Lote.Lote_Boletos();
            objLote.Numero_Requisicao   = lNumero_Requisicao;
            objLote.Codigo_Contrato     = long.Parse(Somente_Digitos(objMassa.Contrato));
            objLote.Agencia             = int.Parse(Somente_Digitos(objMassa.Agencia));
            objLote.Conta               = long.Parse(Somente_Digitos(asConta[0]));
            // Trim and upper case turn " x" into "X". Any parts after a second hyphen are ignored.
            objLote.Digito_Conta        = asConta.Length > 1 ? asConta[1].Trim().ToUpperInvariant() : string.Empty;

            int iLinha = 0;

            foreach (string sLinha in objMassa.Boletos.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                iLinha++;

                string[] asCampos = sLinha.Split(';');

                decimal valor;
                int iTipoBeneficiario;

                // Any failed condition rejects the whole batch at the first bad line. For example
                // "<44 digits>;150.75;1;123" parses with the invariant culture to 150.75 and type
                // 1. Fields after the fourth are ignored, and the document field is not checked
                // beyond existing.
                if (asCampos.Length < 4 ||
                    Somente_Digitos(asCampos[0]).Length != cntTamanho_Codigo_Barras ||
                    !decimal.TryParse(asCampos[1].Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out valor) ||
                    !int.TryParse(asCampos[2].Trim(), out iTipoBeneficiario))
                {
                    return new MensagemInformativa_Exception("Boleto de teste da linha " + iLinha + " fora do formato: código de barras (44);valor com ponto;tipo do beneficiário (1 ou 2);documento.");
                }

                objLote.Lancamentos.Add(new clsPagamentos_Lote.Lancamento_Boleto
                {
                    Codigo_Barras           = Somente_Digitos(asCampos[0]),
                    Data_Pagamento          = clsPagamentos_Lote.Data_Para_BB(dData_Pagamento),
                    Valor_Pagamento         = valor,
                    Valor_Nominal           = valor,
                    Descricao               = "TESTE CALTARIX " + iLinha,
                    Seu_Documento           = "TESTE" + lNumero_Requisicao + "-" + iLinha,
                    Tipo_Beneficiario       = iTipoBeneficiario,
                    Documento_Beneficiario  = Somente_Digitos(asCampos[3])
                });
            }

            // The count limits are checked only after every line has parsed, so a format error is
            // reported before a too-many-lines message.
            if (objLote.Lancamentos.Count == 0)
            {
                return new MensagemInformativa_Exception("Preencha pelo menos um boleto de teste.");
            }

            // A single requisition accepts at most 100 boletos here.
            if (objLote.Lancamentos.Count > 100)
            {
                return new MensagemInformativa_Exception("São " + objLote.Lancamentos.Count + " boletos de teste e cabem " + 100 + " numa requisição.");
            }

            // The JSON is written only when every check has passed. On every error path sJson
            // stays empty.
            sJson = clsPagamentos_Lote.Escrever_Json(objLote);

            return null;
        }

        /// <summary>
        /// Monta o JSON dos Pix de teste a partir das linhas que a massa de homologação interpreta,
        /// com o tipo de pagamento informado.
        ///
        /// Devolve uma MensagemInformativa_Exception quando os dados não servem.
        /// </summary>
        public static Exception Montar_Json_Pix(Homologacao objMassa, long lNumero_Requisicao, DateTime dData_Pagamento, int iTipo_Pagamento, out string sJson)
        {
            // The requisition, payer and account checks repeat those of Montar_Json, with the same
            // messages.
            sJson = string.Empty;

            if (lNumero_Requisicao <= 0 || lNumero_Requisicao > 9999999)
            {
                return new MensagemInformativa_Exception("Informe o número da requisição. Use Próximos números para pegar um livre no banco.");
            }

            if (objMassa == null || !objMassa.Pagador_Preenchido)
            {
                return new MensagemInformativa_Exception("Preencha a agência, a conta e o convênio de teste.");
            }

            string[] asConta = objMassa.Conta.Split('-');

            if (Somente_Digitos(objMassa.Contrato).Length == 0 ||
                Somente_Digitos(objMassa.Agencia).Length == 0 ||
                Somente_Digitos(asConta[0]).Length == 0)
            {
                return new MensagemInformativa_Exception("A agência, a conta e o convênio de teste precisam ter números. A conta vai com o dígito depois do traço, como 99738672-X.");
            }

            List<Pix_Teste> listTestes;
            // The Homologacao object does the Pix line parsing. Its error is returned unchanged,
            // and on success listTestes holds one entry per Pix.
            Exception excErro = objMassa.Interpretar_Pix(out listTestes);
            if (excErro != null)
            {
                return excErro;
            }

            if (listTestes.Count == 0)
            {
                return new MensagemInformativa_Exception("Preencha pelo menos um Pix de teste.");
            }

            // The limit for Pix is 300, three times the boleto limit. It is checked before any
            // transfer is built.
            if (listTestes.Count > 300)
            {
                return new MensagemInformativa_Exception("São " + listTestes.Count + " Pix de teste e cabem " + 300 + " numa requisição.");
            }

            var objLote = new clsPagamentos_Lote.Lote_Pix();
            objLote.Numero_Requisicao = lNumero_Requisicao;
            objLote.Codigo_Contrato   = long.Parse(Somente_Digitos(objMassa.Contrato));
            objLote.Agencia           = int.Parse(Somente_Digitos(objMassa.Agencia));
            objLote.Conta             = long.Parse(Somente_Digitos(asConta[0]));
            objLote.Digito_Conta      = asConta.Length > 1 ? asConta[1].Trim().ToUpperInvariant() : string.Empty;
            // The payment type is copied onto the batch exactly as the caller gives it.
            objLote.Tipo_Pagamento    = iTipo_Pagamento;

            int iLinha = 0;

            foreach (Pix_Teste objPix in listTestes)
            {
                iLinha++;

                var objTransferencia = new clsPagamentos_Lote.Transferencia_Pix
                {
                    Data = clsPagamentos_Lote.Data_Para_BB(dData_Pagamento),
                    Valor = objPix.Valor,
                    Descricao = "TESTE CALTARIX PIX " + iLinha,
                    Forma_Identificacao = objPix.Tipo
                };

                // The beneficiary document becomes a numeric CPF when it has 11 characters and a
                // CNPJ string otherwise. An empty document sets neither field.
                if (objPix.Documento.Length == 11)
                {
                    objTransferencia.CPF = long.Parse(objPix.Documento);
                }
                else if (objPix.Documento.Length > 0)
                {
                    objTransferencia.CNPJ = objPix.Documento;
                }

                // objPix.Tipo is also written to Forma_Identificacao. A type outside 1 to 5
                // matches no case, so the transfer carries only value, date, description and
                // document.
                switch (objPix.Tipo)
                {
                    case 1: // Telefone: vai com o DDD e os 9 dígitos do celular.
                        string sTelefone = Somente_Digitos(objPix.Chave);
                        // The country code is removed only from a 13-digit number. For example
                        // "+55 (11) 91234-5678" gives "5511912345678", then "11912345678", which
                        // becomes DDD 11 and Telefone 912345678.
                        if (sTelefone.Length == 13 && sTelefone.StartsWith("55"))
                        {
                            sTelefone = sTelefone.Substring(2);
                        }

                        // Any other length, such as a 10-digit landline, aborts the whole batch
                        // with this line's number.
                        if (sTelefone.Length != 11)
                        {
                            return new MensagemInformativa_Exception("Pix de teste da linha " + iLinha + ": o telefone precisa do DDD e dos 9 números do celular.");
                        }

                        objTransferencia.DDD = int.Parse(sTelefone.Substring(0, 2));
                        objTransferencia.Telefone = long.Parse(sTelefone.Substring(2));
                        break;

                    case 2: // E-mail.
                        objTransferencia.Email = objPix.Chave;
                        break;

                    case 3: // CPF ou CNPJ.
                        // Letters and digits are kept and uppercased. Both fields are then reset,
                        // so the key replaces whatever the document step above had set.
                        string sDocumento = new string(objPix.Chave.Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();

                        objTransferencia.CPF = null;
                        objTransferencia.CNPJ = null;

                        // Exactly 11 characters means CPF. Any other length, including 14, goes to
                        // CNPJ as text.
                        if (sDocumento.Length == 11)
                        {
                            objTransferencia.CPF = long.Parse(sDocumento);
                        }
                        else
                        {
                            objTransferencia.CNPJ = sDocumento;
                        }

                        break;

                    case 4: // Chave aleatória (EVP).
                        objTransferencia.Chave_Aleatoria = objPix.Chave;
                        break;

                    case 5: // Dados bancários: banco, agência e conta-dígito.
                        // An account of "12345-6" gives Conta 12345 and check digit "6". The
                        // account type is always set to 1 for this form.
                        string[] asConta2 = objPix.Conta.Split('-');

                        objTransferencia.Banco_COMPE = objPix.Banco;
                        objTransferencia.Tipo_Conta = 1;
                        objTransferencia.Agencia = int.Parse(objPix.Agencia);
                        objTransferencia.Conta = long.Parse(Somente_Digitos(asConta2[0]));
                        objTransferencia.Digito_Conta = asConta2[1].Trim().ToUpperInvariant();
                        break;
                }

                // Transfers are added in line order. A phone error on any line returns before the
                // JSON is written, so no partial JSON comes out.
                objLote.Transferencias.Add(objTransferencia);
            }

            sJson = clsPagamentos_Lote.Escrever_Json(objLote);

            return null;
        }

        /// <summary>
        /// Envia o JSON como veio: de Pix quando bPix, senão de boletos.
        /// </summary>
        public static Exception Enviar(string sFilial_ID, long lNumero_Requisicao, string sJson, bool bPix, out string sRegistro)
        {
            // Only blankness is checked. The text is sent as it arrives, so edits made on the
            // screen after building the JSON are sent too.
            if (string.IsNullOrWhiteSpace(sJson))
            {
                sRegistro = string.Empty;
                return new MensagemInformativa_Exception("Monte o JSON antes de enviar.");
            }

            // bPix chooses both the log label and the endpoint. The parsed reply is discarded, and
            // the log carries the raw exchange.
            return _Executar(sFilial_ID, bPix ? "Enviar lote Pix" : "Enviar lote", lNumero_Requisicao, objPagamentos =>
            {
                clsResposta objRespostaAPI;

                if (!bPix)
                {
                    clsPagamentos_Lote.Resposta_Lote objPedido;
                    return objPagamentos.Enviar_Boletos_Json(sJson, out objPedido, out objRespostaAPI);
                }

                clsPagamentos_Lote.Resposta_Lote_Pix objPedidoPix;
                return objPagamentos.Enviar_Pix_Json(sJson, out objPedidoPix, out objRespostaAPI);
            }, out sRegistro);
        }

        /// <summary>
        /// O tipo de pagamento Pix lido no banco de dados.
        /// </summary>
        public static int Tipo_Pagamento_Pix()
        {
            // The connection uses the logon's connection string and is closed in finally only if
            // it ended up open. Exceptions from opening or reading propagate to the caller.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

                return Pagamentos.Tipo_Pagamento_Pix(objConexao);
            }
            finally
            {
                if (objConexao != null &&
                    objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Libera a requisição. bAceita_Float segue junto para a API.
        /// </summary>
        public static Exception Liberar(string sFilial_ID, long lNumero_Requisicao, bool bAceita_Float, out string sRegistro)
        {
            // The flag is passed to the API unchanged, and this code adds no check of its own.
            return _Executar(sFilial_ID, "Liberar", lNumero_Requisicao, objPagamentos =>
            {
                clsResposta objRespostaAPI;
                return objPagamentos.Liberar(lNumero_Requisicao, bAceita_Float, out objRespostaAPI);
            }, out sRegistro);
        }

        /// <summary>
        /// Consulta o andamento da requisição inteira.
        /// </summary>
        public static Exception Consultar(string sFilial_ID, long lNumero_Requisicao, out string sRegistro)
        {
            // Consultar_Requisicao fills objRequisicao, but that result is not used here. The
            // status the screen needs appears in the logged response body.
            return _Executar(sFilial_ID, "Consultar", lNumero_Requisicao, objPagamentos =>
            {
                clsPagamentos_Lote.Resposta_Requisicao objRequisicao;
                clsResposta objRespostaAPI;
                return objPagamentos.Consultar_Requisicao(lNumero_Requisicao, out objRequisicao, out objRespostaAPI);
            }, out sRegistro);
        }

        /// <summary>
        /// Cancela os lançamentos da requisição. Os identificadores saem de uma consulta feita
        /// logo antes do pedido de cancelamento.
        /// </summary>
        public static Exception Cancelar(string sFilial_ID, long lNumero_Requisicao, Homologacao objMassa, out string sRegistro)
        {
            // Cancel runs two API calls inside one client, so its log holds two call blocks, the
            // consult and then the cancel.
            return _Executar(sFilial_ID, "Cancelar", lNumero_Requisicao, objPagamentos =>
            {
                clsPagamentos_Lote.Resposta_Requisicao objConsulta;
                clsResposta objRespostaAPI;

                // A failed consult stops the operation before any cancel request is sent.
                Exception excErro = objPagamentos.Consultar_Requisicao(lNumero_Requisicao, out objConsulta, out objRespostaAPI);
                if (excErro != null)
                {
                    return excErro;
                }

                // A null reply, a null list or an empty list all end with this message, and no
                // cancel request is made.
                if (objConsulta == null || objConsulta.Pagamentos == null || objConsulta.Pagamentos.Count == 0)
                {
                    return new MensagemInformativa_Exception("A requisição " + lNumero_Requisicao + " não trouxe lançamentos para cancelar. Veja a consulta no registro.");
                }

                // Contract, agency and account come from the screen data, not from the consult.
                // The account split follows the same hyphen rule as in Montar_Json.
                string[] asConta = objMassa.Conta.Split('-');
                var objCancelamento = new clsPagamentos_Lote.Pedido_Cancelamento();
                objCancelamento.Codigo_Contrato = long.Parse(Somente_Digitos(objMassa.Contrato));
                objCancelamento.Agencia = int.Parse(Somente_Digitos(objMassa.Agencia));
                objCancelamento.Conta = long.Parse(Somente_Digitos(asConta[0]));
                objCancelamento.Digito_Conta = asConta.Length > 1 ? asConta[1].Trim().ToUpperInvariant() : string.Empty;
                // Every identifier the consult returned is included, so the request asks to cancel
                // all listed payments of the requisition.
                objCancelamento.Pagamentos = objConsulta.Pagamentos
                    .Select(objPagamento => new clsPagamentos_Lote.Pagamento_Cancelar { Identificador = objPagamento.Identificador })
                    .ToList();

                clsPagamentos_Lote.Resposta_Cancelamento objRespostaCancelamento;
                return objPagamentos.Cancelar(objCancelamento, out objRespostaCancelamento, out objRespostaAPI);
            }, out sRegistro);
        }

        #endregion Públicos

        #region Interno

        /// <summary>
        /// Roda uma operação com a credencial da filial e devolve o registro das chamadas.
        /// O lote de teste nunca pode cair em produção: no ambiente de produção o lote seria
        /// processado de verdade.
        /// </summary>
        private static Exception _Executar(string sFilial_ID, string sOperacao, long lNumero_Requisicao, Func<clsPagamentos_Lote, Exception> fOperacao, out string sRegistro)
        {
            // sRegistro is set first because it is an out parameter. The finally block replaces it
            // with the full log on every exit path.
            sRegistro = string.Empty;

            var sbRegistro = new StringBuilder();

            // The requisition segment appears only when the number is positive, as with
            // Proximos_Numeros passing 0.
            sbRegistro.AppendLine("######## " + sOperacao + " | filial " + sFilial_ID +
                (lNumero_Requisicao > 0 ? " | requisição " + lNumero_Requisicao : string.Empty) +
                " | " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));

            clsCredencial objCredencial = null;

            try
            {
                // The credential is built for this branch with the "PAGAMENTO" argument. A failure
                // is logged and returned before any client is opened.
                Exception excErro = Conexao.Montar_Credencial(sFilial_ID, "PAGAMENTO", out objCredencial, null);

                if (excErro != null)
                {
                    sbRegistro.AppendLine("Credencial: " + excErro.Message);
                    return excErro;
                }

                // Any environment other than Homologacao is rejected before a connection exists,
                // so no request reaches the API.
                if (objCredencial.Ambiente != eAmbiente.Homologacao)
                {
                    sbRegistro.AppendLine("Credencial em produção: o lote de teste não roda.");
                    return new MensagemInformativa_Exception("O lote de teste só roda com a credencial da filial em homologação. Em produção ele pagaria de verdade.");
                }

                // The null-conditional operators let a missing certificate log empty pieces
                // instead of throwing.
                sbRegistro.AppendLine("Credencial em homologação. Certificado: " + objCredencial.Certificado?.Subject +
                    " (vence " + objCredencial.Certificado?.NotAfter.ToString("dd/MM/yyyy") +
                    ", impressão digital " + objCredencial.Certificado?.Thumbprint + ")");

                // The client label includes the requisition when there is one, for example "Teste
                // Req 123". The using block disposes the client before the finally block runs.
                using (clsConexao objConexao = Conexao.Abrir_Cliente(objCredencial, sFilial_ID, cntOrigem,
                    lNumero_Requisicao > 0 ? "Teste Req " + lNumero_Requisicao : "Teste"))
                {
                    // Every call the client registers is appended to the shared builder in the
                    // order it is raised. The header therefore comes first and the calls follow.
                    objConexao.Chamada_Registrada += objChamada =>
                    {
                        sbRegistro.Append(_Formatar(objChamada));
                    };

                    var objPagamentos = new clsPagamentos_Lote(objConexao);

                    // Operations report errors by returning an exception rather than throwing. The
                    // exception is logged with its stack and handed back to the caller.
                    Exception excExecucao = fOperacao(objPagamentos);

                    if (excExecucao != null)
                    {
                        sbRegistro.AppendLine("Exceção: " + excExecucao.ToString());
                    }

                    return excExecucao;
                }
            }
            catch (Exception excFalha)
            {
                // Unexpected exceptions are logged and then rethrown with their original stack.
                sbRegistro.AppendLine("Exceção: " + excFalha.ToString());
                throw;
            }
            finally
            {
                // The certificate is disposed on every path once the client is closed. This is
                // null-safe when the credential was never built.
                objCredencial?.Certificado?.Dispose();

                sbRegistro.AppendLine();

                sRegistro = sbRegistro.ToString();
            }
        }

        /// <summary>
        /// Formats one registered call as a text block: a header with time, method and URL, then
        /// the status and duration, then each optional section only when it is non-blank.
        /// </summary>
        private static string _Formatar(clsRegistro_Chamada objChamada)
        {
            var sb = new StringBuilder();

            // The timestamp keeps milliseconds so that calls made in quick succession, like
            // consult then cancel, can be told apart.
            sb.AppendLine("==== " + objChamada.Momento.ToString("HH:mm:ss.fff") + " " + objChamada.Metodo + " " + objChamada.Url);

            if (!string.IsNullOrWhiteSpace(objChamada.Escopos))
            {
                sb.AppendLine("Escopos: " + objChamada.Escopos);
            }

            sb.AppendLine("HTTP " + objChamada.Status_HTTP + " em " + objChamada.Duracao_ms + " ms");

            if (!string.IsNullOrWhiteSpace(objChamada.Corpo_Enviado))
            {
                sb.AppendLine("-- enviado:").AppendLine(objChamada.Corpo_Enviado);
            }

            if (!string.IsNullOrWhiteSpace(objChamada.Corpo_Recebido))
            {
                sb.AppendLine("-- recebido:").AppendLine(objChamada.Corpo_Recebido);
            }

            if (!string.IsNullOrWhiteSpace(objChamada.Mensagem_Erro))
            {
                sb.AppendLine("Erro do banco: " + objChamada.Mensagem_Erro);
            }

            if (!string.IsNullOrWhiteSpace(objChamada.Ocorrencia))
            {
                sb.AppendLine("Ocorrência no BB: " + objChamada.Ocorrencia);
            }

            if (!string.IsNullOrWhiteSpace(objChamada.Falha))
            {
                sb.AppendLine("Falha: " + objChamada.Falha);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Null counts as empty, and every non-digit is dropped: "99738672-X" becomes "99738672"
        /// and "(11) 9" becomes "119".
        /// </summary>
        private static string Somente_Digitos(string sTexto)
        {
            return new string((sTexto ?? string.Empty).Where(char.IsDigit).ToArray());
        }

        #endregion Interno
    }
}
