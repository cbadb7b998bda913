/*
 * Loads and saves the check-list for one sales order, keeping each item's answer as text. The
 * Carregar overloads find the order by key or by id, call a stored procedure that returns the
 * order header and the item rows, and build a Ficha from them. Valor_Para_Tela and Valor_Da_Tela
 * convert each text value to a typed screen value and back. Gravar checks mandatory answers and
 * reloads the order to compare its Alteracao with the caller's copy. It then sends all items as
 * XML to a save procedure and logs an event, all in one transaction. Public operations return an
 * Exception instead of throwing, with null meaning success.
 */
using BriveVan.Global;
using BriveVan.Objetos.Eventos;
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Microsoft.Data.SqlClient;
using System.Text;

namespace BriveVan.Negocios.Vendas.Pedidos
{
    // Check-list do pedido de venda (análise crítica do pedido). O valor de cada
    // item é persistido como texto.
    public static class Pedido_Venda_Check_List
    {
        /// <summary>
        /// SQL error number that Carregar and Gravar catch from their stored procedures. When it is
        /// raised, the user sees its message as an informative message instead of the raw
        /// SqlException.
        /// </summary>
        private const int cntERRO_IMPEDIMENTO = 52261;
        /// <summary>
        /// Source name passed to Pedido_Venda.Registrar_Evento when a save is logged.
        /// </summary>
        private const string cntFONTE = "BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda_Check_List";

        /// <summary>
        /// Type codes compared against Item.Tipo. They pick the conversion in Valor_Para_Tela and
        /// Valor_Da_Tela and the rule in Respondido; any code not listed falls into the plain-text
        /// branches.
        /// </summary>
        public const string cntTIPO_OK = "OK";
        public const string cntTIPO_SIM_NAO = "BO";
        public const string cntTIPO_DATA = "DT";
        public const string cntTIPO_DECIMAL = "DC";
        public const string cntTIPO_INTEIRO = "IT";
        public const string cntTIPO_TEXTO = "TX";

        /// <summary>
        /// Order header plus its check-list items, as built by Carregar(int). Alteracao is the
        /// concurrency stamp: Gravar compares it with the database value and replaces it after a
        /// successful commit, so the same instance can be saved again.
        /// </summary>
        public class Ficha
        {
            public int Selo_ID { get; internal set; } = int.MinValue;
            public string Selo_Pkey { get; internal set; } = string.Empty;
            public string Numero { get; internal set; } = string.Empty;
            public string Cliente { get; internal set; } = string.Empty;
            public DateTime? Data_Recebimento { get; set; }
            public string Observacao { get; set; } = string.Empty;
            public DateTime? Alteracao { get; internal set; }
            public string Alterado_Por { get; internal set; } = string.Empty;

            public List<Item> Itens { get; internal set; } = new List<Item>();
        }

        public class Item
        {
            public int Item_ID { get; internal set; }
            public string Nome { get; internal set; } = string.Empty;
            public string Grupo { get; internal set; } = string.Empty;
            // cntTIPO_OK / cntTIPO_SIM_NAO / cntTIPO_DATA / cntTIPO_DECIMAL /
            // cntTIPO_INTEIRO / cntTIPO_TEXTO
            public string Tipo { get; internal set; } = string.Empty;
            /// <summary>
            /// Gravar refuses to save while any item with Obrigatorio set is not Respondido.
            /// </summary>
            public bool Obrigatorio { get; internal set; }
            // Valor como texto (universal entre os tipos instanciados):
            //   OK → "1"/"0"; BO → "1"/"0"; DT → "yyyy-MM-dd"; DC/IT → decimal
            //   invariante; TX → texto livre.
            public string Valor { get; set; } = string.Empty;
            public string Observacao { get; set; } = string.Empty;

            /// <summary>
            /// For OK items only "1" counts as answered, so an unchecked box ("0") stays pending.
            /// For every other type any non-blank value counts, so "0" on a yes/no item is a valid
            /// answer meaning No.
            /// </summary>
            public bool Respondido
            {
                get
                {
                    return Tipo == cntTIPO_OK
                        ? Valor == "1"
                        : (Valor ?? string.Empty).Trim() != string.Empty;
                }
            }
        }

