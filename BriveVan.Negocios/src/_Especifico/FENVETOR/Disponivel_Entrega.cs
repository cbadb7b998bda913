/*
 * Rebuilds the current session's rows of sale items available for delivery. Processar first
 * deletes the session's earlier rows, then loads candidate sale item rows filtered by period,
 * branch, seller and a client filter string. For each candidate it looks up a linked purchase
 * order item, a received quantity and an outgoing record, and inserts one enriched row. Progress
 * is reported through the three events. Errors are returned rather than thrown, so callers must
 * check the returned value. A failure partway leaves the deletion and any rows already inserted in
 * place.
 */
using System;
using System.Data;
using CALTARIX.Extensions;

namespace BriveVan.Negocios._Especifico.FENVETOR
{
    public class Disponivel_Entrega : Objetos.ClasseBaseConexao
    {
        /// <summary>
        /// Raised once before the loop, and only when at least one candidate row exists; carries
        /// the row count as Progresso_Maximo.
        /// </summary>
        public event EventHandler<Disponivel_Entrega_EventArgs> Processamento_Inicio;
        /// <summary>
        /// Raised after each row is inserted, with the same args instance whose Progresso_Atual has
        /// just been incremented.
        /// </summary>
        public event EventHandler<Disponivel_Entrega_EventArgs> Processamento_Progresso_Atual;
        /// <summary>
        /// Raised after a successful run, including when there were no candidate rows; not raised
        /// when an exception is caught.
        /// </summary>
        public event EventHandler<EventArgs> Processamento_Fim;
        /// <summary>
        /// The constructors only forward the session and optional connection to the base class;
        /// myConexao and mySessao used below come from there.
        /// </summary>
        public Disponivel_Entrega(Objetos.clsSessao objSessao) : base(objSessao) { }
        public Disponivel_Entrega(Objetos.clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Disponivel_Entrega(Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Returns null on success or the caught exception on failure. A DateTime.MinValue start
        /// date means no period filter, and null branch or seller means no filter on that field.
        /// </summary>
        public Exception Processar(DateTime dData_Inicial, DateTime dData_Final, Objetos.clsFilial objFilial, Objetos.clsVendedor objVendedor, String sCliente_SQL_In)
        {
            try
            {
                CALTARIX.Stored_Procedure objProcedure;
                //Apagar todos os registros
                objProcedure = new CALTARIX.Stored_Procedure("sp_FENVETOR_Disponivel_Entrega_Excluir");
                // The delete and every insert below use the same session id, so only this
                // session's rows are replaced.
                objProcedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Global.GlobalUtil.Sessao.Sessao_Atual.ID);
                myConexao.Executar_Stored_Procedure(objProcedure);

                //Processar a lista
                objProcedure = new CALTARIX.Stored_Procedure("sp_FENVETOR_Disponivel_Entrega_Processar_V2");
                // The end date is only sent when a start date is given. With MinValue as the
                // start, both parameters go as null even if dData_Final is set.
                if (dData_Inicial != DateTime.MinValue)
                {
                    objProcedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial);
                    objProcedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final);
                }
                else
                {
                    objProcedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                    objProcedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
                }

                if (objFilial != null) { objProcedure.Adicionar_Parametro("@Filial", SqlDbType.Char, objFilial.ID); }
                else { objProcedure.Adicionar_Parametro("@Filial", SqlDbType.Char, DBNull.Value); }

                if (objVendedor != null) { objProcedure.Adicionar_Parametro("@Vendedor", SqlDbType.VarChar, objVendedor.ID); }
                else { objProcedure.Adicionar_Parametro("@Vendedor", SqlDbType.VarChar, DBNull.Value); }

                // Passed through unchanged, with no null substitution unlike the other filters.
                objProcedure.Adicionar_Parametro("@Cliente_SQL_IN", SqlDbType.VarChar, sCliente_SQL_In);

                myConexao.Carregar_Stored_Procedure(objProcedure);
                // A single args object is shared by the start and progress events, so handlers
                // that keep it see its value change.
                Disponivel_Entrega_EventArgs eArgs = new Disponivel_Entrega_EventArgs();
                if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    String sBuoi_Buyo_Fkey;
                    String sBuoi_Pkey;
                    String sFiin_Fkey;
                    // For example, 3 candidate rows give Progresso_Maximo 3, and progress events
                    // report 1, 2 and 3.
                    eArgs.Progresso_Maximo = objProcedure.Retorno_DataSet.Tables[0].Rows.Count;
                    eArgs.Progresso_Atual = 0;
                    if (Processamento_Inicio != null) { Processamento_Inicio(this, eArgs); }
                    foreach (DataRow dtrLinha in objProcedure.Retorno_DataSet.Tables[0].Rows)
                    {
                        // Reset per row so a lookup miss cannot carry values over from the
                        // previous item.
                        sBuoi_Buyo_Fkey = String.Empty;
                        sBuoi_Pkey = String.Empty;
                        sFiin_Fkey = String.Empty;
                        Decimal dRecebido = 0;

                        //Pegar os valores necessários
                        CALTARIX.Stored_Procedure objProcedure2 = new CALTARIX.Stored_Procedure("sp_FENVETOR_Disponivel_Entrega_Processar_Pegar_PC");
                        objProcedure2.Adicionar_Parametro("@buoi_prod_fkey", SqlDbType.Char, dtrLinha["seli_prod_fkey"].ToString());
                        objProcedure2.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, dtrLinha["selo_docu_numb"].ToString().Trim());
                        myConexao.Carregar_Stored_Procedure(objProcedure2);
                        // Only the first returned row is used when the lookup matches several.
                        if (objProcedure2.Retorno_DataSet.Tables[0].Rows.Count > 0)
                        {
                            //Pedido
                            sBuoi_Buyo_Fkey = objProcedure2.Retorno_DataSet.Tables[0].Rows[0]["buoi_buyo_fkey"].ToString();
                            sBuoi_Pkey = objProcedure2.Retorno_DataSet.Tables[0].Rows[0]["buoi_pkey"].ToString();
                        }

                        // The received quantity and receipt key are looked up only when a purchase
                        // order item was found; otherwise both stay empty or zero.
                        if (sBuoi_Pkey.IsNullOrWhiteSpace() == false)
                        {
                            // Site "010" takes the delivered quantity from the loaded purchase
                            // order item and never sets a receipt key. Other sites query the
                            // receipt procedure instead.
                            if (dtrLinha["selo_site"].ToString() == "010")
                            {
                                Objetos.clsPedido_Compra_Item objPedido_Item = new Objetos.clsPedido_Compra_Item(mySessao, myConexao);
                                objPedido_Item.Pkey = sBuoi_Pkey;
                                // If the item fails to load, the quantity falls back to 0 while
                                // the order keys found above are still inserted.
                                if (objPedido_Item.Carregar() == true)
                                {
                                    sFiin_Fkey = String.Empty;
                                    dRecebido = objPedido_Item.Quantidade_Entregue;
                                }
                                else
                                {
                                    sFiin_Fkey = String.Empty;
                                    dRecebido = 0;
                                }
                            }
                            else
                            {
                                objProcedure2 = new CALTARIX.Stored_Procedure("sp_FENVETOR_Disponivel_Entrega_Processar_Pegar_Recebimento");
                                objProcedure2.Adicionar_Parametro("@fioi_buoi_fkey", SqlDbType.Char, sBuoi_Pkey);
                                myConexao.Carregar_Stored_Procedure(objProcedure2);
                                if (objProcedure2.Retorno_DataSet.Tables[0].Rows.Count > 0)
                                {
                                    sFiin_Fkey = objProcedure2.Retorno_DataSet.Tables[0].Rows[0]["fioi_fiin_fkey"].ToString();
                                    // Convert.ToDecimal throws on DBNull, which would end the
                                    // whole run through the catch block.
                                    dRecebido = Convert.ToDecimal(objProcedure2.Retorno_DataSet.Tables[0].Rows[0]["Recebido"]);
                                }
                                else
                                {
                                    sFiin_Fkey = String.Empty;
                                    dRecebido = 0;
                                }
                            }
                        }
                        else
                        {
                            sFiin_Fkey = String.Empty;
                            dRecebido = 0;
                        }

                        //Pegar saída
                        String sFiou_Pkey = String.Empty;
                        DateTime dFiou_Data = DateTime.MinValue;
                        objProcedure2 = new CALTARIX.Stored_Procedure("sp_clsDisponivel_Entrega_Processar_Pegar_Saida");
                        // Guid.Parse throws FormatException on a value that is not a GUID, which
                        // aborts the remaining rows.
                        objProcedure2.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(dtrLinha["seli_pkey"].ToString()));
                        myConexao.Carregar_Stored_Procedure(objProcedure2);
                        if (objProcedure2.Retorno_DataSet.Tables[0].Rows.Count > 0)
                        {
                            sFiou_Pkey = objProcedure2.Retorno_DataSet.Tables[0].Rows[0]["fiou_pkey"].ToString();
                            // Convert.ToDateTime throws on DBNull, so a matched outgoing row needs
                            // a date.
                            dFiou_Data = Convert.ToDateTime(objProcedure2.Retorno_DataSet.Tables[0].Rows[0]["fiou_date"]);
                        }
                        else
                        {
                            sFiou_Pkey = String.Empty;
                            dFiou_Data = DateTime.MinValue;
                        }

