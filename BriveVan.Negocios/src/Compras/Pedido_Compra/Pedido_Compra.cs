/*
 * Manages a purchase order as three parts: header, items and attachments. Each part is loaded from
 * the database by its own task and exposed through properties that raise change notifications. A
 * new order starts from Novo and can then be filled from requisitions, suggested items or a sales
 * order. Each of these fill paths opens its own connection and detaches it when done. Salvar gives
 * one connection to the header, its order object and the items, assigns a document number to an
 * unsaved order, and then, inside one transaction, saves the header, records the approval state
 * and saves the items. The nested static Funcoes class works on a caller-supplied connection to
 * confirm orders, check number uniqueness and run the approval flow.
 */
using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;
using Stored_Procedure = CALTARIX.Stored_Procedure;

using CALTARIX.Exceptions;
using CALTARIX.IO;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Negocios.Idiomas;

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    /// <summary>
    /// Public methods report failure by returning an Exception instead of throwing. Callers must
    /// check the return value, because a non-null result means nothing was committed.
    /// </summary>
    public class Pedido_Compra : INotifyPropertyChanged
    {
        /// <summary>
        /// A suggested item a new order starts with (Pedido_Compra_Itens.Carregar_Por_Itens_Sugeridos):
        /// the product's key, its description, quantity and unit price.
        /// </summary>
        public class clsNovoItem
        {
            public string Prod_Pkey { get; set; } = string.Empty;
            public string Descricao { get; set; } = string.Empty;
            public decimal Quantidade { get; set; }
            public decimal Unitario { get; set; }
        }

        /// <summary>
        /// This event is raised by the private setters of Cabecalho, Itens and Anexos. Code that
        /// assigns the backing fields directly raises no notification.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so each setter only needs a bare
        /// call to announce itself.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// This backing field is written directly by Novo, CarregarAsync and Salvar's helpers. Only
        /// assignments through Cabecalho notify listeners.
        /// </summary>
        private Pedido_Compra_Cabecalho myCabecalho;
        public Pedido_Compra_Cabecalho Cabecalho
        {
            get { return myCabecalho; }
            private set
            {
                myCabecalho = value;
                NotifyPropertyChanged();
            }
        }

        private Pedido_Compra_Itens myItens;
        public Pedido_Compra_Itens Itens
        {
            get { return myItens; }
            private set
            {
                myItens = value;
                NotifyPropertyChanged();
            }
        }
        private Pedido_Compra_Anexos myAnexos;
        public Pedido_Compra_Anexos Anexos
        {
            get { return myAnexos; }
            private set
            {
                myAnexos = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Set to true after CarregarAsync finishes or after a Carregar_Por_* fill. Set back to
        /// false by Novo and Duplicar.
        /// </summary>
        public bool Carregado { get; private set; } = false;

        /// <summary>
        /// Novo builds an empty header first, and the given order then replaces its Pedido. This
        /// lets CarregarAsync later read that order's ID and Pkey.
        /// </summary>
        public Pedido_Compra(clsPedido_Compra objPedido)
        {
            Novo();
            myCabecalho.Pedido = objPedido;
        }

        public Pedido_Compra()
        {
            Novo();
        }

        /// <summary>
        /// The method blocks until all three loads finish, even though its name says async. If any
        /// task fails, WaitAll throws an AggregateException, which is returned, and Carregado stays
        /// false. Exceptions raised before the tasks start are not caught here, because only
        /// AggregateException is handled.
        /// </summary>
        public AggregateException CarregarAsync()
        {
            try
            {
                List<Task> tasks = new List<Task>();

                // ID and Pkey are copied out before myCabecalho is replaced, because the new
                // header below no longer holds the old Pedido.
                clsPedido_Compra objPC = new clsPedido_Compra(null);
                objPC.ID = myCabecalho.Pedido.ID;
                objPC.Pkey = myCabecalho.Pedido.Pkey;

                // Each part gets its own connection built from the connection string, so the three
                // loads can run at the same time. Each task closes its own connection when it
                // finishes.
                myCabecalho = new Pedido_Compra_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                tasks.Add(Task.Factory.StartNew(() =>
                {
                    myCabecalho.Carregar(objPC);
                    myCabecalho.Conexao.Fechar();
                    // Assigning through the property after loading means listeners hear about the
                    // header only once its data is in place. The notification is raised from
                    // inside the task.
                    Cabecalho = myCabecalho;
                }));

                myItens = new Pedido_Compra_Itens(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                tasks.Add(Task.Factory.StartNew(() =>
                {
                    myItens.Carregar(objPC);
                    myItens.Conexao.Fechar();
                    Itens = myItens;
                }));
                #region Anexos
                myAnexos = new Pedido_Compra_Anexos(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                tasks.Add(Task.Factory.StartNew(() =>
               {
                   myAnexos.Carregar(objPC);
                   myAnexos.Conexao.Fechar();
                   Anexos = myAnexos;
               }));
                #endregion

                // Carregado is set only after this line returns normally, which means all three
                // parts loaded.
                Task.WaitAll(tasks.ToArray());
                Carregado = true;

                return null;
            }
            catch (AggregateException ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// The header is built with the session only, with no connection string, and then reset by
        /// its own Novo. The items start empty. myAnexos is not touched here. No PropertyChanged
        /// event is raised, because only the backing fields are assigned.
        /// </summary>
        public void Novo()
        {
            myCabecalho = new Pedido_Compra_Cabecalho(GlobalUtil.Sessao.Sessao_Atual);
            myCabecalho.Novo();

            myItens = new Pedido_Compra_Itens(GlobalUtil.Sessao.Sessao_Atual);
            Carregado = false;
        }

        /// <summary>
        /// The header and items each duplicate themselves. Carregado goes back to false, so the
        /// copy is treated as not loaded from the database.
        /// </summary>
        public void Duplicar()
        {
            Carregado = false;
            myCabecalho.Duplicar();
            myItens.Duplicar();
        }

        /// <summary>
        /// Returns null on success. Otherwise it returns the failure, and every database change
        /// made inside the transaction is rolled back.
        /// </summary>
        public Exception Salvar()
        {
            Exception exc = null;
            ConexaoSqlClient objConexao = null;

            try
            {
                // One connection is shared by the header, its order and, further down, the items.
                // This puts every write under the single transaction started after numbering.
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myCabecalho.Conexao = objConexao;
                myCabecalho.Pedido.Conexao = objConexao;

                #region Código
                // An ID of int.MinValue marks an order never saved. Only such orders get a
                // document number here.
                if (myCabecalho.Pedido.ID == int.MinValue)
                {
                    string sCodigo = myCabecalho.Pedido.Numero;

                    // With no number typed in, the next number is fetched and then probed against
                    // existing orders at the same branch, up to 100 candidates.
                    if (sCodigo.IsNullOrWhiteSpace())
                    {
                        sCodigo = myCabecalho.Pedido.Pegar_Proximo_Numero();

                        for (int i = 0; i < 100; i++)
                        {
                            string sSQL = $"SELECT COUNT(0) AS TOTAL FROM Buy_Order WHERE buyo_docu_numb = '{sCodigo?.Replace("'", "''")}' AND buyo_site = '{myCabecalho.Pedido.Filial.ID}'";

                            if (Convert.ToInt32(objConexao.Pegar_Campo(sSQL)) != 0)
                            {
                                // On a collision, the first six characters are kept and the
                                // integer after them is incremented. For example, "ABCDEF105"
                                // becomes "ABCDEF106". A number of six characters or fewer, or one
                                // whose tail is not numeric, throws here, and the outer catch
                                // returns that exception. After the 100th collision the code is
                                // cleared, which ends the search as a failure.
                                if (i < 99) sCodigo = $"{sCodigo.Substring(0, 6)}{Convert.ToInt32(sCodigo.Substring(6)) + 1}";
                                else sCodigo = string.Empty;
                            }
                            else break;
                        }

                        // An empty code means all 100 candidates were taken. The connection is
                        // closed before returning, because no transaction has started yet.
                        if (sCodigo.IsNullOrWhiteSpace())
                        {
                            objConexao.Fechar();
                            return new MensagemInformativa_Exception($"Não é possível utilizar o código [{sCodigo}] porque ele já existe em outro pedido na mesma filial.");
                        }
                    }
                    else
                    {
                        // A number typed by the user is not incremented. It is rejected outright
                        // if the branch already has an order with that number.
                        if (Funcoes.Existe_Codigo(objConexao, myCabecalho.Pedido.Filial, sCodigo))
                        {
                            objConexao.Fechar();
                            return new MensagemInformativa_Exception($"Não é possível utilizar o código [{sCodigo}] porque ele já existe em outro pedido na mesma filial.");
                        }
                    }

                    myCabecalho.Pedido.Numero = sCodigo;
                }
                #endregion
                // The transaction begins only after numbering. The uniqueness queries above run
                // outside it.
                objConexao.Transacao_Begin();

                // This is computed before Pedido.Salvar, so it reflects whether the order already
                // had an ID or Pkey before this save.
                bool bAlteracao = (myCabecalho.Pedido.ID != int.MinValue) || (!myCabecalho.Pedido.Pkey.IsNullOrWhiteSpace());

                myCabecalho.Pedido.Salvar();
                // The approval state is recorded after the header is saved, because
                // Alterar_Situacao_Aprovacao reloads the order by its ID and Pkey through the
                // shared connection.
                exc = _Salvar_Validar_Aprovacao(bAlteracao);
                if (exc != null)
                {
                    objConexao?.Fechar_e_Rollback();
                    return exc;

                }

                myItens.Conexao = objConexao;
                // The items receive the order object just saved, so they can refer to its keys
                // when they are written.
                myItens.Pedido_Compra = myCabecalho.Pedido;
                exc = myItens.Salvar();
                if (exc != null)
                {
                    objConexao?.Fechar_e_Rollback();
                    return exc;
                }

                // The commit happens only after the header, the approval and the items have all
                // succeeded. Each early return above rolls back first.
                objConexao.Transacao_Commit(false);
                objConexao.Fechar();
            }
            catch (Exception ex)
            {
                objConexao?.Fechar_e_Rollback();
                exc = ex;
            }
            finally
            {
                // This runs on every path, including the early returns. It detaches the now-closed
                // connection from the header, the order and the items, so later calls don't reuse
                // it.
                myCabecalho.Conexao = null;
                myCabecalho.Pedido.Conexao = null;
                myItens.Conexao = null;
            }

            return exc;
        }

        /// <summary>
        /// Uses the connection Salvar placed on the header. Both branches act as the internal
        /// system user, so Alterar_Situacao_Aprovacao skips its permission checks and counts the
        /// change as 100 percent. If the order total falls in an approval range, the order becomes
        /// Pendente. Otherwise it becomes Aprovado with message Compras_Msg_00005. Exceptions are
        /// rethrown to Salvar's catch.
        /// </summary>
        private Exception _Salvar_Validar_Aprovacao(bool bAlteracao)
        {
            try
            {
                #region Aprovação
                if (Funcoes.Aprovacao.Requer_Aprovacao(myCabecalho.Conexao, myCabecalho.Pedido.Valor_Total))
                {
                    Funcoes.Aprovacao.Alterar_Situacao_Aprovacao(
                        myCabecalho.Conexao,
                        myCabecalho.Pedido,
                        GlobalUtil.Logon.Usuario_Interno_Sistema,
                        clsPedido_Compra.eAprovacao.Pendente,
                        string.Empty);
                }
                else
                {
                    Funcoes.Aprovacao.Alterar_Situacao_Aprovacao(
                        myCabecalho.Conexao,
                        myCabecalho.Pedido,
                        GlobalUtil.Logon.Usuario_Interno_Sistema,
                        clsPedido_Compra.eAprovacao.Aprovado,
                        Mensagens.Compras_Msg_00005);
                }
                #endregion
                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// If the order was not loaded yet, it is read through a short-lived connection that is
        /// detached afterwards. The name is "PC_" followed by the trimmed number, with forbidden
        /// characters replaced by '_'. For example, " 123 " gives "PC_123".
        /// </summary>
        public string Pegar_Nome_Arquivo_Exportacao()
        {
            if (!myCabecalho.Pedido.Carregado)
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myCabecalho.Pedido.Conexao = objConexao;
                myCabecalho.Pedido.Carregar();
                objConexao.Fechar();
                myCabecalho.Pedido.Conexao = null;
            }

            string sFilename = "PC_" + myCabecalho.Pedido.Numero.Trim();
            sFilename = Util.Remover_Caracter_Proibido(sFilename, '_');

            return sFilename;
        }

        /// <summary>
        /// Delegates to Funcoes.Confirmar_Pedido on a fresh connection. The finally block calls
        /// Fechar_e_Rollback after both a committed confirmation and a failure.
        /// </summary>
        public Exception Confirmar_Pedido(DateTime dData_Confirmacao, string sObservacao)
        {
            Exception exc;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                exc = Funcoes.Confirmar_Pedido(objConexao, myCabecalho.Pedido, dData_Confirmacao, sObservacao);
                return exc;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                objConexao.Fechar_e_Rollback();
            }
        }
        /// <summary>
        /// A new connection is handed to the items only when they have none or theirs is closed.
        /// The method then closes its own connection and clears the items' connection in either
        /// case. The notification uses this method's name as the property name.
        /// </summary>
        public void Carregar_Por_Requisicao(List<clsRequisicao_Compra> requisicoes)
        {
            ConexaoSqlClient connection = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            if (myItens.Conexao == null || myItens.Conexao.Estado_Conexao == System.Data.ConnectionState.Closed) myItens.Conexao = connection;
            myItens.Carregar_Por_Requisicao(requisicoes);
            myItens.NotifyPropertyChanged(nameof(Pedido_Compra.Carregar_Por_Requisicao));
            Carregado = true;

            connection.Fechar();
            myItens.Conexao = null;
        }
        /// <summary>
        /// Carrega o Pedido de Compra com base em um Pedido de Venda.
        /// </summary>
        public void Carregar_Por_PV_FENVETOR(string sSeli_SQL_IN, string sSelo_Docu_Numb, string sDist_Pkey)
        {
            // Fills the header from the sales order with the given document number, then loads the
            // items from that order. When sDist_Pkey is non-blank, supplier-specific data is
            // added.
            ConexaoSqlClient connection = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            if (myItens.Conexao == null || myItens.Conexao.Estado_Conexao == System.Data.ConnectionState.Closed) myItens.Conexao = connection;

            #region Cabeçalho
            StringBuilder sbSQLArtiqos = new StringBuilder();
            sbSQLArtiqos.AppendLine("SELECT");
            sbSQLArtiqos.AppendLine("    RTRIM(LTRIM(sell_alia)) AS sell_alia,");
            sbSQLArtiqos.AppendLine("    cust_code,");
            sbSQLArtiqos.AppendLine("    cust_desc,");
            sbSQLArtiqos.AppendLine("    selo_pkey,");
            sbSQLArtiqos.AppendLine("    selo_moty_fkey,");
            sbSQLArtiqos.AppendLine("    selo_memo,");
            sbSQLArtiqos.AppendLine("    selo_site");
            sbSQLArtiqos.AppendLine("FROM Sell_Order");
            sbSQLArtiqos.AppendLine("INNER JOIN Seller ON selo_sell_fkey = sell_pkey");
            sbSQLArtiqos.AppendLine("INNER JOIN Customer ON selo_cust_fkey = cust_pkey");
            sbSQLArtiqos.AppendLine($"WHERE selo_docu_numb = '{sSelo_Docu_Numb?.Replace("'", "''")}'");

            var ds = connection.Carregar_DataSet(sbSQLArtiqos.ToString());

            if (ds.Tables.Count > 0)
            {
                var linha = ds.Tables[0].Rows[0];

                // The purchase order takes its branch from the sales order's site.
                Cabecalho.Pedido.Filial = new clsFilial(null) { ID = linha["selo_site"].ToString() };

                if (!sDist_Pkey.IsNullOrWhiteSpace())
                {
                    Cabecalho.Pedido.Fornecedor = new clsFornecedor(null) { ID = sDist_Pkey };
                    // The supplier code is the distributor key without its first two characters.
                    // For example, "XY1234" gives "1234".
                    Cabecalho.Pedido.Fornecedor.Codigo = sDist_Pkey.Substring(2);
                    Cabecalho.Pedido.Fornecedor.Fantasia = connection.Pegar_Campo($"SELECT RTRIM(LTRIM(dist_alia)) FROM Distributor WHERE dist_pkey = '{sDist_Pkey.Replace("'", "''")}'").ToString();
                }

                // The reference reads seller alias, then " | CLIENTE ", then customer code, " - "
                // and customer description.
                string sReferencia = string.Format("{0} | CLIENTE {1} - {2}", linha["sell_alia"], linha["cust_code"], linha["cust_desc"]);
                Cabecalho.Pedido.Referencia = sReferencia;

                // Maps the sales order's movement type key to the purchase movement type key. A
                // sales type not listed here leaves the header's movement type unchanged.
                Dictionary<string, string> dctTipoMovimento = new Dictionary<string, string>();
                dctTipoMovimento.Add("010057", "010073");
                dctTipoMovimento.Add("010001", "010003");
                dctTipoMovimento.Add("010056", "010074");
                dctTipoMovimento.Add("010062", "010075");
                dctTipoMovimento.Add("010093", "010071");
                dctTipoMovimento.Add("010094", "010076");
                dctTipoMovimento.Add("010100", "010101");

                if (dctTipoMovimento.ContainsKey(linha["selo_moty_fkey"].ToString()))
                {
                    Cabecalho.Pedido.Tipo_Movimento = new clsTipo_Movimento(null) { Pkey = dctTipoMovimento[linha["selo_moty_fkey"].ToString()] };
                }

                // A seguir, observações
                string sObservacoes = string.Empty;
                string sDist_Memo_Pedido = string.Empty;
                if (!sDist_Pkey.IsNullOrWhiteSpace())
                    sDist_Memo_Pedido = connection.Pegar_Campo($"SELECT dist_memo_pedido FROM Distributor WHERE dist_pkey = '{sDist_Pkey.Replace("'", "''")}'").ToString();

                // When both memos have text, the distributor's order memo comes first and the
                // sales memo follows on a new line. Otherwise only the sales memo is used, even if
                // it is blank.
                if (!sDist_Memo_Pedido.IsNullOrWhiteSpace() && !linha["selo_memo"].ToString().IsNullOrWhiteSpace())
                {
                    sObservacoes = sDist_Memo_Pedido.Trim() + "\r\n" + linha["selo_memo"].ToString().Trim();
                }
                else
                {
                    sObservacoes = linha["selo_memo"].ToString();
                }

                Cabecalho.Pedido.Observacoes = sObservacoes;

                #region Verifica se a Filial de Faturamento está preenchida
                if (!sDist_Pkey.IsNullOrWhiteSpace())
                {
                    // The billing branch is looked up for this sales order and distributor pair.
                    // It is set only when a non-blank value exists.
                    string sFilial_Faturamento = connection.Pegar_Campo($"SELECT fenvetor_sopcf_filial_faturamento FROM FENVETOR_Sell_Order_PC_Filial_Faturamento WHERE fenvetor_sopcf_selo_pkey = '{ds.Tables[0].Rows[0]["selo_pkey"]}' AND fenvetor_sopcf_dist_fkey = '{sDist_Pkey.Replace("'", "''")}'").ToString();
                    if (!sFilial_Faturamento.IsNullOrWhiteSpace())
                    {
                        Cabecalho.Pedido.Filial_Faturamento = new clsFilial(null) { ID = sFilial_Faturamento };
                    }
                }
                #endregion

                #region Verifica se possui algum item com valor ZERO
                // Adds seli_joke_numeric_01 over every item of the sales order, with NULL counted
                // as 0. Any total above zero sets the order type to the one whose ID is "3".
                int iTotal = Convert.ToInt32(connection.Pegar_Campo($"SELECT SUM(ISNULL(seli_joke_numeric_01,0)) FROM sell_order_iten WHERE seli_selo_fkey = '{ds.Tables[0].Rows[0]["selo_pkey"]}'"));
                if (iTotal > 0)
                {
                    Cabecalho.Pedido.Tipo_Pedido_Compra = new clsTipo_Pedido_Compra(null) { ID = "3" };
                }
                #endregion
            }
            #endregion

            // sSeli_SQL_IN is passed unchanged to the items loader.
            myItens.Carregar_Por_PV_FENVETOR(sSeli_SQL_IN, sSelo_Docu_Numb, sDist_Pkey);
            myItens.NotifyPropertyChanged(nameof(Pedido_Compra.Carregar_Por_PV_FENVETOR));
            Carregado = true;

            connection.Fechar();
            myItens.Conexao = null;
        }

        // The order form (035 frmPedido_Compra) calls these under another version's names: loading, and a new order
        // started empty, from requisitions, from suggested items or from a sales order.
        public Exception Carregar() => CarregarAsync();

        /// <summary>
        /// Resets to an empty order, then fills the items from the given requisitions. Carregado
        /// ends up true.
        /// </summary>
        public void Novo(List<clsRequisicao_Compra> requisicoes)
        {
            Novo();
            Carregar_Por_Requisicao(requisicoes);
        }

        /// <summary>
        /// Resets to an empty order, then fills the header and items from the given sales order.
        /// </summary>
        public void Novo(string sSeli_SQL_IN, string sSelo_Docu_Numb, string sDist_Pkey)
        {
            Novo();
            Carregar_Por_PV_FENVETOR(sSeli_SQL_IN, sSelo_Docu_Numb, sDist_Pkey);
        }

        /// <summary>
        /// Unlike the other fill paths, this one always assigns its own connection to the items.
        /// Carregado stays false, as Novo left it.
        /// </summary>
        public void Novo(List<clsNovoItem> itens_sugeridos)
        {
            Novo();
            ConexaoSqlClient connection = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            myItens.Conexao = connection;
            myItens.Carregar_Por_Itens_Sugeridos(itens_sugeridos);
            myItens.NotifyPropertyChanged(nameof(Pedido_Compra_Itens.Itens));
            connection.Fechar();
            myItens.Conexao = null;
        }

        /// <summary>
        /// A new exchange rate of an imported order: each item's unit price is worked out again from its foreign-currency price.
        /// </summary>
        public void Recalcular_Pedido_Moeda_Estrangeira(clsMoeda moeda, decimal cotacao)
        {
            // Listeners are notified once, after every item has been recalculated.
            foreach (Pedido_Compra_Item item in myItens.Itens) item.Recalcular_Unitarios_Com_Base_Cotacao(moeda, cotacao);
            myItens.NotifyPropertyChanged(nameof(Pedido_Compra_Itens.Itens));
        }

        /// <summary>
        /// Before the order is saved: the procedure named by parameter ERP_SP_INTERCEPTACAO_FLUXO_BUY_ORDER (none: nothing runs)
        /// gets the session, the tag its events are written under (read back by the caller) and the order's ID.
        /// </summary>
        public Exception Executar_Interceptacao_Fluxo_Salvar_Antes(out Guid tag)
        {
            // A new Guid is made on each call and handed back through out, so the caller can find
            // the events written under it.
            tag = Guid.NewGuid();
            return _Executar_Interceptacao_Fluxo(clsParametro.cntERP_SP_INTERCEPTACAO_FLUXO_BUY_ORDER, tag);
        }

        /// <summary>
        /// After the order is saved: the procedure named by parameter ERP_SP_INTERCEPTACAO_FLUXO_BUY_ORDER_DEPOIS, if any.
        /// </summary>
        public Exception Executar_Interceptacao_Fluxo_Salvar_Depois()
        {
            // With no tag, the @iflx_tag parameter is not added at all.
            return _Executar_Interceptacao_Fluxo(clsParametro.cntERP_SP_INTERCEPTACAO_FLUXO_BUY_ORDER_DEPOIS, null);
        }

        /// <summary>
        /// Reads the procedure name from the given system parameter. A blank name runs nothing and
        /// returns null. Failures are returned, not thrown, and the connection is closed only if it
        /// is still open.
        /// </summary>
        private Exception _Executar_Interceptacao_Fluxo(string sParametro, Guid? tag)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                string sProcedure = clsParametro.Pegar(objConexao, sParametro, "").Valor.ToString();
                if (!sProcedure.IsNullOrWhiteSpace())
                {
                    Stored_Procedure sp = new Stored_Procedure(sProcedure);
                    sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID);
                    if (tag.HasValue) sp.Adicionar_Parametro("@iflx_tag", SqlDbType.UniqueIdentifier, tag.Value);
                    // An unsaved order, with ID int.MinValue, is passed to the procedure as
                    // database NULL.
                    sp.Adicionar_Parametro("@buyo_id", SqlDbType.Int, myCabecalho.Pedido.ID == int.MinValue ? (object)DBNull.Value : myCabecalho.Pedido.ID);
                    objConexao.Executar_Stored_Procedure(sp);
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
        /// <summary>
        /// Static helpers that work on a connection supplied and owned by the caller.
        /// </summary>
        public static class Funcoes
        {
            #region Confirmação do Pedido de Compra
            /// <summary>
            /// Runs inside a transaction it begins on the given connection. It returns null after
            /// commit, or the failure after rollback.
            /// </summary>
            public static Exception Confirmar_Pedido(ConexaoSqlClient objConexao, clsPedido_Compra objPedido, DateTime dData_Confirmacao, string sObservacao)
            {
                try
                {
                    objConexao.Transacao_Begin();

                    Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Pedido_Compra_Confirmar_Pedido");
                    sp.Adicionar_Parametro("@buyo_id", System.Data.SqlDbType.Int, objPedido.ID);
                    // DateTime.MinValue means no confirmation date. The procedure then gets NULL
                    // and an empty memo, and the sObservacao argument is ignored.
                    if (dData_Confirmacao != DateTime.MinValue)
                    {
                        sp.Adicionar_Parametro("@buyo_confirmado_data", System.Data.SqlDbType.DateTime, dData_Confirmacao);
                        sp.Adicionar_Parametro("@buyo_confirmado_memo", System.Data.SqlDbType.VarChar, sObservacao);
                    }
                    else
                    {
                        sp.Adicionar_Parametro("@buyo_confirmado_data", System.Data.SqlDbType.DateTime, DBNull.Value);
                        sp.Adicionar_Parametro("@buyo_confirmado_memo", System.Data.SqlDbType.VarChar, string.Empty);
                    }

                    objConexao.Executar_Stored_Procedure(sp);

                    #region Procedure pós-fluxo
                    #region Busca o encadeamento de procedures que deve ser executado
                    // An optional follow-up procedure named by a system parameter runs in the same
                    // transaction as the confirmation.
                    string sCodigo_SP = clsParametro.Pegar(objConexao, "ERP_CPRS_CONF_ENVIO_FORN_SP_FLUXO_APOS", "").Valor.ToString();

                    if (!sCodigo_SP.IsNullOrWhiteSpace())
                    {
                        try
                        {
                            sp = new Stored_Procedure(sCodigo_SP);

                            // Only procedure names ending in "V01" receive the session, order ID
                            // and confirmation date. Any other name is called with no parameters.
                            if (sCodigo_SP.CALTARIX_Pegar_Direita(3) == "V01")
                            {
                                sp.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID);
                                sp.Adicionar_Parametro("@buyo_id", System.Data.SqlDbType.Int, objPedido.ID);
                                if (dData_Confirmacao != DateTime.MinValue)
                                    sp.Adicionar_Parametro("@buyo_confirmado_data", System.Data.SqlDbType.DateTime, dData_Confirmacao);
                                else
                                    sp.Adicionar_Parametro("@buyo_confirmado_data", System.Data.SqlDbType.DateTime, DBNull.Value);
                            }

                            objConexao.Executar_Stored_Procedure(sp);
                        }
                        catch (Exception ex)
                        {
                            // A failing follow-up procedure closes the connection and rolls back,
                            // which also undoes the confirmation above.
                            objConexao.Fechar_e_Rollback();
                            return ex;
                        }
                    }
                    #endregion
                    #endregion

                    objConexao.Transacao_Commit(false);
                    return null;
                }
                catch (Exception ex)
                {
                    // The rollback happens only if the transaction is still open.
                    if (objConexao.Em_Transacao) objConexao.Transacao_Rollback();
                    return ex;
                }
            }
            #endregion

            /// <summary>
            /// Verifica se o código informado, mesmo que aléatorio, já existe na base de dados.
            /// </summary>
            /// <param name="objConexao">Conexão ativa</param>
            /// <param name="filial">Filial</param>
            /// <param name="codigo">Código</param>
            public static bool Existe_Codigo(ConexaoSqlClient objConexao, clsFilial filial, string codigo)
            {
                // Counts orders at the same branch whose document number equals the given code.
                // Any count other than zero means the code is taken.
                string sSQL = $"SELECT COUNT(0) AS TOTAL FROM Buy_Order WHERE buyo_docu_numb = '{codigo?.Replace("'", "''")}' AND buyo_site = '{filial.ID}'";
                return Convert.ToInt32(objConexao.Pegar_Campo(sSQL)) != 0;
            }

            #region Aprovação do Pedido de Compra
            public static class Aprovacao
            {
                /// <summary>
                /// Approval is required when the procedure returns at least one approver row for
                /// the value.
                /// </summary>
                public static bool Requer_Aprovacao(ConexaoSqlClient objConexao, decimal valor)
                {
                    System.Data.DataTable aprovaders = _Pegar_Aprovacao(objConexao, valor);
                    return aprovaders.Rows.Count > 0;
                }

                /// <summary>
                /// When no approval is required, the result is true with 100 percent. Otherwise the
                /// lookup is narrowed to this employee. A matching row grants its boap_percentual,
                /// and no row gives false with 0.
                /// </summary>
                public static bool Pode_Aprovar(ConexaoSqlClient objConexao, decimal valor, clsFuncionario funcionario, out double percentual)
                {
                    if (Requer_Aprovacao(objConexao, valor))
                    {
                        System.Data.DataTable aprovaders = _Pegar_Aprovacao(objConexao, valor, funcionario);
                        if (aprovaders.Rows.Count > 0)
                            percentual = Convert.ToDouble(aprovaders.Rows[0]["boap_percentual"]);
                        else
                            percentual = 0;

                        return aprovaders.Rows.Count > 0;
                    }
                    else
                    {
                        percentual = 100;
                        return true;
                    }
                }

                /// <summary>
                /// Without an approver, the employee parameter is sent as database NULL. The caller
                /// receives the first result table.
                /// </summary>
                private static System.Data.DataTable _Pegar_Aprovacao(ConexaoSqlClient objConexao, decimal valor, clsFuncionario aprovador = null)
                {
                    Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Pedido_Compra__Pegar_Aprovacao");
                    sp.Adicionar_Parametro("@valor", System.Data.SqlDbType.Money, valor);
                    if (aprovador != null)
                        sp.Adicionar_Parametro("@boap_empl_fkey", System.Data.SqlDbType.Char, aprovador.ID);
                    else
                        sp.Adicionar_Parametro("@boap_empl_fkey", System.Data.SqlDbType.Char, DBNull.Value);

                    objConexao.Carregar_Stored_Procedure(sp);
                    return sp.Retorno_DataSet.Tables[0];
                }

                /// <summary>
                /// Registro de movimentação das alterações situação do pedido de compra e fluxo de aprovação.
                /// </summary>
                /// <param name="pedido">Pedido em questão.</param>
                /// <param name="usuario_aprovador">Usuário que está efetuando a mudança de status.</param>
                /// <param name="status_destino">Status que será atribuido após a mudança.</param>
                /// <param name="observacoes">Observações sobre a mudança de status.</param>
                public static Exception Alterar_Situacao_Aprovacao(ConexaoSqlClient objConexao, clsPedido_Compra pedido, clsUsuario usuario_aprovador, clsPedido_Compra.eAprovacao status_destino, string observacoes)
                {
                    // The order is reloaded through the given connection, so the checks below use
                    // its stored status and total rather than the caller's copy.
                    try
                    {
                        double aprovacao_percentual = 0;

                        clsPedido_Compra objPedido = new clsPedido_Compra(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        objPedido.ID = pedido.ID;
                        objPedido.Pkey = pedido.Pkey;
                        objPedido.Carregar();

                        clsUsuario usuario = new clsUsuario(objConexao);
                        usuario.ID = usuario_aprovador.ID;

                        // Any user other than the internal system user is refused in three cases,
                        // each returned as an informative exception: when the order already has
                        // the target status, when it needs no approval, or when the user's
                        // employee may not approve the total. The internal user skips these checks
                        // and counts as 100 percent.
                        if (usuario_aprovador.ID != GlobalUtil.Logon.Usuario_Interno_Sistema.ID)
                        {
                            if (objPedido.Aprovacao == status_destino)
                            {
                                string strStatus = string.Empty;
                                if (status_destino == clsPedido_Compra.eAprovacao.Aprovado) strStatus = Mensagens.Compras_Msg_00010;
                                else if (status_destino == clsPedido_Compra.eAprovacao.Rejeitado) strStatus = Mensagens.Compras_Msg_00009;
                                else if (status_destino == clsPedido_Compra.eAprovacao.Pendente) strStatus = Mensagens.Compras_Msg_00008;

                                return new MensagemInformativa_Exception(string.Format(Mensagens.Compras_Msg_00002, objPedido.Numero, strStatus));
                            }
                            else if (!Requer_Aprovacao(objConexao, objPedido.Valor_Total))
                            {
                                return new MensagemInformativa_Exception(string.Format(Mensagens.Compras_Msg_00004, objPedido.Numero, objPedido.Valor_Total.ToString("N2")));
                            }

                            usuario.Carregar();

                            if (!Pode_Aprovar(objConexao, objPedido.Valor_Total, usuario.Funcionario, out aprovacao_percentual))
                            {
                                return new MensagemInformativa_Exception(string.Format(Mensagens.Compras_Msg_00003, objPedido.Numero, objPedido.Valor_Total.ToString("N2")));
                            }
                        }
                        else
                        {
                            aprovacao_percentual = 100;
                        }

                        // Every change writes a movement row. Only an Aprovado change is stored as
                        // active, with the approver's percentage. Any other status is stored
                        // inactive with 0.
                        Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Pedido_Compra_Alterar_Situacao_Aprovacao_Registrar_Movimento");
                        sp.Adicionar_Parametro("@pcapr_buyo_fkey", SqlDbType.Char, objPedido.Pkey);
                        sp.Adicionar_Parametro("@pcapr_status_aprovacao", SqlDbType.TinyInt, Convert.ToInt32(status_destino));
                        sp.Adicionar_Parametro("@pcapr_cuse_fkey", SqlDbType.Char, usuario_aprovador.ID);
                        sp.Adicionar_Parametro("@pcapr_observacoes", SqlDbType.VarChar, observacoes);
                        if (status_destino == clsPedido_Compra.eAprovacao.Aprovado)
                        {
                            sp.Adicionar_Parametro("@pcapr_aprovacao_ativa", SqlDbType.Bit, true);
                            sp.Adicionar_Parametro("@pcapr_aprovacao_percentual", SqlDbType.Decimal, aprovacao_percentual);
                        }
                        else
                        {
                            sp.Adicionar_Parametro("@pcapr_aprovacao_ativa", SqlDbType.Bit, false);
                            sp.Adicionar_Parametro("@pcapr_aprovacao_percentual", SqlDbType.Decimal, 0);
                        }

                        // The transaction begins only after the checks. A refused change leaves
                        // nothing to roll back.
                        objConexao.Transacao_Begin();

                        objConexao.Executar_Stored_Procedure(sp);

                        #region Posição
                        // For Pendente or Rejeitado, every approval row of the order is first set
                        // inactive. This restarts the approval sum from zero, and then the order's
                        // position is set to the new status.
                        if (status_destino != clsPedido_Compra.eAprovacao.Aprovado)
                        {
                            // Marca todos os registros de aprovacoes ativos para inativos. Existirá somente o último regsitro ativo.
                            objConexao.Executar_Sql($"UPDATE EVRANO_Pedidos_Compra_Aprovacoes SET pcapr_aprovacao_ativa = 0 WHERE pcapr_buyo_fkey = '{objPedido.Pkey}'");

                            sp = new Stored_Procedure("sp_Negocios_Pedido_Compra_Alterar_Situacao_Aprovacao_Registrar_Posicao");
                            sp.Adicionar_Parametro("@buyo_id", SqlDbType.Int, objPedido.ID);
                            sp.Adicionar_Parametro("@buyo_aprovacao", SqlDbType.TinyInt, Convert.ToInt32(status_destino));
                            objConexao.Executar_Stored_Procedure(sp);

                            // The status tested here is the one loaded before this change. A
                            // follow-up event is logged only when the order had been Aprovado or
                            // Rejeitado.
                            if (objPedido.Aprovacao == clsPedido_Compra.eAprovacao.Aprovado || objPedido.Aprovacao == clsPedido_Compra.eAprovacao.Rejeitado)
                            {
                                clsEvento_FollowUp objEvento = new clsEvento_FollowUp(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                                // The event spans one day, from today's midnight to the next
                                // midnight.
                                objEvento.Data_Hora_Inicio = DateTime.Now.Date;
                                objEvento.Data_Hora_Termino = DateTime.Now.Date.AddDays(1);
                                string strStatus = (objPedido.Aprovacao == clsPedido_Compra.eAprovacao.Aprovado) ? Mensagens.Compras_Msg_00006 : Mensagens.Compras_Msg_00007;
                                objEvento.Assunto = string.Format(Mensagens.Compras_Msg_00011, objPedido.Numero, strStatus);
                                StringBuilder sbAnotacoes = new StringBuilder();
                                sbAnotacoes.AppendFormat(Mensagens.Compras_Msg_00012, objPedido.Numero, strStatus.ToUpper(), objConexao.Pegar_Data_Servidor().ToString("yyyy-MM-dd HH:mm:ss"));
                                sbAnotacoes.AppendLine();
                                sbAnotacoes.AppendLine();
                                sbAnotacoes.Append(Mensagens.Compras_Msg_00013);
                                objEvento.Anotacoes = sbAnotacoes.ToString();
                                objEvento.Pedido_Compra = objPedido;
                                objEvento.Proprietario = GlobalUtil.Logon.Usuario_Interno_Sistema;
                                objEvento.Ultima_Alteracao_Usuario = GlobalUtil.Logon.Usuario_Interno_Sistema;
                                objEvento.Salvar();
                            }
                        }
                        else
                        {
                            // Se a aprovação estiver concluída, altera o status geral do pedido para APROVADO.
                            double idSomaAprovacoesPercentual = Convert.ToDouble(objConexao.Pegar_Campo($"SELECT SUM(pcapr_aprovacao_percentual) FROM EVRANO_Pedidos_Compra_Aprovacoes WHERE pcapr_buyo_fkey = '{objPedido.Pkey}' AND pcapr_aprovacao_ativa = 1"));
                            if (idSomaAprovacoesPercentual >= 100)
                            {
                                sp = new Stored_Procedure("sp_Negocios_Pedido_Compra_Alterar_Situacao_Aprovacao_Registrar_Posicao");
                                sp.Adicionar_Parametro("@buyo_id", SqlDbType.Int, objPedido.ID);
                                sp.Adicionar_Parametro("@buyo_aprovacao", SqlDbType.TinyInt, Convert.ToInt32(clsPedido_Compra.eAprovacao.Aprovado));
                                objConexao.Executar_Stored_Procedure(sp);
                            }
                        }
                        #endregion

                        objConexao.Transacao_Commit(false);
                        return null;
                    }
                    catch (Exception)
                    {
                        // Any open transaction is rolled back before the exception is rethrown to
                        // the caller.
                        if (objConexao != null)
                            if (objConexao.Em_Transacao) objConexao.Transacao_Rollback();

                        throw;
                    }
                }
            }
            #endregion
        }
    }
}
