/*
 * Loads the rows for a grid of production orders and their components by running one stored
 * procedure with the current filter values and turning each returned row into a
 * Manutencao_OP_Componentes_GridCol. Callers fill the Filtros object first and then call
 * Atualizar_Grid. That call rebuilds Itens from scratch, sends every filter as a parameter (blank
 * filters go as database nulls), reads only the first result table, and maps the fixed columns and
 * the numbered extension columns one by one. Errors are not thrown to the caller: the method
 * returns the exception, or null on success, so callers must check the return value before
 * trusting Itens.
 */
using EVRANOLib.Extensions;
using CALTARIX.Std.Extensions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

namespace BriveVan.Negocios.Producao.OP {
    /// <summary>
    /// Pairs a set of filter values with the result list they produce; state lives in Filtros and
    /// Itens and is shared across calls, so one instance can be re-queried after changing filters.
    /// </summary>
    public class Manutencao_OP_Componentes : ClasseBaseConexao {
        /// <summary>
        /// Exposes the filter object without a setter, so callers cannot swap it out but must
        /// change its properties in place before calling Atualizar_Grid; each call reads the values
        /// as they are at that moment.
        /// </summary>
        public Manutencao_OP_Filtro Filtros { get => myFiltros; }
        /// <summary>
        /// Created once with the instance, so Filtros is never null and filter values persist
        /// between grid refreshes.
        /// </summary>
        private Manutencao_OP_Filtro myFiltros = new();
        /// <summary>
        /// Holds the rows from the last Atualizar_Grid call; the private setter means only that
        /// method replaces the list, which it does at the start of every call, so a list reference
        /// taken earlier keeps the old rows.
        /// </summary>
        public List<Manutencao_OP_Componentes_GridCol> Itens { get; private set; } = new();
        /// <summary>
        /// Each constructor only hands its arguments to the base class, which supplies the
        /// myConexao used to run the procedure.
        /// </summary>
        public Manutencao_OP_Componentes(clsSessao objSessao) : base(objSessao) { }
        public Manutencao_OP_Componentes(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Manutencao_OP_Componentes(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Realiza a consulta e os resultados da grade
        /// </summary>
        /// <param name="token"></param>
        /// <returns> Caso de erro retorna o erro, caso contrario retorna null. </returns>
        public Exception? Atualizar_Grid( CancellationToken token ) {
            // Works in three phases: build the parameter list from Filtros, run the procedure,
            // then map each row of the first result table into a new item appended to Itens. Any
            // exception from these phases is caught below and returned instead of thrown.
            try {
                // Replaced before anything else, so a failed or cancelled call never leaves the
                // previous results in Itens; it holds either nothing or the rows mapped before the
                // failure.
                Itens = new List<Manutencao_OP_Componentes_GridCol>();

                // The procedure name is fixed; the column names read below must match what this
                // procedure returns, or the DataRow indexer throws and the error is returned.
                var objSP = new EVRANO.Stored_Procedure( "sp_Negocios_Manutencao_OP_Componentes_Atualizar_Grid" );

                // The date-type filter is always sent, as the integer value of its enum member,
                // even when no date range is set.
                objSP.Adicionar_Parametro( "@Tipo_Data", SqlDbType.TinyInt, Convert.ToInt32( Filtros.Tipo_Data ) );
                // Both dates go together or neither does: when Data_Preenchida is true both bounds
                // are sent as given, otherwise both parameters are database null, so the procedure
                // gets no half-open range from this code.
                if ( Filtros.Data_Preenchida ) {
                    objSP.Adicionar_Parametro( "@Data_Inicial", SqlDbType.DateTime, Filtros.Data_Inicial );
                    objSP.Adicionar_Parametro( "@Data_Final", SqlDbType.DateTime, Filtros.Data_Final );
                } else {
                    objSP.Adicionar_Parametro( "@Data_Inicial", SqlDbType.DateTime, DBNull.Value );
                    objSP.Adicionar_Parametro( "@Data_Final", SqlDbType.DateTime, DBNull.Value );
                }
                // Text filters follow one rule: when blank by IsNullOrWhiteSpace the parameter is
                // database null, otherwise the value is trimmed before sending. For example an OP
                // filter of "  1234 " is sent as "1234", and "   " is sent as null.
                if ( !Filtros.OP.IsNullOrWhiteSpace() ) objSP.Adicionar_Parametro( "@pror_docu_numb", SqlDbType.VarChar, Filtros.OP.Trim() ); else objSP.Adicionar_Parametro( "@pror_docu_numb", SqlDbType.VarChar, DBNull.Value );
                if ( !Filtros.Classificacao.IsNullOrWhiteSpace() ) objSP.Adicionar_Parametro( "@pror_classificacao", SqlDbType.VarChar, Filtros.Classificacao.Trim() ); else objSP.Adicionar_Parametro( "@pror_classificacao", SqlDbType.VarChar, DBNull.Value );
                if ( !Filtros.Nosso_Pedido.IsNullOrWhiteSpace() ) objSP.Adicionar_Parametro( "@selo_docu_numb", SqlDbType.VarChar, Filtros.Nosso_Pedido.Trim() ); else objSP.Adicionar_Parametro( "@selo_docu_numb", SqlDbType.VarChar, DBNull.Value );
                if ( !Filtros.Pedido_Cliente.IsNullOrWhiteSpace() ) objSP.Adicionar_Parametro( "@seli_cust_invo", SqlDbType.VarChar, Filtros.Pedido_Cliente.Trim() ); else objSP.Adicionar_Parametro( "@seli_cust_invo", SqlDbType.VarChar, DBNull.Value );
                // Here the test is a null reference rather than blank text: when a type is chosen
                // its ID is sent as VarChar, otherwise the parameter is null.
                if ( Filtros.Tipo_de_OP != null ) objSP.Adicionar_Parametro( "@pror_poty_fkey", SqlDbType.VarChar, Filtros.Tipo_de_OP.ID ); else objSP.Adicionar_Parametro( "@pror_poty_fkey", SqlDbType.VarChar, DBNull.Value );
                // Unlike the other text filters this value is sent exactly as held, without Trim,
                // so surrounding spaces reach the procedure.
                if ( !Filtros.Programacao_Exibir.IsNullOrWhiteSpace() ) objSP.Adicionar_Parametro( "@programacao", SqlDbType.VarChar, Filtros.Programacao_Exibir ); else objSP.Adicionar_Parametro( "@programacao", SqlDbType.VarChar, DBNull.Value );
                // Indeterminado stands for no position filter and becomes database null; any other
                // member is sent as its integer value in a TinyInt parameter.
                if ( Filtros.Posicao != eSim_Nao.Indeterminado ) objSP.Adicionar_Parametro( "@Posicao", SqlDbType.TinyInt, Convert.ToInt32( Filtros.Posicao ) ); else objSP.Adicionar_Parametro( "@Posicao", SqlDbType.TinyInt, DBNull.Value );

                DateTime dtHora_Servidor = myConexao.Pegar_Data_Servidor();

                // Runs the procedure on the base connection and leaves the results in
                // objSP.Retorno_DataSet; the cancellation token is not passed here, so a running
                // query is not interrupted by it.
                myConexao.Carregar_Stored_Procedure( objSP );

                // Only the first table of the returned DataSet is read. An empty table leaves
                // Itens empty and the method still returns null.
                foreach ( DataRow drwConsulta in objSP.Retorno_DataSet.Tables[ 0 ].Rows ) {
                    // Cancellation is checked once per row, between rows only. The thrown
                    // exception is caught by the first catch below, since the token is then
                    // cancelled, and is returned wrapped in a new OperationCanceledException.
                    if ( token.IsCancellationRequested ) throw new OperationCanceledException( "Operação cancelada", token );

                    // A fresh item per row, so fields not set from the row keep whatever initial
                    // values this type gives them; the extension date fields below rely on that.
                    Manutencao_OP_Componentes_GridCol objItem = new Manutencao_OP_Componentes_GridCol();

                    // The fixed columns are mapped without null checks. Text columns use ToString,
                    // which turns a database null into an empty string. Numeric and date columns
                    // use Convert, which throws InvalidCastException on a null, so one null there
                    // stops the loop and the exception is returned with the rows mapped so far
                    // left in Itens.
                    objItem.GridCol_ID_OP = Convert.ToInt32( drwConsulta[ "GridCol_ID_OP" ] );
                    objItem.GridCol_Pkey_OP = drwConsulta[ "GridCol_Pkey_OP" ].ToString();
                    objItem.GridCol_Numero_OP = drwConsulta[ "GridCol_Numero_OP" ].ToString();
                    objItem.GridCol_Classificao = drwConsulta[ "GridCol_Classificao" ].ToString();
                    objItem.GridCol_Numero_PV = drwConsulta[ "GridCol_Numero_PV" ].ToString();
                    objItem.GridCol_Cliente = drwConsulta[ "GridCol_Cliente" ].ToString();
                    objItem.GridCol_Produto_Fabricado = drwConsulta[ "GridCol_Produto_Fabricado" ].ToString();
                    // The issue date must be present in every row, since Convert.ToDateTime has no
                    // null branch here.
                    objItem.GridCol_Emissao = Convert.ToDateTime( drwConsulta[ "GridCol_Emissao" ] );
                    // Requested, produced and pending quantities are read as given and not
                    // computed here; for example a row with 10, 4 and 6 is stored as those three
                    // doubles without checking that they add up.
                    objItem.GridCol_Solicitado = Convert.ToDouble( drwConsulta[ "GridCol_Solicitado" ] );
                    objItem.GridCol_Produzido = Convert.ToDouble( drwConsulta[ "GridCol_Produzido" ] );
                    objItem.GridCol_Pendente = Convert.ToDouble( drwConsulta[ "GridCol_Pendente" ] );
                    objItem.GridCol_Cod_Componente = drwConsulta[ "GridCol_Cod_Componente" ].ToString();
                    objItem.GridCol_Componente = drwConsulta[ "GridCol_Componente" ].ToString();
                    objItem.GridCol_Qtde_Requerida = Convert.ToDouble( drwConsulta[ "GridCol_Qtde_Requerida" ] );
                    objItem.GridCol_Qtde_Ficha_Tecnica = Convert.ToDouble( drwConsulta[ "GridCol_Qtde_Ficha_Tecnica" ] );
                    objItem.GridCol_Progr = drwConsulta[ "GridCol_Progr" ].ToString();
                    objItem.GridCol_Almoxarifado_MP = drwConsulta[ "GridCol_Almoxarifado_MP" ].ToString();
                    objItem.GridCol_Almoxarifado_PA = drwConsulta[ "GridCol_Almoxarifado_PA" ].ToString();
                    objItem.GridCol_Almoxarifado_WIP = drwConsulta[ "GridCol_Almoxarifado_WIP" ].ToString();
                    objItem.GridCol_Alerta_Produto = drwConsulta[ "GridCol_Alerta_Produto" ].ToString();
                    objItem.GridCol_Saldo_Fisico_Almx_MP = Convert.ToDouble( drwConsulta[ "GridCol_Saldo_Fisico_Almx_MP" ] );
                    objItem.GridCol_Saldo_Disponivel_Almx_MP = Convert.ToDouble( drwConsulta[ "GridCol_Saldo_Disponivel_Almx_MP" ] );
                    objItem.GridCol_Saldo_Empenhado_Almx_MP = Convert.ToDouble( drwConsulta[ "GridCol_Saldo_Empenhado_Almx_MP" ] );
                    objItem.GridCol_Fornecedor_Preferencial = drwConsulta[ "GridCol_Fornecedor_Preferencial" ].ToString();
                    objItem.GridCol_Produto_Pkey = drwConsulta[ "GridCol_Produto_Pkey" ].ToString();
                    objItem.GridCol_Produto_Pai_Pkey = drwConsulta[ "GridCol_Produto_Pai_Pkey" ].ToString();
                    // Sixteen text extension columns, mapped like the fixed text columns: a null
                    // arrives as an empty string and nothing here can fail except a missing column
                    // name.
                    objItem.GridCol_frext_varchar_01 = drwConsulta[ "frext_varchar_01" ].ToString();
                    objItem.GridCol_frext_varchar_02 = drwConsulta[ "frext_varchar_02" ].ToString();
                    objItem.GridCol_frext_varchar_03 = drwConsulta[ "frext_varchar_03" ].ToString();
                    objItem.GridCol_frext_varchar_04 = drwConsulta[ "frext_varchar_04" ].ToString();
                    objItem.GridCol_frext_varchar_05 = drwConsulta[ "frext_varchar_05" ].ToString();
                    objItem.GridCol_frext_varchar_06 = drwConsulta[ "frext_varchar_06" ].ToString();
                    objItem.GridCol_frext_varchar_07 = drwConsulta[ "frext_varchar_07" ].ToString();
                    objItem.GridCol_frext_varchar_08 = drwConsulta[ "frext_varchar_08" ].ToString();
                    objItem.GridCol_frext_varchar_09 = drwConsulta[ "frext_varchar_09" ].ToString();
                    objItem.GridCol_frext_varchar_10 = drwConsulta[ "frext_varchar_10" ].ToString();
                    objItem.GridCol_frext_varchar_11 = drwConsulta[ "frext_varchar_11" ].ToString();
                    objItem.GridCol_frext_varchar_12 = drwConsulta[ "frext_varchar_12" ].ToString();
                    objItem.GridCol_frext_varchar_13 = drwConsulta[ "frext_varchar_13" ].ToString();
                    objItem.GridCol_frext_varchar_14 = drwConsulta[ "frext_varchar_14" ].ToString();
                    objItem.GridCol_frext_varchar_15 = drwConsulta[ "frext_varchar_15" ].ToString();
                    objItem.GridCol_frext_varchar_16 = drwConsulta[ "frext_varchar_16" ].ToString();
                    // The sixteen date extension columns are null-checked: on null the field is
                    // assigned to itself, so it keeps the value the new item already holds, and
                    // only a non-null value is converted. The item therefore cannot tell a stored
                    // date from an absent one unless its default differs from real dates.
                    objItem.GridCol_frext_datetime_01 = drwConsulta[ "frext_datetime_01" ].Equals( DBNull.Value ) ? objItem.GridCol_frext_datetime_01 : Convert.ToDateTime( drwConsulta[ "frext_datetime_01" ] );
                    objItem.GridCol_frext_datetime_02 = drwConsulta[ "frext_datetime_02" ].Equals( DBNull.Value ) ? objItem.GridCol_frext_datetime_02 : Convert.ToDateTime( drwConsulta[ "frext_datetime_02" ] );
                    objItem.GridCol_frext_datetime_03 = drwConsulta[ "frext_datetime_03" ].Equals( DBNull.Value ) ? objItem.GridCol_frext_datetime_03 : Convert.ToDateTime( drwConsulta[ "frext_datetime_03" ] );
                    objItem.GridCol_frext_datetime_04 = drwConsulta[ "frext_datetime_04" ].Equals( DBNull.Value ) ? objItem.GridCol_frext_datetime_04 : Convert.ToDateTime( drwConsulta[ "frext_datetime_04" ] );
                    objItem.GridCol_frext_datetime_05 = drwConsulta[ "frext_datetime_05" ].Equals( DBNull.Value ) ? objItem.GridCol_frext_datetime_05 : Convert.ToDateTime( drwConsulta[ "frext_datetime_05" ] );
                    objItem.GridCol_frext_datetime_06 = drwConsulta[ "frext_datetime_06" ].Equals( DBNull.Value ) ? objItem.GridCol_frext_datetime_06 : Convert.ToDateTime( drwConsulta[ "frext_datetime_06" ] );
                    objItem.GridCol_frext_datetime_07 = drwConsulta[ "frext_datetime_07" ].Equals( DBNull.Value ) ? objItem.GridCol_frext_datetime_07 : Convert.ToDateTime( drwConsulta[ "frext_datetime_07" ] );
                    objItem.GridCol_frext_datetime_08 = drwConsulta[ "frext_datetime_08" ].Equals( DBNull.Value ) ? objItem.GridCol_frext_datetime_08 : Convert.ToDateTime( drwConsulta[ "frext_datetime_08" ] );
                    objItem.GridCol_frext_datetime_09 = drwConsulta[ "frext_datetime_09" ].Equals( DBNull.Value ) ? objItem.GridCol_frext_datetime_09 : Convert.ToDateTime( drwConsulta[ "frext_datetime_09" ] );
                    objItem.GridCol_frext_datetime_10 = drwConsulta[ "frext_datetime_10" ].Equals( DBNull.Value ) ? objItem.GridCol_frext_datetime_10 : Convert.ToDateTime( drwConsulta[ "frext_datetime_10" ] );
                    objItem.GridCol_frext_datetime_11 = drwConsulta[ "frext_datetime_11" ].Equals( DBNull.Value ) ? objItem.GridCol_frext_datetime_11 : Convert.ToDateTime( drwConsulta[ "frext_datetime_11" ] );
                    objItem.GridCol_frext_datetime_12 = drwConsulta[ "frext_datetime_12" ].Equals( DBNull.Value ) ? objItem.GridCol_frext_datetime_12 : Convert.ToDateTime( drwConsulta[ "frext_datetime_12" ] );
                    objItem.GridCol_frext_datetime_13 = drwConsulta[ "frext_datetime_13" ].Equals( DBNull.Value ) ? objItem.GridCol_frext_datetime_13 : Convert.ToDateTime( drwConsulta[ "frext_datetime_13" ] );
                    objItem.GridCol_frext_datetime_14 = drwConsulta[ "frext_datetime_14" ].Equals( DBNull.Value ) ? objItem.GridCol_frext_datetime_14 : Convert.ToDateTime( drwConsulta[ "frext_datetime_14" ] );
                    objItem.GridCol_frext_datetime_15 = drwConsulta[ "frext_datetime_15" ].Equals( DBNull.Value ) ? objItem.GridCol_frext_datetime_15 : Convert.ToDateTime( drwConsulta[ "frext_datetime_15" ] );
                    objItem.GridCol_frext_datetime_16 = drwConsulta[ "frext_datetime_16" ].Equals( DBNull.Value ) ? objItem.GridCol_frext_datetime_16 : Convert.ToDateTime( drwConsulta[ "frext_datetime_16" ] );
                    objItem.GridCol_frext_numeric_01 = drwConsulta[ "frext_numeric_01" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "frext_numeric_01" ] );
                    objItem.GridCol_frext_numeric_02 = drwConsulta[ "frext_numeric_02" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "frext_numeric_02" ] );
                    objItem.GridCol_frext_numeric_03 = drwConsulta[ "frext_numeric_03" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "frext_numeric_03" ] );
                    objItem.GridCol_frext_numeric_04 = drwConsulta[ "frext_numeric_04" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "frext_numeric_04" ] );
                    objItem.GridCol_frext_numeric_05 = drwConsulta[ "frext_numeric_05" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "frext_numeric_05" ] );
                    objItem.GridCol_frext_numeric_06 = drwConsulta[ "frext_numeric_06" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "frext_numeric_06" ] );
                    objItem.GridCol_frext_numeric_07 = drwConsulta[ "frext_numeric_07" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "frext_numeric_07" ] );
                    objItem.GridCol_frext_numeric_08 = drwConsulta[ "frext_numeric_08" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "frext_numeric_08" ] );
                    objItem.GridCol_frext_numeric_09 = drwConsulta[ "frext_numeric_09" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "frext_numeric_09" ] );
                    objItem.GridCol_frext_numeric_10 = drwConsulta[ "frext_numeric_10" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "frext_numeric_10" ] );
                    objItem.GridCol_frext_numeric_11 = drwConsulta[ "frext_numeric_11" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "frext_numeric_11" ] );
                    objItem.GridCol_frext_numeric_12 = drwConsulta[ "frext_numeric_12" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "frext_numeric_12" ] );
                    objItem.GridCol_frext_numeric_13 = drwConsulta[ "frext_numeric_13" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "frext_numeric_13" ] );
                    objItem.GridCol_frext_numeric_14 = drwConsulta[ "frext_numeric_14" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "frext_numeric_14" ] );
                    objItem.GridCol_frext_numeric_15 = drwConsulta[ "frext_numeric_15" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "frext_numeric_15" ] );
                    objItem.GridCol_frext_numeric_16 = drwConsulta[ "frext_numeric_16" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "frext_numeric_16" ] );
                    // The sixteen flag columns use a short-circuit AND, so a null yields false
                    // without calling Convert.ToBoolean, and a non-null value is converted; a
                    // stored 1 gives true and 0 gives false.
                    objItem.GridCol_frext_bit_01 = !drwConsulta[ "frext_bit_01" ].Equals( DBNull.Value ) && Convert.ToBoolean( drwConsulta[ "frext_bit_01" ] );
                    objItem.GridCol_frext_bit_02 = !drwConsulta[ "frext_bit_02" ].Equals( DBNull.Value ) && Convert.ToBoolean( drwConsulta[ "frext_bit_02" ] );
                    objItem.GridCol_frext_bit_03 = !drwConsulta[ "frext_bit_03" ].Equals( DBNull.Value ) && Convert.ToBoolean( drwConsulta[ "frext_bit_03" ] );
                    objItem.GridCol_frext_bit_04 = !drwConsulta[ "frext_bit_04" ].Equals( DBNull.Value ) && Convert.ToBoolean( drwConsulta[ "frext_bit_04" ] );
                    objItem.GridCol_frext_bit_05 = !drwConsulta[ "frext_bit_05" ].Equals( DBNull.Value ) && Convert.ToBoolean( drwConsulta[ "frext_bit_05" ] );
                    objItem.GridCol_frext_bit_06 = !drwConsulta[ "frext_bit_06" ].Equals( DBNull.Value ) && Convert.ToBoolean( drwConsulta[ "frext_bit_06" ] );
                    objItem.GridCol_frext_bit_07 = !drwConsulta[ "frext_bit_07" ].Equals( DBNull.Value ) && Convert.ToBoolean( drwConsulta[ "frext_bit_07" ] );
                    objItem.GridCol_frext_bit_08 = !drwConsulta[ "frext_bit_08" ].Equals( DBNull.Value ) && Convert.ToBoolean( drwConsulta[ "frext_bit_08" ] );
                    objItem.GridCol_frext_bit_09 = !drwConsulta[ "frext_bit_09" ].Equals( DBNull.Value ) && Convert.ToBoolean( drwConsulta[ "frext_bit_09" ] );
                    objItem.GridCol_frext_bit_10 = !drwConsulta[ "frext_bit_10" ].Equals( DBNull.Value ) && Convert.ToBoolean( drwConsulta[ "frext_bit_10" ] );
                    objItem.GridCol_frext_bit_11 = !drwConsulta[ "frext_bit_11" ].Equals( DBNull.Value ) && Convert.ToBoolean( drwConsulta[ "frext_bit_11" ] );
                    objItem.GridCol_frext_bit_12 = !drwConsulta[ "frext_bit_12" ].Equals( DBNull.Value ) && Convert.ToBoolean( drwConsulta[ "frext_bit_12" ] );
                    objItem.GridCol_frext_bit_13 = !drwConsulta[ "frext_bit_13" ].Equals( DBNull.Value ) && Convert.ToBoolean( drwConsulta[ "frext_bit_13" ] );
                    objItem.GridCol_frext_bit_14 = !drwConsulta[ "frext_bit_14" ].Equals( DBNull.Value ) && Convert.ToBoolean( drwConsulta[ "frext_bit_14" ] );
                    objItem.GridCol_frext_bit_15 = !drwConsulta[ "frext_bit_15" ].Equals( DBNull.Value ) && Convert.ToBoolean( drwConsulta[ "frext_bit_15" ] );
                    objItem.GridCol_frext_bit_16 = !drwConsulta[ "frext_bit_16" ].Equals( DBNull.Value ) && Convert.ToBoolean( drwConsulta[ "frext_bit_16" ] );
                    // The prext group repeats the frext pattern for its own sixteen text columns:
                    // ToString, with null becoming an empty string.
                    objItem.GridCol_prext_varchar_01 = drwConsulta[ "prext_varchar_01" ].ToString();
                    objItem.GridCol_prext_varchar_02 = drwConsulta[ "prext_varchar_02" ].ToString();
                    objItem.GridCol_prext_varchar_03 = drwConsulta[ "prext_varchar_03" ].ToString();
                    objItem.GridCol_prext_varchar_04 = drwConsulta[ "prext_varchar_04" ].ToString();
                    objItem.GridCol_prext_varchar_05 = drwConsulta[ "prext_varchar_05" ].ToString();
                    objItem.GridCol_prext_varchar_06 = drwConsulta[ "prext_varchar_06" ].ToString();
                    objItem.GridCol_prext_varchar_07 = drwConsulta[ "prext_varchar_07" ].ToString();
                    objItem.GridCol_prext_varchar_08 = drwConsulta[ "prext_varchar_08" ].ToString();
                    objItem.GridCol_prext_varchar_09 = drwConsulta[ "prext_varchar_09" ].ToString();
                    objItem.GridCol_prext_varchar_10 = drwConsulta[ "prext_varchar_10" ].ToString();
                    objItem.GridCol_prext_varchar_11 = drwConsulta[ "prext_varchar_11" ].ToString();
                    objItem.GridCol_prext_varchar_12 = drwConsulta[ "prext_varchar_12" ].ToString();
                    objItem.GridCol_prext_varchar_13 = drwConsulta[ "prext_varchar_13" ].ToString();
                    objItem.GridCol_prext_varchar_14 = drwConsulta[ "prext_varchar_14" ].ToString();
                    objItem.GridCol_prext_varchar_15 = drwConsulta[ "prext_varchar_15" ].ToString();
                    objItem.GridCol_prext_varchar_16 = drwConsulta[ "prext_varchar_16" ].ToString();
                    // Same rule as the frext dates: a null keeps the item's initial value for that
                    // field, any other value goes through Convert.ToDateTime.
                    objItem.GridCol_prext_datetime_01 = drwConsulta[ "prext_datetime_01" ].Equals( DBNull.Value ) ? objItem.GridCol_prext_datetime_01 : Convert.ToDateTime( drwConsulta[ "prext_datetime_01" ] );
                    objItem.GridCol_prext_datetime_02 = drwConsulta[ "prext_datetime_02" ].Equals( DBNull.Value ) ? objItem.GridCol_prext_datetime_02 : Convert.ToDateTime( drwConsulta[ "prext_datetime_02" ] );
                    objItem.GridCol_prext_datetime_03 = drwConsulta[ "prext_datetime_03" ].Equals( DBNull.Value ) ? objItem.GridCol_prext_datetime_03 : Convert.ToDateTime( drwConsulta[ "prext_datetime_03" ] );
                    objItem.GridCol_prext_datetime_04 = drwConsulta[ "prext_datetime_04" ].Equals( DBNull.Value ) ? objItem.GridCol_prext_datetime_04 : Convert.ToDateTime( drwConsulta[ "prext_datetime_04" ] );
                    objItem.GridCol_prext_datetime_05 = drwConsulta[ "prext_datetime_05" ].Equals( DBNull.Value ) ? objItem.GridCol_prext_datetime_05 : Convert.ToDateTime( drwConsulta[ "prext_datetime_05" ] );
                    objItem.GridCol_prext_datetime_06 = drwConsulta[ "prext_datetime_06" ].Equals( DBNull.Value ) ? objItem.GridCol_prext_datetime_06 : Convert.ToDateTime( drwConsulta[ "prext_datetime_06" ] );
                    objItem.GridCol_prext_datetime_07 = drwConsulta[ "prext_datetime_07" ].Equals( DBNull.Value ) ? objItem.GridCol_prext_datetime_07 : Convert.ToDateTime( drwConsulta[ "prext_datetime_07" ] );
                    objItem.GridCol_prext_datetime_08 = drwConsulta[ "prext_datetime_08" ].Equals( DBNull.Value ) ? objItem.GridCol_prext_datetime_08 : Convert.ToDateTime( drwConsulta[ "prext_datetime_08" ] );
                    objItem.GridCol_prext_datetime_09 = drwConsulta[ "prext_datetime_09" ].Equals( DBNull.Value ) ? objItem.GridCol_prext_datetime_09 : Convert.ToDateTime( drwConsulta[ "prext_datetime_09" ] );
                    objItem.GridCol_prext_datetime_10 = drwConsulta[ "prext_datetime_10" ].Equals( DBNull.Value ) ? objItem.GridCol_prext_datetime_10 : Convert.ToDateTime( drwConsulta[ "prext_datetime_10" ] );
                    objItem.GridCol_prext_datetime_11 = drwConsulta[ "prext_datetime_11" ].Equals( DBNull.Value ) ? objItem.GridCol_prext_datetime_11 : Convert.ToDateTime( drwConsulta[ "prext_datetime_11" ] );
                    objItem.GridCol_prext_datetime_12 = drwConsulta[ "prext_datetime_12" ].Equals( DBNull.Value ) ? objItem.GridCol_prext_datetime_12 : Convert.ToDateTime( drwConsulta[ "prext_datetime_12" ] );
                    objItem.GridCol_prext_datetime_13 = drwConsulta[ "prext_datetime_13" ].Equals( DBNull.Value ) ? objItem.GridCol_prext_datetime_13 : Convert.ToDateTime( drwConsulta[ "prext_datetime_13" ] );
                    objItem.GridCol_prext_datetime_14 = drwConsulta[ "prext_datetime_14" ].Equals( DBNull.Value ) ? objItem.GridCol_prext_datetime_14 : Convert.ToDateTime( drwConsulta[ "prext_datetime_14" ] );
                    objItem.GridCol_prext_datetime_15 = drwConsulta[ "prext_datetime_15" ].Equals( DBNull.Value ) ? objItem.GridCol_prext_datetime_15 : Convert.ToDateTime( drwConsulta[ "prext_datetime_15" ] );
                    objItem.GridCol_prext_datetime_16 = drwConsulta[ "prext_datetime_16" ].Equals( DBNull.Value ) ? objItem.GridCol_prext_datetime_16 : Convert.ToDateTime( drwConsulta[ "prext_datetime_16" ] );
                    // Same rule as the frext numbers: a null becomes 0, so callers summing these
                    // fields count missing values as zero.
                    objItem.GridCol_prext_numeric_01 = drwConsulta[ "prext_numeric_01" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "prext_numeric_01" ] );
                    objItem.GridCol_prext_numeric_02 = drwConsulta[ "prext_numeric_02" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "prext_numeric_02" ] );
                    objItem.GridCol_prext_numeric_03 = drwConsulta[ "prext_numeric_03" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "prext_numeric_03" ] );
                    objItem.GridCol_prext_numeric_04 = drwConsulta[ "prext_numeric_04" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "prext_numeric_04" ] );
                    objItem.GridCol_prext_numeric_05 = drwConsulta[ "prext_numeric_05" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "prext_numeric_05" ] );
                    objItem.GridCol_prext_numeric_06 = drwConsulta[ "prext_numeric_06" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "prext_numeric_06" ] );
                    objItem.GridCol_prext_numeric_07 = drwConsulta[ "prext_numeric_07" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "prext_numeric_07" ] );
                    objItem.GridCol_prext_numeric_08 = drwConsulta[ "prext_numeric_08" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "prext_numeric_08" ] );
                    objItem.GridCol_prext_numeric_09 = drwConsulta[ "prext_numeric_09" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "prext_numeric_09" ] );
                    objItem.GridCol_prext_numeric_10 = drwConsulta[ "prext_numeric_10" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "prext_numeric_10" ] );
                    objItem.GridCol_prext_numeric_11 = drwConsulta[ "prext_numeric_11" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "prext_numeric_11" ] );
                    objItem.GridCol_prext_numeric_12 = drwConsulta[ "prext_numeric_12" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "prext_numeric_12" ] );
                    objItem.GridCol_prext_numeric_13 = drwConsulta[ "prext_numeric_13" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "prext_numeric_13" ] );
                    objItem.GridCol_prext_numeric_14 = drwConsulta[ "prext_numeric_14" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "prext_numeric_14" ] );
                    objItem.GridCol_prext_numeric_15 = drwConsulta[ "prext_numeric_15" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "prext_numeric_15" ] );
                    // The last mapped field; adding a column to the procedure's result has no
                    // effect on the items until a matching assignment is added in this block.
                    objItem.GridCol_prext_numeric_16 = drwConsulta[ "prext_numeric_16" ].Equals( DBNull.Value ) ? 0 : Convert.ToDouble( drwConsulta[ "prext_numeric_16" ] );

                    // Items are added in the order the procedure returns the rows, so any sorting
                    // in the grid comes from the procedure's ORDER BY or from the caller.
                    Itens.Add( objItem );
                }

                // Null is the success signal; by the method's contract a non-null return means
                // Itens may be partial.
                return null;
            } catch ( Exception ex ) when ( token.IsCancellationRequested ) {
                // Any failure while the token is cancelled, including the exception raised inside
                // the loop or an error from the database call, is reported as an
                // OperationCanceledException carrying the original as its inner exception, so
                // callers can treat cancellation uniformly.
                return new OperationCanceledException( "Operação cancelada", ex, token );
            } catch ( Exception ex ) {
                // All other failures, such as a missing column, a null in a fixed numeric column
                // or a connection error, are returned unchanged, with Itens holding whatever rows
                // were added before it happened.
                return ex;
            }
        }
    }
}
