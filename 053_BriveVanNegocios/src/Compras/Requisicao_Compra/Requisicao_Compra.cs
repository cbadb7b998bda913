/*
 * Wraps one purchase requisition for display and provides static operations on requisitions in the
 * database. An instance is built from a clsRequisicao_Compra and filled by Carregar. Carregar
 * loads the header and the attachments on two parallel tasks, each with its own connection from
 * the logon connection string, and raises PropertyChanged as each part arrives. The supervision
 * operations come in a list form and a single form; the list form runs the single form for each
 * entry over one shared connection. A connection passed in by the caller is left open, while a
 * connection a method opens itself is closed at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using EVRANO;

using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;

using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Compras.Requisicao_Compra
{
    public class Requisicao_Compra : INotifyPropertyChanged
    {
        /// <summary>
        /// Request given to the constructor. Only its ID is read, by the header and attachment
        /// loaders, which reload the full record from the database.
        /// </summary>
        private clsRequisicao_Compra myRequisicao;

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion INotifyPropertyChanged

        private Requisicao_Compra_Cabecalho myCabecalho;
        /// <summary>
        /// The private setter raises PropertyChanged. Carregar writes the field first and assigns
        /// this property only after the header has loaded, so listeners hear of a finished header
        /// only.
        /// </summary>
        public Requisicao_Compra_Cabecalho Cabecalho
        {
            get { return myCabecalho; }
            private set
            {
                myCabecalho = value;
                NotifyPropertyChanged();
            }
        }

        private Requisicao_Compra_Anexos myAnexos;
        public Requisicao_Compra_Anexos Anexos
        {
            get { return myAnexos; }
            private set
            {
                myAnexos = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Set to true only after both load tasks finish without error, so it stays false after a
        /// failed Carregar.
        /// </summary>
        public Boolean Carregado { get; private set; } = false;

        #region Construtor
        public Requisicao_Compra(clsRequisicao_Compra objRequisicao)
        {
            this.myRequisicao = objRequisicao;
        }
        #endregion Construtor

        /// <summary>
        /// Pega da base de dados apenas os cadastros.
        /// </summary>
        public AggregateException Carregar()
        {
            // Returns null on success, or the AggregateException that holds the failures of either
            // task. A failure in one task does not cancel the other, because WaitAll waits for
            // both.
            try
            {
                List<Task> tasks = new List<Task>();

                // The loader is created on the calling thread with its own connection, separate
                // from the attachments loader, so the two tasks never share a connection.
                this.myCabecalho = new Requisicao_Compra_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                tasks.Add(Task.Factory.StartNew(() =>
                {
                    this.myCabecalho.Carregar(this.myRequisicao);
                    this.myCabecalho.Conexao.Fechar();
                    // Re-assigns the same object through the property only to raise
                    // PropertyChanged for Cabecalho. This happens on the worker thread, not the
                    // caller's thread.
                    this.Cabecalho = this.myCabecalho;
                }));

                this.myAnexos = new Requisicao_Compra_Anexos(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                tasks.Add(Task.Factory.StartNew(() =>
                {
                    Exception exAnexos = this.myAnexos.Carregar(this.myRequisicao);
                    this.myAnexos.Conexao.Fechar();
                    if (exAnexos != null) throw exAnexos;
                    // Reached only when the attachments loaded without error, so Anexos is
                    // announced only for a complete list.
                    this.Anexos = this.myAnexos;
                }));

                // WaitAll rethrows task exceptions wrapped in an AggregateException, which is
                // caught below. Requisicao_Compra_Anexos.Carregar returns its errors instead of
                // throwing, so its task rethrows any returned errors to make them arrive here.
                Task.WaitAll(tasks.ToArray());
                this.Carregado = true;

                return null;
            }
            catch (AggregateException ex)
            {
                return ex;
            }
        }



        /// <summary>
        /// Accepts every request in the list, records the observations and returns one exception
        /// per request that failed. An empty list means all succeeded.
        /// </summary>
        public static List<Exception> Supervisionar_Aceitando(List<clsRequisicao_Compra> Requisicoes_Compra, String sObservacoes_Supervisao, ConexaoSqlClient objConexao = null)
        {
            return _Supervisionar(true, true, Requisicoes_Compra, sObservacoes_Supervisao, objConexao);
        }

        public static List<Exception> Supervisionar_Rejeitando(List<clsRequisicao_Compra> Requisicoes_Compra, String sObservacoes_Supervisao, ConexaoSqlClient objConexao = null)
        {
            return _Supervisionar(true, false, Requisicoes_Compra, sObservacoes_Supervisao, objConexao);
        }

        /// <summary>
        /// Removes supervision from every listed request. No observations are passed for a removal.
        /// </summary>
        public static List<Exception> Remover_Supervisao(List<clsRequisicao_Compra> Requisicoes_Compra, ConexaoSqlClient objConexao = null)
        {
            return _Supervisionar(false, false, Requisicoes_Compra, String.Empty, objConexao);
        }

        /// <summary>
        /// Runs the single-request form for each entry in order, all over one connection. Each
        /// failure is collected rather than thrown, and the loop goes on to the next request.
        /// Example: for three requests where the user may not supervise the second, the result
        /// holds one MensagemInformativa_Exception and the other two are processed.
        /// </summary>
        private static List<Exception> _Supervisionar(Boolean bSupervisionar, Boolean bSupervisaoComAceite, List<clsRequisicao_Compra> Requisicoes_Compra, String sObservacoes_Supervisao, ConexaoSqlClient objConexao = null)
        {
            Boolean bFecharConexao = false;
            List<Exception> listRetorno = new List<Exception>();
            // When the caller gives no connection, one is opened here and closed after the loop. A
            // connection from the caller is left open.
            if (objConexao == null)
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                bFecharConexao = true;
            }

            foreach (clsRequisicao_Compra objRequisicao  in Requisicoes_Compra)
            {
                Exception ex = null;
                if (bSupervisionar)
                {
                    if (bSupervisaoComAceite)
                        ex = Supervisionar_Aceitando(objRequisicao, sObservacoes_Supervisao, objConexao);
                    else
                        ex = Supervisionar_Rejeitando(objRequisicao, sObservacoes_Supervisao, objConexao);
                }
                else
                {
                    ex = Remover_Supervisao(objRequisicao, objConexao);
                }

                if (ex != null) listRetorno.Add(ex);
            }

            if (bFecharConexao) objConexao.Fechar();

            return listRetorno;
        }

        public static Exception Supervisionar_Aceitando(clsRequisicao_Compra Requisicao_Compra, String sObservacoes_Supervisao, ConexaoSqlClient objConexao = null)
        {
            return _Supervisionar(true, true, Requisicao_Compra, sObservacoes_Supervisao, objConexao);
        }

        public static Exception Supervisionar_Rejeitando(clsRequisicao_Compra Requisicao_Compra, String sObservacoes_Supervisao, ConexaoSqlClient objConexao = null)
        {
            return _Supervisionar(true, false, Requisicao_Compra, sObservacoes_Supervisao, objConexao);
        }

        public static Exception Remover_Supervisao(clsRequisicao_Compra Requisicao_Compra, ConexaoSqlClient objConexao = null)
        {
            return _Supervisionar(false, false, Requisicao_Compra, String.Empty, objConexao);
        }

        /// <summary>
        /// Returns null on success, otherwise the exception that describes the failure. The request
        /// is reloaded by ID on the given connection rather than using the caller's copy, so both
        /// the permission check and the change work on stored data.
        /// </summary>
        private static Exception _Supervisionar(Boolean bSupervisionar, Boolean bSupervisaoComAceite, clsRequisicao_Compra Requisicao_Compra, String sObservacoes_Supervisao, ConexaoSqlClient objConexao = null)
        {
            Boolean bFecharConexao = false;
            Exception exRetorno = null;
            if (objConexao == null)
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                bFecharConexao = true;
            }

            try
            {
                clsRequisicao_Compra objBase = new clsRequisicao_Compra(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objBase.ID = Requisicao_Compra.ID;
                objBase.Carregar();

                // The check uses the logged-in user from the global logon. When it fails, nothing
                // is changed and an informative exception is returned.
                if (objBase.Pode_Supervisionar(GlobalUtil.Logon.Usuario_Logado))
                {
                    String sidClassificacao = String.Empty;
                    if (bSupervisionar)
                    {
                        // After supervising, the target situation ID is read from one of two
                        // parameters, depending on accept or reject. Removal reads the cancel
                        // parameter instead.
                        objBase.Supervisionar(sObservacoes_Supervisao);
                        if (bSupervisaoComAceite)
                        { sidClassificacao = clsParametro.Pegar(objConexao, "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_SIM", "-1").Valor; }
                        else
                        { sidClassificacao = clsParametro.Pegar(objConexao, "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_NAO", "-1").Valor; }

                    }
                    else
                    {
                        objBase.Remover_Supervisao();
                        sidClassificacao = clsParametro.Pegar(objConexao, "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_CANCEL", "-1").Valor;
                    }

                    // A blank value, or the fallback "-1" passed to clsParametro.Pegar, leaves the
                    // situation unchanged. The supervision change above has already been applied
                    // by then.
                    if (!sidClassificacao.IsNullOrWhiteSpace() && sidClassificacao != "-1")
                    {
                        // Only the ID of the new situation object is set, and an empty observation
                        // is passed along with it.
                        objBase.Alterar_Situacao(new clsRequisicao_Compra_Situacao(null) { ID = sidClassificacao }, String.Empty);
                    }
                }
                else
                {
                    String sMensagem = $"Você não possui permissão para supervisionar a requisição [{objBase.Numero}] do requisitante [{objBase.Usuario_Requisitante.Nome}].";
                    exRetorno = new MensagemInformativa_Exception(sMensagem);
                }
            }
            catch (Exception exErro)
            {
                // Any failure while loading, supervising or changing the situation becomes the
                // return value.
                exRetorno = exErro;
            }

            if (bFecharConexao) objConexao.Fechar();

            return exRetorno;
        }

        public static Int32 Pegar_Proximo_Lote_Grupo(ConexaoSqlClient objConexao = null)
        {
            Boolean bFecharConexao = false;
            if (objConexao == null)
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                bFecharConexao = true;
            }

            // Each call draws the next value of the SQL Server sequence
            // Sequence_Requisicao_Lote_Grupo, so repeated calls yield distinct numbers and a drawn
            // value is consumed even if it goes unused. Convert.ToInt32 throws OverflowException
            // if the value falls outside the Int32 range. This method catches no errors.
            Int32 iRetorno = Convert.ToInt32(objConexao.Pegar_Campo("SELECT NEXT VALUE FOR Sequence_Requisicao_Lote_Grupo"));

            if (bFecharConexao) objConexao.Fechar();

            return iRetorno;
        }

        public static Exception Substituir_Produto(clsRequisicao_Compra Requisicao_Compra, clsProduto objNovoProduto, ConexaoSqlClient objConexao = null)
        {
            Boolean bFecharConexao = false;
            Exception exRetorno = null;
            if (objConexao == null)
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                bFecharConexao = true;
            }

            try
            {
                // Reloads the stored request by ID so that the product check below uses the
                // database value, not the caller's object.
                clsRequisicao_Compra objBase = new clsRequisicao_Compra(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objBase.ID = Requisicao_Compra.ID;
                objBase.Carregar();

                Boolean bOk = true;
                // A request with a null Produto passes the check and goes straight to
                // substitution. Only a request whose existing product is not disposable is
                // refused.
                if (objBase.Produto != null)
                {
                    if (!objBase.Produto.Eh_Produto_Descartavel)
                    {
                        exRetorno = new MensagemInformativa_Exception("Somente requisições com itens avulsos ou produtos descartáveis (família 999999) podem sofrer substituição.");
                        bOk = false;
                    }
                }

                // The substitution runs only when the check passed. When it was refused, the
                // informative exception set above is returned.
                if (bOk) objBase.Substituir_Produto(objNovoProduto);
            }
            catch (Exception exErro)
            {
                exRetorno = exErro;
            }

            if (bFecharConexao) objConexao.Fechar();

            return exRetorno;
        }
    }
}
