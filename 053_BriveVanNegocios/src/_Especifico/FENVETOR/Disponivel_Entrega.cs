/*
 * Rebuilds the current session's rows in a temporary delivery-availability table. It first deletes
 * that session's rows, then loads candidate sales lines filtered by date range, branch, seller and
 * a caller-supplied client fragment. For each line it looks up a linked purchase-order item, a
 * received quantity and an outgoing document with its date, and inserts one combined row. Progress
 * is reported through start, per-row and end events, all sharing one args object. All calls run on
 * the inherited connection, and failures are returned instead of thrown.
 */
using System;
using EVRANO;
using System.Data;
using BriveVan.Objetos;
using CALTARIX.Std.Extensions;
using BriveVan.Global;

namespace BriveVan.Negocios._Especifico.FENVETOR {
    /// <summary>
    /// Builds the table row by row in C#, so each sales line costs several stored-procedure round
    /// trips.
    /// </summary>
    public class Disponivel_Entrega : ClasseBaseConexao {
        /// <summary>
        /// Raised once, before the loop, and only when the main query returns at least one row.
        /// </summary>
        public event EventHandler<Disponivel_Entrega_EventArgs> Processamento_Inicio;
        /// <summary>
        /// Raised after each insert, always with the same args instance that was just incremented.
        /// </summary>
        public event EventHandler<Disponivel_Entrega_EventArgs> Processamento_Progresso_Atual;
        /// <summary>
        /// Raised after a normal finish, even with zero rows, but not when an exception ends the
        /// run.
        /// </summary>
        public event EventHandler<EventArgs> Processamento_Fim;

        public Disponivel_Entrega(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) {

        }

        public Disponivel_Entrega(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) {

        }

        public Disponivel_Entrega(BriveVan.Objetos.clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) {

        }