        // ==================================================================
        // Valor → control (para tela) e control → texto (para gravação).
        // Centralizar isso aqui evita cada control reinventar conversão de
        // decimal/data e errar o formato invariante na hora de gravar.
        // ==================================================================
        public static object Valor_Para_Tela(Item item)
        {
            // The boxed result's type depends on Tipo: bool for OK, bool? for BO (null unless "1"
            // or "0"), DateTime? for DT, decimal? for DC and IT, and the trimmed string for
            // anything else.
            var sValor = (item.Valor ?? string.Empty).Trim();

            switch (item.Tipo)
            {
                case cntTIPO_OK:
                    return sValor == "1";

                case cntTIPO_SIM_NAO:
                    return sValor == "1" ? (bool?)true : sValor == "0" ? (bool?)false : null;

                case cntTIPO_DATA:
                    // Tries the stored "yyyy-MM-dd" form first, then falls back to a
                    // current-culture parse. Text that neither parse accepts yields null.
                    return DateTime.TryParseExact(sValor, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var dData)
                        || DateTime.TryParse(sValor, out dData) ? (DateTime?)dData : null;

                case cntTIPO_DECIMAL:
                case cntTIPO_INTEIRO:
                    // Integers share the decimal parse. The invariant culture makes a period the
                    // decimal separator, so "1.5" becomes 1.5; text that does not parse yields
                    // null.
                    return decimal.TryParse(sValor, NumberStyles.Any, CultureInfo.InvariantCulture, out var dValor)
                        ? (decimal?)dValor : null;

                default:
                    return sValor;
            }
        }

        /// <summary>
        /// Reverse of Valor_Para_Tela, producing the text form that Respondido and the save
        /// procedure see. Null or DBNull becomes "0" for OK (unchecked) and empty for all other
        /// types, which leaves them unanswered. Convert failures are not caught here and reach the
        /// caller.
        /// </summary>
        public static string Valor_Da_Tela(Item item, object valor)
        {
            if (valor == null || valor is DBNull)
            {
                return item.Tipo == cntTIPO_OK ? "0" : string.Empty;
            }

            switch (item.Tipo)
            {
                case cntTIPO_OK:
                    return Convert.ToBoolean(valor) ? "1" : "0";

                case cntTIPO_SIM_NAO:
                    return Convert.ToBoolean(valor) ? "1" : "0";

                case cntTIPO_DATA:
                    // The invariant "yyyy-MM-dd" form matches the first parse attempted by
                    // Valor_Para_Tela.
                    return Convert.ToDateTime(valor).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

                case cntTIPO_DECIMAL:
                    // Keeps up to ten decimal places and drops trailing zeros: 2.50 becomes "2.5"
                    // and 3.0 becomes "3".
                    return Convert.ToDecimal(valor).ToString("0.##########", CultureInfo.InvariantCulture);

                case cntTIPO_INTEIRO:
                    // Truncates toward zero instead of rounding: 7.9 gives "7" and -7.9 gives
                    // "-7".
                    return decimal.Truncate(Convert.ToDecimal(valor)).ToString("0", CultureInfo.InvariantCulture);

                default:
                    return valor.ToString().Trim();
            }
        }

        // ==================================================================
        // Carregar a ficha (pedido + linhas de check-list do cadastro de itens).
        // ==================================================================
        public static Exception Carregar(string sSelo_Pkey, out Ficha ficha, ConexaoSqlClient objConexao = null)
        {
            ficha = null;

            // A key that is not a GUID gets the not-found message without touching the database.
            // The parsed Guid, not the raw text, goes into the query.
            if (!Guid.TryParse((sSelo_Pkey ?? string.Empty).Trim(), out var gSelo_Pkey))
            {
                return new MensagemInformativa_Exception("O pedido não foi encontrado.");
            }

            // Records whether this call created the connection, so the finally block closes only a
            // connection it opened and leaves a caller's connection open.
            var bFechar = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar = true;
                }

                // A null, DBNull or blank result means no order has this key.
                var oSelo_ID = objConexao.Pegar_Campo($"SELECT selo_id FROM Sell_Order WHERE selo_pkey = '{gSelo_Pkey}'", null);

                if (oSelo_ID == null || oSelo_ID is DBNull || oSelo_ID.ToString().Trim() == string.Empty)
                {
                    return new MensagemInformativa_Exception("O pedido não foi encontrado. Ele pode ter sido excluído por outro usuário.");
                }

                // Passes the same connection to the id overload. Its own bFechar stays false, so
                // only this outer finally closes a connection created here.
                return Carregar(Convert.ToInt32(oSelo_ID), out ficha, objConexao);
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bFechar && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        public static Exception Carregar(int iSelo_ID, out Ficha ficha, ConexaoSqlClient objConexao = null)
        {
            ficha = null;
            var bFechar = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar = true;
                }

