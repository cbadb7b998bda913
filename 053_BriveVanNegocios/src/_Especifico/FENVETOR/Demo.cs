/*
 * Turns demonstration items that are coming back into outgoing return invoices and then moves
 * their stock. The two Processar methods only run stored procedures with the session and filter
 * values, using the connection held by the base class. Gerar_Retornos groups the items by
 * recipient and warehouse and opens one transaction on a new connection. It calls _Gerar_Retornos
 * once per group, and each call writes the invoice header, its extension row and the item rows,
 * then records the stock movements. Every method reports failure by returning the Exception rather
 * than throwing it, and the first failing group rolls back the whole batch.
 */
using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;
using Stored_Procedure = CALTARIX.Stored_Procedure;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using Funcoes = CALTARIX.Funcoes;

namespace BriveVan.Negocios._Especifico.FENVETOR
{
    /// <summary>
    /// Uses the session and connection that ClasseBaseConexao supplies (mySessao and myConexao) for
    /// the instance methods. The static methods build their own connection from GlobalUtil.
    /// </summary>
    public class Demo : ClasseBaseConexao
    {
        /// <summary>
        /// One return invoice to be generated: every item placed in the same group by
        /// Gerar_Retornos ends up on a single Fiscal_Document_Out row.
        /// </summary>
        public class RetornoDemo
        {
            /// <summary>
            /// Starts with exactly one item when the group is created, so _Gerar_Retornos can
            /// always read Itens[0] for header data.
            /// </summary>
            public List<RetornoDemoItens> Itens = new List<RetornoDemoItens>();
        }

        /// <summary>
        /// One returned line, carrying the keys used for grouping, the recipient lookup and the
        /// link back to the item it returns.
        /// </summary>
        public class RetornoDemoItens
        {
            public string Fiot_ID { get; set; }
            /// <summary>
            /// Written into fiot_retorno_remessa_fiot_fkey of the new item, which ties the return
            /// line to the item it returns.
            /// </summary>
            public string Fiot_Pkey { get; set; }
            public string Prod_Pkey { get; set; }
            public string Sell_Pkey { get; set; }
            /// <summary>
            /// Part of the grouping key and the warehouse the first stock movement uses for this
            /// item; an item with a null value here is skipped by Gerar_Retornos.
            /// </summary>
            public string Almx_Pkey { get; set; }
            /// <summary>
            /// When not null, the item is grouped by customer and the invoice copies the Customer
            /// row's data; this takes precedence over Dist_Pkey.
            /// </summary>
            public string Cust_Pkey { get; set; }
            /// <summary>
            /// Used only when Cust_Pkey is null; the invoice is then addressed from the Distributor
            /// row.
            /// </summary>
            public string Dist_Pkey { get; set; }
            public string Nota { get; set; }
            public string Codigo { get; set; }
            public string Descricao { get; set; }
            /// <summary>
            /// Multiplied by Unitario to build the invoice total, and used as the quantity for both
            /// the item row and the stock movement.
            /// </summary>
            public double Quantidade_Retornada { get; set; }
            public double Unitario { get; set; }
            public string Almoxarifado { get; set; }
            public string Vendedor { get; set; }
            public string Entidade { get; set; }
            /// <summary>
            /// Used together with Almoxarifado only to order the items before grouping, which sets
            /// the order in which items are added to each group.
            /// </summary>
            public string Destinatario { get; set; }
            /// <summary>
            /// Only the first item's value in a group is used; it becomes the movement type of the
            /// whole invoice.
            /// </summary>
            public string Moty_Pkey { get; set; }
        }

