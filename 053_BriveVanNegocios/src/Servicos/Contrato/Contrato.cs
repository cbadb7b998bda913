/*
 * Gathers a contract's header, validity periods and attachments into one object and runs the
 * contract's database workflows over them. Carregar fills the three parts in parallel, each on its
 * own connection. Novo prepares empty parts for a contract not yet saved, and Inserir then saves
 * the header and a first validity period in one transaction. Pegar_Ultima_Vigencia supplies the
 * latest period that Contrato_Esta_Vigente and Gerar_Fechamento build on. Gerar_Fechamento turns
 * that period's recurring services and recorded consumption into a closing with items, all in one
 * transaction that is rolled back on error.
 */
using EVRANO;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Servicos.Contrato
{
    /// <summary>
    /// Only Carregar and Novo replace the three parts, and Carregado tells callers whether the
    /// parts were read from the database.
    /// </summary>
    public class Contrato : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private Contrato_Cabecalho myCabecalho;
        public Contrato_Cabecalho Cabecalho
        {
            get { return myCabecalho; }
            private set
            {
                myCabecalho = value;
                NotifyPropertyChanged();
            }
        }

        private Contrato_Vigencias myVigencias;
        public Contrato_Vigencias Vigencias
        {
            get { return myVigencias; }
            private set
            {
                myVigencias = value;
                NotifyPropertyChanged();
            }
        }

        private Contrato_Anexos myAnexos;
        public Contrato_Anexos Anexos
        {
            get { return myAnexos; }
            private set
            {
                myAnexos = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Becomes true only after all three loading tasks finish without a fault. Novo sets it
        /// back to false.
        /// </summary>
        public bool Carregado { get; private set; } = false;

        public AggregateException Carregar(clsContrato objContrato)
        {
            try
            {
                // Each part gets its own connection from the connection string, so the three loads
                // can run at the same time without sharing one connection.
                var tasks = new List<System.Threading.Tasks.Task>();

                myCabecalho = new Contrato_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                tasks.Add(System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    myCabecalho.Carregar(objContrato);
                    // Once a part is loaded it no longer holds a connection: the connection is
                    // closed and detached before the part is published.
                    myCabecalho.Conexao.Fechar(); myCabecalho.Conexao = null;
                    // Assigning through the property raises PropertyChanged, so the event fires on
                    // the pool thread running this task, not on the caller's thread.
                    Cabecalho = myCabecalho;
                }));

                myVigencias = new Contrato_Vigencias(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                tasks.Add(System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    myVigencias.Carregar(objContrato);
                    myVigencias.Conexao.Fechar(); myVigencias.Conexao = null;
                    Vigencias = myVigencias;
                }));

                myAnexos = new Contrato_Anexos(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                tasks.Add(System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    myAnexos.Carregar(objContrato);
                    myAnexos.Conexao.Fechar(); myAnexos.Conexao = null;
                    Anexos = myAnexos;
                }));

                // Blocks until all three loads end. If any task faulted, WaitAll throws an
                // AggregateException holding every task's exception. That exception is returned
                // instead of thrown and leaves Carregado false.
                System.Threading.Tasks.Task.WaitAll(tasks.ToArray());

                Carregado = true;

                return null;
            }
            catch (AggregateException ex)
            {
                // Only AggregateException is caught here. An exception raised while constructing a
                // part, before the wait, reaches the caller.
                return ex;
            }
        }

        /// <summary>
        /// Prepares a contract that is not yet in the database. The header gets a blank contract
        /// and the other parts are built without a connection string. No PropertyChanged is raised
        /// because the fields are set directly. Inserir relies on this or Carregar having run
        /// first.
        /// </summary>
        public void Novo()
        {
            myCabecalho = new Contrato_Cabecalho(GlobalUtil.Sessao.Sessao_Atual);
            myCabecalho.Novo();

            myVigencias = new Contrato_Vigencias(GlobalUtil.Sessao.Sessao_Atual);

            myAnexos = new Contrato_Anexos(GlobalUtil.Sessao.Sessao_Atual);

            Carregado = false;
        }

        /// <summary>
        /// Saves the header's contract and its first validity period in one transaction on a single
        /// connection, then reloads Vigencias. Returns null on success, or the exception after a
        /// rollback.
        /// </summary>
        public Exception Inserir()
        {
            clsContrato_Vigencia objPrimeira_Vigencia;
            ConexaoSqlClient myConnection = null;
            Exception myException = null;

            try
            {
                myConnection = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                // The header and its contract both receive the shared connection, so the
                // contract's save joins the transaction begun next.
                myCabecalho.Conexao = myConnection;
                myCabecalho.Contrato.Conexao = myConnection;

                myConnection.Transacao_Begin();

                // Saved before the period, because the period built below is given this contract.
                myCabecalho.Contrato.Salvar();

                myVigencias.Conexao = myConnection;
                myVigencias.Contrato = myCabecalho.Contrato;

                objPrimeira_Vigencia = new clsContrato_Vigencia(GlobalUtil.Sessao.Sessao_Atual, myConnection);
                objPrimeira_Vigencia.Contrato = myCabecalho.Contrato;                
                // The first period starts on the signature date, and its next renewal date is set
                // to that same date.
                objPrimeira_Vigencia.Data_Vigencia_Inicio = myCabecalho.Contrato.Data_Assinatura;
                objPrimeira_Vigencia.Data_Proxima_Renovacao = myCabecalho.Contrato.Data_Assinatura;
                objPrimeira_Vigencia.Observacoes = string.Empty;
                objPrimeira_Vigencia.Inserir();

                //Preencher Vigencias com a vigencia inserida
                myVigencias.Carregar(myCabecalho.Contrato);                

                // The reload of Vigencias above ran on this same connection inside the open
                // transaction, so it already sees the period inserted before this commit.
                myConnection.Transacao_Commit(false);
                myConnection.Fechar();
            }
            catch (Exception ex)
            {
                // A failure at any step, including Transacao_Begin, rolls back and closes the
                // connection. The exception is returned, not thrown.
                if (myConnection != null) { myConnection.Fechar_e_Rollback(); }
                myException = ex;
            }
            finally
            {
                // Runs on both success and failure, so no part keeps a reference to the connection
                // after this method.
                myCabecalho.Conexao = null;
                myCabecalho.Contrato.Conexao = null;

                myVigencias.Conexao = null;
            }            

            return myException;            
        }

        /// <summary>
        /// Returns the last entry of Vigencias.ItemsVigencias. Every exception is swallowed, so an
        /// empty list or a null anywhere in the chain yields null.
        /// </summary>
        public Contrato_Vigencia Pegar_Ultima_Vigencia()
        {
            try
            {
                return Vigencias.ItemsVigencias.Last();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// True only when a latest period exists and its closing date still holds
        /// DateTime.MinValue. With no periods, the contract counts as not in force.
        /// </summary>
        public bool Contrato_Esta_Vigente()
        {
            var objVigencia = Pegar_Ultima_Vigencia();
            if (objVigencia != null)
            {
                return objVigencia.Vigencia.Data_Vigencia_Encerramento == DateTime.MinValue;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Delegates to the overload below with a Guid parsed from the zero string. That overload
        /// compares against the same value to match consumption by period instead of by tag.
        /// </summary>
        public Exception Gerar_Fechamento(out clsContrato_Vigencia_Fechamento objFechamento_Gerado)
        {
            return Gerar_Fechamento(Guid.Parse("00000000-0000-0000-0000-000000000000"), out objFechamento_Gerado);
        }

        /// <summary>
        /// Builds a closing for the latest period inside one transaction. It writes a closing
        /// record and one item per recurring service. Then, for each consumption group, it links
        /// pending consumption to the closing and bills any quantity above the group's franchise.
        /// On success the out value carries only the new closing's ID; on failure it is null and
        /// the exception is returned after a rollback.
        /// </summary>
        public Exception Gerar_Fechamento(Guid TAG_Selecao_Consumos, out clsContrato_Vigencia_Fechamento objFechamento_Gerado)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                var objVigencia = Pegar_Ultima_Vigencia();
                // The latest period is read before the transaction starts. Every insert and update
                // below goes through objConexao, so they commit or roll back together.
                objConexao.Transacao_Begin();

                var objFechamento = new clsContrato_Vigencia_Fechamento(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objFechamento.Vigencia = objVigencia.Vigencia;
                // Saved first; its ID is written into every consumption row linked below and is
                // set on every item.
                objFechamento.Salvar();

                //Grava os serviços como uma parcela de recorrência
                foreach (var objServico in objVigencia.Servicos)
                {
                    var objFechamento_Item = new clsContrato_Vigencia_Fechamento_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objFechamento_Item.Fechamento = objFechamento;
                    objFechamento_Item.Produto = new clsProduto(null) { ID = objServico.GridCol_Servico_ID };
                    // Each service is billed as one unit at its recurring value, with equal
                    // initial and final unit prices.
                    objFechamento_Item.Quantidade = 1;
                    objFechamento_Item.Unitario_Inicial = objServico.GridCol_Valor_Recorrente;
                    objFechamento_Item.Unitario_Final = objServico.GridCol_Valor_Recorrente;
                    objFechamento_Item.Inserir();
                }

                // Returns one row per consumption group of the period, read below through
                // cvcsm_cvgcs_id, Qtde_Total and Franquia.
                var stpProcedo = new Stored_Procedure("sp_Negocios_Contrato_Gerar_Fechamento_Pegar_Consumos");
                stpProcedo.Adicionar_Parametro("@cvcsm_ctrvg_id", SqlDbType.Int, Pegar_Ultima_Vigencia().Vigencia.ID, false);
                // A tag other than the zero value restricts the query to consumption marked with
                // that selection; otherwise DBNull is sent.
                if (TAG_Selecao_Consumos.ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    stpProcedo.Adicionar_Parametro("@tag_selecao", SqlDbType.UniqueIdentifier, TAG_Selecao_Consumos, false);
                }
                else
                {
                    stpProcedo.Adicionar_Parametro("@tag_selecao", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                }
                
                objConexao.Carregar_Stored_Procedure(stpProcedo);

                foreach (DataRow dr in stpProcedo.Retorno_DataSet.Tables[0].Rows)
                {
                    var sSQL = new System.Text.StringBuilder();

                    // With a tag, the group's consumption rows carrying that tag are linked;
                    // without one, every row of the latest period in that group is linked. The IS
                    // NULL condition leaves rows already linked to an earlier closing unchanged.
                    if (TAG_Selecao_Consumos.ToString() != "00000000-0000-0000-0000-000000000000")
                    {
                        sSQL = new System.Text.StringBuilder();
                        sSQL.Append("UPDATE Contrato_Vigencia_Consumo ");
                        sSQL.Append($"SET cvcsm_cvfch_id = {objFechamento.ID} ");
                        sSQL.Append("WHERE");
                        sSQL.Append("    cvcsm_tag_selecao = '" + TAG_Selecao_Consumos.ToString() + "'");
                        sSQL.Append($"    AND cvcsm_cvgcs_id = {dr["cvcsm_cvgcs_id"]}");
                        sSQL.Append("    AND cvcsm_cvfch_id IS NULL");
                        objConexao.Executar_Sql(sSQL.ToString());
                    }
                    else
                    {
                        sSQL = new System.Text.StringBuilder();
                        sSQL.Append("UPDATE Contrato_Vigencia_Consumo ");
                        sSQL.Append($"SET cvcsm_cvfch_id = {objFechamento.ID} ");
                        sSQL.Append("WHERE");
                        sSQL.Append($"    cvcsm_ctrvg_id = {Pegar_Ultima_Vigencia().Vigencia.ID}");
                        sSQL.Append($"    AND cvcsm_cvgcs_id = {dr["cvcsm_cvgcs_id"]}");
                        sSQL.Append("    AND cvcsm_cvfch_id IS NULL");
                        objConexao.Executar_Sql(sSQL.ToString());
                    }                    

                    var dblQtdeTotal = Convert.ToDouble(dr["Qtde_Total"]);
                    var dblFranquia = Convert.ToDouble(dr["Franquia"]);

                    // Nothing is billed for a group whose total stays at or under its franchise,
                    // or whose ID is not found in the period's Grupos_Consumo. Its consumption is
                    // still linked above.
                    if (dblQtdeTotal > dblFranquia)
                    {
                        var dblQtdeExcedente = dblQtdeTotal - dblFranquia;
                        var objGrupo_Consumo = objVigencia.Grupos_Consumo.Find(x => x.GridCol_ID == Convert.ToInt32(dr["cvcsm_cvgcs_id"]));

                        if (objGrupo_Consumo != null)
                        {
                            // Groups with excess products bill whole multiples of each such
                            // product. Groups without them bill the consumed items themselves.
                            if (objGrupo_Consumo.Grupo_Consumo_Excedente.Count > 0)
                            {
                                //Regra do Grupo Excedente
                                foreach (var objExcedente in objGrupo_Consumo.Grupo_Consumo_Excedente)
                                {
                                    // Rounds up to whole multiples: an excess of 250 with a
                                    // multiple of 100 gives 2.5, billed as 3.
                                    var dblQtdeEncaixesIntegrais = Math.Ceiling(dblQtdeExcedente / objExcedente.GridCol_Qtde_Multipla);

                                    var objProdutoGrupoExcedente = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                    objProdutoGrupoExcedente.ID = objExcedente.GridCol_Prod_Pkey;
                                    // Loads only Preco_01, the unit price used when the client has
                                    // no contract price.
                                    objProdutoGrupoExcedente.Carregar_Atributo(objProdutoGrupoExcedente, "Preco_01");

                                    var dblUnitarioItemGrupoExcedente = objProdutoGrupoExcedente.Preco_01;

                                    //Verificando se o contrato possui um valor para o produto

                                    Cabecalho.Contrato.Cliente.Conexao = objConexao;
                                    // The client is attached to the transaction's connection just
                                    // for this lookup and detached right after.
                                    var dblValorContratoProdutoGrupoExcedente = Cabecalho.Contrato.Cliente.Pegar_Preco_Contrato(objProdutoGrupoExcedente);
                                    Cabecalho.Contrato.Cliente.Conexao = null;

                                    // The contract price replaces Preco_01 only when it is above
                                    // zero.
                                    if (dblValorContratoProdutoGrupoExcedente > 0)
                                        dblUnitarioItemGrupoExcedente = dblValorContratoProdutoGrupoExcedente;

                                    var objFechamento_Item = new clsContrato_Vigencia_Fechamento_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                    objFechamento_Item.Fechamento = objFechamento;
                                    objFechamento_Item.Produto = objProdutoGrupoExcedente;
                                    objFechamento_Item.Quantidade = dblQtdeEncaixesIntegrais;
                                    objFechamento_Item.Unitario_Inicial = dblUnitarioItemGrupoExcedente;
                                    objFechamento_Item.Unitario_Final = dblUnitarioItemGrupoExcedente;
                                    objFechamento_Item.Inserir();
                                }
                            }
                            else
                            {
                                //Regra do Grupo de Consumo Consumido foi diferente
                                var stpProcedoItensQtdeExcedente = new Stored_Procedure("sp_Negocios_Contrato_Gerar_Fechamento_Pegar_Itens_Consumidos");
                                // This query receives TAG_Selecao_Consumos as given, plus the
                                // client's ID.
                                stpProcedoItensQtdeExcedente.Adicionar_Parametro("@cvcsm_ctrvg_id", SqlDbType.Int, Pegar_Ultima_Vigencia().Vigencia.ID, false);
                                stpProcedoItensQtdeExcedente.Adicionar_Parametro("@tag_selecao", SqlDbType.UniqueIdentifier, TAG_Selecao_Consumos, false);
                                stpProcedoItensQtdeExcedente.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, Cabecalho.Contrato.Cliente.ID, false);
                                objConexao.Carregar_Stored_Procedure(stpProcedoItensQtdeExcedente);

                                foreach (DataRow drProdutoQtde in stpProcedoItensQtdeExcedente.Retorno_DataSet.Tables[0].Rows)
                                {
                                    // prod_sell_price is the default unit price, and a positive
                                    // Preco_Contrato overrides it.
                                    var dblUnitarioItemQtdeExcedente = Convert.ToDouble(drProdutoQtde["prod_sell_price"]);
                                    var dblValorContratoProdutoItensQtdeExcedente = Convert.ToDouble(drProdutoQtde["Preco_Contrato"]);

                                    if (dblValorContratoProdutoItensQtdeExcedente > 0)
                                        dblUnitarioItemQtdeExcedente = dblValorContratoProdutoItensQtdeExcedente;

                                    var dblQtdeItemQtdeExcedente = Convert.ToDouble(drProdutoQtde["cvcsi_quantidade"]);

                                    // The franchise is used up in row order. With a franchise of
                                    // 100 and items of 60 then 70, the first is fully covered (40
                                    // left) and only 30 of the second is billed. dblFranquia is
                                    // declared per group row, so each group starts from its own
                                    // franchise.
                                    if (dblFranquia > 0)
                                    {
                                        if (dblQtdeItemQtdeExcedente <= dblFranquia)
                                        {
                                            dblFranquia -= dblQtdeItemQtdeExcedente;
                                            dblQtdeItemQtdeExcedente = 0;
                                        }
                                        else
                                        {
                                            dblQtdeItemQtdeExcedente -= dblFranquia;
                                            dblFranquia = 0;
                                        }
                                    }

                                    // Items fully covered by the franchise produce no closing
                                    // item.
                                    if (dblQtdeItemQtdeExcedente > 0)
                                    {
                                        var objFechamento_Item = new clsContrato_Vigencia_Fechamento_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                        objFechamento_Item.Fechamento = objFechamento;
                                        objFechamento_Item.Produto = new clsProduto(null) { ID = drProdutoQtde["cvcsi_prod_fkey"].ToString() };
                                        objFechamento_Item.Quantidade = dblQtdeItemQtdeExcedente;
                                        objFechamento_Item.Unitario_Inicial = dblUnitarioItemQtdeExcedente;
                                        objFechamento_Item.Unitario_Final = dblUnitarioItemQtdeExcedente;
                                        objFechamento_Item.Observacoes = drProdutoQtde["cvcsi_observacoes"].ToString();
                                        objFechamento_Item.Inserir();
                                    }
                                }
                            }
                        }
                    }
                }

                // Commits everything from the closing record through the last item in one step.
                objConexao.Transacao_Commit(false);

                // The caller gets a fresh object holding only the ID, not objFechamento, which is
                // bound to objConexao.
                objFechamento_Gerado = new clsContrato_Vigencia_Fechamento(null) { ID = objFechamento.ID };

                return null;
            }
            catch (Exception exErro)
            {
                // A rollback is attempted only while the connection is open and inside a
                // transaction.
                if (objConexao != null)
                {
                    if (objConexao.Estado_Conexao == ConnectionState.Open && objConexao.Em_Transacao)
                        objConexao.Transacao_Rollback();
                }

                // An out parameter must be assigned on every path, so a failure yields null.
                objFechamento_Gerado = null;

                return exErro;
            }
            finally
            {
                // Closes the connection on success as well as on failure, whenever it is still
                // open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
