/*
 * Reads and changes how a payable title will be paid: by boleto barcode, or by Pix through a key
 * typed on the title or the supplier's registered key or account. Carregar builds a
 * Situacao_Pagamento snapshot, and Conferir_Boleto checks a typed code against it. The Gravar and
 * Remover entry points all end in _Gravar, which reloads the snapshot, skips writes that change
 * nothing, refuses changes while the title has an active request at the bank, and writes the new
 * form together with an audit event in one transaction. Each method takes an optional connection;
 * one opened inside is closed there, and one passed in is left open. Expected problems come back
 * as a returned Exception, while unexpected ones are thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Negocios.Financeiro.Boleto;
using BriveVan.Negocios.Financeiro.Pix;
using BriveVan.Negocios.Integracao.Bancos;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Titulo_Pagar
{
    /// <summary>
    /// Como o título está sendo pago neste momento: boleto, Pix pela chave digitada no título ou Pix pela
    /// conta cadastrada no fornecedor.
    /// </summary>
    public static class Titulo_Pagar_Pagamento
    {
        #region Constantes

        /// <summary>
        /// Values stored in Forma for the two payment forms. An empty Forma means no form has been
        /// chosen yet, which _Gravar checks.
        /// </summary>
        public const String cntForma_Boleto = "BO";
        public const String cntForma_Pix = "PX";

        #endregion

        #region Pontos de entrada

        /// <summary>Carrega o que a tela de pagar precisa: valor líquido, vencimento, dados do código e destino do Pix.</summary>
        public static Exception Carregar(String sTitulo_Pkey,
                                         out Situacao_Pagamento objSituacao,
                                         ConexaoSqlClient objConexao = null)
        {
            // objSituacao stays null on every return except success, so callers must check the
            // returned exception before using it.
            objSituacao = null;

            bool lAbriuConexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    lAbriuConexao = true;
                }

                // A fresh payment object on the chosen connection, looked up by title Pkey. A
                // title that is not found returns an informative message. Database errors are
                // thrown, since this method has no catch.
                clsTitulo_Pagar_Pagamento objPgto = new clsTitulo_Pagar_Pagamento(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objPgto.Titulo_Pkey = sTitulo_Pkey;
                if (objPgto.Carregar() == false)
                {
                    return new MensagemInformativa_Exception("O título não foi localizado.");
                }

                objSituacao = new Situacao_Pagamento();
                objSituacao.Documento = objPgto.Documento;
                objSituacao.Beneficiario = objPgto.Beneficiario;
                objSituacao.Valor_Liquido = objPgto.Valor_Liquido;
                objSituacao.Vencimento = objPgto.Vencimento;
                objSituacao.Forma = objPgto.Forma;
                objSituacao.Codigo_Barras = objPgto.Codigo_Barras;
                objSituacao.Pix_Tipo = objPgto.Pix_Tipo;
                objSituacao.Pix_Chave = objPgto.Pix_Chave;
                objSituacao.Fornecedor_ID = objPgto.Fornecedor_ID;
                objSituacao.Fornecedor_Pix_Tipo = objPgto.Fornecedor_Pix_Tipo;
                objSituacao.Fornecedor_Pix_Chave = objPgto.Fornecedor_Pix_Chave;

                // The digitable line and the amount and due date encoded in the barcode are filled
                // only when a stored code parses. A code that fails to parse leaves them empty or
                // zero and does not fail the load.
                if (objSituacao.Codigo_Barras.Length > 0)
                    if (Codigo_Barras_Boleto.Interpretar(objSituacao.Codigo_Barras, objSituacao.Vencimento, out Codigo_Barras_Boleto.Dados_Boleto objDados) == null)
                    {
                        objSituacao.Linha_Digitavel = objDados.Linha_Digitavel;
                        objSituacao.Valor_Codigo = objDados.Valor;
                        objSituacao.Vencimento_Codigo = objDados.Vencimento;
                    }

                // Resolves where a Pix would go from the title's typed key, together with the
                // supplier's key, document and bank account. When nothing resolves,
                // Pix_Sem_Destino gets the error text; otherwise it is empty.
                Exception eErroPix = Chave_Pix.Resolver(objPgto.Pix_Tipo,
                                                        objPgto.Pix_Chave,
                                                        objPgto.Fornecedor_Pix_Tipo,
                                                        objPgto.Fornecedor_Pix_Chave,
                                                        objPgto.Documento_Fornecedor,
                                                        objPgto.Fornecedor_Banco,
                                                        objPgto.Fornecedor_Agencia,
                                                        objPgto.Fornecedor_Conta,
                                                        out Chave_Pix.Destino_Pix objDestino);
                objSituacao.Pix_Destino = objDestino;
                objSituacao.Pix_Sem_Destino = eErroPix != null ? eErroPix.Message : string.Empty;

                // O destino só pelo que o fornecedor tem cadastrado, à parte.
                Exception eErroPixF = Chave_Pix.Resolver(0,
                                                         string.Empty,
                                                         objPgto.Fornecedor_Pix_Tipo,
                                                         objPgto.Fornecedor_Pix_Chave,
                                                         objPgto.Documento_Fornecedor,
                                                         objPgto.Fornecedor_Banco,
                                                         objPgto.Fornecedor_Agencia,
                                                         objPgto.Fornecedor_Conta,
                                                         out Chave_Pix.Destino_Pix objDestinoFornecedor);
                // Type 0 and an empty key leave only the supplier's data to resolve. Gravar_Pix
                // with type 0 accepts the change only when this destination is non-null.
                objSituacao.Pix_Destino_Fornecedor = objDestinoFornecedor;
                objSituacao.Pix_Sem_Destino_Fornecedor = eErroPixF != null ? eErroPixF.Message : string.Empty;

                return null;
            }
            finally
            {
                // Closes only a connection this call opened. This lets _Gravar pass its own
                // connection in and keep using it afterwards for the bank check and the
                // transaction.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (lAbriuConexao)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Snapshot of the title's payment data for the screen and for _Gravar's before/after
        /// comparison. Strings start empty and dates start at DateTime.MinValue. The two
        /// Pix_Sem_Destino texts hold the reason no destination was found, empty when one was.
        /// </summary>
        public class Situacao_Pagamento
        {
            public String Documento { get; set; } = String.Empty;
            public String Beneficiario { get; set; } = String.Empty;
            public Decimal Valor_Liquido { get; set; }
            public DateTime Vencimento { get; set; } = DateTime.MinValue;
            public String Forma { get; set; } = String.Empty;
            public String Codigo_Barras { get; set; } = String.Empty;
            public String Linha_Digitavel { get; set; } = String.Empty;
            public DateTime Vencimento_Codigo { get; set; } = DateTime.MinValue;
            public Decimal Valor_Codigo { get; set; }
            public Int32 Pix_Tipo { get; set; }
            public String Pix_Chave { get; set; } = String.Empty;
            public String Fornecedor_ID { get; set; } = String.Empty;
            public Int32 Fornecedor_Pix_Tipo { get; set; }
            public String Fornecedor_Pix_Chave { get; set; } = String.Empty;
            public Chave_Pix.Destino_Pix Pix_Destino { get; set; }
            public String Pix_Sem_Destino { get; set; } = String.Empty;
            public Chave_Pix.Destino_Pix Pix_Destino_Fornecedor { get; set; }
            public String Pix_Sem_Destino_Fornecedor { get; set; } = String.Empty;
        }

        #endregion

        #region Boleto

        /// <summary>
        /// Amount differences below one cent raise no warning. For example, a boleto of 100.00
        /// against a title of 100.005 differs by 0.005 and passes. Against 99.99 the difference is
        /// 0.01 and is reported.
        /// </summary>
        private const Decimal cntTolerancia_Valor = 0.01M;

        /// <summary>Confere o boleto digitado com o título e devolve os avisos de valor e vencimento.</summary>
        public static Exception Conferir_Boleto(String sTitulo_Pkey, String sDigitado, out Codigo_Barras_Boleto.Dados_Boleto objBoleto, out List<String> listAvisos, ConexaoSqlClient objConexao = null)
        {
            // Warnings never make this method fail; only a title load error or a parse error does.
            // objBoleto is null when the title fails to load.
            objBoleto = null;
            listAvisos = new List<String>();

            Exception eErro = Carregar(sTitulo_Pkey, out Situacao_Pagamento objSituacao, objConexao);
            if (eErro != null)
            {
                return eErro;
            }

            eErro = Codigo_Barras_Boleto.Interpretar(sDigitado, objSituacao.Vencimento, out objBoleto);
            if (eErro != null)
            {
                return eErro;
            }

            // Only a positive boleto amount is compared, so a zero amount skips the amount check.
            if (objBoleto.Valor > 0
                    && Math.Abs(objBoleto.Valor - objSituacao.Valor_Liquido) >= cntTolerancia_Valor)
            {
                listAvisos.Add(String.Format("O boleto é de {0:C2} e o título está em {1:C2}.", objBoleto.Valor, objSituacao.Valor_Liquido));
            }

            // The due date is compared by day only. DateTime.MinValue in the boleto skips both
            // date warnings.
            if (objBoleto.Vencimento != DateTime.MinValue)
                if (objBoleto.Vencimento.Date != objSituacao.Vencimento.Date)
                {
                    listAvisos.Add(String.Format("O boleto vence em {0:dd/MM/yyyy} e o título em {1:dd/MM/yyyy}.", objBoleto.Vencimento, objSituacao.Vencimento));
                }

            // An overdue boleto produces only a warning, judged against the local date. The save
            // is not blocked.
            if (objBoleto.Vencimento != DateTime.MinValue)
                if (objBoleto.Vencimento.Date < DateTime.Today)
                {
                    listAvisos.Add("O boleto já venceu. O banco pode cobrar juros e multa ou recusar o pagamento.");
                }

            return null;
        }

        /// <summary>
        /// Confere o boleto e, sem erro, guarda o código de barras com boleto como forma de pagamento.
        /// </summary>
        public static Exception Gravar_Boleto(String sTitulo_Pkey, String sDigitado, String sFonte, ConexaoSqlClient objConexao = null)
        {
            // Warnings are discarded here. The stored code is objBoleto.Codigo_Barras from the
            // parser, not the typed text, and null Pix arguments keep the title's current Pix type
            // and key.
            Exception eErro = Conferir_Boleto(sTitulo_Pkey, sDigitado, out Codigo_Barras_Boleto.Dados_Boleto objBoleto, out _, objConexao);
            if (eErro != null)
            {
                return eErro;
            }

            return _Gravar(sTitulo_Pkey, cntForma_Boleto, objBoleto.Codigo_Barras, null, null, sFonte, objConexao);
        }

        /// <summary>Retira o código de barras do boleto do título.</summary>
        public static Exception Remover_Boleto(String sTitulo_Pkey, String sFonte, ConexaoSqlClient objConexao = null)
        {
            // The snapshot is loaded to keep the current form.
            Exception eErro = Carregar(sTitulo_Pkey, out Situacao_Pagamento objSituacao, objConexao);
            if (eErro != null)
            {
                return eErro;
            }

            // A Pix title stays Pix and only loses its barcode. Any other form, including none, is
            // written as boleto with an empty code. With no form and no code, _Gravar then writes
            // nothing.
            return _Gravar(sTitulo_Pkey, objSituacao.Forma == cntForma_Pix ? cntForma_Pix : cntForma_Boleto, String.Empty, null, null, sFonte, objConexao);
        }

        #endregion

        #region Pix

        /// <summary>
        /// Muda para Pix e guarda. Com tipo e chave digitados usa eles; com 0 usa o que o fornecedor cadastrou.
        /// </summary>
        public static Exception Gravar_Pix(String sTitulo_Pkey, Int32 iTipo, String sChave, String sFonte, ConexaoSqlClient objConexao = null)
        {
            // Stays empty when no type is given, so the saved key is empty in that case.
            String sChaveFinal = String.Empty;

            // A positive type is validated, and Validar's output key is what gets saved. A type of
            // 0 or less requires the supplier to have a resolvable destination; otherwise the
            // supplier's error text comes back as an informative message.
            if (iTipo > 0)
            {
                Exception eErro = Chave_Pix.Validar(iTipo, sChave, out sChaveFinal);
                if (eErro != null)
                {
                    return eErro;
                }
            }
            else
            {
                Exception eErro = Carregar(sTitulo_Pkey, out Situacao_Pagamento objSituacao, objConexao);
                if (eErro != null)
                {
                    return eErro;
                }

                if (objSituacao.Pix_Destino_Fornecedor == null)
                {
                    return new MensagemInformativa_Exception(objSituacao.Pix_Sem_Destino_Fornecedor);
                }
            }

            return _Gravar(sTitulo_Pkey, cntForma_Pix, null, iTipo, sChaveFinal, sFonte, objConexao);
        }

        #endregion

        #region Compartilhado

        /// <summary>
        /// Null sCodigo_Barras or null iPix_Tipo means keep the stored value. A non-null iPix_Tipo
        /// replaces both type and key. Exceptions other than the returned ones are rethrown after a
        /// rollback.
        /// </summary>
        private static Exception _Gravar(String sTitulo_Pkey,
                                         String sForma,
                                         String sCodigo_Barras,
                                         Int32? iPix_Tipo,
                                         String sPix_Chave,
                                         String sFonte,
                                         ConexaoSqlClient objConexao)
        {
            bool lAbriuConexao = false;
            bool lTransacao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    lAbriuConexao = true;
                }

                Exception eErro = Carregar(sTitulo_Pkey, out Situacao_Pagamento objAnterior, objConexao);
                if (eErro != null)
                {
                    return eErro;
                }

                // For example, Gravar_Boleto passes null Pix values, so a title with a stored Pix
                // type and key keeps them while Forma becomes boleto. Gravar_Pix passes a null
                // barcode, so the stored boleto code stays.
                String sCodigo = sCodigo_Barras ?? objAnterior.Codigo_Barras;
                Int32 iTipo = iPix_Tipo ?? objAnterior.Pix_Tipo;
                String sChave = iPix_Tipo != null ? (sPix_Chave ?? String.Empty) : objAnterior.Pix_Chave;
                // Type 0 means no typed key, so any key is cleared. Otherwise a leftover key would
                // survive beside a zero type.
                if (iTipo == 0)
                {
                    sChave = String.Empty;
                }

                // Nada mudou: sai sem escrever.
                if (objAnterior.Forma == sForma
                        && objAnterior.Codigo_Barras == sCodigo
                        && objAnterior.Pix_Tipo == iTipo
                        && objAnterior.Pix_Chave == sChave)
                {
                    return null;
                }
                
                // Ainda sem forma definida e sem código de barras: nada a gravar.
                if (objAnterior.Forma.Length == 0
                        && sForma == cntForma_Boleto
                        && sCodigo.Length == 0)
                {
                    return null;
                }

                // The active bank request is checked before the transaction begins, so a blocked
                // change writes nothing. Errors from the lookup are returned as they are.
                Exception eErroEnvio = Titulo_No_Banco.Carregar(sTitulo_Pkey, out Titulo_No_Banco.Requisicao_Ativa objEnvio, objConexao);
                if (eErroEnvio != null)
                {
                    return eErroEnvio;
                }

                if (objEnvio != null)
                {
                    return new MensagemInformativa_Exception("Este título está na " + Titulo_No_Banco.Descrever(objEnvio)
                                                             + ", já enviada ao banco. O banco paga o boleto ou o Pix que recebeu, e a forma "
                                                             + "de pagamento não pode ser trocada agora. Para mudar, cancele antes pela tela Enviar ao Banco.");
                }

                // The payment row and the audit event are committed together. If either throws,
                // the catch rolls back both.
                objConexao.Transacao_Begin();
                lTransacao = true;

                clsTitulo_Pagar_Pagamento objPgto = new clsTitulo_Pagar_Pagamento(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objPgto.Titulo_Pkey = sTitulo_Pkey;
                objPgto.Forma = sForma;
                objPgto.Codigo_Barras = sCodigo;
                objPgto.Pix_Tipo = iTipo;
                objPgto.Pix_Chave = sChave;
                objPgto.Gravar(GlobalUtil.Logon.Usuario_Logado.ID);

                // The old value is described by its digitable line when the load produced one,
                // otherwise by the raw barcode. The new value goes through _Linha with the title's
                // due date to get the same kind of text.
                String sAteAgora = _Descrever(objAnterior.Forma,
                                              objAnterior.Linha_Digitavel.Length > 0
                                                             ? objAnterior.Linha_Digitavel
                                                             : objAnterior.Codigo_Barras,
                                              objAnterior.Pix_Tipo,
                                              objAnterior.Pix_Chave);
                String sDepois = _Descrever(sForma,
                                            _Linha(sCodigo, objAnterior.Vencimento),
                                            iTipo,
                                            sChave);

                // The first matching case wins. Pix with an unchanged barcode is a key change or a
                // switch to Pix; an empty barcode is a removal; a previous Pix form with a code is
                // a switch to boleto; anything else is a boleto code added or replaced. For
                // example, Remover_Boleto on a Pix title with a code gives the removal text.
                String sResumo;
                if (sForma == cntForma_Pix && sCodigo == objAnterior.Codigo_Barras)
                {
                    sResumo = objAnterior.Forma == cntForma_Pix
                                    ? "Chave Pix do título trocada"
                                    : "Pagamento do título passou para Pix";
                }
                else if (sCodigo.Length == 0)
                {
                    sResumo = "Código de barras do boleto retirado";
                }
                else if (objAnterior.Forma == cntForma_Pix)
                {
                    sResumo = "Pagamento do título passou para boleto";
                }
                else
                {
                    sResumo = objAnterior.Codigo_Barras.Length == 0
                                    ? "Código de barras do boleto incluído"
                                    : "Código de barras do boleto trocado";
                }

                // The event records the caller's source (empty if null), the title's document
                // number and Pkey, the summary, and key/value pairs with the new form, the old and
                // new descriptions, and the beneficiary.
                GlobalUtil.Seguranca.Registrar_Evento(objConexao,
                                                      Objetos.Eventos.eEventos.Financeiro_Titulo_Pagar_Pagamento_Alterado,
                                                      sFonte ?? String.Empty,
                                                      objAnterior.Documento,
                                                      sTitulo_Pkey,
                                                      sResumo,
                                                      null,
                                                      new KeyValuePair<String, String>("Forma", sForma),
                                                      new KeyValuePair<String, String>("Valor_Anterior", sAteAgora),
                                                      new KeyValuePair<String, String>("Valor_Novo", sDepois),
                                                      new KeyValuePair<String, String>("Beneficiario", objAnterior.Beneficiario));

                objConexao.Transacao_Commit(false);
                lTransacao = false;

                return null;
            }
            catch
            {
                // Rolls back only a transaction this call began, and only while the connection is
                // open. The bare throw keeps the original exception and stack for the caller.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (lTransacao)
                    {
                        objConexao.Transacao_Rollback();
                    }
                }

                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (lAbriuConexao)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Audit text for a payment form. Pix shows the type name and key, or a
        /// supplier-destination note when the type is 0 or less. Any other form shows the boleto
        /// text, or empty for null.
        /// </summary>
        private static String _Descrever(String sForma, String sBoleto, Int32 iPix_Tipo, String sPix_Chave)
        {
            if (sForma == cntForma_Pix)
            {
                if (iPix_Tipo <= 0)
                {
                    return "Pix pela chave ou conta do fornecedor";
                }

                return "Pix " + Chave_Pix.Descrever_Tipo(iPix_Tipo) + " " + sPix_Chave;
            }

            return sBoleto ?? String.Empty;
        }

        /// <summary>
        /// Turns a barcode into its digitable line for the audit text. A null or empty code gives
        /// empty, and a code that fails to parse is returned unchanged.
        /// </summary>
        private static String _Linha(String sCodigo_Barras, DateTime dVencimento)
        {
            if (String.IsNullOrEmpty(sCodigo_Barras))
            {
                return String.Empty;
            }

            if (Codigo_Barras_Boleto.Interpretar(sCodigo_Barras, dVencimento, out Codigo_Barras_Boleto.Dados_Boleto objBoleto) != null)
            {
                return sCodigo_Barras;
            }

            return objBoleto.Linha_Digitavel;
        }

        #endregion
    }
}
