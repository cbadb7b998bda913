/*
 * Keeps a sales quote in memory as four parts (header, items, installments and participants) and
 * moves them to and from the database over a shared SQL connection. Carregar reads the parts in
 * order over one connection. Salvar validates first, then writes header, items, installments and
 * participants inside one transaction, comparing the stored last-change time to refuse a save over
 * a newer stored version. The flags myAlterado and myData_Gravada and the revision or copy origins
 * are shared state: Preparar_Revisao and Duplicar set an origin that the next Salvar consumes for
 * position and event logging. The public methods that reach the database return failures as an
 * Exception instead of throwing.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Negocios.Edicao_Planilha;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Objetos.Repositorio;
using BriveVan.Objetos.SPED;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    /// <summary>
    /// Implements the quote-specific hooks of Venda_Documento, mostly by forwarding to the header,
    /// item and installment collections in the fields below. Quote fields are read and written on
    /// myCabecalho.Orcamento throughout, so that header record is where the open document's values
    /// live.
    /// </summary>
    public class Orcamento : Venda_Documento<Orcamento_Item>, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling property's name, so the setters pass no argument.
        /// Carregar assigns the backing fields directly and therefore passes each name by hand.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #region[ Propriedades ]

        /// <summary>
        /// Becomes true only after a successful Carregar or Salvar, and Novo and _Iniciar_Copia set
        /// it back to false. It tells whether the in-memory document matches a stored row.
        /// </summary>
        public bool Carregado { get; private set; }

        /// <summary>
        /// The private setter raises PropertyChanged, but the methods here assign myCabecalho
        /// directly. Listeners hear of a new header only where a name is raised by hand, as in
        /// Carregar.
        /// </summary>
        public Orcamento_Cabecalho Cabecalho
        {
            get { return myCabecalho; }
            private set
            {
                myCabecalho = value;
                NotifyPropertyChanged();
            }
        }
        private Orcamento_Cabecalho myCabecalho;

        /// <summary>
        /// Like Cabecalho, this setter notifies, but Carregar and Novo assign myItens directly.
        /// </summary>
        public Orcamento_Itens Itens
        {
            get { return myItens; }
            private set
            {
                myItens = value;
                NotifyPropertyChanged();
            }
        }
        private Orcamento_Itens myItens;

        public Orcamento_Duplicatas Duplicatas
        {
            get { return myDuplicatas; }
            private set
            {
                myDuplicatas = value;
                NotifyPropertyChanged();
            }
        }
        private Orcamento_Duplicatas myDuplicatas;

        public Orcamento_Participantes Participantes
        {
            get { return myParticipantes; }
            private set
            {
                myParticipantes = value;
                NotifyPropertyChanged();
            }
        }
        private Orcamento_Participantes myParticipantes;

        /// <summary>
        /// Every Salvar replaces this with a new empty list and fills it with the validation alerts
        /// only after the commit succeeds. After a failed save it holds nothing from that attempt.
        /// </summary>
        public List<string> Avisos { get; private set; } = new List<string>();

        /// <summary>
        /// Rebuilt on each _Validar run: it is emptied at the start and then filled by
        /// _Conferir_Pendencias_Pedido with order-side restrictions whose text the quote's own
        /// restrictions do not already contain.
        /// </summary>
        public List<clsRestricoes_Item> Pendencias_Pedido { get; private set; } = new List<clsRestricoes_Item>();

        #endregion[Propriedades]

        #region[ Contrutores ]

        /// <summary>
        /// Novo runs first so that every part exists, and then the given header record replaces the
        /// fresh one. A later Carregar uses only that record's ID and Pkey, which it copies into a
        /// new key record.
        /// </summary>
        public Orcamento(clsOrcamento objOrcamento)
        {
            Novo();
            myCabecalho.Orcamento = objOrcamento;
        }

        public Orcamento()
        {
            Novo();
        }

        #endregion

        #region[ Métodos Públicos ]

        /// <summary>
        /// Loads the header first, because items, installments and participants are then read by
        /// the key that the header load resolves. If one part returns an error, the load stops
        /// there and returns it. Parts already replaced stay replaced, and Carregado keeps its
        /// earlier value.
        /// </summary>
        public Exception Carregar()
        {
            ConexaoSqlClient objConexao = null;
            // This separate key record carries only ID and Pkey into each part's Carregar, so the
            // header record being replaced is not itself handed around.
            clsOrcamento objOrcamento = new clsOrcamento(GlobalUtil.Sessao.Sessao_Atual);
            objOrcamento.ID = myCabecalho.Orcamento.ID;
            objOrcamento.Pkey = myCabecalho.Orcamento.Pkey;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                myCabecalho = new Orcamento_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                myCabecalho.Carregar(objOrcamento);
                NotifyPropertyChanged("Cabecalho");

                // Pkey is refreshed from the loaded header. When the caller knew only the ID, the
                // remaining parts still receive the resolved key.
                objOrcamento.Pkey = myCabecalho.Orcamento.Pkey;

                myItens = new Orcamento_Itens(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                Exception erro = myItens.Carregar(objOrcamento);
                if (erro != null) return erro;
                NotifyPropertyChanged("Itens");

                myDuplicatas = new Orcamento_Duplicatas(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                erro = myDuplicatas.Carregar(objOrcamento);
                if (erro != null) return erro;
                NotifyPropertyChanged("Duplicatas");

                myParticipantes = new Orcamento_Participantes(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                erro = myParticipantes.Carregar(objOrcamento);
                if (erro != null) return erro;
                NotifyPropertyChanged("Participantes");

                // Success resets the edit state. Nothing is pending, and myData_Gravada is null,
                // so the next concurrency check takes the header's own Data_Ultima_Alteracao as
                // the time the data was read.
                Carregado = true;
                myAlterado = false;
                myData_Gravada = null;
                _Limpar_Edicao_Cabecalho();
                _Travar_Vendedores_Gravados(objConexao);

                return null;
            }
            catch (Exception E)
            {
                return E;
            }
            finally
            {
                // Runs on success and failure alike. The connection is closed and each part
                // forgets it, so any later database work on the parts needs a connection handed to
                // it again, as Salvar does.
                if ((objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open))
                    objConexao.Fechar();
                myCabecalho.Conexao = null;
                myItens.Conexao = null;
                myDuplicatas.Conexao = null;
                myParticipantes.Conexao = null;
            }
        }

        /// <summary>
        /// Builds empty parts with no connection attached. It clears the load, change and timestamp
        /// state and the pending client-switch and currency edits.
        /// </summary>
        public void Novo()
        {
            myCabecalho = new Orcamento_Cabecalho(GlobalUtil.Sessao.Sessao_Atual);
            myCabecalho.Novo();
            myItens = new Orcamento_Itens(GlobalUtil.Sessao.Sessao_Atual);
            myDuplicatas = new Orcamento_Duplicatas(GlobalUtil.Sessao.Sessao_Atual);
            myParticipantes = new Orcamento_Participantes(GlobalUtil.Sessao.Sessao_Atual);
            Carregado = false;
            myAlterado = false;
            myData_Gravada = null;
            _Limpar_Edicao_Cabecalho();
        }

        /// <summary>
        /// Delegates with null authorizations.
        /// </summary>
        public Exception Salvar(ConexaoSqlClient objConexao = null)
        {
            return Salvar(null, objConexao);
        }

        /// <summary>
        /// The order of steps matters. Preparation and validation run before any transaction. The
        /// transaction starts only once restrictions are cleared, and the stored-row check is
        /// repeated inside it just before writing. The header is saved before items, installments
        /// and participants because each of those receives the saved header record. A
        /// caller-supplied connection is left open, and only one transaction level is rolled back
        /// on it.
        /// </summary>
        public Exception Salvar(List<clsRestricoes_Item> autorizacoes, ConexaoSqlClient objConexao = null)
        {
            bool bAbriuConexao = false;
            bool bTransacaoAberta = false;
            clsOrcamento objOrcamento = myCabecalho.Orcamento;
            // int.MinValue is the unsaved-ID sentinel. A quote never stored is inserted; any other
            // ID means an update.
            bool bInclusao = objOrcamento.ID == int.MinValue;
            // Kept so that a failed insert can restore the number that _Numerar_Por_Prefixo may
            // assign during the attempt.
            string sNumeroAnterior = objOrcamento.Numero;

            try
            {
                // bAbriuConexao records ownership. Only a connection opened here is closed in
                // finally and unwound through every transaction level on error.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriuConexao = true;
                }

                Avisos = new List<string>();
                // Defaults are filled before validation: branch, delivery address, item warehouse,
                // emitter seller and cash-flow account. The validators therefore see the values
                // that will be written.
                Exception erro = _Preparar_Gravacao(objConexao, bInclusao);
                if (erro != null) return erro;

                List<clsRestricoes_Item> restricoes = new List<clsRestricoes_Item>();
                List<string> alertas = new List<string>();
                // Restrictions and alerts are gathered outside the transaction.
                // _Conferir_Restricoes then weighs them against the caller's authorizations, and a
                // non-null result stops the save before any write.
                _Validar(objConexao, bInclusao, restricoes, alertas);

                erro = _Conferir_Restricoes(restricoes, autorizacoes);
                if (erro != null) return erro;

                // The transaction begins only after validation, so a refused save never opens one.
                objConexao.Transacao_Begin();
                bTransacaoAberta = true;

                if (!bInclusao)
                {
                    // Checked again inside the transaction. The row must still exist, must have no
                    // later revision, and must carry the same last-change time that was read;
                    // otherwise an informational exception is thrown.
                    erro = _Conferir_Gravado(objConexao);
                    // Thrown instead of returned so that the catch block rolls back the open
                    // transaction.
                    if (erro != null) throw erro;
                }

                _Numerar_Por_Prefixo(objConexao, bInclusao);
                _Definir_Origem(bInclusao);

                // The header is written first. Items, installments and participants are then
                // handed this same saved record.
                objOrcamento.Conexao = objConexao;
                objOrcamento.Salvar();

                myItens.Conexao = objConexao;
                myItens.Orcamento = objOrcamento;
                erro = myItens.Salvar();
                // Part errors are thrown, not returned, so that they reach the rollback in the
                // catch block.
                if (erro != null) throw erro;

                myDuplicatas.Conexao = objConexao;
                myDuplicatas.Orcamento = objOrcamento;
                erro = myDuplicatas.Salvar();
                if (erro != null) throw erro;

                myParticipantes.Conexao = objConexao;
                myParticipantes.Orcamento = objOrcamento;
                erro = myParticipantes.Salvar();
                if (erro != null) throw erro;

                _Concluir_Gravacao(objConexao, bInclusao);
                // The after-save interceptor runs inside the transaction. It gets a fresh
                // restrictions list that is never examined afterwards, while anything it adds to
                // alertas reaches Avisos after the commit.
                _Interceptar(objConexao, cntERP_SP_INTERCEPTACAO_DEPOIS, new List<clsRestricoes_Item>(), alertas, true);
                _Registrar_Eventos_Gravacao(objConexao, objOrcamento, bInclusao);
                // Each pending lot-discount record is logged through this callback as an event
                // tied to the quote's ID and trimmed number. The pending list itself is cleared
                // only after the commit.
                _Registrar_Lotes_Pendentes((sObservacao, arrExtras) =>
                    Registrar_Evento(objConexao, eEventos.Orcamento_Desconto_Lote, "BriveVan.Negocios.Vendas.Orcamento.Orcamento.Salvar()", objOrcamento.ID, objOrcamento.Numero.Trim(), sObservacao, arrExtras));
                // Read inside the transaction, before the commit, so that myData_Gravada holds the
                // time this save just stored and the next save in this session compares against
                // it.
                DateTime dtGravadaAgora = _Data_Gravada_Agora(objConexao);

                // The in-memory state changes only after the commit, so a failed commit leaves the
                // flags and origins as they were.
                objConexao.Transacao_Commit(false);
                bTransacaoAberta = false;

                // Post-commit bookkeeping. The document is clean, and the revision and copy
                // origins are spent so they are not logged again. The items confirm their saved
                // state.
                myData_Gravada = dtGravadaAgora;
                myAlterado = false;
                _Limpar_Lotes_Pendentes();
                myRevisao_Origem = null;
                myCopia_Origem = null;
                myItens.Confirmar_Gravacao();
                Avisos.AddRange(alertas);
                Carregado = true;

                return null;
            }
            catch (Exception E)
            {
                // Rolls back only when this call opened a transaction. On its own connection every
                // nesting level is unwound. On a caller's connection a single level is rolled
                // back, and any outer transaction is left for the caller.
                if (bTransacaoAberta && (objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open))
                {
                    if (bAbriuConexao)
                        while (objConexao.Contador_Transacoes > 0) objConexao.Transacao_Rollback();
                    else
                        objConexao.Transacao_Rollback();
                }

                // A failed insert puts the header back into the unsaved state: the ID sentinel, an
                // empty key and the earlier number. The next Salvar then treats it as an insert
                // again.
                if (bInclusao)
                {
                    objOrcamento.ID = int.MinValue;
                    objOrcamento.Pkey = string.Empty;
                    objOrcamento.Numero = sNumeroAnterior;
                }
                // Items undo their save bookkeeping on every failure, including failures that
                // happen before any write.
                myItens.Desfazer_Gravacao();

                return E;
            }
            finally
            {
                if (bAbriuConexao && (objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Picks one event set. An update logs Orcamento_Alterado. An insert that completes a
        /// revision logs two linked events, one on the new quote and one on its origin. An insert
        /// that came from Duplicar logs one copy event, and any other insert logs
        /// Orcamento_Incluido. The revision branch is tested first, so a revision is never logged
        /// as a copy.
        /// </summary>
        private void _Registrar_Eventos_Gravacao(ConexaoSqlClient objConexao, clsOrcamento objOrcamento, bool bInclusao)
        {
            string sNumero = objOrcamento.Numero.Trim();

            if (!bInclusao)
            {
                Registrar_Evento(objConexao, eEventos.Orcamento_Alterado, "BriveVan.Negocios.Vendas.Orcamento.Orcamento.Salvar()", objOrcamento.ID, sNumero, string.Empty);
                return;
            }

            if (myRevisao_Origem != null)
            {
                Registrar_Evento(objConexao, eEventos.Orcamento_Revisao_Incluida, "BriveVan.Negocios.Vendas.Orcamento.Orcamento.Salvar()",
                    objOrcamento.ID, sNumero, "Revisão do orçamento " + myRevisao_Origem.Numero + ".",
                    new KeyValuePair<string, string>("Origem_ID", myRevisao_Origem.ID.ToString()),
                    new KeyValuePair<string, string>("Origem_Numero", myRevisao_Origem.Numero));
                Registrar_Evento(objConexao, eEventos.Orcamento_Revisado, "BriveVan.Negocios.Vendas.Orcamento.Orcamento.Salvar()",
                    myRevisao_Origem.ID, myRevisao_Origem.Numero, "Revisão " + sNumero + " gerada a partir deste orçamento.",
                    new KeyValuePair<string, string>("Revisao_ID", objOrcamento.ID.ToString()),
                    new KeyValuePair<string, string>("Revisao_Numero", sNumero));
                return;
            }

            if (myCopia_Origem != null)
            {
                Registrar_Evento(objConexao, eEventos.Orcamento_Copia_Incluida, "BriveVan.Negocios.Vendas.Orcamento.Orcamento.Salvar()",
                    objOrcamento.ID, sNumero, "Cópia do orçamento " + myCopia_Origem.Numero + ".",
                    new KeyValuePair<string, string>("Origem_ID", myCopia_Origem.ID.ToString()),
                    new KeyValuePair<string, string>("Origem_Numero", myCopia_Origem.Numero));
                return;
            }

            Registrar_Evento(objConexao, eEventos.Orcamento_Incluido, "BriveVan.Negocios.Vendas.Orcamento.Orcamento.Salvar()", objOrcamento.ID, sNumero, string.Empty);
        }

        /// <summary>
        /// Every quote event is labelled "Orçamento " plus the trimmed number and is keyed by the
        /// ID as text. A null observation is stored as empty text, and the extras are passed on
        /// unchanged.
        /// </summary>
        internal static void Registrar_Evento(ConexaoSqlClient objConexao, eEventos Evento, string sFonte, int iSebu_ID, string sNumero, string sObservacao, params KeyValuePair<string, string>[] arrExtras)
        {
            GlobalUtil.Seguranca.Registrar_Evento(objConexao, Evento, sFonte, "Orçamento " + sNumero.Trim(), iSebu_ID.ToString(), sObservacao ?? string.Empty, null, arrExtras);
        }

        #region[ Anexos ]

        /// <summary>
        /// Returns null with an empty path both on success and when no repository is configured or
        /// it cannot be loaded, so callers must test the path and not only the error. Example:
        /// repository drive X:\Repo\, ID 57 and no row from the procedure give
        /// X:\Repo\ANEXOS\ORCAMENTO\57\.
        /// </summary>
        public static Exception Pasta_Anexos(int iSebu_ID, out string sCaminho, ConexaoSqlClient objConexao = null)
        {
            sCaminho = string.Empty;
            bool bAbriuConexao = false;

            try
            {
                // An unsaved quote carries int.MinValue as its ID, which this test also catches.
                if (iSebu_ID <= 0)
                    return new MensagemInformativa_Exception("Salve o orçamento para anexar arquivos.");

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriuConexao = true;
                }

                string sRepositorio = clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_ORCAMENTO", "").Valor.ToString().Trim();
                if (sRepositorio == string.Empty) return null;

                clsRepositorio_Local objRepositorio = new clsRepositorio_Local(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = sRepositorio };
                if (!objRepositorio.Carregar() || string.IsNullOrWhiteSpace(objRepositorio.Unidade_Completa)) return null;

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Orcamento_Anexos_Raiz");
                sp.Adicionar_Parametro("@sebu_id", System.Data.SqlDbType.Int, iSebu_ID, false);
                objConexao.Carregar_Stored_Procedure(sp);
                DataTable dt = sp.Retorno_DataSet.Tables[0];
                // When the procedure returns a row, that row's sebu_id names the folder instead of
                // this quote's ID. With no row, the quote's own ID is used.
                int iPasta_ID = dt.Rows.Count == 0 ? iSebu_ID : Convert.ToInt32(dt.Rows[0]["sebu_id"]);

                sCaminho = string.Format("{0}{1}{2}\\", objRepositorio.Unidade_Completa, "ANEXOS\\ORCAMENTO\\", iPasta_ID);
                return null;
            }
            catch (Exception E)
            {
                return E;
            }
            finally
            {
                if (bAbriuConexao && (objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Null or blank file names are dropped. With nothing left, no connection is opened and
        /// null is returned.
        /// </summary>
        public static Exception Registrar_Anexos_Incluidos(int iSebu_ID, string sNumero, string sPasta_Base, string sPasta_Destino, IEnumerable<string> arquivos, ConexaoSqlClient objConexao = null)
        {
            List<string> listArquivos = (arquivos ?? Enumerable.Empty<string>()).Where(a => !string.IsNullOrWhiteSpace(a)).ToList();
            if (listArquivos.Count == 0) return null;

            return _Registrar_Anexos(eEventos.Orcamento_Anexo_Incluido, "BriveVan.Negocios.Vendas.Orcamento.Orcamento.Registrar_Anexos_Incluidos()", iSebu_ID, sNumero, sPasta_Base, sPasta_Destino, listArquivos, objConexao);
        }

        /// <summary>
        /// Logs a single removed file. Its folder is reduced to the part below the base folder, as
        /// for inclusions.
        /// </summary>
        public static Exception Registrar_Anexo_Excluido(int iSebu_ID, string sNumero, string sPasta_Base, string sPasta_Arquivo, string sArquivo, ConexaoSqlClient objConexao = null)
        {
            return _Registrar_Anexos(eEventos.Orcamento_Anexo_Excluido, "BriveVan.Negocios.Vendas.Orcamento.Orcamento.Registrar_Anexo_Excluido()", iSebu_ID, sNumero, sPasta_Base, sPasta_Arquivo, new List<string>() { sArquivo }, objConexao);
        }

        /// <summary>
        /// Logs one event per file inside a transaction that it opens only when the connection is
        /// not already in one, so a caller's transaction decides the outcome. A blank number is
        /// looked up first.
        /// </summary>
        private static Exception _Registrar_Anexos(eEventos Evento, string sFonte, int iSebu_ID, string sNumero, string sPasta_Base, string sPasta, List<string> listArquivos, ConexaoSqlClient objConexao)
        {
            bool bAbriuConexao = false;
            bool bTransacaoAberta = false;

            try
            {
                if (iSebu_ID <= 0)
                    return new MensagemInformativa_Exception("Salve o orçamento para anexar arquivos.");

                string sSubpasta = _Subpasta_Anexos(sPasta_Base, sPasta);

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriuConexao = true;
                }

                if (string.IsNullOrWhiteSpace(sNumero))
                {
                    // A missing row leaves the number empty, and the events are then labelled with
                    // the word alone.
                    DataTable dt = objConexao.Carregar_DataSet(string.Format("SELECT RTRIM(sebu_docu_numb) AS sebu_docu_numb FROM Sell_Order_Budget WHERE sebu_id = {0}", iSebu_ID)).Tables[0];
                    sNumero = dt.Rows.Count == 0 ? string.Empty : dt.Rows[0]["sebu_docu_numb"].ToString();
                }

                if (!objConexao.Em_Transacao)
                {
                    objConexao.Transacao_Begin();
                    bTransacaoAberta = true;
                }

                foreach (string sArquivo in listArquivos)
                {
                    // Example: file " a.pdf " in subfolder Fotos gives "Arquivo: a.pdf. Pasta:
                    // Fotos.". With no subfolder, the folder sentence is left out.
                    string sObservacao = "Arquivo: " + sArquivo.Trim() + "." + (sSubpasta == string.Empty ? string.Empty : " Pasta: " + sSubpasta + ".");
                    Registrar_Evento(objConexao, Evento, sFonte, iSebu_ID, sNumero, sObservacao,
                        new KeyValuePair<string, string>("Arquivo", sArquivo.Trim()),
                        new KeyValuePair<string, string>("Pasta", sSubpasta));
                }

                // Commits only the transaction that this call began.
                if (bTransacaoAberta)
                {
                    objConexao.Transacao_Commit(false);
                    bTransacaoAberta = false;
                }

                return null;
            }
            catch (Exception E)
            {
                if (bTransacaoAberta && (objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open))
                    objConexao.Transacao_Rollback();
                return E;
            }
            finally
            {
                if (bAbriuConexao && (objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Reduces a full folder to its part below the base, comparing without case and ignoring
        /// trailing backslashes. Example: base X:\A\ and folder X:\A\Fotos\Obra\ give Fotos\Obra.
        /// The base folder itself gives an empty string. A folder outside the base, or an empty
        /// base, returns the trimmed folder unchanged.
        /// </summary>
        private static string _Subpasta_Anexos(string sPasta_Base, string sPasta)
        {
            string sBase = (sPasta_Base ?? string.Empty).Trim().TrimEnd('\\');
            string sCompleta = (sPasta ?? string.Empty).Trim().TrimEnd('\\');
            if (sBase != string.Empty && sCompleta.StartsWith(sBase, StringComparison.OrdinalIgnoreCase))
                return sCompleta.Substring(sBase.Length).Trim('\\');
            return sCompleta;
        }

        #endregion[Anexos]

        #region[ Revisão e cópia ]

        /// <summary>
        /// Snapshot of the quote that a pending revision comes from, kept from Preparar_Revisao
        /// until the Salvar that inserts the revision. Pkey feeds the revision-conclusion
        /// procedure, Posicao_ID lets the revision start in the origin's position, and ID and
        /// Numero label the paired events.
        /// </summary>
        private class Revisao_Origem
        {
            public string Pkey { get; set; } = string.Empty;
            public string Posicao_ID { get; set; } = string.Empty;
            public int ID { get; set; } = int.MinValue;
            public string Numero { get; set; } = string.Empty;
        }

        /// <summary>
        /// Identity of the quote that a duplicate came from, used only for the copy event logged on
        /// the first save.
        /// </summary>
        private class Copia_Origem
        {
            public int ID { get; set; } = int.MinValue;
            public string Numero { get; set; } = string.Empty;
        }

        // Separador entre o número e os dois dígitos do sufixo da revisão. Letra ou dígito cai no padrão.
        private static string _Separador_Revisao(ConexaoSqlClient objConexao)
        {
            // Example: a parameter of "-" is used as is. "#-" has two characters and "r"
            // uppercases to a letter, so both fall back to the default. Because the default is
            // itself a letter, a letter separator can only appear as that default.
            string sValor = clsParametro.Pegar(objConexao, cntERP_VENDAS_ORC_REVISAO_SEPARADOR, "R").Valor.ToString().Trim().ToUpperInvariant();
            return (sValor.Length == 1) && !char.IsLetterOrDigit(sValor[0]) ? sValor : cntSEPARADOR_REVISAO_PADRAO;
        }

        /// <summary>
        /// Only a trimmed value of exactly "1" allows it. The fallback "0", blanks and any other
        /// value do not.
        /// </summary>
        private static bool _Revisao_Convertido_Permitida(ConexaoSqlClient objConexao)
        {
            return clsParametro.Pegar(objConexao, cntERP_VENDAS_ORC_REVISAO_CONVERTIDO, "0").Valor.ToString().Trim() == "1";
        }

        /// <summary>
        /// Runs inside Salvar's transaction after the revision's header is written. A procedure
        /// error whose number equals cntERRO_REVISAO is rethrown as an informational exception
        /// carrying the server message. Other SQL errors propagate unchanged, and in both cases
        /// Salvar rolls back. The revision then receives its initial position with the revised
        /// memo.
        /// </summary>
        private void _Concluir_Revisao(ConexaoSqlClient objConexao, clsOrcamento objOrcamento)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Orcamento_Revisao_Concluir");
            sp.Adicionar_Parametro("@origem_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myRevisao_Origem.Pkey), false);
            sp.Adicionar_Parametro("@revisao_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objOrcamento.Pkey), false);
            sp.Adicionar_Parametro("@permitir_convertido", System.Data.SqlDbType.Bit, _Revisao_Convertido_Permitida(objConexao), false);
            try
            {
                objConexao.Executar_Stored_Procedure(sp);
            }
            catch (Microsoft.Data.SqlClient.SqlException ex) when (ex.Number == cntERRO_REVISAO)
            {
                throw new MensagemInformativa_Exception(ex.Message);
            }

            _Definir_Posicao_Inicial(objConexao, objOrcamento, _Posicao_Revisao(objConexao), cntMEMO_REVISADO);
        }

        // Posição do orçamento de origem, se ainda aberta; senão, a posição aberta padrão.
        private clsPosicao_Orcamento _Posicao_Revisao(ConexaoSqlClient objConexao)
        {
            // Loads the origin's position by ID. A failed load, or a position that is no longer
            // open, falls through to the default open position. That default may be null, and then
            // _Definir_Posicao_Inicial does nothing.
            if (!string.IsNullOrWhiteSpace(myRevisao_Origem.Posicao_ID))
            {
                clsPosicao_Orcamento objOrigem = new clsPosicao_Orcamento(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = myRevisao_Origem.Posicao_ID };
                if (objOrigem.Carregar() && objOrigem.Situacao_Aberto)
                    return objOrigem;
            }
            return clsPosicao_Orcamento.Pegar_Padrao(objConexao, clsPosicao_Orcamento.eSituacao.Aberto);
        }

        #endregion[Revisão e cópia]

        public bool Alterado
        {
            get { return myAlterado; }
        }

        /// <summary>
        /// Set by item removal, an account change, header edits that really change a field, and
        /// base-class hooks. It is cleared by Carregar, Novo, a committed save and
        /// _Desmarcar_Alterado. Importar_OS puts back its earlier value when it undoes an import.
        /// </summary>
        private bool myAlterado = false;
        // A data de última alteração lida com o registro na gravação atual.
        private DateTime? myData_Gravada = null;

        /// <summary>
        /// A non-blank next-revision ID means a later revision exists, and Preparar_Revisao refuses
        /// such a quote. Saving is blocked separately by the stored column that
        /// _Impedimento_Gravacao reads.
        /// </summary>
        public bool Revisado
        {
            get { return !string.IsNullOrWhiteSpace(myCabecalho.Orcamento.Revisao_Proxima_ID); }
        }

        // Remove o item e marca o orçamento como alterado.
        public Exception Remover_Item(Orcamento_Item item)
        {
            // Only a successful delete marks the quote changed. A failed one leaves myAlterado as
            // it was.
            Exception erro = myItens.Excluir(item);
            if (erro == null) myAlterado = true;
            return erro;
        }

        // A troca de conta marca o orçamento como alterado.
        public void Definir_Plano_Contas(clsConta_Fluxo_Caixa conta)
        {
            string sAtual = myCabecalho.Orcamento.Conta_Fluxo_Caixa_ID.Trim();
            string sNovo = conta == null ? string.Empty : conta.ID.Trim();
            // The IDs are compared trimmed and without case, and a null account counts as empty.
            // Example: a current "1.01 " and a new "1.01" match, so nothing is assigned or marked.
            if (string.Equals(sAtual, sNovo, StringComparison.OrdinalIgnoreCase)) return;

            myCabecalho.Orcamento.Conta_Fluxo_Caixa = conta;
            myAlterado = true;
        }

        /// <summary>
        /// Reads the stored row used for concurrency and validation. Guid.Parse throws for a key
        /// that is not a GUID, such as the empty key of an unsaved quote, so each caller here uses
        /// it only for a stored quote.
        /// </summary>
        private static DataRow _Carregar_Gravado(ConexaoSqlClient objConexao, string sSebu_Pkey)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Orcamento_Validacao_Dados");
            sp.Adicionar_Parametro("@sebu_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sSebu_Pkey), false);
            objConexao.Carregar_Stored_Procedure(sp);
            System.Data.DataTable dt = sp.Retorno_DataSet.Tables[0];
            return dt.Rows.Count == 0 ? null : dt.Rows[0];
        }

        /// <summary>
        /// Returns the reason the stored row blocks a save, or an empty string when nothing does.
        /// The checks run in order: the row is gone, a later revision exists, then the last-change
        /// time differs from the one read. The message names cuse_desc, or "outro usuário" when it
        /// is blank, together with the stored time.
        /// </summary>
        private string _Impedimento_Gravacao(DataRow dr)
        {
            if (dr == null) return "Este orçamento não existe mais.";
            if (!string.IsNullOrWhiteSpace(dr["sebu_revisao_proxima"].ToString())) return cntMENSAGEM_REVISADO;

            DateTime dtBanco = _Data(dr["sebu_upda_date_time"]);
            // After a save in this session, myData_Gravada holds the time read inside that save.
            // Before any save it is null, and the header's loaded date stands in.
            DateTime dtLida = myData_Gravada ?? myCabecalho.Orcamento.Data_Ultima_Alteracao;
            // Exact comparison, with only the stored side normalised by _Data. A stored year of
            // 1900 or earlier reads as MinValue and so matches only a header date of MinValue.
            if (dtBanco != dtLida)
            {
                string sQuem = dr["cuse_desc"].ToString().Trim();
                if (sQuem == string.Empty) sQuem = "outro usuário";
                return string.Format("Este orçamento foi alterado por {0} em {1:dd/MM/yyyy HH:mm}. Feche e abra de novo para ver a versão atual.", sQuem, dtBanco);
            }

            return string.Empty;
        }

        private Exception _Conferir_Gravado(ConexaoSqlClient objConexao)
        {
            string sImpedimento = _Impedimento_Gravacao(_Carregar_Gravado(objConexao, myCabecalho.Orcamento.Pkey));
            return sImpedimento == string.Empty ? null : new MensagemInformativa_Exception(sImpedimento);
        }

        /// <summary>
        /// Returns MinValue when the row cannot be read back, and that value becomes the comparison
        /// time for the next save.
        /// </summary>
        private DateTime _Data_Gravada_Agora(ConexaoSqlClient objConexao)
        {
            DataRow dr = _Carregar_Gravado(objConexao, myCabecalho.Orcamento.Pkey);
            return dr == null ? DateTime.MinValue : _Data(dr["sebu_upda_date_time"]);
        }

        /// <summary>
        /// Null, DBNull and any year up to 1900 all become DateTime.MinValue, so an empty stored
        /// date and an early placeholder date compare the same.
        /// </summary>
        private static DateTime _Data(object valor)
        {
            if (valor == null || valor.Equals(DBNull.Value)) return DateTime.MinValue;
            DateTime dt = Convert.ToDateTime(valor);
            return dt.Year > 1900 ? dt : DateTime.MinValue;
        }

        /// <summary>
        /// Blocks only when a seller is logged on and the block parameter is exactly "1". If the
        /// procedure then lists any of that seller's quotes with an overdue next action, those rows
        /// come back in dtPendentes together with an informational exception. Otherwise it returns
        /// null and dtPendentes stays null.
        /// </summary>
        public static Exception Impedimento_Novo(out DataTable dtPendentes, ConexaoSqlClient objConexao = null)
        {
            dtPendentes = null;
            bool bAbriuConexao = false;
            try
            {
                if (GlobalUtil.Logon.Vendedor_Logado == null) return null;
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriuConexao = true;
                }

                if (clsParametro.Pegar(objConexao, cntSEBU_BLOCK_NOVO_DT_PROX_ACAO, "").Valor.ToString().Trim() != "1") return null;

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Orcamento_Proxima_Acao_Pendente");
                sp.Adicionar_Parametro("@sell_pkey", System.Data.SqlDbType.Char, GlobalUtil.Logon.Vendedor_Logado.ID, false);
                objConexao.Carregar_Stored_Procedure(sp);
                DataTable dt = sp.Retorno_DataSet.Tables[0];
                if (dt.Rows.Count == 0) return null;

                dtPendentes = dt;
                return new MensagemInformativa_Exception("Há orçamentos com a data de próxima ação vencida, pendentes de follow-up. As configurações atuais impedem abrir orçamentos novos até que essas ações sejam regularizadas.");
            }
            catch (Exception E)
            {
                return E;
            }
            finally
            {
                if (bAbriuConexao && (objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)) objConexao.Fechar();
            }
        }

        // O que bloqueia a edição dos itens do orçamento: cliente e tipo de movimento precisam estar definidos.
        public Exception Pode_Editar_Itens()
        {
            clsOrcamento objOrcamento = myCabecalho.Orcamento;
            if (string.IsNullOrWhiteSpace(objOrcamento.Cliente_ID) || string.IsNullOrWhiteSpace(objOrcamento.Tipo_Movimento_ID))
                return new MensagemInformativa_Exception(cntMENSAGEM_ITENS_SEM_CABECALHO);

            return null;
        }

        // Altera campos do cabeçalho e marca o orçamento como alterado quando algum campo mudou.
        public void Alterar_Cabecalho(Action<clsOrcamento> alteracao)
        {
            if (alteracao == null) return;

            // A field snapshot is taken before the callback and compared after it. A callback that
            // writes the same values back therefore leaves the quote unmarked.
            Dictionary<System.Reflection.FieldInfo, object> dicAntes = _Foto_Cabecalho();
            alteracao.Invoke(myCabecalho.Orcamento);
            if (_Mudou(dicAntes)) myAlterado = true;
        }

        #endregion[Métodos Públicos]

        #region[ Operações de Venda ]

        /// <summary>
        /// Prefix handed to the base class for building parameter names. Sigla_Parametros_Grade
        /// returns the same value.
        /// </summary>
        protected override string Prefixo_Parametros_Venda
        {
            get { return "SEBU"; }
        }

        protected override string Parametro_Tipo_Frete_Padrao
        {
            get { return "ERP_VENDAS_ORC_TIPO_FRETE"; }
        }

        protected override bool Tipos_Movimento_Pedido
        {
            get { return false; }
        }

        /// <summary>
        /// The base class's reset for a new sale runs the full Novo.
        /// </summary>
        protected override void _Novo_Venda()
        {
            Novo();
        }

        /// <summary>
        /// Validity notes come from the branch-level parameter when a branch is set, falling back
        /// to the general parameter when that value is blank. An empty result still overwrites the
        /// field.
        /// </summary>
        protected override void _Padroes_Filial_Documento(ConexaoSqlClient objConexao)
        {
            clsOrcamento objOrcamento = myCabecalho.Orcamento;

            string sObservacoesValidade = string.Empty;
            if (!string.IsNullOrWhiteSpace(objOrcamento.Filial_ID))
                sObservacoesValidade = clsParametro.Pegar(objConexao, cntSEBU_MEMO_VALIDADE, new clsFilial(GlobalUtil.Sessao.Sessao_Atual) { ID = objOrcamento.Filial_ID.Trim() }, "").Valor.ToString().Trim();
            if (sObservacoesValidade == string.Empty)
                sObservacoesValidade = clsParametro.Pegar(objConexao, cntSEBU_MEMO_VALIDADE, "").Valor.ToString().Trim();
            objOrcamento.Observacoes_Validade = sObservacoesValidade;
        }

        protected override void _Cliente_Trocado_Documento(string sCliente_ID)
        {
            // Any client other than the fixed ID in this test clears the potential-client link;
            // only that ID keeps it.
            if (sCliente_ID.Trim() != "01000000")
                myCabecalho.Orcamento.Cliente_Potencial_ID = string.Empty;
        }

        /// <summary>
        /// The quote permission is tested first, so a client type that forbids both quote and order
        /// reports only the quote message. An empty string means no warning.
        /// </summary>
        protected override string _Aviso_Tipo_Cliente(DataRow dr)
        {
            string sTipo = dr["cuty_desc"].ToString().Trim().ToUpper();
            if (!Convert.ToBoolean(dr["cuty_orcamento"]))
                return "O cliente está na posição " + sTipo + ", que não permite usá-lo em orçamento.";
            if (!Convert.ToBoolean(dr["cuty_pedido"]))
                return "O cliente está na posição " + sTipo + ", que não permite transformar o orçamento em pedido.";
            return string.Empty;
        }

        protected override void _Copiar_Entrega(ConexaoSqlClient objConexao)
        {
            // Clearing first forces a reload, because _Completar_Entrega fills nothing while any
            // address field is set.
            _Limpar_Entrega();
            _Completar_Entrega(objConexao, myCabecalho.Orcamento);
        }

        /// <summary>
        /// Returns up to 50 distinct trimmed environment names from this client's earlier quote
        /// items. The most frequent come first, counted by distinct quotes, with ties broken by the
        /// latest quote date. Single quotes in the client ID are doubled inside the literal, and no
        /// client gives an empty list without a query.
        /// </summary>
        protected override List<string> _Ambientes_Cliente_Venda(ConexaoSqlClient objConexao)
        {
            string sCliente = myCabecalho.Orcamento.Cliente_ID;
            if (string.IsNullOrWhiteSpace(sCliente)) return new List<string>();

            string sSQL = "SELECT TOP 50 LTRIM(RTRIM(i.sebi_ambiente)) AS ambiente FROM Sell_Order_Budget_Iten i JOIN Sell_Order_Budget b ON b.sebu_pkey = i.sebi_sebu_fkey WHERE b.sebu_cust_fkey = '" + sCliente.Trim().Replace("'", "''") + "' AND LTRIM(RTRIM(ISNULL(i.sebi_ambiente, ''))) <> '' GROUP BY LTRIM(RTRIM(i.sebi_ambiente)) ORDER BY COUNT(DISTINCT b.sebu_pkey) DESC, MAX(b.sebu_regi_date) DESC";
            return objConexao.Carregar_DataSet(sSQL).Tables[0].Rows.Cast<DataRow>().Select(r => r["ambiente"].ToString()).ToList();
        }

        #region Troca de cliente com parâmetro de reprecificação

        private void _Limpar_Edicao_Cabecalho()
        {
            _Limpar_Troca_Cliente();
            _Limpar_Moeda();
        }

        #endregion

        protected override string Condicao_Pagamento_ID_Venda
        {
            // A null condition ID reaches the base class as empty text.
            get { return myCabecalho.Orcamento.Condicao_Pagamento_ID ?? string.Empty; }
        }

        protected override void _Definir_Condicao_Pagamento_Venda(string sCondicao_ID)
        {
            clsOrcamento objOrcamento = myCabecalho.Orcamento;
            // A blank ID clears the condition. Otherwise a record carrying only the trimmed ID is
            // assigned, without loading it.
            objOrcamento.Condicao_Pagamento = string.IsNullOrWhiteSpace(sCondicao_ID)
                ? null
                : new clsCondicao_Pagamento(GlobalUtil.Sessao.Sessao_Atual) { ID = sCondicao_ID.Trim() };
        }

        protected override string Nome_Personalizada_Venda
        {
            get { return myCabecalho.Orcamento.Condicao_Pagamento_Personalizada ?? string.Empty; }
            set { myCabecalho.Orcamento.Condicao_Pagamento_Personalizada = value ?? string.Empty; }
        }

        /// <summary>
        /// Each row's closures capture the live installment d. Removing a row or changing its type
        /// from the edit view therefore changes the real installment list.
        /// </summary>
        protected override List<Duplicata_Edicao> _Duplicatas_Edicao()
        {
            return myDuplicatas.Duplicatas.Select(d => new Duplicata_Edicao
            {
                Ordem = d.Item.Ordem,
                Dias = d.Item.Dias,
                Tipo_Dias = d.Item.Tipo_Dias,
                Data_Prevista = d.Item.Data_Prevista,
                Valor_Previsto = d.Item.Valor_Previsto,
                Percentual = d.Item.Percentual,
                Tipo_Pagamento_ID = d.Item.Tipo_Pagamento_ID ?? string.Empty,
                Tipo_Pagamento_Nome = d.GridCol_Acpa_Nome ?? string.Empty,
                Cliente_Devedor_ID = d.Item.Cliente_Devedor_ID ?? string.Empty,
                Remover = () => myDuplicatas.Remover(d),
                Definir_Tipo_Pagamento = sTipo =>
                {
                    // A blank type clears the payment type, and the installment's type name is
                    // then cleared through Limpar_Nome_Tipo_Pagamento.
                    d.Item.Tipo_Pagamento = string.IsNullOrWhiteSpace(sTipo) ? null : new clsTipo_Pagamento { ID = sTipo };
                    d.Limpar_Nome_Tipo_Pagamento();
                }
            }).ToList();
        }

        /// <summary>
        /// Copies order, days, percentage, value and day type, with a zero surcharge. Unlike
        /// _Substituir_Parcelas, no predicted date, payment type or debtor is carried over.
        /// </summary>
        protected override void _Adicionar_Duplicata_Venda(Parcela_Documento parcela)
        {
            myDuplicatas.Adicionar(new clsOrcamento_Duplicata(GlobalUtil.Sessao.Sessao_Atual)
            {
                Ordem = parcela.Ordem,
                Dias = parcela.Dias,
                Percentual = parcela.Percentual,
                Valor_Previsto = parcela.Valor_Previsto,
                Tipo_Dias = parcela.Tipo_Dias,
                Acrescimo_Percentual = 0
            });
        }

        protected override void _Marcar_Alterado()
        {
            myAlterado = true;
        }
        #endregion[Operações de Venda]

        #region[ Operações de Venda - colunas da grade ]

        // No orçamento o prazo de entrega fica na linha do item.
        protected override string Sigla_Parametros_Grade
        {
            get { return "SEBU"; }
        }

        /// <summary>
        /// Blank or DBNull means zero days; any other text must parse as a decimal in the current
        /// culture. The range is checked before truncation, so 10.9 stores 10, while 32000.5 and
        /// -0.5 are both refused.
        /// </summary>
        protected override Exception _Definir_Entrega_Grade(Orcamento_Item rascunho, object valor)
        {
            string sTexto = valor == null || valor == DBNull.Value ? string.Empty : valor.ToString().Trim();
            decimal dDias;
            if (sTexto == string.Empty)
                dDias = 0;
            else if (!decimal.TryParse(sTexto, out dDias))
                return new MensagemInformativa_Exception("O prazo de entrega informado não é um número de dias válido.");

            if (dDias < 0 || dDias > 32000)
                return new MensagemInformativa_Exception("O prazo de entrega deve ficar entre 0 e 32.000 dias.");

            rascunho.Item.Prazo_Entrega_Dias = (int)decimal.Truncate(dDias);
            return null;
        }

        /// <summary>
        /// Builds a detached draft: the callback fills a new item record and a fresh wrapper loads
        /// it. Nothing is added to the item list until _Incluir_Rascunho_Venda runs.
        /// </summary>
        protected override Orcamento_Item _Novo_Rascunho_Venda(Action<IVenda_Item> preencher)
        {
            clsOrcamento_Item objItem = new clsOrcamento_Item(GlobalUtil.Sessao.Sessao_Atual);
            preencher(objItem);
            Orcamento_Item rascunho = new Orcamento_Item(GlobalUtil.Sessao.Sessao_Atual);
            rascunho.Carregar(objItem);
            return rascunho;
        }

        /// <summary>
        /// Adds the draft's record rather than the draft, so the list holds the wrapper that
        /// Adicionar returns.
        /// </summary>
        protected override Orcamento_Item _Incluir_Rascunho_Venda(Orcamento_Item rascunho)
        {
            return myItens.Adicionar(rascunho.Item);
        }

        protected override Exception _Excluir_Item_Venda(Orcamento_Item item)
        {
            return myItens.Excluir(item);
        }

        protected override List<Orcamento_Item> Lista_Itens_Venda
        {
            get { return myItens.Itens; }
        }

        protected override void _Ordenar_Itens_Venda()
        {
            myItens.Ordenar();
        }

        protected override void _Notificar_Itens_Venda()
        {
            myItens.NotifyPropertyChanged("Itens");
        }

        protected override bool _Item_Novo_Venda(Orcamento_Item item)
        {
            return item.Situacao == Orcamento_Item.eSituacao.Novo;
        }

        protected override bool _Quantidade_Alterada_Venda(Orcamento_Item item)
        {
            return item.Quantidade_Alterada();
        }

        protected override bool _Quantidade_Pai_Alterada_Venda(Orcamento_Item item)
        {
            return item.Quantidade_Pai_Alterada();
        }

        protected override bool _Preco_Lista_Alterado_Venda(Orcamento_Item item)
        {
            return item.Preco_Lista_Alterado();
        }

        protected override void _Herdar_Referencia_Preco_Venda(Orcamento_Item item, Orcamento_Item rascunho)
        {
            item.Herdar_Referencia_Preco(rascunho);
        }

        protected override void _Fixar_Referencia_Preco_Venda(Orcamento_Item item)
        {
            item.Fixar_Referencia_Preco();
        }

        /// <summary>
        /// A non-empty reason means the item is already stored and part of its quantity has been
        /// converted. New items never report one.
        /// </summary>
        protected override string _Quantidade_Atendida_Venda(Orcamento_Item item)
        {
            return item.Situacao != Orcamento_Item.eSituacao.Novo && item.Item.Quantidade_Convertida != 0
                ? "já tem quantidade transformada em pedido"
                : string.Empty;
        }

        protected override void _Desmarcar_Alterado()
        {
            myAlterado = false;
        }

        /// <summary>
        /// Only the delivery days are quote-specific. When either side is not a quote item, nothing
        /// is copied.
        /// </summary>
        protected override void _Copiar_Campos_Documento(IVenda_Item origem, IVenda_Item destino)
        {
            if (origem is clsOrcamento_Item o && destino is clsOrcamento_Item d)
                d.Prazo_Entrega_Dias = o.Prazo_Entrega_Dias;
        }

        /// <summary>
        /// Adds no problems or alerts; its only effect is the default delivery date for a new
        /// draft.
        /// </summary>
        protected override void _Conferir_Item_Documento(ConexaoSqlClient objConexao, DataRow drProduto, Orcamento_Item item, Orcamento_Item rascunho, List<string> problemas, List<string> alertas)
        {
            // Na inclusão, sem data de entrega, assume a data do servidor.
            if (item == null && rascunho.Item.Data_Entrega == DateTime.MinValue)
                rascunho.Item.Data_Entrega = objConexao.Pegar_Data_Servidor();
        }

        /// <summary>
        /// The spreadsheet column is required and uses the same 0 to 32000 day range that
        /// _Definir_Entrega_Grade and _Definir_Entrega_Importacao enforce.
        /// </summary>
        protected override Edicao_Planilha_Coluna _Coluna_Entrega_Planilha()
        {
            int iPrazoMaximo = 32000;
            return new Edicao_Planilha_Coluna("Entrega_Dias", "Entrega (Dias)", eEdicao_Planilha_Tipo.Inteiro, true)
            {
                Obrigatorio = true,
                Minimo = 0,
                Maximo = iPrazoMaximo
            };
        }

        // Ponte entre a interface comum (que só conhece IVenda_Cabecalho) e o cabeçalho tipado do orçamento.
        protected override void _Alterar_Cabecalho_Venda(Action<IVenda_Cabecalho> alteracao)
        {
            // Routing through Alterar_Cabecalho gives base-class edits the same change detection
            // as direct edits.
            Alterar_Cabecalho(orc => alteracao(orc));
        }

        protected override void _Definir_Transportadora_Venda(string sTransportadora_ID)
        {
            clsOrcamento objOrcamento = myCabecalho.Orcamento;
            // Same pattern as the payment condition: a blank ID clears the carrier, otherwise an
            // unloaded record with the trimmed ID is assigned.
            objOrcamento.Transportadora = string.IsNullOrWhiteSpace(sTransportadora_ID)
                ? null
                : new clsTransportadora(GlobalUtil.Sessao.Sessao_Atual) { ID = sTransportadora_ID.Trim() };
        }

        protected override void _Definir_Tipo_Frete_Venda(clsSPED_Tipo_Frete frete)
        {
            myCabecalho.Orcamento.SPED_Tipo_Frete = frete;
        }
        #endregion[Operações de Venda - colunas da grade]

        #region[ Dalsalin: grade de opções ]

        /// <summary>
        /// Compares the logged company's customization ID, trimmed and without case, with the
        /// constant. A missing company counts as no match.
        /// </summary>
        public static bool Especifico_Dalsalin
        {
            get { return string.Equals((GlobalUtil.Logon.Empresa?.ID_Customizacao ?? string.Empty).Trim(), cntCUSTOMIZACAO_DALSALIN, StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>
        /// One line of the options grid. Codigo is used only to label failures and may be empty.
        /// </summary>
        public class Dalsalin_Grade_Item
        {
            public string Produto_ID { get; set; } = string.Empty;
            public string Codigo { get; set; } = string.Empty;
            public decimal Quantidade { get; set; }
            public decimal Unitario { get; set; }
        }

        /// <summary>
        /// Snapshot of the current items for the grid. Codigo is not filled here.
        /// </summary>
        public List<Dalsalin_Grade_Item> Dalsalin_Itens_Atuais()
        {
            return myItens.Itens.Select(i => new Dalsalin_Grade_Item
            {
                Produto_ID = Item_Venda(i).Produto_ID.Trim(),
                Quantidade = Item_Venda(i).Quantidade,
                Unitario = Item_Venda(i).Unitario
            }).ToList();
        }

        // Prazo da primeira linha do orçamento.
        public int Dalsalin_Prazo_Atual()
        {
            // An empty quote reports zero days.
            Orcamento_Item atual = myItens.Itens.FirstOrDefault();
            return atual == null ? 0 : atual.Item.Prazo_Entrega_Dias;
        }

        /// <summary>
        /// Lists the items whose product is not in the grid, matched trimmed and without case, as
        /// "code description".
        /// </summary>
        public List<string> Dalsalin_Itens_Fora_Grade(ICollection<string> produtos_grade)
        {
            HashSet<string> grade = new HashSet<string>(produtos_grade.Select(p => p.Trim()), StringComparer.OrdinalIgnoreCase);
            return myItens.Itens.Where(i => !grade.Contains(Item_Venda(i).Produto_ID.Trim()))
                .Select(i => i.Item.Produto_Codigo.Trim() + " " + i.Item.Descricao_Produto.Trim()).ToList();
        }

        /// <summary>
        /// Replaces items with the grid choices. A refusal check runs before any change. Items are
        /// then removed, and each chosen product with a positive quantity is built, given the
        /// chosen unit value and included. A failure on one product becomes an alert and the loop
        /// goes on, while a removal failure returns at once and leaves the earlier removals in
        /// effect.
        /// </summary>
        public Exception Dalsalin_Aplicar_Grade(List<Dalsalin_Grade_Item> escolhidos, ICollection<string> produtos_grade, int iPrazo_Entrega_Dias, bool bRemover_Fora_Grade, out int iIncluidos, out List<clsRestricoes_Item> restricoes, out List<string> alertas, ConexaoSqlClient objConexao = null)
        {
            iIncluidos = 0;
            restricoes = new List<clsRestricoes_Item>();
            alertas = new List<string>();
            bool bAbriuConexao = false;

            try
            {
                HashSet<string> grade = new HashSet<string>(produtos_grade.Select(p => p.Trim()), StringComparer.OrdinalIgnoreCase);

                // With bRemover_Fora_Grade set, every current item is removed; otherwise only
                // items whose product is in the grid are removed, so the new choices replace them.
                // Example: items A and B with grid {B, C} remove only B unless the flag is set.
                List<Orcamento_Item> paraRemover = myItens.Itens.Where(i => bRemover_Fora_Grade || grade.Contains(Item_Venda(i).Produto_ID.Trim())).ToList();
                // Refused before anything changes when any removable item is stored and has a
                // converted quantity.
                if (paraRemover.Any(i => i.Item.ID != int.MinValue && i.Item.Quantidade_Convertida > 0))
                    return new MensagemInformativa_Exception("Este orçamento tem item que já virou pedido de venda, e a grade substitui os itens. Para usar a grade, use um orçamento novo ou o Duplicar.");

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriuConexao = true;
                }

                foreach (Orcamento_Item item in paraRemover)
                {
                    // Skips an item that is no longer in the list when its turn comes.
                    if (!myItens.Itens.Contains(item)) continue;
                    Exception erro = Remover_Item(item);
                    if (erro != null) return erro;
                }

                foreach (Dalsalin_Grade_Item escolha in escolhidos.Where(e => e.Quantidade > 0))
                {
                    Exception erro = Novo_Item(escolha.Produto_ID, null, out Orcamento_Item rascunho, objConexao);
                    if (erro == null)
                    {
                        rascunho.Item.Quantidade = escolha.Quantidade;
                        rascunho.Item.Quantidade_Total = escolha.Quantidade;
                        rascunho.Item.Prazo_Entrega_Dias = iPrazo_Entrega_Dias;

                        // The chosen unit value goes through Definir_Desconto_Item in unit mode
                        // instead of being written into the item directly.
                        erro = Definir_Desconto_Item(rascunho, eEntrada_Desconto.Unitario, escolha.Unitario, objConexao);
                    }
                    if (erro == null)
                    {
                        erro = Incluir_Item(rascunho, out Orcamento_Item _, out List<clsRestricoes_Item> restricoesItem, out List<string> alertasItem, objConexao);
                        if (erro == null)
                        {
                            iIncluidos++;
                            restricoes.AddRange(restricoesItem);
                            alertas.AddRange(alertasItem);
                        }
                    }

                    // Labelled by Codigo when one is given, otherwise by the product ID.
                    if (erro != null)
                        alertas.Add("Produto " + (string.IsNullOrWhiteSpace(escolha.Codigo) ? escolha.Produto_ID : escolha.Codigo) + " não entrou: " + erro.Message);
                }

                return null;
            }
            catch (Exception E)
            {
                return E;
            }
            finally
            {
                if (bAbriuConexao && (objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)) objConexao.Fechar();
            }
        }
        #endregion[Dalsalin]

        #region[ RalneRel: itens do remarketing ]

        // Substitui todos os itens do orçamento pelos itens da importação identificada pela tag, e limpa a importação no fim.
        public Exception RalneRel_Importar(Guid tag, out int iImportados, out List<clsRestricoes_Item> restricoes, out List<string> alertas, ConexaoSqlClient objConexao = null)
        {
            iImportados = 0;
            restricoes = new List<clsRestricoes_Item>();
            alertas = new List<string>();
            bool bAbriuConexao = false;

            try
            {
                // The check covers every item, because all of them are replaced.
                if (myItens.Itens.Any(i => i.Item.ID != int.MinValue && i.Item.Quantidade_Convertida > 0))
                    return new MensagemInformativa_Exception("Este orçamento tem item que já virou pedido de venda, e o importador substitui todos os itens. Para importar, use um orçamento novo ou o Duplicar.");

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriuConexao = true;
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Orcamento_RalneRel_Importacao_Itens");
                sp.Adicionar_Parametro("@iflx_tag", System.Data.SqlDbType.UniqueIdentifier, tag, false);
                objConexao.Carregar_Stored_Procedure(sp);
                DataTable dt = sp.Retorno_DataSet.Tables[0];
                // An empty import returns before anything is removed and leaves the import rows in
                // place.
                if (dt.Rows.Count == 0) return null;

                // Iterates over a copy, because Remover_Item changes the live list.
                foreach (Orcamento_Item item in myItens.Itens.ToList())
                {
                    if (!myItens.Itens.Contains(item)) continue;
                    Exception erro = Remover_Item(item);
                    if (erro != null) return erro;
                }

                foreach (DataRow dr in dt.Rows)
                {
                    string sProduto = dr["iflx_sebi_prod_fkey"].ToString().Trim();
                    // A non-numeric price list becomes null and reaches Novo_Item as no list.
                    int? iLista = int.TryParse(dr["iflx_sebi_pric_list"].ToString().Trim(), out int iValor) ? (int?)iValor : null;

                    Exception erro = Novo_Item(sProduto, iLista, out Orcamento_Item rascunho, objConexao);
                    if (erro == null)
                    {
                        rascunho.Item.Quantidade = Convert.ToDecimal(dr["iflx_sebi_qty"]);
                        rascunho.Item.Quantidade_Total = rascunho.Item.Quantidade;
                        rascunho.Item.Prazo_Entrega_Dias = Convert.ToInt32(dr["iflx_sebi_deli_days"]);
                        rascunho.Item.Pedido_Cliente = dr["iflx_sebi_cust_invo"].ToString().Trim();
                        rascunho.Item.Campo_Livre_Numerico_01 = Convert.ToDecimal(dr["iflx_sebi_joke_numeric_01"]);
                        rascunho.Item.Campo_Livre_Numerico_02 = Convert.ToDecimal(dr["iflx_sebi_joke_numeric_02"]);
                        // Cost and markup travel in the two free numeric fields and are read back
                        // by the formation step below.
                        erro = _RalneRel_Formar_Importado(objConexao, rascunho);
                    }
                    if (erro == null)
                    {
                        erro = Incluir_Item(rascunho, out Orcamento_Item _, out List<clsRestricoes_Item> restricoesItem, out List<string> alertasItem, objConexao);
                        if (erro == null)
                        {
                            iImportados++;
                            restricoes.AddRange(restricoesItem);
                            alertas.AddRange(alertasItem);
                        }
                    }

                    if (erro != null)
                        alertas.Add("Produto " + sProduto + " não entrou: " + erro.Message);
                }

                // After all rows are processed, the import is cleared through the same procedure
                // with @limpar set, even when some products did not enter.
                Stored_Procedure spLimpar = new Stored_Procedure("sp_Negocios_Orcamento_RalneRel_Importacao_Itens");
                spLimpar.Adicionar_Parametro("@iflx_tag", System.Data.SqlDbType.UniqueIdentifier, tag, false);
                spLimpar.Adicionar_Parametro("@limpar", System.Data.SqlDbType.Bit, true, false);
                objConexao.Executar_Stored_Procedure(spLimpar);

                return null;
            }
            catch (Exception E)
            {
                return E;
            }
            finally
            {
                if (bAbriuConexao && (objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Builds the price formation for an imported draft in order: product data, then taxes into
        /// the formation, then the calculation, and finally applies the result to the draft. Cost
        /// comes from free numeric field 01 and markup from field 02, as the import loop set them.
        /// </summary>
        private Exception _RalneRel_Formar_Importado(ConexaoSqlClient objConexao, Orcamento_Item rascunho)
        {
            Exception erro = _RalneRel_Dados(objConexao, rascunho.Item.Produto_ID, out DataRow drProduto);
            if (erro != null) return erro;

            Venda_RalneRel_Formacao_Preco objFormacao = new Venda_RalneRel_Formacao_Preco()
            {
                Produto_ID = rascunho.Item.Produto_ID,
                Servico = false,
                Custo = rascunho.Item.Campo_Livre_Numerico_01,
                Markup = rascunho.Item.Campo_Livre_Numerico_02
            };

            erro = _RalneRel_Impostos(objConexao, rascunho, objFormacao, drProduto);
            if (erro != null) return erro;

            RalneRel_Calcular(objFormacao);
            return RalneRel_Aplicar_Formacao(rascunho, objFormacao, objConexao);
        }
        #endregion[RalneRel: itens do remarketing]

        #region[ Histórico dos itens (grade do vendedor) ]

        /// <summary>
        /// An unsaved quote returns an empty history without opening a connection. Each row maps to
        /// one entry, with DBNull dates as MinValue, and the dataset is disposed once copied.
        /// </summary>
        public Exception Grade_Historico(out List<Venda_Grade_Historico> historico, ConexaoSqlClient objConexao = null)
        {
            historico = new List<Venda_Grade_Historico>();
            bool bAbriuConexao = false;

            try
            {
                if (myCabecalho.Orcamento.ID == int.MinValue)
                    return null;

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriuConexao = true;
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Orcamento_Historico_Grade");
                sp.Adicionar_Parametro("@sebu_id", System.Data.SqlDbType.Int, myCabecalho.Orcamento.ID, false);
                objConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);

                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    historico.Add(new Venda_Grade_Historico()
                    {
                        ID = dr["sbpo_pkey"].ToString(),
                        Data = dr["data"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["data"]),
                        Posicao = dr["posicao"].ToString(),
                        Aprovacao = Convert.ToBoolean(dr["aprovacao"]),
                        Proxima_Acao = dr["proxima_acao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["proxima_acao"]),
                        Usuario = dr["usuario"].ToString(),
                        Observacoes = dr["observacoes"].ToString(),
                        Email = dr["email"].ToString(),
                        Telefone = dr["telefone"].ToString(),
                        Concorrente = dr["concorrente"].ToString(),
                        Motivo_Perda = dr["motivo_perda"].ToString()
                    });
                }
                sp.Retorno_DataSet.Dispose();

                return null;
            }
            catch (Exception E)
            {
                return E;
            }
            finally
            {
                if (bAbriuConexao && (objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)) objConexao.Fechar();
            }
        }
        #endregion[Histórico grade]

        #region[ Hooks - grade e colunas ]

        /// <summary>
        /// Rows are keyed by item ID; when the procedure repeats an ID, the later row replaces the
        /// earlier one.
        /// </summary>
        protected override Dictionary<int, DataRow> _Apoio_Grade_Itens(ConexaoSqlClient objConexao)
        {
            Dictionary<int, DataRow> dic = new Dictionary<int, DataRow>();

            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Orcamento_Itens_Grade_Apoio");
            sp.Adicionar_Parametro("@sebu_id", System.Data.SqlDbType.Int, myCabecalho.Orcamento.ID, false);
            objConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);

            foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                dic[Convert.ToInt32(dr["sebi_id"])] = dr;

            return dic;
        }

        protected override void _Preencher_Linha_Grade(Venda_Grade_Item linha, Orcamento_Item item)
        {
            clsOrcamento_Item objItem = item.Item;
            linha.Quantidade_Convertida = objItem.Quantidade_Convertida;
            linha.Entrega_Dias = objItem.Prazo_Entrega_Dias;
            // The unset OS ID sentinel shows as empty text.
            linha.OS = objItem.OS_ID != int.MinValue ? objItem.OS_ID.ToString() : string.Empty;
        }

        /// <summary>
        /// A missing date leaves the item alone. Days are counted between calendar dates and
        /// clamped to 0 to 32000: a date 10 days after today gives 10, and a past date gives 0. The
        /// delivery date is stored without its time.
        /// </summary>
        protected override void _Definir_Entrega_Importacao(Orcamento_Item rascunho, DateTime? dEntrega, DateTime dHoje)
        {
            if (!dEntrega.HasValue) return;

            int iDias = (int)(dEntrega.Value.Date - dHoje.Date).TotalDays;
            rascunho.Item.Prazo_Entrega_Dias = Math.Max(0, Math.Min(32000, iDias));
            rascunho.Item.Data_Entrega = dEntrega.Value.Date;
        }

        #endregion[Hooks grade]

        #region[ Importação de OS ]

        /// <summary>
        /// Display row for a service order offered for import. Orcamentos_Anteriores is text as the
        /// procedure returns it.
        /// </summary>
        public class OS_Disponivel
        {
            public int ID { get; set; }
            public string Numero { get; set; } = string.Empty;
            public DateTime Data { get; set; } = DateTime.MinValue;
            public string Filial { get; set; } = string.Empty;
            public string Status { get; set; } = string.Empty;
            public string Produto { get; set; } = string.Empty;
            public decimal Quantidade { get; set; }
            public int Itens { get; set; }
            public string Orcamentos_Anteriores { get; set; } = string.Empty;
        }

        /// <summary>
        /// Needs the quote's client, and lists that client's service orders as the procedure
        /// returns them.
        /// </summary>
        public Exception OS_Disponiveis(out List<OS_Disponivel> lista, ConexaoSqlClient objConexao = null)
        {
            lista = new List<OS_Disponivel>();
            bool bAbriuConexao = false;

            try
            {
                string sCliente = myCabecalho.Orcamento.Cliente_ID.Trim();
                if (sCliente == string.Empty)
                    return new MensagemInformativa_Exception("Informe o cliente do orçamento antes de importar OS.");

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriuConexao = true;
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Orcamento_OS_Cliente");
                sp.Adicionar_Parametro("@cust_pkey", System.Data.SqlDbType.VarChar, sCliente, false);
                objConexao.Carregar_Stored_Procedure(sp);

                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    // Produto becomes "code - description" when a code exists, otherwise empty.
                    // Filial shows only the code when the description is DBNull.
                    string sProduto = dr["prod_bar__code"].ToString().Trim();
                    if (sProduto != string.Empty) sProduto = sProduto + " - " + dr["prod_desc"].ToString().Trim();

                    lista.Add(new OS_Disponivel()
                    {
                        ID = Convert.ToInt32(dr["oser_id"]),
                        Numero = dr["oser_docu_numb"].ToString().Trim(),
                        Data = dr["oser_regi_date"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["oser_regi_date"]),
                        Filial = dr["site_desc"] == DBNull.Value ? dr["oser_site"].ToString().Trim() : dr["oser_site"].ToString().Trim() + " - " + dr["site_desc"].ToString().Trim(),
                        Status = dr["osst_desc"].ToString().Trim(),
                        Produto = sProduto,
                        Quantidade = Convert.ToDecimal(dr["oser_prod_qtde"]),
                        Itens = Convert.ToInt32(dr["itens"]),
                        Orcamentos_Anteriores = dr["orcamentos_anteriores"].ToString().Trim()
                    });
                }

                return null;
            }
            catch (Exception E)
            {
                return E;
            }
            finally
            {
                if (bAbriuConexao && (objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)) objConexao.Fechar();
            }
        }

        // Lê as OS, monta um item a partir de cada uma e os inclui no orçamento. Itens recusados com mensagem
        // informativa ficam de fora e viram aviso; qualquer outro erro desfaz as inclusões já feitas.
        public Exception Importar_OS(List<int> os_ids, Orcamento_Gerar_OS.eOrigem origem, out List<Orcamento_Item> itens, out List<clsRestricoes_Item> restricoes, out List<string> alertas, ConexaoSqlClient objConexao = null)
        {
            itens = new List<Orcamento_Item>();
            restricoes = new List<clsRestricoes_Item>();
            alertas = new List<string>();
            bool bAbriuConexao = false;
            // Kept so that a failed import can leave the change flag as it was before.
            bool bAlteradoOriginal = myAlterado;

            try
            {
                string sCliente = myCabecalho.Orcamento.Cliente_ID.Trim();
                if (sCliente == string.Empty)
                    return new MensagemInformativa_Exception("Informe o cliente do orçamento antes de importar OS.");

                if (os_ids == null || os_ids.Count == 0)
                    return new MensagemInformativa_Exception("Marque ao menos uma OS para importar.");

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriuConexao = true;
                }

                // Reads the marked orders into a generator of items with its own restrictions and
                // alerts.
                Exception erro = Orcamento_Gerar_OS.Preparar(os_ids, origem, out Orcamento_Gerar_OS gerador, out List<clsRestricoes_Item> restricoesLeitura, out List<string> alertasLeitura, objConexao);
                if (erro != null) return erro;

                // Orders belonging to another client add a blocking restriction. A blank generator
                // client is not compared.
                if (gerador.Cliente_ID != string.Empty && !string.Equals(gerador.Cliente_ID, sCliente, StringComparison.OrdinalIgnoreCase))
                    restricoesLeitura.Add(new clsRestricoes_Item() { Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido, Descricao = "As OS marcadas são de outro cliente." });

                // Only Nao_Permitido restrictions block, and they are listed one per line.
                List<clsRestricoes_Item> impeditivas = restricoesLeitura.Where(c => c.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido).ToList();
                if (impeditivas.Count > 0)
                    return new MensagemInformativa_Exception("Não é possível importar as OS marcadas:" + Environment.NewLine + string.Join(Environment.NewLine, impeditivas.Select(r => "- " + r.Descricao)));

                // Only read alerts that start with "A OS " are passed on.
                alertas.AddRange(alertasLeitura.Where(a => a.StartsWith("A OS ")));
                List<string> ignorados = new List<string>();
                foreach (Orcamento_Gerar_OS.Item_Gerado gerado in gerador.Itens)
                {
                    erro = Novo_Item(gerado.Produto_ID, null, out Orcamento_Item rascunho, objConexao);

                    if (erro == null)
                    {
                        rascunho.Item.Quantidade = gerado.Quantidade;
                        rascunho.Item.Quantidade_Total = gerado.Quantidade;

                        // The service-order unit price is applied only for the item origin and
                        // only when it is positive. Otherwise the draft keeps the price that
                        // Novo_Item gave it.
                        if (origem == Orcamento_Gerar_OS.eOrigem.Itens_OS && gerado.Unitario > 0)
                            erro = Definir_Desconto_Item(rascunho, eEntrada_Desconto.Unitario, gerado.Unitario, objConexao);
                    }
                    if (erro == null)
                    {
                        rascunho.Item.OS_ID = gerado.OS_ID;
                        rascunho.Item.Observacoes = gerado.Observacoes;
                        erro = Incluir_Item(rascunho, out Orcamento_Item novo, out List<clsRestricoes_Item> restricoesItem, out List<string> alertasItem, objConexao);
                        if (erro == null)
                        {
                            itens.Add(novo);
                            restricoes.AddRange(restricoesItem);
                            alertas.AddRange(alertasItem);
                        }
                    }

                    // An informational refusal skips that item and records a one-line reason. Any
                    // other error undoes every item included so far and restores the change flag.
                    if (erro is MensagemInformativa_Exception)
                    {
                        ignorados.Add("OS " + gerado.OS_Numero + ", item " + gerado.Produto_Codigo + ": " + erro.Message.Replace(Environment.NewLine, " "));
                        continue;
                    }
                    if (erro != null)
                    {
                        _Desfazer_Inclusoes(itens);
                        myAlterado = bAlteradoOriginal;
                        return erro;
                    }
                }

                // Example: three items with one informational refusal include two and add a single
                // alert listing the refused one. If all three are refused, that list becomes the
                // returned error.
                if (itens.Count == 0 && ignorados.Count > 0)
                    return new MensagemInformativa_Exception("Nenhum item das OS marcadas pôde entrar:" + Environment.NewLine + string.Join(Environment.NewLine, ignorados.Select(r => "- " + r)));
                if (ignorados.Count > 0)
                    alertas.Add("Ficaram fora do orçamento:" + Environment.NewLine + string.Join(Environment.NewLine, ignorados.Select(r => "- " + r)));

                return null;
            }
            catch (Exception E)
            {
                _Desfazer_Inclusoes(itens);
                myAlterado = bAlteradoOriginal;
                return E;
            }
            finally
            {
                if (bAbriuConexao && (objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)) objConexao.Fechar();
            }
        }
        #endregion[Importação de OS]

        #region[ Camada com o banco ]

        protected override string Interceptacao_Parametro_Item
        {
            get { return cntERP_SP_INTERCEPTACAO_ITEM; }
        }

        /// <summary>
        /// Table and column prefixes that the base class uses for the interception rows of quotes
        /// and quote items.
        /// </summary>
        protected override string Interceptacao_Tabela
        {
            get { return "Interceptacao_Fluxo_Sell_Order_Budget"; }
        }

        protected override string Interceptacao_Prefixo
        {
            get { return "sebu"; }
        }

        protected override string Interceptacao_Prefixo_Item
        {
            get { return "sebi"; }
        }

        /// <summary>
        /// Only new or edited items go to the item interceptor.
        /// </summary>
        protected override bool Item_Para_Interceptar(Orcamento_Item item)
        {
            return item.Situacao == Orcamento_Item.eSituacao.Novo || item.Editado;
        }

        protected override void _Preencher_Entrega_Interceptacao(SQLEdit objRS, Orcamento_Item item)
        {
            objRS.Fd("iflx_sebi_deli_days", item.Item.Prazo_Entrega_Dias, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
        }

        // Completa o endereço de entrega com o padrão do cliente (ou do cliente potencial) quando nenhum campo foi preenchido.
        private void _Completar_Entrega(ConexaoSqlClient objConexao, clsOrcamento objOrcamento)
        {
            // Any filled address field keeps the address as it is. Otherwise the potential client,
            // when set, takes precedence over the client, with the other key passed as DBNull;
            // with neither, nothing is read. Only the first returned row is used.
            if (!string.IsNullOrWhiteSpace(objOrcamento.Entrega_Endereco_Logradouro) || !string.IsNullOrWhiteSpace(objOrcamento.Entrega_Endereco_Numero) ||
                !string.IsNullOrWhiteSpace(objOrcamento.Entrega_Endereco_Compplemento) || !string.IsNullOrWhiteSpace(objOrcamento.Entrega_Endereco_CEP) ||
                !string.IsNullOrWhiteSpace(objOrcamento.Entrega_Endereco_Bairro) || !string.IsNullOrWhiteSpace(objOrcamento.Entrega_Endereco_Cidade) ||
                !string.IsNullOrWhiteSpace(objOrcamento.Entrega_Endereco_UF) || !string.IsNullOrWhiteSpace(objOrcamento.Entrega_Endereco_Pais))
                return;

            Stored_Procedure spEntrega = new Stored_Procedure("sp_Negocios_Orcamento_Pegar_Entrega_Padrao");
            if (!string.IsNullOrWhiteSpace(objOrcamento.Cliente_Potencial_ID))
            {
                spEntrega.Adicionar_Parametro("@cust_pkey", System.Data.SqlDbType.Char, DBNull.Value, false);
                spEntrega.Adicionar_Parametro("@cupo_pkey", System.Data.SqlDbType.Char, objOrcamento.Cliente_Potencial_ID, false);
            }
            else if (!string.IsNullOrWhiteSpace(objOrcamento.Cliente_ID))
            {
                spEntrega.Adicionar_Parametro("@cust_pkey", System.Data.SqlDbType.Char, objOrcamento.Cliente_ID, false);
                spEntrega.Adicionar_Parametro("@cupo_pkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            }
            else return;

            objConexao.Carregar_Stored_Procedure(spEntrega);
            if (spEntrega.Retorno_DataSet.Tables[0].Rows.Count == 0) return;

            DataRow drEntrega = spEntrega.Retorno_DataSet.Tables[0].Rows[0];
            objOrcamento.Entrega_Endereco_CPF_CNPJ = drEntrega["Documento"].ToString().Trim();
            objOrcamento.Entrega_Endereco_Logradouro = drEntrega["Logradouro"].ToString().Trim();
            objOrcamento.Entrega_Endereco_Numero = drEntrega["Numero"].ToString().Trim();
            objOrcamento.Entrega_Endereco_Compplemento = drEntrega["Complemento"].ToString().Trim();
            objOrcamento.Entrega_Endereco_CEP = drEntrega["CEP"].ToString().Trim();
            objOrcamento.Entrega_Endereco_Bairro = drEntrega["Bairro"].ToString().Trim();
            objOrcamento.Entrega_Endereco_Cidade = drEntrega["Cidade"].ToString().Trim();
            objOrcamento.Entrega_Endereco_UF = drEntrega["UF"].ToString().Trim();
            objOrcamento.Entrega_Endereco_Pais = drEntrega["Pais"].ToString().Trim();
        }

        /// <summary>
        /// The public Validar runs this too, so validation alone changes the quote. A missing
        /// branch comes from the logged branch, new quotes get a default delivery address, items
        /// get a warehouse, the emitter seller follows seller 1, and an empty cash-flow account
        /// gets the parameter default.
        /// </summary>
        private Exception _Preparar_Gravacao(ConexaoSqlClient objConexao, bool bInclusao)
        {
            clsOrcamento objOrcamento = myCabecalho.Orcamento;
            // With no branch on the quote and none at logon, the method stops with a message
            // before any other default is set.
            if (string.IsNullOrWhiteSpace(objOrcamento.Filial_ID))
            {
                if (GlobalUtil.Logon.Filial_Atual == null)
                    return new MensagemInformativa_Exception("Informe a filial do orçamento.");
                objOrcamento.Filial = new clsFilial(GlobalUtil.Sessao.Sessao_Atual) { ID = GlobalUtil.Logon.Filial_Atual.ID };
            }
            if (bInclusao)
                _Completar_Entrega(objConexao, objOrcamento);

            _Completar_Almoxarifado(objConexao, objOrcamento);

            // When seller 1 is set, the emitter is overwritten with it, unless Especifico_AZ is on
            // and an emitter already exists.
            if (!string.IsNullOrWhiteSpace(objOrcamento.Vendedor_1_ID))
                if (!Especifico_AZ || string.IsNullOrWhiteSpace(objOrcamento.Vendedor_Emitente_ID))
                    objOrcamento.Vendedor_Emitente = new clsVendedor(GlobalUtil.Sessao.Sessao_Atual) { ID = objOrcamento.Vendedor_1_ID };

            // Conta do fluxo de caixa padrão quando o orçamento está sem conta.
            if (string.IsNullOrWhiteSpace(objOrcamento.Conta_Fluxo_Caixa_ID))
            {
                // A blank parameter leaves the account empty.
                string sContaPadrao = clsParametro.Pegar(objConexao, cntCASH_FLOW_DEFAULT, "").Valor.ToString().Trim();
                if (!string.IsNullOrWhiteSpace(sContaPadrao))
                    objOrcamento.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(GlobalUtil.Sessao.Sessao_Atual) { ID = sContaPadrao };
            }

            return null;
        }

        private void _Completar_Almoxarifado(ConexaoSqlClient objConexao, clsOrcamento objOrcamento)
        {
            // Only items with a blank warehouse are touched. If the branch cannot be loaded or has
            // no default warehouse, they stay blank.
            List<Orcamento_Item> semAlmoxarifado = myItens.Itens.Where(i => string.IsNullOrWhiteSpace(i.Item.Almoxarifado_ID)).ToList();
            if (semAlmoxarifado.Count == 0) return;

            clsFilial objFilial = new clsFilial(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = objOrcamento.Filial_ID.Trim() };
            if (!objFilial.Carregar() || string.IsNullOrWhiteSpace(objFilial.Almoxarifado_Padrao_ID)) return;

            string sAlmoxarifado = objFilial.Almoxarifado_Padrao_ID.Trim();
            foreach (Orcamento_Item itemSemAlmoxarifado in semAlmoxarifado)
                itemSemAlmoxarifado.Item.Almoxarifado_ID = sAlmoxarifado;
        }

        protected override bool Inativo_So_Alerta(ConexaoSqlClient objConexao)
        {
            // A value of exactly "1" turns inactive items into alerts instead of blocks, which
            // selects between the two messages below.
            return clsParametro.Pegar(objConexao, cntSEBU_IGNORAR_INATIVOS, "").Valor.ToString().Trim() == "1";
        }

        protected override string Mensagem_Inativo(string sItem, bool bAlerta)
        {
            return bAlerta
                ? "O item " + sItem + " está inativo. Ele foi aceito no orçamento, mas não poderá virar pedido de venda. Peça a alteração da situação cadastral para ativo ou tire o item do orçamento antes de gerar o pedido."
                : "O item " + sItem + " está inativo. Peça ao administrador a alteração da situação cadastral para ativo ou tire o item do orçamento e grave de novo.";
        }

        /// <summary>
        /// Runs inside Salvar's transaction after all parts are written. A new revision is
        /// concluded against its origin, and any other new quote gets the default open position. An
        /// update disapproves the quote only when the auto-approval parameter is exactly "0", so a
        /// blank parameter leaves approval alone.
        /// </summary>
        private void _Concluir_Gravacao(ConexaoSqlClient objConexao, bool bInclusao)
        {
            clsOrcamento objOrcamento = myCabecalho.Orcamento;
            if (bInclusao)
            {
                if (myRevisao_Origem != null)
                {
                    _Concluir_Revisao(objConexao, objOrcamento);
                    return;
                }
                _Definir_Posicao_Inicial(objConexao, objOrcamento, clsPosicao_Orcamento.Pegar_Padrao(objConexao, clsPosicao_Orcamento.eSituacao.Aberto), string.Empty);
            }
            else if (clsParametro.Pegar(objConexao, cntERP_SEBU_AUTO_APROV, "").Valor.ToString().Trim() == "0")
            {
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Orcamento_Desaprovar");
                sp.Adicionar_Parametro("@sebu_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objOrcamento.Pkey), false);
                objConexao.Executar_Stored_Procedure(sp);
            }
        }

        #region[ Posição do orçamento ]

        private void _Definir_Posicao_Inicial(ConexaoSqlClient objConexao, clsOrcamento objOrcamento, clsPosicao_Orcamento objPosicao, string sObservacoes)
        {
            // A null position, such as a missing default open position, sets nothing.
            if (objPosicao == null) return;

            clsOrcamento.Atualizar_Posicao_Orcamento(objConexao, objOrcamento.Pkey, objPosicao);

            int iDias = objPosicao.Proxima_Acao_Dias;
            // One fixed database name overrides the position's days with 3.
            if (objConexao.Pegar_Campo("SELECT DB_NAME()", null).ToString().Trim().ToUpper() == "FENVETOR_CAMBUI") iDias = 3;

            // Sem ação programada cadastrada, a posição não recebe data de próxima ação.
            if (iDias <= 0) return;

            // Example: Proxima_Acao_Dias of 5 records a history entry moving the quote to this
            // position, with the next action at server date plus 5 days and sObservacoes as its
            // note.
            clsOrcamento_Historico objHistorico = new clsOrcamento_Historico(GlobalUtil.Sessao.Sessao_Atual, objConexao)
            {
                Orcamento = objOrcamento,
                Posicao_Destino_ID = objPosicao.ID,
                Data_Proxima_Acao = objConexao.Pegar_Data_Servidor().AddDays(iDias),
                Observacoes = sObservacoes
            };
            objHistorico.Salvar();
        }
        #endregion[Posição do orçamento]

        #region[ Validação ]

        /// <summary>
        /// Runs the same preparation and validation as Salvar with no transaction and no write, so
        /// restrictions can be shown beforehand. The preparation still changes the in-memory quote.
        /// </summary>
        public Exception Validar(out List<clsRestricoes_Item> restricoes, out List<string> alertas, ConexaoSqlClient objConexao = null)
        {
            restricoes = new List<clsRestricoes_Item>();
            alertas = new List<string>();
            bool bAbriuConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriuConexao = true;
                }

                bool bInclusao = myCabecalho.Orcamento.ID == int.MinValue;
                Exception erroInicial = _Preparar_Gravacao(objConexao, bInclusao);
                if (erroInicial != null) return erroInicial;

                _Validar(objConexao, bInclusao, restricoes, alertas);

                return null;
            }
            catch (Exception E)
            {
                return E;
            }
            finally
            {
                if (bAbriuConexao && (objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Collects problems into the given lists instead of stopping at the first, except that a
        /// validation engine error is thrown. Order: pending client or branch switch, number
        /// uniqueness, stored-row checks, list price, kit, delivery document, item interception,
        /// totals and installments, inactive items, the quote engine, configurable rules, closing
        /// forecast, Especifico_AZ rules, order pendencies, and the before-save interceptor last.
        /// </summary>
        private void _Validar(ConexaoSqlClient objConexao, bool bInclusao, List<clsRestricoes_Item> restricoes, List<string> alertas)
        {
            clsOrcamento objOrcamento = myCabecalho.Orcamento;
            Pendencias_Pedido = new List<clsRestricoes_Item>();

            if (Troca_Pendente)
                _Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido, "Responda se os itens devem ser reprecificados pela troca de cliente ou de filial antes de gravar.");

            // A typed number on a new quote must not already exist in the same branch. An empty
            // number is skipped here.
            if (bInclusao && !string.IsNullOrWhiteSpace(objOrcamento.Numero))
            {
                if (Funcoes.Existe_Codigo(objConexao, new clsFilial(GlobalUtil.Sessao.Sessao_Atual) { ID = objOrcamento.Filial_ID }, objOrcamento.Numero))
                    _Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido, "O número " + objOrcamento.Numero.Trim() + " já foi utilizado em outro orçamento desta filial.");
            }

            if (!bInclusao)
            {
                DataRow drGravado = _Carregar_Gravado(objConexao, objOrcamento.Pkey);
                string sImpedimento = _Impedimento_Gravacao(drGravado);
                if (sImpedimento != string.Empty)
                    _Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido, sImpedimento);

                if (drGravado != null)
                {
                    // A client change on a stored quote, and edits to a printed quote under the
                    // forcing parameter, become Autorizado restrictions tagged with a directive
                    // name instead of Nao_Permitido ones.
                    if (drGravado["sebu_cust_fkey"].ToString().Trim() != objOrcamento.Cliente_ID.Trim())
                        _Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado, "Alteração de cliente requer autorização.", "DRTV_ORC_ALTERAR_CLIENTE");

                    if (Convert.ToBoolean(drGravado["sebu_impresso"]) && clsParametro.Pegar(objConexao, cntSEBU_FORCE_REVISION_ON_PRINT, "").Valor.ToString().Trim() == "1")
                        _Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado, "As diretivas de segurança atuais impedem que um orçamento já impresso seja alterado. Para efetuar alterações, gere uma nova revisão.", "DRTV_ORC_ALTERAR_IMPRESSO");
                }
            }

            _Conferir_Preco_Lista_Editado(objConexao, restricoes);
            _Conferir_Quantidade_Kit(restricoes);
            _Conferir_Documento_Entrega(restricoes);

            _Interceptar_Itens_Editados(objConexao, restricoes, alertas);
            // Totals are calculated and applied before installments, which are built from that
            // calculation.
            Venda_Calculo objCalculo = _Calcular_E_Aplicar(objConexao, restricoes, alertas);
            _Aplicar_Parcelas(objConexao, objCalculo, restricoes, alertas);
            _Conferir_Inativos(objConexao, restricoes, alertas);
            // Thrown rather than collected, so Validar and Salvar return it as their error.
            Exception erroMotor = _Montar_Motor(objConexao, Orcamento_Pedido_Validacoes.eTipoDoc.Orcamento, bInclusao).Validar(ref restricoes, ref alertas, objConexao);
            if (erroMotor != null) throw erroMotor;
            // The origin's key is passed only while a revision is pending; otherwise null is
            // passed.
            _Conferir_Regras_Configuraveis(objConexao, true, restricoes, alertas, myRevisao_Origem?.Pkey);
            _Conferir_Previsao_Fechamento(objConexao, objOrcamento, restricoes);
            _AZ_Validar(true, string.Empty, restricoes);

            _Conferir_Pendencias_Pedido(objConexao, objOrcamento, restricoes);
            _Interceptar(objConexao, cntERP_SP_INTERCEPTACAO_ANTES, restricoes, alertas, false);
        }

        // Obrigatoriedade da previsão de fechamento, pelo parâmetro ERP_VENDAS_ORC_PREVISAO_OBRG.
        private void _Conferir_Previsao_Fechamento(ConexaoSqlClient objConexao, clsOrcamento objOrcamento, List<clsRestricoes_Item> restricoes)
        {
            if (!_Parametro_Ativo(objConexao, cntERP_VENDAS_ORC_PREVISAO_OBRG)) return;

            // Each missing field adds its own blocking restriction.
            if (string.IsNullOrWhiteSpace(objOrcamento.CRM_Previsao_Fechamento_Prazo_ID))
                _Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido, "O campo Previsão de Fechamento é obrigatório.");
            if (string.IsNullOrWhiteSpace(objOrcamento.CRM_Previsao_Fechamento_Probabilidade_ID))
                _Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido, "O campo Probabilidade de Fechamento é obrigatório.");
        }

        // Pendências do pedido que deriva do documento validado, sem as que já constam nas restrições do orçamento.
        private void _Conferir_Pendencias_Pedido(ConexaoSqlClient objConexao, clsOrcamento objOrcamento, List<clsRestricoes_Item> restricoes_orcamento)
        {
            Orcamento_Pedido_Validacoes motor = _Montar_Motor(objConexao, Orcamento_Pedido_Validacoes.eTipoDoc.Pedido, true);
            List<clsRestricoes_Item> restricoesPedido = new List<clsRestricoes_Item>();
            List<string> alertasPedido = new List<string>();

            Exception erro = motor.Validar(ref restricoesPedido, ref alertasPedido, objConexao);
            if (erro != null) throw erro;

            // Matched by exact description text. Example: an order restriction with the same text
            // as a quote restriction is dropped, leaving only the order-side issues.
            Pendencias_Pedido = restricoesPedido.Where(p => !restricoes_orcamento.Any(o => o.Descricao == p.Descricao)).ToList();
        }
        #endregion[Validação]
        #endregion[Camada com o banco]

        #region[ Hooks das classes base ]

        /// <summary>
        /// For the order-type engine on one fixed database name, the header discount is zeroed.
        /// Quote validation is not affected.
        /// </summary>
        private protected override void _Ajustar_Motor(ConexaoSqlClient objConexao, Orcamento_Pedido_Validacoes motor)
        {
            if (motor.Tipo_Documento == Orcamento_Pedido_Validacoes.eTipoDoc.Pedido && objConexao.Pegar_Campo("SELECT DB_NAME()", null).ToString().Trim().ToUpper() == "FENVETOR_CAMBUI")
                motor.Desconto_Cabecalho = 0;
        }

        /// <summary>
        /// Reads stored values for comparison. The first table's sebu_disc_valo becomes the stored
        /// header discount. The second table's rows become stored items, with the net unit price
        /// from Venda_Preco_Liquido.Liquido. No row in the first table leaves the engine untouched.
        /// </summary>
        private protected override void _Carregar_Desconto_Gravado(ConexaoSqlClient objConexao, Orcamento_Pedido_Validacoes motor)
        {
            int iSebu_ID = myCabecalho.Orcamento.ID;

            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Orcamento_Desconto_Gravado");
            sp.Adicionar_Parametro("@sebu_id", System.Data.SqlDbType.Int, iSebu_ID, false);
            objConexao.Carregar_Stored_Procedure(sp);
            System.Data.DataSet ds = sp.Retorno_DataSet;
            if (ds.Tables[0].Rows.Count == 0) return;

            motor.Desconto_Cabecalho_Gravado = Convert.ToDecimal(ds.Tables[0].Rows[0]["sebu_disc_valo"]);
            motor.Itens_Gravados = ds.Tables[1].Rows.Cast<DataRow>().Select(r => new Orcamento_Pedido_Validacoes.Item_Validacao
            {
                Quantidade = Convert.ToDecimal(r["sebi_qty"]),
                Preco_Original = Convert.ToDecimal(r["sebi_orig_pric"]),
                Unitario = Venda_Preco_Liquido.Liquido(Convert.ToDecimal(r["sebi_unit_pric"]), Convert.ToDecimal(r["sebi_fator_liquidez"]))
            }).ToList();
        }

        protected override bool Item_Preco_Alterado(Orcamento_Item item)
        {
            return item.Preco_Alterado();
        }

        #region[ Helpers comuns ]

        /// <summary>
        /// Shared builder for restrictions; the directive defaults to empty.
        /// </summary>
        private static void _Restricao(List<clsRestricoes_Item> restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo situacao, string sDescricao, string sDiretiva = "")
        {
            restricoes.Add(new clsRestricoes_Item() { Situacao = situacao, Descricao = sDescricao, Diretiva = sDiretiva });
        }
        protected override IVenda_Cabecalho Cabecalho_Venda
        {
            get { return myCabecalho.Orcamento; }
        }

        protected override IEnumerable<Orcamento_Item> Itens_Venda
        {
            get { return myItens.Itens; }
        }

        /// <summary>
        /// Base-class code reaches item fields through the wrapped record.
        /// </summary>
        protected override IVenda_Item Item_Venda(Orcamento_Item item)
        {
            return item.Item;
        }

        protected override bool Alterado_Venda
        {
            get { return myAlterado; }
        }

        protected override string Nome_Documento
        {
            get { return "orçamento"; }
        }

        protected override Venda_Formacao_Preco.eDocumento Documento_Formacao_Preco
        {
            get { return Venda_Formacao_Preco.eDocumento.Orcamento; }
        }

        /// <summary>
        /// Unlike the draft path, the filled item is added to the list at once.
        /// </summary>
        protected override Orcamento_Item _Adicionar_Item_Venda(Action<IVenda_Item> preencher)
        {
            clsOrcamento_Item novo = new clsOrcamento_Item(GlobalUtil.Sessao.Sessao_Atual);
            preencher(novo);
            return myItens.Adicionar(novo);
        }

        protected override void _Desfazer_Item_Venda(Orcamento_Item item)
        {
            // The delete result is ignored.
            myItens.Excluir(item);
        }

        protected override void _Marcar_Item_Editado(Orcamento_Item item)
        {
            item.Editado = true;
        }

        /// <summary>
        /// Hands the base class's rounding settings to _Alreraizar_Moeda_Itens before the
        /// calculation.
        /// </summary>
        protected override void _Preparar_Calculo(Venda_Arredondamento arredondamento)
        {
            _Alreraizar_Moeda_Itens(arredondamento);
        }

        /// <summary>
        /// Stored totals are used only when a row exists and itens_nao_calculados is zero;
        /// otherwise null is returned.
        /// </summary>
        protected override Venda_Totais _Totais_Gravados(ConexaoSqlClient objConexao)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Orcamento_Totais_Gravados");
            sp.Adicionar_Parametro("@sebu_id", System.Data.SqlDbType.Int, myCabecalho.Orcamento.ID, false);
            objConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            DataTable dt = sp.Retorno_DataSet.Tables[0];

            Venda_Totais totaisGravados = null;
            if (dt.Rows.Count > 0 && Convert.ToInt32(dt.Rows[0]["itens_nao_calculados"]) == 0)
                totaisGravados = _Montar_Totais_Gravados(dt.Rows[0]);
            sp.Retorno_DataSet.Dispose();

            return totaisGravados;
        }

        protected override bool Condicao_Personalizada_Informada
        {
            get { return !string.IsNullOrWhiteSpace(myCabecalho.Orcamento.Condicao_Pagamento_Personalizada); }
        }

        /// <summary>
        /// Copies installment data into plain parcels that do not refer back to the installments.
        /// </summary>
        protected override List<Parcela_Documento> _Parcelas_Atuais()
        {
            return myDuplicatas.Duplicatas.Select(d => new Parcela_Documento()
            {
                Ordem = d.Item.Ordem,
                Dias = d.Item.Dias,
                Percentual = d.Item.Percentual,
                Valor_Previsto = d.Item.Valor_Previsto,
                Data_Prevista = d.Item.Data_Prevista,
                Tipo_Dias = d.Item.Tipo_Dias,
                Tipo_Pagamento_ID = d.Item.Tipo_Pagamento_ID,
                Cliente_Devedor_ID = d.Item.Cliente_Devedor_ID
            }).ToList();
        }

        /// <summary>
        /// Removes every installment, iterating over a copy because Remover changes the list, then
        /// adds one installment per parcel. Payment type and debtor are attached only when their
        /// IDs are non-blank.
        /// </summary>
        protected override void _Substituir_Parcelas(List<Parcela_Documento> novas)
        {
            foreach (Orcamento_Duplicata existente in myDuplicatas.Duplicatas.ToList())
                myDuplicatas.Remover(existente);

            foreach (Parcela_Documento parcela in novas)
            {
                clsOrcamento_Duplicata d = new clsOrcamento_Duplicata(GlobalUtil.Sessao.Sessao_Atual)
                {
                    Ordem = parcela.Ordem,
                    Dias = parcela.Dias,
                    Percentual = parcela.Percentual,
                    Valor_Previsto = parcela.Valor_Previsto,
                    Data_Prevista = parcela.Data_Prevista,
                    Tipo_Dias = parcela.Tipo_Dias,
                    Acrescimo_Percentual = 0
                };
                if (!string.IsNullOrWhiteSpace(parcela.Tipo_Pagamento_ID))
                    d.Tipo_Pagamento = new clsTipo_Pagamento(GlobalUtil.Sessao.Sessao_Atual) { ID = parcela.Tipo_Pagamento_ID };
                if (!string.IsNullOrWhiteSpace(parcela.Cliente_Devedor_ID))
                    d.Cliente_Devedor = new clsCliente(GlobalUtil.Sessao.Sessao_Atual) { ID = parcela.Cliente_Devedor_ID };
                myDuplicatas.Adicionar(d);
            }
        }
        #endregion[Helpers comuns]
        #endregion[Hooks]

        #region[ Declarações ]

        /// <summary>
        /// Parameter that blocks Duplicar when its value is exactly "1".
        /// </summary>
        private const string cntSEBU_LOCK_DUPLICACAO = "SEBU_LOCK_DUPLICACAO";

        #region[ Revisão do orçamento ]

        /// <summary>
        /// Parameter that, at "1", keeps item prices in a revision instead of re-reading list
        /// prices.
        /// </summary>
        private const string cntERP_VENDAS_REVISAO_MANTER_PRECO = "ERP_VENDAS_REVISAO_MANTER_PRECO";
        private const string cntERP_VENDAS_ORC_REVISAO_SEPARADOR = "ERP_VENDAS_ORC_REVISAO_SEPARADOR";
        private const string cntSEPARADOR_REVISAO_PADRAO = "R";
        private const string cntERP_VENDAS_ORC_REVISAO_CONVERTIDO = "ERP_VENDAS_ORC_REVISAO_CONVERTIDO";
        private const string cntMEMO_REVISADO = "SISTEMA: ORÇAMENTO REVISADO";

        // Tamanho máximo da base do número da revisão.
        private const int cntBASE_REVISAO_MAXIMO = 9 - 2;
        // Teto do sufixo de dois dígitos.
        private const int cntREVISAO_MAXIMA = 99;

        // Número do erro lançado pela sp_Negocios_Orcamento_Revisao_Concluir.
        private const int cntERRO_REVISAO = 52252;

        /// <summary>
        /// Set by Preparar_Revisao and read by the next Salvar for conclusion, position, rules and
        /// events. It is cleared after that save commits, or by _Iniciar_Copia.
        /// </summary>
        private Revisao_Origem myRevisao_Origem = null;
        /// <summary>
        /// Set by Duplicar and read only for the copy event of the next insert. It is cleared after
        /// that save commits.
        /// </summary>
        private Copia_Origem myCopia_Origem = null;

        public const string cntMENSAGEM_REVISADO = "Este orçamento já foi revisado e uma versão superior foi gerada, portanto ele não poderá sofrer alterações.";

        #endregion[Revisão e cópia]

        public const string cntSEBU_AUTO_PAGAMENTO = "SEBU_AUTO_PAGAMENTO";
        public const string cntSEBU_AUTO_TRANSPORTADORA = "SEBU_AUTO_TRANSPORTADORA";
        public const string cntSEBU_AUTO_VENDEDOR = "SEBU_AUTO_VENDEDOR_";

        public const string cntSEBU_MOTY_DEFAULT = "SEBU_MOTY_DEFAULT";
        public const string cntSELLER_SHOW_ALL_MOTY = "SELLER_SHOW_ALL_MOTY";

        public const string cntSEBU_MEMO_VALIDADE = "SEBU_MEMO_VALIDADE";
        public const string cntSEBU_MEMO_ENTREGA = "SEBU_MEMO_ENTREGA";
        public const string cntSEBU_MEMO_EMBALAGEM = "SEBU_MEMO_EMBALAGEM";
        public const string cntSEBU_MEMO_GARANTIA = "SEBU_MEMO_GARANTIA";
        public const string cntSEBU_BLOCK_NOVO_DT_PROX_ACAO = "SEBU_BLOCK_NOVO_DT_PROX_ACAO";

        public const string cntMENSAGEM_ITENS_SEM_CABECALHO = "Antes de definir os itens deste orçamento, informe o cliente e o tipo de movimento.";

        private const string cntCUSTOMIZACAO_DALSALIN = "DALSALIN";

        private const string cntERP_SP_INTERCEPTACAO_ANTES = "ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET";
        private const string cntERP_SP_INTERCEPTACAO_DEPOIS = "ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET_DEPOIS";
        private const string cntERP_SP_INTERCEPTACAO_ITEM = "ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET_ITEN";
        private const string cntERP_SEBU_AUTO_APROV = "ERP_SEBU_AUTO_APROV";
        private const string cntCASH_FLOW_DEFAULT = "CASH_FLOW_DEFAULT";
        private const string cntSEBU_FORCE_REVISION_ON_PRINT = "SEBU_FORCE_REVISION_ON_PRINT";
        private const string cntERP_VENDAS_ORC_PREVISAO_OBRG = "ERP_VENDAS_ORC_PREVISAO_OBRG";

        #endregion[Declarações]
        protected override string Condicao_Pagamento_Personalizada_Texto
        {
            get { return myCabecalho.Orcamento.Condicao_Pagamento_Personalizada; }
        }

        protected override Venda_Restricoes_Exception _Nova_Restricoes_Exception(List<clsRestricoes_Item> pendentes)
        {
            // The base class receives a quote-specific restrictions exception for what remains
            // pending.
            return new Orcamento_Restricoes_Exception(pendentes);
        }

        private const string cntSEBU_IGNORAR_INATIVOS = "SEBU_IGNORAR_INATIVOS";

        #region[ Revisăo ]

        /// <summary>
        /// True from Preparar_Revisao until the Salvar that commits the revision.
        /// </summary>
        public bool Revisao_Pendente { get { return myRevisao_Origem != null; } }

        // Duplica o orçamento como um orçamento novo, guardando a origem da cópia.
        public Exception Duplicar(out List<string> avisos, ConexaoSqlClient objConexao = null)
        {
            avisos = new List<string>();
            bool bAbriuConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriuConexao = true;
                }

                // Refused when the lock parameter is exactly "1", before anything changes.
                if (clsParametro.Pegar(objConexao, cntSEBU_LOCK_DUPLICACAO, "").Valor.ToString().Trim() == "1")
                    return new MensagemInformativa_Exception("A duplicação de orçamentos está bloqueada nesta base pelo parâmetro " + cntSEBU_LOCK_DUPLICACAO + ". Para liberar, fale com o administrador do sistema.");

                // A origem é lida antes da duplicação: depois dela o orçamento já é o documento novo.
                Copia_Origem origemCopia = myCopia_Origem;
                // A stored quote becomes the origin itself. An unsaved one keeps any earlier copy
                // origin, so copying an unsaved copy still records the stored quote it came from.
                if (myCabecalho.Orcamento.ID != int.MinValue)
                    origemCopia = new Copia_Origem() { ID = myCabecalho.Orcamento.ID, Numero = myCabecalho.Orcamento.Numero.Trim() };

                myCabecalho.Duplicar(objConexao);
                // Each item is duplicated and loses its service-order link.
                foreach (Orcamento_Item item in myItens.Itens)
                {
                    item.Duplicar();
                    item.Item.OS_ID = int.MinValue;
                }

                // For one customization ID, the copy drops accessory expenses in both currencies.
                if (GlobalUtil.Logon.Empresa.ID_Customizacao == "CALVORIO")
                {
                    myCabecalho.Orcamento.Valor_Despesas_Acessorias = 0;
                    myCabecalho.Orcamento.Despesa_Acessoria_Valor_Moeda_Estrangeira = 0;
                }

                // _Iniciar_Copia clears myCopia_Origem, so the origin can only be set afterwards.
                _Iniciar_Copia();
                myCopia_Origem = origemCopia;
                List<clsRestricoes_Item> restricoesCopia = new List<clsRestricoes_Item>();
                // Recalculated with null alerts. Calculation and installment restrictions are then
                // placed first in avisos as plain text, so none of them blocks the copy.
                Venda_Calculo objCalculoCopia = _Calcular_E_Aplicar(objConexao, restricoesCopia, null);

                _Aplicar_Parcelas(objConexao, objCalculoCopia, restricoesCopia, avisos);
                avisos.InsertRange(0, restricoesCopia.Select(r => r.Descricao));

                return null;
            }
            catch (Exception E)
            {
                return E;
            }
            finally
            {
                if (bAbriuConexao && (objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)) objConexao.Fechar();
            }
        }

        // Volta o documento para o estado de um orçamento novo e alterado, sem origem de revisão ou cópia.
        private void _Iniciar_Copia()
        {
            Carregado = false;
            myAlterado = true;
            myData_Gravada = null;
            myRevisao_Origem = null;
            myCopia_Origem = null;
            _Limpar_Edicao_Cabecalho();
        }

        /// <summary>
        /// Unsaved quotes and quotes without a position never block. Otherwise a locked final
        /// position or a closed position does.
        /// </summary>
        public bool Posicao_Impede_Revisao()
        {
            if (myCabecalho.Orcamento.ID == int.MinValue || string.IsNullOrWhiteSpace(myCabecalho.Orcamento.Posicao_Orcamento_ID))
                return false;

            clsPosicao_Orcamento objPosicao = myCabecalho.Orcamento.Posicao_Orcamento;
            return objPosicao != null && (objPosicao.Posicao_Final_Bloqueada || objPosicao.Posicao_Orcamento_Fechado);
        }

        #endregion[Revisăo]

        /// <summary>
        /// Turns the loaded quote into an unsaved revision in memory. The checks run in order:
        /// saved, no revision already pending, no later revision, unchanged since it was read,
        /// number format, procedure state (exists, converted, position), then a free number. Only
        /// after all of them does it change the header and items, and the next Salvar writes the
        /// revision.
        /// </summary>
        public Exception Preparar_Revisao(out string sNumero, ConexaoSqlClient objConexao = null)
        {
            sNumero = string.Empty;
            bool bAbriuConexao = false;

            try
            {
                clsOrcamento objOriginal = myCabecalho.Orcamento;
                if (objOriginal.ID == int.MinValue)
                    return new MensagemInformativa_Exception("Salve o orçamento antes de gerar uma revisão.");

                if (myRevisao_Origem != null)
                    return new MensagemInformativa_Exception("A revisão já foi preparada. Salve o orçamento para gravá-la.");

                if (Revisado)
                    return new MensagemInformativa_Exception(cntMENSAGEM_REVISADO);

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriuConexao = true;
                }

                // Mesma checagem do Salvar: o orçamento não pode ter sido alterado desde a carga.
                string sImpedimento = _Impedimento_Gravacao(_Carregar_Gravado(objConexao, objOriginal.Pkey));
                if (sImpedimento != string.Empty)
                    return new MensagemInformativa_Exception(sImpedimento);

                string sSeparador = _Separador_Revisao(objConexao);
                // Splits the number into a base and the current suffix. An error here means the
                // number cannot form a revision number.
                Exception erro = _Base_Revisao(objOriginal.Numero, sSeparador, out string sBase, out int iSufixo);
                if (erro != null) return erro;

                // Returns the origin's state in the first table and the numbers already taken in
                // the second.
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Orcamento_Revisao_Conferir");
                sp.Adicionar_Parametro("@sebu_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objOriginal.Pkey), false);
                sp.Adicionar_Parametro("@base", System.Data.SqlDbType.VarChar, sBase, false);
                sp.Adicionar_Parametro("@separador", System.Data.SqlDbType.VarChar, sSeparador, false);
                objConexao.Carregar_Stored_Procedure(sp);
                DataTable dt = sp.Retorno_DataSet.Tables[0];
                if (dt.Rows.Count == 0)
                    return new MensagemInformativa_Exception("Este orçamento não existe mais.");

                DataRow dr = dt.Rows[0];
                // A quote already converted to an order is refused unless the parameter allows
                // revising converted quotes.
                if (Convert.ToBoolean(dr["convertido"]) && !_Revisao_Convertido_Permitida(objConexao))
                    return new MensagemInformativa_Exception("Este orçamento já virou pedido de venda e não pode ser revisado, porque o pedido não acompanha a revisão. Para um orçamento novo a partir dele, use o Duplicar.");

                if (Convert.ToBoolean(dr["bupo_posicao_final_bloqueada"]) || Convert.ToBoolean(dr["bupo_sebu_fechado"]))
                    return new MensagemInformativa_Exception("A posição atual do orçamento não permite gerar revisão.");

                // Taken numbers are compared trimmed and without case.
                HashSet<string> usados = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (DataRow drUsado in sp.Retorno_DataSet.Tables[1].Rows)
                    usados.Add(drUsado["sebu_docu_numb"].ToString().Trim());

                erro = _Proximo_Numero_Revisao(objOriginal.Numero.Trim(), sBase, sSeparador, iSufixo, usados, out sNumero);
                if (erro != null) return erro;

                // Origin data is captured now, before the header is prepared as the revision.
                Revisao_Origem objOrigem = new Revisao_Origem()
                {
                    Pkey = objOriginal.Pkey,
                    Posicao_ID = dr["sebu_bupo_fkey"].ToString().Trim(),
                    ID = objOriginal.ID,
                    Numero = objOriginal.Numero.Trim()
                };

                // O preço de lista de cada item é relido, a não ser que o parâmetro mande manter os preços.
                bool bReprecificar = clsParametro.Pegar(objConexao, cntERP_VENDAS_REVISAO_MANTER_PRECO, "0").Valor.ToString().Trim() != "1";
                // Any value other than "1" reprices, including the fallback "0". When prices are
                // kept, the formation stays null and the surcharge stays zero.
                Venda_Formacao_Preco objFormacao = null;
                decimal dAcrescimo = 0;
                // Formation and surcharge are fetched once for all items, and a failure here
                // returns before anything changes.
                if (bReprecificar)
                {
                    erro = _Formacao_Preco(objConexao, out objFormacao);
                    if (erro != null) return erro;
                    erro = _Acrescimo_Condicao(objConexao, out dAcrescimo);
                    if (erro != null) return erro;
                }

                // From here on the document changes: the header takes the new number, and each
                // item is duplicated.
                myCabecalho.Preparar_Revisao(sNumero, objConexao);
                Exception erroPreco = null;
                // Every item is duplicated even after a price error, but repricing stops at the
                // first error. That error is returned only after the revision state is set, so a
                // caller that receives it still has a prepared revision.
                foreach (Orcamento_Item item in myItens.Itens)
                {
                    item.Duplicar();
                    if (!bReprecificar || erroPreco != null) continue;

                    erroPreco = _Reler_Preco_Lista(objFormacao, item, dAcrescimo);
                }

                _Iniciar_Copia();
                myRevisao_Origem = objOrigem;
                return erroPreco;
            }
            catch (Exception E)
            {
                return E;
            }
            finally
            {
                if (bAbriuConexao && (objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)) objConexao.Fechar();
            }
        }

        // Substitui o preço de tabela pelo do cálculo atual. Itens com motivo para não mudar seguem com o preço original.
        private Exception _Reler_Preco_Lista(Venda_Formacao_Preco formacao, Orcamento_Item item, decimal dAcrescimo)
        {
            clsOrcamento_Item objItem = item.Item;
            // Items without a product, and every item while Moeda_Ligada is on, keep their price.
            if (string.IsNullOrWhiteSpace(objItem.Produto_ID) || Moeda_Ligada) return null;

            // A non-numeric list becomes null.
            int? iLista = int.TryParse(objItem.Lista_Preco.Trim(), out int iValor) ? (int?)iValor : null;

            Exception erro = _Precificar(formacao, item, iLista, true, dAcrescimo, false, out Mudanca_Preco mudanca);
            if (erro != null) return erro;
            // A reason not to change, or a non-positive new list price, keeps the item as it was.
            if (!string.IsNullOrWhiteSpace(mudanca.Motivo) || mudanca.Preco_Lista_Depois <= 0) return null;

            // The new list, list price, sale price and surcharge are written together and then
            // fixed as the item's price reference.
            objItem.Lista_Preco = mudanca.Lista_Depois;
            objItem.Preco_Original = mudanca.Preco_Lista_Depois;
            objItem.Preco_Venda_Produto = mudanca.Preco_Lista_Depois;
            objItem.Acrescimo_Percentual = mudanca.Acrescimo_Depois;
            item.Fixar_Referencia_Preco();
            return null;
        }

        // Base e sufixo da revisão. Números que já são revisão voltam para a base original.
        private static Exception _Base_Revisao(string sNumero, string sSeparador, out string sBase, out int iSufixo)
        {
            string sNumeroLimpo = sNumero.Trim();
            sBase = sNumeroLimpo;
            iSufixo = 0;

            // Example with separator R: "12345R03" gives base 12345 and suffix 3, and matching
            // ignores case, so "12345r03" splits the same way. A number without the separator and
            // two final digits keeps itself as the base with suffix 0.
            Match objRevisao = Regex.Match(sNumeroLimpo, "^(.+)" + Regex.Escape(sSeparador) + "(\\d{2})$", RegexOptions.IgnoreCase);
            if (objRevisao.Success)
            {
                sBase = objRevisao.Groups[1].Value;
                iSufixo = int.Parse(objRevisao.Groups[2].Value);
            }

            // Bases acima do tamanho máximo perdem os zeros à esquerda; se ainda passarem, ficam com os últimos caracteres.
            while (sBase.Length > cntBASE_REVISAO_MAXIMO && sBase.StartsWith("0"))
                sBase = sBase.Substring(1);
            // With the limit of 7 characters, "000123456" loses two zeros and becomes "0123456".
            // "123456789" keeps its last seven characters, "3456789", but only under the default
            // separator. With any other separator it is refused with a message.
            if (sBase.Length > cntBASE_REVISAO_MAXIMO)
            {
                if (sSeparador != cntSEPARADOR_REVISAO_PADRAO)
                    return new MensagemInformativa_Exception("O número " + sNumeroLimpo + " não está no formato da revisão desta base (até " + cntBASE_REVISAO_MAXIMO.ToString() + " caracteres, " + sSeparador + " e 2 dígitos). Para continuar, use o Duplicar, que gera um orçamento novo.");
                sBase = sBase.Substring(sBase.Length - cntBASE_REVISAO_MAXIMO);
            }

            return null;
        }

        /// <summary>
        /// Tries suffixes from the current one plus 1 up to 99, always as two digits, and takes the
        /// first candidate not in usados. Example: base 12345, separator R, suffix 3 and usados
        /// holding 12345R04 give 12345R05. A current suffix of 99 leaves no candidate and returns
        /// the limit message.
        /// </summary>
        private static Exception _Proximo_Numero_Revisao(string sAtual, string sBase, string sSeparador, int iSufixo, HashSet<string> usados, out string sNumero)
        {
            sNumero = string.Empty;
            for (int i = iSufixo + 1; i <= cntREVISAO_MAXIMA; i++)
            {
                string sCandidato = string.Format("{0}{1}{2:00}", sBase, sSeparador, i);
                if (!usados.Contains(sCandidato))
                {
                    sNumero = sCandidato;
                    return null;
                }
            }

            return new MensagemInformativa_Exception(string.Format("O orçamento {0} já chegou ao limite de revisões ({1}{2}). Para continuar, use o Duplicar, que gera um orçamento novo.", sAtual, sSeparador, cntREVISAO_MAXIMA));
        }
    }
}
