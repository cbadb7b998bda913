/*
 * Records which components of a sales-order item go to a supplier for industrialization, and turns
 * marked items into industrialization processes grouped in one batch. Buscar_Pedido and
 * Buscar_Aguardando_Remessa load stored-procedure result sets, which Componentes_Do_Item and
 * Montar_Remessas turn into component lists and Remessa objects. Marcar and Desmarcar rewrite or
 * delete one item's marking rows inside a transaction, after locking those rows and refusing if
 * any is linked to a process whose status is not 4. Gerar_Processos creates one process per
 * Remessa, links its rows through _Vincular and then builds a batch, all in a single transaction
 * that is rolled back on any failure. Methods returning Exception report failure that way, with
 * null meaning success, and those touching the database need an already open connection.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan._Especifico.IXTEREL.Industrializacao
{
    /// <summary>
    /// Works through the myConexao and mySessao members of the base class; the three constructors
    /// only pass their arguments on to the matching base constructors.
    /// </summary>
    public class clsIndustrializacao_Pedido_Item : ClasseBaseConexao
    {
        public class Componente
        {
            public string Produto_ID { get; set; } = string.Empty;
            public string Codigo { get; set; } = string.Empty;
            public string Descricao { get; set; } = string.Empty;
            public string Unidade { get; set; } = string.Empty;
            public decimal Quantidade { get; set; }

            /// <summary>
            /// Returns a new component with the same product data and the quantity scaled by
            /// dFator, rounded to 3 decimals. Example: 2.5 × 0.3333 = 0.83325 becomes 0.833; a
            /// midpoint such as 0.0125 rounds to the even digit, giving 0.012.
            /// </summary>
            public Componente Copiar(decimal dFator)
            {
                return new Componente
                {
                    Produto_ID = Produto_ID,
                    Codigo = Codigo,
                    Descricao = Descricao,
                    Unidade = Unidade,
                    Quantidade = Math.Round(Quantidade * dFator, 3)
                };
            }
        }

        /// <summary>
        /// One shipment built from one order item. IDs holds the agii_id of each marking row and
        /// Itens the matching component, both appended together in Montar_Remessas, so position n
        /// in one list belongs to position n in the other.
        /// </summary>
        public class Remessa
        {
            public List<string> IDs { get; } = new List<string>();
            public List<Remessa_Item> Itens { get; } = new List<Remessa_Item>();
            public string Pedido_Item_ID { get; set; } = string.Empty;
            public string Pedido { get; set; } = string.Empty;
            public string Produto_Retorno_ID { get; set; } = string.Empty;
            public string Produto_Retorno_Codigo { get; set; } = string.Empty;
            public decimal Quantidade_Prevista { get; set; }
            /// <summary>
            /// Used in user messages, e.g. Pedido "123" and code "ABC" give "pedido 123, item ABC".
            /// </summary>
            public string Descricao_Item => "pedido " + Pedido + ", item " + Produto_Retorno_Codigo;
        }

        public class Remessa_Item
        {
            public string Produto_C_ID { get; set; } = string.Empty;
            public decimal Quantidade { get; set; }
        }

        /// <summary>
        /// Header values shared by every process created in one Gerar_Processos call; a blank
        /// Servico_ID means no service is added.
        /// </summary>
        public class Dados_Remessa
        {
            public string Fornecedor_ID { get; set; } = string.Empty;
            public string Movimento_Saida_ID { get; set; } = string.Empty;
            public string Movimento_Entrada_ID { get; set; } = string.Empty;
            public DateTime? Data_Prevista_Retorno { get; set; }
            public string Servico_ID { get; set; } = string.Empty;
            public string Almoxarifado_ID { get; set; } = string.Empty;
        }

        /// <summary>
        /// A marking row counts as free when it has no process, when its process row no longer
        /// exists, or when that process has status 4. Gerar_Processos repeats this condition inline
        /// in its lock query, so both must change together.
        /// </summary>
        private const string cntFiltro_Livre = "(agii_indu_fkey IS NULL OR NOT EXISTS (SELECT 1 FROM Industrialization WHERE indu_pkey = agii_indu_fkey AND indu_stat <> 4))";

        public clsIndustrializacao_Pedido_Item(clsSessao objSessao) : base(objSessao) { }
        public clsIndustrializacao_Pedido_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsIndustrializacao_Pedido_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Throws instead of returning, so every caller invokes it inside its own try.
        /// </summary>
        private void _Checar_Conexao()
        {
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
            {
                throw new MensagemInformativa_Exception("Não há conexão aberta para a marcação de industrialização.");
            }
        }

        /// <summary>
        /// Runs fAcao in a transaction and returns the failure instead of throwing. The nesting
        /// count is read before Begin so that, on failure, every level opened since then is rolled
        /// back, including levels opened inside fAcao. Example: count 1 before, Begin makes 2,
        /// fAcao opens 3 and fails; two rollbacks bring it back to 1, leaving the caller's
        /// transaction intact.
        /// </summary>
        private Exception _Em_Transacao(Action fAcao)
        {
            try
            {
                _Checar_Conexao();
                int iNivel = myConexao.Contador_Transacoes;
                try
                {
                    myConexao.Transacao_Begin();
                    fAcao();
                    myConexao.Transacao_Commit(false);
                }
                catch
                {
                    while (myConexao.Contador_Transacoes > iNivel)
                    {
                        myConexao.Transacao_Rollback();
                    }
                    throw;
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// A blank or malformed ID becomes an informative message. The parsed Guid is later written
        /// into SQL through its standard hyphenated text form.
        /// </summary>
        private static Guid _Item_Pedido(string sPedido_Venda_Item_ID)
        {
            Guid gItem;
            if (!Guid.TryParse(sPedido_Venda_Item_ID, out gItem))
            {
                throw new MensagemInformativa_Exception("Escolha o item do pedido de venda que vai para industrialização.");
            }
            return gItem;
        }

        /// <summary>
        /// Must run inside an open transaction, because the lock command is bound to
        /// myConexao.Transacao. It throws, so the surrounding transaction is rolled back.
        /// </summary>
        private void _Travar_Item_Livre(Guid gItem, string sAcao)
        {
            // Every row of the item is locked first, free or not, so a shipment waits for this
            // transaction before it can link any of them.
            using (var objTrava = myConexao.Conexao.CreateCommand())
            {
                objTrava.Transaction = myConexao.Transacao;
                objTrava.CommandText = "SELECT COUNT(*) FROM IXTEREL_Industrializacao_Pedido_Item WITH (UPDLOCK, ROWLOCK) WHERE agii_seli_fkey = @agii_seli_fkey";
                objTrava.Parameters.Add("@agii_seli_fkey", SqlDbType.Char).Value = gItem.ToString();
                objTrava.ExecuteScalar();
            }
            // Also takes update locks on the joined rows and looks for any of them tied to a
            // process whose status is not 4. A found document number aborts with a message naming
            // that process and the action from sAcao.
            object oVinculo = myConexao.Pegar_Campo("SELECT TOP 1 RTRIM(indu_docu_numb) FROM IXTEREL_Industrializacao_Pedido_Item WITH (UPDLOCK, ROWLOCK) INNER JOIN Industrialization ON indu_pkey = agii_indu_fkey " +
                "WHERE agii_seli_fkey = '" + gItem + "' AND indu_stat <> 4");
            // Null, DBNull and an empty trimmed number all mean the item is free.
            if (oVinculo != null && oVinculo != DBNull.Value && oVinculo.ToString() != string.Empty)
            {
                throw new MensagemInformativa_Exception("Este item já saiu na remessa do processo " + oVinculo +
                    ", e não dá para " + sAcao + " aqui. Para desfazer, exclua ou cancele esse processo de industrialização.");
            }
        }

        /// <summary>
        /// Looks up an order by number, filtered by branch only when one is given; a blank branch
        /// is sent as DBNull. The procedure must return three result sets in order: order, items,
        /// components. Fewer tables make Tables[n] throw, and any failure leaves all three out
        /// tables null.
        /// </summary>
        public Exception Buscar_Pedido(string sNumero, string sFilial_ID, out DataTable dtPedido, out DataTable dtItens, out DataTable dtComponentes)
        {
            dtPedido = null;
            dtItens = null;
            dtComponentes = null;
            try
            {
                _Checar_Conexao();
                if (string.IsNullOrWhiteSpace(sNumero))
                {
                    return new MensagemInformativa_Exception("Informe o número do pedido de venda.");
                }
                Stored_Procedure objComando = new Stored_Procedure("sp_IXTEREL_clsIndustrializacao_Pedido_Item_Buscar_Pedido");
                objComando.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, sNumero.Trim());
                if (!string.IsNullOrWhiteSpace(sFilial_ID))
                {
                    objComando.Adicionar_Parametro("@selo_site", SqlDbType.VarChar, sFilial_ID.Trim());
                }
                else
                {
                    objComando.Adicionar_Parametro("@selo_site", SqlDbType.VarChar, DBNull.Value);
                }
                myConexao.Carregar_Stored_Procedure(objComando);
                dtPedido = objComando.Retorno_DataSet.Tables[0];
                dtItens = objComando.Retorno_DataSet.Tables[1];
                dtComponentes = objComando.Retorno_DataSet.Tables[2];
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Same pattern with two result sets, items then components; both out tables stay null on
        /// failure.
        /// </summary>
        public Exception Buscar_Aguardando_Remessa(out DataTable dtItens, out DataTable dtComponentes)
        {
            dtItens = null;
            dtComponentes = null;
            try
            {
                _Checar_Conexao();
                Stored_Procedure objComando = new Stored_Procedure("sp_IXTEREL_clsIndustrializacao_Pedido_Item_Aguardando_Remessa");
                myConexao.Carregar_Stored_Procedure(objComando);
                dtItens = objComando.Retorno_DataSet.Tables[0];
                dtComponentes = objComando.Retorno_DataSet.Tables[1];
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Picks the component rows whose seli_pkey equals the item ID, ignoring case. A null table
        /// or blank ID gives an empty list. It has no try, so a missing column or a Quantidade that
        /// Convert.ToDecimal cannot convert throws to the caller.
        /// </summary>
        public static List<Componente> Componentes_Do_Item(DataTable dtComponentes, string sPedido_Venda_Item_ID)
        {
            List<Componente> listComponentes = new List<Componente>();
            if (dtComponentes == null || string.IsNullOrWhiteSpace(sPedido_Venda_Item_ID))
            {
                return listComponentes;
            }
            foreach (DataRow objLinha in dtComponentes.Rows)
            {
                if (string.Equals(objLinha["seli_pkey"].ToString(), sPedido_Venda_Item_ID, StringComparison.OrdinalIgnoreCase))
                {
                    listComponentes.Add(new Componente
                    {
                        Produto_ID = objLinha["Produto_C_ID"].ToString(),
                        Codigo = objLinha["Codigo"].ToString(),
                        Descricao = objLinha["Descricao"].ToString(),
                        Unidade = objLinha["Unidade"].ToString(),
                        Quantidade = Convert.ToDecimal(objLinha["Quantidade"])
                    });
                }
            }
            return listComponentes;
        }

        /// <summary>
        /// Takes the service product of the process with the latest registration date, the first by
        /// iisv_ordem within it. sServico_ID stays empty when no row or a null value is found.
        /// </summary>
        public Exception Pegar_Ultimo_Servico(out string sServico_ID)
        {
            sServico_ID = string.Empty;
            try
            {
                _Checar_Conexao();
                object oServico = myConexao.Pegar_Campo("SELECT TOP 1 iisv_prod_fkey FROM Industrialization_Item_Service INNER JOIN Industrialization ON iisv_indu_fkey = indu_pkey ORDER BY indu_regi_date DESC, iisv_ordem", null);
                if (oServico != null && oServico != DBNull.Value)
                {
                    sServico_ID = oServico.ToString().Trim();
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// All checks on the input run before any transaction opens: a non-empty list, a product on
        /// every line, a quantity above zero and no repeated product. Inside the transaction the
        /// item's existing rows are deleted and one row per component is inserted, so each call
        /// replaces the whole set.
        /// </summary>
        public Exception Marcar(string sPedido_Venda_Item_ID, List<Componente> listComponentes)
        {
            Guid gItem;
            try
            {
                gItem = _Item_Pedido(sPedido_Venda_Item_ID);
                if (listComponentes == null || listComponentes.Count == 0)
                {
                    return new MensagemInformativa_Exception("Informe os componentes que vão ao fornecedor para industrializar este item.");
                }
                foreach (Componente objComponente in listComponentes)
                {
                    if (string.IsNullOrWhiteSpace(objComponente.Produto_ID))
                    {
                        return new MensagemInformativa_Exception("Há um componente sem produto. Para resolver, remova a linha e inclua de novo.");
                    }
                    if (objComponente.Quantidade <= 0)
                    {
                        return new MensagemInformativa_Exception("O componente " + objComponente.Codigo + " está com quantidade " + objComponente.Quantidade.ToString("N3") + ". Informe a quantidade total que vai ao fornecedor, maior que zero, ou remova o componente.");
                    }
                }
                // Products are compared trimmed and upper-cased, so "abc " and "ABC" collide; the
                // message lists the Codigo of the first line of each repeated group.
                List<string> listRepetidos = listComponentes.GroupBy(x => x.Produto_ID.Trim().ToUpper()).Where(x => x.Count() > 1).Select(x => x.First().Codigo).ToList();
                if (listRepetidos.Count > 0)
                {
                    return new MensagemInformativa_Exception("O componente " + string.Join(", ", listRepetidos) + " aparece mais de uma vez. Para resolver, deixe uma linha só com a quantidade somada.");
                }
                return _Em_Transacao(delegate()
                {
                    // The branch comes from the order itself; a missing item aborts before any
                    // lock is taken.
                    object oFilial = myConexao.Pegar_Campo("SELECT selo_site FROM Sell_Order_Iten INNER JOIN Sell_Order ON seli_selo_fkey = selo_pkey WHERE seli_pkey = '" + gItem + "'");
                    if (oFilial == null || oFilial == DBNull.Value)
                    {
                        throw new MensagemInformativa_Exception("O item do pedido de venda não foi encontrado. Ele pode ter sido excluído. Para resolver, busque o pedido de novo.");
                    }
                    // The lock and link check run before the delete, so rows already shipped in a
                    // live process are never rewritten.
                    _Travar_Item_Livre(gItem, "alterar os componentes");
                    myConexao.Executar_Sql("DELETE FROM IXTEREL_Industrializacao_Pedido_Item WHERE agii_seli_fkey = '" + gItem + "'");
                    string sFilial_ID = oFilial.ToString();
                    // A single server time is read once, so all inserted rows share the same
                    // registration timestamp.
                    DateTime dHoraBanco = myConexao.Pegar_Data_Servidor();
                    foreach (Componente objComponente in listComponentes)
                    {
                        SQLEdit objInsert = new SQLEdit();
                        objInsert.AddNew("IXTEREL_Industrializacao_Pedido_Item", SQLEdit.eType.Insert);
                        objInsert.Fd("agii_site", sFilial_ID, SQLEdit.eSQLEdit_DataType.Char);
                        objInsert.Fd("agii_seli_fkey", gItem.ToString(), SQLEdit.eSQLEdit_DataType.Char);
                        objInsert.Fd("agii_prod_c_fkey", objComponente.Produto_ID, SQLEdit.eSQLEdit_DataType.Char);
                        objInsert.Fd("agii_qty", objComponente.Quantidade, SQLEdit.eSQLEdit_DataType.Decimal);
                        objInsert.Fd("agii_regi_date", dHoraBanco, SQLEdit.eSQLEdit_DataType.DateTime);
                        objInsert.Fd("agii_regi_cuse_fkey", mySessao.Usuario.ID, SQLEdit.eSQLEdit_DataType.Char);
                        objInsert.CreateSQL();
                        myConexao.Executar_Sql(objInsert.SQL);
                    }
                });
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Same lock and link check as Marcar, then removes every marking row of the item. An item
        /// with no rows still succeeds.
        /// </summary>
        public Exception Desmarcar(string sPedido_Venda_Item_ID)
        {
            Guid gItem;
            try
            {
                gItem = _Item_Pedido(sPedido_Venda_Item_ID);
                return _Em_Transacao(delegate()
                {
                    _Travar_Item_Livre(gItem, "desmarcar");
                    myConexao.Executar_Sql("DELETE FROM IXTEREL_Industrializacao_Pedido_Item WHERE agii_seli_fkey = '" + gItem + "'");
                });
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Touches no database. Each selected row becomes one Remessa filled with its matching
        /// component rows from dtComponentes. An item without components aborts the whole build,
        /// leaving listRemessas null; a null dtComponentes throws inside the try and is returned.
        /// </summary>
        public Exception Montar_Remessas(List<DataRow> listItens, DataTable dtComponentes, out List<Remessa> listRemessas)
        {
            listRemessas = null;
            try
            {
                if (listItens == null || listItens.Count == 0)
                {
                    return new MensagemInformativa_Exception("Marque na lista os itens que vão nesta remessa.");
                }
                List<Remessa> listMontadas = new List<Remessa>();
                foreach (DataRow objLinha in listItens)
                {
                    Remessa objRemessa = new Remessa
                    {
                        Pedido_Item_ID = objLinha["seli_pkey"].ToString(),
                        Pedido = objLinha["Pedido"].ToString(),
                        Produto_Retorno_ID = objLinha["Produto_A_ID"].ToString(),
                        Produto_Retorno_Codigo = objLinha["Produto_A_Codigo"].ToString(),
                        Quantidade_Prevista = Convert.ToDecimal(objLinha["Quantidade"])
                    };
                    foreach (DataRow objLinhaComponente in dtComponentes.Rows)
                    {
                        if (string.Equals(objLinhaComponente["seli_pkey"].ToString(), objRemessa.Pedido_Item_ID, StringComparison.OrdinalIgnoreCase))
                        {
                            // IDs and Itens grow in step here, keeping their positions aligned.
                            objRemessa.IDs.Add(objLinhaComponente["agii_id"].ToString());
                            objRemessa.Itens.Add(new Remessa_Item
                            {
                                Produto_C_ID = objLinhaComponente["Produto_C_ID"].ToString(),
                                Quantidade = Convert.ToDecimal(objLinhaComponente["Quantidade"])
                            });
                        }
                    }
                    if (objRemessa.Itens.Count == 0)
                    {
                        return new MensagemInformativa_Exception("O " + objRemessa.Descricao_Item + " está sem componentes. Para resolver, atualize a lista; se continuar, marque o item de novo com os componentes.");
                    }
                    listMontadas.Add(objRemessa);
                }
                listRemessas = listMontadas;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Links one shipment to an existing process. The UPDATE does not report how many rows
        /// changed, so rows that are no longer free are skipped without an error.
        /// </summary>
        public Exception Vincular_Processo(Remessa objRemessa, string sProcesso_ID)
        {
            try
            {
                _Checar_Conexao();
                if (objRemessa == null || objRemessa.IDs.Count == 0)
                {
                    return new MensagemInformativa_Exception("Nenhum item para vincular ao processo de industrialização.");
                }
                Guid gProcesso;
                if (!Guid.TryParse(sProcesso_ID, out gProcesso))
                {
                    return new MensagemInformativa_Exception("O processo de industrialização não foi informado.");
                }
                _Vincular(objRemessa, gProcesso);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Each ID passes through int.Parse, so the IN list holds only integers, e.g. "12" and "15"
        /// give "12,15"; a non-numeric ID throws FormatException. Only rows matching
        /// cntFiltro_Livre are updated.
        /// </summary>
        private void _Vincular(Remessa objRemessa, Guid gProcesso)
        {
            string sIDs = string.Join(",", objRemessa.IDs.Select(x => int.Parse(x)));
            myConexao.Executar_Sql("UPDATE IXTEREL_Industrializacao_Pedido_Item SET agii_indu_fkey = '" + gProcesso + "' WHERE agii_id IN (" + sIDs + ") AND " + cntFiltro_Livre);
        }

        /// <summary>
        /// The checks on the arguments return early without opening a transaction. Everything else
        /// runs in one transaction, so either every process, link and the batch are saved, or none
        /// are.
        /// </summary>
        public Exception Gerar_Processos(List<Remessa> listRemessas, Dados_Remessa objDados, out List<string> listNumeros, out int iLote)
        {
            List<string> listCriados = new List<string>();
            int iNovo_Lote = 0;
            listNumeros = null;
            iLote = 0;
            if (listRemessas == null || listRemessas.Count == 0)
            {
                return new MensagemInformativa_Exception("Marque na lista os itens que vão nesta remessa.");
            }
            if (objDados == null)
            {
                return new MensagemInformativa_Exception("Informe os dados da remessa.");
            }
            Exception exFalha = _Em_Transacao(delegate()
            {
                List<string> listProcessos = new List<string>();
                foreach (Remessa objRemessa in listRemessas)
                {
                    string sIDs = string.Join(",", objRemessa.IDs.Select(x => int.Parse(x)));
                    // Locks the shipment's rows and counts the free ones. The count must equal
                    // IDs.Count; a row deleted, re-marked under a new ID or taken by another
                    // process since the list was loaded lowers it. Example: 3 IDs with one linked
                    // elsewhere give 2, which aborts.
                    int iBloqueados = Convert.ToInt32(myConexao.Pegar_Campo("SELECT COUNT(*) FROM IXTEREL_Industrializacao_Pedido_Item WITH (UPDLOCK, ROWLOCK) WHERE agii_id IN (" + sIDs + ") AND (agii_indu_fkey IS NULL OR NOT EXISTS (SELECT 1 FROM Industrialization WHERE indu_pkey = agii_indu_fkey AND indu_stat <> 4))"));
                    if (iBloqueados != objRemessa.IDs.Count)
                    {
                        throw new MensagemInformativa_Exception("O " + objRemessa.Descricao_Item + " foi alterado ou já saiu em outra remessa depois que a lista foi carregada. Nenhum processo foi criado. Para resolver, atualize a lista e marque os itens de novo.");
                    }
                    // Built on this same connection object, so the rollback in _Em_Transacao can
                    // undo the work it does there.
                    clsIndustrializacao objProcesso = new clsIndustrializacao(mySessao, myConexao);
                    objProcesso.Almoxarifado_ID = objDados.Almoxarifado_ID;
                    // Almoxarifado_ID is assigned before Novo; the other header fields are set
                    // only once Novo succeeds.
                    Exception ex = objProcesso.Novo();
                    if (ex == null)
                    {
                        objProcesso.Fornecedor_ID = objDados.Fornecedor_ID;
                        objProcesso.Movimento_Saida_ID = objDados.Movimento_Saida_ID;
                        objProcesso.Movimento_Entrada_ID = objDados.Movimento_Entrada_ID;
                        objProcesso.Data_Prevista_Retorno = objDados.Data_Prevista_Retorno;
                        // Stops at the first component that fails; that error then skips the later
                        // steps.
                        foreach (Remessa_Item objComponente in objRemessa.Itens)
                        {
                            ex = objProcesso.Adicionar_Item_Enviado(objComponente.Produto_C_ID, objComponente.Quantidade);
                            if (ex != null)
                            {
                                break;
                            }
                        }
                    }
                    if (ex == null && !string.IsNullOrWhiteSpace(objDados.Servico_ID))
                    {
                        ex = objProcesso.Adicionar_Servico(objDados.Servico_ID, 0);
                    }
                    if (ex == null)
                    {
                        ex = objProcesso.Definir_Produto_Retorno(objRemessa.Produto_Retorno_ID);
                    }
                    if (ex == null)
                    {
                        objProcesso.Quantidade_Prevista = objRemessa.Quantidade_Prevista;
                        ex = objProcesso.Salvar();
                    }
                    // Informative messages are wrapped with the item description, and other
                    // exceptions are rethrown unchanged. Either way the transaction is rolled
                    // back, so no process from this call remains.
                    if (ex != null)
                    {
                        if (ex is MensagemInformativa_Exception)
                        {
                            throw new MensagemInformativa_Exception("No " + objRemessa.Descricao_Item + ": " + ex.Message + "\n\nNenhum processo foi criado. Para resolver, corrija esse item, ou gere a remessa dele sozinho pelo editor.");
                        }
                        throw ex;
                    }
                    // Linking uses the ID of the saved process, so it runs only after Salvar
                    // succeeds.
                    _Vincular(objRemessa, Guid.Parse(objProcesso.ID));
                    listProcessos.Add(objProcesso.ID);
                    listCriados.Add(objProcesso.Numero);
                }
                // The batch groups the processes created by this call; its failure also rolls back
                // every process and link.
                clsIndustrializacao_Lote objLote = new clsIndustrializacao_Lote(mySessao, myConexao);
                Exception exLote = objLote.Gerar(listProcessos, out iNovo_Lote);
                if (exLote != null)
                {
                    throw exLote;
                }
            });
            // The out values are set only on success; on failure listNumeros stays null and iLote
            // stays 0.
            if (exFalha != null)
            {
                return exFalha;
            }
            listNumeros = listCriados;
            iLote = iNovo_Lote;
            return null;
        }
    }
}
