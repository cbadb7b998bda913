/*
 * Handles unlinking a sales order from an own-issued invoice. Conferir_Desatrelar loads, without a
 * transaction, what the confirmation pop up shows. Desatrelar, inside one transaction, reloads the
 * same data, commits stock again for each order item the procedure returns, removes the link rows,
 * and records a security event. Both run through _Executar, which opens its own connection,
 * commits or undoes, and closes it. Both also share _Carregar, which checks the note and order key
 * and fills Desatrelar_Info.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.DFe.Nota_Fiscal_Propria
{
    /// <summary>
    /// Pedido(s) de venda atrelado(s) a uma nota fiscal própria.
    ///
    /// <para>Desatrelar desfaz o atrelamento e reabre o pedido.</para>
    /// </summary>
    public static class Nota_Fiscal_Propria_Pedido
    {
        #region ' Desatrelar '
        /// <summary>
        /// Carrega, para o pop up pedir a confirmação, quanto o atrelamento pode levar junto.
        /// </summary>
        public static Exception Conferir_Desatrelar(Nota_Fiscal_Propria objNota, string sSelo_Pkey, out Desatrelar_Info objInfo)
        {
            // Null on every failure path.
            objInfo = null;

            // An out parameter cannot be assigned inside a lambda, so the lambda fills this
            // captured local, which is copied out afterwards.
            Desatrelar_Info objCarregado = null;

            // Passing false means no transaction: loading only reads.
            Exception excCarregar = _Executar(false, objConexao => _Carregar(objConexao, objNota, sSelo_Pkey, out objCarregado));

            objInfo = objCarregado;
            return excCarregar;
        }

        /// <summary>
        /// Desfaz o atrelamento do pedido escolhido: empenha de novo o estoque
        /// dos itens do pedido, desfaz o vínculo na nota e registra o evento de
        /// segurança.
        /// </summary>
        public static Exception Desatrelar(Nota_Fiscal_Propria objNota, string sSelo_Pkey, string sFonte)
        {
            // The whole lambda runs inside the transaction opened by _Executar. Any Exception it
            // returns, or any it throws, undoes every step.
            return _Executar(true, objConexao =>
                {
                    Desatrelar_Info objInfo;
                    // Reloaded inside the transaction so the checks use the current state, not
                    // what the pop up showed.
                    Exception excCarregar = _Carregar(objConexao, objNota, sSelo_Pkey, out objInfo);

                    if (excCarregar != null)
                    {
                        return excCarregar;
                    }

                    string sNota_Pkey = objNota.Cabecalho.Nota_Fiscal.Pkey.Trim();
                    // Parse cannot fail here: _Carregar already accepted the same trimmed key with
                    // TryParse.
                    var gSelo = Guid.Parse(sSelo_Pkey.Trim());

                    // Itens do pedido cujo estoque volta a ser empenhado.
                    var objSP_Itens = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Pedido_Devolver");
                    objSP_Itens.Adicionar_Parametro("@fiou_pkey", System.Data.SqlDbType.Char, sNota_Pkey, false);
                    objSP_Itens.Adicionar_Parametro("@selo_pkey", System.Data.SqlDbType.UniqueIdentifier, gSelo, false);
                    objConexao.Carregar_Stored_Procedure(objSP_Itens, ConexaoSqlClient.eTipo_Retorno_SP.Datatable);

                    // The rows to commit again come from the procedure's second result table.
                    var objDevolver = objSP_Itens.Retorno_DataSet.Tables[1];
                    int iPedidos_Itens_Desatrelados = 0;

                    foreach (DataRow drItem in objDevolver.Rows)
                    {
                        var objItem = new clsPedido_Venda_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = drItem["Item_Pkey"].ToString() };
                        var objAlm = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = drItem["Almoxarifado_Pkey"].ToString() };
                        var objProduto = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = drItem["Produto_Pkey"].ToString() };

                        // Commits each row's quantity again in its warehouse and product against
                        // the order item. This happens before the link is removed, in the same
                        // transaction.
                        new clsEstoque(GlobalUtil.Sessao.Sessao_Atual, objConexao).Empenhar(objAlm, objProduto, System.Convert.ToDecimal(drItem["Quantidade"]), objItem);

                        iPedidos_Itens_Desatrelados += 1;
                    }

                    // Vínculo do pedido com a nota.
                    var objSP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Pedido_Desatrelar_Vinculo");
                    objSP.Adicionar_Parametro("@fiou_pkey", System.Data.SqlDbType.Char, sNota_Pkey, false);
                    objSP.Adicionar_Parametro("@selo_pkey", System.Data.SqlDbType.UniqueIdentifier, gSelo, false);
                    objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Datatable);

                    // The number of link rows removed, recorded in the event as
                    // Itens_Desatrelados.
                    int iVinculos_Desatrelados = System.Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["Linhas"]);

                    // The situation text comes from the two flags. An invalid note is recorded as
                    // Cancelada, whether or not it was authorized.
                    string sNota_Situacao = objInfo.Nota_Valida ? (objInfo.Nota_Autorizada ? "Autorizada e válida" : "Válida, sem autorização") : "Cancelada";

                    // The event receives the same connection as the rest of the unlinking.
                    GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.Nota_Fiscal_Propria_Pedido_Desatrelado, sFonte, objInfo.Nota_Numero, gSelo.ToString(), "Pedido " + objInfo.Pedido_Numero + " desatrelado da nota " + objInfo.Nota_Numero + " e reaberto", null,
                        new KeyValuePair<string, string>("Nota", objInfo.Nota_Numero),
                        new KeyValuePair<string, string>("Pedido", objInfo.Pedido_Numero),
                        new KeyValuePair<string, string>("Situacao_Nota", sNota_Situacao),
                        new KeyValuePair<string, string>("Tipo_Movimenta_Estoque", objInfo.Movimenta_Estoque ? "Sim" : "Não"),
                        new KeyValuePair<string, string>("Itens_Desatrelados", iVinculos_Desatrelados.ToString()),
                        new KeyValuePair<string, string>("Itens_Reempenhados", iPedidos_Itens_Desatrelados.ToString()));

                    return null;
                });
        }
        #endregion

        #region ' Uso interno '
        /// <summary>
        /// Checks the note and order key, then loads the note's first result row and the link's
        /// second. Each empty table becomes its own message.
        /// </summary>
        private static Exception _Carregar(ConexaoSqlClient objConexao, Nota_Fiscal_Propria objNota, string sSelo_Pkey, out Desatrelar_Info objInfo)
        {
            objInfo = null;

            if (objNota == null || !objNota.Carregado)
            {
                return new MensagemInformativa_Exception("A nota fiscal não está carregada.");
            }

            var gSelo = Guid.Empty;

            // A null, blank or malformed key is refused before any procedure call.
            if (!Guid.TryParse((sSelo_Pkey ?? string.Empty).Trim(), out gSelo))
            {
                return new MensagemInformativa_Exception("Escolha o pedido de venda no grid.");
            }

            var objSP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Pedido_Desatrelar_Carregar");
            objSP.Adicionar_Parametro("@fiou_id", System.Data.SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID, false);
            objSP.Adicionar_Parametro("@selo_pkey", System.Data.SqlDbType.UniqueIdentifier, gSelo, false);
            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Datatable);

            DataSet objDS = objSP.Retorno_DataSet;

            // An empty first table means the note was not found. An empty second table means the
            // order is no longer linked to it.
            if (objDS.Tables[0].Rows.Count == 0)
            {
                return new MensagemInformativa_Exception("A nota não foi localizada. Ela pode ter sido excluída por outro usuário.");
            }

            if (objDS.Tables[1].Rows.Count == 0)
            {
                return new MensagemInformativa_Exception("O pedido não está mais atrelado a esta nota. Ele pode ter sido desatrelado por outro usuário.");
            }

            DataRow drNota = objDS.Tables[0].Rows[0];
            DataRow drSelo = objDS.Tables[1].Rows[0];

            objInfo = new Desatrelar_Info
            {
                Nota_Numero = drNota["Numero"].ToString(),
                Pedido_Numero = drSelo["Pedido_Numero"].ToString(),
                Itens = System.Convert.ToInt32(drSelo["Itens"]),
                Nota_Valida = drNota["Situacao"].ToString() != "6",
                Nota_Autorizada = drNota["Protocolo"].ToString() != string.Empty,
                Movimenta_Estoque = System.Convert.ToBoolean(drNota["Movimenta_Estoque"])
            };

            return null;
        }

        /// <summary>
        /// Executa a rotina numa conexão própria, dentro de transação quando
        /// pedido, e fecha a conexão no fim. Serve às duas operações (conferir
        /// e desatrelar).
        /// </summary>
        private static Exception _Executar(bool bTransacao, Func<ConexaoSqlClient, Exception> fnExecutar)
        {
            ConexaoSqlClient objConexao = null;
            int iNivel_Entrada = 0;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // Records the transaction count before this routine opens anything, so undoing
                // stops at the level the routine started with.
                iNivel_Entrada = objConexao.Contador_Transacoes;

                if (bTransacao)
                {
                    objConexao.Transacao_Begin();
                }

                Exception excRotina = fnExecutar(objConexao);

                if (bTransacao)
                {
                    if (excRotina == null)
                    {
                        objConexao.Transacao_Commit(false);
                    }
                    else
                    {
                        // A returned Exception, such as a "not linked" message, also undoes the
                        // transaction, not just thrown errors.
                        _Desfazer(objConexao, iNivel_Entrada);
                    }
                }

                return excRotina;
            }
            catch (Exception excErro)
            {
                // Undo is attempted only when a transaction was requested and the connection is
                // still open.
                if (bTransacao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    _Desfazer(objConexao, iNivel_Entrada);
                }

                return excErro;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Desfaz as transações abertas nesta conexão desde a entrada, sem
        /// deixar uma falha aqui mascarar a falha original.
        /// </summary>
        private static void _Desfazer(ConexaoSqlClient objConexao, int iNivel_Entrada)
        {
            try
            {
                // Rolls back one level at a time until the count is back at the entry level. For
                // example, entry at 0 with one Begin gives a count of 1, and a single rollback
                // returns it to 0.
                while (objConexao.Contador_Transacoes > iNivel_Entrada)
                {
                    objConexao.Transacao_Rollback();
                }
            }
            catch
            {
                // a conexão já se perdeu: a transação se desfaz do outro lado
            }
        }
        #endregion

        #region ' Desatrelar_Info '
        /// <summary>
        /// O que o desatrelamento pode levar junto, para o pop up pedir a
        /// confirmação.
        /// </summary>
        public class Desatrelar_Info
        {
            /// <summary>
            /// Filled only by _Carregar. The internal setters keep callers outside the assembly
            /// from changing it.
            /// </summary>
            public string Nota_Numero { get; internal set; } = string.Empty;
            public string Pedido_Numero { get; internal set; } = string.Empty;
            public int Itens { get; internal set; }
            public bool Nota_Valida { get; internal set; }
            public bool Nota_Autorizada { get; internal set; }
            public bool Movimenta_Estoque { get; internal set; }
        }
        #endregion
    }
}