                // The procedure returns table 0 with the order header and table 1 with one row per
                // check-list item, including the stored value and observation.
                var SP = new Stored_Procedure("sp_Negocios_Pedido_Venda_Check_List_Carregar");
                SP.Adicionar_Parametro("@selo_id", SqlDbType.Int, iSelo_ID, false);

                try
                {
                    objConexao.Carregar_Stored_Procedure(SP);
                }
                catch (SqlException ex) when (ex.Number == cntERRO_IMPEDIMENTO)
                {
                    // Returned, not thrown, consistent with the method's error-as-return-value
                    // contract.
                    return new MensagemInformativa_Exception(ex.Message);
                }

                var ds = SP.Retorno_DataSet;

                // The item table is checked before the header is read, so an order with no
                // registered items is reported as an informative message.
                if (ds.Tables[1].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception("Não há item de check-list cadastrado. Cadastre os itens da análise crítica antes de preencher a ficha do pedido.");
                }

                var rPedido = ds.Tables[0].Rows[0];

                var fichaCarregada = new Ficha
                {
                    Selo_ID = Convert.ToInt32(rPedido["selo_id"]),
                    Selo_Pkey = rPedido["selo_pkey"].ToString(),
                    Numero = rPedido["numero"].ToString(),
                    Cliente = rPedido["cliente"].ToString(),
                    Data_Recebimento = rPedido["recebimento"] == DBNull.Value ? null : (DateTime?)Convert.ToDateTime(rPedido["recebimento"]),
                    Observacao = rPedido["observacao"].ToString(),
                    Alteracao = rPedido["alteracao"] == DBNull.Value ? null : (DateTime?)Convert.ToDateTime(rPedido["alteracao"]),
                    Alterado_Por = rPedido["alterado_por"].ToString()
                };

                foreach (DataRow row in ds.Tables[1].Rows)
                {
                    fichaCarregada.Itens.Add(new Item
                    {
                        Item_ID = Convert.ToInt32(row["item_id"]),
                        Nome = row["nome"].ToString(),
                        Grupo = row["grupo"].ToString(),
                        Tipo = row["tipo"].ToString(),
                        Obrigatorio = Convert.ToBoolean(row["obrigatorio"]),
                        Valor = row["valor"].ToString(),
                        Observacao = row["observacao"].ToString()
                    });
                }

