/*
 * Validates and cancels the open balance of a sales order, whole or for one item, through the
 * stored procedure sp_Negocios_Pedido_Venda_Cancelar. Validation calls it in check-only mode and
 * turns its result tables into restrictions and production-order warnings. Cancellation
 * revalidates on the same connection and rejects any restriction not matched by an authorization.
 * It then runs the procedure for real inside a transaction, rebuilds totals and installments when
 * balances were zeroed, and records an event. Errors are returned as Exception values rather than
 * thrown; a null return means success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Data.SqlClient;

using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;


namespace BriveVan.Negocios.Vendas.Pedidos
{
    /// <summary>
    /// Cancelamento do pedido de venda pelo saldo ainda não atendido
    /// </summary>
    public static class Pedido_Venda_Cancelamento
    {

        /// <summary>
        /// SQL errors with this number are shown to the user as informative messages instead of
        /// generic failures.
        /// </summary>
        private const int cntERRO_IMPEDIMENTO = 52255;
        private const string cntERP_PV_VALIDAR_CANC = "ERP_PV_VALIDAR_CANC";
        private const string cntERP_CANC_SELO_COM_OP = "ERP_CANC_SELO_COM_OP";
        private const string cntSELO_CANCELAMENTO_ZERAR = "SELO_CANCELAMENTO_ZERAR";
        private const string cntFONTE = "BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda_Cancelamento";

        /// <summary>
        /// Resultado do cancelamento
        /// </summary>
        public class Resultado
        {

            /// <summary>Pedido de venda cancelado</summary>
            public int Pedido_ID { get; internal set; }

            /// <summary>Número do pedido de venda cancelado</summary>
            public string Pedido_Numero { get; internal set; } = string.Empty;

            /// <summary>Itens cancelados</summary>
            public int Itens_Cancelados { get; internal set; }

            /// <summary>Avisos do cancelamento</summary>
            public List<string> Avisos { get; internal set; } = new List<string>();
        }

        /// <summary>
        /// Valida o cancelamento do pedido de venda inteiro
        /// </summary>
        public static Exception Validar(int iSelo_ID, out List<clsRestricoes_Item> restricoes, out List<string> avisos,
            ConexaoSqlClient? objConexao = null)
        {
            // Passing null item and quantity makes the procedure work on the whole order.
            return _Validar(iSelo_ID, null, null, out restricoes, out avisos, objConexao);
        }

        /// <summary>
        /// Valida o cancelamento de um item, ou de parte dele
        /// </summary>
        public static Exception Validar_Item(int iSelo_ID, int iSeli_ID, decimal? dQuantidade,
            out List<clsRestricoes_Item> restricoes, out List<string> avisos, ConexaoSqlClient? objConexao = null)
        {
            return _Validar(iSelo_ID, iSeli_ID, dQuantidade, out restricoes, out avisos, objConexao);
        }

        /// <summary>
        /// Fills restricoes and avisos and returns null when the check could run; a non-null return
        /// means the check itself failed or was blocked.
        /// </summary>
        private static Exception _Validar(int iSelo_ID, int? iSeli_ID, decimal? dQuantidade,
            out List<clsRestricoes_Item> restricoes, out List<string> avisos, ConexaoSqlClient? objConexao)
        {
            restricoes = new List<clsRestricoes_Item>();
            avisos = new List<string>();

            // Only a connection created here is closed in finally, so a caller's connection, such
            // as the one from _Cancelar, stays open.
            bool blnAbriuConexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    blnAbriuConexao = true;
                }

                // Read once because it is both sent to the procedure and decides whether
                // production-order warnings are produced.
                bool blnComOP = _Parametro_Ligado(objConexao, cntERP_CANC_SELO_COM_OP);

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Pedido_Venda_Cancelar");
                objSP.Adicionar_Parametro("@selo_id", SqlDbType.Int, iSelo_ID);
                objSP.Adicionar_Parametro("@somente_conferir", SqlDbType.Bit, true);
                // Sent even in check-only mode so the check sees the same zeroing mode the real
                // cancellation would use.
                objSP.Adicionar_Parametro("@zerar", SqlDbType.Bit, _Parametro_Ligado(objConexao, cntSELO_CANCELAMENTO_ZERAR));
                objSP.Adicionar_Parametro("@com_op", SqlDbType.Bit, blnComOP);
                // Adds item parameters only for item cancellation.
                _Parametros_Item(objSP, iSeli_ID, dQuantidade);

                try
                {
                    // A blocking condition raised as error cntERRO_IMPEDIMENTO is returned as a
                    // message, with no restrictions added.
                    objConexao.Carregar_Stored_Procedure(objSP);
                }
                catch (SqlException ex) when (ex.Number == cntERRO_IMPEDIMENTO)
                {
                    return new MensagemInformativa_Exception(ex.Message);
                }

                // Each row of the first result table becomes a restriction that cannot be
                // authorized.
                foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    restricoes.Add(new clsRestricoes_Item
                    {
                        Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
                        Descricao = objRow["texto"].ToString(),
                    });
                }

                // The second result table lists production orders. They only become a warning when
                // ERP_CANC_SELO_COM_OP is on, which lets cancellation go ahead while they exist.
                List<string> lstOPs = objSP.Retorno_DataSet.Tables[1].Rows.Cast<DataRow>()
                    .Select(r => r["numero"].ToString()).ToList();
                if (blnComOP && lstOPs.Count > 0)
                {
                    // One order gets singular wording; two or more are joined with ", " and use
                    // plural wording.
                    avisos.Add("O pedido tem " + (lstOPs.Count == 1 ? "a ordem de produção" : "as ordens de produção") +
                        " " + string.Join(", ", lstOPs) + ", que " + (lstOPs.Count == 1 ? "continua aberta" : "continuam abertas") +
                        " depois do cancelamento.");
                }

                // When this parameter is on, every cancellation also needs the DRTV_PV_CANCELAR
                // authorization.
                if (_Parametro_Ligado(objConexao, cntERP_PV_VALIDAR_CANC))
                {
                    restricoes.Add(new clsRestricoes_Item
                    {
                        Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                        Descricao = "O cancelamento do pedido de venda requer autorização.",
                        Diretiva = "DRTV_PV_CANCELAR",
                    });
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (blnAbriuConexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Cancela o pedido de venda inteiro pelo saldo ainda não atendido
        /// </summary>
        public static Exception Cancelar(int iSelo_ID, string sMotivo, List<clsRestricoes_Item>? autorizacoes,
            out Resultado resultado, ConexaoSqlClient? objConexao = null)
        {
            return _Cancelar(iSelo_ID, null, null, sMotivo, autorizacoes, out resultado, objConexao);
        }

        /// <summary>
        /// Cancela o item do pedido de venda, ou parte dele
        /// </summary>
        public static Exception Cancelar_Item(int iSelo_ID, int iSeli_ID, decimal? dQuantidade, string sMotivo,
            List<clsRestricoes_Item>? autorizacoes, out Resultado resultado, ConexaoSqlClient? objConexao = null)
        {
            return _Cancelar(iSelo_ID, iSeli_ID, dQuantidade, sMotivo, autorizacoes, out resultado, objConexao);
        }

        /// <summary>
        /// Without an item ID no item parameters are added, so the whole order is affected.
        /// </summary>
        private static void _Parametros_Item(Stored_Procedure objSP, int? iSeli_ID, decimal? dQuantidade)
        {
            if (!iSeli_ID.HasValue)
                return;

            objSP.Adicionar_Parametro("@seli_id", SqlDbType.Int, iSeli_ID.Value);
            // A null quantity is sent as DBNull for the item.
            objSP.Adicionar_Parametro("@quantidade", SqlDbType.Decimal, dQuantidade.HasValue ? dQuantidade.Value : (object)DBNull.Value);
        }

        /// <summary>
        /// Returns null on success with resultado filled; on failure resultado keeps only Pedido_ID
        /// and its warnings are cleared.
        /// </summary>
        private static Exception _Cancelar(int iSelo_ID, int? iSeli_ID, decimal? dQuantidade, string sMotivo,
            List<clsRestricoes_Item>? autorizacoes, out Resultado resultado, ConexaoSqlClient? objConexao)
        {
            resultado = new Resultado { Pedido_ID = iSelo_ID };

            bool blnAbriuConexao = false;
            bool blnTransacaoAberta = false;

            try
            {
                // Checked before any connection is opened, so a blank reason costs no database
                // work.
                if (string.IsNullOrWhiteSpace(sMotivo))
                    return new MensagemInformativa_Exception("Informe o motivo do cancelamento.");

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    blnAbriuConexao = true;
                }

                //Revalida os impedimentos e confere as restrições contra as autorizações recebidas
                Exception objErr = _Validar(iSelo_ID, iSeli_ID, dQuantidade, out List<clsRestricoes_Item> lstRestricoes,
                    out List<string> lstAvisos, objConexao);
                // Validation runs before the transaction starts, so a blocked or failed check
                // leaves nothing to roll back.
                if (objErr != null)
                    return objErr;

                // A restriction stays pending if it is Nao_Permitido, if no authorizations were
                // passed, or if no Autorizado entry has the same Descricao and Diretiva, with null
                // Diretiva matching empty. Example: a Requer_Autorizacao with Diretiva
                // DRTV_PV_CANCELAR is cleared only by an Autorizado entry with the same text and
                // directive.
                List<clsRestricoes_Item> lstPendentes = lstRestricoes.Where(r => r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido ||
                    autorizacoes == null || !autorizacoes.Any(a => a.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado &&
                    a.Descricao == r.Descricao && (a.Diretiva ?? string.Empty) == (r.Diretiva ?? string.Empty))).ToList();
                if (lstPendentes.Count > 0)
                    return new Venda_Restricoes_Exception(lstPendentes);

                // Read again here; it picks the procedure's mode and whether totals are rebuilt
                // afterwards.
                bool blnZerar = _Parametro_Ligado(objConexao, cntSELO_CANCELAMENTO_ZERAR);

                //O gesto completo, do item ou do pedido, na mesma conexão
                objConexao.Transacao_Begin();
                blnTransacaoAberta = true;

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Pedido_Venda_Cancelar");
                objSP.Adicionar_Parametro("@selo_id", SqlDbType.Int, iSelo_ID);
                // False makes the procedure apply the cancellation instead of only checking it.
                objSP.Adicionar_Parametro("@somente_conferir", SqlDbType.Bit, false);
                objSP.Adicionar_Parametro("@zerar", SqlDbType.Bit, blnZerar);
                objSP.Adicionar_Parametro("@com_op", SqlDbType.Bit, _Parametro_Ligado(objConexao, cntERP_CANC_SELO_COM_OP));
                _Parametros_Item(objSP, iSeli_ID, dQuantidade);
                objSP.Adicionar_Parametro("@motivo", SqlDbType.VarChar, sMotivo.Trim());
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.Usuario.ID);
                objSP.Adicionar_Parametro("@usuario_nome", SqlDbType.VarChar, BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.Usuario.Nome);

                try
                {
                    objConexao.Carregar_Stored_Procedure(objSP);
                }
                catch (SqlException ex) when (ex.Number == cntERRO_IMPEDIMENTO)
                {
                    // Thrown, not returned, so the outer catch rolls back the transaction.
                    throw new MensagemInformativa_Exception(ex.Message);
                }

                DataSet objDS = objSP.Retorno_DataSet;
                // The first table is expected to hold one row with the order number; an empty
                // table throws and rolls back.
                resultado.Pedido_Numero = objDS.Tables[0].Rows[0]["numero"].ToString() ?? string.Empty;
                List<DataRow> lstItens = objDS.Tables[1].Rows.Cast<DataRow>().ToList();
                // Each row of the second table counts as one cancelled item and also feeds the
                // event details.
                resultado.Itens_Cancelados = lstItens.Count;
                resultado.Avisos.AddRange(lstAvisos);

                //Com saldo zerado, o total e as duplicatas tem que ser refeitos pelo pedido inteiro
                if (blnZerar && lstItens.Any(r => Convert.ToBoolean(r["zerar"])))
                {
                    // Runs inside the open transaction, so a failure that is thrown undoes the
                    // cancellation too.
                    Exception errZerar = _Refazer_Totais(objConexao, iSelo_ID);
                    // Restriction errors from the rebuild become warnings and the cancellation is
                    // kept; any other error is rethrown and rolls everything back.
                    if (errZerar is Venda_Restricoes_Exception objRest)
                        resultado.Avisos.Add("O total e as duplicatas do pedido não foram refeitos, por estas pendências: " +
                            string.Join(" ", objRest.Restricoes.Select(r => r.Descricao)));
                    else if (errZerar != null)
                        throw errZerar;
                }

                // Logged on the same connection before commit. Items are written as "product
                // balance" with up to four decimals, so a balance of 2.5000 shows as 2.5;
                // production orders come from the third table.
                Pedido_Venda.Registrar_Evento(objConexao, eEventos.Pedido_Venda_Cancelado, cntFONTE, iSelo_ID,
                    resultado.Pedido_Numero, $"Motivo: {sMotivo.Trim()}",
                    new KeyValuePair<string, string>("Motivo", sMotivo.Trim()),
                    new KeyValuePair<string, string>("Modo", blnZerar ? "Zerar" : "Cancelar_Saldo"),
                    new KeyValuePair<string, string>("Itens", string.Join(", ", lstItens.Select(r => $"{r["produto"]} {Convert.ToDecimal(r["saldo"]):0.####}"))),
                    new KeyValuePair<string, string>("Ordens_Producao", string.Join(", ", objDS.Tables[2].Rows.Cast<DataRow>().Select(r => r["numero"].ToString() ?? string.Empty))));

                objConexao.Transacao_Commit(false);
                blnTransacaoAberta = false;
                return null;
            }
            catch (Exception ex)
            {
                // Rollback is attempted only after Transacao_Begin succeeded and while the
                // connection is still open.
                if (blnTransacaoAberta && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    // On its own connection every nested transaction is undone. On a caller's
                    // connection only this method's level is rolled back, leaving the caller's
                    // transactions to the caller.
                    if (blnAbriuConexao)
                    {
                        while (objConexao.Contador_Transacoes > 0)
                            objConexao.Transacao_Rollback();
                    }
                    else
                    {
                        objConexao.Transacao_Rollback();
                    }
                }

                // Warnings are dropped so a failed call reports no partial outcome.
                resultado.Avisos.Clear();
                return ex;
            }
            finally
            {
                if (blnAbriuConexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Recalcula o total e as duplicatas do pedido pelo que sobrou dos itens
        /// </summary>
        private static Exception? _Refazer_Totais(ConexaoSqlClient objConexao, int iSelo_ID)
        {
            // Loads the order again through the transaction's connection so it reads the balances
            // the procedure just changed.
            clsPedido_Venda objSelo = new clsPedido_Venda(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = iSelo_ID };
            objSelo.Carregar();

            Pedido_Venda oPedido = new Pedido_Venda(objSelo);
            oPedido.Itens.Conexao = objConexao;
            // Items, installments and participants each use the shared connection and are loaded
            // in turn; the first error is returned and stops the rebuild.
            Exception? objErr = oPedido.Itens.Carregar(objSelo);
            if (objErr != null)
                return objErr;

            oPedido.Duplicatas.Conexao = objConexao;
            objErr = oPedido.Duplicatas.Carregar(objSelo);
            if (objErr != null)
                return objErr;

            oPedido.Participantes.Conexao = objConexao;
            objErr = oPedido.Participantes.Carregar(objSelo);
            if (objErr != null)
                return objErr;

            return oPedido.Gravar_Recalculo(objConexao);
        }

        private static bool _Parametro_Ligado(ConexaoSqlClient objConexao, string sParametro)
        {
            // A parameter counts as on only when its value, trimmed, is exactly "1"; when it is
            // not found, the default "0" makes it off.
            return clsParametro.Pegar(objConexao, sParametro, "0").Valor.ToString().Trim() == "1";
        }
    }
}