        /// <summary>
        /// Each overload passes the session, and optionally a connection string or an open
        /// connection, to the base class.
        /// </summary>
        public Demo(clsSessao objSessao) : base(objSessao) { }
        public Demo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Demo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Runs the summary processing procedure for the given filters and returns null on success
        /// or the caught exception. No result set is read here, so any output stays wherever the
        /// procedure stores it.
        /// </summary>
        public Exception Processar(DateTime dData_Inicial, DateTime dData_Final, clsFilial objFilial, clsVendedor objVendedor,
                                   string sCliente_SQL_In, string sFornecedor_SQL_In)
        {
            try
            {
                // Parameters must be added before Carregar_Stored_Procedure runs the procedure;
                // each one below is registered by name.
                Stored_Procedure objProcedure = new Stored_Procedure("sp_uscManutencao_Demonstracoes_Sintetico_Processar_V2");

                // Passing the session ID lets the procedure tie its work to the current session.
                objProcedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);

                // DateTime.MinValue on the initial date means no period, and then both bounds go
                // as DBNull even if a final date was given. For example, MinValue and some final
                // date send NULL and NULL.
                if (dData_Inicial != DateTime.MinValue)
                {
                    objProcedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial, false);
                    objProcedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);
                }
                else
                {
                    objProcedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
                    objProcedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value, false);
                }

                // A null branch or seller object sends DBNull, so the procedure receives no filter
                // for that value.
                if (objFilial != null)
                    objProcedure.Adicionar_Parametro("@Filial", SqlDbType.Char, objFilial.ID, false);
                else
                    objProcedure.Adicionar_Parametro("@Filial", SqlDbType.Char, DBNull.Value, false);

                if (objVendedor != null)
                    objProcedure.Adicionar_Parametro("@Vendedor", SqlDbType.VarChar, objVendedor.ID, false);
                else
                    objProcedure.Adicionar_Parametro("@Vendedor", SqlDbType.VarChar, DBNull.Value, false);

                // Both strings are passed as they are, and null is not converted to DBNull here.
                objProcedure.Adicionar_Parametro("@Cliente_SQL_IN", SqlDbType.VarChar, sCliente_SQL_In, false);
                objProcedure.Adicionar_Parametro("@Fornecedor_SQL_IN", SqlDbType.VarChar, sFornecedor_SQL_In, false);

                // Runs on the base class connection, so it takes part in whatever transaction that
                // connection holds.
                myConexao.Carregar_Stored_Procedure(objProcedure);

                return null;
            }
            catch (Exception ex)
            {
                // Callers must check the returned value, because failures never leave this method
                // as thrown exceptions.
                return ex;
            }
        }

        /// <summary>
        /// Same pattern as Processar, for the finished-demonstrations procedure, which receives no
        /// supplier filter.
        /// </summary>
        public Exception Processar_Finalizadas(DateTime dData_Inicial, DateTime dData_Final, clsFilial objFilial, 
                                               clsVendedor objVendedor, string sCliente_SQL_In)
        {
            try
            {
                // Parameter handling below follows Processar exactly: MinValue clears both dates
                // and a null branch or seller sends DBNull.
                Stored_Procedure objProcedure = new Stored_Procedure("sp_uscManutencao_Demonstracoes_Finalizadas_Processar");

                objProcedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);

                if (dData_Inicial != DateTime.MinValue)
                {
                    objProcedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial, false);
                    objProcedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);
                }
                else
                {
                    objProcedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
                    objProcedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value, false);
                }

                if (objFilial != null)
                    objProcedure.Adicionar_Parametro("@Filial", SqlDbType.Char, objFilial.ID, false);
                else
                    objProcedure.Adicionar_Parametro("@Filial", SqlDbType.Char, DBNull.Value, false);

                if (objVendedor != null)
                    objProcedure.Adicionar_Parametro("@Vendedor", SqlDbType.VarChar, objVendedor.ID, false);
                else
                    objProcedure.Adicionar_Parametro("@Vendedor", SqlDbType.VarChar, DBNull.Value, false);

                // The customer filter string is the only SQL IN value this procedure takes.
                objProcedure.Adicionar_Parametro("@Cliente_SQL_IN", SqlDbType.VarChar, sCliente_SQL_In, false);

                myConexao.Carregar_Stored_Procedure(objProcedure);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Builds one return invoice per recipient and warehouse pair, all inside a single
        /// transaction. It returns null when every group succeeds and the first group's exception
        /// otherwise, after rolling everything back.
        /// </summary>
        public static Exception Gerar_Retornos(List<RetornoDemoItens> itens)
        {
            // Sorting by recipient name and then warehouse name fixes the order in which items
            // join their groups, which in turn sets each item's sequence number on the invoice.
            var orderedItems = itens.OrderBy(order => order.Destinatario).ThenBy(order => order.Almoxarifado).ToList();

            Dictionary<string, RetornoDemo> retornos = new Dictionary<string, RetornoDemo>();

            #region Criando as entradas
            // The grouping key is the plain concatenation of the recipient key and the warehouse
            // key. Items with neither a customer nor a distributor, or with no warehouse, are left
            // out of every group.
            foreach (RetornoDemoItens item in orderedItems)
            {
                // For example, two items with Cust_Pkey "C1" and Almx_Pkey "A1" both map to key
                // "C1A1" and share one invoice, while an item of "C1" in warehouse "A2" gets a
                // separate one.
                if (item.Cust_Pkey != null && item.Almx_Pkey != null)
                {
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
                    // Reached only when Cust_Pkey is null, so distributor groups never contain
                    // items that carry a customer key.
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
            #endregion

            // A separate connection is opened here, so all groups share one transaction that is
            // independent of any instance connection.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            objConexao.Transacao_Begin();

            // Stays null while every group succeeds; the first non-null value stops the loop.
            Exception e = null;

            #region Gerando os retornos de cada entrada...
            // Each group writes its rows through the same open transaction, so later groups see
            // the invoice and item keys that earlier groups inserted when they compute their next
            // keys.
            foreach (var item in retornos)
            {
                e = _Gerar_Retornos(objConexao, item.Value);

                if (e != null)
                    break;
            }
            #endregion

            #region Escolhendo o que fazer com a transação (commit ou rollback)
            // Commit and close happen only when no group failed. An empty input list gives no
            // groups, so an empty transaction is committed and null is returned.
            if (e == null)
            {
                objConexao.Transacao_Commit(false);

                objConexao.Fechar();
            }
            else
            {
                // Undoes every group written so far, including groups that had succeeded before
                // the failing one.
                objConexao.Fechar_e_Rollback();

                return e;
            }
            #endregion

            return null;
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal; for example
        /// "a'b" becomes "a''b". A null input returns null.
        /// </summary>
        private static string Sql_Texto(string sValor)
        {
            if (sValor == null)
                return null;

            return sValor.Replace("'", "''");
        }

        /// <summary>
        /// Writes one return invoice for a group: the header, the extension row and one item row
        /// per returned item, each with an outgoing stock movement. It then records a second
        /// movement per item in a fixed destination warehouse. It assumes the group holds at least
        /// one item, and it returns any exception so the caller can roll back.
        /// </summary>
        private static Exception _Gerar_Retornos(ConexaoSqlClient objConexao, RetornoDemo retorno)
        {
            StringBuilder sSql = new StringBuilder();
            
            // calculando o valor total do retorno (nota)...
            var retorno_total = 0.0;
            // The invoice total is the sum of quantity times unit price. For example, 2 × 10.5
            // plus 1 × 4 gives 25.0, and the same value goes into both the product value and the
            // invoice value.
            foreach (var item in retorno.Itens)
            {
                retorno_total = retorno_total + (item.Quantidade_Retornada * item.Unitario);
            }

            // The first item decides the recipient table, which holds for the whole group because
            // grouping already split customer items from distributor items.
            if (retorno.Itens[0].Cust_Pkey != null)
            {
                sSql.Append("SELECT");
                sSql.Append("    cust_desc, cust_docu_01, cust_docu_02, cust_docu_03, cust_suframa,");
                sSql.Append("    cust_deli_adrr, cust_deli_numb, cust_deli_comp, cust_deli_zip, cust_deli_neib, ");
                sSql.Append("    cust_deli_city, cust_deli_coun, cust_deli_stat,");
                sSql.Append("    cust_bill_adrr, cust_bill_numb, cust_bill_comp, cust_bill_zip, cust_bill_neib,");
                sSql.Append("    cust_bill_city, cust_bill_coun, cust_bill_stat ");
                sSql.Append("FROM Customer ");
                // The customer query also reads separate delivery and billing addresses, which the
                // header copies field by field.
                sSql.Append(String.Format("WHERE cust_pkey = '{0}'", Sql_Texto(retorno.Itens[0].Cust_Pkey)));
            }
            else
            {
                sSql.Append("SELECT");
                sSql.Append("    dist_desc, dist_docu_01, dist_docu_02, dist_docu_03, dist_suframa, ");
                sSql.Append("    dist_adrr, dist_numb, dist_comp, dist_zip, dist_neib, ");
                sSql.Append("    dist_city, dist_coun, dist_stat ");
                sSql.Append("FROM Distributor ");
                // A distributor has a single address, so fewer columns are read than for a
                // customer.
                sSql.Append(String.Format("WHERE dist_pkey = '{0}'", Sql_Texto(retorno.Itens[0].Dist_Pkey)));
            }

            // This lookup runs before the main try block. If the recipient row is missing or the
            // query fails, the exception is returned to the caller, which rolls back the batch.
            DataRow cust_dist;
            try
            {
                cust_dist = objConexao.Carregar_DataSet(sSql.ToString()).Tables[0].Rows[0];
            }
            catch (Exception ex)
            {
                return ex;
            }

            // Everything from here on runs in the caller's transaction, and any exception is
            // returned so the caller rolls back all groups.
            try
            {
                // The two series values are fixed and form part of the invoice key and header
                // fields.
                var serie_nf = "003";
                var serie_nfi = "2";
                var ano = DateTime.Now.ToString("yyyy");
                // The key prefix is "01", then the three-character series, the four-digit year
                // from the local clock and the one-character series, for 10 characters in all.
                var concatena = "01" + serie_nf + ano + serie_nfi;
                // The next sequence number is the last 8 characters of the highest key with this
                // prefix, plus 1, padded to 8 digits. For example, if the highest key ends in
                // 00000041, nro_nf becomes "00000042".
                var nro_nf = Funcoes.Texto.Preencher_Zeros(objConexao.Pegar_Campo(String.Format("SELECT CAST(RIGHT(MAX(fiou_pkey), 8) AS INT)+1 FROM fiscal_document_out WHERE fiou_pkey LIKE '{0}%'", concatena), null).ToString(), 8);
                // The full invoice key is the 10-character prefix plus the 8-digit sequence, 18
                // characters, and it is reused as the foreign key for every row written below.
                var pkey_nf = concatena + nro_nf;

                // na geração do retorno, nós setamos a origem dela COMO A MESMA DO ORIGINAL... com destino também A MESMA do original!!! ou seja, origem e destino = mesma
                clsTipo_Movimento clsTipo_Movimento_Saida = new clsTipo_Movimento(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // The movement type comes from the group's first item and is loaded through the
                // shared connection; it is used both for the header and for each item's first
                // stock movement.
                clsTipo_Movimento_Saida.Pkey = retorno.Itens[0].Moty_Pkey;
                clsTipo_Movimento_Saida.Carregar();

                #region Inserindo a nota...
                // SQLEdit gathers column and value pairs and renders an INSERT on CreateSQL.
                // Fields passed with sqlEdit_NoChanges carry SQL expressions such as NULL or
                // GETDATE() rather than quoted text.
                SQLEdit sql = new SQLEdit();

                sql.AddNew("Fiscal_Document_Out", SQLEdit.eType.Sql_Server);

                sql.Fd("fiou_pkey", pkey_nf);
                sql.Fd("fiou_ente", "01");
                sql.Fd("fiou_site", serie_nf);
                sql.Fd("fiou_year", ano);
                sql.Fd("fiou_seri", serie_nfi);
                sql.Fd("fiou_sequ", nro_nf);
                sql.Fd("fiou_docu_numb", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                sql.Fd("fiou_empl_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                // The seller of the first item becomes both seller columns of the header; items
                // keep their own seller keys further down.
                sql.Fd("fiou_sell_fkey", retorno.Itens[0].Sell_Pkey);
                sql.Fd("fiou_sell_fkey_efet", retorno.Itens[0].Sell_Pkey);

                // For a customer, the header stores the customer key, leaves the distributor
                // empty, and copies the name, documents and both addresses from the row read
                // above.
                if (retorno.Itens[0].Cust_Pkey != null)
                {
                    sql.Fd("fiou_cust_fkey", retorno.Itens[0].Cust_Pkey);
                    sql.Fd("fiou_dist_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);

                    sql.Fd("fiou_cust_desc", cust_dist["cust_desc"].ToString());
                    sql.Fd("fiou_cust_docu_01", cust_dist["cust_docu_01"].ToString());
                    sql.Fd("fiou_cust_docu_02", cust_dist["cust_docu_02"].ToString());
                    sql.Fd("fiou_cust_docu_03", cust_dist["cust_docu_03"].ToString());
                    sql.Fd("fiou_cust_suframa", cust_dist["cust_suframa"].ToString());
                    // No phone number is read by the recipient queries, so it is stored empty in
                    // both branches.
                    sql.Fd("fiou_cust_phon", string.Empty);

                    sql.Fd("fiou_deli_adrr", cust_dist["cust_deli_adrr"].ToString());
                    sql.Fd("fiou_deli_numb", cust_dist["cust_deli_numb"].ToString());
                    sql.Fd("fiou_deli_comp", cust_dist["cust_deli_comp"].ToString());
                    sql.Fd("fiou_deli_zip", cust_dist["cust_deli_zip"].ToString());
                    sql.Fd("fiou_deli_neib", cust_dist["cust_deli_neib"].ToString());
                    sql.Fd("fiou_deli_city", cust_dist["cust_deli_city"].ToString());
                    sql.Fd("fiou_deli_coun", cust_dist["cust_deli_coun"].ToString());
                    sql.Fd("fiou_deli_stat", cust_dist["cust_deli_stat"].ToString());

                    sql.Fd("fiou_bill_adrr", cust_dist["cust_bill_adrr"].ToString());
                    sql.Fd("fiou_bill_numb", cust_dist["cust_bill_numb"].ToString());
                    sql.Fd("fiou_bill_comp", cust_dist["cust_bill_comp"].ToString());
                    sql.Fd("fiou_bill_zip", cust_dist["cust_bill_zip"].ToString());
                    sql.Fd("fiou_bill_neib", cust_dist["cust_bill_neib"].ToString());
                    sql.Fd("fiou_bill_city", cust_dist["cust_bill_city"].ToString());
                    sql.Fd("fiou_bill_coun", cust_dist["cust_bill_coun"].ToString());
                    sql.Fd("fiou_bill_stat", cust_dist["cust_bill_stat"].ToString());
                }
                else
                {
                    // For a distributor, the customer column gets this fixed key and the
                    // distributor key is stored next to it.
                    sql.Fd("fiou_cust_fkey", "01000000");
                    sql.Fd("fiou_dist_fkey", retorno.Itens[0].Dist_Pkey);

                    sql.Fd("fiou_cust_desc", cust_dist["dist_desc"].ToString());
                    sql.Fd("fiou_cust_docu_01", cust_dist["dist_docu_01"].ToString());
                    sql.Fd("fiou_cust_docu_02", cust_dist["dist_docu_02"].ToString());
                    sql.Fd("fiou_cust_docu_03", cust_dist["dist_docu_03"].ToString());
                    sql.Fd("fiou_cust_suframa", cust_dist["dist_suframa"].ToString());
                    sql.Fd("fiou_cust_phon", string.Empty);

                    sql.Fd("fiou_deli_adrr", cust_dist["dist_adrr"].ToString());
                    sql.Fd("fiou_deli_numb", cust_dist["dist_numb"].ToString());
                    sql.Fd("fiou_deli_comp", cust_dist["dist_comp"].ToString());
                    sql.Fd("fiou_deli_zip", cust_dist["dist_zip"].ToString());
                    sql.Fd("fiou_deli_neib", cust_dist["dist_neib"].ToString());
                    sql.Fd("fiou_deli_city", cust_dist["dist_city"].ToString());
                    sql.Fd("fiou_deli_coun", cust_dist["dist_coun"].ToString());
                    sql.Fd("fiou_deli_stat", cust_dist["dist_stat"].ToString());

                    // The distributor's one address fills the billing fields as well as the
                    // delivery fields.
                    sql.Fd("fiou_bill_adrr", cust_dist["dist_adrr"].ToString());
                    sql.Fd("fiou_bill_numb", cust_dist["dist_numb"].ToString());
                    sql.Fd("fiou_bill_comp", cust_dist["dist_comp"].ToString());
                    sql.Fd("fiou_bill_zip", cust_dist["dist_zip"].ToString());
                    sql.Fd("fiou_bill_neib", cust_dist["dist_neib"].ToString());
                    sql.Fd("fiou_bill_city", cust_dist["dist_city"].ToString());
                    sql.Fd("fiou_bill_coun", cust_dist["dist_coun"].ToString());
                    sql.Fd("fiou_bill_stat", cust_dist["dist_stat"].ToString());
                }

                // The same classification value is written on every item row, so the header and
                // its lines stay consistent.
                sql.Fd("fiou_clas_fkey", "1.913");
                sql.Fd("fiou_moty_fkey", clsTipo_Movimento_Saida.Pkey);

                // Issue date comes from the database server clock, unlike the year in the key,
                // which comes from DateTime.Now.
                sql.Fd("fiou_date", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                sql.Fd("fiou_out__date", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                sql.Fd("fiou_prin_date", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);

                // All tax bases and values are written as zero; only the product value and the
                // invoice value carry the computed total.
                sql.Fd("fiou_stat", "2");
                sql.Fd("fiou_tax1_basi", "0", SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_tax3_basi", "0", SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_tax1_basi_valo", "0", SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_tax4_basi", "0", SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_base_icms_subst_trib", "0", SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_tax1_valu", "0", SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_tax2_valu", "0", SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_ipi_valor_bc", "0", SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_tax3_valu", "0", SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_tax4_valu", "0", SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_valor_icms_subst_trib", "0", SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_prod_valu", retorno_total, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_serv_valu", "0", SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_valu", retorno_total, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_tax2_basi", "100", SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_insu_valu", "0", SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_tran_valu", "0", SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_disc_valu", "0", SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_desp_acce", "0", SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_memo", string.Empty);
                sql.Fd("fiou_memo2", string.Empty);
                sql.Fd("fiou_memo_interno", string.Empty);
                sql.Fd("fiou_jo11", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                sql.Fd("fiou_jo12", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                sql.Fd("fiou_jo21", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                sql.Fd("fiou_jo22", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                sql.Fd("fiou_jo31", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                sql.Fd("fiou_jo32", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                sql.Fd("fiou_jo41", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                sql.Fd("fiou_expo_Date", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                // The description text matches the return-of-demonstration purpose of the invoice.
                sql.Fd("fiou_clas_desc", "RETORNO DE MERCADORIA OU BEM REMETIDO PARA DEMONSTRAÇÃO");

                sql.Fd("fiou_carr_paid", "E");
                sql.Fd("fiou_carr_placa", string.Empty);
                sql.Fd("fiou_carr_qty", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_carr_espe", string.Empty);
                sql.Fd("fiou_carr_marc", string.Empty);
                sql.Fd("fiou_carr_nume", string.Empty);
                sql.Fd("fiou_carr_peso_brut", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_carr_peso_liqu", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);

                // Records the logged-in user from the global logon, not from the session passed to
                // the class.
                sql.Fd("fiou_cuse_fkey", GlobalUtil.Logon.Usuario_Logado.ID);

                sql.Fd("fiou_tall_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                sql.Fd("fiou_tall_memo", string.Empty);
                sql.Fd("fiou_nsu", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                sql.Fd("fiou_nsu_date", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                sql.Fd("fiou_pis_valor", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_pis_valor_bc", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_cofins_valor", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_cofins_valor_bc", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_city_ibge_code", string.Empty);
                sql.Fd("fiou_cobranca_city_ibge_code", string.Empty);
                sql.Fd("fiou_entrega_city_ibge_code", string.Empty);
                sql.Fd("fiou_coun_bacen_code", string.Empty);
                sql.Fd("fiou_nfe_tipo_emissao", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                sql.Fd("fiou_nfe_ambiente", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                sql.Fd("fiou_iss_valor_retido_fonte", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_pis_valor_retido_fonte", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_cofins_valor_retido_fonte", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_csll_valor_retido_fonte", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiou_nfe_finalidade", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);

                // CreateSQL must run after the last Fd call so that the generated statement
                // includes every field.
                sql.CreateSQL();

                objConexao.Executar_Sql(sql.SQL);
                #endregion

                #region Inserindo fiscal_document_out_ex...
                // A new SQLEdit is created because each one renders a single statement; this one
                // writes the extension row keyed by the same invoice key.
                sql = new SQLEdit();
                sql.AddNew("Fiscal_Document_Out_Ex", SQLEdit.eType.Sql_Server);
                sql.Fd("fiex_fiou_fkey", pkey_nf);

                sql.Fd("fiex_regi_date", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                sql.Fd("fiex_upda_cuse_fkey", GlobalUtil.Logon.Usuario_Logado.ID);
                sql.Fd("fiex_upda_date", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);

                sql.Fd("fiex_cust_retira", false, SQLEdit.eSQLEdit_DataType.sqlEdit_Boolean);
                sql.Fd("fiex_nfe_indFinal", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                sql.Fd("fiex_ie_st", string.Empty);

                sql.CreateSQL();

                objConexao.Executar_Sql(sql.SQL);
                #endregion
                // Item sequence counter starting at 1 and padded to 4 digits, so the items become
                // "0001", "0002" and so on, in group order.
                int cnt = 1;

                #region Inserindo os itens da nota...
                // Each iteration inserts one item row and performs one stock movement; any failure
                // stops the loop and is returned by the catch below.
                foreach (RetornoDemoItens item in retorno.Itens)
                {
                    // The item's own warehouse is loaded here because the stock movement needs the
                    // full warehouse object.
                    clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objAlmoxarifado.Pkey = item.Almx_Pkey;
                    objAlmoxarifado.Carregar();

                    // Only the product key is set on this object before it is handed to the stock
                    // movement; unit, tax situation, buy price and technical description are read
                    // by the query below.
                    clsProduto objProduto = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objProduto.ID = item.Prod_Pkey;

                    sSql = new StringBuilder();
                    sSql.Append("SELECT");
                    sSql.Append("    prod_unit, prod_fact_fkey, prod_trib_situ_a, prod_trib_situ,");
                    sSql.Append("    prod_buy__pric, prod_desc_tecn ");
                    sSql.Append("FROM Product ");
                    sSql.Append(String.Format("WHERE prod_pkey = '{0}'", Sql_Texto(item.Prod_Pkey)));

                    // Rows[0] assumes the product exists; a missing product throws inside the try
                    // and comes back as the returned exception.
                    var dados_prod = objConexao.Carregar_DataSet(sSql.ToString()).Tables[0].Rows[0];

                    #region Criando a pkey no fiot
                    sSql = new StringBuilder();
                    // Takes the highest item key that starts with "##" and strips those two
                    // characters; ISNULL yields 0 when no such key exists.
                    sSql.Append("SELECT ISNULL(SUBSTRING(MAX(fiot_pkey), 3, 100), 0) AS Ultimo ");
                    sSql.Append("FROM Fiscal_Document_Out_Item ");
                    sSql.Append("WHERE LEFT(fiot_pkey, 2) = '##'");

                    string Ultimo = objConexao.Pegar_Campo(sSql.ToString()).ToString();

                    // Adds 1, pads to 32 digits and puts "##" back in front. For example, a last
                    // value of 41 gives "##" plus 30 zeros plus "42", a 34-character key; with no
                    // earlier key the first one ends in 1.
                    string sFiot_Pkey = "##" + Funcoes.Texto.Preencher_Zeros(((Convert.ToDouble(Ultimo) + 1d).ToString()), 32);
                    #endregion

                    #region Criando o item da nota...
                    // This statement is built now but executed only after the stock movement, so
                    // the kardex key produced by the movement can be added to the same insert.
                    sql = new SQLEdit();
                    sql.AddNew("Fiscal_Document_Out_Item", SQLEdit.eType.Sql_Server);

                    sql.Fd("fiot_pkey", sFiot_Pkey);
                    sql.Fd("fiot_fiou_fkey", pkey_nf);
                    sql.Fd("fiot_prod_fkey", item.Prod_Pkey);
                    // Quantity and price come from the returned item rather than from the product
                    // record.
                    sql.Fd("fiot_qty", item.Quantidade_Retornada, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_unit_pric", item.Unitario, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_disc_perc", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_sell_fkey", item.Sell_Pkey);
                    sql.Fd("fiot_sell_fkey_efet", item.Sell_Pkey);

                    sql.Fd("fiot_tax1_rate", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_tax1_redu", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_tax2_rate", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_ipi_valor", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_ipi_valor_bc", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_tax2_redu", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_tax3_rate", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_iss_valor", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_tax3_redu", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_tax4_rate", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_tax4_redu", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    // The padded counter gives the line its position on the invoice.
                    sql.Fd("fiot_sequ", Funcoes.Texto.Preencher_Zeros(cnt.ToString(), 4));
                    sql.Fd("fiot_prod_desc", item.Descricao);
                    sql.Fd("fiot_prod_desc_mascara", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    sql.Fd("fiot_prod_alia", item.Descricao);
                    sql.Fd("fiot_prod_unit", dados_prod["prod_unit"].ToString());
                    // The item's code is stored in the bar code column and its description in both
                    // the description and alias columns.
                    sql.Fd("fiot_prod_bar__code", item.Codigo);
                    sql.Fd("fiot_prod_fact_fkey", dados_prod["prod_fact_fkey"].ToString());
                    sql.Fd("fiot_prod_trib_situ_a", dados_prod["prod_trib_situ_a"].ToString());
                    sql.Fd("fiot_prod_trib_situ", dados_prod["prod_trib_situ"].ToString());
                    sql.Fd("fiot_cson_fkey", "102");
                    sql.Fd("fiot_cest", String.Empty);
                    sql.Fd("fiot_buac_qty", "0", SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_buac_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    // The buy price string from the product row is written as a number field, so
                    // it must render as a valid numeric literal.
                    sql.Fd("fiot_prod_buy__pric", dados_prod["prod_buy__pric"].ToString(), SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_custo_medio", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_prod_desc_tecn", dados_prod["prod_desc_tecn"].ToString());

                    sql.Fd("fiot_perc_iva", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_clas_fkey", "1.913");
                    sql.Fd("fiot_icms_valor_base", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_icms_valor", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_icms_valor_base_subst_trib", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_icms_valor_subst_trib", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_pis_valor_bc", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_pis_aliq", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_pis_valor", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_cofins_valor_bc", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_cofins_aliq", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_cofins_valor", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);

                    sql.Fd("fiot_cstp_fkey", "08");
                    sql.Fd("fiot_cstc_fkey", "08");
                    sql.Fd("fiot_csti_fkey", "49");

                    sql.Fd("fiot_spcei_id", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    sql.Fd("fiot_iss_valor_retido_fonte", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_pis_valor_retido_fonte", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_pis_aliq_retido_fonte", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_cofins_valor_retido_fonte", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_cofins_aliq_retido_fonte", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_csll_valor_retido_fonte", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_csll_aliq_retido_fonte", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_ii_valor_base_calculo", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_ii_valor_desp_aduaneiras", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_ii_valor_iof", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_ii_valor", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_ii_valor_aduaneiro", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    sql.Fd("fiot_cust_invo", string.Empty);

                    // Fixed tax codes and zero tax values are applied to every returned line
                    // whatever the product.
                    sql.Fd("fiot_num_item_pc", "0");
                    #endregion

                    #region Criando o kardex e dando a baixa do estoque do tipo de movimentação ORIGEM (ADICIONADO ISSO NO FIM DAS CONTAS!!! MAS DE ACORDO COM A REGRA NORMAL!!!) no item da nota...
                    // Stays null unless Movimentar returns a kardex, which decides below whether
                    // the item stores a kardex key or NULL.
                    clsKardex objKardex = null;

                    // caso seja permitido movimentar (atender às diversas regras para gravar a movimentação físico/financeira)
                    bool bMovimentar = true;

                    if (bMovimentar)
                    {
                        // The server clock dates the movement, so it lines up with the GETDATE()
                        // values stored on the invoice.
                        DateTime tDate = objConexao.Pegar_Data_Servidor();

                        Double dUnitario = item.Unitario;

                        // The kardex origin points to the new invoice key, which ties this
                        // movement to the return invoice.
                        clsKardex_Origem objKardex_Origem = new Objetos.Complexos.clsKardex_Origem(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        objKardex_Origem.Nota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao) { Pkey = pkey_nf };
                        clsEstoque objEstoque = new clsEstoque(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        // Moves the returned quantity at the item's unit price in the item's
                        // warehouse, using the header's movement type, and hands back the kardex
                        // record through the out parameter.
                        objEstoque.Movimentar(tDate, clsTipo_Movimento_Saida, objAlmoxarifado, objProduto, null,
                                                objKardex_Origem, "", item.Quantidade_Retornada, dUnitario, string.Empty, null, null, out objKardex);
                    }
                    #endregion

                    #region Se chegou aqui, vai no sql do item e coloca a fkey no kardex dele!! ADICIONADO D.O PARA QUE NA DEVOLUÇÃO SOMENTE SEJA POSSÍVEL FAZER CHEGAR AO RETORNO!!
                    // The kardex ID is written as an expression, not as quoted text; without a
                    // kardex the column gets NULL.
                    if (objKardex != null)
                        sql.Fd("fiot_kard_fkey", objKardex.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    else
                        sql.Fd("fiot_kard_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    #endregion

                    sql.Fd("fiot_osit_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);

                    // Links this return line to the item it returns, using the key that came with
                    // the item.
                    sql.Fd("fiot_retorno_remessa_fiot_fkey", item.Fiot_Pkey);
                    sql.Fd("fiot_entra_total_nf", true, SQLEdit.eSQLEdit_DataType.sqlEdit_Boolean);
                    sql.Fd("fiot_oser_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    sql.Fd("fiot_motDesICMS", string.Empty);

                    sql.CreateSQL();

                    // The item row is inserted only now, after the movement, so it already carries
                    // its kardex key.
                    objConexao.Executar_Sql(sql.SQL);
                    cnt = cnt + 1;
                }
                #endregion

                // destino das mercadorias:
                string tAlmx_pkey_destino = "dddddddd-dddd-dddd-dddd-dddddddddddd";
                // Every group sends the goods to this one fixed warehouse key, and the warehouse
                // is loaded once per invoice.
                clsAlmoxarifado objDestinoAlmx = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = tAlmx_pkey_destino };
                objDestinoAlmx.Carregar();

                // One server timestamp is shared by all the destination movements of this invoice.
                var tDataServidor = objConexao.Pegar_Data_Servidor();

                // A second origin object tied to the same invoice key is used for the destination
                // movements.
                clsKardex_Origem objOrigemdeDados = new Objetos.Complexos.clsKardex_Origem(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objOrigemdeDados.Nota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao) { Pkey = pkey_nf };

                sSql = new StringBuilder();

                // Reads back the item rows just inserted on the same connection and transaction,
                // together with the movement type's direction and the cost of each line's first
                // kardex.
                sSql.Append("SELECT");
                sSql.Append("    fiot_pkey,");
                sSql.Append("    fiot_prod_fkey AS Col_Prod_Pkey,");
                sSql.Append("    fiot_qty AS Col_Qtde,");
                sSql.Append("    fiou_moty_fkey AS Col_Moty_Pkey,");
                sSql.Append("    moty_tipo,");
                sSql.Append("    fiot_fiou_fkey,");
                sSql.Append("    '' AS fiit_fiin_fkey,");
                // Lines without a kardex get cost 0 through ISNULL.
                sSql.Append("    ISNULL(kard_custo, 0) AS kard_custo ");
                sSql.Append("FROM Fiscal_Document_Out_Item ");
                sSql.Append("INNER JOIN Fiscal_Document_Out ON fiot_fiou_fkey = fiou_pkey ");
                sSql.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
                sSql.Append("LEFT JOIN Kardex ON fiot_kard_fkey = kard_pkey ");
                // The invoice key is built only from fixed text, a year and padded digits, and is
                // placed straight into the filter.
                sSql.Append(String.Format("WHERE fiot_fiou_fkey = '{0}'", pkey_nf));

                DataSet dados = objConexao.Carregar_DataSet(sSql.ToString());
                // One pass per item line of this invoice: adjust destination stock, record a
                // kardex there, then store both on the item.
                foreach (DataRow row in dados.Tables[0].Rows)
                {
                    #region Baixa do estoque (DENTRO OU FORA DO ALMXORIGEM), e avaliando origem dos dados (ENTR/SAID)...
                    string tOrigem_Dados = string.Empty;

                    sql = new SQLEdit();
                    // Updates the destination warehouse's stock row for the product; the WHERE
                    // filter limits the update to that product and warehouse pair.
                    sql.Edit("Stock", string.Format("WHERE stoc_prod_fkey = '{0}' AND stoc_almx_fkey = '{1}'", row["Col_Prod_Pkey"], tAlmx_pkey_destino), SQLEdit.eType.Sql_Server);

                    // The destination moves opposite to the invoice's movement type: an entry type
                    // lowers the destination stock and marks the kardex origin as S.
                    if (row["moty_tipo"].ToString() == "E")
                    {
                        sql.Fd("stoc_actu_qty", String.Concat("stoc_actu_qty - ", Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDouble(row["Col_Qtde"]), 2)), SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                        tOrigem_Dados = "S";
                    }
                    else if (row["moty_tipo"].ToString() == "S")
                    {
                        // An exit type raises the destination stock and marks the origin as E. For
                        // example, a type S line with quantity 3 adds 3 to stoc_actu_qty and
                        // passes "E" to the kardex. Any other type leaves the origin empty.
                        sql.Fd("stoc_actu_qty", String.Concat("stoc_actu_qty + ", Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDouble(row["Col_Qtde"]), 2)), SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                        tOrigem_Dados = "E";
                    }

                    sql.CreateSQL();

                    objConexao.Executar_Sql(sql.SQL);
                    #endregion

                    #region Inserindo o kardex no local e atualizando o kardex para o local...
                    // The kardex is created at the destination with the row's own movement type,
                    // quantity and first-movement cost, plus a fixed note text.
                    clsKardex objKardex = new clsKardex(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                    clsProduto objProduto = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = row["Col_Prod_Pkey"].ToString() };
                    objProduto.Carregar();

                    clsTipo_Movimento objTipo_Movimento = new clsTipo_Movimento(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = row["Col_Moty_Pkey"].ToString() };
                    objTipo_Movimento.Carregar();

                    // Movimentar fills in the kardex ID that is stored on the item just below.
                    objKardex.Movimentar(tDataServidor, objDestinoAlmx, objProduto, false, objTipo_Movimento, objOrigemdeDados,
                                         Convert.ToDouble(row["Col_Qtde"]), Convert.ToDouble(row["kard_custo"]), String.Empty,
                                         "TELA DE DEMO (ATMOS): CONTROLE AUTOMÁTICO DE REMESSAS/ALMOXARIFADO DE TERCEIROS", null, null, tOrigem_Dados); // acrescentando o item na origem
                    #endregion

                    #region Setando Almx e Kardex de remessa no Nota_Fiscal_Ent_Sai_Item referente ao retorno de remessa...
                    sql = new SQLEdit();
                    // Records on each item the destination warehouse and kardex, so the line can
                    // be traced to the place where the goods now sit.
                    sql.Edit("Fiscal_Document_Out_Item", String.Format("WHERE fiot_pkey = '{0}'", row["Fiot_Pkey"]), SQLEdit.eType.Sql_Server);

                    sql.Fd("fiot_remessa_almx_fkey", tAlmx_pkey_destino);
                    sql.Fd("fiot_remessa_kard_fkey", objKardex.ID);

                    sql.CreateSQL();

                    objConexao.Executar_Sql(sql.SQL);
                    #endregion
                }

                // Returning null tells Gerar_Retornos to continue with the next group.
                return null; // return success
            }
            catch (Exception ex)
            {
                // Every failure after the recipient lookup, including failures of the database and
                // stock calls, is returned here and leads the caller to roll back the batch.
                return ex;
            }
        }
    }
}
