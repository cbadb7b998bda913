/*
 * Manages a production order as four parts (header, schedules, components and attachments), which
 * it loads, saves, splits, deletes and disassembles against the database through ConexaoSqlClient
 * and stored procedures. Many operations take an optional connection. When none is passed, they
 * open their own, close it at the end and roll it back on failure; when one is passed, commit or
 * rollback after a failure is left to the caller. Novo and the constructors create only the
 * header, so Carregar or CarregarAsync must run before any member that reads Programacao or
 * Componentes. Most failures are returned as Exception values rather than thrown, with
 * MensagemInformativa_Exception carrying user-facing validation messages, while some methods
 * rethrow unexpected errors instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using EVRANO;
using EVRANO.Library.Logon.Ligacao;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using BriveVan.Negocios._Especifico.AZ;
using BriveVan.Negocios.Idiomas;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using BriveVan.Objetos.Eventos;
using BriveVan.Quantidades;

namespace BriveVan.Negocios.Producao.OP
{
    /// <summary>
    /// Raises PropertyChanged whenever one of its four parts is replaced, so bound views can
    /// refresh; Carregado records whether a full load has finished since the last Novo.
    /// </summary>
    public class Ordem_Producao : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the four parts. The load methods write these directly and then
        /// announce the change, so a field can be replaced without its setter running.
        /// </summary>
        private Ordem_Producao_Cabecalho myCabecalho;
        private Ordem_Producao_Programacoes myProgramacao;
        private Ordem_Producao_Itens myComponentes;
        private Ordem_Producao_Anexos myAnexos;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills propertyName with the calling property's name, so the setters
        /// pass nothing; Carregar passes names explicitly because it writes the fields, not the
        /// properties.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Setters are private, so only this class replaces a part, and each replacement through a
        /// setter raises PropertyChanged.
        /// </summary>
        public Ordem_Producao_Cabecalho Cabecalho
        {
            get { return myCabecalho; }
            private set { myCabecalho = value; NotifyPropertyChanged(); }
        }
        public Ordem_Producao_Programacoes Programacao
        {
            get { return myProgramacao; }
            private set { myProgramacao = value; NotifyPropertyChanged(); }
        }
        public Ordem_Producao_Itens Componentes
        {
            get { return myComponentes; }
            private set { myComponentes = value; NotifyPropertyChanged(); }
        }
        public Ordem_Producao_Anexos Anexos
        {
            get { return myAnexos; }
            private set { myAnexos = value; NotifyPropertyChanged(); }
        }
        /// <summary>
        /// Set to true only after every part has loaded without error, and reset to false by Novo;
        /// a failed load leaves the previous value in place.
        /// </summary>
        public bool Carregado { get; private set; } = false;
        /// <summary>
        /// Starts from a fresh header through Novo and then attaches the given order, so a later
        /// load reads that order's ID and Pkey.
        /// </summary>
        public Ordem_Producao(clsOrdem_Producao Ordem_Producao)
        {
            Novo();
            // Replaces the order object that Novo created; Carregado stays false until a load
            // succeeds.
            myCabecalho.Ordem_Producao = Ordem_Producao;
        }
        public Ordem_Producao()
        {
            Novo();
        }

        /// <summary>
        /// Carrega todos os itens de Ordem_Producao de maneira assíncrona utilizando múltiplas conexões ao banco de dados ao invés da função habitual "Carregar"
        /// </summary>
        /// <returns>Detalhes caso exista alguma exceção, null caso contrário</returns>
        public AggregateException CarregarAsync()
        {
            try
            {
                // One task per part, and each part gets its own connection built from the
                // connection string, so the four loads can run at the same time without sharing a
                // connection.
                List<Task> lst = new List<Task>();
                // Only ID and Pkey are copied into a detached order object. They are captured
                // before the header field is replaced below, because the new header no longer
                // holds the requested order.
                clsOrdem_Producao objOP = new clsOrdem_Producao(null);
                objOP.ID = myCabecalho.Ordem_Producao.ID;
                objOP.Pkey = myCabecalho.Ordem_Producao.Pkey;

                // Each part is constructed on the calling thread and only its Carregar runs inside
                // the task, so the field already points at the new object when the task starts.
                myCabecalho = new Ordem_Producao_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                lst.Add(Task.Factory.StartNew(() =>
                {
                    // Runs inside the task; the property setter that follows raises
                    // PropertyChanged from that task's thread, not from the caller's thread.
                    myCabecalho.Carregar(objOP);
                    // The connection is closed and detached once loading ends, so later operations
                    // such as Salvar find it null and attach one of their own.
                    myCabecalho.Conexao.Fechar();
                    myCabecalho.Conexao = null;
                    Cabecalho = myCabecalho;
                }));
                myComponentes = new Ordem_Producao_Itens(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                lst.Add(Task.Factory.StartNew(() =>
                {
                    myComponentes.Carregar(objOP);
                    myComponentes.Conexao.Fechar();
                    myComponentes.Conexao = null;
                    Componentes = myComponentes;
                }));

                myProgramacao = new Ordem_Producao_Programacoes(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                lst.Add(Task.Factory.StartNew(() =>
                {
                    myProgramacao.Carregar(objOP);
                    myProgramacao.Conexao.Fechar();
                    myProgramacao.Conexao = null;
                    Programacao = myProgramacao;
                }));

                myAnexos = new Ordem_Producao_Anexos(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                lst.Add(Task.Factory.StartNew(() =>
                {
                    myAnexos.Carregar(objOP);
                    myAnexos.Conexao.Fechar();
                    Anexos = myAnexos;
                }));

                // WaitAll blocks until all four tasks end and throws one AggregateException that
                // holds every task's failure; that exception is returned below, and Carregado then
                // keeps its previous value.
                Task.WaitAll(lst.ToArray());
                Carregado = true;
                return null;
            }
            catch (AggregateException ag)
            {
                // Only AggregateException is caught, so an error raised before the tasks start,
                // such as in a part's constructor, propagates to the caller instead of being
                // returned.
                return ag;
            }
        }
        /// <summary>
        /// Carrega todos os itens de Ordem_Producao de uma única vez
        /// </summary>
        /// <returns>Detalhes caso exista alguma exceção, null caso contrário</returns>
        public Exception Carregar()
        {
            // One connection is shared by all four parts, which load one after another in this
            // fixed order: header, components, schedules, attachments.
            ConexaoSqlClient conDesepenho = null;
            // ID and Pkey are captured before the header is replaced, because the new header
            // starts without the order.
            clsOrdem_Producao objOP = new clsOrdem_Producao(null);
            objOP.ID = myCabecalho.Ordem_Producao.ID;
            objOP.Pkey = myCabecalho.Ordem_Producao.Pkey;

            try
            {
                conDesepenho = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);


                myCabecalho = new Ordem_Producao_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, conDesepenho);
                myCabecalho.Carregar(objOP);
                // The field was written directly, bypassing the setter, so the change is announced
                // here by name.
                NotifyPropertyChanged("Cabecalho");

                myComponentes = new Ordem_Producao_Itens(GlobalUtil.Sessao.Sessao_Atual, conDesepenho);
                myComponentes.Carregar(objOP);
                NotifyPropertyChanged("Componentes");

                myProgramacao = new Ordem_Producao_Programacoes(GlobalUtil.Sessao.Sessao_Atual, conDesepenho);
                myProgramacao.Carregar(objOP);
                NotifyPropertyChanged("Programacao");

                myAnexos = new Ordem_Producao_Anexos(GlobalUtil.Sessao.Sessao_Atual, conDesepenho);
                myAnexos.Carregar(objOP);
                NotifyPropertyChanged("Anexos");

                // Reached only when all four loads succeed.
                Carregado = true;
                return null;
            }
            catch(Exception ex)
            {
                // Any failure is returned. Parts loaded before the failure stay assigned, and
                // Carregado keeps its previous value.
                return ex;
            }
            finally
            {
                // The shared connection is closed only if it is open, and the parts' Conexao
                // references are cleared so that a later operation attaches its own connection.
                if (conDesepenho != null && conDesepenho.Estado_Conexao == ConnectionState.Open)
                    conDesepenho.Fechar();
                myCabecalho.Conexao = null;
                if (myComponentes != null)
                    myComponentes.Conexao = null;
                if (myProgramacao != null)
                    myProgramacao.Conexao = null;
            }
        }

        /// <summary>
        /// Limpa e inicializa toda a parte de OP de Alocação, para que seja encapsulado o novo.
        /// </summary>
        public void Novo()
        {
            // Only the header is replaced. The Programacao, Componentes and Anexos fields keep
            // whatever they held, and no notification is raised here.
            myCabecalho = new Ordem_Producao_Cabecalho(GlobalUtil.Sessao.Sessao_Atual);
            myCabecalho.Novo();
            Carregado = false;
        }

        /// <summary>
        /// Salva todos os processos referentes a OP de Alocação
        /// </summary>
        /// <param name="objConexao">Conexão com o banco de dados (opcional): caso seja passada, o rollback será de responsabilidade do caller da função</param>
        /// <returns></returns>
        public Exception Salvar(bool bEmpenhar_Estrutura = true, ConexaoSqlClient objConexao = null)
        {
            // True when this call opened the connection. Only then does this call close it, roll
            // it back on failure and clear the references it attached.
            bool bNovaConexao = false;

            Exception exRetorno = null;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNovaConexao = true;
                }
                // A header already holding an open connection keeps it; only a missing or closed
                // one is replaced with objConexao.
                if ((myCabecalho.Conexao == null || myCabecalho.Conexao.Estado_Conexao == ConnectionState.Closed)) 
                    myCabecalho.Conexao = objConexao;
                // The order object keeps its own connection reference, separate from the header's,
                // and it is attached under the same open-or-replace rule.
                if((myCabecalho.Ordem_Producao.Conexao == null || myCabecalho.Ordem_Producao.Conexao.Estado_Conexao == ConnectionState.Closed))
                    myCabecalho.Ordem_Producao.Conexao = objConexao;

                // int.MinValue marks an order that has not been saved yet. Only an existing order
                // is checked against its programmed total, and that path reads Programacao, which
                // is null until the order has been loaded.
                if (myCabecalho.Ordem_Producao.ID != int.MinValue)
                {
                    double dQuantidadeMinima = 0;
                    if ((Programacao.Conexao == null || Programacao.Conexao.Estado_Conexao == ConnectionState.Closed))
                        Programacao.Conexao = objConexao;

                    // Example: with 80 units programmed, lowering the order quantity to 60 returns
                    // the informational message formatted with 60 and 80, and nothing is written.
                    Programacao.Pegar_Quantidade_Total_Programada(out dQuantidadeMinima);
                    if (myCabecalho.Ordem_Producao.Quantidade < dQuantidadeMinima)
                    {
                        if (bNovaConexao)
                            objConexao.Fechar();
                        return new MensagemInformativa_Exception(string.Format(Mensagens.Ordem_Producao_Msg_00001, myCabecalho.Ordem_Producao.Quantidade, dQuantidadeMinima));
                    }
                }

                // The order's own Salvar runs inside a transaction begun here even when the
                // connection came from the caller; bEmpenhar_Estrutura is passed straight through.
                objConexao.Transacao_Begin();
                myCabecalho.Ordem_Producao.Salvar(bEmpenhar_Estrutura);
                objConexao.Transacao_Commit(false);

                if (bNovaConexao)
                    objConexao.Fechar();
                return null;
            }
            catch (Exception ex)
            {
                // On a connection supplied by the caller, nothing is rolled back or closed here;
                // the exception is only returned.
                if (objConexao != null && bNovaConexao)
                    objConexao.Fechar_e_Rollback();

                exRetorno = ex;
            }
            finally
            {
                // Connection references are cleared only when this call created the connection; a
                // caller's connection stays attached to the header, the order and the schedules.
                if (bNovaConexao)
                {
                    myCabecalho.Conexao = null;
                    myCabecalho.Ordem_Producao.Conexao = null;
                }
                if(Programacao != null)
                if (bNovaConexao)
                    Programacao.Conexao = null;
            }
            return exRetorno;
        }

        /// <summary>
        /// Atualiza o valor do Saldo Pendente da Ordem de produção
        /// </summary>
        /// <param name="Ordem_Producao">Ordem de Produção</param>
        /// <param name="objConexao">Conexão (opcional)</param>
        /// <returns></returns>
        public static Exception Atualizar_Saldo_Pendente(clsOrdem_Producao Ordem_Producao, ConexaoSqlClient objConexao = null)
        {
            // Scopes the stored procedure to one order, identified by its Pkey.
            return _Atualizar_Saldo_Pendente(Ordem_Producao, null, objConexao);
        }
        /// <summary>
        /// Atualiza o valor do Saldo Pendente da Ordem de produção
        /// </summary>
        /// <returns></returns>
        public Exception Atualizar_Saldo_Pendente()
        {
            // Uses the order held by the header and always opens a connection of its own.
            return _Atualizar_Saldo_Pendente(this.myCabecalho.Ordem_Producao, null, null);
        }
        /// <summary>
        /// Atualiza o valor do Saldo Pendente da Ordem de produção
        /// </summary>
        /// <param name="Produto">Produto</param>
        /// <param name="objConexao">Conexão (opcional)</param>
        /// <returns></returns>
        public static Exception Atualizar_Saldo_Pendente(clsProduto Produto, ConexaoSqlClient objConexao = null)
        {
            // Scopes the stored procedure to one product, identified by its ID.
            return _Atualizar_Saldo_Pendente(null, Produto, objConexao);
        }
        /// <summary>
        /// Atualiza o valor do Saldo Pendente da Ordem de produção
        /// </summary>
        /// <param name="objConexao">Conexão (opcional)</param>
        /// <returns></returns>
        public static Exception Atualizar_Saldo_Pendente(ConexaoSqlClient objConexao = null)
        {
            // Passes neither key, so both procedure parameters are sent as DBNull.
            return _Atualizar_Saldo_Pendente(null, null, objConexao);
        }
        /// <summary>
        /// Shared body of the public overloads. When both an order and a product are given, the
        /// product takes precedence: its ID is sent and the order key goes as DBNull.
        /// </summary>
        private static Exception _Atualizar_Saldo_Pendente(clsOrdem_Producao Ordem_Producao, clsProduto Produto, ConexaoSqlClient objConexao = null)
        {
            bool bNovaConexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNovaConexao = true;
                }
                // Both parameters are always supplied, and at most one of them carries a value.
                Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Atualizar_Saldo_Pendente");
                if (Produto != null)
                {
                    objSP.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Produto.ID);
                }
                else if (Ordem_Producao != null)
                {
                    // Guid.Parse throws FormatException for a Pkey that is not a GUID, and the
                    // catch below returns that exception.
                    objSP.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Ordem_Producao.Pkey));
                    objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, DBNull.Value);
                }
                else
                {
                    objSP.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, DBNull.Value);
                }

                objConexao.Executar_Stored_Procedure(objSP);
                if (bNovaConexao)
                    objConexao.Fechar();

                return null;
            }
            catch (Exception ex)
            {
                // Fechar_e_Rollback runs only on a connection this method opened; a caller's
                // connection is left untouched.
                if (objConexao != null && bNovaConexao)
                    objConexao.Fechar_e_Rollback();

                return ex;
            }

        }

        /// <summary>
        /// Este método retorna a quantidade produzida de acordo com os movimentos de TIPO "p_TipoMovimentoAptProd" na ORDEM "p_NumeroOrdem"
        /// </summary>
        /// <param name="dQuantidade">saída com o valor da quantidade produzida</param>
        /// <returns>O motivo de algum erro, caso ocorra</returns>
        public Exception Pegar_Saldo_Produzido(out double dQuantidade, ConexaoSqlClient objConexao = null)
        {
            // Looks the order up by its numeric ID, not by its Pkey.
            return Pegar_Saldo_Produzido(this.myCabecalho.Ordem_Producao.ID, out dQuantidade, objConexao);
        }
        /// <summary>
        /// Este método retorna a quantidade produzida de acordo com os movimentos de TIPO "p_TipoMovimentoAptProd" na ORDEM "p_NumeroOrdem"
        /// </summary>
        /// <param name="dQuantidade">saída com o valor da quantidade produzida</param>
        /// <returns>O motivo de algum erro, caso ocorra</returns>
        public static Exception Pegar_Saldo_Produzido(int iPror_ID, out double dQuantidade, ConexaoSqlClient objConexao = null)
        {
            // double.MinValue is assigned before the query and is replaced only when the quantity
            // is read successfully.
            dQuantidade = double.MinValue;
            bool bNovaConexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNovaConexao = true;
                }

                //Utilização de Stored Procedure
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Pegar_Saldo_Produzido");
                objSP.Adicionar_Parametro("@pror_id", SqlDbType.Int, iPror_ID);

                objConexao.Carregar_Stored_Procedure(objSP);
                // Reads qtde_produzida from the first row of the first result table. An empty
                // result set or a DBNull value throws rather than yielding zero.
                dQuantidade = Convert.ToDouble(objSP.Retorno_DataSet.Tables[0].Rows[0]["qtde_produzida"]);

                // Despite the Exception return type, success returns null and every failure is
                // rethrown by the catch below.
                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Closes only a connection that this call opened and that is still open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bNovaConexao)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Verifica se essa ordem de produção possui alguma programação finalizada
        /// </summary>
        /// <returns></returns>
        public bool Possui_Programacao_Concluida(ConexaoSqlClient objConexao = null)
        {
            // Passes the order's Pkey, which must be a GUID string because the static overload
            // parses it.
            return Possui_Programacao_Concluida(myCabecalho.Ordem_Producao.Pkey, objConexao);
        }
        /// <summary>
        /// Verifica se essa ordem de produção possui alguma programação finalizada
        /// </summary>
        /// <param name="sPror_Pkey">Chave da Ordem de Produção</param>
        /// <returns></returns>
        public static bool Possui_Programacao_Concluida(string sPror_Pkey, ConexaoSqlClient objConexao = null)
        {
            bool bNovaConexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNovaConexao = true;
                }

                //Utilização de Stored Procedure
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Possui_Programacao_Concluida");
                // Guid.Parse throws on a key that is not a GUID, and that exception reaches the
                // caller through the rethrow.
                objSP.Adicionar_Parametro("@prom_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPror_Pkey));

                objConexao.Carregar_Stored_Procedure(objSP);
                // The count comes from the first row of the first table, and any Total above zero
                // counts as true.
                bool b = Convert.ToDouble(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0;

                return b;
            }
            catch
            {
                // Errors are rethrown to the caller, not returned.
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bNovaConexao)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Tenta remover do sistema um item relacionado a Ordem de Produção informada, caso já tenha sido utilizado num romaneio, o sistema não irá permitir.
        /// </summary>
        /// <param name="item">Item a ser deletado.</param>
        /// <returns></returns>
        public Exception Excluir_Item(string sLog_Fonte, Ordem_Producao_Item item, bool bAjustar_Empenho, ConexaoSqlClient objConexao = null)
        {
            // bNovaConexao decides who closes the connection. inTransacao is true only between
            // Transacao_Begin and the commit, so the catch rolls back only inside that window.
            bool bNovaConexao = false;
            bool inTransacao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNovaConexao = true;
                }

                // Checks run in this order, and each returns an informational exception without
                // changing any data: a completed schedule, use in romaneios, then a picking
                // balance in the WIP warehouse.
                if (this.Possui_Programacao_Concluida(objConexao))
                    return new MensagemInformativa_Exception(Mensagens.Ordem_Producao_Msg_00003);

                // The validation procedure returns two tables. The first holds a Total of romaneio
                // uses; the second may hold a Qtde picking balance, and if it is empty that check
                // passes.
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Excluir_Item_Validacoes");
                // GridCol_ID carries the item's key and must parse as a GUID.
                sp.Adicionar_Parametro("@poit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(item.GridCol_ID));
                objConexao.Carregar_Stored_Procedure(sp);

                //Verificando se o item não está sendo utilizado por um ou mais romaneios
                if (Convert.ToDouble(sp.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0)
                    return new MensagemInformativa_Exception("Este item foi utilizado em um ou mais Romaneios, o que impede que seja excluído.");

                //Só pode excluir componente, se o picking de saida estiver zerado
                if (sp.Retorno_DataSet.Tables[1].Rows.Count > 0)
                    if (Convert.ToDouble(sp.Retorno_DataSet.Tables[1].Rows[0]["Qtde"]) > 0)
                        return new MensagemInformativa_Exception("Este item possui Saldo de Picking maior que zero no Almoxarifado WIP. Efetue a devolução do material pra poder removê-lo.");
                //Deletando Item na OP
                sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Excluir_Item");
                // After all validations pass, the same item key is sent to the delete procedure.
                sp.Adicionar_Parametro("@poit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(item.GridCol_ID));

                // The delete and the event record share one transaction, so the event is kept only
                // when the deletion commits.
                objConexao.Transacao_Begin();
                inTransacao = true;
                objConexao.Executar_Stored_Procedure(sp);


                // Description for the event log: product code and description on the first line,
                // then the unit quantity.
                StringBuilder sbDesc = new StringBuilder();
                sbDesc.AppendLine("Produto: [" + item.GridCol_Codigo + "] - [" + item.GridCol_Descricao + "]");
                sbDesc.Append(string.Format("Qtde Unitária: {0}", item.GridCol_Qtde_Unitaria_FT));

                // Records the event with the order number and ID as references and the product
                // Pkey as an extra key pair, on the connection that holds the transaction.
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.OP_Componente_Excluir, sLog_Fonte,
                                                        this.myCabecalho.Ordem_Producao.Numero
                                                      , this.myCabecalho.Ordem_Producao.ID.ToString()
                                                      , sbDesc.ToString()
                                                      , null
                                                      , new KeyValuePair<string, string>[] { new KeyValuePair<string, string>("prod_pkey", item.GridCol_Prod_Pkey) });

                objConexao.Transacao_Commit(false);
                inTransacao = false;

                // Reservation is adjusted after the commit, outside the transaction, on the same
                // connection, so the deletion is already committed when this runs.
                if (bAjustar_Empenho)
                {
                    myCabecalho.Ordem_Producao.Conexao = objConexao;
                    myCabecalho.Ordem_Producao.Ajustar_Empenho();
                }

                return null;
            }
            catch
            {
                // Rolls back only while a transaction begun here is still open; the exception is
                // then rethrown rather than returned.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && inTransacao)
                    objConexao.Transacao_Rollback();

                throw;
            }
            finally
            {
                // Closes only a connection that this call opened.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bNovaConexao)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Tenta remover do sistema uma Ordem de Produção, caso já possua alguma movimentação ela será impedida.
        /// </summary>
        /// <param name="sLog_Fonte">Fonte do log</param>
        /// <param name="objConexao">Conexão com o banco</param>
        /// <returns></returns>
        public Exception Excluir(string sLog_Fonte, ConexaoSqlClient objConexao = null)
        {
            // Deletes by the ID of the order held in the header; the static overload reloads the
            // order itself.
            return Excluir(sLog_Fonte, myCabecalho.Ordem_Producao.ID, objConexao);
        }
        /// <summary>
        /// Tenta remover do sistema uma Ordem de Produção, caso já possua alguma movimentação ela será impedida.
        /// </summary>
        /// <param name="sLog_Fonte">Fonte do log</param>
        /// <param name="sPror_ID">Chave da ordem de produção</param>
        /// <param name="objConexao">(opcional) Conexão com o banco</param>
        /// <returns></returns>
        public static Exception Excluir(string sLog_Fonte, int sPror_ID, ConexaoSqlClient objConexao = null)
        {
            bool bNovaConexao = false;
            bool inTransacao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNovaConexao = true;
                }

                // The order is loaded by ID to obtain its Pkey and Numero, which the validations,
                // the deletion and the messages need.
                clsOrdem_Producao objOrdem = new clsOrdem_Producao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objOrdem.ID = sPror_ID;
                objOrdem.Carregar();

                // The validation procedure returns two tables, each with a Total in its first row,
                // and any Total above zero stops the deletion before a transaction starts.
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Excluir_Validacoes");
                sp.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem.Pkey));
                objConexao.Carregar_Stored_Procedure(sp);

                //Verificando se a OP não tem movimentos de picking ou apontamento
                if (Convert.ToDouble(sp.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0)
                {
                    // Returned when the first table reports picking or appointment movements;
                    // Numero fills the message's placeholder.
                    return new MensagemInformativa_Exception(string.Format(Mensagens.Ordem_Producao_Msg_00004, objOrdem.Numero));
                }
                //Verificando se a OP não tem apontamentos
                if (Convert.ToDouble(sp.Retorno_DataSet.Tables[1].Rows[0]["Total"]) > 0)
                {
                    // Returned when the second table reports appointments.
                    return new MensagemInformativa_Exception(string.Format(Mensagens.Ordem_Producao_Msg_00005, objOrdem.Numero));
                }
                //Excluindo a OP
                objConexao.Transacao_Begin();
                // From here on, a failure rolls back everything done since Transacao_Begin.
                inTransacao = true;

                //Excluindo itens movimentados
                sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Excluir_Reset_Itens");
                sp.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem.Pkey));
                // Items are reset before the order row is deleted, and both steps run in the same
                // transaction.
                objConexao.Executar_Stored_Procedure(sp);

                //Deletando a ordem
                string sMemo = " [OP EXCLUÍDA EM: " + string.Format("{0:yyyy-MM-dd HH:mm}", objConexao.Pegar_Data_Servidor())
                                                    + " USUÁRIO: " + GlobalUtil.Sessao.Sessao_Atual.Usuario.Nome_Login; 
                // The memo carries the server's date formatted as yyyy-MM-dd HH:mm and the current
                // user's login, and is sent as @memo_kardex.
                sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Excluir_OP");
                sp.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem.Pkey));
                sp.Adicionar_Parametro("@memo_kardex", SqlDbType.VarChar, sMemo);
                objConexao.Executar_Stored_Procedure(sp);

                // Logs the deletion with eEventos.OP_Componente_Excluir and an empty description,
                // inside the same transaction.
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.OP_Componente_Excluir, sLog_Fonte,
                                                        objOrdem.Numero
                                                      , objOrdem.ID.ToString()
                                                      , string.Empty);

                objConexao.Transacao_Commit(false);
                inTransacao = false;
                return null;
            }
            catch
            {
                // Rolls back only while the transaction begun here is open, then rethrows.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && inTransacao)
                    objConexao.Transacao_Rollback();

                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bNovaConexao)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Splits the order in two: this order keeps the remainder, and a new order receives
        /// param.Quantidade_Destino with proportional components and, on request, a schedule.
        /// Example: an order of 100 split with Quantidade_Destino 30 keeps 70 and creates a new
        /// order of 30.
        /// </summary>
        public Exception Dividir_Ordem_Producao(Dividir_Ordem_Producao_Param param, ConexaoSqlClient objConexao = null)
        {
            bool bNovaConexao = false;
            try
            {
                Exception exRetorno = null;
                //Validar OP ou programação pode ser dividida
                if (this.Cabecalho.Ordem_Producao.Programacoes.Count > 1)
                    return new MensagemInformativa_Exception("Apenas Ordens não programadas ou com apenas uma programação podem ser divididas.");

                // The schedule-count check above runs before any connection is opened, so
                // rejecting an order with two or more schedules needs no cleanup.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNovaConexao = true;
                }

                if (this.Cabecalho.Ordem_Producao.Programacoes.Count == 1)
                {
                    // When there is exactly one schedule, any picking or conference movement on it
                    // blocks the split.
                    if (this.Cabecalho.Ordem_Producao.Programacoes[0].Possui_Movimento_de_Picking_ou_Conferencia())
                    {
                        if (bNovaConexao)
                            objConexao.Fechar();
                        return new MensagemInformativa_Exception("Apenas Ordens sem movimentações de Picking podem ser divididas.");
                    }
                }

                // dRestante is the order quantity minus the destination quantity, for example 100
                // - 30 = 70.
                double dRestante = this.Cabecalho.Ordem_Producao.Quantidade - param.Quantidade_Destino;
                if ((myCabecalho.Ordem_Producao.Conexao == null || myCabecalho.Ordem_Producao.Conexao.Estado_Conexao == ConnectionState.Closed))
                    myCabecalho.Ordem_Producao.Conexao = objConexao;


                //Ajustar a ordem e programação original
                clsOrdem_Producao_Programacao objProgDestino = null;
                // With one schedule, a new schedule is created for the remainder only when the
                // existing one exceeds the remainder and is not a disassembly; appointments, route
                // and RQD are moved to it and the original schedule is deleted before the order
                // quantity is saved. If the condition fails, the order quantity is reduced and
                // saved directly.
                if (this.Cabecalho.Ordem_Producao.Programacoes.Count == 1)
                {
                    // Example: a schedule of 100 against a remainder of 70 takes this path; a
                    // schedule of 60, or one of type Desmontagem, takes the else branch, where
                    // only the order quantity drops to 70.
                    if (this.Cabecalho.Ordem_Producao.Programacoes[0].Quantidade > dRestante
                        && this.Cabecalho.Ordem_Producao.Programacoes[0].Tipo_Programacao != clsOrdem_Producao_Programacao.eTipo.Desmontagem)
                    {
                        if ((Programacao.Conexao == null || Programacao.Conexao.Estado_Conexao == ConnectionState.Closed))
                            Programacao.Conexao = objConexao;

                        // The new schedule copies dates, picking movement types, notes, type and
                        // planned lot from the existing schedule, and its required balance is set
                        // to the remainder.
                        Ordem_Producao_Programacoes.NovaProgramacao objNovaProg = Programacao.Nova_Programacao();
                        objNovaProg.Previsao_Inicio = this.Cabecalho.Ordem_Producao.Programacoes[0].Data_Previsao_Inicio;
                        objNovaProg.Previsao_Conclusao = this.Cabecalho.Ordem_Producao.Programacoes[0].Data_Previsao_Conclusao;
                        objNovaProg.Picking_Mov_Entrada = this.Cabecalho.Ordem_Producao.Programacoes[0].Tipo_Movimento_Transf_Entrada;
                        objNovaProg.Picking_Mov_Saida = this.Cabecalho.Ordem_Producao.Programacoes[0].Tipo_Movimento_Transf_Saida;
                        objNovaProg.Observacoes = this.Cabecalho.Ordem_Producao.Programacoes[0].Observacoes;
                        objNovaProg.Tipo = this.Cabecalho.Ordem_Producao.Programacoes[0].Tipo_Programacao;
                        objNovaProg.Lote_Previsto = this.Cabecalho.Ordem_Producao.Programacoes[0].Lote_Previsto;
                        objNovaProg.Atualizar_Saldo_Necessario(dRestante);
                        // objProgDestino receives the created schedule, whose sequence is reset
                        // further down.
                        exRetorno = Programacao.Programar(objNovaProg, out objProgDestino);
                        if (exRetorno == null)
                        {
                            // Each transfer runs only when the previous step returned null, so the
                            // first error stops the chain and reaches the end of the method in
                            // exRetorno.
                            exRetorno = this.Cabecalho.Ordem_Producao.Programacoes[0].Transferir_Apontamentos(objProgDestino);

                            // Gerando nova Rota, baseada no produto de destino e o mesmo proceso das ordens
                            if (exRetorno == null)
                            {
                                exRetorno = this.Cabecalho.Ordem_Producao.Programacoes[0].Transferir_Rota(objProgDestino, true);

                                // When the company's customization ID equals "AZ",
                                // Util_AZ.Atribuir_Produto_Rota is called for the new schedule
                                // right after the route transfer, before that transfer's result is
                                // checked.
                                if (GlobalUtil.Logon.Empresa.ID_Customizacao == "AZ")
                                {
                                    Util_AZ.Atribuir_Produto_Rota(objProgDestino.Ordem_Producao_Pkey, objProgDestino.Pkey, objConexao);
                                }

                                if (exRetorno == null)
                                {
                                    exRetorno = this.Cabecalho.Ordem_Producao.Programacoes[0].Transferir_RQD(objProgDestino);

                                    if (exRetorno == null)
                                    {
                                        //Reset e exclusão de programação origem
                                        this.Cabecalho.Ordem_Producao.Programacoes[0].Excluir();

                                        //Atualizando a ordem.
                                        this.Cabecalho.Ordem_Producao.Quantidade = dRestante;
                                        // Salvar receives the shared connection, so it neither
                                        // closes it nor rolls it back, but it begins and commits
                                        // its own transaction on it.
                                        exRetorno = Salvar(true, objConexao);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //Atualizando a ordem.
                        this.Cabecalho.Ordem_Producao.Quantidade = dRestante;
                        // The schedule does not exceed the remainder, or is of type Desmontagem,
                        // so only the order quantity changes.
                        exRetorno = Salvar(true, objConexao);
                    }

                }
                else
                {
                    //Atualizando a ordem.
                    this.Cabecalho.Ordem_Producao.Quantidade = dRestante;
                    // Without any schedule, only the order quantity changes.
                    exRetorno = Salvar(true, objConexao);
                }



                //Criar a ordem destino
                if (exRetorno == null)
                {
                    //Criando nova Ordem
                    Ordem_Producao objDestino = new Ordem_Producao();
                    // The destination starts from Novo and copies warehouses, movement types,
                    // quarantine flag, product, status, type, and the inspection and drawing
                    // fields from this order; its key and number are not copied.
                    objDestino.Cabecalho.Ordem_Producao.Almoxarifado_MP = this.myCabecalho.Ordem_Producao.Almoxarifado_MP;
                    objDestino.Cabecalho.Ordem_Producao.Almoxarifado_PA = this.myCabecalho.Ordem_Producao.Almoxarifado_PA;
                    objDestino.Cabecalho.Ordem_Producao.Almoxarifado_WIP = this.myCabecalho.Ordem_Producao.Almoxarifado_WIP;
                    objDestino.Cabecalho.Ordem_Producao.Tipo_Movimento_Entrada = this.myCabecalho.Ordem_Producao.Tipo_Movimento_Entrada;
                    objDestino.Cabecalho.Ordem_Producao.Tipo_Movimento_Saida = this.myCabecalho.Ordem_Producao.Tipo_Movimento_Saida;
                    objDestino.Cabecalho.Ordem_Producao.Ignorar_Quarentena = this.myCabecalho.Ordem_Producao.Ignorar_Quarentena;
                    objDestino.Cabecalho.Ordem_Producao.Produto = this.myCabecalho.Ordem_Producao.Produto;

                    // Emission and final dates are set one second later than this order's dates.
                    objDestino.Cabecalho.Ordem_Producao.Data_Emissao = this.myCabecalho.Ordem_Producao.Data_Emissao.AddSeconds(1);
                    objDestino.Cabecalho.Ordem_Producao.Data_Final = this.myCabecalho.Ordem_Producao.Data_Final.AddSeconds(1);

                    // The destination holds exactly the quantity split off.
                    objDestino.Cabecalho.Ordem_Producao.Quantidade = param.Quantidade_Destino;
                    objDestino.Cabecalho.Ordem_Producao.Status_Ordem_Producao = this.myCabecalho.Ordem_Producao.Status_Ordem_Producao;
                    objDestino.Cabecalho.Ordem_Producao.Tipo_Ordem_Producao = this.myCabecalho.Ordem_Producao.Tipo_Ordem_Producao;
                    objDestino.Cabecalho.Ordem_Producao.Requer_Inspecao = this.myCabecalho.Ordem_Producao.Requer_Inspecao;
                    objDestino.Cabecalho.Ordem_Producao.Tipo_Inspecao = this.myCabecalho.Ordem_Producao.Tipo_Inspecao;
                    objDestino.Cabecalho.Ordem_Producao.Requer_Qualificacao_Tecnica_RQT = this.myCabecalho.Ordem_Producao.Requer_Qualificacao_Tecnica_RQT;
                    objDestino.Cabecalho.Ordem_Producao.Observacoes_Inspecao = this.myCabecalho.Ordem_Producao.Observacoes_Inspecao;
                    objDestino.Cabecalho.Ordem_Producao.Norma_Atendida = this.myCabecalho.Ordem_Producao.Norma_Atendida;
                    objDestino.Cabecalho.Ordem_Producao.Numero_Desenho = this.myCabecalho.Ordem_Producao.Numero_Desenho;
                    objDestino.Cabecalho.Ordem_Producao.Desenho_Aprovado_Cliente = this.myCabecalho.Ordem_Producao.Desenho_Aprovado_Cliente;
                    objDestino.Cabecalho.Ordem_Producao.Descricao_Tecnica = this.myCabecalho.Ordem_Producao.Descricao_Tecnica;
                    objDestino.Cabecalho.Ordem_Producao.Observacoes = this.myCabecalho.Ordem_Producao.Observacoes;

                    // The destination is saved without reserving its structure, because components
                    // are registered below with exact quantities and reservation is adjusted
                    // afterwards. A failed save or reload ends the split with its error.
                    exRetorno = objDestino.Salvar(false, objConexao);
                    // Reloading gives the destination its Pkey and its parts, which the component
                    // registration and the dependency copy below rely on. Carregar opens its own
                    // connection rather than using objConexao.
                    if (exRetorno == null)
                        exRetorno = objDestino.Carregar();
                    if (exRetorno != null)
                    {
                        // Closes with rollback only a connection opened here; a caller's
                        // connection is returned to the caller unchanged.
                        if (bNovaConexao)
                            objConexao.Fechar_e_Rollback();
                        return exRetorno;
                    }
                    // The reloaded order has no open connection, so the shared one is attached for
                    // the registrations below.
                    if ((objDestino.Cabecalho.Ordem_Producao.Conexao == null || objDestino.Cabecalho.Ordem_Producao.Conexao.Estado_Conexao == ConnectionState.Closed))
                        objDestino.Cabecalho.Ordem_Producao.Conexao = objConexao;

                    //Atualizar os componentes somente pela dos itens e requisitando exatamente a quantidade, sem nenhuma seleção de FIFO, LIFO ou Manual
                    foreach (Ordem_Producao_Item objItem in this.Componentes.Itens)
                    {
                        // Each component of this order is registered on the destination with the
                        // same unit quantity and a total of unit quantity times destination
                        // quantity; for example, 2 per unit and 30 units gives 60. This needs
                        // Componentes to be loaded.
                        objDestino.Cabecalho.Ordem_Producao.Registrar_Item(new clsProduto() { ID = objItem.GridCol_Prod_Pkey }, objItem.GridCol_Qtde_Unitaria_FT, objItem.GridCol_Qtde_Unitaria_FT * param.Quantidade_Destino);
                    }
                    // Reservation is adjusted once, after all components are registered, because
                    // the destination was saved without reserving its structure.
                    objDestino.Cabecalho.Ordem_Producao.Ajustar_Empenho();

                    //Copiar os registros de dependência
                    if (this.myCabecalho.Dependentes.Count > 0)
                    {
                        // The stored procedure copies dependency records from this order's key to
                        // the destination's key; this step is skipped when the header has no
                        // dependents.
                        Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Dependente_Copiar");
                        sp.Adicionar_Parametro("@origem_pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.myCabecalho.Ordem_Producao.Pkey));
                        sp.Adicionar_Parametro("@destino_pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objDestino.Cabecalho.Ordem_Producao.Pkey));
                        objConexao.Executar_Stored_Procedure(sp);
                    }

                    //Reajustar a programação origem
                    if (objProgDestino != null)
                    {
                        // Only when a schedule was created for the remainder: a sequence is
                        // requested with zero and the negated schedule quantity, for example -70,
                        // and stored on that schedule.
                        this.Programacao.Conexao = objConexao;
                        Ordem_Producao_Programacoes.NovaProgramacao objNovaProg = this.Programacao.Nova_Programacao();
                        string Sequencia = objNovaProg.Pegar_Sequencia(objConexao, 0, objProgDestino.Quantidade * -1);
                        objProgDestino.Atualizar_Sequencia(Sequencia);
                    }

                    //Programar a ordem destino
                    if (param.Programar_OP_Destino)
                    {
                        // The destination is scheduled only when this is requested and this
                        // order's list has a first schedule to copy settings from; its required
                        // balance is the destination quantity.
                        if (this.Cabecalho.Ordem_Producao.Programacoes.Count > 0)
                        {
                            objDestino.Programacao.Conexao = objConexao;
                            Ordem_Producao_Programacoes.NovaProgramacao objNovaProg = objDestino.Programacao.Nova_Programacao();
                            objNovaProg.Previsao_Inicio = this.Cabecalho.Ordem_Producao.Programacoes[0].Data_Previsao_Inicio;
                            objNovaProg.Previsao_Conclusao = this.Cabecalho.Ordem_Producao.Programacoes[0].Data_Previsao_Conclusao;
                            objNovaProg.Picking_Mov_Entrada = this.Cabecalho.Ordem_Producao.Programacoes[0].Tipo_Movimento_Transf_Entrada;
                            objNovaProg.Picking_Mov_Saida = this.Cabecalho.Ordem_Producao.Programacoes[0].Tipo_Movimento_Transf_Saida;
                            objNovaProg.Observacoes = this.Cabecalho.Ordem_Producao.Programacoes[0].Observacoes;
                            objNovaProg.Tipo = this.Cabecalho.Ordem_Producao.Programacoes[0].Tipo_Programacao;
                            objNovaProg.Lote_Previsto = this.Cabecalho.Ordem_Producao.Programacoes[0].Lote_Previsto;
                            objNovaProg.Atualizar_Saldo_Necessario(param.Quantidade_Destino);

                            clsOrdem_Producao_Programacao objProg;
                            // The scheduling result becomes the method's return value; objProg
                            // itself is not read afterwards.
                            exRetorno = objDestino.Programacao.Programar(objNovaProg, out objProg);
                        }
                    }
                }

                // When the connection was opened here, it is closed and the header's references
                // are cleared; a caller's connection stays attached.
                if (bNovaConexao)
                {
                    objConexao.Fechar();
                    this.myCabecalho.Ordem_Producao.Conexao = null;
                    this.myCabecalho.Conexao = null;
                }



                return exRetorno;
            }
            catch (Exception ex)
            {
                // Closes with rollback only a connection opened here, then returns the error.
                if (objConexao != null && bNovaConexao)
                    objConexao.Fechar_e_Rollback();

                return ex;
            }
        }
        /// <summary>
        /// Inputs for Dividir_Ordem_Producao; Quantidade_Destino defaults to 0 and both flags
        /// default to false.
        /// </summary>
        public class Dividir_Ordem_Producao_Param
        {
            public double Quantidade_Destino { get; set; } = 0;
            public bool Programar_OP_Destino { get; set; } = false;
            public bool Gerar_Rota_OP_Destino { get; set; } = false;
            public Dividir_Ordem_Producao_Param()
            {

            }
        }

        /// <summary>
        /// Fills this disassembly order's items from an existing schedule through a stored
        /// procedure, using this order's quantity, key and raw-material warehouse. It opens its own
        /// connection, and the finally below closes it and detaches it from the order.
        /// </summary>
        public Exception Desmontagem_Importar_Itens_por_Programacao(clsOrdem_Producao_Programacao programacaoOrigem)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myCabecalho.Ordem_Producao.Conexao = objConexao;
                // An order known by ID but lacking a Pkey is loaded first, because the key is
                // parsed as a GUID below.
                if (myCabecalho.Ordem_Producao.ID != int.MinValue && String.IsNullOrWhiteSpace(myCabecalho.Ordem_Producao.Pkey))
                    myCabecalho.Ordem_Producao.Carregar();

                //Carregando programação pai
                clsOrdem_Producao_Programacao progOrigem = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // A separate schedule object is loaded on this connection from the given
                // schedule's Pkey and ID, rather than using the passed object directly.
                progOrigem.Pkey = programacaoOrigem.Pkey;
                progOrigem.ID = programacaoOrigem.ID;
                progOrigem.Carregar();
                Stored_Procedure sp = new Stored_Procedure("sp_Negocio_Ordem_Producao_Desmontagem_Importar_Itens_por_Programacao");
                sp.Adicionar_Parametro("@origem_prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(progOrigem.Pkey));
                sp.Adicionar_Parametro("@destino_pror_qty", SqlDbType.Decimal, myCabecalho.Ordem_Producao.Quantidade);
                sp.Adicionar_Parametro("@destino_pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCabecalho.Ordem_Producao.Pkey));
                // Almoxarifado_MP_ID must parse as a GUID, or Guid.Parse throws and the error is
                // returned.
                sp.Adicionar_Parametro("@destino_pror_mp_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCabecalho.Ordem_Producao.Almoxarifado_MP_ID));

                // No transaction is begun in this method.
                objConexao.Executar_Stored_Procedure(sp);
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
                myCabecalho.Ordem_Producao.Conexao = null;
            }
        }

        /// <summary>
        /// Replaces the order's items with the given list inside one transaction. The existing
        /// items are deleted first, then an item is saved for each entry whose required quantity is
        /// above zero, costed according to tipo_custo.
        /// </summary>
        public Exception Desmontagem_Importar_Itens_por_Listagem(List<ItensDesmontados> itens, eDesmontagem_Tipo_Custo tipo_custo)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // The transaction starts before the optional load, so the load also runs under it.
                objConexao.Transacao_Begin();
                if (!myCabecalho.Ordem_Producao.Carregado)
                {
                    myCabecalho.Ordem_Producao.Conexao = objConexao;
                    myCabecalho.Ordem_Producao.Carregar();
                }

                //Deletando desmontagens antigas
                objConexao.Executar_Sql("DELETE FROM Production_Order_Moviment_Itens WHERE poit_pror_fkey = '" + Guid.Parse(myCabecalho.Ordem_Producao.Pkey).ToString() + "'");

                // Deleting the previous items is part of the same transaction, so a failure while
                // saving the new ones restores the old ones on rollback.
                foreach (ItensDesmontados item in itens)
                {
                    // Entries with a required quantity of zero or less are skipped, so they are
                    // removed by the deletion and not saved again.
                    if (item.GridGol_MP_Qtde_Requerida > 0)
                    {
                        clsProduto produto = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        produto.ID = item.GridGol_Prod_Pkey;

                        // Each new item is tied to this order, the product key, the order's
                        // raw-material warehouse and the unit quantity taken from the list.
                        clsOrdem_Producao_Item objNovo = new clsOrdem_Producao_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        objNovo.Ordem_Producao = this.myCabecalho.Ordem_Producao;
                        objNovo.Produto = new clsProduto() { ID = item.GridGol_Prod_Pkey };
                        objNovo.Almoxarifado = myCabecalho.Ordem_Producao.Almoxarifado_MP;
                        objNovo.Quantidade_Estrutura = item.GridGol_MP_Qtde_Unitaria;
                        // The requisitioned quantity is the unit quantity times the order
                        // quantity, rounded to 3 decimals; for example, 0.3333 per unit for 7
                        // units gives 2.333.
                        objNovo.Quantidade_Requisitado = Math.Round(item.GridGol_MP_Qtde_Unitaria * myCabecalho.Ordem_Producao.Quantidade, 3);
                        // Custo_Medio reads the product's average cost in the order's raw-material
                        // warehouse.
                        if (tipo_custo == eDesmontagem_Tipo_Custo.Custo_Medio)
                        {
                            clsAlmoxarifado almoxarifado = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                            almoxarifado.Pkey = myCabecalho.Ordem_Producao.Almoxarifado_MP.Pkey;
                            objNovo.Custo_Unitario = almoxarifado.Pegar_Custo_Medio(objNovo.Produto);
                        }
                        else if (tipo_custo == eDesmontagem_Tipo_Custo.Custo_Reposicao)
                        {
                            // Custo_Reposicao loads only that attribute of the product and then
                            // detaches the connection.
                            produto.Conexao = objConexao;
                            produto.Carregar_Atributo(produto, "Custo_Reposicao");
                            produto.Conexao = null;
                            objNovo.Custo_Unitario = produto.Custo_Reposicao;
                        }
                        objNovo.Salvar();
                    }
                }

                // After the commit, the order's connection is detached, and the finally closes the
                // connection itself.
                objConexao.Transacao_Commit(false);
                myCabecalho.Ordem_Producao.Conexao = null;
                return null;
            }
            catch (Exception ex)
            {
                // Rolls back only if a transaction is still open, then returns the exception.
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
        /// Cost source for disassembly items: the average cost in the warehouse or the product's
        /// replacement cost.
        /// </summary>
        public enum eDesmontagem_Tipo_Custo
        {
            Custo_Medio,
            Custo_Reposicao
        }

        /// <summary>
        /// Lists the items available for disassembly on this order through a stored procedure, one
        /// ItensDesmontados per row of the first result table. itens starts empty and can be partly
        /// filled when an error is returned.
        /// </summary>
        public Exception Pegar_Itens_a_Desmontar(out List<ItensDesmontados> itens)
        {
            itens = new List<ItensDesmontados>();
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // Only the Pkey attribute is loaded, and only when the order has an ID but no key.
                if (myCabecalho.Ordem_Producao.ID != int.MinValue && String.IsNullOrWhiteSpace(myCabecalho.Ordem_Producao.Pkey))
                {
                    myCabecalho.Ordem_Producao.Conexao = objConexao;
                    myCabecalho.Ordem_Producao.Carregar_Atributo(myCabecalho.Ordem_Producao, "Pkey");
                    myCabecalho.Ordem_Producao.Conexao = null;
                }

                // With neither an ID nor a key, Guid.Parse fails here and the error is returned.
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Pegar_Itens_a_Desmontar");
                sp.Adicionar_Parametro("@poit_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCabecalho.Ordem_Producao.Pkey));
                objConexao.Carregar_Stored_Procedure(sp);

                // The connection is closed as soon as the result set is loaded, and the rows are
                // then read from the in-memory DataSet.
                objConexao.Fechar();


                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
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

        /// <summary>
        /// Processa a desmontagem de um SKU, baseando-se na lista de componentes de desmontagem, e seguindo a quantidade da OP
        /// </summary>
        /// <param name="kardexSaida">Registro de saída no Kardex, da baixa em estoque do item produzido</param>
        /// <param name="listKardexEntrada">Registros de entrada no Kardex, dos componentes desmontados</param>
        /// <returns></returns>
        public Exception Desmontagem_Processar_Desmontagem(out clsKardex kardexSaida, out List<clsKardex> listKardexEntrada)
        {
            // Assigned before anything else, so the list is available to the caller even when an
            // error is returned.
            listKardexEntrada = new List<clsKardex>();
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myCabecalho.Ordem_Producao.Conexao = objConexao;
                // The order is loaded if needed before the transaction begins.
                if (!myCabecalho.Ordem_Producao.Carregado)
                {
                    myCabecalho.Ordem_Producao.Carregar();
                }

                // Everything from the schedule insert through the schedule update runs as one
                // transaction.
                objConexao.Transacao_Begin();
                //Criando programação de Desmontagem

                DateTime dtHoraAtual = objConexao.Pegar_Data_Servidor();
                // Inserts a schedule of type Desmontagem for the whole order quantity, with start
                // and end forecasts at the server time and no transfer movement types.
                clsOrdem_Producao_Programacao programacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                programacao.Data_Previsao_Conclusao = dtHoraAtual;
                programacao.Data_Previsao_Inicio = dtHoraAtual;
                programacao.Lote_Previsto = string.Empty;
                programacao.Observacoes = string.Empty;
                programacao.Ordem_Producao = myCabecalho.Ordem_Producao;
                programacao.Quantidade = myCabecalho.Ordem_Producao.Quantidade;
                programacao.Sequencia = string.Empty;
                programacao.Tipo_Movimento_Transf_Entrada = null;
                programacao.Tipo_Movimento_Transf_Saida = null;
                programacao.Tipo_Programacao = clsOrdem_Producao_Programacao.eTipo.Desmontagem;
                programacao.Inserir();

                //Carregando a lista de componentes a desmontar
                clsEstoque estoq = new clsEstoque(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                //Movimentar os componentes pra dentro da fábrica
                double dCostTotal = 0;
                // Each item row of this order in Production_Order_Moviment_Itens produces one
                // stock entry and one history row.
                string sSQL = "SELECT * FROM Production_Order_Moviment_Itens WHERE poit_pror_fkey = '" + Guid.Parse(myCabecalho.Ordem_Producao.Pkey).ToString() + "'";
                DataSet objDS = objConexao.Carregar_DataSet(sSQL);
                foreach (DataRow dr in objDS.Tables[0].Rows)
                {
                    clsKardex kardex;
                    // The requisitioned quantity is negated for the entry movement, and each row
                    // adds quantity times unit cost to dCostTotal.
                    double dqty = Convert.ToDouble(dr["poit_qty_requisitado"]) * -1;
                    double dprc = Convert.ToDouble(dr["poit_custo_unitario"]);
                    dCostTotal += (dqty * dprc);
                    // Each product is fully loaded before its stock movement.
                    clsProduto produto = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    produto.ID = dr["poit_prod_fkey"].ToString(); produto.Carregar();
                    // Stock moves into the raw-material warehouse with the order's entry movement
                    // type, and the resulting kardex record is kept for the caller and for the
                    // history row.
                    estoq.Movimentar(false, objConexao.Pegar_Data_Servidor(), myCabecalho.Ordem_Producao.Tipo_Movimento_Entrada, myCabecalho.Ordem_Producao.Almoxarifado_MP, produto, myCabecalho.Ordem_Producao.Numero, dqty, dprc, "Entrada por Processo de Desmontagem", null, out kardex);
                    listKardexEntrada.Add(kardex);

                    // The history row links the new schedule, the product, the order item and the
                    // kardex entry, with allocated and used balances both equal to the moved
                    // quantity and a deviation of zero.
                    EVRANO.SQLEdit objEdit = new EVRANO.SQLEdit();
                    objEdit.AddNew("Production_Order_Moviment_History", EVRANO.SQLEdit.eType.Insert);
                    objEdit.Fd("prhy_pkey", "NEWID()", EVRANO.SQLEdit.eSQLEdit_DataType.SQL_PK);
                    objEdit.Fd("prhy_prom_fkey", programacao.Pkey);
                    objEdit.Fd("prhy_prod_fkey", dr["poit_prod_fkey"].ToString());
                    objEdit.Fd("prhy_saldo_alocado", dqty);
                    objEdit.Fd("prhy_saldo_utilizado", dqty);
                    objEdit.Fd("prhy_saldo_desvio", 0);
                    objEdit.Fd("prhy_custo", dprc);
                    objEdit.Fd("prhy_tipo_valorizacao", "C");
                    objEdit.Fd("prhy_poit_fkey", dr["poit_pkey"].ToString());
                    objEdit.Fd("prhy_baixa_kard_fkey", kardex.ID, EVRANO.SQLEdit.eSQLEdit_DataType.SQL_IntNullable);
                    objEdit.CreateSQL();
                    objConexao.Executar_Sql(objEdit.SQL);
                }

                //Dar saida na OP com o custo medio total dos itens movimentados dividios pela produção
                double dCostMedioSaida = dCostTotal / (myCabecalho.Ordem_Producao.Quantidade * -1);
                // The finished product leaves the finished-goods warehouse with the negated order
                // quantity, at dCostTotal divided by the negated order quantity. Example:
                // movements of 4 at 10 and 6 at 5 give dCostTotal 70, and an order of 10 gives 70
                // / -10 = -7. An order quantity of zero makes the division produce infinity or NaN
                // under double arithmetic.
                estoq.Movimentar(false, objConexao.Pegar_Data_Servidor(), myCabecalho.Ordem_Producao.Tipo_Movimento_Saida
                                                            , myCabecalho.Ordem_Producao.Almoxarifado_PA
                                                            , myCabecalho.Ordem_Producao.Produto
                                                            , myCabecalho.Ordem_Producao.Numero
                                                            , myCabecalho.Ordem_Producao.Quantidade * -1
                                                            , dCostMedioSaida
                                                            , "Saída por Processo de Desmontagem"
                                                            , null
                                                            , out kardexSaida);

                //Atualizar a programação com a real quantidade produzida e a data de final de programação
                EVRANO.SQLEdit objEdit2 = new EVRANO.SQLEdit();
                // Closes the disassembly schedule with a produced quantity equal to the order
                // quantity, the end date from the database's GETDATE() and the exit kardex ID.
                objEdit2.Edit("Production_Order_Moviment", "WHERE prom_pkey = '" + Guid.Parse(programacao.Pkey).ToString() + "'");
                objEdit2.Fd("prom_qty_produzido", myCabecalho.Ordem_Producao.Quantidade);
                objEdit2.Fd("prom_end__date", "GETDATE()", EVRANO.SQLEdit.eSQLEdit_DataType.SQL_DatetimeNullable);
                objEdit2.Fd("prom_kard_fkey", kardexSaida.ID, EVRANO.SQLEdit.eSQLEdit_DataType.SQL_IntNullable);
                objEdit2.CreateSQL();
                objConexao.Executar_Sql(objEdit2.SQL);
                
                // The commit covers the schedule, every entry and exit movement, the history rows
                // and the schedule update.
                objConexao.Transacao_Commit(false);

                // Runs after the commit on a connection of its own, so its result is not part of
                // the transaction.
                this.Atualizar_Saldo_Pendente();

                return null;
            }
            catch (Exception ex)
            {
                // Rolls back only while a transaction is open, so a failure while loading the
                // order, before the transaction begins, rolls nothing back.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && objConexao.Em_Transacao)
                    objConexao.Transacao_Rollback();
                // The out parameter must be assigned on every return path, so it is set to null on
                // failure; listKardexEntrada keeps any entries added before the error.
                kardexSaida = null;
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                // The order is always detached from the connection, which is closed first if still
                // open.
                myCabecalho.Ordem_Producao.Conexao = null;
            }
        }

        /// <summary>
        /// One disassembly line built from a result row. Its unit and required quantities are kept
        /// in step through their setters, relative to the order quantity GridGol_PA_Qtde_OP.
        /// </summary>
        public class ItensDesmontados
        {
            public string GridGol_Prod_Pkey { get; private set; } = string.Empty;
            public string GridGol_Codigo { get; private set; } = string.Empty;
            public string GridGol_Descricao { get; set; } = string.Empty;
            public string GridGol_UN { get; set; } = string.Empty;
            /// <summary>
            /// double.MinValue marks a quantity that has not been set.
            /// </summary>
            private double myGridGol_MP_Qtde_Unitaria = double.MinValue;
            public double GridGol_PA_Qtde_OP { get; set; } = double.MinValue;
            private double myGridGol_MP_Qtde_Requerida = double.MinValue;

            public ItensDesmontados(DataRow dr)
            {
                GridGol_Prod_Pkey = dr["prod_pkey"].ToString();
                GridGol_Codigo = dr["prod_bar__code"].ToString();
                GridGol_Descricao = dr["prod_desc"].ToString();
                GridGol_UN = dr["prod_unit"].ToString();
                myGridGol_MP_Qtde_Unitaria = Convert.ToDouble(dr["poit_qty_estrutura"]);
                // Required quantity is the structure quantity times the order quantity, negated:
                // 0.5 per unit on an order of 10 gives -5. Unlike the setters, this value is not
                // rounded.
                myGridGol_MP_Qtde_Requerida = Convert.ToDouble(dr["poit_qty_estrutura"]) * Convert.ToDouble(dr["pror_qty"]) * -1;
                // Set after the two quantities, because the constructor computes them from the row
                // directly instead of through the setters that read this value.
                GridGol_PA_Qtde_OP = Convert.ToDouble(dr["pror_qty"]);
            }
            public double GridGol_MP_Qtde_Unitaria
            {
                get
                { return myGridGol_MP_Qtde_Unitaria; }
                set
                {
                    myGridGol_MP_Qtde_Unitaria = value;
                    // Setting the unit quantity recomputes the required quantity, rounded to 3
                    // decimals; for example, 0.25 on an order of 10 gives -2.5.
                    myGridGol_MP_Qtde_Requerida = Math.Round((myGridGol_MP_Qtde_Unitaria * GridGol_PA_Qtde_OP) * -1, 3);
                }
            }
            public double GridGol_MP_Qtde_Requerida
            {
                get
                {
                    return myGridGol_MP_Qtde_Requerida;
                }
                set
                {
                    myGridGol_MP_Qtde_Requerida = value;
                    // Setting the required quantity recomputes the unit quantity, rounded to 8
                    // decimals; for example, -4 on an order of 10 gives 0.4. An order quantity of
                    // zero yields infinity or NaN instead of an error.
                    myGridGol_MP_Qtde_Unitaria = Math.Round((myGridGol_MP_Qtde_Requerida / GridGol_PA_Qtde_OP) * -1, 8);
                }
            }
        }
    }
}
