/*
 * Holds one production order as four screen-bound parts (header, components, programmings and
 * attachments) and runs the database work that loads, saves, deletes, splits, resets, routes and
 * disassembles it. Instance methods work through the header's clsOrdem_Producao. Static methods
 * start from an order ID, Pkey or product and load or query what they need themselves. Methods
 * that take an optional ConexaoSqlClient open their own when none is given and close it only in
 * that case, so a caller's connection and its transaction stay in the caller's hands. Business
 * refusals come back as a returned MensagemInformativa_Exception, while other errors are either
 * returned or rethrown depending on the method. Carregar or CarregarAsync must run after the
 * header holds an ID and Pkey, because only they fill Programacao, Componentes and Anexos, which
 * Salvar and the split use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System.Data;
using System.Text;
using BriveVan.Negocios.Estoque;
using BriveVan.Objetos.Eventos;
using System.Linq;
using BriveVan.Objetos.Complexos;
using BriveVan.Objetos;
using BriveVan.Global;
using BriveVan.Negocios.Seguranca;
using BriveVan.Negocios.Producao.OP_Programacao;
using BriveVan.Negocios.Producao.Atribuicao_MP;

namespace BriveVan.Negocios.Producao.OP
{
    /// <summary>
    /// Raises PropertyChanged when one of its four parts is replaced through its property setter.
    /// Carregar assigns the backing fields directly and raises the same notifications by name
    /// afterwards.
    /// </summary>
    public class Ordem_Producao : INotifyPropertyChanged
    {
        #region Eventos

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills propertyName with the calling member's name, so each property
        /// setter below notifies under its own name without passing it.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // The null-conditional call skips raising the event when no handler is subscribed.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Backing fields for the four parts. Load methods and Novo assign them directly, which
        /// raises no notification unless NotifyPropertyChanged is called afterwards.
        /// </summary>
        private Ordem_Producao_Cabecalho myCabecalho = null;
        private Ordem_Producao_Programacoes myProgramacao = null;
        private Ordem_Producao_Itens myComponentes = null;
        private Ordem_Producao_Anexos myAnexos = null;

        #region Garantir Carregamento dos Objetos de Tela ao acessar a classe no formato MVVM

        /// <summary>
        /// Set to true only at the end of a successful Carregar or CarregarAsync, and back to false
        /// by Novo. A failed load leaves it at its previous value.
        /// </summary>
        public bool Carregado { get; private set; } = false;

        /// <summary>
        /// The private setter raises PropertyChanged for "Cabecalho". CarregarAsync uses it to
        /// announce the loaded header.
        /// </summary>
        public Ordem_Producao_Cabecalho Cabecalho
        {
            get
            {
                return myCabecalho;
            }
            private set
            {
                myCabecalho = value;
                this.NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Null until a load fills it, so code that reads it before Carregar or CarregarAsync gets
        /// null.
        /// </summary>
        public Ordem_Producao_Programacoes Programacao
        {
            get
            {
                return myProgramacao;
            }
            private set
            {
                myProgramacao = value;
                this.NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Null until a load fills it. Dividir_Ordem_Producao enumerates its Itens to copy
        /// components to the new order.
        /// </summary>
        public Ordem_Producao_Itens Componentes
        {
            get
            {
                return myComponentes;
            }
            private set
            {
                myComponentes = value;
                this.NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Null until a load fills it.
        /// </summary>
        public Ordem_Producao_Anexos Anexos
        {
            get
            {
                return myAnexos;
            }
            private set
            {
                myAnexos = value;
                this.NotifyPropertyChanged();
            }
        }

        #endregion

        /// <summary>
        /// Construtor
        /// </summary>
        public Ordem_Producao(clsOrdem_Producao Ordem_Producao)
        {
            // Novo builds an empty header first. The given order then replaces the header's
            // Ordem_Producao, so a later Carregar reads its ID and Pkey.
            this.Novo();
            myCabecalho.Ordem_Producao = Ordem_Producao;
        }

        public Ordem_Producao()
        {
            // Starts with an empty header only. Programacao, Componentes and Anexos stay null
            // until a load.
            this.Novo();
        }

        /// <summary>
        /// Carregar Asalrerao
        /// </summary>
        public AggregateException CarregarAsync()
        {
            // Loads the four parts in parallel, each with its own connection built from the logon
            // connection string, and waits for all of them. If any task fails, WaitAll throws an
            // AggregateException holding every failed task's error, and that exception is returned
            // rather than thrown. Exceptions raised before WaitAll, such as while building the
            // objects, are not AggregateException and propagate to the caller.
            try
            {
                List<Task> tasks = new List<Task>();

                // A new key object carrying only the current ID and Pkey is shared by all four
                // tasks. It must be built before myCabecalho is replaced on the next step, because
                // that replacement drops the old header holding those values.
                clsOrdem_Producao objOP = new clsOrdem_Producao(GlobalUtil.Sessao.Sessao_Atual);
                objOP.ID = myCabecalho.Ordem_Producao.ID;
                objOP.Pkey = myCabecalho.Ordem_Producao.Pkey;

                //Cabeçalho
                myCabecalho = new Ordem_Producao_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                // The field is assigned before the task starts. The task then loads it, closes its
                // connection, detaches it and reassigns the part through the property so
                // PropertyChanged fires. The notification is raised on the worker thread that ran
                // the task.
                tasks.Add(Task.Factory.StartNew(() =>
                {
                    myCabecalho.Carregar(objOP);
                    myCabecalho.Conexao.Fechar();
                    myCabecalho.Conexao = null;
                    this.Cabecalho = myCabecalho;
                }));

                //Componentes
                myComponentes = new Ordem_Producao_Itens(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                // Same pattern as the header: load, close and detach its own connection, then
                // notify through the property.
                tasks.Add(Task.Factory.StartNew(() =>
                {
                    myComponentes.Carregar(objOP);
                    myComponentes.Conexao.Fechar();
                    myComponentes.Conexao = null;
                    this.Componentes = myComponentes;
                }));

                //Programacao
                myProgramacao = new Ordem_Producao_Programacoes(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                // Same pattern, using the programmings' own connection.
                tasks.Add(Task.Factory.StartNew(() =>
                {
                    myProgramacao.Carregar(objOP);
                    myProgramacao.Conexao.Fechar();
                    myProgramacao.Conexao = null;
                    this.Programacao = myProgramacao;
                }));

                //Anexos
                myAnexos = new Ordem_Producao_Anexos(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                // Attachments load the same way on their own connection and are announced through
                // the Anexos property.
                tasks.Add(Task.Factory.StartNew(() =>
                {
                    myAnexos.Carregar(objOP);
                    myAnexos.Conexao.Fechar();
                    this.Anexos = myAnexos;
                }));

                // Blocks until all four tasks finish. Carregado is set only when none of them
                // failed.
                Task.WaitAll(tasks.ToArray());
                this.Carregado = true;
                return null;
            }
            catch (AggregateException aex)
            {
                return aex;
            }
        }

        /// <summary>
        /// Carregar
        /// </summary>
        public Exception Carregar()
        {
            ConexaoSqlClient objConexao = null;
            // Only ID and Pkey are copied from the current header into a new key object, because
            // the header itself is replaced just below.
            clsOrdem_Producao objOp = new clsOrdem_Producao(GlobalUtil.Sessao.Sessao_Atual);
            objOp.ID = myCabecalho.Ordem_Producao.ID;
            objOp.Pkey = myCabecalho.Ordem_Producao.Pkey;

            try
            {
                // One connection is shared by the four parts, one after another, unlike
                // CarregarAsync.
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                //Cabecalho
                myCabecalho = new Ordem_Producao_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                myCabecalho.Carregar(objOp);
                // Each related object of the loaded order is read here while the shared connection
                // is still open. The values are not used afterwards, and finally later detaches
                // the connection from several of these same objects.
                var valor = myCabecalho.Ordem_Producao.Almoxarifado_MP;
                var valor2 = myCabecalho.Ordem_Producao.Almoxarifado_WIP;
                var valor3 = myCabecalho.Ordem_Producao.Almoxarifado_PA;
                var valor4 = myCabecalho.Ordem_Producao.Produto;
                var valor5 = myCabecalho.Ordem_Producao.Tipo_Movimento_Entrada;
                var valor6 = myCabecalho.Ordem_Producao.Tipo_Movimento_Saida;
                var valor7 = myCabecalho.Ordem_Producao.Tipo_Ordem_Producao;
                var valor8 = myCabecalho.Ordem_Producao.Status_Ordem_Producao;
                var valor9 = myCabecalho.Ordem_Producao.Projeto;
                var valor10 = myCabecalho.Ordem_Producao.Usuario_Criador;
                // Notification is raised by name because the field was assigned directly, which
                // bypasses the property setter.
                this.NotifyPropertyChanged("Cabecalho");

                //Componentes
                myComponentes = new Ordem_Producao_Itens(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                myComponentes.Carregar(objOp);
                this.NotifyPropertyChanged("Componentes");

                //Programacao
                myProgramacao = new Ordem_Producao_Programacoes(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                myProgramacao.Carregar(objOp);
                this.NotifyPropertyChanged("Programacao");

                //Anexos
                myAnexos = new Ordem_Producao_Anexos(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                myAnexos.Carregar(objOp);
                this.NotifyPropertyChanged("Anexos");

                // Reached only when all four parts loaded without an exception.
                this.Carregado = true;
                return null;
            }
            catch (Exception ex)
            {
                // Errors are returned rather than thrown. Carregado keeps its previous value in
                // that case.
                return ex;
            }
            finally
            {
                // finally closes the connection opened here whenever it is still open. It then
                // clears the connection reference from the header, its order, the related objects
                // and every loaded item and programming, so none of them keeps pointing at the
                // closed connection.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                myCabecalho.Ordem_Producao.Conexao = null;

                myCabecalho.Conexao = null;
                myCabecalho.Ordem_Producao.Conexao = null;
                myCabecalho.Ordem_Producao.Almoxarifado_MP.Conexao = null;
                myCabecalho.Ordem_Producao.Almoxarifado_WIP.Conexao = null;
                myCabecalho.Ordem_Producao.Almoxarifado_PA.Conexao = null;
                myCabecalho.Ordem_Producao.Tipo_Movimento_Entrada.Conexao = null;
                myCabecalho.Ordem_Producao.Tipo_Movimento_Saida.Conexao = null;
                // Tipo_Ordem_Producao and Status_Ordem_Producao may be null, so their connections
                // are cleared only when they are present.
                if (myCabecalho.Ordem_Producao.Tipo_Ordem_Producao != null)
                    myCabecalho.Ordem_Producao.Tipo_Ordem_Producao.Conexao = null;
                if (myCabecalho.Ordem_Producao.Status_Ordem_Producao != null)
                    myCabecalho.Ordem_Producao.Status_Ordem_Producao.Conexao = null;

                // Components and programmings can still be null when an error occurs before they
                // are first created, so each one is checked before its items are walked.
                if (myComponentes != null)
                {
                    myComponentes.Conexao = null;
                    foreach (Ordem_Producao_Item Item in myComponentes.Itens)
                        Item.Conexao = null;
                }
                if (myProgramacao != null)
                {
                    myProgramacao.Conexao = null;
                    foreach (Ordem_Producao_Programacao Programacao in myProgramacao.Programacoes)
                        Programacao.Conexao = null;
                }
            }
        }

        /// <summary>
        /// Novo
        /// </summary>
        public void Novo()
        {
            // Only the header is replaced with a new empty one. Componentes, Programacao and
            // Anexos keep whatever they held before.
            myCabecalho = new Ordem_Producao_Cabecalho(GlobalUtil.Sessao.Sessao_Atual);
            myCabecalho.Novo();
            this.Carregado = false;
        }

        /// <summary>
        /// Salvar
        /// </summary>
        public Exception Salvar(bool bEmpenhar_Estrutura = true, ConexaoSqlClient objConexao = null)
        {
            // Saves the header's order inside a transaction. Fechar_Conexao records whether the
            // connection was opened here, and that flag decides closing, rollback and the clearing
            // of connection references at the end.
            bool Fechar_Conexao = false;
            Exception retorno = null;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    Fechar_Conexao = true;
                }
                // The given or new connection is attached only when the header or its order has no
                // connection or a closed one. An open connection already attached is kept.
                if (myCabecalho.Conexao == null || myCabecalho.Conexao.Estado_Conexao == ConnectionState.Closed)
                    myCabecalho.Conexao = objConexao;
                if (myCabecalho.Ordem_Producao.Conexao == null || myCabecalho.Ordem_Producao.Conexao.Estado_Conexao == ConnectionState.Closed)
                    myCabecalho.Ordem_Producao.Conexao = objConexao;

                // int.MinValue is treated here as "no ID", so the programmed-quantity check runs
                // only for orders that already have one.
                if (myCabecalho.Ordem_Producao.ID != int.MinValue)
                {
                    decimal dQuantidadeTotalProgramada = 0M;
                    // Programacao must already be loaded, because it is dereferenced here to reach
                    // its connection.
                    if (this.Programacao.Conexao == null || this.Programacao.Conexao.Estado_Conexao == ConnectionState.Closed)
                        this.Programacao.Conexao = objConexao;
                    // The total already programmed is compared with the order quantity. For
                    // example, a quantity of 50 against 60 programmed returns the informative
                    // message without saving, while 60 against 60 passes.
                    this.Programacao.Pegar_Quantidade_Total_Programada(out dQuantidadeTotalProgramada);
                    if (myCabecalho.Ordem_Producao.Quantidade < dQuantidadeTotalProgramada)
                    {
                        // This early return happens before any transaction starts, so closing an
                        // owned connection is the only cleanup needed.
                        if (Fechar_Conexao == true)
                            objConexao.Fechar();

                        return new MensagemInformativa_Exception(string.Format(Negocios.Idiomas.Mensagens.Ordem_Producao_Msg_00001, myCabecalho.Ordem_Producao.Quantidade, dQuantidadeTotalProgramada));
                    }
                }

                // The transaction begins on whichever connection is in use, owned or supplied, and
                // is committed right after the order saves.
                objConexao.Transacao_Begin();

                // bEmpenhar_Estrutura is handed straight to the order's own save.
                // Dividir_Ordem_Producao passes true for the origin order and false for the new
                // one.
                myCabecalho.Ordem_Producao.Salvar(bEmpenhar_Estrutura: bEmpenhar_Estrutura);

                objConexao.Transacao_Commit();

                if (Fechar_Conexao == true)
                    objConexao.Fechar();
            }
            catch (Exception ex)
            {
                // Rollback and close happen only for an owned connection. With a caller's
                // connection, the open transaction is left for the caller to handle.
                if (objConexao != null)
                    if (Fechar_Conexao == true)
                        objConexao.Fechar_e_Rollback();

                retorno = ex;
            }
            finally
            {
                // Connection references are cleared only when the connection was opened here. With
                // a caller's connection, the header and its order stay attached to it.
                if (Fechar_Conexao == true)
                {
                    myCabecalho.Conexao = null;
                    myCabecalho.Ordem_Producao.Conexao = null;
                }
                // Programacao is checked for null because it stays null until a load.
                if (this.Programacao != null)
                    if (Fechar_Conexao == true)
                        this.Programacao.Conexao = null;
            }
            return retorno;
        }

        /// <summary>
        /// Recalculates the pending balance of one order, using the caller's connection if one is
        /// given.
        /// </summary>
        public static Exception Atualizar_Saldo_Pendente(clsOrdem_Producao Ordem_Producao, ConexaoSqlClient objConexao = null)
        {
            return _Atualizar_Saldo_Pendente(Ordem_Producao, null, objConexao);
        }

        /// <summary>
        /// Instance form for the current header's order, always on a new connection.
        /// </summary>
        public Exception Atualizar_Saldo_Pendente()
        {
            return _Atualizar_Saldo_Pendente(myCabecalho.Ordem_Producao, null);
        }

        /// <summary>
        /// Recalculates the pending balance for every order of one product.
        /// </summary>
        public static Exception Atualizar_Saldo_Pendente(clsProduto Produto, ConexaoSqlClient objConexao = null)
        {
            return _Atualizar_Saldo_Pendente(null, Produto, objConexao);
        }

        /// <summary>
        /// With neither an order nor a product, both procedure parameters are sent as DBNull.
        /// </summary>
        public static Exception Atualizar_Saldo_Pendente(ConexaoSqlClient objConexao = null)
        {
            return _Atualizar_Saldo_Pendente(null, null, objConexao);
        }

        private static Exception _Atualizar_Saldo_Pendente(clsOrdem_Producao Ordem_Producao, clsProduto Produto, ConexaoSqlClient objConexao = null)
        {
            // Fechar_Conexao marks an owned connection, which is the only kind closed here on
            // success or closed with rollback on failure.
            bool Fechar_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    Fechar_Conexao = true;
                }
                Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Atualizar_Saldo_Pendente");
                // A product takes precedence over an order. When both are given, the order is
                // ignored and @pror_pkey is sent as DBNull.
                if (Produto != null)
                {
                    objSP.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                    objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Produto.Pkey, false);
                }
                else if (Ordem_Producao != null)
                {
                    // Guid.Parse throws FormatException on an empty or malformed Pkey, and the
                    // catch below returns that exception.
                    objSP.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Ordem_Producao.Pkey), false);
                    objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, DBNull.Value, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                    objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, DBNull.Value, false);
                }
                // No transaction is opened here. The procedure runs on the connection as it is,
                // inside the caller's transaction if there is one.
                objConexao.Executar_Stored_Procedure(objSP);

                if (Fechar_Conexao == true)
                    objConexao.Fechar();

                return null;
            }
            catch (Exception ex)
            {
                // Fechar_e_Rollback runs only on an owned connection. A caller's connection is
                // left open, with its transaction untouched.
                if (objConexao != null)
                    if (Fechar_Conexao == true)
                        objConexao.Fechar_e_Rollback();

                return ex;
            }
        }

        /// <summary>
        /// Pegar Saldo Produzido
        /// </summary>
        public Exception Pegar_Saldo_Produzido(out decimal dQuantidade, ConexaoSqlClient objConexao = null)
        {
            // Delegates to the static overload with the header's order ID.
            return Pegar_Saldo_Produzido(myCabecalho.Ordem_Producao.ID, out dQuantidade, objConexao);
        }

        public static Exception Pegar_Saldo_Produzido(int iPror_ID, out decimal dQuantidade, ConexaoSqlClient objConexao = null)
        {
            // -1 is what dQuantidade holds if an exception occurs before the value is read.
            dQuantidade = -1;
            bool desconectar = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    desconectar = true;
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Pegar_Saldo_Produzido");
                objSP.Adicionar_Parametro("@pror_id", SqlDbType.Int, iPror_ID, false);
                objConexao.Carregar_Stored_Procedure(objSP);

                // Reads the first row of the first result table. With no rows, the indexer throws
                // IndexOutOfRangeException, which reaches the caller.
                DataRow row = objSP.Retorno_DataSet.Tables[0].Rows[0];

                dQuantidade = Convert.ToDecimal(row["qtde_produzida"]);

                // Null is the only value returned here. Failures are rethrown by the catch rather
                // than returned.
                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Closes only an owned connection that is still open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (desconectar)
                        objConexao.Fechar();
            }
        }

        /// <summary>
        /// Verifica se existe alguma programacao concluida(fim de producao) e retorna se a programacao foi concluída
        /// </summary>
        public bool Possui_Programacao_Concluida(ConexaoSqlClient objConexao = null)
        {
            // Checks the current header's order by its Pkey.
            return Possui_Programacao_Concluida(this.myCabecalho.Ordem_Producao.Pkey, objConexao);
        }

        public static bool Possui_Programacao_Concluida(string sPror_Pkey, ConexaoSqlClient objConexao = null)
        {
            bool desconectar = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    desconectar = true;
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Possui_Programacao_Concluida");
                // Guid.Parse requires a valid key string and throws FormatException otherwise.
                objSP.Adicionar_Parametro("@prom_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPror_Pkey), false);
                objConexao.Carregar_Stored_Procedure(objSP);

                // Returns true when the Total column of the first row is above zero. For example,
                // a total of 1 gives true and 0 gives false.
                return Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0M;
            }
            catch
            {
                // Errors propagate to the caller rather than being returned.
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (desconectar)
                        objConexao.Fechar();
            }
        }

        /// <summary>
        /// Excluir Item de Componentes da OP
        /// </summary>
        public Exception Excluir_Item(string sLog_Fonte, Ordem_Producao_Item item, bool bAjustar_Empenho, ConexaoSqlClient objConexao = null)
        {
            // desconectar marks an owned connection. bTransaction is true only between begin and
            // commit, so the catch rolls back only a transaction this method opened.
            bool desconectar = false;
            bool bTransaction = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    desconectar = true;
                }

                // A concluded programming blocks any component deletion, before any item-level
                // validation runs.
                if (this.Possui_Programacao_Concluida(objConexao) == true)
                    return new MensagemInformativa_Exception(Negocios.Idiomas.Mensagens.Ordem_Producao_Msg_00003);

                // The validation procedure returns two tables. The first has a Total of romaneio
                // uses, and the second has the item's WIP picking quantity and may have no rows.
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Excluir_Item_Validacoes");
                // GridCol_ID must hold the item's key as a GUID string, because Guid.Parse throws
                // FormatException otherwise.
                objSP.Adicionar_Parametro("@poit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(item.GridCol_ID), false);
                objConexao.Carregar_Stored_Procedure(objSP);

                if (Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0)
                    return new MensagemInformativa_Exception("Este item foi utilizado em um ou mais Romaneios, o que impede que seja excluído.");

                // An empty second table counts as no picking balance and lets the deletion go
                // ahead.
                if (objSP.Retorno_DataSet.Tables[1].Rows.Count > 0 && Convert.ToDecimal(objSP.Retorno_DataSet.Tables[1].Rows[0]["Qtde"]) > 0)
                    return new MensagemInformativa_Exception("Este item possui Saldo de Picking maior que zero no Almoxarifado WIP. Efetue a devolução do material pra poder removê-lo.");

                objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Excluir_Item");
                objSP.Adicionar_Parametro("@poit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(item.GridCol_ID), false);
                // The deletion and the event log share one transaction, so both commit together or
                // both roll back.
                objConexao.Transacao_Begin();
                bTransaction = true;
                objConexao.Executar_Stored_Procedure(objSP);

                // Log
                StringBuilder memo_kardex = new StringBuilder();
                // The event memo carries the product code and description on its first line and
                // the unit quantity after it. The event also records the product key as a
                // key-value pair.
                memo_kardex.AppendLine("Produto: [" + item.GridCol_Codigo + "] - [" + item.GridCol_Descricao + "]");
                memo_kardex.Append(string.Format("Qtde Unitária: {0}", item.GridCol_Qtde_Unitaria_FT));
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.OP_Componente_Excluir, sLog_Fonte, myCabecalho.Ordem_Producao.Numero, myCabecalho.Ordem_Producao.ID.ToString(), memo_kardex.ToString(),
                null, new KeyValuePair<string, string>("prod_pkey", item.GridCol_Prod_Pkey));

                objConexao.Transacao_Commit(false);
                bTransaction = false;

                // Empenho is adjusted after the commit on the same connection. An exception here
                // reaches the catch with bTransaction already false, so the committed deletion
                // stays.
                if (bAjustar_Empenho)
                {
                    myCabecalho.Ordem_Producao.Conexao = objConexao;
                    myCabecalho.Ordem_Producao.Ajustar_Empenho(null);
                }

                return null;
            }
            catch
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (bTransaction == true)
                        objConexao.Transacao_Rollback();

                // After any rollback the error is rethrown. Callers therefore get validation
                // refusals as returned values and other failures as exceptions.
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (desconectar)
                        objConexao.Fechar();
            }
        }

        /// <summary>
        /// Excluir uma Ordem de Produção
        /// </summary>
        public Exception Excluir(string sLog_Fonte, ConexaoSqlClient objConexao = null)
        {
            // Delegates to the static overload with the header's order ID.
            return Excluir(sLog_Fonte, myCabecalho.Ordem_Producao.ID, objConexao);
        }

        /// <summary>
        /// Opens no transaction of its own. Excluir and Resetar_Estrutura both call it inside their
        /// transactions, before deleting the order or registering the structure again.
        /// </summary>
        private static void _Resetar_Itens(ConexaoSqlClient objConexao, string sPror_Pkey)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Excluir_Reset_Itens");
            objSP.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPror_Pkey), false);
            objConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Deletes an order given its ID. It loads the order to get Numero and Pkey and checks two
        /// validation tables. Then, in one transaction, it resets the items, deletes the order with
        /// a memo and logs the event.
        /// </summary>
        public static Exception Excluir(string sLog_Fonte, int sPror_ID, ConexaoSqlClient objConexao = null)
        {
            bool desconectar = false;
            bool bTransaction = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    desconectar = true;
                }

                clsOrdem_Producao objOp = new clsOrdem_Producao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objOp.ID = sPror_ID;
                objOp.Carregar();

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Excluir_Validacoes");
                objSP.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOp.Pkey), false);
                objConexao.Carregar_Stored_Procedure(objSP);

                // Either validation table with a Total above zero returns its informative message
                // with the order number, before any transaction starts.
                if (Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0)
                    return new MensagemInformativa_Exception(string.Format(Negocios.Idiomas.Mensagens.Ordem_Producao_Msg_00004, objOp.Numero));

                if (Convert.ToDecimal(objSP.Retorno_DataSet.Tables[1].Rows[0]["Total"]) > 0)
                    return new MensagemInformativa_Exception(string.Format(Negocios.Idiomas.Mensagens.Ordem_Producao_Msg_00005, objOp.Numero));

                objConexao.Transacao_Begin();
                bTransaction = true;

                // Items are reset before the order row is deleted, both inside the same
                // transaction.
                _Resetar_Itens(objConexao, objOp.Pkey);

                // The memo embeds the server's date and the current user's login name.
                string memo_kardex = string.Format(" [OP EXCLUÍDA EM: {0:yyyy-MM-dd hh:MM} USUÁRIO: {1}", objConexao.Pegar_Data_Servidor(), GlobalUtil.Sessao.Sessao_Atual.Usuario.Nome_Login);
                objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Excluir_OP");
                objSP.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOp.Pkey), false);
                objSP.Adicionar_Parametro("@memo_kardex", SqlDbType.VarChar, memo_kardex, false);
                objConexao.Executar_Stored_Procedure(objSP);

                // The event is logged on the same connection, inside the transaction, so it rolls
                // back with the deletion.
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.OP_Excluir, sLog_Fonte, objOp.Numero, objOp.ID.ToString());

                objConexao.Transacao_Commit(false);
                bTransaction = false;

                return null;
            }
            catch
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (bTransaction == true)
                        objConexao.Transacao_Rollback();

                // Errors are rethrown after rollback, so only validation refusals come back as
                // returned values.
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (desconectar)
                        objConexao.Fechar();
            }
        }

        /// <summary>
        /// Resetar os componentes da estrutura de uma OP
        /// </summary>
        public static Exception Resetar_Estrutura(string sLog_Fonte, string sMemo_Justificativa, int iPror_ID, ConexaoSqlClient objConexao = null)
        {
            // Rebuilds an order's component structure. After the concluded-programming check and
            // two validation tables, it resets the items and registers the structure again in one
            // transaction, logging the event with the given justification.
            bool desconectar = false;
            bool bTransaction = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    desconectar = true;
                }

                clsOrdem_Producao objOp = new clsOrdem_Producao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objOp.ID = iPror_ID;
                objOp.Carregar();
                // These reads touch the product and movement types of the loaded order while the
                // connection is open. The values are not used afterwards.
                var almoxarifado = objOp.Produto;
                var tipo_movimento_entrada = objOp.Tipo_Movimento_Entrada;
                var tipo_movimento_saida = objOp.Tipo_Movimento_Saida;

                // A concluded programming blocks a reset with the same message used for deleting a
                // component.
                if (Possui_Programacao_Concluida(objOp.Pkey, objConexao) == true)
                    return new MensagemInformativa_Exception(Negocios.Idiomas.Mensagens.Ordem_Producao_Msg_00003);

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Resetar_Estrutura_Validacoes");
                objSP.Adicionar_Parametro("@pror_id", SqlDbType.Int, objOp.ID, false);
                objConexao.Carregar_Stored_Procedure(objSP);

                if (Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0)
                    return new MensagemInformativa_Exception("Esta OP possui um ou mais itens que foram utilizados em um ou mais Romaneios, o que impede que seja excluído.");

                // An empty second table counts as no picking balance.
                if (objSP.Retorno_DataSet.Tables[1].Rows.Count > 0 && Convert.ToDecimal(objSP.Retorno_DataSet.Tables[1].Rows[0]["Qtde"]) > 0)
                    return new MensagemInformativa_Exception("Esta OP possui um ou mais itens com Saldo de Picking maior que zero no Almoxarifado WIP. Efetue a devolução do material pra poder removê-lo.");

                objConexao.Transacao_Begin();
                bTransaction = true;

                _Resetar_Itens(objConexao, objOp.Pkey);

                // The structure is registered again right after the reset, inside the same
                // transaction.
                objOp.Registrar_Estrutura(false, false, false);

                string memo_kardex = string.Format(" [OP RESETADA EM: {0:yyyy-MM-dd hh:MM} USUÁRIO: {1}", objConexao.Pegar_Data_Servidor(), GlobalUtil.Sessao.Sessao_Atual.Usuario.Nome_Login);
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.OP_Reset_Componentes, sLog_Fonte, objOp.Numero, objOp.ID.ToString(), sMemo_Justificativa);

                objConexao.Transacao_Commit(false);
                bTransaction = false;

                return null;
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (bTransaction == true)
                        objConexao.Transacao_Rollback();

                // Unlike Excluir and Excluir_Item, this method returns errors after rollback
                // instead of rethrowing them.
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (desconectar)
                        objConexao.Fechar();
            }
        }

        #region Dividir Ordem de Produção

        /// <summary>
        /// Input for a split: how much goes to the new destination order and what to do with it.
        /// </summary>
        public class Dividir_Ordem_Producao_Param
        {
            /// <summary>
            /// Quantity moved to the new order. The origin keeps its current quantity minus this
            /// value.
            /// </summary>
            public decimal Quantidade_Destino { get; set; }
            /// <summary>
            /// When true, the destination gets a programming copied from the origin's first
            /// programming, but only if the origin still has one.
            /// </summary>
            public bool Programar_OP_Destino { get; set; }
            public bool Gerar_Rota_OP_Destino { get; set; }

            /// <summary>
            /// Posições do mapa que devem migrar pra OP de destino. Ignorado quando a OP de origem não tem mapa de unidades.
            /// </summary>
            public List<int> Posicoes_Mapa { get; set; } = new List<int>();
        }

        #region Dividir Ordem de Produção Validações

        public Exception Dividir_Ordem_Producao(Dividir_Ordem_Producao_Param param, ConexaoSqlClient objConexao = null)
        {
            // Splits this order in two. The origin keeps Quantidade minus Quantidade_Destino, and
            // a new order gets Quantidade_Destino, components scaled to it, copied dependents and,
            // when the origin has a unit map, the selected map positions. Each step returns an
            // Exception that is checked before the next step runs, so the first failure stops the
            // chain.
            bool desconectar = false;
            try
            {
                Exception retorno;

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    desconectar = true;
                }

                // The header's order is bound to objConexao before its programmings are read and
                // checked.
                this.Cabecalho.Ordem_Producao.Conexao = objConexao;

                // More than one programming blocks the split. With exactly one, it must have no
                // picking or conference movement.
                if (Cabecalho.Ordem_Producao.Programacoes.Count > 1)
                {
                    return new MensagemInformativa_Exception("Apenas Ordens não programadas ou com apenas uma programação podem ser divididas.");
                }
                if (Cabecalho.Ordem_Producao.Programacoes.Count == 1 && Cabecalho.Ordem_Producao.Programacoes[0].Possui_Movimento_de_Picking_ou_Conferencia())
                {
                    if (desconectar == true)
                        objConexao.Fechar();
                    return new MensagemInformativa_Exception("Apenas Ordens sem movimentações de Picking podem ser divididas.");
                }

                // Also yields iPosicoes_Mapa, the open map positions. Zero means the order has no
                // map, and the map steps below are then skipped.
                retorno = Validar_Divisao_Mapa(param, objConexao, out int iPosicoes_Mapa);
                if (retorno != null)
                {
                    if (desconectar == true)
                        objConexao.Fechar();
                    return retorno;
                }

                // Decides whether the single existing programming must be recreated for the
                // smaller origin quantity. bRecria stays false when the order has no programming.
                retorno = Divisao_Recria_Programacao_Origem(param.Quantidade_Destino, out bool bRecria, objConexao);
                if (retorno != null)
                {
                    if (desconectar == true)
                        objConexao.Fechar();

                    return retorno;
                }
                // For example, a quantity of 100 with a destination of 30 gives 70.
                decimal dSaldo_Necessario = Cabecalho.Ordem_Producao.Quantidade - param.Quantidade_Destino; // o Saldo Necessário da nova Programação será a diferença entre as Quantidades de Origem e Destino.
                if (this.myCabecalho.Ordem_Producao.Conexao == null || this.myCabecalho.Ordem_Producao.Conexao.Estado_Conexao == ConnectionState.Closed)
                    this.myCabecalho.Ordem_Producao.Conexao = objConexao;
                clsOrdem_Producao_Programacao objProgramacao_Resumo_Origem = null; // Objeto que armazena a Programacao de Resumo da OP de Origem, que ela está sendo dividida (a Programação Resumo terá que ser transferida e sua quantidade atualizada para se ajustar à nova quantidade de Origem ).
                // Recreation copies dates, picking movement types, notes, type and planned lot
                // from the first programming into a new one sized to dSaldo_Necessario. It then
                // programs that one and gets the new summary programming back in
                // objProgramacao_Resumo_Origem.
                if (bRecria)
                {
                    if (this.Programacao.Conexao == null || this.Programacao.Conexao.Estado_Conexao == ConnectionState.Closed)
                        this.Programacao.Conexao = objConexao;
                    Ordem_Producao_Programacoes.NovaProgramacao objNovaProgramacao = this.Programacao.Nova_Programacao();
                    objNovaProgramacao.Previsao_Inicio = this.Cabecalho.Ordem_Producao.Programacoes[0].Data_Previsao_Inicio;
                    objNovaProgramacao.Previsao_Conclusao = this.Cabecalho.Ordem_Producao.Programacoes[0].Data_Previsao_Conclusao;
                    objNovaProgramacao.Picking_Mov_Entrada = this.Cabecalho.Ordem_Producao.Programacoes[0].Tipo_Movimento_Transf_Entrada;
                    objNovaProgramacao.Picking_Mov_Saida = this.Cabecalho.Ordem_Producao.Programacoes[0].Tipo_Movimento_Transf_Saida;
                    objNovaProgramacao.Observacoes = this.Cabecalho.Ordem_Producao.Programacoes[0].Observacoes;
                    objNovaProgramacao.Tipo = this.Cabecalho.Ordem_Producao.Programacoes[0].Tipo_Programacao;
                    objNovaProgramacao.Lote_Previsto = this.Cabecalho.Ordem_Producao.Programacoes[0].Lote_Previsto;
                    objNovaProgramacao.Atualizar_Saldo_Necessario(dSaldo_Necessario);
                    retorno = Programacao.Programar(objNovaProgramacao, out objProgramacao_Resumo_Origem);
                    if (retorno == null)
                    {
                        // The old programming's appointments and route move to the new summary,
                        // then Motor_Atribuicao_MP runs for it, then the RQD moves. Each step runs
                        // only if the previous one returned null, and the old programming is
                        // deleted only after all of them succeed.
                        retorno = this.Cabecalho.Ordem_Producao.Programacoes[0].Transferir_Apontamentos(objProgramacao_Resumo_Origem);
                        if (retorno == null)
                        {
                            retorno = this.Cabecalho.Ordem_Producao.Programacoes[0].Transferir_Rota(objProgramacao_Resumo_Origem, true);
                            if (retorno == null)
                            {
                                retorno = Motor_Atribuicao_MP.Executar(Motor_Atribuicao_MP.eOrigem.Divisao_OP, objProgramacao_Resumo_Origem.Ordem_Producao_Pkey, objProgramacao_Resumo_Origem.Pkey, objConexao);
                            }
                            if (retorno == null)
                            {
                                retorno = this.Cabecalho.Ordem_Producao.Programacoes[0].Transferir_RQD(objProgramacao_Resumo_Origem);
                                if (retorno == null)
                                    this.Cabecalho.Ordem_Producao.Programacoes[0].Excluir();
                            }
                        }
                    }
                }
                if (retorno == null)
                {
                    // The origin's quantity is reduced and saved with empenho on the shared
                    // connection. Salvar's check then compares the new quantity with what remains
                    // programmed.
                    this.Cabecalho.Ordem_Producao.Quantidade = dSaldo_Necessario;
                    retorno = this.Salvar(bEmpenhar_Estrutura: true, objConexao: objConexao);
                }
                if (retorno == null)
                {
                    // The new order starts from an empty header and copies the origin's header
                    // fields. Its emission and final dates are one second later, and its quantity
                    // is the destination quantity.
                    Negocios.Producao.OP.Ordem_Producao objOP_Nova = new OP.Ordem_Producao();

                    objOP_Nova.Cabecalho.Ordem_Producao.Almoxarifado_MP = this.myCabecalho.Ordem_Producao.Almoxarifado_MP;
                    objOP_Nova.Cabecalho.Ordem_Producao.Almoxarifado_PA = this.myCabecalho.Ordem_Producao.Almoxarifado_PA;
                    objOP_Nova.Cabecalho.Ordem_Producao.Almoxarifado_WIP = this.myCabecalho.Ordem_Producao.Almoxarifado_WIP;
                    objOP_Nova.Cabecalho.Ordem_Producao.Tipo_Movimento_Entrada = this.myCabecalho.Ordem_Producao.Tipo_Movimento_Entrada;
                    objOP_Nova.Cabecalho.Ordem_Producao.Tipo_Movimento_Saida = this.myCabecalho.Ordem_Producao.Tipo_Movimento_Saida;
                    objOP_Nova.Cabecalho.Ordem_Producao.Ignorar_Quarentena = this.myCabecalho.Ordem_Producao.Ignorar_Quarentena;
                    objOP_Nova.Cabecalho.Ordem_Producao.Produto = this.myCabecalho.Ordem_Producao.Produto;
                    objOP_Nova.Cabecalho.Ordem_Producao.Data_Emissao = this.myCabecalho.Ordem_Producao.Data_Emissao.AddSeconds(1);
                    objOP_Nova.Cabecalho.Ordem_Producao.Data_Final = this.myCabecalho.Ordem_Producao.Data_Final.AddSeconds(1);
                    objOP_Nova.Cabecalho.Ordem_Producao.Quantidade = param.Quantidade_Destino;
                    objOP_Nova.Cabecalho.Ordem_Producao.Status_Ordem_Producao = this.myCabecalho.Ordem_Producao.Status_Ordem_Producao;
                    objOP_Nova.Cabecalho.Ordem_Producao.Tipo_Ordem_Producao = this.myCabecalho.Ordem_Producao.Tipo_Ordem_Producao;
                    objOP_Nova.Cabecalho.Ordem_Producao.Requer_Inspecao = this.myCabecalho.Ordem_Producao.Requer_Inspecao;
                    objOP_Nova.Cabecalho.Ordem_Producao.Tipo_Inspecao = this.myCabecalho.Ordem_Producao.Tipo_Inspecao;
                    objOP_Nova.Cabecalho.Ordem_Producao.Requer_Qualificacao_Tecnica_RQT = this.myCabecalho.Ordem_Producao.Requer_Qualificacao_Tecnica_RQT;
                    objOP_Nova.Cabecalho.Ordem_Producao.Observacoes_Inspecao = this.myCabecalho.Ordem_Producao.Observacoes_Inspecao;
                    objOP_Nova.Cabecalho.Ordem_Producao.Norma_Atendida = this.myCabecalho.Ordem_Producao.Norma_Atendida;
                    objOP_Nova.Cabecalho.Ordem_Producao.Numero_Desenho = this.myCabecalho.Ordem_Producao.Numero_Desenho;
                    objOP_Nova.Cabecalho.Ordem_Producao.Desenho_Aprovado_Cliente = this.myCabecalho.Ordem_Producao.Desenho_Aprovado_Cliente;
                    objOP_Nova.Cabecalho.Ordem_Producao.Descricao_Tecnica = this.myCabecalho.Ordem_Producao.Descricao_Tecnica;
                    objOP_Nova.Cabecalho.Ordem_Producao.Observacoes = this.myCabecalho.Ordem_Producao.Observacoes;

                    // Saved without empenho on the shared connection, then reloaded by Carregar,
                    // which opens a connection of its own, so the new object gets its loaded
                    // parts.
                    retorno = objOP_Nova.Salvar(false, objConexao);
                    if (retorno == null)
                        retorno = objOP_Nova.Carregar();
                    // On failure, an owned connection is closed with rollback before returning.
                    if (retorno != null)
                    {
                        if (desconectar == true)
                            objConexao.Fechar_e_Rollback();
                        return retorno;
                    }

                    // Carregar detached the connection in its finally block, so the new order is
                    // bound to objConexao again before items are registered.
                    if (objOP_Nova.Cabecalho.Ordem_Producao.Conexao == null || objOP_Nova.Cabecalho.Ordem_Producao.Conexao.Estado_Conexao == ConnectionState.Closed)
                        objOP_Nova.Cabecalho.Ordem_Producao.Conexao = objConexao;

                    // Each origin component is registered on the new order with its unit quantity
                    // and a structure quantity of unit × destination quantity. For example, 2.5
                    // per unit with a destination of 30 gives 75.
                    foreach (Ordem_Producao_Item item_para_pegar_de_origem in this.Componentes.Itens)
                    {
                        objOP_Nova.Cabecalho.Ordem_Producao.Registrar_Item(new clsProduto(GlobalUtil.Sessao.Sessao_Atual) { Pkey = item_para_pegar_de_origem.GridCol_Prod_Pkey }, item_para_pegar_de_origem.GridCol_Qtde_Unitaria_FT, item_para_pegar_de_origem.GridCol_Qtde_Unitaria_FT * param.Quantidade_Destino); // Esse campo é a quantidade de Estrutura
                    }

                    // Empenho is adjusted once, after all items are registered.
                    objOP_Nova.Cabecalho.Ordem_Producao.Ajustar_Empenho();

                    // Dependents are copied by a procedure from the origin key to the destination
                    // key, only when the origin header lists any.
                    if (this.myCabecalho.Dependentes.Count > 0)
                    {
                        Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Dependente_Copiar");
                        objSP.Adicionar_Parametro("@origem_pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCabecalho.Ordem_Producao.Pkey), false);
                        objSP.Adicionar_Parametro("@destino_pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOP_Nova.Cabecalho.Ordem_Producao.Pkey), false);
                        objConexao.Executar_Stored_Procedure(objSP);
                    }

                    // Caso tenha sido gerada uma nova Programação a partir da programação original, a Programação Resumo precisará ter sua quantidade alterada e também ser movida para a OP de destino
                    if (objProgramacao_Resumo_Origem != null)
                    {
                        // The next sequence is asked for with zero programmed and a deviation
                        // equal to minus the summary's quantity. The returned sequence is then
                        // stored on the summary programming.
                        this.Programacao.Conexao = objConexao;
                        string stempSequencia = this.Programacao.Nova_Programacao().Pegar_Sequencia(objConexao: objConexao, dQtde_Programada: 0, dDesvio_Total_Programado: (objProgramacao_Resumo_Origem.Quantidade * -1));
                        objProgramacao_Resumo_Origem.Atualizar_Sequencia(stempSequencia);
                    }
                    // With a map, the selected positions move to the new order. When a summary was
                    // recreated, the origin's remaining positions are linked to it: for example, a
                    // remainder of 70 links 70 positions.
                    if (retorno == null && iPosicoes_Mapa > 0)
                    {
                        retorno = Ordem_Producao_Mapa.Dividir(this.Cabecalho.Ordem_Producao.ID, objOP_Nova.Cabecalho.Ordem_Producao.ID, param.Posicoes_Mapa, objConexao);
                        if (retorno == null && objProgramacao_Resumo_Origem != null)
                            retorno = Ordem_Producao_Mapa.Vincular_Programacao_Total(this.Cabecalho.Ordem_Producao.ID, objProgramacao_Resumo_Origem.ID, Convert.ToInt32(dSaldo_Necessario), objConexao);
                    }
                    // The destination is programmed only when requested and when the origin has a
                    // programming to copy from, sized to Quantidade_Destino. With a map, the
                    // destination's selected positions are linked to its new summary.
                    if (retorno == null && param.Programar_OP_Destino == true)
                    {
                        if (this.Cabecalho.Ordem_Producao.Programacoes.Count > 0)
                        {
                            objOP_Nova.Programacao.Conexao = objConexao;
                            Ordem_Producao_Programacoes.NovaProgramacao objNovaProgramacao = objOP_Nova.Programacao.Nova_Programacao();
                            objNovaProgramacao.Previsao_Inicio = this.Cabecalho.Ordem_Producao.Programacoes[0].Data_Previsao_Inicio;
                            objNovaProgramacao.Previsao_Conclusao = this.Cabecalho.Ordem_Producao.Programacoes[0].Data_Previsao_Conclusao;
                            objNovaProgramacao.Picking_Mov_Entrada = this.Cabecalho.Ordem_Producao.Programacoes[0].Tipo_Movimento_Transf_Entrada;
                            objNovaProgramacao.Picking_Mov_Saida = this.Cabecalho.Ordem_Producao.Programacoes[0].Tipo_Movimento_Transf_Saida;
                            objNovaProgramacao.Observacoes = this.Cabecalho.Ordem_Producao.Programacoes[0].Observacoes;
                            objNovaProgramacao.Tipo = this.Cabecalho.Ordem_Producao.Programacoes[0].Tipo_Programacao;
                            objNovaProgramacao.Lote_Previsto = this.Cabecalho.Ordem_Producao.Programacoes[0].Lote_Previsto;
                            objNovaProgramacao.Atualizar_Saldo_Necessario(param.Quantidade_Destino);
                            retorno = objOP_Nova.Programacao.Programar(objNovaProgramacao, out clsOrdem_Producao_Programacao objProgramacao_Resumo_Destino);
                            if (retorno == null && iPosicoes_Mapa > 0 && objProgramacao_Resumo_Destino != null)
                            {
                                retorno = Ordem_Producao_Mapa.Vincular_Programacao_Total(objOP_Nova.Cabecalho.Ordem_Producao.ID, objProgramacao_Resumo_Destino.ID, param.Posicoes_Mapa.Count, objConexao);
                            }
                        }
                    }
                }
                // On this exit, an owned connection is closed and detached from the header, and
                // whatever retorno holds is returned.
                if (desconectar == true)
                {
                    objConexao.Fechar();
                    this.myCabecalho.Ordem_Producao.Conexao = null;
                    this.myCabecalho.Conexao = null;
                }
                return retorno;
            }
            catch (Exception ex)
            {
                // Exceptions are returned. Only an owned connection is closed with rollback.
                if (objConexao != null)
                    if (desconectar == true)
                        objConexao.Fechar_e_Rollback();

                return ex;
            }
        }
        public Exception Divisao_Recria_Programacao_Origem(decimal dQuantidade_Destino, out bool bRecria, ConexaoSqlClient objConexao = null)
        {
            // bRecria is false on any early exit, including errors. Errors are returned, and an
            // owned connection is closed in finally.
            bool desconectar = false;
            bRecria = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    desconectar = true;
                }
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Divisao_Programacao_Origem");
                objSP.Adicionar_Parametro("@pror_id", SqlDbType.Int, Cabecalho.Ordem_Producao.ID, false);
                objConexao.Carregar_Stored_Procedure(objSP); // O StoredProcedure pode retornar 0 se ainda não tiver programações na OP
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count != 1)
                {
                    return null; // Se não retornar nenhuma Programação, mantem o bRecria = false
                }
                DataRow oProgramacao_Encontrada = objSP.Retorno_DataSet.Tables[0].Rows[0];

                // prom_qty is the programming's current quantity, compared below with what the
                // origin keeps after the split.
                decimal dSaldo_Necessario_Atual = Convert.ToDecimal(oProgramacao_Encontrada["prom_qty"]);
                clsOrdem_Producao_Programacao.eTipo tipo = (clsOrdem_Producao_Programacao.eTipo)Convert.ToInt16(oProgramacao_Encontrada["prom_tipo"].ToString());
                decimal dSaldo_Necessario_Destino = Cabecalho.Ordem_Producao.Quantidade - dQuantidade_Destino;

                // The origin programming is recreated only when its quantity is larger than what
                // the origin keeps after the split (no programming type is a summary). For
                // example, prom_qty 100, order 100 and destination 30 leave 70, so 100 > 70 gives
                // true. A prom_qty of 70 or less gives false.
                bRecria = (dSaldo_Necessario_Atual > dSaldo_Necessario_Destino);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (desconectar)
                        objConexao.Fechar();
            }

        }

        private Exception Validar_Divisao_Mapa(Dividir_Ordem_Producao_Param param, ConexaoSqlClient objConexao, out int iPosicoes_Mapa)
        {
            // Checks that a split matches the unit map. The open positions must equal the order's
            // whole quantity, the destination quantity must be a whole number, and exactly that
            // many positions must be selected.
            iPosicoes_Mapa = 0;

            // An error from reading the open positions is returned as it is.
            Exception erro = Ordem_Producao_Mapa.Pegar_Quantidade_Aberta(this.Cabecalho.Ordem_Producao.ID, out iPosicoes_Mapa, objConexao);
            if (erro != null)
                return erro;

            // OP sem mapa: nada a validar.
            if (iPosicoes_Mapa == 0)
                return null;

            // decimal.Truncate drops the fraction of the order quantity. For example, an order of
            // 100 with 100 open positions passes, while 100 with 98 fails.
            if (iPosicoes_Mapa != decimal.Truncate(this.Cabecalho.Ordem_Producao.Quantidade))
            {
                return new MensagemInformativa_Exception(string.Format(
                    "A OP {0} tem quantidade {1} e {2} posição(ões) no mapa. ",
                    this.Cabecalho.Ordem_Producao.Numero, this.Cabecalho.Ordem_Producao.Quantidade, iPosicoes_Mapa)
                    + "Acerte o mapa antes de dividir a OP.");
            }

            // A destination of 30 passes, while 30.5 fails because Truncate gives 30.
            if (param.Quantidade_Destino != decimal.Truncate(param.Quantidade_Destino))
            {
                return new MensagemInformativa_Exception(string.Format(
                    "A OP {0} tem mapa de unidades, então a quantidade da OP de destino precisa ser inteira. Informado: {1}.",
                    this.Cabecalho.Ordem_Producao.Numero, param.Quantidade_Destino));
            }

            // A null list counts as zero selected positions.
            int iSelecionadas = (param.Posicoes_Mapa == null) ? 0 : param.Posicoes_Mapa.Count;
            // For example, a destination of 30 requires exactly 30 selected positions.
            if (iSelecionadas != Convert.ToInt32(param.Quantidade_Destino))
            {
                return new MensagemInformativa_Exception(string.Format(
                    "A OP {0} tem mapa de unidades. Selecione exatamente {1} posição(ões) do mapa para a OP de destino — ",
                    this.Cabecalho.Ordem_Producao.Numero, Convert.ToInt32(param.Quantidade_Destino))
                    + string.Format("há {0} selecionada(s).", iSelecionadas));
            }

            return null;
        }

        #endregion

        #endregion

        #region Geração de Cascata

        public static Exception Gerar_Cascata(int iPror_ID, bool bCascata_Integral, ConexaoSqlClient objConexao = null)
        {
            // Loads the order by ID and runs its cascade generation inside a transaction, with
            // bCascata_Integral passed through. Failures roll back and are rethrown.
            bool desconectar = false;
            bool bTransaction = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    desconectar = true;
                }

                clsOrdem_Producao objOP = new clsOrdem_Producao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objOP.ID = iPror_ID;
                objOP.Carregar();

                objConexao.Transacao_Begin();
                bTransaction = true;

                objOP.Gerar_Cascata(bCascata_Integral);

                objConexao.Transacao_Commit(false);
                bTransaction = false;

                return null;
            }
            catch
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (bTransaction == true)
                        objConexao.Transacao_Rollback();

                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (desconectar)
                        objConexao.Fechar();
            }
        }

        #endregion

        #region Rota

        public static Exception Atribuir_Rota_Padrao(int iPror_ID, bool Excluir_Anterior, ConexaoSqlClient objConexao = null)
        {
            // Copies the product's default route into the order's process flow. It reads the
            // product and order keys by ID, fetches the route, and adds the route's operations in
            // one transaction, optionally after deleting the existing flow rows.
            bool desconectar = false;
            bool bTransaction = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    desconectar = true;
                }

                // Carregar Produto da Ordem de Produção
                string sProd_pkey = objConexao.Pegar_Campo(string.Format("SELECT pror_prod_fkey FROM Production_Order WHERE pror_id = {0}", iPror_ID), string.Empty).ToString();
                // An empty product key means no order was found with this ID, which is returned as
                // an informative message.
                if (sProd_pkey.IsNullOrWhiteSpace())
                    return new MensagemInformativa_Exception(string.Format("OP não localizada Pror_ID {0}.", iPror_ID));

                // Carregar Pkey da Ordem de produção
                string sPror_pkey = objConexao.Pegar_Campo(string.Format("SELECT pror_pkey FROM Production_Order WHERE pror_id = {0}", iPror_ID), string.Empty).ToString();
                if (sProd_pkey.IsNullOrWhiteSpace())
                    return new MensagemInformativa_Exception(string.Format("OP não localizada Pror_ID {0}.", iPror_ID));
              
                // Carregar Rota Padrão
                clsRota_Fabricacao objRota = Ficha_Circulante.Pegar_Rota_Padrao(new clsProduto(GlobalUtil.Sessao.Sessao_Atual) { Pkey = sProd_pkey }, objConexao);
                // A missing default route is not an error: nothing is written and null is
                // returned.
                if (objRota == null)
                    return null;

                // Registrar Rota Padrão
                if (objRota.Itens.Count > 0)
                {
                    // The transaction is opened only when the route has operations, so an empty
                    // route writes nothing, not even the delete.
                    objConexao.Transacao_Begin();
                    bTransaction = true;

                    // With Excluir_Anterior, the order's previous flow rows are deleted inside the
                    // same transaction before the new ones are added.
                    if (Excluir_Anterior)
                        objConexao.Executar_Sql("DELETE FROM Process_Flow_Report WHERE flcr_pror_fkey = '" + Guid.Parse(sPror_pkey).ToString() + "'");

                    // One Sequencia numbered 0 for this order receives the operations in the order
                    // of objRota.Itens.
                    Ficha_Circulante.Sequencia objEtapa_Fabricacao = new Ficha_Circulante.Sequencia(0, sPror_pkey, string.Empty);
                    foreach (clsRota_Fabricacao_Item Item in objRota.Itens)
                    {
                        // New objects carry only the identifiers copied from the route item, plus
                        // this order's product key.
                        clsOperacao_Fabril Operacao_Fabril = new clsOperacao_Fabril(GlobalUtil.Sessao.Sessao_Atual) { ID = Item.Operacao_Fabril.ID, Pkey = Item.Operacao_Fabril.Pkey };
                        clsEquipamento Equipamento = new clsEquipamento(GlobalUtil.Sessao.Sessao_Atual) { ID = Item.Equipamento.ID, Nome = Item.Equipamento.Nome };
                        clsProduto Produto = new clsProduto(GlobalUtil.Sessao.Sessao_Atual) { Pkey = sProd_pkey };
                        objEtapa_Fabricacao.Adicionar_Operacao(Operacao_Fabril, Equipamento, Item.Tempo_Producao, Item.Tempo_Setup, Produto, 0, false, string.Empty, string.Empty, Item.Orientacoes_Fabricacao, objConexao);
                    }

                    objConexao.Transacao_Commit(false);
                    bTransaction = false;
                }

                return null;
            }
            catch
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (bTransaction == true)
                        objConexao.Transacao_Rollback();

                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (desconectar)
                        objConexao.Fechar();
            }
        }

        #endregion

        #region Editar Classificacao

        public static Exception Editar_Classificacao(clsOrdem_Producao op, string sLog_Fonte, string nova_classificacao, string motivo, ConexaoSqlClient objConexao = null)
        {
            // Changes an order's classification inside a transaction and logs the change with the
            // given reason. Errors are returned after rollback.
            bool desconectar = false;
            bool bTransaction = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    desconectar = true;
                }

                clsOrdem_Producao objOp = new clsOrdem_Producao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objOp.ID = op.ID;
                objOp.Pkey = op.Pkey;

                // The order is rejected only when it has neither an ID nor a Pkey. Either one is
                // enough to go on.
                if (op.ID == int.MinValue && string.IsNullOrWhiteSpace(op.Pkey))
                    return new MensagemInformativa_Exception(string.Format("Ordem de Produção não encontrada ID: {0} | Pkey: {1}", op.ID, op.Pkey));

                // The order is loaded before the transaction begins.
                objOp.Carregar();
                objConexao.Transacao_Begin();
                bTransaction = true;

                objOp.Atualizar_Classificacao(nova_classificacao);

                string log = string.Empty;
                log = "Classificaçào alterada de " + objOp.Classificacao + " para " + nova_classificacao + ". Motivo: " + motivo;
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.OP_Editar_Sequencia, sLog_Fonte, objOp.Numero, objOp.ID.ToString(), log);

                objConexao.Transacao_Commit(false);
                bTransaction = false;

                return null;
            }
            catch (Exception ex)
            {
                if (bTransaction == true)
                    objConexao.Transacao_Rollback();

                return ex;
            }
            finally
            {
                if (desconectar && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        #endregion

        #region Desmontagem

        public Exception Desmontagem_Importar_Itens_por_Programacao(clsOrdem_Producao_Programacao programacaoOrigem)
        {
            // Imports items for a disassembly order from an existing programming through a
            // procedure, passing this order's quantity, key and MP warehouse. It always uses a
            // connection of its own and opens no transaction.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                myCabecalho.Ordem_Producao.Conexao = objConexao;
                // When only the ID is known, the order is loaded to get the Pkey the procedure
                // needs.
                if (myCabecalho.Ordem_Producao.ID != int.MinValue && myCabecalho.Ordem_Producao.Pkey.IsNullOrWhiteSpace())
                    myCabecalho.Ordem_Producao.Carregar();

                clsOrdem_Producao_Programacao programacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                programacao.Pkey = programacaoOrigem.Pkey;
                programacao.ID = programacaoOrigem.ID;
                // The origin programming is loaded again from its Pkey and ID on this connection.
                programacao.Carregar();

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocio_Ordem_Producao_Desmontagem_Importar_Itens_por_Programacao");
                objSP.Adicionar_Parametro("@origem_prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(programacao.Pkey), false);
                objSP.Adicionar_Parametro("@destino_pror_qty", SqlDbType.Decimal, myCabecalho.Ordem_Producao.Quantidade, false);
                objSP.Adicionar_Parametro("@destino_pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCabecalho.Ordem_Producao.Pkey), false);
                // Almoxarifado_MP_ID is parsed as a GUID, so it must hold a key string.
                objSP.Adicionar_Parametro("@destino_pror_mp_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCabecalho.Ordem_Producao.Almoxarifado_MP_ID), false);

                objConexao.Executar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                // The header's order is detached from the connection on every exit, including
                // after an error.
                myCabecalho.Ordem_Producao.Conexao = null;
            }
        }

        public Exception Desmontagem_Importar_Itens_por_Listagem(List<ItensDesmontados> itens, eDesmontagem_Tipo_Custo tipo_custo)
        {
            // Replaces this order's items with the given disassembly list in one transaction. All
            // existing items are deleted first, then one item is saved for each row with a
            // positive required quantity.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                objConexao.Transacao_Begin();

                // The order is loaded only if it is not loaded yet, on the transactional
                // connection.
                if (myCabecalho.Ordem_Producao.Carregado == false)
                {
                    myCabecalho.Ordem_Producao.Conexao = objConexao;
                    myCabecalho.Ordem_Producao.Carregar();
                }

                // The delete runs before any insert. An empty list, or one whose rows are all
                // skipped, leaves the order with no items once committed.
                objConexao.Executar_Sql("DELETE FROM Production_Order_Moviment_Itens WHERE poit_pror_fkey = '" + Guid.Parse(this.myCabecalho.Ordem_Producao.Pkey).ToString() + "'");

                foreach (ItensDesmontados item in itens)
                {
                    // Rows with a required quantity of zero or below are skipped.
                    if (item.GridGol_MP_Qtde_Requerida > 0)
                    {
                        clsProduto Produto = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        Produto.Pkey = item.GridGol_Prod_Pkey;

                        clsOrdem_Producao_Item ordem_item = new clsOrdem_Producao_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        ordem_item.Ordem_Producao = myCabecalho.Ordem_Producao;
                        ordem_item.Produto = new clsProduto(GlobalUtil.Sessao.Sessao_Atual) { Pkey = item.GridGol_Prod_Pkey };
                        ordem_item.Almoxarifado = myCabecalho.Ordem_Producao.Almoxarifado_MP;
                        ordem_item.Quantidade_Estrutura = item.GridGol_MP_Qtde_Unitaria;
                        // The requested quantity is unit quantity × order quantity, rounded to 3
                        // places. For example, 0.3333 × 3 gives 0.9999.
                        ordem_item.Quantidade_Requisitado = Math.Round(item.GridGol_MP_Qtde_Unitaria * myCabecalho.Ordem_Producao.Quantidade, 3);

                        // Custo_Medio takes the average cost from the order's MP warehouse, and
                        // Custo_Reposicao loads the product's replacement cost attribute. The enum
                        // has only these two values.
                        if (tipo_custo == eDesmontagem_Tipo_Custo.Custo_Medio)
                        {
                            clsAlmoxarifado al = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                            al.Pkey = myCabecalho.Ordem_Producao.Almoxarifado_MP.Pkey;
                            ordem_item.Custo_Unitario = al.Pegar_Custo_Medio(ordem_item.Produto);
                        }
                        else if (tipo_custo == eDesmontagem_Tipo_Custo.Custo_Reposicao)
                        {
                            Produto.Conexao = objConexao;
                            Produto.Carregar_Atributo(Produto, "Custo_Reposicao");
                            Produto.Conexao = null;
                            ordem_item.Custo_Unitario = Produto.Custo_Reposicao;
                        }

                        ordem_item.Salvar();
                    }

                }
                // The header's order is detached only after a successful commit. finally closes
                // the connection either way.
                objConexao.Transacao_Commit(false);
                myCabecalho.Ordem_Producao.Conexao = null;
                return null;
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && objConexao.Em_Transacao)
                    objConexao.Transacao_Rollback();

                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Cost source for imported disassembly items, read by
        /// Desmontagem_Importar_Itens_por_Listagem.
        /// </summary>
        public enum eDesmontagem_Tipo_Custo
        {
            Custo_Medio = 0,
            Custo_Reposicao = 1
        }

        public Exception Pegar_Itens_a_Desmontar(out List<ItensDesmontados> itens)
        {
            // Returns the order's items to disassemble as ItensDesmontados, one for each row of
            // the procedure's first table. itens is created first, so on an error it is an empty
            // list rather than null.
            ConexaoSqlClient objConexao = null;
            itens = new List<ItensDesmontados>();
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                // Only the Pkey attribute is loaded, and only when the ID is known but the key is
                // missing.
                if (myCabecalho.Ordem_Producao.ID != int.MinValue && myCabecalho.Ordem_Producao.Pkey.IsNullOrWhiteSpace())
                {
                    myCabecalho.Ordem_Producao.Conexao = objConexao;
                    myCabecalho.Ordem_Producao.Carregar_Atributo(myCabecalho.Ordem_Producao, "Pkey");
                    myCabecalho.Ordem_Producao.Conexao = null;
                }
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Pegar_Itens_a_Desmontar");
                objSP.Adicionar_Parametro("@poit_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCabecalho.Ordem_Producao.Pkey), false);
                objConexao.Carregar_Stored_Procedure(objSP);
                // The connection closes as soon as the data is loaded. The rows are then converted
                // without it.
                objConexao.Fechar();

                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    ItensDesmontados item = new ItensDesmontados(dr);
                    itens.Add(item);
                }
                return null;
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && objConexao.Em_Transacao)
                    objConexao.Transacao_Rollback();

                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }
        public Exception Desmontagem_Processar_Desmontagem(out clsKardex kardexSaida, out List<clsKardex> listKardexEntrada)
        {
            // Posts a disassembly in one transaction. It inserts a summary programming for the
            // whole order quantity and posts an entry movement into the MP warehouse for each
            // item, with a history row. Then it posts an output movement of the product from the
            // PA warehouse at the derived unit cost, and closes the programming with the produced
            // quantity and the output kardex.
            listKardexEntrada = new List<clsKardex>();
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myCabecalho.Ordem_Producao.Conexao = objConexao;

                // The order is loaded only if needed, on the connection that then begins the
                // transaction.
                if (myCabecalho.Ordem_Producao.Carregado == false)
                    myCabecalho.Ordem_Producao.Carregar();

                objConexao.Transacao_Begin();

                // data_servidor sets the programming's dates. Each stock movement reads the server
                // date again.
                DateTime data_servidor = objConexao.Pegar_Data_Servidor();

                // Inserir Programação Resumo
                clsOrdem_Producao_Programacao programacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                programacao.Data_Previsao_Conclusao = data_servidor;
                programacao.Data_Previsao_Inicio = data_servidor;
                programacao.Lote_Previsto = string.Empty;
                programacao.Observacoes = string.Empty;
                programacao.Ordem_Producao = this.myCabecalho.Ordem_Producao;
                programacao.Quantidade = myCabecalho.Ordem_Producao.Quantidade;
                programacao.Sequencia = string.Empty;
                programacao.Tipo_Movimento_Transf_Entrada = null;
                programacao.Tipo_Movimento_Transf_Saida = null;
                programacao.Tipo_Programacao = clsOrdem_Producao_Programacao.eTipo.Programacao_por_Saldo;
                // Inserted before the items are processed, so its Pkey can be stored on each
                // history row.
                programacao.Inserir();

                // Movimentar Itens do Componente em Desmontagem (entrada)
                clsEstoque Estoque_Entrada = new clsEstoque(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                decimal value_numerator = 0;

                string sql = "SELECT * FROM Production_Order_Moviment_Itens WHERE poit_pror_fkey = '" + Guid.Parse(myCabecalho.Ordem_Producao.Pkey).ToString() + "'";
                DataTable dt = objConexao.Carregar_DataSet(sql).Tables[0];
                foreach (DataRow dr in dt.Rows)
                {
                    // poit_qty is the requested quantity with its sign flipped, and the cost total
                    // adds poit_qty × unit cost. For example, items of 2 at cost 10 and 3 at cost
                    // 5 give poit_qty values of −2 and −3 and a total of −35.
                    decimal poit_qty = Convert.ToDecimal(dr["poit_qty_requisitado"]) * -1;
                    decimal poit_custo_unitario = Convert.ToDecimal(dr["poit_custo_unitario"]);
                    value_numerator += (poit_qty * poit_custo_unitario);
                    clsProduto produto = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    produto.Pkey = dr["poit_prod_fkey"].ToString();
                    produto.Carregar();

                    // Each item's movement uses the order's entry movement type into its MP
                    // warehouse. The returned kardex is added to listKardexEntrada.
                    Estoque_Entrada.Movimentar(false, objConexao.Pegar_Data_Servidor(), myCabecalho.Ordem_Producao.Tipo_Movimento_Entrada, myCabecalho.Ordem_Producao.Almoxarifado_MP, produto, myCabecalho.Ordem_Producao.Numero, poit_qty, poit_custo_unitario,
                        "Entrada por Processo de Desmontagem",
                        null/*Centro de Custo*/, out clsKardex oKardex);

                    listKardexEntrada.Add(oKardex);

                    //Gravar O histórico do kardex de entrada do componente para guardar o valor de custo utilizado nesta entrada
                    SQLEdit objEdit = new SQLEdit();
                    // The history row links the programming, product, item and entry kardex. It
                    // stores poit_qty as both allocated and used balance, zero deviation and the
                    // cost used.
                    objEdit.AddNew("Production_Order_Moviment_History", SQLEdit.eType.Sql_Server);
                    objEdit.Fd("prhy_pkey", "NEWID()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
                    objEdit.Fd("prhy_prom_fkey", programacao.Pkey, SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
                    objEdit.Fd("prhy_prod_fkey", dr["poit_prod_fkey"].ToString(), SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
                    objEdit.Fd("prhy_saldo_alocado", poit_qty, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objEdit.Fd("prhy_saldo_utilizado", poit_qty, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objEdit.Fd("prhy_saldo_desvio", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objEdit.Fd("prhy_custo", poit_custo_unitario, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objEdit.Fd("prhy_tipo_valorizacao", "C", SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
                    objEdit.Fd("prhy_poit_fkey", dr["poit_pkey"].ToString(), SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
                    objEdit.Fd("prhy_baixa_kard_fkey", oKardex.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objEdit.CreateSQL();
                    objConexao.Executar_Sql(objEdit.SQL);
                }

                // The output's unit cost is the cost total divided by minus the order quantity.
                // With a total of −35 and an order of 1, it is 35. An order quantity of zero makes
                // the decimal division throw DivideByZeroException, which the catch returns.
                decimal valor_custo_unit = value_numerator / (myCabecalho.Ordem_Producao.Quantidade * -1);

                // The output moves minus the order quantity of the order's product out of its PA
                // warehouse, with the order's exit movement type, at that unit cost.
                Estoque_Entrada.Movimentar(false, objConexao.Pegar_Data_Servidor(), myCabecalho.Ordem_Producao.Tipo_Movimento_Saida, myCabecalho.Ordem_Producao.Almoxarifado_PA, myCabecalho.Ordem_Producao.Produto, myCabecalho.Ordem_Producao.Numero, myCabecalho.Ordem_Producao.Quantidade * -1,
                        valor_custo_unit,
                        "Saída por Processo de Desmontagem",
                        null/*Centro de Custo*/, out kardexSaida);

                SQLEdit objEditOP = new SQLEdit();
                // The programming inserted above gets a produced quantity equal to the order
                // quantity, the database's current date as its end date, and the output kardex ID.
                objEditOP.Edit("Production_Order_Moviment", "WHERE prom_pkey = '" + Guid.Parse(programacao.Pkey).ToString() + "'", SQLEdit.eType.Sql_Server);
                objEditOP.Fd("prom_qty_produzido", myCabecalho.Ordem_Producao.Quantidade, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                objEditOP.Fd("prom_end__date", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
                objEditOP.Fd("prom_kard_fkey", kardexSaida.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                objEditOP.CreateSQL();
                objConexao.Executar_Sql(objEditOP.SQL);

                objConexao.Transacao_Commit(false);

                // Runs after the commit, on a connection of its own. Its returned value is not
                // used in the result of this method.
                this.Atualizar_Saldo_Pendente();

                return null;
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && objConexao.Em_Transacao)
                    objConexao.Transacao_Rollback();
                // kardexSaida must be assigned on every path, so the catch sets it to null.
                // listKardexEntrada keeps whatever kardex objects were added before the failure.
                kardexSaida = null;
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                // The header's order is detached from the connection on every exit.
                myCabecalho.Ordem_Producao.Conexao = null;
            }
        }

        /// <summary>
        /// Grid row for one disassembly item, built from a procedure row. The unit and required
        /// quantities are linked, so setting either one recomputes the other from
        /// GridGol_PA_Qtde_OP.
        /// </summary>
        public class ItensDesmontados
        {
            #region Proprieades grid somente leitura (EXIBIÇÃO)
            public string GridGol_Prod_Pkey { get; private set; } = string.Empty;
            public string GridGol_Codigo { get; private set; } = string.Empty;
            public string GridGol_Descricao { get; set; } = string.Empty;
            public string GridGol_UN { get; set; } = string.Empty;
            /// <summary>
            /// Backing field for GridGol_MP_Qtde_Unitaria. It holds -1 until set.
            /// </summary>
            private decimal myGridGol_MP_Qtde_Unitaria = -1;
            /// <summary>
            /// Order quantity used by both linked setters. It holds -1 until the constructor sets
            /// it.
            /// </summary>
            public decimal GridGol_PA_Qtde_OP { get; set; } = -1;
            #endregion

            #region Propriedades da Grid com Edição Ligada. Ou seja, quando se edita a celula "Qtde. Unitária" de um determinado item, ela dispara um Evento para poder atualizar "Qtde. Total Requerida", e vice - versa
            /// <summary>
            /// Backing field for GridGol_MP_Qtde_Requerida, stored with the opposite sign of unit ×
            /// order quantity.
            /// </summary>
            private decimal myGridGol_MP_Qtde_Requerida = -1;
            #endregion

            public ItensDesmontados(DataRow dr)
            {
                this.GridGol_Prod_Pkey = dr["prod_pkey"].ToString();
                this.GridGol_Codigo = dr["prod_bar__code"].ToString();
                this.GridGol_Descricao = dr["prod_desc"].ToString();
                this.GridGol_UN = dr["prod_unit"].ToString();
                this.myGridGol_MP_Qtde_Unitaria = Convert.ToDecimal(dr["poit_qty_estrutura"]);
                // The constructor fills both backing fields directly, without rounding. For
                // example, a structure quantity of 2 with an order of 5 gives −10.
                this.myGridGol_MP_Qtde_Requerida = Convert.ToDecimal(dr["poit_qty_estrutura"]) * Convert.ToDecimal(dr["pror_qty"]) * -1;
                this.GridGol_PA_Qtde_OP = Convert.ToDecimal(dr["pror_qty"]);
            }

            public decimal GridGol_MP_Qtde_Unitaria
            {
                get
                {
                    return this.myGridGol_MP_Qtde_Unitaria;
                }
                set
                {
                    this.myGridGol_MP_Qtde_Unitaria = value;
                    // For example, setting 0.5 with an order quantity of 10 gives a required
                    // quantity of −5, rounded to 3 places.
                    this.myGridGol_MP_Qtde_Requerida = Math.Round(this.myGridGol_MP_Qtde_Unitaria * this.GridGol_PA_Qtde_OP * -1, 3); // Aplica sempre um valor negativo na quantidade
                }
            }
            public decimal GridGol_MP_Qtde_Requerida
            {
                get
                {
                    return this.myGridGol_MP_Qtde_Requerida;
                }
                set
                {
                    this.myGridGol_MP_Qtde_Requerida = value;
                    // For example, setting −5 with an order quantity of 10 gives back 0.5, rounded
                    // to 8 places. An order quantity of zero makes the division throw
                    // DivideByZeroException.
                    this.myGridGol_MP_Qtde_Unitaria = Math.Round((this.myGridGol_MP_Qtde_Requerida / this.GridGol_PA_Qtde_OP) * -1, 8); // Aplica sempre um valor negativo na quantidade
                }
            }
        }

        #endregion
    }
}
