/*
 * Switches the warehouse of chosen items in a sales order that has already been generated.
 * Carregar reads the order, its items with open balance and the warehouses the order's branch may
 * use, all from one stored procedure. The caller keeps that Pedido and later hands it back to
 * Trocar with the chosen items, the target warehouse and any authorizations. Trocar checks the
 * input, asks Validar_Abertura whether editing needs authorization, reloads the order to catch
 * concurrent changes, runs the switch procedure in a transaction and logs an event. When Trocar
 * opened the connection itself, it also turns the shortfalls into purchase requisitions. Each
 * public method returns its error as an Exception instead of throwing it, and opens and closes its
 * own connection when none is given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Global;

namespace BriveVan.Negocios.Vendas.Pedidos
{
    /// <summary>
    /// Troca do almoxarifado nos itens de um pedido de venda já gerado. Itens com OP, movimento ou entrega realizada não são trocados.
    /// </summary>
    public static class Pedido_Venda_Almoxarifado
    {
        /// <summary>
        /// SQL error numbers raised by the stored procedures for business rules; they are caught by
        /// number and turned into MensagemInformativa_Exception carrying the database message.
        /// </summary>
        private const int cntERRO_IMPEDIMENTO = 52258;
        private const int cntERRO_RESERVA_SALDO = 52247;
        private const int cntERRO_RESERVA_ALMOXARIFADO = 52248;
        /// <summary>
        /// Name of the system parameter read by Validar_Abertura; a stored value of "1" makes
        /// editing a generated order need authorization.
        /// </summary>
        private const string cntEDIT_SELO_VALIDATE = "EDIT_SELO_VALIDATE";
        /// <summary>
        /// Source name passed to Pedido_Venda.Registrar_Evento when the switch is logged.
        /// </summary>
        private const string cntFONTE = "BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda_Almoxarifado";

        /// <summary>
        /// Se a alteração de um pedido já gerado requer autorização. Vira uma restrição a ser autorizada.
        /// </summary>
        public static Exception Validar_Abertura(out List<clsRestricoes_Item> restricoes, ConexaoSqlClient objConexao = null)
        {
            restricoes = new List<clsRestricoes_Item>();
            bool bAbriuConexao = false;
            try
            {
                // With no connection given, one is created here and bAbriuConexao marks it, so the
                // finally block closes only a connection this method opened and leaves a caller's
                // connection open.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bAbriuConexao = true;
                }
                // The parameter defaults to "0" when absent and is trimmed before comparing, so
                // only "1", with or without surrounding spaces, adds the restriction; any other
                // value leaves the list empty.
                if (clsParametro.Pegar(objConexao, cntEDIT_SELO_VALIDATE, "0").Valor.ToString().Trim() == "1")
                {
                    restricoes.Add(new clsRestricoes_Item()
                    {
                        Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
                        Descricao = "A alteração do pedido de venda requer autorização.",
                        Diretiva = "DRTV_PV_LIBERAR_EDICAO"
                    });
                }
                return null;
            }
            catch (Exception ex) { return ex; }
            finally { if (bAbriuConexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) { objConexao.Fechar(); } }
        }

        /// <summary>
        /// Loads the order from a procedure that returns three tables: header, items with open
        /// balance, and warehouses. pedido stays null on every failure, including the impediment
        /// error and an order with no open item, both of which come back as informative messages.
        /// </summary>
        public static Exception Carregar(int iSelo_ID, out Pedido pedido, ConexaoSqlClient objConexao = null)
        {
            pedido = null;
            bool bAbriuConexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bAbriuConexao = true;
                }
                System.Data.DataRow linha;
                Pedido retorno;
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Pedido_Venda_Almoxarifado_Carregar");
                objSP.Adicionar_Parametro("@selo_id", SqlDbType.Int, iSelo_ID, false);
                try
                {
                    // Only the impediment error becomes an informative message; any other SQL
                    // error falls through to the general catch and is returned as is.
                    objConexao.Carregar_Stored_Procedure(objSP);
                }
                catch (Microsoft.Data.SqlClient.SqlException little_ex) when (little_ex.Number == cntERRO_IMPEDIMENTO)
                {
                    return new MensagemInformativa_Exception(little_ex.Message);
                }
                DataSet dsRetorno = objSP.Retorno_DataSet;
                // The header comes from the first row of table 0, the items from table 1 and the
                // warehouse candidates from table 2.
                linha = dsRetorno.Tables[0].Rows[0];
                retorno = new Pedido()
                {
                    Selo_ID = Convert.ToInt32(linha["selo_id"]),
                    Numero = linha["numero"].ToString(),
                    Cliente_Codigo = linha["cliente_codigo"].ToString(),
                    Cliente = linha["cliente"].ToString(),
                    Filial = linha["filial"].ToString(),
                    Alteracao = linha["alteracao"] != DBNull.Value ? Convert.ToDateTime(linha["alteracao"]) : (DateTime?)null,
                    Alterado_Por = linha["alterado_por"].ToString()
                };

                foreach (DataRow dr in dsRetorno.Tables[1].Rows)
                {
                    // Each row of table 1 becomes an Item; a null impedimento becomes
                    // string.Empty, which Pode_Trocar reads as switchable.
                    retorno.Itens.Add(new Item()
                    {
                        Seli_ID = Convert.ToInt32(dr["seli_id"]),
                        Ordem = Convert.ToInt32(dr["ordem"]),
                        Produto_ID = dr["produto_id"].ToString(),
                        Codigo = dr["codigo"].ToString(),
                        Descricao = dr["descricao"].ToString(),
                        Unidade = dr["unidade"].ToString(),
                        Saldo = Convert.ToDecimal(dr["saldo"]),
                        Almoxarifado_ID = dr["almx_id"].ToString(),
                        Almoxarifado = dr["almoxarifado"].ToString(),
                        Impedimento = dr["impedimento"] == DBNull.Value ? string.Empty : dr["impedimento"].ToString()
                    });
                }
                // An order with no open items is reported as a message rather than returned with
                // an empty list.
                if (retorno.Itens.Count == 0)
                {
                    return new MensagemInformativa_Exception("O pedido " + retorno.Numero + " não tem item com saldo em aberto para trocar de almoxarifado.");
                }

                // Da_Filial supplies the warehouse IDs the branch may use, and any error it
                // returns is passed back unchanged.
                Exception exRetorno = Venda_Almoxarifados.Da_Filial(retorno.Filial, out var almoxarifados_da_filial, objConexao);
                if (exRetorno != null) return exRetorno;
                // A warehouse is offered only if its ordem_producao flag is false and its ID is in
                // the branch list; Trocar later accepts only a warehouse from this list.
                retorno.Almoxarifados = dsRetorno.Tables[2].Rows.Cast<DataRow>()
                    .Where(r => !Convert.ToBoolean(r["ordem_producao"]) && almoxarifados_da_filial.Contains(r["almx_id"].ToString()))
                    .Select(r => new Almoxarifado() { ID = r["almx_id"].ToString(), Descricao = r["almoxarifado"].ToString() }).ToList();

                pedido = retorno;
                return null;
            }
            catch (Exception ex) { return ex; }
            finally { if (bAbriuConexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) { objConexao.Fechar(); } }
        }

        /// <summary>
        /// Switches the listed seli_id items of pedido to sAlmoxarifado_ID. pedido should be the
        /// object Carregar returned, because its Alteracao and Almoxarifados drive the checks;
        /// autorizacoes answers the restrictions raised by Validar_Abertura.
        /// </summary>
        public static Exception Trocar(Pedido pedido, List<int> itens, string sAlmoxarifado_ID, List<clsRestricoes_Item> autorizacoes, out Resultado resultado, ConexaoSqlClient objConexao = null)
        {
            resultado = new Resultado();
            bool bAbriuConexao = false;
            bool bTransacaoAberta = false;
            try
            {
                // The input checks run before any connection is opened, so bad input never reaches
                // the database.
                if (pedido == null) return new MensagemInformativa_Exception("Escolha o pedido.");
                if (itens == null || itens.Count == 0) return new MensagemInformativa_Exception("Marque ao menos um item para trocar o almoxarifado.");
                // The warehouse must parse as a Guid after trimming; null is treated as empty and
                // gets the same message as a blank value.
                if (!Guid.TryParse((sAlmoxarifado_ID ?? string.Empty).Trim(), out var gAlmoxarifado))
                {
                    return new MensagemInformativa_Exception("Escolha o novo almoxarifado.");
                }
                // The parsed Guid is compared in its lowercase hyphenated text form, ignoring
                // case, against the IDs Carregar offered, so an uppercase ID still matches.
                if (!pedido.Almoxarifados.Any(a => string.Equals(a.ID, gAlmoxarifado.ToString(), StringComparison.OrdinalIgnoreCase)))
                {
                    return new MensagemInformativa_Exception("O almoxarifado escolhido não pode ser usado pela filial do pedido.");
                }

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bAbriuConexao = true;
                }

                // Validar_Abertura runs on this same connection instead of opening a second one.
                Exception exValidar = Validar_Abertura(out var restricoes, objConexao);
                if (exValidar != null) return exValidar;
                // A restriction blocks unless some authorization has Situacao Autorizado and the
                // same Descricao and Diretiva, with a null Diretiva on either side taken as empty;
                // a null autorizacoes list leaves every restriction blocking.
                var bloqueios = restricoes.Where(r => autorizacoes == null ||
                    !autorizacoes.Any(a => a.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado && a.Descricao == r.Descricao && (a.Diretiva ?? string.Empty) == (r.Diretiva ?? string.Empty))).ToList();
                if (bloqueios.Count > 0) return new Venda_Restricoes_Exception(bloqueios);

                // Confere o pedido na base de novo: outro usuário pode ter faturado, excluído ou trocado em outra tela.
                Exception exCarregar = Carregar(pedido.Selo_ID, out var atual, objConexao);
                // The reload repeats Carregar's checks, so an order that no longer has open items
                // returns Carregar's message here.
                if (exCarregar != null) return exCarregar;
                // Two null stamps count as equal; any other difference means the order changed
                // after it was loaded, and the message names the last editor, or "outro usuário"
                // when Alterado_Por is empty.
                if (atual.Alteracao != pedido.Alteracao) return new MensagemInformativa_Exception(
                    $"Este pedido de venda foi alterado por {(atual.Alterado_Por == string.Empty ? "outro usuário" : atual.Alterado_Por)} em {atual.Alteracao:dd/MM/yyyy HH:mm}. Feche e abra de novo para ver a versão atual.");

                // Cada item escolhido tem de existir no pedido, com saldo em aberto e sem impedimento (OP, movimento, entrega).
                List<string> motivos = new List<string>();
                List<Item> elegiveis = new List<Item>();
                // Distinct makes a seli_id marked twice count only once; every reason is collected
                // before returning, so the message lists each rejected item on its own line.
                foreach (int iSeli_ID in itens.Distinct())
                {
                    // The reloaded item decides eligibility; the caller's copy only supplies Ordem
                    // and Codigo for the message when the item has left the reload, and otherwise
                    // the raw ID is shown.
                    Item semOP = atual.Itens.FirstOrDefault(i => i.Seli_ID == iSeli_ID);
                    Item semOP_do_pedido = pedido.Itens.FirstOrDefault(i => i.Seli_ID == iSeli_ID);
                    if (semOP == null)
                    {
                        motivos.Add("O item " + (semOP_do_pedido == null ? iSeli_ID.ToString() : $"{semOP_do_pedido.Ordem} ({semOP_do_pedido.Codigo})") + " não tem mais saldo em aberto.");
                    }
                    else if (!semOP.Pode_Trocar)
                    {
                        motivos.Add($"O item {semOP.Ordem} ({semOP.Codigo}) {semOP.Impedimento}");
                    }
                    else
                    {
                        elegiveis.Add(semOP);
                    }
                }
                if (motivos.Count > 0) return new MensagemInformativa_Exception(string.Join(Environment.NewLine, motivos));
                // The call stops only when every eligible item is already in the target warehouse;
                // if just some are, all of them are still sent to the procedure.
                if (elegiveis.All(i => string.Equals(i.Almoxarifado_ID, gAlmoxarifado.ToString(), StringComparison.OrdinalIgnoreCase)))
                {
                    return new MensagemInformativa_Exception("Os itens marcados já estão no almoxarifado escolhido.");
                }

                StringBuilder sbItens = new StringBuilder();
                // The item list goes to the procedure as an XML fragment; for example, itens [7,
                // 7, 12] gives <i id="7"/><i id="12"/>.
                foreach (int iSeli_ID in itens.Distinct()) sbItens.Append(String.Format("<i id=\"{0}\"/>", iSeli_ID));

                // From here on bTransacaoAberta tells the catch block to roll back, so anything
                // thrown before the commit undoes the switch.
                objConexao.Transacao_Begin();
                bTransacaoAberta = true;
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Pedido_Venda_Trocar_Almoxarifado");
                objSP.Adicionar_Parametro("@selo_id", SqlDbType.Int, pedido.Selo_ID, false);
                // The Alteracao loaded by the caller is sent as well, or DBNull when it had none.
                objSP.Adicionar_Parametro("@alteracao", SqlDbType.DateTime, pedido.Alteracao.HasValue ? (object)pedido.Alteracao.Value : DBNull.Value, false);
                objSP.Adicionar_Parametro("@itens", SqlDbType.Xml, sbItens.ToString(), false);
                objSP.Adicionar_Parametro("@almx_id", SqlDbType.UniqueIdentifier, gAlmoxarifado, false);
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.VarChar, BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.Usuario.ID, false);
                try
                {
                    objConexao.Carregar_Stored_Procedure(objSP);
                }
                catch (Microsoft.Data.SqlClient.SqlException little_ex) when (little_ex.Number == cntERRO_IMPEDIMENTO || little_ex.Number == cntERRO_RESERVA_SALDO || little_ex.Number == cntERRO_RESERVA_ALMOXARIFADO)
                {
                    // These business errors are rethrown rather than returned, so the catch block
                    // rolls back the transaction before returning the message.
                    throw new MensagemInformativa_Exception(little_ex.Message);
                }

                // Table 0 gives the order number, table 1 the rows actually switched, and table 2
                // the shortfall for each seli_id.
                DataSet dsRetorno = objSP.Retorno_DataSet;
                resultado.Pedido_Numero = dsRetorno.Tables[0].Rows[0]["numero"].ToString();
                List<DataRow> trocados = dsRetorno.Tables[1].Rows.Cast<DataRow>().ToList();
                // Finding no switched row is thrown, not returned, so the open transaction is
                // rolled back.
                if (trocados.Count == 0)
                {
                    throw new MensagemInformativa_Exception("Os itens marcados já estão no almoxarifado escolhido.");
                }

                // Each switched row becomes text built from ordem, codigo, origem and destino; for
                // example, ordem 3, codigo P10, origem A and destino B give "3 (P10): A para B".
                resultado.Trocados = trocados.Select(r => $"{r["ordem"]} ({r["codigo"]}): {r["origem"]} para {r["destino"]}").ToList();
                foreach (DataRow dr in dsRetorno.Tables[2].Rows)
                {
                    // The dictionary is keyed by seli_id, so if a seli_id repeats, the last falta
                    // read wins.
                    resultado.Faltas[Convert.ToInt32(dr["seli_id"])] = Convert.ToDecimal(dr["falta"]);
                }

                string sTrocados = string.Join(", ", resultado.Trocados);
                // The event is written inside the transaction, so it commits or rolls back
                // together with the switch; Destino is taken from the first switched row.
                Pedido_Venda.Registrar_Evento(objConexao, eEventos.Pedido_Venda_Almoxarifado_Alterado, cntFONTE, pedido.Selo_ID, resultado.Pedido_Numero,
                    "Itens: " + sTrocados,
                    new KeyValuePair<string, string>("Itens", sTrocados), new KeyValuePair<string, string>("Destino", trocados[0]["destino"].ToString()));
                // Once committed, bTransacaoAberta is cleared, so a later error rolls nothing back
                // but still resets resultado.
                objConexao.Transacao_Commit(false);
                bTransacaoAberta = false;

                // A falta de saldo dos itens trocados vira requisição de compra.
                if (bAbriuConexao && resultado.Faltas.Count > 0)
                {
                    // This step runs only when this method opened the connection, so a caller
                    // passing its own connection gets Faltas back with no requisitions. A failure
                    // here leaves the committed switch in place and only adds a warning.
                    Exception exForcados = Pedido_Venda_Documentos.Gerar_Forcados(pedido.Selo_ID, resultado.Faltas, out var ponteiros, objConexao);
                    if (exForcados != null)
                    {
                        resultado.Avisos.Add("A requisição de compra da falta de saldo não foi gerada: " + exForcados.Message);
                    }
                    else
                    {
                        // Each generated requisition becomes a warning with its number, item and
                        // quantity, followed by the generator's own warnings.
                        foreach (Pedido_Venda_Documentos.Documento requisicao in ponteiros.Gerados)
                        {
                            resultado.Avisos.Add($"Requisição de compra {requisicao.Numero} gerada para a falta do item {requisicao.Item}: {requisicao.Quantidade:#,##0.####}.");
                        }
                        resultado.Avisos.AddRange(ponteiros.Avisos);
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                // A rollback happens only if this method began a transaction and the connection is
                // still open. On its own connection it repeats Transacao_Rollback while
                // Contador_Transacoes is above zero; on a caller's connection it calls it once.
                if (bTransacaoAberta && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bAbriuConexao)
                    {
                        while (objConexao.Contador_Transacoes > 0) objConexao.Transacao_Rollback();
                    }
                    else
                    {
                        objConexao.Transacao_Rollback();
                    }
                }
                // The result is reset so that a failed call never exposes partial Trocados or
                // Faltas.
                resultado = new Resultado();
                return ex;
            }
            finally { if (bAbriuConexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) { objConexao.Fechar(); } }
        }

        /// <summary>
        /// O pedido com os itens em aberto e os almoxarifados que a filial pode usar.
        /// </summary>
        public class Pedido
        {
            /// <summary>
            /// Selo_ID stays int.MinValue until it is filled from the database; the setters are
            /// internal, so code outside this assembly can only read the values.
            /// </summary>
            public int Selo_ID { get; internal set; } = int.MinValue;
            public string Numero { get; internal set; } = string.Empty;
            public string Cliente_Codigo { get; internal set; } = string.Empty;
            public string Cliente { get; internal set; } = string.Empty;
            public string Filial { get; internal set; } = string.Empty;
            /// <summary>
            /// The last-change stamp that Trocar compares against the reload and also passes to the
            /// switch procedure; null when the row has none.
            /// </summary>
            public DateTime? Alteracao { get; internal set; }
            public string Alterado_Por { get; internal set; } = string.Empty;
            public List<Item> Itens { get; internal set; } = new List<Item>();
            public List<Almoxarifado> Almoxarifados { get; internal set; } = new List<Almoxarifado>();
        }

        /// <summary>
        /// Um item do pedido: Saldo é a quantidade em aberto (o que ainda falta entregar) e Impedimento diz por que o item não pode trocar (OP, movimento ou entrega).
        /// </summary>
        public class Item
        {
            public int Seli_ID { get; internal set; } = int.MinValue;
            public int Ordem { get; internal set; }
            public string Produto_ID { get; internal set; } = string.Empty;
            public string Codigo { get; internal set; } = string.Empty;
            public string Descricao { get; internal set; } = string.Empty;
            public string Unidade { get; internal set; } = string.Empty;
            public decimal Saldo { get; internal set; }
            /// <summary>
            /// The warehouse ID text as read from the database; Trocar compares it with the target
            /// ignoring case.
            /// </summary>
            public string Almoxarifado_ID { get; internal set; } = string.Empty;
            public string Almoxarifado { get; internal set; } = string.Empty;
            public string Impedimento { get; internal set; } = string.Empty;

            /// <summary>
            /// Se o item pode ter o almoxarifado trocado: não tem impedimento.
            /// </summary>
            public bool Pode_Trocar
            {
                // Any non-empty text, even whitespace, blocks the switch; Carregar maps a database
                // null to empty.
                get { return Impedimento == string.Empty; }
            }
        }

        public class Almoxarifado
        {
            public string ID { get; internal set; } = string.Empty;
            public string Descricao { get; internal set; } = string.Empty;

            /// <summary>
            /// Returns Descricao, so anything that formats the object, such as a list control,
            /// shows the warehouse name.
            /// </summary>
            public override string ToString()
            {
                return Descricao;
            }
        }

        /// <summary>
        /// O que a troca fez: os itens trocados com a origem e o destino, a falta de saldo por item e os avisos.
        /// </summary>
        public class Resultado
        {
            public string Pedido_Numero { get; internal set; } = string.Empty;
            public List<string> Trocados { get; internal set; } = new List<string>();
            /// <summary>
            /// Maps seli_id to the shortfall quantity; a non-empty map triggers the requisition
            /// step in Trocar.
            /// </summary>
            public Dictionary<int, decimal> Faltas { get; internal set; } = new Dictionary<int, decimal>();
            public List<string> Avisos { get; internal set; } = new List<string>();
        }
    }
}
