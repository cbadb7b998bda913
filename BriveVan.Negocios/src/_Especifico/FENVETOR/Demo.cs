/*
 * Calls two stored procedures that prepare demonstration data for the current session, and turns
 * lists of returned demonstration items into outbound fiscal documents with their stock movements.
 * Gerar_Retornos groups the items by recipient key plus warehouse key and passes each group to
 * _Gerar_Retornos. _Gerar_Retornos opens its own connection and transaction. In order, it inserts
 * a header row, an extension row and one item row per element with a stock movement, then writes a
 * second set of stock and kardex movements against a fixed warehouse for every inserted item,
 * commits, and hands the new document key to LegacyRunner. Each public method reports failure by
 * returning the caught Exception rather than throwing, and null means success. The two Processar
 * methods use the inherited mySessao and myConexao, while the static generation path reads
 * connection, session and user from GlobalUtil instead.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using CALTARIX;
using CALTARIX.Funcoes;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;

#endregion

namespace BriveVan.Negocios._Especifico.FENVETOR
{
    /// <summary>
    /// Inherits its session and connection from ClasseBaseConexao through the three constructors
    /// below. Only the instance methods Processar and Processar_Finalizadas touch those inherited
    /// members; the static methods build their own connection.
    /// </summary>
    public class Demo : ClasseBaseConexao
    {
        #region " Construtores "
        public Demo(clsSessao objSessao) : base(objSessao)
        {
        }
        public Demo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public Demo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region " Processar "
        /// <summary>
        /// Sends the session ID and the filters to the procedure on the inherited connection and
        /// reads nothing back. The return value is null on success or the exception raised while
        /// building or running the call, so callers must test the result instead of catching.
        /// </summary>
        public Exception Processar(DateTime dData_Inicial, DateTime dData_Final, 
            clsFilial objFilial, clsVendedor objVendedor,
            string sCliente_SQL_In, string sFornecedor_SQL_In)
        {
            try
            {
                Stored_Procedure objProcedimento = new Stored_Procedure("sp_uscManutencao_Demonstracoes_Sintetico_Processar_V2");
                objProcedimento.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);

                // DateTime.MinValue in dData_Inicial means no date filter, and both dates then go
                // as DBNull. For example, MinValue with any dData_Final still sends two NULLs, so
                // dData_Final only counts when a real start date is given.
                if (dData_Inicial != DateTime.MinValue)
                {
                    objProcedimento.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial);
                    objProcedimento.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final);
                }
                else
                {
                    objProcedimento.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                    objProcedimento.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
                }
                // A null branch or seller object becomes DBNull for its parameter instead of
                // dereferencing ID.
                if (objFilial != null)
                    objProcedimento.Adicionar_Parametro("@Filial", SqlDbType.Char, objFilial.ID);
                else
                    objProcedimento.Adicionar_Parametro("@Filial", SqlDbType.Char, DBNull.Value);

                if (objVendedor != null)
                    objProcedimento.Adicionar_Parametro("@Vendedor", SqlDbType.VarChar, objVendedor.ID);
                else
                    objProcedimento.Adicionar_Parametro("@Vendedor", SqlDbType.VarChar, DBNull.Value);

                // Both SQL_In strings are passed through unchanged, with no null substitution,
                // unlike the branch and seller parameters above.
                objProcedimento.Adicionar_Parametro("@Cliente_SQL_IN", SqlDbType.VarChar, sCliente_SQL_In);
                objProcedimento.Adicionar_Parametro("@Fornecedor_SQL_IN", SqlDbType.VarChar, sFornecedor_SQL_In);
                // Runs the procedure on the connection owned by the base class; no result set is
                // used here.
                myConexao.Carregar_Stored_Procedure(objProcedimento);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        #endregion
        #region " Processar Finalizadas "
        /// <summary>
        /// Follows the same steps as Processar but calls the procedure for finalized demonstrations
        /// and takes no supplier filter. Null is returned on success, otherwise the caught
        /// exception.
        /// </summary>
        public Exception Processar_Finalizadas(DateTime dData_Inicial, DateTime dData_Final,
            clsFilial objFilial, clsVendedor objVendedor,
            string sCliente_SQL_In)
        {
            try
            {
                Stored_Procedure objProcedimento = new Stored_Procedure("sp_uscManutencao_Demonstracoes_Finalizadas_Processar");
                objProcedimento.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);

                // Uses the same rule as Processar: a MinValue start date sends NULL for both dates
                // and ignores dData_Final.
                if (dData_Inicial != DateTime.MinValue)
                {
                    objProcedimento.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial);
                    objProcedimento.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final);
                }
                else
                {
                    objProcedimento.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                    objProcedimento.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
                }
                if (objFilial != null)
                    objProcedimento.Adicionar_Parametro("@Filial", SqlDbType.Char, objFilial.ID);
                else
                    objProcedimento.Adicionar_Parametro("@Filial", SqlDbType.Char, DBNull.Value);

                if (objVendedor != null)
                    objProcedimento.Adicionar_Parametro("@Vendedor", SqlDbType.VarChar, objVendedor.ID);
                else
                    objProcedimento.Adicionar_Parametro("@Vendedor", SqlDbType.VarChar, DBNull.Value);

                objProcedimento.Adicionar_Parametro("@Cliente_SQL_IN", SqlDbType.VarChar, sCliente_SQL_In);
                myConexao.Carregar_Stored_Procedure(objProcedimento);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        #endregion
        #region " Gerar_Retornos "
        /// <summary>
        /// Holds one group of items that _Gerar_Retornos turns into a single fiscal document.
        /// </summary>
        public class RetornoDemo
        {
            /// <summary>
            /// Items are kept in the order they were added from the sorted list. The first item
            /// supplies the recipient, seller and movement type for the whole document.
            /// </summary>
            public List<RetornoDemoItens> Itens = new List<RetornoDemoItens>();
        }

        /// <summary>
        /// Describes one returned line. Cust_Pkey or Dist_Pkey picks the recipient, Almx_Pkey the
        /// warehouse and Prod_Pkey the product, and Fiot_Pkey is written back as the link to the
        /// originating item.
        /// </summary>
        public class RetornoDemoItens
        {
            public string Fiot_ID { get; set; }
            public string Fiot_Pkey { get; set; }
            public string Prod_Pkey { get; set; }
            public string Sell_Pkey { get; set; }
            public string Almx_Pkey { get; set; }
            public string Cust_Pkey { get; set; }
            public string Dist_Pkey { get; set; }
            public string Nota { get; set; }
            public string Codigo { get; set; }
            public string Descricao { get; set; }

            /// <summary>
            /// Quantidade_Retornada times Unitario feeds the document totals, and the quantity also
            /// drives both stock movements for the item.
            /// </summary>
            public decimal Quantidade_Retornada { get; set; }
            public decimal Unitario { get; set; }
            public string Almoxarifado { get; set; }
            public string Vendedor { get; set; }
            public string Entidade { get; set; }
            public string Destinatario { get; set; }

            /// <summary>
            /// Only the first item's Moty_Pkey is loaded. That movement type is used for the header
            /// and for every item's first stock movement in the group.
            /// </summary>
            public string Moty_Pkey { get; set; }
        }

        /// <summary>
        /// Groups the items so that each recipient and warehouse pair produces one document. For
        /// example, items A and B with customer C1 and warehouse W1 plus item C with distributor D1
        /// and warehouse W1 give groups "C1W1" holding A and B and "D1W1" holding C. An item with
        /// no warehouse, or with neither key, is skipped without any message. A null list throws
        /// from OrderBy, since this method has no try block.
        /// </summary>
        public static Exception Gerar_Retornos(List<RetornoDemoItens> itens)
        {
            // Sorting by Destinatario and then Almoxarifado sets the order in which items join
            // their group, and therefore their sequence numbers inside each document.
            var itensOrdenados = itens.OrderBy(order => order.Destinatario).ThenBy(order => order.Almoxarifado).ToList();
            Dictionary<string, RetornoDemo> retornos = new Dictionary<string, RetornoDemo>();

            foreach (RetornoDemoItens item in itensOrdenados)
            {
                // The customer key takes precedence, so an item carrying both keys is grouped
                // under its customer.
                if (item.Cust_Pkey != null && item.Almx_Pkey != null)
                {
                    // The dictionary key is the two strings joined directly. The first item with a
                    // new key creates the group and later items with the same key are appended to
                    // it.
                    if (!retornos.ContainsKey(item.Cust_Pkey + item.Almx_Pkey))
                    {
                        RetornoDemo retorno = new RetornoDemo();
                        retorno.Itens.Add(item);

                        retornos.Add(item.Cust_Pkey + item.Almx_Pkey, retorno);
                    }
                    else
                    {
                        retornos[item.Cust_Pkey + item.Almx_Pkey].Itens.Add(item);
                    }
                }

                else if (item.Dist_Pkey != null && item.Almx_Pkey != null)
                {
                    if (!retornos.ContainsKey(item.Dist_Pkey + item.Almx_Pkey))
                    {
                        RetornoDemo retorno = new RetornoDemo();
                        retorno.Itens.Add(item);

                        retornos.Add(item.Dist_Pkey + item.Almx_Pkey, retorno);
                    }
                    else
                    {
                        retornos[item.Dist_Pkey + item.Almx_Pkey].Itens.Add(item);
                    }
                }
            }

            // Documents are generated one group at a time, and processing stops at the first
            // non-null result. Because every group commits in its own transaction, groups already
            // processed stay saved when a later one fails.
            Exception exRetorno = null;
            foreach (KeyValuePair<string, RetornoDemo> parRetorno in retornos)
            {
                exRetorno = _Gerar_Retornos(parRetorno.Value);
                if (exRetorno != null)
                {
                    break;
                }
            }

            // Returns null when every group succeeds, and also when the list is empty or no item
            // qualified for a group.
            if (exRetorno != null)
                return exRetorno;

            return null;
        }

        /// <summary>
        /// Builds and saves one document for the group and returns the value from LegacyRunner
        /// after the commit, or the caught exception. Itens[0] is read before the try block, so an
        /// empty group would throw rather than return. Groups from Gerar_Retornos always hold at
        /// least one item.
        /// </summary>
        private static Exception _Gerar_Retornos(RetornoDemo retorno)
        {
            StringBuilder sql = new StringBuilder();

            // The first item decides whether the recipient comes from Customer or Distributor.
            // Grouping guarantees that every item in the group shares that key.
            if (retorno.Itens[0].Cust_Pkey != null)
            {
                sql.Append("SELECT");
                sql.Append("    cust_desc, cust_docu_01, cust_docu_02, cust_docu_03, cust_suframa,");
                sql.Append("    cust_deli_adrr, cust_deli_numb, cust_deli_comp, cust_deli_zip, cust_deli_neib, ");
                sql.Append("    cust_deli_city, cust_deli_coun, cust_deli_stat,");
                sql.Append("    cust_bill_adrr, cust_bill_numb, cust_bill_comp, cust_bill_zip, cust_bill_neib,");
                sql.Append("    cust_bill_city, cust_bill_coun, cust_bill_stat ");
                sql.Append("FROM Customer ");
                // Single quotes inside the key are doubled so the value stays inside the SQL
                // literal.
                sql.Append("WHERE cust_pkey = '" + retorno.Itens[0].Cust_Pkey.Replace("'", "''") + "'");
            }
            else
            {
                sql.Append("SELECT");
                sql.Append("    dist_desc, dist_docu_01, dist_docu_02, dist_docu_03, dist_suframa, ");
                sql.Append("    dist_adrr, dist_numb, dist_comp, dist_zip, dist_neib, ");
                sql.Append("    dist_city, dist_coun, dist_stat ");
                sql.Append("FROM Distributor ");
                // Dist_Pkey is never null for groups built by Gerar_Retornos. If it were, the
                // null-conditional operator would leave the literal empty and the lookup would
                // find no row.
                sql.Append("WHERE dist_pkey = '" + retorno.Itens[0].Dist_Pkey?.Replace("'", "''") + "'");
            }

            // Declared outside the try block so that catch can roll back and finally can close
            // whatever was opened.
            ConexaoSqlClient objConexao = null;

            try
            {
                // A fresh connection is built from the logon connection string because this static
                // method has no access to the inherited myConexao.
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // Rows[0] throws when the recipient row is missing. This read happens before
                // Transacao_Begin, so that failure only closes the connection.
                DataRow rowEnt = objConexao.Carregar_DataSet(sql.ToString()).Tables[0].Rows[0];

                // Every insert and stock movement from here until the commit belongs to this one
                // transaction.
                objConexao.Transacao_Begin();

                #region Cabeçalho

                // The document value is the sum of quantity times unit price. For example, 2 ×
                // 10.50 plus 3 × 4.00 gives 33.00, which is written to both fiou_prod_valu and
                // fiou_valu.
                decimal prodValu = 0;

                foreach (RetornoDemoItens objItem in retorno.Itens)
                {
                    prodValu += objItem.Quantidade_Retornada * objItem.Unitario;
                }

                // The site and series are fixed, and the year comes from the local clock rather
                // than the server date used for the stock movements.
                var fiouSite = "003";
                var fiouSeri = "2";
                var fiouYear = DateTime.Now.ToString("yyyy");

                // The prefix is "01" + "003" + a four-digit year + "2", which gives 10 characters
                // that all keys for this site, year and series share.
                var remPkey = "01" + fiouSite + fiouYear + fiouSeri;

                // The next number is read from the last 8 characters of the highest existing key
                // with this prefix, plus one. For example, a highest key ending in 00000041 yields
                // 42, which is passed with width 8 to Texto.Preencher_Zeros and appended to the
                // prefix.
                var seqn = Texto.Preencher_Zeros((objConexao.Pegar_Campo("SELECT CAST(RIGHT(MAX(fiou_pkey), 8) AS INT)+1 FROM fiscal_document_out WHERE fiou_pkey LIKE '" + remPkey + "%'", null)).ToString(), 8);
                var fiouPkey = remPkey + seqn;

                // The movement type is taken from the first item and loaded on this connection,
                // inside the transaction.
                clsTipo_Movimento moty = new clsTipo_Movimento(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = retorno.Itens[0].Moty_Pkey };

                moty.Carregar();

                SQLEdit objEdit = new SQLEdit();

                // The header row is built first because the extension and item rows below all
                // carry fiouPkey.
                objEdit.AddNew("Fiscal_Document_Out", SQLEdit.eType.Insert);
                objEdit.Fd("fiou_pkey", fiouPkey);
                objEdit.Fd("fiou_ente", "01");
                objEdit.Fd("fiou_site", fiouSite);
                objEdit.Fd("fiou_year", fiouYear);
                objEdit.Fd("fiou_seri", fiouSeri);
                objEdit.Fd("fiou_sequ", seqn);
                objEdit.Fd("fiou_docu_numb", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                objEdit.Fd("fiou_empl_fkey", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                objEdit.Fd("fiou_sell_fkey", retorno.Itens[0].Sell_Pkey);
                objEdit.Fd("fiou_sell_fkey_efet", retorno.Itens[0].Sell_Pkey);
                // For a customer, the delivery and billing fields come from the customer's
                // separate delivery and billing columns.
                if (retorno.Itens[0].Cust_Pkey != null)
                {
                    objEdit.Fd("fiou_cust_fkey", retorno.Itens[0].Cust_Pkey);
                    objEdit.Fd("fiou_dist_fkey", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                    objEdit.Fd("fiou_cust_desc", rowEnt["cust_desc"].ToString());
                    objEdit.Fd("fiou_cust_docu_01", rowEnt["cust_docu_01"].ToString());
                    objEdit.Fd("fiou_cust_docu_02", rowEnt["cust_docu_02"].ToString());
                    objEdit.Fd("fiou_cust_docu_03", rowEnt["cust_docu_03"].ToString());
                    objEdit.Fd("fiou_cust_suframa", rowEnt["cust_suframa"].ToString());
                    objEdit.Fd("fiou_cust_phon", string.Empty);
                    objEdit.Fd("fiou_deli_adrr", rowEnt["cust_deli_adrr"].ToString());
                    objEdit.Fd("fiou_deli_numb", rowEnt["cust_deli_numb"].ToString());
                    objEdit.Fd("fiou_deli_comp", rowEnt["cust_deli_comp"].ToString());
                    objEdit.Fd("fiou_deli_zip", rowEnt["cust_deli_zip"].ToString());
                    objEdit.Fd("fiou_deli_neib", rowEnt["cust_deli_neib"].ToString());
                    objEdit.Fd("fiou_deli_city", rowEnt["cust_deli_city"].ToString());
                    objEdit.Fd("fiou_deli_coun", rowEnt["cust_deli_coun"].ToString());
                    objEdit.Fd("fiou_deli_stat", rowEnt["cust_deli_stat"].ToString());
                    objEdit.Fd("fiou_bill_adrr", rowEnt["cust_bill_adrr"].ToString());
                    objEdit.Fd("fiou_bill_numb", rowEnt["cust_bill_numb"].ToString());
                    objEdit.Fd("fiou_bill_comp", rowEnt["cust_bill_comp"].ToString());
                    objEdit.Fd("fiou_bill_zip", rowEnt["cust_bill_zip"].ToString());
                    objEdit.Fd("fiou_bill_neib", rowEnt["cust_bill_neib"].ToString());
                    objEdit.Fd("fiou_bill_city", rowEnt["cust_bill_city"].ToString());
                    objEdit.Fd("fiou_bill_coun", rowEnt["cust_bill_coun"].ToString());
                    objEdit.Fd("fiou_bill_stat", rowEnt["cust_bill_stat"].ToString());
                }
                else
                {
                    // For a distributor, the customer key gets the fixed value shown and the
                    // distributor's single address fills both the delivery and billing fields.
                    objEdit.Fd("fiou_cust_fkey", "01000000");
                    objEdit.Fd("fiou_dist_fkey", retorno.Itens[0].Dist_Pkey);
                    objEdit.Fd("fiou_cust_desc", rowEnt["dist_desc"].ToString());
                    objEdit.Fd("fiou_cust_docu_01", rowEnt["dist_docu_01"].ToString());
                    objEdit.Fd("fiou_cust_docu_02", rowEnt["dist_docu_02"].ToString());
                    objEdit.Fd("fiou_cust_docu_03", rowEnt["dist_docu_03"].ToString());
                    objEdit.Fd("fiou_cust_suframa", rowEnt["dist_suframa"].ToString());
                    objEdit.Fd("fiou_cust_phon", string.Empty);
                    objEdit.Fd("fiou_deli_adrr", rowEnt["dist_adrr"].ToString());
                    objEdit.Fd("fiou_deli_numb", rowEnt["dist_numb"].ToString());
                    objEdit.Fd("fiou_deli_comp", rowEnt["dist_comp"].ToString());
                    objEdit.Fd("fiou_deli_zip", rowEnt["dist_zip"].ToString());
                    objEdit.Fd("fiou_deli_neib", rowEnt["dist_neib"].ToString());
                    objEdit.Fd("fiou_deli_city", rowEnt["dist_city"].ToString());
                    objEdit.Fd("fiou_deli_coun", rowEnt["dist_coun"].ToString());
                    objEdit.Fd("fiou_deli_stat", rowEnt["dist_stat"].ToString());
                    objEdit.Fd("fiou_bill_adrr", rowEnt["dist_adrr"].ToString());
                    objEdit.Fd("fiou_bill_numb", rowEnt["dist_numb"].ToString());
                    objEdit.Fd("fiou_bill_comp", rowEnt["dist_comp"].ToString());
                    objEdit.Fd("fiou_bill_zip", rowEnt["dist_zip"].ToString());
                    objEdit.Fd("fiou_bill_neib", rowEnt["dist_neib"].ToString());
                    objEdit.Fd("fiou_bill_city", rowEnt["dist_city"].ToString());
                    objEdit.Fd("fiou_bill_coun", rowEnt["dist_coun"].ToString());
                    objEdit.Fd("fiou_bill_stat", rowEnt["dist_stat"].ToString());
                }
                objEdit.Fd("fiou_clas_fkey", "1.913");
                objEdit.Fd("fiou_moty_fkey", moty.Pkey);
                objEdit.Fd("fiou_date", "GETDATE()", SQLEdit.eSQLEdit_DataType.ADOType);
                objEdit.Fd("fiou_out__date", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                objEdit.Fd("fiou_prin_date", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                objEdit.Fd("fiou_stat", "2");
                objEdit.Fd("fiou_tax1_basi", "0", SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_tax3_basi", "0", SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_tax1_basi_valo", "0", SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_tax4_basi", "0", SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_base_icms_subst_trib", "0", SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_tax1_valu", "0", SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_tax2_valu", "0", SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_ipi_valor_bc", "0", SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_tax3_valu", "0", SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_tax4_valu", "0", SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_valor_icms_subst_trib", "0", SQLEdit.eSQLEdit_DataType.ADONumeric);
                // The computed total is written here and again as fiou_valu, while the tax,
                // freight and discount values stay at zero.
                objEdit.Fd("fiou_prod_valu", prodValu, SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_serv_valu", "0", SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_valu", prodValu, SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_tax2_basi", "100", SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_insu_valu", "0", SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_tran_valu", "0", SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_disc_valu", "0", SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_desp_acce", "0", SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_memo", string.Empty);
                objEdit.Fd("fiou_memo2", string.Empty);
                objEdit.Fd("fiou_memo_interno", string.Empty);
                objEdit.Fd("fiou_jo11", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                objEdit.Fd("fiou_jo12", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                objEdit.Fd("fiou_jo21", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                objEdit.Fd("fiou_jo22", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                objEdit.Fd("fiou_jo31", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                objEdit.Fd("fiou_jo32", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                objEdit.Fd("fiou_jo41", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                objEdit.Fd("fiou_expo_Date", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                objEdit.Fd("fiou_clas_desc", "RETORNO DE MERCADORIA OU BEM REMETIDO PARA DEMONSTRAÇÃO");
                objEdit.Fd("fiou_carr_paid", "E");
                objEdit.Fd("fiou_carr_placa", string.Empty);
                objEdit.Fd("fiou_carr_qty", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_carr_espe", string.Empty);
                objEdit.Fd("fiou_carr_marc", string.Empty);
                objEdit.Fd("fiou_carr_nume", string.Empty);
                objEdit.Fd("fiou_carr_peso_brut", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_carr_peso_liqu", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                // The creating user comes from the global logon, not from the session passed to
                // any constructor.
                objEdit.Fd("fiou_cuse_fkey", GlobalUtil.Logon.Usuario_Logado.ID);
                objEdit.Fd("fiou_tall_fkey", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                objEdit.Fd("fiou_tall_memo", string.Empty);
                objEdit.Fd("fiou_nsu", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                objEdit.Fd("fiou_nsu_date", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                objEdit.Fd("fiou_pis_valor", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_pis_valor_bc", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_cofins_valor", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_cofins_valor_bc", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_city_ibge_code", string.Empty);
                objEdit.Fd("fiou_cobranca_city_ibge_code", string.Empty);
                objEdit.Fd("fiou_entrega_city_ibge_code", string.Empty);
                objEdit.Fd("fiou_coun_bacen_code", string.Empty);
                objEdit.Fd("fiou_nfe_tipo_emissao", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                objEdit.Fd("fiou_nfe_ambiente", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                objEdit.Fd("fiou_iss_valor_retido_fonte", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_pis_valor_retido_fonte", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_cofins_valor_retido_fonte", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_csll_valor_retido_fonte", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiou_nfe_finalidade", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);

                objEdit.CreateSQL();
                // Running the header insert at this point makes sure the row exists before the
                // extension and item rows that reference it.
                objConexao.Executar_Sql(objEdit.SQL);

                // Each statement uses a new SQLEdit, so no field values carry over from the
                // previous insert.
                objEdit = new SQLEdit();
                objEdit.AddNew("Fiscal_Document_Out_Ex", SQLEdit.eType.Insert);
                objEdit.Fd("fiex_fiou_fkey", fiouPkey);
                objEdit.Fd("fiex_regi_date", "GETDATE()", SQLEdit.eSQLEdit_DataType.ADOType);
                objEdit.Fd("fiex_upda_cuse_fkey", GlobalUtil.Logon.Usuario_Logado.ID);
                objEdit.Fd("fiex_upda_date", "GETDATE()", SQLEdit.eSQLEdit_DataType.ADOType);
                objEdit.Fd("fiex_cust_retira", false, SQLEdit.eSQLEdit_DataType.ADOBoolean);
                objEdit.Fd("fiex_nfe_indFinal", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                objEdit.Fd("fiex_ie_st", string.Empty);

                objEdit.CreateSQL();
                objConexao.Executar_Sql(objEdit.SQL);

                #endregion

                #region Produtos

                // Item sequence numbers restart at 1 for each document and follow the order of
                // Itens.
                var seqItem = 1;

                foreach (RetornoDemoItens objItem in retorno.Itens)
                {
                    // The warehouse is loaded from each item's own key, although grouping makes
                    // this key the same for every item in the group.
                    clsAlmoxarifado almx = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    almx.Pkey = objItem.Almx_Pkey;
                    almx.Carregar();

                    // Only Pkey is set on prod. The product columns for the item row come from the
                    // direct Product query below.
                    clsProduto prod = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    prod.Pkey = objItem.Prod_Pkey;

                    sql = new StringBuilder();
                    sql.Append("SELECT");
                    sql.Append("    prod_unit, prod_fact_fkey, prod_trib_situ_a, prod_trib_situ,");
                    sql.Append("    prod_buy__pric, prod_desc_tecn ");
                    sql.Append("FROM Product ");
                    sql.Append("WHERE prod_pkey = '" + objItem.Prod_Pkey?.Replace("'", "''") + "'");
                    // Rows[0] throws when the product does not exist, and that failure rolls back
                    // the whole document.
                    DataRow rowProd = objConexao.Carregar_DataSet(sql.ToString()).Tables[0].Rows[0];

                    sql = new StringBuilder();
                    // The new item key comes from the highest key that starts with "##", with its
                    // first two characters removed. ISNULL returns 0 when no such key exists, so
                    // the first key is built from 1. The query runs on the transaction's
                    // connection for each item, so it sees the rows already inserted for this
                    // document, and a stored "##…0107" leads to 108.
                    sql.Append("SELECT ISNULL(SUBSTRING(MAX(fiot_pkey), 3, 100), 0) AS Ultimo ");
                    sql.Append("FROM Fiscal_Document_Out_Item ");
                    sql.Append("WHERE LEFT(fiot_pkey, 2) = '##'");
                    var lastNum = (objConexao.Pegar_Campo(sql.ToString(), null)).ToString();
                    string fiotPkey = "##" + Texto.Preencher_Zeros((Convert.ToDecimal(lastNum) + 1).ToString(), 32);

                    objEdit = new SQLEdit();
                    objEdit.AddNew("Fiscal_Document_Out_Item", SQLEdit.eType.Insert);
                    objEdit.Fd("fiot_pkey", fiotPkey);
                    objEdit.Fd("fiot_fiou_fkey", fiouPkey);
                    objEdit.Fd("fiot_prod_fkey", objItem.Prod_Pkey);
                    objEdit.Fd("fiot_qty", objItem.Quantidade_Retornada, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_unit_pric", objItem.Unitario, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_disc_perc", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_sell_fkey", objItem.Sell_Pkey);
                    objEdit.Fd("fiot_sell_fkey_efet", objItem.Sell_Pkey);
                    objEdit.Fd("fiot_tax1_rate", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_tax1_redu", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_tax2_rate", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_ipi_valor", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_ipi_valor_bc", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_tax2_redu", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_tax3_rate", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_iss_valor", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_tax3_redu", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_tax4_rate", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_tax4_redu", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    // The sequence value is passed with width 4, so the first item gives 1 before
                    // padding.
                    objEdit.Fd("fiot_sequ", Texto.Preencher_Zeros(seqItem.ToString(), 4));
                    objEdit.Fd("fiot_prod_desc", objItem.Descricao);
                    objEdit.Fd("fiot_prod_desc_mascara", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                    objEdit.Fd("fiot_prod_alia", objItem.Descricao);
                    objEdit.Fd("fiot_prod_unit", rowProd["prod_unit"].ToString());
                    objEdit.Fd("fiot_prod_bar__code", objItem.Codigo);
                    objEdit.Fd("fiot_prod_fact_fkey", rowProd["prod_fact_fkey"].ToString());
                    objEdit.Fd("fiot_prod_trib_situ_a", rowProd["prod_trib_situ_a"].ToString());
                    objEdit.Fd("fiot_prod_trib_situ", rowProd["prod_trib_situ"].ToString());
                    objEdit.Fd("fiot_cson_fkey", "102");
                    objEdit.Fd("fiot_cest", string.Empty);
                    objEdit.Fd("fiot_buac_qty", "0", SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_buac_fkey", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                    objEdit.Fd("fiot_prod_buy__pric", rowProd["prod_buy__pric"].ToString(), SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_custo_medio", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_prod_desc_tecn", rowProd["prod_desc_tecn"].ToString());
                    objEdit.Fd("fiot_perc_iva", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_clas_fkey", "1.913");
                    objEdit.Fd("fiot_icms_valor_base", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_icms_valor", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_icms_valor_base_subst_trib", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_icms_valor_subst_trib", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_pis_valor_bc", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_pis_aliq", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_pis_valor", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_cofins_valor_bc", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_cofins_aliq", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_cofins_valor", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_cstp_fkey", "08"); //remessa demo
                    objEdit.Fd("fiot_cstc_fkey", "08");//remessa demo
                    objEdit.Fd("fiot_csti_fkey", "49");
                    objEdit.Fd("fiot_spcei_id", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                    objEdit.Fd("fiot_iss_valor_retido_fonte", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_pis_valor_retido_fonte", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_pis_aliq_retido_fonte", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_cofins_valor_retido_fonte", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_cofins_aliq_retido_fonte", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_csll_valor_retido_fonte", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_csll_aliq_retido_fonte", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_ii_valor_base_calculo", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_ii_valor_desp_aduaneiras", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_ii_valor_iof", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_ii_valor", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_ii_valor_aduaneiro", 0, SQLEdit.eSQLEdit_DataType.ADONumeric);
                    objEdit.Fd("fiot_cust_invo", string.Empty);
                    objEdit.Fd("fiot_num_item_pc", "0");

                    // kard stays null unless Movimentar assigns it through its out parameter. The
                    // item row stores NULL in that case.
                    clsKardex kard = null;

                    if (true)
                    {
                        #region " Baixar Estoque "
                        // Baixar estoque do produto indicado
                        var dtMov = objConexao.Pegar_Data_Servidor();
                        // The item's unit price is used as the unit cost of this stock movement.
                        var valorCustoUnit = objItem.Unitario;

                        clsKardex_Origem NF = new clsKardex_Origem(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        // The kardex origin points at the new document key, which is already
                        // inserted in this transaction.
                        NF.Nota_Fiscal_Propria = new clsNota_Fiscal_Propria(null) { Pkey = fiouPkey };

                        clsEstoque Estoque = new clsEstoque(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        // Moves the returned quantity for this product and warehouse under the
                        // first item's movement type, at the server date read just above.
                        Estoque.Movimentar(dtMov, moty, almx, prod, null, NF, string.Empty, objItem.Quantidade_Retornada, valorCustoUnit, string.Empty, null, null, out kard);
                        #endregion
                    }
                    if (kard != null)
                        objEdit.Fd("fiot_kard_fkey", kard.ID, SQLEdit.eSQLEdit_DataType.ADOType);
                    else
                        objEdit.Fd("fiot_kard_fkey", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                    objEdit.Fd("fiot_osit_fkey", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                    // Links the new item back to the item it returns, via the Fiot_Pkey supplied
                    // by the caller.
                    objEdit.Fd("fiot_retorno_remessa_fiot_fkey", objItem.Fiot_Pkey);
                    objEdit.Fd("fiot_entra_total_nf", true, SQLEdit.eSQLEdit_DataType.ADOBoolean);
                    objEdit.Fd("fiot_oser_fkey", "NULL", SQLEdit.eSQLEdit_DataType.ADOType);
                    objEdit.Fd("fiot_motDesICMS", string.Empty);
                    objEdit.CreateSQL();

                    // The item row is inserted only after the stock movement, so it can carry the
                    // kardex ID produced by that movement.
                    objConexao.Executar_Sql(objEdit.SQL);
                    seqItem++;
                }
                #endregion

                #region Baixar estoque das respectivas remessas

                #region " Cabeçalho "
                // A fixed warehouse key receives the balancing movement for every item in every
                // document.
                var almxRemessaReg = "dddddddd-dddd-dddd-dddd-dddddddddddd";

                // This warehouse is loaded once and shared by all the balancing movements below.
                clsAlmoxarifado almoxRegularizacao = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                almoxRegularizacao.Pkey = almxRemessaReg;
                almoxRegularizacao.Carregar();

                // One server date is read and used for every balancing movement of this document.
                var dtMovReg = objConexao.Pegar_Data_Servidor();

                clsKardex_Origem NFReg = new clsKardex_Origem(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                NFReg.Nota_Fiscal_Propria = new clsNota_Fiscal_Propria(null) { Pkey = fiouPkey };
                #endregion

                #region " Itens "
                // Reads back the items just inserted for this document, inside the same
                // transaction, together with the header's movement type and the cost from each
                // item's kardex entry. The LEFT JOIN with ISNULL gives a cost of 0 to items that
                // have no kardex row.
                sql = new StringBuilder();
                sql.Append("SELECT");
                sql.Append("    fiot_pkey,");
                sql.Append("    fiot_prod_fkey AS Col_Prod_Pkey,");
                sql.Append("    fiot_qty AS Col_Qtde,");
                sql.Append("    fiou_moty_fkey AS Col_Moty_Pkey,");
                sql.Append("    moty_tipo,");
                sql.Append("    fiot_fiou_fkey,");
                sql.Append("    '' AS fiit_fiin_fkey,");
                sql.Append("    ISNULL(kard_custo, 0) AS kard_custo ");
                sql.Append("FROM Fiscal_Document_Out_Item ");
                sql.Append("INNER JOIN Fiscal_Document_Out ON fiot_fiou_fkey = fiou_pkey ");
                sql.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
                sql.Append("LEFT JOIN Kardex ON fiot_kard_fkey = kard_pkey ");
                sql.Append("WHERE fiot_fiou_fkey = '" + fiouPkey + "'");

                var dtReg = objConexao.Carregar_DataSet(sql.ToString());

                foreach (DataRow rw in dtReg.Tables[0].Rows)
                {
                    string tipoKard = string.Empty;

                    objEdit = new SQLEdit();
                    // The Stock row is selected by the item's product and the fixed warehouse.
                    objEdit.Edit("Stock", $"WHERE stoc_prod_fkey = '{rw["Col_Prod_Pkey"]}' AND stoc_almx_fkey = '{almxRemessaReg}'",  SQLEdit.eType.Insert);
                    // The balancing movement runs opposite to the document's direction. Type "E"
                    // subtracts the quantity and records kardex type "S", and "S" adds it and
                    // records "E". For example, a quantity of 3 with type "E" gives stoc_actu_qty
                    // - 3 on the formatted value. Any other type sets no quantity change and
                    // leaves tipoKard empty.
                    if (rw["moty_tipo"].ToString() == "E")
                    {
                        objEdit.Fd("stoc_actu_qty", "stoc_actu_qty - " + Numeros.Formatar_Numero_SQL(Convert.ToDecimal(rw["Col_Qtde"]), 2), SQLEdit.eSQLEdit_DataType.ADOType);
                        tipoKard = "S";
                    }
                    else if (rw["moty_tipo"].ToString() == "S")
                    {
                        objEdit.Fd("stoc_actu_qty", "stoc_actu_qty + " + Numeros.Formatar_Numero_SQL(Convert.ToDecimal(rw["Col_Qtde"]), 2), SQLEdit.eSQLEdit_DataType.ADOType);
                        tipoKard = "E";
                    }
                    
                    objEdit.CreateSQL();
                    // The Stock statement is executed before the kardex entry is written for the
                    // same product.
                    objConexao.Executar_Sql(objEdit.SQL);

                    clsKardex kardReg = new clsKardex(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                    clsProduto prodReg = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = rw["Col_Prod_Pkey"].ToString() };
                    prodReg.Carregar();

                    // The movement type is reloaded from each row's header column, which is the
                    // first item's Moty_Pkey for every row of this document.
                    clsTipo_Movimento motyReg = new clsTipo_Movimento(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = rw["Col_Moty_Pkey"].ToString() };
                    motyReg.Carregar();

                    // Records the kardex entry in the fixed warehouse, using the row's quantity,
                    // the cost from the first movement and the opposite type chosen above.
                    kardReg.Movimentar(dtMovReg, almoxRegularizacao, prodReg, false, motyReg, NFReg, Convert.ToDecimal(rw["Col_Qtde"]), Convert.ToDecimal(rw["kard_custo"]), string.Empty, "TELA DE DEMO (ATMOS): CONTROLE AUTOMÁTICO DE REMESSAS/ALMOXARIFADO DE TERCEIROS", null, null, tipoKard);

                    objEdit = new SQLEdit();
                    // The column lookup by name finds fiot_pkey even though the casing differs,
                    // because DataRow name lookup ignores case when the name is unique.
                    objEdit.Edit("Fiscal_Document_Out_Item", $"WHERE fiot_pkey = '{rw["Fiot_Pkey"]}'", SQLEdit.eType.Insert);
                    // Stores on each item which warehouse and which kardex entry hold its
                    // balancing movement.
                    objEdit.Fd("fiot_remessa_almx_fkey", almxRemessaReg);
                    objEdit.Fd("fiot_remessa_kard_fkey", kardReg.ID);
                    objEdit.CreateSQL();
                    objConexao.Executar_Sql(objEdit.SQL);
                }

                #endregion
                #endregion

                // The commit comes only after the header, all items and both sets of movements
                // have succeeded, so none of them is saved on its own.
                objConexao.Transacao_Commit(false);

                // Printing runs after the commit with the new document key, and its result becomes
                // the method's return value.
                var resultado = LegacyRunner.Imprimir_NF_Via_VALNOTRA(fiouPkey);
                
                return resultado;
            }
            catch (Exception erro)
            {
                // A rollback is attempted only while the connection is open and in a transaction.
                // Failures before Transacao_Begin, such as a missing recipient, only lead to
                // closing the connection.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && objConexao.Em_Transacao)
                    objConexao.Transacao_Rollback();

                return erro;
            }
            finally
            {
                // The connection opened in this method is closed on every path, including after a
                // successful commit and print.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }
        #endregion
    }
}