        /// <summary>
        /// Returns null on success or the caught exception on failure. Rows deleted or inserted
        /// before a failure are not undone here. A dData_Inicial of DateTime.MinValue means no date
        /// filter, and dData_Final is then ignored.
        /// </summary>
        public Exception Processar(DateTime dData_Inicial, DateTime dData_Final, clsFilial objFilial, clsVendedor objVendedor, String sCliente_SQL_In) {
            try {
                EVRANO.Stored_Procedure objSP;

                //Limpar Temporario
                objSP = new EVRANO.Stored_Procedure("sp_FENVETOR_Disponivel_Entrega_Excluir");
                // Clears by session id before inserting, so running the method twice in one
                // session does not leave the first run's rows.
                objSP.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID, false);
                myConexao.Executar_Stored_Procedure(objSP);

                //Processamento em C#
                objSP = new EVRANO.Stored_Procedure("sp_FENVETOR_Disponivel_Entrega_Processar_V2");
                // DateTime.MinValue works as a "no date" marker: both bounds go as DBNull
                // together, never just one of them.
                if (dData_Inicial != DateTime.MinValue) {
                    objSP.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dData_Inicial, false);
                    objSP.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dData_Final, false);
                } else {
                    objSP.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, System.DBNull.Value, false);
                    objSP.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, System.DBNull.Value, false);
                }
                // A null branch or seller is sent as DBNull rather than an empty string.
                if (objFilial != null)
                    objSP.Adicionar_Parametro("@Filial", System.Data.SqlDbType.Char, objFilial.ID, false);
                else
                    objSP.Adicionar_Parametro("@Filial", System.Data.SqlDbType.Char, DBNull.Value, false);

                if (objVendedor != null)
                    objSP.Adicionar_Parametro("@Vendedor", System.Data.SqlDbType.VarChar, objVendedor.ID, false);
                else
                    objSP.Adicionar_Parametro("@Vendedor", System.Data.SqlDbType.VarChar, DBNull.Value, false);

                objSP.Adicionar_Parametro("@Cliente_SQL_IN", System.Data.SqlDbType.VarChar, sCliente_SQL_In, false);
                // The result lands in objSP.Retorno_DataSet, and only its first table is read.
                myConexao.Carregar_Stored_Procedure(objSP);
                // A single instance is reused for every event, so handlers that keep a reference
                // will see its values change later.
                Disponivel_Entrega_EventArgs objEventArgs = new Disponivel_Entrega_EventArgs();
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                    objEventArgs.Progresso_Maximo = objSP.Retorno_DataSet.Tables[0].Rows.Count;
                    objEventArgs.Progresso_Atual = 0;
                    Processamento_Inicio?.Invoke(this, objEventArgs);

                    // The row collection is captured when the loop starts, so reassigning objSP
                    // inside the loop does not disturb the enumeration.
                    foreach (DataRow linha in objSP.Retorno_DataSet.Tables[0].Rows) {
                        // These values are reset for each sales line, so nothing found for one
                        // line carries over to the next.
                        String sBuyo_Fkey = string.Empty;
                        String sBuyo_Pkey = string.Empty;
                        String sFiin_Fkey = string.Empty;
                        Double dQuantidade_Receber = 0;

                        // Only the first returned row is used. When nothing is found, sBuyo_Pkey
                        // stays empty and the line is treated as having no purchase order.
                        objSP = new Stored_Procedure("sp_FENVETOR_Disponivel_Entrega_Processar_Pegar_PC");
                        objSP.Adicionar_Parametro("@buoi_prod_fkey", System.Data.SqlDbType.Char, linha["seli_prod_fkey"].ToString(), false);
                        objSP.Adicionar_Parametro("@selo_docu_numb", System.Data.SqlDbType.VarChar, linha["selo_docu_numb"].ToString().Trim(), false);
                        myConexao.Carregar_Stored_Procedure(objSP);
                        if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                            sBuyo_Fkey = objSP.Retorno_DataSet.Tables[0].Rows[0]["buoi_buyo_fkey"].ToString();
                            sBuyo_Pkey = objSP.Retorno_DataSet.Tables[0].Rows[0]["buoi_pkey"].ToString();
                        }

                        // There are three outcomes. Without a purchase-order item the quantity is
                        // 0 with no receiving key. For site "010" the quantity is the item's
                        // Quantidade_Entregue with no receiving key. For other sites both come
                        // from the receiving lookup.
                        if (!Extensoes.IsNullOrWhiteSpace(sBuyo_Pkey)) {//Venda Com P.C.
                            if (linha["selo_site"].ToString() == "010") {//Interno
                                clsPedido_Compra_Item objPedido_Compra_Item = new Objetos.clsPedido_Compra_Item(mySessao, myConexao);
                                objPedido_Compra_Item.Pkey = sBuyo_Pkey;
                                // If the item cannot be loaded, the quantity falls back to 0
                                // instead of failing the run.
                                if (objPedido_Compra_Item.Carregar()) {
                                    sFiin_Fkey = string.Empty;
                                    dQuantidade_Receber = objPedido_Compra_Item.Quantidade_Entregue;
                                } else {
                                    sFiin_Fkey = string.Empty;
                                    dQuantidade_Receber = 0;
                                }

                            } else {
                                objSP = new Stored_Procedure("sp_FENVETOR_Disponivel_Entrega_Processar_Pegar_Recebimento");
                                objSP.Adicionar_Parametro("@fioi_buoi_fkey", System.Data.SqlDbType.Char, sBuyo_Pkey, false);
                                myConexao.Carregar_Stored_Procedure(objSP);
                                if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                                    sFiin_Fkey = objSP.Retorno_DataSet.Tables[0].Rows[0]["fioi_fiin_fkey"].ToString();
                                    dQuantidade_Receber = Convert.ToDouble(objSP.Retorno_DataSet.Tables[0].Rows[0]["Recebido"]);
                                } else {
                                    sFiin_Fkey = string.Empty;
                                    dQuantidade_Receber = 0;
                                }
                            }
                        } else {
                            sFiin_Fkey = string.Empty;
                            dQuantidade_Receber = 0;
                        }

                        String sFiou_Pkey = string.Empty;
                        DateTime dData_Saida = DateTime.MinValue;
                        objSP = new Stored_Procedure("sp_clsDisponivel_Entrega_Processar_Pegar_Saida");
                        // Guid.Parse throws a FormatException if seli_pkey is not a GUID string,
                        // which also ends the run.
                        objSP.Adicionar_Parametro("@seli_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(linha["seli_pkey"].ToString()), false);
                        myConexao.Carregar_Stored_Procedure(objSP);
                        if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                            sFiou_Pkey = objSP.Retorno_DataSet.Tables[0].Rows[0]["fiou_pkey"].ToString();
                            // Only the first outgoing document found is used, together with its
                            // date.
                            dData_Saida = Convert.ToDateTime(objSP.Retorno_DataSet.Tables[0].Rows[0]["fiou_date"]);
                        } else {
                            sFiou_Pkey = string.Empty;
                            dData_Saida = DateTime.MinValue;
                        }


                        // Each optional key whose value is empty or whitespace is sent as DBNull,
                        // so a missing lookup leaves a null column rather than an empty string.
                        objSP = new Stored_Procedure("sp_FENVETOR_Disponivel_Entrega_Inserir");
                        objSP.Adicionar_Parametro("@prod_tipr_fkey", System.Data.SqlDbType.Char, linha["prod_tipr_fkey"].ToString(), false);
                        objSP.Adicionar_Parametro("@rard_site", System.Data.SqlDbType.Char, linha["selo_site"].ToString(), false);
                        objSP.Adicionar_Parametro("@rard_selo_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(linha["Selo_Pkey"].ToString()), false);
                        objSP.Adicionar_Parametro("@rard_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(linha["Seli_Pkey"].ToString()), false);
                        if (!Extensoes.IsNullOrWhiteSpace(sBuyo_Pkey))
                            objSP.Adicionar_Parametro("@rard_buoi_fkey", System.Data.SqlDbType.Char, sBuyo_Pkey, false);
                        else
                            objSP.Adicionar_Parametro("@rard_buoi_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);

                        if (!Extensoes.IsNullOrWhiteSpace(sBuyo_Fkey))
                            objSP.Adicionar_Parametro("@rard_buyo_fkey", System.Data.SqlDbType.Char, sBuyo_Fkey, false);
                        else
                            objSP.Adicionar_Parametro("@rard_buyo_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);

                        objSP.Adicionar_Parametro("@rard_prod_fkey", System.Data.SqlDbType.Char, linha["seli_prod_fkey"].ToString(), false);

                        if (!Extensoes.IsNullOrWhiteSpace(sFiin_Fkey))
                            objSP.Adicionar_Parametro("@rard_fiin_fkey", System.Data.SqlDbType.Char, sFiin_Fkey, false);
                        else
                            objSP.Adicionar_Parametro("@rard_fiin_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);

                        // The double quantity is bound as Decimal, so conversion happens at the
                        // parameter.
                        objSP.Adicionar_Parametro("@rard_qtde_recebida", System.Data.SqlDbType.Decimal, dQuantidade_Receber, false);
                        // The delivery date is only sent together with an outgoing document, so
                        // the DateTime.MinValue placeholder is never written.
                        if (!Extensoes.IsNullOrWhiteSpace(sFiou_Pkey)) {
                            objSP.Adicionar_Parametro("@rard_fiou_fkey", System.Data.SqlDbType.Char, sFiou_Pkey, false);
                            objSP.Adicionar_Parametro("@rard_data_entrega", System.Data.SqlDbType.DateTime, dData_Saida, false);
                        } else {
                            objSP.Adicionar_Parametro("@rard_fiou_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
                            objSP.Adicionar_Parametro("@rard_data_entrega", System.Data.SqlDbType.DateTime, DBNull.Value, false);
                        }
                        // Stamps each row with the same session id used for the deletion, so the
                        // next run's cleanup can find these rows.
                        objSP.Adicionar_Parametro("@rard_sessa_id", System.Data.SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID, false);
                        myConexao.Executar_Stored_Procedure(objSP);
                        // Incremented after the insert, so with three rows handlers see 1, 2 and
                        // 3, and the last call equals Progresso_Maximo.
                        objEventArgs.Progresso_Atual++;
                        Processamento_Progresso_Atual?.Invoke(this, objEventArgs);
                    }
                }

                // Reached both after the loop and when the main query returned no rows.
                Processamento_Fim?.Invoke(this, new EventArgs());

                return null;
            } catch(Exception ex) {
                // The exception is handed back to the caller, and Processamento_Fim is not raised
                // on this path.
                return ex;
            }
        }
    }



    /// <summary>
    /// Progresso_Maximo is only set when rows exist. Otherwise both values stay 0, which is never
    /// seen because Inicio is not raised in that case.
    /// </summary>
    public class Disponivel_Entrega_EventArgs : EventArgs {
        public int Progresso_Maximo { get; set; } = 0;
        public int Progresso_Atual { get; set; } = 0;
    }
}
