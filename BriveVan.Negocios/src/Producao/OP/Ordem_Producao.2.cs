/*
 * Loads, saves, validates, splits and deletes a production order (OP) that is held as four parts:
 * a header, components, scheduling entries and attachments. Static members act on an order given
 * by ID, key or object through stored procedures and do not need a loaded instance. Many methods
 * share one connection pattern: they use the caller's ConexaoSqlClient when one is passed,
 * otherwise open their own and record that in bCriar_Conexao, and they close only a connection
 * they opened; writes run between Transacao_Begin and Transacao_Commit on that connection.
 * Depending on the method, failures are either returned as an Exception, with
 * MensagemInformativa_Exception for business-rule refusals, or rolled back and rethrown. The
 * disassembly members form a sequence: list the items to disassemble, import them into the OP's
 * components, then post the stock movements.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Reflection;
using BriveVan.Negocios.Producao.Atribuicao_MP;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using BriveVan.Objetos.Eventos;
using BriveVan.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using BriveVan.Negocios.Idiomas;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Producao.OP {
    /// <summary>
    /// Raises PropertyChanged when one of its four parts is replaced, so bound views refresh. The
    /// instance methods act on the order that the header currently references.
    /// </summary>
    public class Ordem_Producao : INotifyPropertyChanged {
        /// <summary>
        /// Set to true only when Carregar or CarregarAsync finishes every part. Novo sets it back
        /// to false, and a failed load leaves it as it was.
        /// </summary>
        public bool Carregado { get; private set; } = false;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the caller's name when the argument is left out; the callers
        /// here pass nameof explicitly. Invoke runs on the calling thread, so during CarregarAsync
        /// handlers run on worker threads.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "") {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Carregar and CarregarAsync assign this field directly and raise the notification
        /// themselves, so listeners are not told about a header that is still empty.
        /// </summary>
        private Ordem_Producao_Cabecalho myCabecalho;
        /// <summary>
        /// Outside code can only read this; a replacement goes through the private setter, which
        /// notifies.
        /// </summary>
        public Ordem_Producao_Cabecalho Cabecalho {
            get => myCabecalho;
            private set {
                myCabecalho = value;
                NotifyPropertyChanged(nameof(Cabecalho));
            }
        }

        /// <summary>
        /// Null until a load runs. Salvar and Dividir_Ordem_Producao read it, so they need a loaded
        /// instance.
        /// </summary>
        private Ordem_Producao_Programacoes myProgramacao;
        public Ordem_Producao_Programacoes Programacao {
            get => myProgramacao;
            private set {
                myProgramacao = value;
                NotifyPropertyChanged(nameof(Programacao));
            }
        }

        /// <summary>
        /// Null until a load runs. Dividir_Ordem_Producao copies its Itens into the new order.
        /// </summary>
        private Ordem_Producao_Itens myComponentes;
        public Ordem_Producao_Itens Componentes {
            get => myComponentes;
            private set {
                myComponentes = value;
                NotifyPropertyChanged(nameof(Componentes));
            }
        }

        /// <summary>
        /// Null until a load runs. Neither Salvar nor Dividir_Ordem_Producao touches it.
        /// </summary>
        private Ordem_Producao_Anexos myAnexos;
        public Ordem_Producao_Anexos Anexos {
            get => myAnexos;
            private set {
                myAnexos = value;
                NotifyPropertyChanged(nameof(Anexos));
            }
        }

        /// <summary>
        /// Starts from a blank header and then stores the given order in it, so a later Carregar or
        /// CarregarAsync reads that order's ID and Pkey and fetches everything else.
        /// </summary>
        public Ordem_Producao(BriveVan.Objetos.clsOrdem_Producao Ordem_Producao) {
            Novo();
            myCabecalho.Ordem_Producao = Ordem_Producao;
        }

        /// <summary>
        /// Only the header is created. The other three parts stay null until one of the load
        /// methods runs.
        /// </summary>
        public Ordem_Producao() {
            Novo();
        }

        ///<summary>Carrega os dados com o Cabeçalho da OP Async</summary>
        public AggregateException CarregarAsync() {
            // Failures come back as the AggregateException from WaitAll, not as a throw. Any other
            // exception type is not caught here.
            try {
                List<Task> _listTask = new List<Task>();
                // Takes only ID and Pkey before the header is replaced below, because the new
                // header would otherwise not know which order to load. All four tasks load from
                // this one object.
                var new_Pror = new clsOrdem_Producao(null) {
                    ID = myCabecalho.Ordem_Producao.ID,
                    Pkey = myCabecalho.Ordem_Producao.Pkey
                };
                // Each part gets the connection string instead of a shared connection, so the four
                // loads do not share one connection while they run in parallel.
                myCabecalho = new Ordem_Producao_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                // After loading, the task closes and detaches the part's connection and then
                // assigns through the property. That raises PropertyChanged from this worker
                // thread.
                _listTask.Add(Task.Factory.StartNew(() => {
                    myCabecalho.Carregar(new_Pror);
                    myCabecalho.Conexao.Fechar();
                    myCabecalho.Conexao = null;
                    Cabecalho = myCabecalho;
                }));

                myComponentes = new Ordem_Producao_Itens(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                _listTask.Add(Task.Factory.StartNew(() => {
                    myComponentes.Carregar(new_Pror);
                    myComponentes.Conexao.Fechar();
                    myComponentes.Conexao = null;
                    Componentes = myComponentes;
                }));

                myProgramacao = new Ordem_Producao_Programacoes(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                _listTask.Add(Task.Factory.StartNew(() => {
                    myProgramacao.Carregar(new_Pror);
                    myProgramacao.Conexao.Fechar();
                    myProgramacao.Conexao = null;
                    Programacao = myProgramacao;
                }));

                myAnexos = new Ordem_Producao_Anexos(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                _listTask.Add(Task.Factory.StartNew(() => {
                    myAnexos.Carregar(new_Pror);
                    myAnexos.Conexao.Fechar();
                    Anexos = myAnexos;
                }));

                // Blocks until all four tasks end. If any of them failed, their exceptions are
                // wrapped in one AggregateException and Carregado stays unchanged.
                Task.WaitAll(_listTask.ToArray());
                Carregado = true;
                return null;
            } catch (AggregateException ae) {
                return ae;
            }
        }

        public Exception Carregar() {
            // Declared outside the try so the finally can close it even when the failure happens
            // after it was opened.
            ConexaoSqlClient objConexao = null;
            // Takes ID and Pkey before the header is rebuilt, as CarregarAsync does.
            clsOrdem_Producao objOP = new clsOrdem_Producao(null) {
                ID = myCabecalho.Ordem_Producao.ID,
                Pkey = myCabecalho.Ordem_Producao.Pkey
            };

            try {
                // A single connection is opened and passed to all four parts, so they load one
                // after another; the finally closes it and removes it from the loaded objects.
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myCabecalho = new Ordem_Producao_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                myCabecalho.Carregar(objOP);

                // These getters run while the shared connection is still attached, so anything
                // they fetch is already in memory before the finally detaches the connection. The
                // discards drop the values; only the act of reading matters.
                _ = myCabecalho.Ordem_Producao.Almoxarifado_MP;
                _ = myCabecalho.Ordem_Producao.Almoxarifado_WIP;
                _ = myCabecalho.Ordem_Producao.Almoxarifado_PA;
                _ = myCabecalho.Ordem_Producao.Produto;
                _ = myCabecalho.Ordem_Producao.Tipo_Movimento_Entrada;
                _ = myCabecalho.Ordem_Producao.Tipo_Movimento_Saida;
                _ = myCabecalho.Ordem_Producao.Tipo_Ordem_Producao;
                _ = myCabecalho.Ordem_Producao.Status_Ordem_Producao;
                _ = myCabecalho.Ordem_Producao.Projeto;
                _ = myCabecalho.Ordem_Producao.Usuario_Criador;
                // The header was assigned to its field directly, so the notification is raised by
                // hand once the header has loaded.
                NotifyPropertyChanged(nameof(Cabecalho));

                myComponentes = new Ordem_Producao_Itens(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                myComponentes.Carregar(objOP);
                NotifyPropertyChanged(nameof(Componentes));

                myProgramacao = new Ordem_Producao_Programacoes(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                myProgramacao.Carregar(objOP);
                NotifyPropertyChanged(nameof(Programacao));

                myAnexos = new Ordem_Producao_Anexos(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                myAnexos.Carregar(objOP);
                NotifyPropertyChanged(nameof(Anexos));

                Carregado = true;

                return null;
            } catch (Exception ex) {
                return ex;
            } finally {
                // Closes only an open connection, so the finally works the same after success or
                // failure.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();

                // Removes the connection from the header, its order and the objects the getters
                // above loaded. Type and status are checked for null before their connection is
                // cleared.
                myCabecalho.Ordem_Producao.Conexao = null;
                myCabecalho.Conexao = null;

                myCabecalho.Ordem_Producao.Conexao = null;
                myCabecalho.Ordem_Producao.Almoxarifado_MP.Conexao = null;
                myCabecalho.Ordem_Producao.Almoxarifado_WIP.Conexao = null;
                myCabecalho.Ordem_Producao.Almoxarifado_PA.Conexao = null;
                myCabecalho.Ordem_Producao.Tipo_Movimento_Entrada.Conexao = null;
                myCabecalho.Ordem_Producao.Tipo_Movimento_Saida.Conexao = null;
                if (myCabecalho.Ordem_Producao.Tipo_Ordem_Producao != null)
                    myCabecalho.Ordem_Producao.Tipo_Ordem_Producao.Conexao = null;
                if (myCabecalho.Ordem_Producao.Status_Ordem_Producao != null)
                    myCabecalho.Ordem_Producao.Status_Ordem_Producao.Conexao = null;


                // Components and scheduling are checked for null because a failure may have
                // happened before they were created. Their items and entries are detached one by
                // one.
                if (myComponentes != null) {
                    myComponentes.Conexao = null;
                    foreach (var item in myComponentes.Itens) {
                        item.Conexao = null;
                    }
                }

                if (myProgramacao != null) {
                    myProgramacao.Conexao = null;
                    foreach (var prog in myProgramacao.Programacoes) {
                        prog.Conexao = null;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the header with a blank one that has no connection and clears Carregado.
        /// Components, scheduling and attachments keep whatever they held.
        /// </summary>
        public void Novo() {
            myCabecalho = new Ordem_Producao_Cabecalho(GlobalUtil.Sessao.Sessao_Atual);
            myCabecalho.Novo();
            Carregado = false;
        }

        /// <summary>
        /// Saves the header's order in one transaction and returns null on success or the exception
        /// on failure. bEmpenhar_Estrutura is passed on unchanged to the order's own Salvar.
        /// </summary>
        public Exception Salvar(bool bEmpenhar_Estrutura = true, ConexaoSqlClient objConexao = null) {
            bool bCriar_Conexao = false;
            Exception retorno = null;
            try {
                // A connection opened here is owned by this call, which closes and detaches it. A
                // caller's connection stays open for the caller.
                if (objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bCriar_Conexao = true;
                }

                // Attaches the connection only where none is set or the one set is closed, so an
                // open connection the caller already attached is kept.
                if (myCabecalho.Conexao == null ||
                    myCabecalho.Conexao.Estado_Conexao == ConnectionState.Closed)
                    myCabecalho.Conexao = objConexao;
                if (myCabecalho.Ordem_Producao.Conexao == null ||
                    myCabecalho.Ordem_Producao.Conexao.Estado_Conexao == ConnectionState.Closed)
                    myCabecalho.Ordem_Producao.Conexao = objConexao;

                //Validar se a Qtde da OP de Produção é menor que as Programações lançadas
                if (myCabecalho.Ordem_Producao.ID != int.MinValue) {
                    // Runs only for an order that already has an ID (not int.MinValue), and it
                    // reads through Programacao, so the instance must be loaded. Example: quantity
                    // 50 with 60 already scheduled returns the informative message and saves
                    // nothing.
                    decimal dQtde_Programadas = 0m;
                    if (Programacao.Conexao == null ||
                        Programacao.Conexao.Estado_Conexao == ConnectionState.Closed)
                        Programacao.Conexao = objConexao;
                    Programacao.Pegar_Quantidade_Total_Programada(out dQtde_Programadas);
                    if (myCabecalho.Ordem_Producao.Quantidade < dQtde_Programadas) {
                        // This early return skips the commit path, so an owned connection is
                        // closed here; the finally still detaches it.
                        if (bCriar_Conexao) objConexao.Fechar();

                        return new MensagemInformativa_Exception(String.Format(Mensagens.Ordem_Producao_Msg_00001, myCabecalho.Ordem_Producao.Quantidade, dQtde_Programadas));
                    }
                }


                // Begin, save and commit use the same connection, so the order's save runs as one
                // transaction.
                objConexao.Transacao_Begin();
                myCabecalho.Ordem_Producao.Salvar(bEmpenhar_Estrutura);
                objConexao.Transacao_Commit(false);
                if (bCriar_Conexao) objConexao.Fechar();
            } catch (Exception ex) {
                // Rolls back and closes only a connection this call opened. On a caller's
                // connection, any open transaction is left for the caller to handle.
                if (objConexao != null && bCriar_Conexao) objConexao.Fechar_e_Rollback();
                retorno = ex;
            } finally {
                // Detaches only a connection this call created, so header, order and scheduling
                // stay bound to a caller's connection.
                if (bCriar_Conexao) {
                    myCabecalho.Conexao = null;
                    myCabecalho.Ordem_Producao.Conexao = null;
                }

                if (Programacao != null) {
                    if (bCriar_Conexao) Programacao.Conexao = null;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Every overload calls one stored procedure and differs only in which filter parameter it
        /// fills.
        /// </summary>
        public static Exception Atualizar_Saldo_Pendente(clsOrdem_Producao Ordem_Producao, ConexaoSqlClient objConexao = null) => _Atualizar_Saldo_Pendente(Ordem_Producao, null, objConexao);
        public Exception Atualizar_Saldo_Pendente() => _Atualizar_Saldo_Pendente(myCabecalho.Ordem_Producao);
        public static Exception Atualizar_Saldo_Pendente(clsProduto Produto, ConexaoSqlClient objConexao = null) => _Atualizar_Saldo_Pendente(null, Produto, objConexao);
        public static Exception Atualizar_Saldo_Pendente(ConexaoSqlClient objConexao = null) => _Atualizar_Saldo_Pendente(null, null, objConexao);
        /// <summary>
        /// A product takes precedence over an order. When neither is given, both parameters are
        /// sent as DBNull.
        /// </summary>
        private static Exception _Atualizar_Saldo_Pendente(clsOrdem_Producao Ordem_Producao, clsProduto Produto, ConexaoSqlClient objConexao = null) {
            bool bCriar_Conexao = false;

            try {
                if (objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bCriar_Conexao = true;
                }

                Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Atualizar_Saldo_Pendente");
                if (Produto != null) {
                    sp.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                    sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Produto.Pkey, false);
                } else if (Ordem_Producao != null) {
                    // The order's Pkey must parse as a GUID; otherwise Guid.Parse throws and the
                    // exception is returned.
                    sp.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Ordem_Producao.Pkey), false);
                    sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, DBNull.Value, false);
                } else {
                    sp.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                    sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, DBNull.Value, false);
                }

                objConexao.Executar_Stored_Procedure(sp);

                if (bCriar_Conexao) objConexao.Fechar();

                return null;
            } catch (Exception erro) {
                // Fechar_e_Rollback runs only on a connection opened here; the exception is
                // returned, not thrown.
                if (objConexao != null && bCriar_Conexao) objConexao.Fechar_e_Rollback();

                return erro;
            }
        }

        public Exception Pegar_Saldo_Produzido(out decimal dQuantidade, ConexaoSqlClient objConexao = null) {
            // Looks up the produced balance by the header order's ID.
            return Pegar_Saldo_Produzido(myCabecalho.Ordem_Producao.ID, out dQuantidade, objConexao);
        }
        public static Exception Pegar_Saldo_Produzido(int iPror_ID, out decimal dQuantidade, ConexaoSqlClient objConexao = null) {
            // Preset to -1 so the out value is assigned even when a failure is rethrown. Any
            // return yields null, because the catch rethrows.
            dQuantidade = decimal.MinusOne;
            bool bCriar_Conexao = false;
            try {
                if (objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bCriar_Conexao = true;
                }

                var sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Pegar_Saldo_Produzido");
                sp.Adicionar_Parametro("@pror_id", SqlDbType.Int, iPror_ID, false);
                objConexao.Carregar_Stored_Procedure(sp);
                // Reads qtde_produzida from the first row of the first table. An empty table
                // throws when the row is indexed, and a DBNull value makes Convert.ToDecimal
                // throw; both reach the caller.
                dQuantidade = Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["qtde_produzida"]);
                return null;
            } catch {
                throw;
            } finally {
                // Closes only an open connection this call created.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bCriar_Conexao)
                    objConexao.Fechar();
            }

        }

        public bool Possui_Programacao_Concluida(ConexaoSqlClient objConexao = null) {
            // Checks by the header order's Pkey, which must parse as a GUID.
            return Possui_Programacao_Concluida(myCabecalho.Ordem_Producao.Pkey, objConexao);
        }
        public static bool Possui_Programacao_Concluida(string sPror_Pkey, ConexaoSqlClient objConexao = null) {
            bool bCriar_Conexao = false;
            try {
                if (objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bCriar_Conexao = true;
                }
                var sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Possui_Programacao_Concluida");
                sp.Adicionar_Parametro("@prom_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPror_Pkey), false);

                objConexao.Carregar_Stored_Procedure(sp);
                // True when the procedure's Total for this order is greater than zero. Errors
                // propagate to the caller.
                bool bRetorno = Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0m;
                return bRetorno;

            } catch {
                throw;
            } finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bCriar_Conexao)
                    objConexao.Fechar();
            }

        }

        /// <summary>
        /// Refuses when the order has a completed scheduling entry, when the item was used in a
        /// Romaneio, or when it has WIP picking stock above zero. Otherwise it deletes the item and
        /// logs the event in one transaction. Refusals are returned and other errors are rethrown.
        /// </summary>
        public Exception Excluir_Item(string sLog_Fonte, Ordem_Producao_Item item, bool bAjustar_Empenho, ConexaoSqlClient objConexao = null) {
            bool bCriar_Conexao = false;
            bool bTransacao_Ativa = false;
            try {
                if (objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bCriar_Conexao = true;
                }

                // The instance overload checks the header order's Pkey on the same connection.
                if (this.Possui_Programacao_Concluida(objConexao))
                    return new MensagemInformativa_Exception(Mensagens.Ordem_Producao_Msg_00003);

                var sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Excluir_Item_Validacoes");
                // GridCol_ID must hold the item's GUID key.
                sp.Adicionar_Parametro("@poit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(item.GridCol_ID), false);
                objConexao.Carregar_Stored_Procedure(sp);

                #region Validações Item
                if (Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0m)
                    return new MensagemInformativa_Exception("Este item foi utilizado em um ou mais Romaneios, o que impede que seja excluído.");

                // The second table may have no rows, so its row count is checked before the row is
                // read.
                if (sp.Retorno_DataSet.Tables[1].Rows.Count > 0)
                    if (Convert.ToDecimal(sp.Retorno_DataSet.Tables[1].Rows[0]["Qtde"]) > 0m)
                        return new MensagemInformativa_Exception("Este item possui Saldo de Picking maior que zero no Almoxarifado WIP. Efetue a devolução do material pra poder removê-lo.");
                #endregion

                //Excluir Item
                sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Excluir_Item");
                sp.Adicionar_Parametro("@poit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(item.GridCol_ID), false);
                // The flag is set together with Begin so the catch rolls back only once a
                // transaction exists.
                objConexao.Transacao_Begin(); bTransacao_Ativa = true;
                objConexao.Executar_Stored_Procedure(sp);

                //Registrar o evento da Exclusão do Item
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // The log text lists the product code, description and unit quantity from the grid
                // columns.
                sb.AppendLine("Produto: [" + item.GridCol_Codigo + "] - [" + item.GridCol_Descricao + "]");
                sb.Append($"Qtde Unitária: {item.GridCol_Qtde_Unitaria_FT}");

                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.OP_Componente_Excluir, sLog_Fonte, myCabecalho.Ordem_Producao.Numero, myCabecalho.Ordem_Producao.ID.ToString(), sb.ToString(), null,
                    new KeyValuePair<string, string>("prod_pkey", item.GridCol_Prod_Pkey));

                // The commit comes before the commitment adjustment. Ajustar_Empenho therefore
                // runs outside the transaction, and a failure in it does not undo the deletion,
                // because the flag is already false.
                objConexao.Transacao_Commit();
                bTransacao_Ativa = false;

                if (bAjustar_Empenho) {
                    myCabecalho.Ordem_Producao.Conexao = objConexao;
                    myCabecalho.Ordem_Producao.Ajustar_Empenho();
                }

                return null;
            } catch {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bTransacao_Ativa)
                    objConexao.Transacao_Rollback();
                throw;
            } finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bCriar_Conexao)
                    objConexao.Fechar();
            }
        }

        public Exception Excluir(string sLog_Fonte, ConexaoSqlClient objConexao = null) {
            // Deletes the order identified by the header order's ID.
            return Excluir(sLog_Fonte, myCabecalho.Ordem_Producao.ID, objConexao);
        }
        /// <summary>
        /// Opens no transaction of its own; the callers start one before calling it, so the reset
        /// commits or rolls back with their later steps.
        /// </summary>
        private static void _Resetar_Itens(ConexaoSqlClient objConexao, string sPror_Pkey) {
            var sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Excluir_Reset_Itens");
            sp.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPror_Pkey), false);
            objConexao.Executar_Stored_Procedure(sp);
        }
        /// <summary>
        /// Returns null or a business refusal; other errors roll back and are rethrown.
        /// </summary>
        public static Exception Excluir(string sLog_Fonte, int sPror_ID, ConexaoSqlClient objConexao = null) {
            bool bCriar_Conexao = false;
            bool bTransacao_Ativa = false;
            try {
                if (objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bCriar_Conexao = true;
                }

                // Loads the order by ID to get its Pkey and Numero for the checks, the delete and
                // the event.
                BriveVan.Objetos.clsOrdem_Producao opexcluir = new BriveVan.Objetos.clsOrdem_Producao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                opexcluir.ID = sPror_ID;
                opexcluir.Carregar();

                var sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Excluir_Validacoes");
                sp.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(opexcluir.Pkey), false);
                objConexao.Carregar_Stored_Procedure(sp);

                #region Validações OP
                // Tables 0 and 1 are each expected to have a row. A Total above zero in either
                // refuses the delete, and the message names the order number.
                if (Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0m)
                    return new MensagemInformativa_Exception(String.Format(Mensagens.Ordem_Producao_Msg_00004, opexcluir.Numero));

                if (Convert.ToDecimal(sp.Retorno_DataSet.Tables[1].Rows[0]["Total"]) > 0m)
                    return new MensagemInformativa_Exception(String.Format(Mensagens.Ordem_Producao_Msg_00005, opexcluir.Numero));
                #endregion

                //Excluir OP
                objConexao.Transacao_Begin(); bTransacao_Ativa = true;

                // Items are reset before the order is deleted, both inside the same transaction.
                _Resetar_Itens(objConexao, opexcluir.Pkey);
                // The memo holds the server date to the minute and the current login, and goes to
                // the delete procedure as @memo_kardex.
                string sMemo_kardex = $" [OP EXCLUÍDA EM: {objConexao.Pegar_Data_Servidor():yyyy-MM-dd HH:mm} USUÁRIO: {GlobalUtil.Sessao.Sessao_Atual.Usuario.Nome_Login}";
                sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Excluir_OP");
                sp.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(opexcluir.Pkey), false);
                sp.Adicionar_Parametro("@memo_kardex", SqlDbType.VarChar, sMemo_kardex, false);
                objConexao.Executar_Stored_Procedure(sp);

                //Registrar o evento da Exclusão da OP
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.OP_Excluir, sLog_Fonte, opexcluir.Numero, opexcluir.ID.ToString());


                objConexao.Transacao_Commit();
                bTransacao_Ativa = false;

                return null;
            } catch {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bTransacao_Ativa)
                    objConexao.Transacao_Rollback();
                throw;
            } finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bCriar_Conexao)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Unlike Excluir, this method returns every error, and rolls back first when a transaction
        /// was open.
        /// </summary>
        public static Exception Resetar_Estrutura(string sLog_Fonte, string sMemo_Justificativa, int iPror_ID, ConexaoSqlClient objConexao = null) {
            bool bCriar_Conexao = false;
            bool bTransacao_Ativa = false;
            try {
                if (objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bCriar_Conexao = true;
                }

                BriveVan.Objetos.clsOrdem_Producao op = new BriveVan.Objetos.clsOrdem_Producao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                op.ID = iPror_ID;
                op.Carregar();
                // Reading these into locals runs their getters while the loaded order still has
                // the connection, so product and movement types are fetched before the transaction
                // opens.
                var lock_produto = op.Produto;
                var lock_movimento_e = op.Tipo_Movimento_Entrada;
                var lock_movimento_s = op.Tipo_Movimento_Saida;

                // A completed scheduling entry blocks the reset, with the same message
                // Excluir_Item uses.
                if (Possui_Programacao_Concluida(op.Pkey, objConexao))
                    return new MensagemInformativa_Exception(Mensagens.Ordem_Producao_Msg_00003);

                var sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Resetar_Estrutura_Validacoes");
                sp.Adicionar_Parametro("@pror_id", SqlDbType.Int, op.ID, false);
                objConexao.Carregar_Stored_Procedure(sp);

                #region Validações OP
                // Same checks as item deletion, applied to the whole order by ID: use in a
                // Romaneio, or WIP picking stock above zero.
                if (Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0m)
                    return new MensagemInformativa_Exception("Esta OP possui um ou mais itens que foram utilizados em um ou mais Romaneios, o que impede que seja excluído.");

                if (sp.Retorno_DataSet.Tables[1].Rows.Count > 0)
                    if (Convert.ToDecimal(sp.Retorno_DataSet.Tables[1].Rows[0]["Qtde"]) > 0m)
                        return new MensagemInformativa_Exception("Esta OP possui um ou mais itens com Saldo de Picking maior que zero no Almoxarifado WIP. Efetue a devolução do material pra poder removê-lo.");
                #endregion

                //Resetar Estrutura 
                objConexao.Transacao_Begin(); bTransacao_Ativa = true;
                //Resetar os itens usados em Romaneio pra zero                    
                _Resetar_Itens(objConexao, op.Pkey);
                // After the items are reset, the order registers its structure again, with false
                // passed, inside the same transaction.
                op.Registrar_Estrutura(false);

                //Registrar o evento do Reset da Estrutura
                string sMemo_kardex = $" [OP RESETADA EM: {objConexao.Pegar_Data_Servidor():yyyy-MM-dd HH:mm} USUÁRIO: {GlobalUtil.Sessao.Sessao_Atual.Usuario.Nome_Login}";
                // The caller's justification is the event text.
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.OP_Reset_Componentes, sLog_Fonte, op.Numero, op.ID.ToString(), sMemo_Justificativa);

                // Commit clears the flag, so a later failure does not roll back work that is
                // already committed.
                objConexao.Transacao_Commit();
                bTransacao_Ativa = false;
                return null;
            } catch (Exception erro) {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bTransacao_Ativa)
                    objConexao.Transacao_Rollback();

                return erro;
            } finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bCriar_Conexao)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Options for Dividir_Ordem_Producao.
        /// </summary>
        public class Dividir_Ordem_Producao_Param {
            /// <summary>
            /// Moved to the new order and subtracted from the origin. When the origin has a map, it
            /// must be whole and equal the number of positions in Posicoes_Mapa.
            /// </summary>
            public decimal Quantidade_Destino { get; set; } = 0;
            /// <summary>
            /// When true and the origin has scheduling entries, the new order gets one entry for
            /// Quantidade_Destino that copies dates and settings from the origin's first entry.
            /// </summary>
            public bool Programar_OP_Destino { get; set; } = false;
            public bool Gerar_Rota_OP_Destino { get; set; } = false;
            /// <summary>Posições do mapa selecionadas pelo usuário pra divisão.</summary>
            public List<int> Posicoes_Mapa { get; set; } = new List<int>();
        }

        /// <summary>
        /// Splits this loaded order: the origin keeps Quantidade minus Quantidade_Destino and a new
        /// order is created for Quantidade_Destino. Each step runs only while Retorno is still
        /// null, and the first failure is returned.
        /// </summary>
        public Exception Dividir_Ordem_Producao(Dividir_Ordem_Producao_Param param, ConexaoSqlClient objConexao = null) {
            bool bCriar_Conexao = false;
            try {
                Exception Retorno = null;

                if (objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bCriar_Conexao = true;
                }

                // The connection is attached so the order's Programacoes can be read. More than
                // one scheduling entry refuses the split.
                Cabecalho.Ordem_Producao.Conexao = objConexao;
                if (Cabecalho.Ordem_Producao.Programacoes.Count > 1)
                    return new MensagemInformativa_Exception("Apenas Ordens não programadas ou com apenas uma programação podem ser divididas.");

                // With exactly one entry, any picking or conferência movement on it refuses the
                // split.
                if (Cabecalho.Ordem_Producao.Programacoes.Count == 1) {
                    //Não deve ter nenhuma movimentação de Transferência/Picking nela nenhuma para poder dividir
                    if (Cabecalho.Ordem_Producao.Programacoes[0].Possui_Movimento_de_Picking_ou_Conferencia()) {
                        if (bCriar_Conexao) objConexao.Fechar();

                        return new MensagemInformativa_Exception("Apenas Ordens sem movimentações de Picking podem ser divididas.");
                    }
                }

                //Valida a divisão em relação às posições do mapa
                Exception err_mapa = Validar_Divisao_Mapa(param, objConexao, out int iPosicoes_Mapa);
                // The map check also reports how many open positions the origin has. That count
                // later decides whether the map is split.
                if (err_mapa != null) {
                    if (bCriar_Conexao) objConexao.Fechar();
                    return err_mapa;
                }

                //Valida Divisão de Programação
                //Regra da Quantidade -> Recria a programação da Origem se a Qtde programada for maior que
                //                     (Qtde da Origem - Qtde de Destino), exceto para Desmontagem
                bool bRecria_Programacao_Origem;
                // Decides whether the origin's single entry must be rebuilt for the remaining
                // quantity, and returns any query error.
                Retorno = Divisao_Recria_Programacao_Origem(param.Quantidade_Destino, out bRecria_Programacao_Origem, objConexao);

                if (Retorno != null) {
                    if (bCriar_Conexao) objConexao.Fechar();

                    return Retorno;
                }

                //Restando 
                decimal dQtde_Restante = Cabecalho.Ordem_Producao.Quantidade - param.Quantidade_Destino;

                // Attaches the connection to the order only if it has none or a closed one,
                // keeping an open one already set.
                if (myCabecalho.Ordem_Producao.Conexao == null ||
                        myCabecalho.Ordem_Producao.Conexao.Estado_Conexao == ConnectionState.Closed)
                    myCabecalho.Ordem_Producao.Conexao = objConexao;

                // Stays null unless the origin's entry is rebuilt; later steps use it for sequence
                // and map linking.
                clsOrdem_Producao_Programacao programacaoCriada = null;
                // Builds a new entry for the remaining quantity, copying dates, movement types,
                // notes, type and lot from the origin's first entry. Example: origin 100,
                // destination 30 gives a new entry for 70.
                if (bRecria_Programacao_Origem) {
                    if (Programacao.Conexao == null ||
                        Programacao.Conexao.Estado_Conexao == ConnectionState.Closed)
                        Programacao.Conexao = objConexao;

                    var np = Programacao.Nova_Programacao();
                    np.Previsao_Inicio = Cabecalho.Ordem_Producao.Programacoes[0].Data_Previsao_Inicio;
                    np.Previsao_Conclusao = Cabecalho.Ordem_Producao.Programacoes[0].Data_Previsao_Conclusao;
                    np.Picking_Mov_Entrada = Cabecalho.Ordem_Producao.Programacoes[0].Tipo_Movimento_Transf_Entrada;
                    np.Picking_Mov_Saida = Cabecalho.Ordem_Producao.Programacoes[0].Tipo_Movimento_Transf_Saida;
                    np.Observacoes = Cabecalho.Ordem_Producao.Programacoes[0].Observacoes;
                    np.Tipo = Cabecalho.Ordem_Producao.Programacoes[0].Tipo_Programacao;
                    np.Lote_Previsto = Cabecalho.Ordem_Producao.Programacoes[0].Lote_Previsto;
                    np.Atualizar_Saldo_Necessario(dQtde_Restante);
                    Retorno = Programacao.Programar(np, out programacaoCriada);

                    if (Retorno == null) {
                        //Transferir os Apontamentos pra uma nova programação
                        Retorno = Cabecalho.Ordem_Producao.Programacoes[0].Transferir_Apontamentos(programacaoCriada);
                        if (Retorno == null) {
                            //Transferir a Rota 
                            Retorno = Cabecalho.Ordem_Producao.Programacoes[0].Transferir_Rota(programacaoCriada, true);
                            if (Retorno == null) {
                                //Atribuição de MP
                                Retorno = Motor_Atribuicao_MP.Executar(Motor_Atribuicao_MP.eOrigem.Divisao_OP, programacaoCriada.Ordem_Producao_Pkey, programacaoCriada.Pkey, objConexao);
                            }

                            if (Retorno == null) {
                                // RQD moves next, and the original entry is deleted only when
                                // every earlier step returned null.
                                Retorno = Cabecalho.Ordem_Producao.Programacoes[0].Transferir_RQD(programacaoCriada);

                                if (Retorno == null) {
                                    //Exluir a Programação Inicial
                                    Cabecalho.Ordem_Producao.Programacoes[0].Excluir();
                                }
                            }
                        }

                    }
                }

                #region Atualizar a Quantidade Origem - Salvar OP pra Falhas com a programações já atualizadas
                // The quantity is lowered and saved only after the scheduling steps succeed.
                // Salvar compares it with the scheduled total, which is why an entry larger than
                // the remainder was rebuilt first. It gets the shared connection, so it does not
                // close it.
                if (Retorno == null) {
                    Cabecalho.Ordem_Producao.Quantidade = dQtde_Restante;
                    Retorno = Salvar(true, objConexao);
                }
                #endregion

                #region Criar nova OP (Duplicar OP Origem)
                if (Retorno == null) {

                    // Built with the parameterless constructor, so only its header exists until
                    // Carregar below.
                    Ordem_Producao novaOP = new Ordem_Producao();

                    novaOP.Cabecalho.Ordem_Producao.Almoxarifado_MP = myCabecalho.Ordem_Producao.Almoxarifado_MP;
                    novaOP.Cabecalho.Ordem_Producao.Almoxarifado_PA = myCabecalho.Ordem_Producao.Almoxarifado_PA;
                    novaOP.Cabecalho.Ordem_Producao.Almoxarifado_WIP = myCabecalho.Ordem_Producao.Almoxarifado_WIP;
                    novaOP.Cabecalho.Ordem_Producao.Tipo_Movimento_Entrada = myCabecalho.Ordem_Producao.Tipo_Movimento_Entrada;
                    novaOP.Cabecalho.Ordem_Producao.Tipo_Movimento_Saida = myCabecalho.Ordem_Producao.Tipo_Movimento_Saida;
                    novaOP.Cabecalho.Ordem_Producao.Ignorar_Quarentena = myCabecalho.Ordem_Producao.Ignorar_Quarentena;
                    novaOP.Cabecalho.Ordem_Producao.Produto = myCabecalho.Ordem_Producao.Produto;
                    // Emission and final dates are one second later than the origin's.
                    novaOP.Cabecalho.Ordem_Producao.Data_Emissao = myCabecalho.Ordem_Producao.Data_Emissao.AddSeconds(1);
                    novaOP.Cabecalho.Ordem_Producao.Data_Final = myCabecalho.Ordem_Producao.Data_Final.AddSeconds(1);
                    novaOP.Cabecalho.Ordem_Producao.Quantidade = param.Quantidade_Destino;
                    novaOP.Cabecalho.Ordem_Producao.Status_Ordem_Producao = myCabecalho.Ordem_Producao.Status_Ordem_Producao;
                    novaOP.Cabecalho.Ordem_Producao.Tipo_Ordem_Producao = myCabecalho.Ordem_Producao.Tipo_Ordem_Producao;
                    novaOP.Cabecalho.Ordem_Producao.Requer_Inspecao = myCabecalho.Ordem_Producao.Requer_Inspecao;
                    novaOP.Cabecalho.Ordem_Producao.Tipo_Inspecao = myCabecalho.Ordem_Producao.Tipo_Inspecao;
                    novaOP.Cabecalho.Ordem_Producao.Requer_Qualificacao_Tecnica_RQT = myCabecalho.Ordem_Producao.Requer_Qualificacao_Tecnica_RQT;
                    novaOP.Cabecalho.Ordem_Producao.Observacoes_Inspecao = myCabecalho.Ordem_Producao.Observacoes_Inspecao;
                    novaOP.Cabecalho.Ordem_Producao.Norma_Atendida = myCabecalho.Ordem_Producao.Norma_Atendida;
                    novaOP.Cabecalho.Ordem_Producao.Numero_Desenho = myCabecalho.Ordem_Producao.Numero_Desenho;
                    novaOP.Cabecalho.Ordem_Producao.Desenho_Aprovado_Cliente = myCabecalho.Ordem_Producao.Desenho_Aprovado_Cliente;
                    novaOP.Cabecalho.Ordem_Producao.Descricao_Tecnica = myCabecalho.Ordem_Producao.Descricao_Tecnica;
                    novaOP.Cabecalho.Ordem_Producao.Observacoes = myCabecalho.Ordem_Producao.Observacoes;

                    // Passes false for bEmpenhar_Estrutura; components are copied and the
                    // commitment adjusted explicitly further down.
                    Retorno = novaOP.Salvar(false, objConexao);

                    // Carregar opens its own connection, so the new order's ID and Pkey used below
                    // are read back from the database. Carregar also detaches its connections when
                    // it finishes.
                    if (Retorno == null) Retorno = novaOP.Carregar();
                    if (Retorno != null) {
                        if (bCriar_Conexao) objConexao.Fechar();

                        return Retorno;
                    }

                    // Reattaches the shared connection, because Carregar left the new order
                    // without one.
                    if (novaOP.Cabecalho.Ordem_Producao.Conexao == null ||
                        novaOP.Cabecalho.Ordem_Producao.Conexao.Estado_Conexao == ConnectionState.Closed)
                        novaOP.Cabecalho.Ordem_Producao.Conexao = objConexao;

                    //Copiar os Itens
                    foreach (var item in Componentes.Itens) {
                        // Each component keeps its unit quantity, and its required quantity is
                        // that unit times the destination quantity. Example: unit 2 with
                        // destination 30 gives 60.
                        novaOP.Cabecalho.Ordem_Producao.Registrar_Item(new clsProduto(null) { Pkey = item.GridCol_Prod_Pkey }, item.GridCol_Qtde_Unitaria_FT, item.GridCol_Qtde_Unitaria_FT * param.Quantidade_Destino);
                    }
                    // The commitment is adjusted once, after all items are registered.
                    novaOP.Cabecalho.Ordem_Producao.Ajustar_Empenho();

                    //Copiar os Dependentes
                    if (myCabecalho.Dependentes.Count > 0) {
                        Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Dependente_Copiar");
                        sp.Adicionar_Parametro("@origem_pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCabecalho.Ordem_Producao.Pkey), false);
                        sp.Adicionar_Parametro("@destino_pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(novaOP.Cabecalho.Ordem_Producao.Pkey), false);
                        objConexao.Executar_Stored_Procedure(sp);
                    }

                    //Atualizar a Sequência da programação recriada
                    if (programacaoCriada != null) {
                        Programacao.Conexao = objConexao;
                        var np = Programacao.Nova_Programacao();
                        string sSequencia = np.Pegar_Sequencia(objConexao, 0m, programacaoCriada.Quantidade * -1);
                        programacaoCriada.Atualizar_Sequencia(sSequencia);
                    }

                    //Dividir as posições do mapa entre a OP de origem e a nova OP
                    if (Retorno == null && iPosicoes_Mapa > 0) {
                        Retorno = Ordem_Producao_Mapa.Dividir(Cabecalho.Ordem_Producao.ID, novaOP.Cabecalho.Ordem_Producao.ID, param.Posicoes_Mapa, objConexao);
                        //Vincular as posições restantes da origem à programação recriada
                        if (Retorno == null && programacaoCriada != null)
                            Retorno = Ordem_Producao_Mapa.Vincular_Programacao_Total(Cabecalho.Ordem_Producao.ID, programacaoCriada.ID, Convert.ToInt32(dQtde_Restante), objConexao);
                    }

                    #region Copiar programações ou Recriar
                    // The destination is scheduled only on request, and only when the origin's
                    // Programacoes still has entries at this point.
                    if (Retorno == null && param.Programar_OP_Destino) {
                        if (Cabecalho.Ordem_Producao.Programacoes.Count > 0) {
                            novaOP.Programacao.Conexao = objConexao;
                            var np = novaOP.Programacao.Nova_Programacao();
                            np.Previsao_Inicio = Cabecalho.Ordem_Producao.Programacoes[0].Data_Previsao_Inicio;
                            np.Previsao_Conclusao = Cabecalho.Ordem_Producao.Programacoes[0].Data_Previsao_Conclusao;
                            np.Picking_Mov_Entrada = Cabecalho.Ordem_Producao.Programacoes[0].Tipo_Movimento_Transf_Entrada;
                            np.Picking_Mov_Saida = Cabecalho.Ordem_Producao.Programacoes[0].Tipo_Movimento_Transf_Saida;
                            np.Observacoes = Cabecalho.Ordem_Producao.Programacoes[0].Observacoes;
                            np.Tipo = Cabecalho.Ordem_Producao.Programacoes[0].Tipo_Programacao;
                            np.Lote_Previsto = Cabecalho.Ordem_Producao.Programacoes[0].Lote_Previsto;
                            np.Atualizar_Saldo_Necessario(param.Quantidade_Destino);

                            clsOrdem_Producao_Programacao outProgramacao;
                            Retorno = novaOP.Programacao.Programar(np, out outProgramacao);

                            //Vincular as posições do mapa da nova OP à programação criada
                            if (Retorno == null && iPosicoes_Mapa > 0 && outProgramacao != null)
                                Retorno = Ordem_Producao_Mapa.Vincular_Programacao_Total(novaOP.Cabecalho.Ordem_Producao.ID, outProgramacao.ID, param.Posicoes_Mapa.Count, objConexao);
                        }

                    }
                    #endregion
                }
                #endregion

                // Closes and detaches only a connection opened here. A caller's connection stays
                // open and attached.
                if (bCriar_Conexao) {
                    objConexao.Fechar();
                    myCabecalho.Ordem_Producao.Conexao = null;
                    myCabecalho.Conexao = null;
                }

                return Retorno;
            } catch (Exception ex) {
                // Rolls back and closes an owned connection, then returns the exception instead of
                // throwing it.
                if (objConexao != null && bCriar_Conexao) objConexao.Fechar_e_Rollback();

                return ex;
            }
        }


        /// <summary>
        /// Sets bRecria when the origin's single scheduled quantity exceeds what remains after the
        /// split, unless the entry is a Desmontagem. Example: origin 100, destination 30, scheduled
        /// 100 gives 100 &gt; 70, so true.
        /// </summary>
        public Exception Divisao_Recria_Programacao_Origem(decimal dQuantidade_Destino, out bool bRecria, ConexaoSqlClient objConexao = null) {

            bool bCriar_Conexao = false;
            bRecria = false;
            try {
                if (objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bCriar_Conexao = true;
                }

                var sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Divisao_Programacao_Origem");
                sp.Adicionar_Parametro("@pror_id", SqlDbType.Int, Cabecalho.Ordem_Producao.ID, false);
                objConexao.Carregar_Stored_Procedure(sp);

                // Anything other than exactly one row, such as no scheduling entry, leaves bRecria
                // false with no error.
                if (sp.Retorno_DataSet.Tables[0].Rows.Count != 1) return null;

                var dr = sp.Retorno_DataSet.Tables[0].Rows[0];
                decimal dQtde_Programada = Convert.ToDecimal(dr["prom_qty"]);
                // prom_tipo is read as text, converted to Int16 and cast to the enum.
                clsOrdem_Producao_Programacao.eTipo prom_tipo = (clsOrdem_Producao_Programacao.eTipo)Convert.ToInt16(dr["prom_tipo"].ToString());

                decimal dRestante = Cabecalho.Ordem_Producao.Quantidade - dQuantidade_Destino;
                // Scheduled quantity equal to the remainder does not rebuild: 70 scheduled with 70
                // remaining gives false.
                bRecria = (dQtde_Programada > dRestante && prom_tipo != clsOrdem_Producao_Programacao.eTipo.Desmontagem);

                return null;
            } catch (Exception erro) {
                return erro;
            } finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bCriar_Conexao)
                    objConexao.Fechar();
            }
        }
        /// <summary>
        /// Valida se a Divisão pode prosseguir em relação às posições do Mapa.
        /// </summary>
        private Exception Validar_Divisao_Mapa(Dividir_Ordem_Producao_Param param, ConexaoSqlClient objConexao, out int iPosicoes_Mapa) {
            // Zero means no open map positions, and the split then skips every map step.
            iPosicoes_Mapa = 0;

            // A lookup error is returned before any map rule is checked.
            Exception err_total = Ordem_Producao_Mapa.Pegar_Quantidade_Aberta(Cabecalho.Ordem_Producao.ID, out iPosicoes_Mapa, objConexao);
            if (err_total != null) return err_total;

            // Sem mapa cadastrado: nada a checar
            if (iPosicoes_Mapa == 0) return null;

            // Com mapa cadastrado: quantidade original e destino precisam ser inteiras
            if ((Convert.ToDecimal(iPosicoes_Mapa)) != decimal.Truncate(Cabecalho.Ordem_Producao.Quantidade))
                return new MensagemInformativa_Exception(
                    $"A OP {Cabecalho.Ordem_Producao.Numero} tem quantidade {Cabecalho.Ordem_Producao.Quantidade} e {iPosicoes_Mapa} posição(ões) no mapa. " +
                    "Acerte o mapa antes de dividir a OP.");

            // The earlier check compares positions with the truncated order quantity, so 10.5 with
            // 10 positions passes. The destination itself must be whole: 4 passes, 4.5 returns the
            // message.
            if (param.Quantidade_Destino != decimal.Truncate(param.Quantidade_Destino))
                return new MensagemInformativa_Exception(
                    $"A OP {Cabecalho.Ordem_Producao.Numero} tem mapa de unidades, então a quantidade da OP de destino precisa ser inteira. Informado: {param.Quantidade_Destino}.");

            // A null list counts as zero selected positions rather than throwing.
            int posicoes_selecionadas = param.Posicoes_Mapa == null ? 0 : param.Posicoes_Mapa.Count;
            // Exactly as many positions as the destination quantity must be selected; destination
            // 4 with 3 selected is refused.
            if (posicoes_selecionadas != Convert.ToInt32(param.Quantidade_Destino))
                return new MensagemInformativa_Exception(
                    $"A OP {Cabecalho.Ordem_Producao.Numero} tem mapa de unidades. Selecione exatamente {Convert.ToInt32(param.Quantidade_Destino)} posição(ões) do mapa para a OP de destino — " +
                    $"há {posicoes_selecionadas} selecionada(s).");

            return null;
        }

        /// <summary>
        /// Loads the order by ID and runs its cascade in one transaction. Errors roll back and are
        /// rethrown.
        /// </summary>
        public static Exception Gerar_Cascata(int iPror_ID, bool bCascata_Integral, ConexaoSqlClient objConexao = null) {
            bool bCriar_Conexao = false;
            bool bTransacao_Ativa = false;
            try {
                if (objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bCriar_Conexao = true;
                }

                clsOrdem_Producao op = new clsOrdem_Producao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                op.ID = iPror_ID;
                op.Carregar();
                // Begins only after the load, so a load failure needs no rollback.
                objConexao.Transacao_Begin(); bTransacao_Ativa = true;
                op.Gerar_Cascata(bCascata_Integral);

                objConexao.Transacao_Commit();
                bTransacao_Ativa = false;

                return null;
            } catch {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bTransacao_Ativa)
                    objConexao.Transacao_Rollback();
                throw;
            } finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bCriar_Conexao)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Copies the product's default route into the order's process flow. It returns null when
        /// there is no default route or when the route has no operations.
        /// </summary>
        public static Exception Atribuir_Rota_Padrao(int iPror_ID, bool Excluir_Anterior, ConexaoSqlClient objConexao = null) {
            bool bCriar_Conexao = false;
            bool bTransacao_Ativa = false;
            try {
                if (objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bCriar_Conexao = true;
                }

                // Pegar_Campo falls back to an empty string, so an unknown ID yields a blank key
                // and the informative message.
                var prod_pkey = objConexao.Pegar_Campo($"SELECT pror_prod_fkey FROM Production_Order WHERE pror_id = {iPror_ID}", string.Empty).ToString();
                if (prod_pkey.IsNullOrWhiteSpace()) {
                    return new MensagemInformativa_Exception($"OP não localizada Pror_ID {iPror_ID}.");
                }
                var pror_pkey = objConexao.Pegar_Campo($"SELECT pror_pkey FROM Production_Order WHERE pror_id = {iPror_ID}", string.Empty).ToString();
                if (prod_pkey.IsNullOrWhiteSpace()) {
                    return new MensagemInformativa_Exception($"OP não localizada Pror_ID {iPror_ID}.");
                }

                //Pegar a rota padrão do produto
                var rota_padrao = Ficha_Circulante.Pegar_Rota_Padrao(new clsProduto(null) { Pkey = prod_pkey }, objConexao);
                // A product without a default route is not an error.
                if (rota_padrao == null) return null;

                // The transaction opens only when there are operations to add.
                if (rota_padrao.Itens.Count > 0) {
                    objConexao.Transacao_Begin(); bTransacao_Ativa = true;
                    if (Excluir_Anterior) {
                        // With Excluir_Anterior, the order's existing process flow rows are
                        // deleted inside the same transaction before the new ones are added.
                        objConexao.Executar_Sql("DELETE FROM Process_Flow_Report WHERE flcr_pror_fkey = '" + Guid.Parse(pror_pkey) + "'");
                    }
                    // The sequence starts at zero and is bound to the order's Pkey.
                    Ficha_Circulante.Sequencia sequencia = new Ficha_Circulante.Sequencia(0, pror_pkey, string.Empty);

                    // Each route operation is added with its operation and equipment IDs and
                    // times, the product key and the order's fabrication notes, using fixed zero,
                    // false and empty values for the other arguments.
                    foreach (var operacao in rota_padrao.Itens) {
                        sequencia.Adicionar_Operacao(
                            new clsOperacao_Fabril(null) { ID = operacao.Operacao_Fabril.ID, Pkey = operacao.Operacao_Fabril.Pkey },
                            new clsEquipamento(null) { ID = operacao.Equipamento.ID, Nome = operacao.Equipamento.Nome },
                            operacao.Tempo_Producao,
                            operacao.Tempo_Setup,
                            new clsProduto(null) { Pkey = prod_pkey },
                             0,
                            false,
                            string.Empty,
                            string.Empty,
                            operacao.Orientacoes_Fabricacao,
                            objConexao);
                    }

                    objConexao.Transacao_Commit();
                    bTransacao_Ativa = false;
                }
                return null;
            } catch {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bTransacao_Ativa)
                    objConexao.Transacao_Rollback();
                throw;
            } finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bCriar_Conexao)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Changes the order's classification and logs the old and new values with the reason in
        /// one transaction. Errors roll back when a transaction is open and are returned.
        /// </summary>
        public static Exception Editar_Classificacao(clsOrdem_Producao op, string sLog_Fonte, string nova_classificacao, string motivo, ConexaoSqlClient objConexao = null) {
            bool bCriar_Conexao = false;
            bool bTransacao_Ativa = false;
            try {
                if (objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bCriar_Conexao = true;
                }

                clsOrdem_Producao _op = new clsOrdem_Producao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                _op.ID = op.ID;
                _op.Pkey = op.Pkey;
                // Refuses only when both ID and Pkey are missing; either one is enough to load.
                if (op.ID == int.MinValue && string.IsNullOrWhiteSpace(op.Pkey)) {
                    return new MensagemInformativa_Exception($"Ordem de Produção não encontrada ID: {op.ID} | Pkey: {op.Pkey}");
                }

                // Loads through a fresh order object on this connection, so the caller's object is
                // not reloaded.
                _op.Carregar();
                objConexao.Transacao_Begin(); bTransacao_Ativa = true;
                _op.Atualizar_Classificacao(nova_classificacao);

                string sEvento = string.Empty;

                // The event text is built from _op.Classificacao after the update call, followed
                // by the new value and the reason.
                sEvento = "Classificaçào alterada de " + _op.Classificacao + " para " + nova_classificacao + ". Motivo: " + motivo;

                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.OP_Editar_Sequencia, sLog_Fonte, _op.Numero, _op.ID.ToString(), sEvento);

                objConexao.Transacao_Commit();
                return null;

            } catch (Exception ex) {
                // Rolls back only when Begin has run.
                if (bTransacao_Ativa)
                    objConexao.Transacao_Rollback();
                return ex;
            } finally {
                if (bCriar_Conexao) {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Fills this order's components from an existing scheduling entry in one stored procedure
        /// call, using its own connection with no transaction. The header's connection is cleared
        /// in the finally.
        /// </summary>
        public Exception Desmontagem_Importar_Itens_por_Programacao(clsOrdem_Producao_Programacao programacaoOrigem) {
            ConexaoSqlClient objConexao = null;
            try {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myCabecalho.Ordem_Producao.Conexao = objConexao;

                // Loads the order when it has an ID but no Pkey, because the procedure needs the
                // key.
                if (myCabecalho.Ordem_Producao.ID != int.MinValue && myCabecalho.Ordem_Producao.Pkey.IsNullOrWhiteSpace())
                    myCabecalho.Ordem_Producao.Carregar();

                clsOrdem_Producao_Programacao prog = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                prog.Pkey = programacaoOrigem.Pkey;
                prog.ID = programacaoOrigem.ID;
                // Loads the entry by its Pkey and ID to get the key used as @origem_prom_pkey.
                prog.Carregar();

                var sp = new Stored_Procedure("sp_Negocio_Ordem_Producao_Desmontagem_Importar_Itens_por_Programacao");
                sp.Adicionar_Parametro("@origem_prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(prog.Pkey), false);
                sp.Adicionar_Parametro("@destino_pror_qty", SqlDbType.Decimal, myCabecalho.Ordem_Producao.Quantidade, false);
                sp.Adicionar_Parametro("@destino_pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCabecalho.Ordem_Producao.Pkey), false);
                // Almoxarifado_MP_ID is parsed as a GUID key for the destination stock location.
                sp.Adicionar_Parametro("@destino_pror_mp_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCabecalho.Ordem_Producao.Almoxarifado_MP_ID), false);
                objConexao.Executar_Stored_Procedure(sp);

                return null;
            } catch (Exception erro) {
                return erro;
            } finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                myCabecalho.Ordem_Producao.Conexao = null;
            }
        }

        /// <summary>
        /// Replaces this order's components with the listed items in one transaction, costing each
        /// one by the chosen method. The exception is returned after any rollback.
        /// </summary>
        public Exception Desmontagem_Importar_Itens_por_Listagem(List<ItensDesmontados> itens, eDesmontagem_Tipo_Custo tipo_custo) {
            ConexaoSqlClient objConexao = null;
            try {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // The transaction opens before the optional load, so the load and the rewrite use
                // the same connection.
                objConexao.Transacao_Begin();

                if (!myCabecalho.Ordem_Producao.Carregado) {
                    myCabecalho.Ordem_Producao.Conexao = objConexao;
                    myCabecalho.Ordem_Producao.Carregar();
                }

                // Every existing component row of the order is deleted first, so the listed items
                // become the complete set.
                objConexao.Executar_Sql("DELETE FROM Production_Order_Moviment_Itens WHERE poit_pror_fkey = '" + Guid.Parse(myCabecalho.Ordem_Producao.Pkey) + "'");

                foreach (var item in itens) {

                    // Only items with a required quantity above zero are inserted.
                    if (item.GridGol_MP_Qtde_Requerida > 0m) {
                        clsProduto produto = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        produto.Pkey = item.GridGol_Prod_Pkey;

                        // Cria e insere o item no componente
                        clsOrdem_Producao_Item componente = new clsOrdem_Producao_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        componente.Ordem_Producao = myCabecalho.Ordem_Producao;
                        componente.Produto = new clsProduto(null) { Pkey = item.GridGol_Prod_Pkey };
                        componente.Almoxarifado = myCabecalho.Ordem_Producao.Almoxarifado_MP;
                        componente.Quantidade_Estrutura = item.GridGol_MP_Qtde_Unitaria;
                        // Rounded to 3 decimals with Math.Round's default round-half-to-even.
                        // Example: 1.2345 times 1 gives 1.234.
                        componente.Quantidade_Requisitado = Math.Round(item.GridGol_MP_Qtde_Unitaria * myCabecalho.Ordem_Producao.Quantidade, 3);

                        // Custo_Medio takes the MP location's average cost for the product;
                        // Custo_Reposicao loads the product's replacement cost. With neither
                        // value, Custo_Unitario keeps its default.
                        if (tipo_custo == eDesmontagem_Tipo_Custo.Custo_Medio) {
                            clsAlmoxarifado almoxarifado = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                            almoxarifado.Pkey = myCabecalho.Ordem_Producao.Almoxarifado_MP.Pkey;
                            //Pega o Custo Médio na data e almoxarifado atual
                            componente.Custo_Unitario = almoxarifado.Pegar_Custo_Medio(componente.Produto);
                        } else if (tipo_custo == eDesmontagem_Tipo_Custo.Custo_Reposicao) {
                            //Custo Reposição
                            produto.Conexao = objConexao;
                            // Loads only the Custo_Reposicao attribute, then detaches the
                            // connection again.
                            produto.Carregar_Atributo(produto, nameof(produto.Custo_Reposicao));
                            produto.Conexao = null;
                            componente.Custo_Unitario = produto.Custo_Reposicao;
                        }

                        // Each component is saved on the transaction's connection, given to it in
                        // its constructor.
                        componente.Salvar();
                    }
                }
                // Commits before clearing the order's connection. The finally closes the
                // connection.
                objConexao.Transacao_Commit();
                myCabecalho.Ordem_Producao.Conexao = null;
                return null;
            } catch (Exception erro) {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && objConexao.Em_Transacao)
                    objConexao.Transacao_Rollback();

                return erro;
            } finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Returns, through the out list, the components to disassemble for this order. The list
        /// starts empty, so a failure before the loop leaves the caller an empty list.
        /// </summary>
        public Exception Pegar_Itens_a_Desmontar(out List<ItensDesmontados> itens) {

            ConexaoSqlClient objConexao = null;
            itens = new List<ItensDesmontados>();

            try {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                // When the order has an ID but no Pkey, only the Pkey attribute is loaded.
                if (myCabecalho.Ordem_Producao.ID != int.MinValue && myCabecalho.Ordem_Producao.Pkey.IsNullOrWhiteSpace()) {
                    myCabecalho.Ordem_Producao.Conexao = objConexao;
                    myCabecalho.Ordem_Producao.Carregar_Atributo(myCabecalho.Ordem_Producao, nameof(myCabecalho.Ordem_Producao.Pkey));
                    myCabecalho.Ordem_Producao.Conexao = null;
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Pegar_Itens_a_Desmontar");
                sp.Adicionar_Parametro("@poit_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCabecalho.Ordem_Producao.Pkey), false);
                objConexao.Carregar_Stored_Procedure(sp);
                // Closed as soon as the DataSet is filled; the rows below are read from memory.
                objConexao.Fechar();

                // Each row becomes an ItensDesmontados, which computes its required quantity.
                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows) {
                    ItensDesmontados item = new ItensDesmontados(dr);
                    itens.Add(item);
                }
                return null;
            } catch (Exception erro) {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && objConexao.Em_Transacao)
                    objConexao.Transacao_Rollback();

                return erro;
            } finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }
        /// <summary>
        /// Posts a disassembly: one stock entry for each component row into the MP location and one
        /// exit of the finished product from the PA location, recorded under a new Desmontagem
        /// scheduling entry. The whole post runs in one transaction.
        /// </summary>
        public Exception Desmontagem_Processar_Desmontagem(out clsKardex kardexSaida, out List<clsKardex> listKardexEntrada) {

            listKardexEntrada = new List<clsKardex>();
            ConexaoSqlClient objConexao = null;
            try {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myCabecalho.Ordem_Producao.Conexao = objConexao;
                // Loads the order only if it is not loaded yet, keeping the connection attached
                // for the lookups below.
                if (!myCabecalho.Ordem_Producao.Carregado) {
                    myCabecalho.Ordem_Producao.Carregar();
                }

                // The begin comes after the load and covers the entry insert, the movements and
                // the history rows.
                objConexao.Transacao_Begin();

                var dataServidor = objConexao.Pegar_Data_Servidor();

                //Cria a programação tendo como origem a OP de PA
                clsOrdem_Producao_Programacao Programacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // Start and planned completion both take the server date, and the entry's quantity
                // is the whole order quantity.
                Programacao.Data_Previsao_Conclusao = dataServidor;
                Programacao.Data_Previsao_Inicio = dataServidor;
                Programacao.Lote_Previsto = string.Empty;
                Programacao.Observacoes = string.Empty;
                Programacao.Ordem_Producao = myCabecalho.Ordem_Producao;
                Programacao.Quantidade = myCabecalho.Ordem_Producao.Quantidade;
                Programacao.Sequencia = string.Empty;
                Programacao.Tipo_Movimento_Transf_Entrada = null;
                Programacao.Tipo_Movimento_Transf_Saida = null;
                Programacao.Tipo_Programacao = clsOrdem_Producao_Programacao.eTipo.Desmontagem;
                // Inserted first so its Pkey exists for the history rows and the final update.
                Programacao.Inserir();

                //Movimentar os Itens da OP
                clsEstoque estoque = new clsEstoque(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                SQLEdit ed;
                decimal dTotal = 0m;
                // Reads the component rows saved by Desmontagem_Importar_Itens_por_Listagem.
                string sSql = "SELECT * FROM Production_Order_Moviment_Itens WHERE poit_pror_fkey = '" + Guid.Parse(myCabecalho.Ordem_Producao.Pkey) + "'";
                var ds = objConexao.Carregar_DataSet(sSql);
                foreach (DataRow dr in ds.Tables[0].Rows) {
                    clsKardex kardex_entrada;
                    // Negates the stored requested quantity. Example: requested -10 at cost 3
                    // gives a movement of 10 and adds 30 to dTotal.
                    decimal qty_req = Convert.ToDecimal(dr["poit_qty_requisitado"]) * decimal.MinusOne;
                    decimal custo = Convert.ToDecimal(dr["poit_custo_unitario"]);

                    dTotal += qty_req * custo;

                    clsProduto componente = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    componente.Pkey = dr["poit_prod_fkey"].ToString();
                    componente.Carregar();

                    // Each component movement uses the order's entry movement type, with its own
                    // server date read per call.
                    estoque.Movimentar(false, objConexao.Pegar_Data_Servidor(), myCabecalho.Ordem_Producao.Tipo_Movimento_Entrada, myCabecalho.Ordem_Producao.Almoxarifado_MP, componente, myCabecalho.Ordem_Producao.Numero, qty_req, custo, "Entrada por Processo de Desmontagem", null, out kardex_entrada);
                    listKardexEntrada.Add(kardex_entrada);

                    //Registrar o histórico do item na programação
                    ed = new SQLEdit();
                    // One history row per component links the entry, product, component row and
                    // entry kardex, with allocated and used both equal to the movement quantity.
                    ed.AddNew("Production_Order_Moviment_History", SQLEdit.eType.VS200);
                    ed.Fd("prhy_pkey", "NEWID()", SQLEdit.eSQLEdit_DataType.textreplace);
                    ed.Fd("prhy_prom_fkey", Programacao.Pkey, SQLEdit.eSQLEdit_DataType.text);
                    ed.Fd("prhy_prod_fkey", dr["poit_prod_fkey"].ToString(), SQLEdit.eSQLEdit_DataType.text);
                    ed.Fd("prhy_saldo_alocado", qty_req, SQLEdit.eSQLEdit_DataType.Decimal);
                    ed.Fd("prhy_saldo_utilizado", qty_req, SQLEdit.eSQLEdit_DataType.Decimal);
                    ed.Fd("prhy_saldo_desvio", 0, SQLEdit.eSQLEdit_DataType.Decimal);
                    ed.Fd("prhy_custo", custo, SQLEdit.eSQLEdit_DataType.Decimal);
                    ed.Fd("prhy_tipo_valorizacao", "C", SQLEdit.eSQLEdit_DataType.text);
                    ed.Fd("prhy_poit_fkey", dr["poit_pkey"].ToString(), SQLEdit.eSQLEdit_DataType.text);
                    // The kardex ID returned by the movement links the history row to its stock
                    // entry.
                    ed.Fd("prhy_baixa_kard_fkey", kardex_entrada.ID, SQLEdit.eSQLEdit_DataType.Decimal);
                    ed.CreateSQL();
                    objConexao.Executar_Sql(ed.SQL);
                }

                // Divides the total by the negated order quantity. Example: total 30 and quantity
                // 5 give 30 / -5 = -6.
                decimal dCustoMedio = dTotal / (myCabecalho.Ordem_Producao.Quantidade * decimal.MinusOne);

                //Saida do Componente Principal (PA)
                estoque.Movimentar(false, objConexao.Pegar_Data_Servidor(), myCabecalho.Ordem_Producao.Tipo_Movimento_Saida, myCabecalho.Ordem_Producao.Almoxarifado_PA, myCabecalho.Ordem_Producao.Produto, myCabecalho.Ordem_Producao.Numero, myCabecalho.Ordem_Producao.Quantidade * decimal.MinusOne, dCustoMedio, "Saída por Processo de Desmontagem", null, out kardexSaida);
                //Atualiza a programação
                ed = new SQLEdit();
                // Marks the entry as produced for the full quantity, sets the end date to the
                // database's GETDATE() and links the exit kardex.
                ed.Edit("Production_Order_Moviment", "WHERE prom_pkey = '" + Guid.Parse(Programacao.Pkey) + "'", SQLEdit.eType.VS200);
                ed.Fd("prom_qty_produzido", myCabecalho.Ordem_Producao.Quantidade, SQLEdit.eSQLEdit_DataType.Decimal);
                ed.Fd("prom_end__date", "GETDATE()", SQLEdit.eSQLEdit_DataType.textreplace);
                ed.Fd("prom_kard_fkey", kardexSaida.ID, SQLEdit.eSQLEdit_DataType.Decimal);
                ed.CreateSQL();
                objConexao.Executar_Sql(ed.SQL);

                // The commit covers the entry, all movements and the history rows together.
                objConexao.Transacao_Commit();

                // Runs after the commit on its own connection, so its result does not affect the
                // disassembly, and its returned exception is discarded.
                this.Atualizar_Saldo_Pendente();

                return null;
            } catch (Exception erro) {
                // Rolls back only while a transaction is still open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && objConexao.Em_Transacao)
                    objConexao.Transacao_Rollback();

                // kardexSaida is set to null on failure, while listKardexEntrada keeps the entries
                // added before the failure.
                kardexSaida = null;
                return erro;
            } finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                // The order is detached whether the post succeeded or failed.
                myCabecalho.Ordem_Producao.Conexao = null;
            }
        }

        /// <summary>
        /// One component row in the disassembly grid. Unit and required quantities are kept in step
        /// through their setters, using the finished product's order quantity.
        /// </summary>
        public class ItensDesmontados {
            public string GridGol_Prod_Pkey { get; private set; } = string.Empty;
            public string GridGol_Codigo { get; private set; } = string.Empty;
            public string GridGol_Descricao { get; set; } = string.Empty;
            public string GridGol_UN { get; set; } = string.Empty;
            /// <summary>
            /// The -1 defaults are replaced by the constructor.
            /// </summary>
            private decimal myGridGol_MP_Qtde_Unitaria = decimal.MinusOne;
            public decimal GridGol_PA_Qtde_OP { get; set; } = decimal.MinusOne;
            private decimal myGridGol_MP_Qtde_Requerida = decimal.MinusOne;

            /// <summary>
            /// Sets the backing fields directly, not through the setters, because the setters
            /// depend on GridGol_PA_Qtde_OP, which is assigned last.
            /// </summary>
            public ItensDesmontados(DataRow dr) {
                GridGol_Prod_Pkey = dr["prod_pkey"].ToString();
                GridGol_Codigo = dr["prod_bar__code"].ToString();
                GridGol_Descricao = dr["prod_desc"].ToString();
                GridGol_UN = dr["prod_unit"].ToString();
                myGridGol_MP_Qtde_Unitaria = Convert.ToDecimal(dr["poit_qty_estrutura"]);
                // Required is unit times order quantity, negated. Example: unit 2 and quantity 5
                // give -10.
                myGridGol_MP_Qtde_Requerida = Convert.ToDecimal(dr["poit_qty_estrutura"]) * Convert.ToDecimal(dr["pror_qty"]) * decimal.MinusOne;
                GridGol_PA_Qtde_OP = Convert.ToDecimal(dr["pror_qty"]);
            }

            public decimal GridGol_MP_Qtde_Unitaria {
                get { return myGridGol_MP_Qtde_Unitaria; }
                // Recomputes required from the new unit, rounded to 3 decimals. Example: 1.5 with
                // quantity 5 gives -7.5.
                set {
                    myGridGol_MP_Qtde_Unitaria = value;
                    myGridGol_MP_Qtde_Requerida = Math.Round(myGridGol_MP_Qtde_Unitaria * GridGol_PA_Qtde_OP * decimal.MinusOne, 3);
                }
            }

            public decimal GridGol_MP_Qtde_Requerida {
                get { return myGridGol_MP_Qtde_Requerida; }
                set {
                    myGridGol_MP_Qtde_Requerida = value;
                    // Recomputes unit from required, rounded to 8 decimals. Example: -12 with
                    // quantity 5 gives 2.4. A quantity of zero makes decimal division throw
                    // DivideByZeroException.
                    myGridGol_MP_Qtde_Unitaria = Math.Round(myGridGol_MP_Qtde_Requerida / GridGol_PA_Qtde_OP * decimal.MinusOne, 8);
                }
            }

        }

        /// <summary>
        /// Chooses how Desmontagem_Importar_Itens_por_Listagem costs each component: the MP
        /// location's average cost or the product's replacement cost.
        /// </summary>
        public enum eDesmontagem_Tipo_Custo {
            Custo_Medio = 0,
            Custo_Reposicao = 1,
        }
    }
}
