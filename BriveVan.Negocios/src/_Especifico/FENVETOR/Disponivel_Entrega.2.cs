/*
 * Rebuilds the current session's delivery-availability rows. It deletes the session's earlier
 * rows, loads the source rows for the given date, branch, seller and client filter, and then
 * handles each row in turn. For each row it looks up the purchase order item, the received
 * quantity and the outgoing invoice, and inserts one combined row tagged with the session ID.
 * Processar runs the whole flow on the inherited connection and reports progress through three
 * events. Errors are not thrown: the caught exception is returned, and a null return means
 * success.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Data;

namespace BriveVan.Negocios._Especifico.FENVETOR
{
    /// <summary>
    /// Classe de negócios para o Disponível Entrega específico da Fenvetor.
    /// </summary>
    /// <seealso cref="BriveVan.Objetos.ClasseBaseConexao" />
    /// <seealso cref="BriveVan.Negocios._Especifico.FENVETOR.Fechamento_Entrega" />
    public class Disponivel_Entrega : ClasseBaseConexao
    {
        /// <summary>
        /// Ocorre quando o método <see cref="Processar"/> é iniciado.
        /// </summary>
        public event EventHandler<Disponivel_Entrega_EventArgs> Processamento_Inicio;
        /// <summary>
        /// Ocorre no progresso atual do método <see cref="Processar"/>.
        /// </summary>
        public event EventHandler<Disponivel_Entrega_EventArgs> Processamento_Progresso_Atual;
        /// <summary>
        /// Ocorre quando o método <see cref="Processar"/> é finalizado.
        /// </summary>
        public event EventHandler<EventArgs> Processamento_Fim;

        #region Constructors

        /// <summary>
        /// Inicializa nova instância de Disponível Entrega.
        /// </summary>
        public Disponivel_Entrega(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Inicializa nova instância de Disponível Entrega, informando uma String de Conexão.
        /// </summary>
        public Disponivel_Entrega(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Inicializa nova instância de Disponível Entrega, informando uma Conexão.
        /// </summary>
        public Disponivel_Entrega(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        /// <summary>
        /// Processa as informações para o Disponível Entrega.
        /// </summary>
        public Exception Processar(DateTime dData_Inicial,
            DateTime dData_Final,
            clsFilial objFilial,
            clsVendedor objVendedor,
            String sCliente_SQL_In)
        {
            // Any exception from a procedure call, a Guid parse or a conversion is caught below
            // and returned, so callers must check the return value. Rows inserted before the
            // failure are not removed here.
            try
            {
                // A single variable is reused for every procedure call in turn, and each new
                // assignment replaces it, so each result must be read before the next call.
                Stored_Procedure objStored;

                #region [ sp_Disponivel_Entrega_Excluir ]

                // Deleting first keeps a rerun from duplicating rows, because the rows inserted
                // later carry the same session ID that is passed here.
                objStored = new Stored_Procedure("sp_FENVETOR_Disponivel_Entrega_Excluir");
                objStored.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID);
                myConexao.Executar_Stored_Procedure(objStored);

                #endregion

                #region [ sp_Disponivel_Entrega_Processar ]

                objStored = new Stored_Procedure("sp_FENVETOR_Disponivel_Entrega_Processar_V2");

                // DateTime.MinValue means no date filter. Both bounds are then sent as NULL, and
                // dData_Final is ignored even if it was set.
                if (dData_Inicial != DateTime.MinValue)
                {
                    objStored.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dData_Inicial);
                    objStored.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dData_Final);
                }
                else
                {
                    objStored.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, DBNull.Value);
                    objStored.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, DBNull.Value);
                }

                // A null branch or seller object sends NULL instead of an ID, which leaves that
                // filter to the procedure's own handling of NULL.
                if (!(objFilial is null))
                    objStored.Adicionar_Parametro("@Filial", System.Data.SqlDbType.Char, objFilial.ID);
                else
                    objStored.Adicionar_Parametro("@Filial", System.Data.SqlDbType.Char, DBNull.Value);

                if (!(objVendedor is null))
                    objStored.Adicionar_Parametro("@Vendedor", System.Data.SqlDbType.VarChar, objVendedor.ID);
                else
                    objStored.Adicionar_Parametro("@Vendedor", System.Data.SqlDbType.VarChar, DBNull.Value);

                // The client filter is sent exactly as given, including when it is null or empty.
                objStored.Adicionar_Parametro("@Cliente_SQL_IN", System.Data.SqlDbType.VarChar, sCliente_SQL_In);

                // Loads the candidate rows into Retorno_DataSet. Only the first table is read, and
                // it drives the loop below.
                myConexao.Carregar_Stored_Procedure(objStored);

                // One args instance is shared by the start and progress events and changed in
                // place, so handlers that keep a reference see later values.
                Disponivel_Entrega_EventArgs objEvent_Args = new Disponivel_Entrega_EventArgs();
                // With no rows, neither the start event nor the progress event fires, but
                // Processamento_Fim below still does.
                if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    // For example, 3 rows give Progresso_Maximo 3 and Progresso_Atual 0 at start,
                    // which then reaches 1, 2 and 3 as each insert finishes.
                    objEvent_Args.Progresso_Maximo = objStored.Retorno_DataSet.Tables[0].Rows.Count;
                    objEvent_Args.Progresso_Atual = 0;

                    Processamento_Inicio?.Invoke(this, objEvent_Args);

                    // foreach evaluates the rows collection once, so reassigning objStored inside
                    // the loop does not change which rows are visited.
                    foreach (DataRow item in objStored.Retorno_DataSet.Tables[0].Rows)
                    #region [ foreach ]
                    {
                        // These defaults remain when a lookup finds nothing, and the insert then
                        // sends them as NULL or zero.
                        String sPedido = String.Empty;
                        String sItem_Pedido = String.Empty;
                        String sNota = String.Empty;
                        Decimal dQuantidade_Recebimento = 0;

                        // Pegar o Pedido do item Entrada
                        #region [ sp_Disponivel_Entrega_Processar_Pegar_PC ]

                        objStored = new Stored_Procedure("sp_FENVETOR_Disponivel_Entrega_Processar_Pegar_PC");
                        // The lookup uses the row's product key and its trimmed document number.
                        // Only the first returned row is used, even if more come back.
                        objStored.Adicionar_Parametro("@buoi_prod_fkey", System.Data.SqlDbType.Char, item["seli_prod_fkey"].ToString());
                        objStored.Adicionar_Parametro("@selo_docu_numb", System.Data.SqlDbType.VarChar, item["selo_docu_numb"].ToString().Trim());
                        myConexao.Carregar_Stored_Procedure(objStored);

                        if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
                        {
                            sPedido = objStored.Retorno_DataSet.Tables[0].Rows[0]["buoi_buyo_fkey"].ToString();
                            sItem_Pedido = objStored.Retorno_DataSet.Tables[0].Rows[0]["buoi_pkey"].ToString();
                        }

                        #endregion

                        // Pegar a Entrada
                        #region [ sp_Disponivel_Entrega_Processar_Pegar_Recebimento ]

                        if (!sItem_Pedido.IsNullOrWhiteSpace())
                        {
                            // On this site code the delivered quantity comes from the purchase
                            // order item object. Other sites query the receipt procedure instead.
                            if (item["selo_site"].ToString() == "010")
                            {
                                clsPedido_Compra_Item objPedido_Compra_Item = new clsPedido_Compra_Item(mySessao, myConexao);
                                objPedido_Compra_Item.Pkey = sItem_Pedido;
                                // If the item fails to load, the quantity falls back to 0.
                                if (objPedido_Compra_Item.Carregar())
                                {
                                    sNota = string.Empty;
                                    // The invoice stays empty on this branch, so the insert sends
                                    // NULL for the incoming invoice.
                                    dQuantidade_Recebimento = objPedido_Compra_Item.Quantidade_Entregue;
                                }
                                else
                                {
                                    sNota = string.Empty;
                                    dQuantidade_Recebimento = 0;
                                }
                            }
                            else
                            {
                                // Only the first row's invoice key and "Recebido" value are used.
                                objStored = new Stored_Procedure("sp_FENVETOR_Disponivel_Entrega_Processar_Pegar_Recebimento");
                                objStored.Adicionar_Parametro("@fioi_buoi_fkey", System.Data.SqlDbType.Char, sItem_Pedido);
                                myConexao.Carregar_Stored_Procedure(objStored);

                                if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
                                {
                                    sNota = objStored.Retorno_DataSet.Tables[0].Rows[0]["fioi_fiin_fkey"].ToString();
                                    dQuantidade_Recebimento = Convert.ToDecimal(objStored.Retorno_DataSet.Tables[0].Rows[0]["Recebido"]);
                                }
                                else
                                {
                                    sNota = string.Empty;
                                    dQuantidade_Recebimento = 0;
                                }
                            }
                        }
                        else
                        {
                            // Without a purchase order item no receipt lookup is made, so both
                            // values stay empty or zero.
                            sNota = string.Empty;
                            dQuantidade_Recebimento = 0;
                        }

                        #endregion

                        // Pegar a Saída
                        #region [ sp_Disponivel_Entrega_Processar_Pegar_Saida ]

                        String sNota_Saida = String.Empty;
                        // MinValue marks that no outgoing invoice was found. It is never sent,
                        // because the delivery date is passed only together with an invoice key.
                        DateTime dEntrega = DateTime.MinValue;

                        objStored = new Stored_Procedure("sp_clsDisponivel_Entrega_Processar_Pegar_Saida");
                        // The row key must parse as a Guid. A malformed value throws
                        // FormatException, and the catch below then ends the whole run.
                        objStored.Adicionar_Parametro("@seli_pkey", System.Data.SqlDbType.UniqueIdentifier, new Guid(item["seli_pkey"].ToString()));
                        myConexao.Carregar_Stored_Procedure(objStored);

                        if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
                        {
                            sNota_Saida = objStored.Retorno_DataSet.Tables[0].Rows[0]["fiou_pkey"].ToString();
                            dEntrega = Convert.ToDateTime(objStored.Retorno_DataSet.Tables[0].Rows[0]["fiou_date"]);
                        }
                        else
                        {
                            sNota_Saida = string.Empty;
                            dEntrega = DateTime.MinValue;
                        }

                        #endregion

                        // Inserir
                        #region [ sp_Disponivel_Entrega_Inserir ]

                        objStored = new Stored_Procedure("sp_FENVETOR_Disponivel_Entrega_Inserir");
                        // The site sent here comes from the same column that chose the quantity
                        // branch above.
                        objStored.Adicionar_Parametro("@prod_tipr_fkey", System.Data.SqlDbType.Char, item["prod_tipr_fkey"].ToString());
                        objStored.Adicionar_Parametro("@rard_site", System.Data.SqlDbType.Char, item["selo_site"].ToString());
                        objStored.Adicionar_Parametro("@rard_selo_fkey", System.Data.SqlDbType.UniqueIdentifier, new Guid(item["Selo_Pkey"].ToString()));
                        objStored.Adicionar_Parametro("@rard_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, new Guid(item["Seli_Pkey"].ToString()));
                        // Empty or whitespace-only keys are sent as NULL rather than as blank
                        // text.
                        if (!sItem_Pedido.IsNullOrWhiteSpace())
                            objStored.Adicionar_Parametro("@rard_buoi_fkey", System.Data.SqlDbType.Char, sItem_Pedido);
                        else
                            objStored.Adicionar_Parametro("@rard_buoi_fkey", System.Data.SqlDbType.Char, DBNull.Value);

                        if (!sPedido.IsNullOrWhiteSpace())
                            objStored.Adicionar_Parametro("@rard_buyo_fkey", System.Data.SqlDbType.Char, sPedido);
                        else
                            objStored.Adicionar_Parametro("@rard_buyo_fkey", System.Data.SqlDbType.Char, DBNull.Value);

                        objStored.Adicionar_Parametro("@rard_prod_fkey", System.Data.SqlDbType.Char, item["seli_prod_fkey"].ToString());

                        if (!sNota.IsNullOrWhiteSpace())
                            objStored.Adicionar_Parametro("@rard_fiin_fkey", System.Data.SqlDbType.Char, sNota);
                        else
                            objStored.Adicionar_Parametro("@rard_fiin_fkey", System.Data.SqlDbType.Char, DBNull.Value);

                        // The quantity is always sent, as zero when no receipt was found.
                        objStored.Adicionar_Parametro("@rard_qtde_recebida", System.Data.SqlDbType.Decimal, dQuantidade_Recebimento);

                        // The outgoing invoice and its date are paired: either both are set or
                        // both are NULL.
                        if (!sNota_Saida.IsNullOrWhiteSpace())
                        {
                            objStored.Adicionar_Parametro("@rard_fiou_fkey", System.Data.SqlDbType.Char, sNota_Saida);
                            objStored.Adicionar_Parametro("@rard_data_entrega", System.Data.SqlDbType.DateTime, dEntrega);
                        }
                        else
                        {
                            objStored.Adicionar_Parametro("@rard_fiou_fkey", System.Data.SqlDbType.Char, DBNull.Value);
                            objStored.Adicionar_Parametro("@rard_data_entrega", System.Data.SqlDbType.DateTime, DBNull.Value);
                        }

                        // This is the same session ID used by the initial delete, which lets the
                        // next run clear these rows.
                        objStored.Adicionar_Parametro("@rard_sessa_id", System.Data.SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID);

                        myConexao.Executar_Stored_Procedure(objStored);

                        #endregion

                        // The counter goes up only after the insert, so progress counts finished
                        // rows.
                        objEvent_Args.Progresso_Atual++;
                        Processamento_Progresso_Atual?.Invoke(this, objEvent_Args);
                    }
                    #endregion
                }

                #endregion

                // Raised only when the run succeeds. On an exception the catch returns first, so
                // this event is skipped.
                Processamento_Fim?.Invoke(this, EventArgs.Empty);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
    }
}
