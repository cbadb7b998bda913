/*
 * Manages one sales budget made of four parts: a header, an item list, installments and
 * attachments. It can create a blank budget, load all four parts, duplicate a budget or save it.
 * Loading runs either one part after another on one shared connection, or as four parallel tasks
 * that each open their own connection. Both loaders take the budget's ID and Pkey from the current
 * header, so the header's clsOrcamento must identify the budget before either is called, normally
 * through the constructor that takes one. Saving checks or generates the document number for the
 * branch, then writes the header and items in one transaction. Load and save return the caught
 * exception instead of throwing, and null means success.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using static BriveVan.Objetos.clsOrcamento;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    /// <summary>
    /// Each part property raises PropertyChanged only when assigned through its setter. Code that
    /// assigns the backing field directly must raise the event itself, as Carregar does, or it is
    /// not raised at all, as in Novo.
    /// </summary>
    public class Orcamento : INotifyPropertyChanged
    {
        // Events
        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        private Orcamento_Cabecalho myCabecalho;
        public Orcamento_Cabecalho Cabecalho
        {
            get { return myCabecalho; }
            private set
            {
                myCabecalho = value;
                NotifyPropertyChanged();
            }
        }
        private Orcamento_Itens myItens;
        public Orcamento_Itens Itens
        {
            get { return myItens; }
            private set
            {
                myItens = value;
                NotifyPropertyChanged();
            }
        }
        private Orcamento_Duplicatas myDuplicatas;
        public Orcamento_Duplicatas Duplicatas
        {
            get { return myDuplicatas; }
            private set
            {
                myDuplicatas = value;
                NotifyPropertyChanged();
            }
        }
        private Orcamento_Anexos myAnexos;
        public Orcamento_Anexos Anexos
        {
            get { return myAnexos; }
            private set
            {
                myAnexos = value;
                NotifyPropertyChanged();
            }
        }
        /// <summary>
        /// True only after a load that finished without error. Novo and Duplicar set it back to
        /// false, and a failed load leaves it unchanged.
        /// </summary>
        public Boolean Carregado { get; private set; } = false;

        /// <summary>
        /// Starts from a blank budget and then puts the given object in the header; its ID and Pkey
        /// are what both Carregar methods later read.
        /// </summary>
        public Orcamento(clsOrcamento objOrcamento)
        {
            this.Novo();
            myCabecalho.Orcamento = objOrcamento;
        }

        public Orcamento()
        {
            this.Novo();
        }

        /// <summary>
        /// Blocks until done despite its name. It starts one task per part and waits for all of
        /// them, and every task reads the same key object. Returns null on success, or the
        /// AggregateException from WaitAll when any delegate throws; exceptions of other types
        /// propagate to the caller.
        /// </summary>
        public AggregateException CarregarAsync()
        {
            try
            {
                List<Task> tasks = new List<Task>();
                // ID and Pkey are copied here because the header field is replaced just below, and
                // the new header no longer holds the budget.
                clsOrcamento objOrcamento = new clsOrcamento(null);
                objOrcamento.ID = myCabecalho.Orcamento.ID;
                objOrcamento.Pkey = myCabecalho.Orcamento.Pkey;

                /*** Cabeçalho ***/
                myCabecalho = new Orcamento_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                tasks.Add(Task.Factory.StartNew(delegate
                {
                    myCabecalho.Carregar(objOrcamento);
                    // Each part closes its own connection as soon as its load ends; if Carregar
                    // throws, this close and the assignment below are skipped.
                    myCabecalho.Conexao.Fechar();
                    // Reassigning the same instance through the setter raises PropertyChanged, on
                    // the worker thread rather than the caller's.
                    this.Cabecalho = myCabecalho;
                }));

                /***** Itens *****/
                myItens = new Orcamento_Itens(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                tasks.Add(Task.Factory.StartNew(delegate {
                    myItens.Carregar(objOrcamento);
                    myItens.Conexao.Fechar();
                    this.Itens = myItens;
                }));

                /*** Datas de Vencimento ***/
                myDuplicatas = new Orcamento_Duplicatas(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                tasks.Add(Task.Factory.StartNew(delegate
                {
                    myDuplicatas.Carregar(objOrcamento);
                    myDuplicatas.Conexao.Fechar();
                    this.Duplicatas = myDuplicatas;
                }));

                /*** Anexos ***/
                myAnexos = new Orcamento_Anexos(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                tasks.Add(Task.Factory.StartNew(delegate
                {
                    myAnexos.Carregar(objOrcamento);
                    myAnexos.Conexao.Fechar();
                    this.Anexos = myAnexos;
                }));

                // WaitAll lets every task finish, even after one has failed, and then throws a
                // single AggregateException that holds all the failures.
                Task.WaitAll(tasks.ToArray());
                this.Carregado = true;
                return null;
            }
            catch(AggregateException ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Loads the parts in order on one connection that all four share, and raises
        /// PropertyChanged for each part by name because the fields are assigned directly. On the
        /// first exception the remaining parts are not loaded and Carregado keeps its earlier
        /// value.
        /// </summary>
        public Exception Carregar()
        {
            ConexaoSqlClient objConexao = null;
            clsOrcamento objOrcamento = new clsOrcamento(null);
            objOrcamento.ID = myCabecalho.Orcamento.ID;
            objOrcamento.Pkey = myCabecalho.Orcamento.Pkey;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                /*** Cabeçalho ***/
                myCabecalho = new Orcamento_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                myCabecalho.Carregar(objOrcamento);
                this.NotifyPropertyChanged(nameof(Cabecalho));

                /***** Itens *****/
                myItens = new Orcamento_Itens(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                myItens.Carregar(objOrcamento);
                this.NotifyPropertyChanged(nameof(Itens));

                /*** Datas de Vencimento ***/
                myDuplicatas = new Orcamento_Duplicatas(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                myDuplicatas.Carregar(objOrcamento);
                this.NotifyPropertyChanged(nameof(Duplicatas));

                /*** Anexos ***/
                myAnexos = new Orcamento_Anexos(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                myAnexos.Carregar(objOrcamento);
                this.NotifyPropertyChanged(nameof(Anexos));

                this.Carregado = true;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Closed only when its state is still Open.
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                // Runs even after a failure. If a part's constructor threw, that field may still
                // hold the previous object, or be null after Novo, which never creates the
                // installments or attachments, so those two are skipped when null.
                this.myCabecalho.Conexao = null;
                this.myItens.Conexao = null;
                if (this.myDuplicatas != null) this.myDuplicatas.Conexao = null;
                if (this.myAnexos != null) this.myAnexos.Conexao = null;
            }
        }

        /// <summary>
        /// Gives a blank header with a fresh clsOrcamento and an empty item list; installments and
        /// attachments keep whatever they held before.
        /// </summary>
        public void Novo()
        {
            myCabecalho = new Orcamento_Cabecalho(GlobalUtil.Sessao.Sessao_Atual);
            myCabecalho.Novo();

            myItens = new Orcamento_Itens(GlobalUtil.Sessao.Sessao_Atual);
            this.Carregado = false;
        }

        /// <summary>
        /// Turns the loaded budget into an unsaved copy. The header loses its ID, Pkey and number,
        /// so the next Salvar takes the new-budget branch and numbers it. Each item runs its own
        /// Duplicar, and installments and attachments are not touched.
        /// </summary>
        public void Duplicar()
        {
            this.Carregado = false;
            this.myCabecalho.Duplicar();
            this.myItens.Duplicar();
        }

        public static class Funcoes
        {
            /// <summary>
            /// Counts the budgets that use this code in this branch. Single quotes are doubled
            /// before the code goes into the SQL, and a null code is compared as an empty string. A
            /// null filial throws.
            /// </summary>
            public static Boolean Existe_Codigo(ConexaoSqlClient objConexao, clsFilial filial, String codigo)
            {
                String sql = "SELECT COUNT(0) AS TOTAL FROM Sell_Order_BUdget WHERE sebu_docu_numb = '" + codigo?.Replace("'", "''") + "' AND sebu_site = '" + filial.ID + "'";
                return (Convert.ToInt32(objConexao.Pegar_Campo(sql, null)) != 0);
            } 
        }

        /// <summary>
        /// Only a budget whose ID is Int32.MinValue gets its number checked or generated; a budget
        /// with an ID keeps its number. The header and then the items are written in one
        /// transaction on one connection, rolled back if the items report an error or anything
        /// throws. Installments and attachments are not written by this method.
        /// </summary>
        public Exception Salvar()
        {
            Exception retorno = null;
            ConexaoSqlClient objConexao = null;

            try
            {
                /*** Validações ***/
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // The header and its clsOrcamento share this connection, so the number lookups and
                // the save use the same one; finally detaches both again.
                this.myCabecalho.Conexao = objConexao;
                this.myCabecalho.Orcamento.Conexao = objConexao;
                if (myCabecalho.Orcamento.ID == Int32.MinValue)
                {
                    String codigo = myCabecalho.Orcamento.Numero;

                    // A blank number means automatic numbering; a typed number is only checked for
                    // clashes and is never changed.
                    if (codigo.IsNullOrWhiteSpace())
                    {
                        codigo = myCabecalho.Orcamento.Pegar_Proximo_Numero();
                        // Up to 100 tries, bumping the numeric suffix after the first six
                        // characters each time a clash is found. Example: "ORC0010042" becomes
                        // "ORC001" + "0043" = "ORC0010043"; the suffix keeps its width. The
                        // code must be longer than six characters with a numeric remainder, or
                        // Substring or Convert throws and the catch returns that exception.
                        for (Int32 i = 0; i < 100; i++)
                        {
                            /* Verificar se o numero existe no banco */
                            String sql = "SELECT COUNT(0) AS TOTAL FROM Sell_Order_BUdget WHERE sebu_docu_numb = '" + codigo?.Replace("'", "''") + "' AND sebu_site = '" + this.myCabecalho.Orcamento.Filial.ID + "'";
                            if (Convert.ToInt32(objConexao.Pegar_Campo(sql, null)) != 0)
                            {
                                if (i < 99) codigo = String.Format("{0}{1}", codigo.Substring(0, 6), (Convert.ToInt32(codigo.Substring(6)) + 1).ToString().PadLeft(codigo.Length - 6, '0'));
                                else codigo = String.Empty;
                            }
                            else break;
                        }
                        // Empty here when the hundredth candidate also clashed, or when
                        // Pegar_Proximo_Numero returned no number.
                        if (codigo.IsNullOrWhiteSpace())
                        {
                            objConexao.Fechar();
                            // The return is inside try, so finally still detaches the connection
                            // from the parts.
                            return new MensagemInformativa_Exception("Não é possível utilizar o código [" + codigo + "] porque ele já existe em outro pedido na mesma filial.");
                        }
                    }
                    else
                    {
                        if (Funcoes.Existe_Codigo(objConexao, myCabecalho.Orcamento.Filial, codigo))
                        {
                            objConexao.Fechar();
                            return new MensagemInformativa_Exception("Não é possível utilizar o código [" + codigo + "] porque ele já existe em outro pedido na mesma filial.");
                        }
                    }
                    this.myCabecalho.Orcamento.Numero = codigo;
                }

                /*** Gravar ***/
                objConexao.Transacao_Begin();
                // The header is saved first so that the items below are bound to the clsOrcamento
                // that was just saved.
                this.myCabecalho.Orcamento.Salvar();

                this.myItens.Conexao = objConexao;
                this.myItens.Orcamento = this.myCabecalho.Orcamento;
                // Items.Salvar begins and commits its own transaction on this same connection,
                // before the commit below.
                retorno = this.myItens.Salvar();
                if (retorno != null)
                {
                    // An item error rolls back the whole save, header included.
                    objConexao?.Fechar_e_Rollback();
                    return retorno;
                }

                objConexao.Transacao_Commit(false);
                objConexao.Fechar();

            }
            catch (Exception ex)
            {
                objConexao?.Fechar_e_Rollback();
                retorno = ex;
            }
            finally
            {
                // Runs after the early returns too, so no part keeps the connection after this
                // method ends.
                this.myCabecalho.Conexao = null;
                this.myCabecalho.Orcamento.Conexao = null;
                this.myItens.Conexao = null;
            }


            return retorno;
        }
    }
}