                        //Inserir na tabela
                        objProcedure2 = new CALTARIX.Stored_Procedure("sp_FENVETOR_Disponivel_Entrega_Inserir");
                        objProcedure2.Adicionar_Parametro("@prod_tipr_fkey", SqlDbType.Char, dtrLinha["prod_tipr_fkey"].ToString());
                        objProcedure2.Adicionar_Parametro("@rard_site", SqlDbType.Char, dtrLinha["selo_site"].ToString());
                        // The column is read here as Selo_Pkey and Seli_Pkey, while the lookups
                        // above read seli_pkey; DataRow column lookup ignores case when no exact
                        // match exists.
                        objProcedure2.Adicionar_Parametro("@rard_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(dtrLinha["Selo_Pkey"].ToString()));
                        objProcedure2.Adicionar_Parametro("@rard_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(dtrLinha["Seli_Pkey"].ToString()));
                        // Empty or whitespace keys are stored as SQL NULL rather than as empty
                        // strings. The same applies to the order header and receipt keys.
                        if (sBuoi_Pkey.IsNullOrWhiteSpace() == false) { objProcedure2.Adicionar_Parametro("@rard_buoi_fkey", SqlDbType.Char, sBuoi_Pkey); }
                        else { objProcedure2.Adicionar_Parametro("@rard_buoi_fkey", SqlDbType.Char, DBNull.Value); }
                        if (sBuoi_Buyo_Fkey.IsNullOrWhiteSpace() == false) { objProcedure2.Adicionar_Parametro("@rard_buyo_fkey", SqlDbType.Char, sBuoi_Buyo_Fkey); }
                        else { objProcedure2.Adicionar_Parametro("@rard_buyo_fkey", SqlDbType.Char, DBNull.Value); }
                        objProcedure2.Adicionar_Parametro("@rard_prod_fkey", SqlDbType.Char, dtrLinha["seli_prod_fkey"].ToString());
                        if (sFiin_Fkey.IsNullOrWhiteSpace() == false) { objProcedure2.Adicionar_Parametro("@rard_fiin_fkey", SqlDbType.Char, sFiin_Fkey); }
                        else { objProcedure2.Adicionar_Parametro("@rard_fiin_fkey", SqlDbType.Char, DBNull.Value); }
                        // Always sent, so rows without any receipt store 0 rather than NULL.
                        objProcedure2.Adicionar_Parametro("@rard_qtde_recebida", SqlDbType.Decimal, dRecebido);
                        // The delivery date is tied to finding an outgoing record. Without one,
                        // both the key and the date go as NULL instead of DateTime.MinValue.
                        if (sFiou_Pkey.IsNullOrWhiteSpace() == false)
                        {
                            objProcedure2.Adicionar_Parametro("@rard_fiou_fkey", SqlDbType.Char, sFiou_Pkey);
                            objProcedure2.Adicionar_Parametro("@rard_data_entrega", SqlDbType.DateTime, dFiou_Data);
                        }
                        else
                        {
                            objProcedure2.Adicionar_Parametro("@rard_fiou_fkey", SqlDbType.Char, DBNull.Value);
                            objProcedure2.Adicionar_Parametro("@rard_data_entrega", SqlDbType.DateTime, DBNull.Value);
                        }
                        objProcedure2.Adicionar_Parametro("@rard_sessa_id", SqlDbType.Int, Global.GlobalUtil.Sessao.Sessao_Atual.ID);
                        myConexao.Executar_Stored_Procedure(objProcedure2);
                        
                        //Chama evento
                        eArgs.Progresso_Atual++;
                        if (Processamento_Progresso_Atual != null) { Processamento_Progresso_Atual(this, eArgs); }
                    }
                }
                // Only reached when every row was processed without an exception.
                if (Processamento_Fim != null) { Processamento_Fim(this, new EventArgs()); }
                return null;
            }
            catch (Exception ex)
            {
                // Any failure in the deletion, the lookups or an insert ends up here. Rows written
                // before the failure are not removed.
                return ex;
            }
        }
    }

    /// <summary>
    /// Progress data shared by the start and progress events. Progresso_Atual counts rows inserted,
    /// from 0 up to Progresso_Maximo.
    /// </summary>
    public class Disponivel_Entrega_EventArgs : EventArgs
    {
        public Int32 Progresso_Maximo { get; set; }
        public Int32 Progresso_Atual { get; set; }
    }
}
