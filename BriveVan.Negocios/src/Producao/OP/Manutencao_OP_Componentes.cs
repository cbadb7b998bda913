/*
 * Loads OP component grid rows from the stored procedure
 * sp_Negocios_Manutencao_OP_Componentes_Atualizar_Grid into an in-memory list. A caller first sets
 * values on Filtros and then calls Atualizar_Grid. That method turns each filter into a procedure
 * parameter, sending DBNull for filters left empty, and runs the procedure through the connection
 * inherited from ClasseBaseConexao. It then maps each row of the first result table to a
 * Manutencao_OP_Componentes_GridCol and appends it to Itens. Failures come back as the return
 * value instead of being thrown, so the caller checks that value before reading Itens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Producao.OP
{
    /// <summary>
    /// Holds two pieces of state between calls: the filter object that the caller fills in, and the
    /// list of rows that the last load produced. Database access goes through the base class's
    /// myConexao.
    /// </summary>
    public class Manutencao_OP_Componentes: ClasseBaseConexao
    {
        /// <summary>
        /// The getter always returns the same instance, created with the object. Callers change its
        /// properties in place, and Atualizar_Grid reads them at call time. The filter instance
        /// itself cannot be replaced from outside.
        /// </summary>
        public Manutencao_OP_Filtro Filtros { get { return myFiltros; } } private Manutencao_OP_Filtro myFiltros = new Manutencao_OP_Filtro();

        /// <summary>
        /// Only Atualizar_Grid assigns this, so callers see the result of the last load. A caller
        /// that kept the earlier list reference keeps the old rows, because each load assigns a new
        /// list instead of clearing the old one.
        /// </summary>
        public List<Manutencao_OP_Componentes_GridCol> Itens { get; private set; } = new List<Manutencao_OP_Componentes_GridCol>();


        /// <summary>
        /// Passes only the session to the base class. The base class chooses the connection.
        /// </summary>
        public Manutencao_OP_Componentes(clsSessao objSessao) : base(objSessao)
        {

        }

        /// <summary>
        /// Passes the session and an explicit connection string to the base class, so the queries
        /// run against that database.
        /// </summary>
        public Manutencao_OP_Componentes(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        /// <summary>
        /// Passes an existing connection object to the base class, so this instance can share a
        /// connection with other objects built on the same base.
        /// </summary>
        public Manutencao_OP_Componentes(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Returns null on success and the caught exception otherwise, so nothing escapes to the
        /// caller. The token is checked only between rows, so a cancel during the procedure call
        /// takes effect at the first row. If the result table is empty, the method returns null
        /// even when cancellation was requested. Any exception raised while the token is cancelled
        /// is reported as an OperationCanceledException.
        /// </summary>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            try
            {
                // A new list is assigned before anything else, so rows from an earlier load never
                // mix with this one. When a later step fails, Itens keeps the rows added up to
                // that point, or stays empty if the failure comes before the loop.
                Itens = new List<Manutencao_OP_Componentes_GridCol>();
                Stored_Procedure objSQL = new Stored_Procedure("sp_Negocios_Manutencao_OP_Componentes_Atualizar_Grid");

                // Convert.ToInt32 means Tipo_Data must convert to a whole number, which is sent as
                // a TinyInt. The value goes out on every call, with no empty case.
                objSQL.Adicionar_Parametro("@Tipo_Data", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Data));

                // Both dates travel together. When Data_Preenchida is false, the two bounds are
                // sent as DBNull whatever Data_Inicial and Data_Final hold, so stale dates left in
                // the filter are ignored.
                if (Filtros.Data_Preenchida)
                {
                    objSQL.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Filtros.Data_Inicial);
                    objSQL.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Filtros.Data_Final);
                }
                else
                {
                    objSQL.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                    objSQL.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
                }

                // The text filters in this block follow one rule: null, empty or whitespace-only
                // becomes DBNull, and any other value is sent trimmed. For example, "  1234 " goes
                // out as "1234", and "   " goes out as DBNull.
                if (!Filtros.OP.IsNullOrWhiteSpace())
                    objSQL.Adicionar_Parametro("@pror_docu_numb", SqlDbType.VarChar, Filtros.OP.Trim());
                else
                    objSQL.Adicionar_Parametro("@pror_docu_numb", SqlDbType.VarChar, DBNull.Value);

                if (!Filtros.Classificacao.IsNullOrWhiteSpace())
                    objSQL.Adicionar_Parametro("@pror_classificacao", SqlDbType.VarChar, Filtros.Classificacao.Trim());
                else
                    objSQL.Adicionar_Parametro("@pror_classificacao", SqlDbType.VarChar, DBNull.Value);

                if (!Filtros.Nosso_Pedido.IsNullOrWhiteSpace())
                    objSQL.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, Filtros.Nosso_Pedido.Trim());
                else
                    objSQL.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, DBNull.Value);

                if (!Filtros.Pedido_Cliente.IsNullOrWhiteSpace())
                    objSQL.Adicionar_Parametro("@seli_cust_invo", SqlDbType.VarChar, Filtros.Pedido_Cliente.Trim());
                else
                    objSQL.Adicionar_Parametro("@seli_cust_invo", SqlDbType.VarChar, DBNull.Value);

                // This filter is an object and not a string, so null is the empty case. When it is
                // set, only its ID goes to the procedure.
                if (Filtros.Tipo_de_OP != null)
                    objSQL.Adicionar_Parametro("@pror_poty_fkey", SqlDbType.VarChar, Filtros.Tipo_de_OP.ID);
                else
                    objSQL.Adicionar_Parametro("@pror_poty_fkey", SqlDbType.VarChar, DBNull.Value);

                // Unlike the filters above, this value is sent without Trim, so surrounding spaces
                // reach the procedure as typed. Whitespace-only still becomes DBNull.
                if (!Filtros.Programacao_Exibir.IsNullOrWhiteSpace())
                    objSQL.Adicionar_Parametro("@programacao", SqlDbType.VarChar, Filtros.Programacao_Exibir);
                else
                    objSQL.Adicionar_Parametro("@programacao", SqlDbType.VarChar, DBNull.Value);

                // Zero doubles as the empty case. A Posicao that converts to 0 is sent as DBNull,
                // so the value 0 itself can never reach the procedure as a filter.
                if (Filtros.Posicao != 0)
                    objSQL.Adicionar_Parametro("@Posicao", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Posicao));
                else
                    objSQL.Adicionar_Parametro("@Posicao", SqlDbType.TinyInt, DBNull.Value);


                DateTime objData_Servidor = myConexao.Pegar_Data_Servidor();
                // Runs the procedure and fills objSQL.Retorno_DataSet. Only Tables[0] is read
                // below, so any further result sets the procedure returns are ignored.
                myConexao.Carregar_Stored_Procedure(objSQL);

                // Rows are mapped in the order the procedure returns them, and Itens keeps that
                // order.
                foreach (DataRow item in objSQL.Retorno_DataSet.Tables[0].Rows)
                {
                    // Checked once per row, before mapping. If a cancel arrives after 200 of 500
                    // rows, Itens holds 200 items. The exception thrown here goes to the first
                    // catch, because its filter is true.
                    if (token.IsCancellationRequested)
                        throw new OperationCanceledException("Operação cancelada", token);

                    // Each property is set from the column of the same name. The fixed columns use
                    // Convert with no DBNull check, so a NULL in any numeric or date column, such
                    // as GridCol_Emissao, throws and ends the load.
                    Manutencao_OP_Componentes_GridCol objItem = new Manutencao_OP_Componentes_GridCol();
                    // Convert.ToInt32 accepts any numeric column type that fits an int. A value
                    // that is out of range or a NULL throws.
                    objItem.GridCol_ID_OP = Convert.ToInt32(item["GridCol_ID_OP"]);
                    // The ToString calls on the fixed text columns turn NULL into an empty string,
                    // so these properties are never null after mapping.
                    objItem.GridCol_Pkey_OP = item["GridCol_Pkey_OP"].ToString();
                    objItem.GridCol_Numero_OP = item["GridCol_Numero_OP"].ToString();
                    objItem.GridCol_Classificao = item["GridCol_Classificao"].ToString();
                    objItem.GridCol_Numero_PV = item["GridCol_Numero_PV"].ToString();
                    objItem.GridCol_Cliente = item["GridCol_Cliente"].ToString();
                    objItem.GridCol_Produto_Fabricado = item["GridCol_Produto_Fabricado"].ToString();
                    // Convert.ToDateTime on a NULL value throws, so the procedure must return a
                    // date in this column for every row.
                    objItem.GridCol_Emissao = Convert.ToDateTime(item["GridCol_Emissao"]);
                    // The three quantity columns are read independently. Pendente is taken as the
                    // procedure returns it and is not computed here from Solicitado and Produzido.
                    objItem.GridCol_Solicitado = Convert.ToDecimal(item["GridCol_Solicitado"]);
                    objItem.GridCol_Produzido = Convert.ToDecimal(item["GridCol_Produzido"]);
                    objItem.GridCol_Pendente = Convert.ToDecimal(item["GridCol_Pendente"]);
                    objItem.GridCol_Cod_Componente = item["GridCol_Cod_Componente"].ToString();
                    objItem.GridCol_Componente = item["GridCol_Componente"].ToString();
                    // The required quantity and the quantity from the technical sheet are copied
                    // separately, with no check between them.
                    objItem.GridCol_Qtde_Requerida = Convert.ToDecimal(item["GridCol_Qtde_Requerida"]);
                    objItem.GridCol_Qtde_Ficha_Tecnica = Convert.ToDecimal(item["GridCol_Qtde_Ficha_Tecnica"]);
                    objItem.GridCol_Progr = item["GridCol_Progr"].ToString();
                    objItem.GridCol_Almoxarifado_MP = item["GridCol_Almoxarifado_MP"].ToString();
                    objItem.GridCol_Almoxarifado_PA = item["GridCol_Almoxarifado_PA"].ToString();
                    objItem.GridCol_Almoxarifado_WIP = item["GridCol_Almoxarifado_WIP"].ToString();
                    objItem.GridCol_Alerta_Produto = item["GridCol_Alerta_Produto"].ToString();
                    // The three balances for the MP warehouse each come straight from the
                    // procedure, and all three must be non-null.
                    objItem.GridCol_Saldo_Fisico_Almx_MP = Convert.ToDecimal(item["GridCol_Saldo_Fisico_Almx_MP"]);
                    objItem.GridCol_Saldo_Disponivel_Almx_MP = Convert.ToDecimal(item["GridCol_Saldo_Disponivel_Almx_MP"]);
                    objItem.GridCol_Saldo_Empenhado_Almx_MP = Convert.ToDecimal(item["GridCol_Saldo_Empenhado_Almx_MP"]);
                    objItem.GridCol_Fornecedor_Preferencial = item["GridCol_Fornecedor_Preferencial"].ToString();
                    objItem.GridCol_Produto_Pkey = item["GridCol_Produto_Pkey"].ToString();
                    objItem.GridCol_Produto_Pai_Pkey = item["GridCol_Produto_Pai_Pkey"].ToString();
                    // The custom fields are read through CALTARIX_GetValueOrDBNull, while the
                    // fixed columns above use the plain indexer. The ToString call yields an empty
                    // string when the value is DBNull. A fixed column that is missing from the
                    // result set throws and fails the whole load.
                    objItem.GridCol_frext_varchar_01 = item.CALTARIX_GetValueOrDBNull("frext_varchar_01").ToString();
                    objItem.GridCol_frext_varchar_02 = item.CALTARIX_GetValueOrDBNull("frext_varchar_02").ToString();
                    objItem.GridCol_frext_varchar_03 = item.CALTARIX_GetValueOrDBNull("frext_varchar_03").ToString();
                    objItem.GridCol_frext_varchar_04 = item.CALTARIX_GetValueOrDBNull("frext_varchar_04").ToString();
                    objItem.GridCol_frext_varchar_05 = item.CALTARIX_GetValueOrDBNull("frext_varchar_05").ToString();
                    objItem.GridCol_frext_varchar_06 = item.CALTARIX_GetValueOrDBNull("frext_varchar_06").ToString();
                    objItem.GridCol_frext_varchar_07 = item.CALTARIX_GetValueOrDBNull("frext_varchar_07").ToString();
                    objItem.GridCol_frext_varchar_08 = item.CALTARIX_GetValueOrDBNull("frext_varchar_08").ToString();
                    objItem.GridCol_frext_varchar_09 = item.CALTARIX_GetValueOrDBNull("frext_varchar_09").ToString();
                    objItem.GridCol_frext_varchar_10 = item.CALTARIX_GetValueOrDBNull("frext_varchar_10").ToString();
                    objItem.GridCol_frext_varchar_11 = item.CALTARIX_GetValueOrDBNull("frext_varchar_11").ToString();
                    objItem.GridCol_frext_varchar_12 = item.CALTARIX_GetValueOrDBNull("frext_varchar_12").ToString();
                    objItem.GridCol_frext_varchar_13 = item.CALTARIX_GetValueOrDBNull("frext_varchar_13").ToString();
                    objItem.GridCol_frext_varchar_14 = item.CALTARIX_GetValueOrDBNull("frext_varchar_14").ToString();
                    objItem.GridCol_frext_varchar_15 = item.CALTARIX_GetValueOrDBNull("frext_varchar_15").ToString();
                    objItem.GridCol_frext_varchar_16 = item.CALTARIX_GetValueOrDBNull("frext_varchar_16").ToString();
                    // When the lookup yields DBNull, the property is assigned its own current
                    // value, which is whatever the new GridCol starts with. Only when a value is
                    // present does the plain indexer read the column a second time and convert it.
                    // The same pattern repeats for all sixteen frext date fields.
                    objItem.GridCol_frext_datetime_01 = (item.CALTARIX_GetValueOrDBNull("frext_datetime_01").Equals(DBNull.Value) ? objItem.GridCol_frext_datetime_01 : Convert.ToDateTime(item["frext_datetime_01"]));
                    objItem.GridCol_frext_datetime_02 = (item.CALTARIX_GetValueOrDBNull("frext_datetime_02").Equals(DBNull.Value) ? objItem.GridCol_frext_datetime_02 : Convert.ToDateTime(item["frext_datetime_02"]));
                    objItem.GridCol_frext_datetime_03 = (item.CALTARIX_GetValueOrDBNull("frext_datetime_03").Equals(DBNull.Value) ? objItem.GridCol_frext_datetime_03 : Convert.ToDateTime(item["frext_datetime_03"]));
                    objItem.GridCol_frext_datetime_04 = (item.CALTARIX_GetValueOrDBNull("frext_datetime_04").Equals(DBNull.Value) ? objItem.GridCol_frext_datetime_04 : Convert.ToDateTime(item["frext_datetime_04"]));
                    objItem.GridCol_frext_datetime_05 = (item.CALTARIX_GetValueOrDBNull("frext_datetime_05").Equals(DBNull.Value) ? objItem.GridCol_frext_datetime_05 : Convert.ToDateTime(item["frext_datetime_05"]));
                    objItem.GridCol_frext_datetime_06 = (item.CALTARIX_GetValueOrDBNull("frext_datetime_06").Equals(DBNull.Value) ? objItem.GridCol_frext_datetime_06 : Convert.ToDateTime(item["frext_datetime_06"]));
                    objItem.GridCol_frext_datetime_07 = (item.CALTARIX_GetValueOrDBNull("frext_datetime_07").Equals(DBNull.Value) ? objItem.GridCol_frext_datetime_07 : Convert.ToDateTime(item["frext_datetime_07"]));
                    objItem.GridCol_frext_datetime_08 = (item.CALTARIX_GetValueOrDBNull("frext_datetime_08").Equals(DBNull.Value) ? objItem.GridCol_frext_datetime_08 : Convert.ToDateTime(item["frext_datetime_08"]));
                    objItem.GridCol_frext_datetime_09 = (item.CALTARIX_GetValueOrDBNull("frext_datetime_09").Equals(DBNull.Value) ? objItem.GridCol_frext_datetime_09 : Convert.ToDateTime(item["frext_datetime_09"]));
                    objItem.GridCol_frext_datetime_10 = (item.CALTARIX_GetValueOrDBNull("frext_datetime_10").Equals(DBNull.Value) ? objItem.GridCol_frext_datetime_10 : Convert.ToDateTime(item["frext_datetime_10"]));
                    objItem.GridCol_frext_datetime_11 = (item.CALTARIX_GetValueOrDBNull("frext_datetime_11").Equals(DBNull.Value) ? objItem.GridCol_frext_datetime_11 : Convert.ToDateTime(item["frext_datetime_11"]));
                    objItem.GridCol_frext_datetime_12 = (item.CALTARIX_GetValueOrDBNull("frext_datetime_12").Equals(DBNull.Value) ? objItem.GridCol_frext_datetime_12 : Convert.ToDateTime(item["frext_datetime_12"]));
                    objItem.GridCol_frext_datetime_13 = (item.CALTARIX_GetValueOrDBNull("frext_datetime_13").Equals(DBNull.Value) ? objItem.GridCol_frext_datetime_13 : Convert.ToDateTime(item["frext_datetime_13"]));
                    objItem.GridCol_frext_datetime_14 = (item.CALTARIX_GetValueOrDBNull("frext_datetime_14").Equals(DBNull.Value) ? objItem.GridCol_frext_datetime_14 : Convert.ToDateTime(item["frext_datetime_14"]));
                    objItem.GridCol_frext_datetime_15 = (item.CALTARIX_GetValueOrDBNull("frext_datetime_15").Equals(DBNull.Value) ? objItem.GridCol_frext_datetime_15 : Convert.ToDateTime(item["frext_datetime_15"]));
                    objItem.GridCol_frext_datetime_16 = (item.CALTARIX_GetValueOrDBNull("frext_datetime_16").Equals(DBNull.Value) ? objItem.GridCol_frext_datetime_16 : Convert.ToDateTime(item["frext_datetime_16"]));
                    // A DBNull lookup maps to 0, so an absent value and a stored zero look the
                    // same in the grid. For example, NULL gives 0 and 12.5 gives 12.5m. This
                    // pattern repeats for all sixteen frext numeric fields.
                    objItem.GridCol_frext_numeric_01 = (item.CALTARIX_GetValueOrDBNull("frext_numeric_01").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["frext_numeric_01"]));
                    objItem.GridCol_frext_numeric_02 = (item.CALTARIX_GetValueOrDBNull("frext_numeric_02").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["frext_numeric_02"]));
                    objItem.GridCol_frext_numeric_03 = (item.CALTARIX_GetValueOrDBNull("frext_numeric_03").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["frext_numeric_03"]));
                    objItem.GridCol_frext_numeric_04 = (item.CALTARIX_GetValueOrDBNull("frext_numeric_04").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["frext_numeric_04"]));
                    objItem.GridCol_frext_numeric_05 = (item.CALTARIX_GetValueOrDBNull("frext_numeric_05").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["frext_numeric_05"]));
                    objItem.GridCol_frext_numeric_06 = (item.CALTARIX_GetValueOrDBNull("frext_numeric_06").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["frext_numeric_06"]));
                    objItem.GridCol_frext_numeric_07 = (item.CALTARIX_GetValueOrDBNull("frext_numeric_07").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["frext_numeric_07"]));
                    objItem.GridCol_frext_numeric_08 = (item.CALTARIX_GetValueOrDBNull("frext_numeric_08").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["frext_numeric_08"]));
                    objItem.GridCol_frext_numeric_09 = (item.CALTARIX_GetValueOrDBNull("frext_numeric_09").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["frext_numeric_09"]));
                    objItem.GridCol_frext_numeric_10 = (item.CALTARIX_GetValueOrDBNull("frext_numeric_10").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["frext_numeric_10"]));
                    objItem.GridCol_frext_numeric_11 = (item.CALTARIX_GetValueOrDBNull("frext_numeric_11").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["frext_numeric_11"]));
                    objItem.GridCol_frext_numeric_12 = (item.CALTARIX_GetValueOrDBNull("frext_numeric_12").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["frext_numeric_12"]));
                    objItem.GridCol_frext_numeric_13 = (item.CALTARIX_GetValueOrDBNull("frext_numeric_13").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["frext_numeric_13"]));
                    objItem.GridCol_frext_numeric_14 = (item.CALTARIX_GetValueOrDBNull("frext_numeric_14").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["frext_numeric_14"]));
                    objItem.GridCol_frext_numeric_15 = (item.CALTARIX_GetValueOrDBNull("frext_numeric_15").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["frext_numeric_15"]));
                    objItem.GridCol_frext_numeric_16 = (item.CALTARIX_GetValueOrDBNull("frext_numeric_16").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["frext_numeric_16"]));
                    // The && short-circuits, so Convert.ToBoolean runs only when a value is
                    // present. DBNull gives false, a stored 1 gives true and a stored 0 gives
                    // false. All sixteen frext bit fields follow this rule.
                    objItem.GridCol_frext_bit_01 = !item.CALTARIX_GetValueOrDBNull("frext_bit_01").Equals(DBNull.Value) && Convert.ToBoolean(item["frext_bit_01"]);
                    objItem.GridCol_frext_bit_02 = !item.CALTARIX_GetValueOrDBNull("frext_bit_02").Equals(DBNull.Value) && Convert.ToBoolean(item["frext_bit_02"]);
                    objItem.GridCol_frext_bit_03 = !item.CALTARIX_GetValueOrDBNull("frext_bit_03").Equals(DBNull.Value) && Convert.ToBoolean(item["frext_bit_03"]);
                    objItem.GridCol_frext_bit_04 = !item.CALTARIX_GetValueOrDBNull("frext_bit_04").Equals(DBNull.Value) && Convert.ToBoolean(item["frext_bit_04"]);
                    objItem.GridCol_frext_bit_05 = !item.CALTARIX_GetValueOrDBNull("frext_bit_05").Equals(DBNull.Value) && Convert.ToBoolean(item["frext_bit_05"]);
                    objItem.GridCol_frext_bit_06 = !item.CALTARIX_GetValueOrDBNull("frext_bit_06").Equals(DBNull.Value) && Convert.ToBoolean(item["frext_bit_06"]);
                    objItem.GridCol_frext_bit_07 = !item.CALTARIX_GetValueOrDBNull("frext_bit_07").Equals(DBNull.Value) && Convert.ToBoolean(item["frext_bit_07"]);
                    objItem.GridCol_frext_bit_08 = !item.CALTARIX_GetValueOrDBNull("frext_bit_08").Equals(DBNull.Value) && Convert.ToBoolean(item["frext_bit_08"]);
                    objItem.GridCol_frext_bit_09 = !item.CALTARIX_GetValueOrDBNull("frext_bit_09").Equals(DBNull.Value) && Convert.ToBoolean(item["frext_bit_09"]);
                    objItem.GridCol_frext_bit_10 = !item.CALTARIX_GetValueOrDBNull("frext_bit_10").Equals(DBNull.Value) && Convert.ToBoolean(item["frext_bit_10"]);
                    objItem.GridCol_frext_bit_11 = !item.CALTARIX_GetValueOrDBNull("frext_bit_11").Equals(DBNull.Value) && Convert.ToBoolean(item["frext_bit_11"]);
                    objItem.GridCol_frext_bit_12 = !item.CALTARIX_GetValueOrDBNull("frext_bit_12").Equals(DBNull.Value) && Convert.ToBoolean(item["frext_bit_12"]);
                    objItem.GridCol_frext_bit_13 = !item.CALTARIX_GetValueOrDBNull("frext_bit_13").Equals(DBNull.Value) && Convert.ToBoolean(item["frext_bit_13"]);
                    objItem.GridCol_frext_bit_14 = !item.CALTARIX_GetValueOrDBNull("frext_bit_14").Equals(DBNull.Value) && Convert.ToBoolean(item["frext_bit_14"]);
                    objItem.GridCol_frext_bit_15 = !item.CALTARIX_GetValueOrDBNull("frext_bit_15").Equals(DBNull.Value) && Convert.ToBoolean(item["frext_bit_15"]);
                    objItem.GridCol_frext_bit_16 = !item.CALTARIX_GetValueOrDBNull("frext_bit_16").Equals(DBNull.Value) && Convert.ToBoolean(item["frext_bit_16"]);
                    // The prext text fields follow the same rule as the frext ones: DBNull becomes
                    // an empty string, so these properties are never null.
                    objItem.GridCol_prext_varchar_01 = item.CALTARIX_GetValueOrDBNull("prext_varchar_01").ToString();
                    objItem.GridCol_prext_varchar_02 = item.CALTARIX_GetValueOrDBNull("prext_varchar_02").ToString();
                    objItem.GridCol_prext_varchar_03 = item.CALTARIX_GetValueOrDBNull("prext_varchar_03").ToString();
                    objItem.GridCol_prext_varchar_04 = item.CALTARIX_GetValueOrDBNull("prext_varchar_04").ToString();
                    objItem.GridCol_prext_varchar_05 = item.CALTARIX_GetValueOrDBNull("prext_varchar_05").ToString();
                    objItem.GridCol_prext_varchar_06 = item.CALTARIX_GetValueOrDBNull("prext_varchar_06").ToString();
                    objItem.GridCol_prext_varchar_07 = item.CALTARIX_GetValueOrDBNull("prext_varchar_07").ToString();
                    objItem.GridCol_prext_varchar_08 = item.CALTARIX_GetValueOrDBNull("prext_varchar_08").ToString();
                    objItem.GridCol_prext_varchar_09 = item.CALTARIX_GetValueOrDBNull("prext_varchar_09").ToString();
                    objItem.GridCol_prext_varchar_10 = item.CALTARIX_GetValueOrDBNull("prext_varchar_10").ToString();
                    objItem.GridCol_prext_varchar_11 = item.CALTARIX_GetValueOrDBNull("prext_varchar_11").ToString();
                    objItem.GridCol_prext_varchar_12 = item.CALTARIX_GetValueOrDBNull("prext_varchar_12").ToString();
                    objItem.GridCol_prext_varchar_13 = item.CALTARIX_GetValueOrDBNull("prext_varchar_13").ToString();
                    objItem.GridCol_prext_varchar_14 = item.CALTARIX_GetValueOrDBNull("prext_varchar_14").ToString();
                    objItem.GridCol_prext_varchar_15 = item.CALTARIX_GetValueOrDBNull("prext_varchar_15").ToString();
                    objItem.GridCol_prext_varchar_16 = item.CALTARIX_GetValueOrDBNull("prext_varchar_16").ToString();
                    // The prext date fields keep the object's initial value on DBNull and are
                    // converted only when a value is present, as with the frext dates.
                    objItem.GridCol_prext_datetime_01 = (item.CALTARIX_GetValueOrDBNull("prext_datetime_01").Equals(DBNull.Value) ? objItem.GridCol_prext_datetime_01 : Convert.ToDateTime(item["prext_datetime_01"]));
                    objItem.GridCol_prext_datetime_02 = (item.CALTARIX_GetValueOrDBNull("prext_datetime_02").Equals(DBNull.Value) ? objItem.GridCol_prext_datetime_02 : Convert.ToDateTime(item["prext_datetime_02"]));
                    objItem.GridCol_prext_datetime_03 = (item.CALTARIX_GetValueOrDBNull("prext_datetime_03").Equals(DBNull.Value) ? objItem.GridCol_prext_datetime_03 : Convert.ToDateTime(item["prext_datetime_03"]));
                    objItem.GridCol_prext_datetime_04 = (item.CALTARIX_GetValueOrDBNull("prext_datetime_04").Equals(DBNull.Value) ? objItem.GridCol_prext_datetime_04 : Convert.ToDateTime(item["prext_datetime_04"]));
                    objItem.GridCol_prext_datetime_05 = (item.CALTARIX_GetValueOrDBNull("prext_datetime_05").Equals(DBNull.Value) ? objItem.GridCol_prext_datetime_05 : Convert.ToDateTime(item["prext_datetime_05"]));
                    objItem.GridCol_prext_datetime_06 = (item.CALTARIX_GetValueOrDBNull("prext_datetime_06").Equals(DBNull.Value) ? objItem.GridCol_prext_datetime_06 : Convert.ToDateTime(item["prext_datetime_06"]));
                    objItem.GridCol_prext_datetime_07 = (item.CALTARIX_GetValueOrDBNull("prext_datetime_07").Equals(DBNull.Value) ? objItem.GridCol_prext_datetime_07 : Convert.ToDateTime(item["prext_datetime_07"]));
                    objItem.GridCol_prext_datetime_08 = (item.CALTARIX_GetValueOrDBNull("prext_datetime_08").Equals(DBNull.Value) ? objItem.GridCol_prext_datetime_08 : Convert.ToDateTime(item["prext_datetime_08"]));
                    objItem.GridCol_prext_datetime_09 = (item.CALTARIX_GetValueOrDBNull("prext_datetime_09").Equals(DBNull.Value) ? objItem.GridCol_prext_datetime_09 : Convert.ToDateTime(item["prext_datetime_09"]));
                    objItem.GridCol_prext_datetime_10 = (item.CALTARIX_GetValueOrDBNull("prext_datetime_10").Equals(DBNull.Value) ? objItem.GridCol_prext_datetime_10 : Convert.ToDateTime(item["prext_datetime_10"]));
                    objItem.GridCol_prext_datetime_11 = (item.CALTARIX_GetValueOrDBNull("prext_datetime_11").Equals(DBNull.Value) ? objItem.GridCol_prext_datetime_11 : Convert.ToDateTime(item["prext_datetime_11"]));
                    objItem.GridCol_prext_datetime_12 = (item.CALTARIX_GetValueOrDBNull("prext_datetime_12").Equals(DBNull.Value) ? objItem.GridCol_prext_datetime_12 : Convert.ToDateTime(item["prext_datetime_12"]));
                    objItem.GridCol_prext_datetime_13 = (item.CALTARIX_GetValueOrDBNull("prext_datetime_13").Equals(DBNull.Value) ? objItem.GridCol_prext_datetime_13 : Convert.ToDateTime(item["prext_datetime_13"]));
                    objItem.GridCol_prext_datetime_14 = (item.CALTARIX_GetValueOrDBNull("prext_datetime_14").Equals(DBNull.Value) ? objItem.GridCol_prext_datetime_14 : Convert.ToDateTime(item["prext_datetime_14"]));
                    objItem.GridCol_prext_datetime_15 = (item.CALTARIX_GetValueOrDBNull("prext_datetime_15").Equals(DBNull.Value) ? objItem.GridCol_prext_datetime_15 : Convert.ToDateTime(item["prext_datetime_15"]));
                    objItem.GridCol_prext_datetime_16 = (item.CALTARIX_GetValueOrDBNull("prext_datetime_16").Equals(DBNull.Value) ? objItem.GridCol_prext_datetime_16 : Convert.ToDateTime(item["prext_datetime_16"]));
                    // The prext numeric fields map DBNull to 0, so an empty value cannot be told
                    // apart from zero, as with the frext numbers.
                    objItem.GridCol_prext_numeric_01 = (item.CALTARIX_GetValueOrDBNull("prext_numeric_01").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["prext_numeric_01"]));
                    objItem.GridCol_prext_numeric_02 = (item.CALTARIX_GetValueOrDBNull("prext_numeric_02").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["prext_numeric_02"]));
                    objItem.GridCol_prext_numeric_03 = (item.CALTARIX_GetValueOrDBNull("prext_numeric_03").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["prext_numeric_03"]));
                    objItem.GridCol_prext_numeric_04 = (item.CALTARIX_GetValueOrDBNull("prext_numeric_04").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["prext_numeric_04"]));
                    objItem.GridCol_prext_numeric_05 = (item.CALTARIX_GetValueOrDBNull("prext_numeric_05").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["prext_numeric_05"]));
                    objItem.GridCol_prext_numeric_06 = (item.CALTARIX_GetValueOrDBNull("prext_numeric_06").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["prext_numeric_06"]));
                    objItem.GridCol_prext_numeric_07 = (item.CALTARIX_GetValueOrDBNull("prext_numeric_07").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["prext_numeric_07"]));
                    objItem.GridCol_prext_numeric_08 = (item.CALTARIX_GetValueOrDBNull("prext_numeric_08").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["prext_numeric_08"]));
                    objItem.GridCol_prext_numeric_09 = (item.CALTARIX_GetValueOrDBNull("prext_numeric_09").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["prext_numeric_09"]));
                    objItem.GridCol_prext_numeric_10 = (item.CALTARIX_GetValueOrDBNull("prext_numeric_10").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["prext_numeric_10"]));
                    objItem.GridCol_prext_numeric_11 = (item.CALTARIX_GetValueOrDBNull("prext_numeric_11").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["prext_numeric_11"]));
                    objItem.GridCol_prext_numeric_12 = (item.CALTARIX_GetValueOrDBNull("prext_numeric_12").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["prext_numeric_12"]));
                    objItem.GridCol_prext_numeric_13 = (item.CALTARIX_GetValueOrDBNull("prext_numeric_13").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["prext_numeric_13"]));
                    objItem.GridCol_prext_numeric_14 = (item.CALTARIX_GetValueOrDBNull("prext_numeric_14").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["prext_numeric_14"]));
                    objItem.GridCol_prext_numeric_15 = (item.CALTARIX_GetValueOrDBNull("prext_numeric_15").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["prext_numeric_15"]));
                    objItem.GridCol_prext_numeric_16 = (item.CALTARIX_GetValueOrDBNull("prext_numeric_16").Equals(DBNull.Value) ? 0 : Convert.ToDecimal(item["prext_numeric_16"]));

                    // The item is added only after every column has mapped. A row that fails
                    // partway is never added, and the rows before it stay in Itens.
                    Itens.Add(objItem);
                }

                // Null is the success signal. Callers test the return value instead of catching
                // exceptions.
                return null;
            }
            catch (Exception ex) when (token.IsCancellationRequested)
            {
                // The filter sends anything raised after cancellation here, including errors from
                // the procedure call and the row-loop cancel itself. That exception becomes the
                // inner exception, so its details stay reachable through InnerException.
                return new OperationCanceledException("Operação cancelada", ex, token);
            }
            catch(Exception ex)
            {
                // Any other failure is returned unchanged, for example a conversion error on a
                // NULL fixed column, or a database error when cancellation was not requested.
                return ex;
            }
        }

    }
}