                // The out parameter is assigned only after every row is read, so any failure
                // leaves ficha null.
                ficha = fichaCarregada;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bFechar && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        // ==================================================================
        // Valida e grava a ficha inteira — tudo ou nada, com o alteracao
        // informado pela tela conferido contra o do banco.
        // ==================================================================
        public static Exception Gravar(Ficha ficha, ConexaoSqlClient objConexao = null)
        {
            // bTransacao is true only between Transacao_Begin and Transacao_Commit, so the catch
            // rolls back only a transaction started by this call.
            var bFechar = false;
            var bTransacao = false;

            try
            {
                if (ficha == null)
                {
                    return new MensagemInformativa_Exception("Escolha o pedido.");
                }

                // Validation runs before any connection is opened. The message lists each pending
                // item as "Grupo: Nome", one per line.
                var lPendentes = ficha.Itens.Where(i => i.Obrigatorio && !i.Respondido).ToList();

                if (lPendentes.Count > 0)
                {
                    return new MensagemInformativa_Exception(
                        "Responda os itens obrigatórios da análise crítica:" + Environment.NewLine +
                        string.Join(Environment.NewLine, lPendentes.Select(i => i.Grupo + ": " + i.Nome)));
                }

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar = true;
                }

                // Lê o alteracao atual e compara com o que veio da tela.
                var erro = Carregar(ficha.Selo_ID, out var fichaAtual, objConexao);
                // Reloading through Carregar repeats its checks, so a missing order, an empty item
                // list or the caught SQL error also stops the save.
                if (erro != null) return erro;

                // Nullable comparison: two nulls count as equal, while null against a value counts
                // as a change made elsewhere.
                if (fichaAtual.Alteracao != ficha.Alteracao)
                {
                    return new MensagemInformativa_Exception(
                        $"Este pedido de venda foi alterado por {(fichaAtual.Alterado_Por == string.Empty ? "outro usuário" : fichaAtual.Alterado_Por)} em {fichaAtual.Alteracao:dd/MM/yyyy HH:mm}. Feche e abra de novo para ver a versão atual.");
                }

                // Builds one <i> element per item with attributes c (Item_ID), v (value) and o
                // (observation), each trimmed and escaped by SecurityElement.Escape. For example,
                // item 5 with value "a<b" gives <i c="5" v="a&lt;b" o=""/>. The fragment has no
                // root element.
                var sXml = new StringBuilder();
                foreach (var item in ficha.Itens)
                {
                    sXml.Append($"<i c=\"{item.Item_ID}\" v=\"{System.Security.SecurityElement.Escape((item.Valor ?? string.Empty).Trim())}\" o=\"{System.Security.SecurityElement.Escape((item.Observacao ?? string.Empty).Trim())}\"/>");
                }

                objConexao.Transacao_Begin();
                bTransacao = true;

                var SP = new Stored_Procedure("sp_Negocios_Pedido_Venda_Check_List_Gravar");
                SP.Adicionar_Parametro("@selo_id", SqlDbType.Int, ficha.Selo_ID, false);
                // The caller's Alteracao is also sent to the procedure.
                SP.Adicionar_Parametro("@alteracao", SqlDbType.DateTime, ficha.Alteracao.HasValue ? (object)ficha.Alteracao.Value : DBNull.Value, false);
                SP.Adicionar_Parametro("@itens", SqlDbType.Xml, sXml.ToString(), false);
                SP.Adicionar_Parametro("@observacao", SqlDbType.VarChar, (ficha.Observacao ?? string.Empty).Trim(), false);
                // Only the date part of the receipt date is sent; a null date goes as DBNull.
                SP.Adicionar_Parametro("@recebimento", SqlDbType.DateTime, ficha.Data_Recebimento == null ? (object)DBNull.Value : ficha.Data_Recebimento.Value.Date, false);
                SP.Adicionar_Parametro("@cuse_fkey", SqlDbType.VarChar, GlobalUtil.Sessao.Sessao_Atual.Usuario.ID, false);

                try
                {
                    objConexao.Carregar_Stored_Procedure(SP);
                }
                catch (SqlException ex) when (ex.Number == cntERRO_IMPEDIMENTO)
                {
                    // Thrown here, unlike in Carregar, so the catch below rolls back the open
                    // transaction before returning the message.
                    throw new MensagemInformativa_Exception(ex.Message);
                }

                // The first row returned by the procedure supplies the order number for the event
                // and the new alteracao value.
                var rRetorno = SP.Retorno_DataSet.Tables[0].Rows[0];

                var iRespondidos = ficha.Itens.Count(i => i.Respondido);
                // The event is written on the same connection inside the transaction, so if
                // logging fails, the check-list save is rolled back too.
                Pedido_Venda.Registrar_Evento(objConexao, eEventos.Pedido_Venda_Check_List_Gravado, cntFONTE, ficha.Selo_ID, rRetorno["numero"].ToString(),
                    $"Análise crítica: {iRespondidos} de {ficha.Itens.Count} itens respondidos" + (ficha.Data_Recebimento == null ? string.Empty : $", recebimento em {ficha.Data_Recebimento.Value:dd/MM/yyyy}"),
                    new KeyValuePair<string, string>[]
                {
                    new KeyValuePair<string, string>("Respondidos", iRespondidos.ToString()),
                    new KeyValuePair<string, string>("Itens", ficha.Itens.Count.ToString())
                });

                objConexao.Transacao_Commit(false);
                bTransacao = false;

                // The new stamp is taken only after the commit, so a failed save leaves the
                // caller's Alteracao unchanged.
                ficha.Alteracao = rRetorno["alteracao"] == DBNull.Value ? null : (DateTime?)Convert.ToDateTime(rRetorno["alteracao"]);

                return null;
            }
            catch (Exception ex)
            {
                if (bTransacao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    // When this call owns the connection, it rolls back until Contador_Transacoes
                    // reaches zero. On a borrowed connection it rolls back once and leaves any
                    // further transaction levels to the caller.
                    if (bFechar)
                    {
                        while (objConexao.Contador_Transacoes > 0)
                        {
                            objConexao.Transacao_Rollback();
                        }
                    }
                    else
                    {
                        objConexao.Transacao_Rollback();
                    }
                }

                return ex;
            }
            finally
            {
                if (bFechar && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }
    }
}
