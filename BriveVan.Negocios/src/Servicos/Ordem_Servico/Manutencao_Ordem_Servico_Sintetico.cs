/*
 * Loads the synthetic service-order grid. Pegar_Procedure turns the mutable Filtros object into a
 * call of one stored procedure, and Atualizar_Grid runs that call over the inherited connection
 * and maps each returned row into a Manutencao_Ordem_Servico_Sintetico_GridCol kept in Itens.
 * Callers set fields on Filtros first and then call Atualizar_Grid, and the filters are read only
 * when the procedure is built, so later edits change only the next refresh. Atualizar_Grid reports
 * failure by returning an Exception rather than throwing it. Unset filters go to the procedure as
 * DBNull, and nullable result columns become null, zero, false or keep their starting value,
 * depending on the column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Servicos.Ordem_Servico
{
    /// <summary>
    /// Connection handling comes from ClasseBaseConexao: Atualizar_Grid runs its query through the
    /// inherited myConexao, so whichever constructor is used decides which connection serves the
    /// grid.
    /// </summary>
    public class Manutencao_Ordem_Servico_Sintetico : ClasseBaseConexao
    {
        /// <summary>
        /// Filtros para serem utilizados na procedure
        /// </summary>
        public Ordem_Servico_Filtro Filtros { get { return myFiltros; } }
        /// <summary>
        /// Created once with the object and exposed only through the read-only Filtros getter, so
        /// callers change filters by setting properties on this same instance. Those values stay in
        /// place between refreshes until the caller changes them.
        /// </summary>
        private Ordem_Servico_Filtro myFiltros = new Ordem_Servico_Filtro();
        #region Construtores
        /// <summary>
        /// Each constructor only forwards its arguments to the base class. The overloads differ in
        /// whether nothing more, a connection string or an existing ConexaoSqlClient is handed
        /// over.
        /// </summary>
        public Manutencao_Ordem_Servico_Sintetico(clsSessao objSessao) : base(objSessao)
        { }
        public Manutencao_Ordem_Servico_Sintetico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }
        public Manutencao_Ordem_Servico_Sintetico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }
        #endregion
        /// <summary>
        /// Pega as ordens de serviços no objeto ( propriedade ) Itens
        /// </summary>
        public List<Manutencao_Ordem_Servico_Sintetico_GridCol> Itens { get; private set; } = new List<Manutencao_Ordem_Servico_Sintetico_GridCol>();
        /// <summary>
        /// Retorna a stored procedure com os filtros da propriedade Filtros - (outras stored procedures devem carregar os filtros aqui durante a programação)
        /// </summary>
        public Stored_Procedure Pegar_Procedure()
        {
            // A new procedure object is built on every call from the current Filtros values. Each
            // branch below adds its parameter either with a value or with DBNull, so all 14
            // parameters are sent every time and the procedure never sees a missing argument, only
            // a null one.
            Stored_Procedure myRetorno = new Stored_Procedure("sp_Negocios_Manutencao_Ordem_Servico_Sintetico_Atualizar_Grid");

            // Only the filial's ID is sent, typed as Char. When Filial is null, DBNull is sent and
            // the site does not restrict the result.
            if(Filtros.Filial != null)
                myRetorno.Adicionar_Parametro("@oser_site", SqlDbType.Char, Filtros.Filial.ID);
            else
                myRetorno.Adicionar_Parametro("@oser_site", SqlDbType.Char, DBNull.Value);

            // The end of the opening period is sent only together with its start and is passed
            // as set, or as DBNull if it is DateTime.MinValue. If the start is DateTime.MinValue,
            // both bounds go as DBNull, so an end set on its own is ignored.
            if (Filtros.Data_Abertura_Inicio != DateTime.MinValue)
            {
                // The start date is sent unchanged as DateTime. Any time-of-day part it carries
                // reaches the procedure as is.
                myRetorno.Adicionar_Parametro("@Abertura_Data_Inicial", SqlDbType.DateTime, Filtros.Data_Abertura_Inicio);
                // The cast to object is needed so that both arms of the conditional share a type,
                // because DateTime and DBNull have no common type otherwise.
                myRetorno.Adicionar_Parametro("@Abertura_Data_Final", SqlDbType.DateTime, Filtros.Data_Abertura_Fim != DateTime.MinValue ? (object)Filtros.Data_Abertura_Fim : DBNull.Value);
            }
            else
            {
                myRetorno.Adicionar_Parametro("@Abertura_Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                myRetorno.Adicionar_Parametro("@Abertura_Data_Final", SqlDbType.DateTime, DBNull.Value);
            }
            // The closing period uses the same pairing as the opening period. If
            // Data_Encerramento_Inicio is left at MinValue, both closing bounds go as DBNull,
            // whatever Data_Encerramento_Fim holds.
            if (Filtros.Data_Encerramento_Inicio != DateTime.MinValue)
            {
                myRetorno.Adicionar_Parametro("@Encerramento_Data_Inicial", SqlDbType.DateTime, Filtros.Data_Encerramento_Inicio);
                myRetorno.Adicionar_Parametro("@Encerramento_Data_Final", SqlDbType.DateTime, Filtros.Data_Encerramento_Fim != DateTime.MinValue ? (object)Filtros.Data_Encerramento_Fim : DBNull.Value);
            }
            else
            {
                myRetorno.Adicionar_Parametro("@Encerramento_Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                myRetorno.Adicionar_Parametro("@Encerramento_Data_Final", SqlDbType.DateTime, DBNull.Value);
            }
            // This flag has no null case. With the filter's default of false it is sent as 0, so
            // closed orders are included unless the caller sets it.
            myRetorno.Adicionar_Parametro("@Nao_Exibir_Encerrados", SqlDbType.Bit, Filtros.Nao_Exibir_OS_Encerrada);
            // The product filter sends the product's Pkey rather than an ID, unlike the filial,
            // client, type and status filters.
            if(Filtros.Produto_Objeto_OS != null)
                myRetorno.Adicionar_Parametro("@oser_prod_fkey", SqlDbType.Char, Filtros.Produto_Objeto_OS.Pkey);
            else
                myRetorno.Adicionar_Parametro("@oser_prod_fkey", SqlDbType.Char, DBNull.Value);
            if(Filtros.Cliente != null)
                myRetorno.Adicionar_Parametro("@oser_cust_fkey", SqlDbType.Char, Filtros.Cliente.ID);
            else
                myRetorno.Adicionar_Parametro("@oser_cust_fkey", SqlDbType.Char, DBNull.Value);
            // The text filters use the IsNullOrWhiteSpace extension. The filter class starts these
            // strings as string.Empty, so an untouched filter takes the else branch and goes as
            // DBNull, the same as null. Non-blank text is sent as typed, without trimming.
            if (!Filtros.Cliente_Nome_Parcial.IsNullOrWhiteSpace())
                myRetorno.Adicionar_Parametro("@cliente_parcial", SqlDbType.VarChar, Filtros.Cliente_Nome_Parcial);
            else
                myRetorno.Adicionar_Parametro("@cliente_parcial", SqlDbType.VarChar, DBNull.Value);
            if (!Filtros.Numero_Serie.IsNullOrWhiteSpace())
                myRetorno.Adicionar_Parametro("@oser_prod_seri_numb", SqlDbType.VarChar, Filtros.Numero_Serie);
            else
                myRetorno.Adicionar_Parametro("@oser_prod_seri_numb", SqlDbType.VarChar, DBNull.Value);
            if (!Filtros.Numero_Lote.IsNullOrWhiteSpace())
                myRetorno.Adicionar_Parametro("@oser_prod_lote", SqlDbType.VarChar, Filtros.Numero_Lote);
            else
                myRetorno.Adicionar_Parametro("@oser_prod_lote", SqlDbType.VarChar, DBNull.Value);
            // Type and status IDs are sent as VarChar, while the filial and client IDs above are
            // sent as Char.
            if(Filtros.Tipo_de_OS != null)
                myRetorno.Adicionar_Parametro("@oser_osti_fkey", SqlDbType.VarChar, Filtros.Tipo_de_OS.ID);
            else
                myRetorno.Adicionar_Parametro("@oser_osti_fkey", SqlDbType.VarChar, DBNull.Value);
            if(Filtros.Status_de_OS != null)
                myRetorno.Adicionar_Parametro("@oser_osst_fkey", SqlDbType.VarChar, Filtros.Status_de_OS.ID);
            else
                myRetorno.Adicionar_Parametro("@oser_osst_fkey", SqlDbType.VarChar, DBNull.Value);
            if (!Filtros.Documento.IsNullOrWhiteSpace())
                myRetorno.Adicionar_Parametro("@oser_docu_numb", SqlDbType.VarChar, Filtros.Documento);
            else
                myRetorno.Adicionar_Parametro("@oser_docu_numb", SqlDbType.VarChar, DBNull.Value);

            // The caller gets a procedure that has not been executed. Atualizar_Grid runs it, and
            // other code can run it or add to it too.
            return myRetorno;
        }
        /// <summary>
        /// Returns null on success and an Exception on failure. The token is not polled while the
        /// query runs or while rows are mapped. It is checked only after an exception has occurred,
        /// to decide how that failure is reported.
        /// </summary>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            try
            {
                // Itens is replaced before the query runs, so a failed refresh never leaves the
                // previous result in place. After an error, Itens holds only the rows mapped
                // before the failing one.
                Itens = new List<Manutencao_Ordem_Servico_Sintetico_GridCol>();

                // Building the procedure here, not once in the constructor, is what makes edits to
                // Filtros made between refreshes take effect.
                Stored_Procedure myProcedure = Pegar_Procedure();
                // atualiza o retorno do DataSet
                myConexao.Carregar_Stored_Procedure(myProcedure);

                //trata o retorno e seta na gerenciagrid
                foreach (DataRow myLinha in myProcedure.Retorno_DataSet.Tables[0].Rows)
                {
                    //cria uma linha
                    var myLinhaGrid = new Manutencao_Ordem_Servico_Sintetico_GridCol();
                    // Convert.ToInt32 on the raw value throws InvalidCastException for DBNull, so
                    // this column must never be null. The exception is caught below and returned.
                    myLinhaGrid.GridCol_ID_OS = Convert.ToInt32(myLinha["oser_id"]);
                    // ToString on a DBNull value gives an empty string, so every text column
                    // mapped this way ends up as "" rather than null when the database has no
                    // value.
                    myLinhaGrid.GridCol_Pkey_OS = myLinha["oser_pkey"].ToString();
                    myLinhaGrid.GridCol_Oser_Cust_Fkey = myLinha["oser_cust_fkey"].ToString();
                    myLinhaGrid.GridCol_Oser_Prod_Fkey = myLinha["oser_prod_fkey"].ToString();
                    // These counts are parsed from their string form. A DBNull turns into an empty
                    // string, which Convert.ToInt32 rejects with a FormatException, so the
                    // procedure must always return a number here. The same holds for
                    // Ult_Evento_Dias and Agendado further down.
                    myLinhaGrid.GridCol_Possui_Eventos = Convert.ToInt32(myLinha["Eventos"].ToString());
                    myLinhaGrid.GridCol_Possui_Anexos = Convert.ToInt32(myLinha["Anexos"].ToString());
                    myLinhaGrid.GridCol_Numero_OS = myLinha["Documento"].ToString();
                    // The opening date has no DBNull check, so it is required. The closing date
                    // below is checked and stored as null when absent.
                    myLinhaGrid.GridCol_Abertura = Convert.ToDateTime(myLinha["oser_abertura"]);
                    myLinhaGrid.GridCol_Cliente_Rzs = myLinha["Cliente_Rzs"].ToString();
                    myLinhaGrid.GridCol_Cliente_Cidade = myLinha["Cliente_Cidade"].ToString();
                    myLinhaGrid.GridCol_Cliente_UF = myLinha["Cliente_UF"].ToString();
                    myLinhaGrid.GridCol_Produto_Objeto_OS = myLinha["Produto_Objeto_OS"].ToString();
                    myLinhaGrid.GridCol_Produto_Objeto_OS_Cod = myLinha["prod_bar__code"].ToString();
                    // Decimal columns converted without a DBNull check throw InvalidCastException
                    // on a null value. That ends the whole refresh, not just the row.
                    myLinhaGrid.GridCol_Produto_Objeto_OS_Quantidade = Convert.ToDecimal(myLinha["oser_prod_qtde"]);
                    // A null closing date is kept as null rather than a default date, so the grid
                    // can tell an open order from a closed one.
                    if (!myLinha["oser_encerramento"].Equals(DBNull.Value))
                        myLinhaGrid.GridCol_Encerramento = Convert.ToDateTime(myLinha["oser_encerramento"]);
                    else
                        myLinhaGrid.GridCol_Encerramento = null;
                    myLinhaGrid.GridCol_Tipo = myLinha["osti_desc"].ToString();
                    myLinhaGrid.GridCol_Status = myLinha["osst_desc"].ToString();
                    // Real and forecast totals are read from separate columns and are not combined
                    // here. Any arithmetic between them is done by the procedure.
                    myLinhaGrid.GridCol_Total_Real = Convert.ToDecimal(myLinha["oser_valu"]);
                    myLinhaGrid.GridCol_Total_Previsto = Convert.ToDecimal(myLinha["oser_valu_previsto"]);
                    myLinhaGrid.GridCol_Assunto = myLinha["Assunto"].ToString();
                    myLinhaGrid.GridCol_Horas_Previstas = Convert.ToDecimal(myLinha["oser_horas_previstas"]);
                    myLinhaGrid.GridCol_Horas_Realizadas = Convert.ToDecimal(myLinha["Horas_Realizadas"]);
                    myLinhaGrid.GridCol_Veiculo = myLinha["Veiculo"].ToString();
                    myLinhaGrid.GridCol_Nota_Fiscal_Obs_NF = myLinha["Nota_Fiscal_Obs_NF"].ToString();
                    myLinhaGrid.GridCol_Criticidade = myLinha["Criticidade"].ToString();
                    // The withdrawal date, the first purchase invoice date and the last event date
                    // each follow the same rule: DBNull becomes null instead of failing the
                    // conversion.
                    if (!myLinha["oser_data_retirada"].Equals(DBNull.Value))
                        myLinhaGrid.GridCol_Data_Retirada = Convert.ToDateTime(myLinha["oser_data_retirada"]);
                    else
                        myLinhaGrid.GridCol_Data_Retirada = null;
                    myLinhaGrid.GridCol_Retirada_30d = Convert.ToDecimal(myLinha["Retirada_30d"]);
                    myLinhaGrid.GridCol_Defeito = myLinha["Defeito"].ToString();
                    myLinhaGrid.GridCol_Causa_Defeito = myLinha["Causa_Defeito"].ToString();
                    myLinhaGrid.GridCol_Total_Faturamento = Convert.ToDecimal(myLinha["Total_Faturamento"]);
                    myLinhaGrid.GridCol_Fornecedor_Preferencial = myLinha["Fornecedor_Preferencial"].ToString();
                    myLinhaGrid.GridCol_Fornecedor_Preferencial_UF = myLinha["Fornecedor_Preferencial_UF"].ToString();
                    myLinhaGrid.GridCol_Total_Lucro = Convert.ToDecimal(myLinha["Total_Lucro"]);
                    myLinhaGrid.GridCol_Total_Real_Impr_S = Convert.ToDecimal(myLinha["Total_Real_IMPR_S"]);
                    myLinhaGrid.GridCol_Total_Prev_Impre_S = Convert.ToDecimal(myLinha["Total_Prev_IMPR_S"]);
                    myLinhaGrid.GridCol_Tipo_Produto = myLinha["Tipo_Produto"].ToString();
                    myLinhaGrid.GridCol_Numero_Serie = myLinha["N_Serie"].ToString();
                    myLinhaGrid.GridCol_Codigo_Cliente = myLinha["cust_code"].ToString();
                    myLinhaGrid.GridCol_Sintoma = myLinha["Oser_Diag_Sintoma"].ToString();
                    myLinhaGrid.GridCol_NF_1_Compra = myLinha["NF_1_Compra"].ToString();
                    myLinhaGrid.GridCol_NF_1_Compra_Site = myLinha["NF_1_Compra_Site"].ToString();
                    myLinhaGrid.GridCol_Cliente_Regiao = myLinha["Cliente_Regiao"].ToString();
                    myLinhaGrid.GridCol_Emitido_Por = myLinha["Emitido_Por"].ToString();
                    myLinhaGrid.GridCol_Terceiro_Executante = myLinha["Terceiro_Executante"].ToString();
                    myLinhaGrid.GridCol_Terceiro_Valor = Convert.ToDecimal(myLinha["Terceiro_Valor"]);
                    if (!myLinha["NF_1_Compra_Emissao"].Equals(DBNull.Value))
                        myLinhaGrid.GridCol_NF_1_Compra_Emissao = Convert.ToDateTime(myLinha["NF_1_Compra_Emissao"]);
                    else
                        myLinhaGrid.GridCol_NF_1_Compra_Emissao = null;
                    myLinhaGrid.GridCol_Responsavel = myLinha["Responsavel"].ToString();
                    myLinhaGrid.GridCol_Vendedor = myLinha["Vendedor"].ToString();
                    if (!myLinha["Ult_Evento_Data"].Equals(DBNull.Value))
                        myLinhaGrid.GridCol_Ult_Evento_Data = Convert.ToDateTime(myLinha["Ult_Evento_Data"]);
                    else
                        myLinhaGrid.GridCol_Ult_Evento_Data = null;
                    // This day count comes as a separate column from Ult_Evento_Data. It is not
                    // computed from that date here, so the two can differ only if the procedure
                    // makes them differ.
                    myLinhaGrid.GridCol_Ult_Evento_Dias = Convert.ToInt32(myLinha["Ult_Evento_Dias"].ToString());
                    myLinhaGrid.GridCol_Ult_Evento_Memo = myLinha["Ult_Evento_Memo"].ToString();
                    // The warranty flag has no DBNull check, unlike the osext_bit columns. A null
                    // value throws and ends the refresh.
                    myLinhaGrid.GridCol_Garantia = Convert.ToBoolean(myLinha["oser_garantia"]);
                    // The sixteen extension text columns are copied as strings. A database null
                    // becomes "", the same as for the other text columns.
                    myLinhaGrid.GridCol_osext_varchar_01 = myLinha["osext_varchar_01"].ToString();
                    myLinhaGrid.GridCol_osext_varchar_02 = myLinha["osext_varchar_02"].ToString();
                    myLinhaGrid.GridCol_osext_varchar_03 = myLinha["osext_varchar_03"].ToString();
                    myLinhaGrid.GridCol_osext_varchar_04 = myLinha["osext_varchar_04"].ToString();
                    myLinhaGrid.GridCol_osext_varchar_05 = myLinha["osext_varchar_05"].ToString();
                    myLinhaGrid.GridCol_osext_varchar_06 = myLinha["osext_varchar_06"].ToString();
                    myLinhaGrid.GridCol_osext_varchar_07 = myLinha["osext_varchar_07"].ToString();
                    myLinhaGrid.GridCol_osext_varchar_08 = myLinha["osext_varchar_08"].ToString();
                    myLinhaGrid.GridCol_osext_varchar_09 = myLinha["osext_varchar_09"].ToString();
                    myLinhaGrid.GridCol_osext_varchar_10 = myLinha["osext_varchar_10"].ToString();
                    myLinhaGrid.GridCol_osext_varchar_11 = myLinha["osext_varchar_11"].ToString();
                    myLinhaGrid.GridCol_osext_varchar_12 = myLinha["osext_varchar_12"].ToString();
                    myLinhaGrid.GridCol_osext_varchar_13 = myLinha["osext_varchar_13"].ToString();
                    myLinhaGrid.GridCol_osext_varchar_14 = myLinha["osext_varchar_14"].ToString();
                    myLinhaGrid.GridCol_osext_varchar_15 = myLinha["osext_varchar_15"].ToString();
                    myLinhaGrid.GridCol_osext_varchar_16 = myLinha["osext_varchar_16"].ToString();
                    // When an extension date is DBNull, its property is simply not assigned. It
                    // keeps whatever value a new GridCol starts with, unlike the named nullable
                    // dates above, which are set to null explicitly.
                    if (!myLinha["osext_datetime_01"].Equals(DBNull.Value))
                        myLinhaGrid.GridCol_osext_datetime_01 = Convert.ToDateTime(myLinha["osext_datetime_01"]);
                    if (!myLinha["osext_datetime_02"].Equals(DBNull.Value))
                        myLinhaGrid.GridCol_osext_datetime_02 = Convert.ToDateTime(myLinha["osext_datetime_02"]);
                    if (!myLinha["osext_datetime_03"].Equals(DBNull.Value))
                        myLinhaGrid.GridCol_osext_datetime_03 = Convert.ToDateTime(myLinha["osext_datetime_03"]);
                    if (!myLinha["osext_datetime_04"].Equals(DBNull.Value))
                        myLinhaGrid.GridCol_osext_datetime_04 = Convert.ToDateTime(myLinha["osext_datetime_04"]);
                    if (!myLinha["osext_datetime_05"].Equals(DBNull.Value))
                        myLinhaGrid.GridCol_osext_datetime_05 = Convert.ToDateTime(myLinha["osext_datetime_05"]);
                    if (!myLinha["osext_datetime_06"].Equals(DBNull.Value))
                        myLinhaGrid.GridCol_osext_datetime_06 = Convert.ToDateTime(myLinha["osext_datetime_06"]);
                    if (!myLinha["osext_datetime_07"].Equals(DBNull.Value))
                        myLinhaGrid.GridCol_osext_datetime_07 = Convert.ToDateTime(myLinha["osext_datetime_07"]);
                    if (!myLinha["osext_datetime_08"].Equals(DBNull.Value))
                        myLinhaGrid.GridCol_osext_datetime_08 = Convert.ToDateTime(myLinha["osext_datetime_08"]);
                    if (!myLinha["osext_datetime_09"].Equals(DBNull.Value))
                        myLinhaGrid.GridCol_osext_datetime_09 = Convert.ToDateTime(myLinha["osext_datetime_09"]);
                    if (!myLinha["osext_datetime_10"].Equals(DBNull.Value))
                        myLinhaGrid.GridCol_osext_datetime_10 = Convert.ToDateTime(myLinha["osext_datetime_10"]);
                    if (!myLinha["osext_datetime_11"].Equals(DBNull.Value))
                        myLinhaGrid.GridCol_osext_datetime_11 = Convert.ToDateTime(myLinha["osext_datetime_11"]);
                    if (!myLinha["osext_datetime_12"].Equals(DBNull.Value))
                        myLinhaGrid.GridCol_osext_datetime_12 = Convert.ToDateTime(myLinha["osext_datetime_12"]);
                    if (!myLinha["osext_datetime_13"].Equals(DBNull.Value))
                        myLinhaGrid.GridCol_osext_datetime_13 = Convert.ToDateTime(myLinha["osext_datetime_13"]);
                    if (!myLinha["osext_datetime_14"].Equals(DBNull.Value))
                        myLinhaGrid.GridCol_osext_datetime_14 = Convert.ToDateTime(myLinha["osext_datetime_14"]);
                    if (!myLinha["osext_datetime_15"].Equals(DBNull.Value))
                        myLinhaGrid.GridCol_osext_datetime_15 = Convert.ToDateTime(myLinha["osext_datetime_15"]);
                    if (!myLinha["osext_datetime_16"].Equals(DBNull.Value))
                        myLinhaGrid.GridCol_osext_datetime_16 = Convert.ToDateTime(myLinha["osext_datetime_16"]);
                    // A null extension number becomes 0M, so in the grid a stored zero and a
                    // missing value look the same.
                    myLinhaGrid.GridCol_osext_numeric_01 = myLinha["osext_numeric_01"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myLinha["osext_numeric_01"]);
                    myLinhaGrid.GridCol_osext_numeric_02 = myLinha["osext_numeric_02"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myLinha["osext_numeric_02"]);
                    myLinhaGrid.GridCol_osext_numeric_03 = myLinha["osext_numeric_03"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myLinha["osext_numeric_03"]);
                    myLinhaGrid.GridCol_osext_numeric_04 = myLinha["osext_numeric_04"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myLinha["osext_numeric_04"]);
                    myLinhaGrid.GridCol_osext_numeric_05 = myLinha["osext_numeric_05"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myLinha["osext_numeric_05"]);
                    myLinhaGrid.GridCol_osext_numeric_06 = myLinha["osext_numeric_06"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myLinha["osext_numeric_06"]);
                    myLinhaGrid.GridCol_osext_numeric_07 = myLinha["osext_numeric_07"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myLinha["osext_numeric_07"]);
                    myLinhaGrid.GridCol_osext_numeric_08 = myLinha["osext_numeric_08"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myLinha["osext_numeric_08"]);
                    myLinhaGrid.GridCol_osext_numeric_09 = myLinha["osext_numeric_09"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myLinha["osext_numeric_09"]);
                    myLinhaGrid.GridCol_osext_numeric_10 = myLinha["osext_numeric_10"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myLinha["osext_numeric_10"]);
                    myLinhaGrid.GridCol_osext_numeric_11 = myLinha["osext_numeric_11"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myLinha["osext_numeric_11"]);
                    myLinhaGrid.GridCol_osext_numeric_12 = myLinha["osext_numeric_12"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myLinha["osext_numeric_12"]);
                    myLinhaGrid.GridCol_osext_numeric_13 = myLinha["osext_numeric_13"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myLinha["osext_numeric_13"]);
                    myLinhaGrid.GridCol_osext_numeric_14 = myLinha["osext_numeric_14"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myLinha["osext_numeric_14"]);
                    myLinhaGrid.GridCol_osext_numeric_15 = myLinha["osext_numeric_15"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myLinha["osext_numeric_15"]);
                    myLinhaGrid.GridCol_osext_numeric_16 = myLinha["osext_numeric_16"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myLinha["osext_numeric_16"]);
                    // A null extension flag becomes false, so an unset flag and a stored false
                    // look the same. This is unlike oser_garantia, which has no such fallback.
                    myLinhaGrid.GridCol_osext_bit_01 = !myLinha["osext_bit_01"].Equals(DBNull.Value) ? Convert.ToBoolean(myLinha["osext_bit_01"]) : false;
                    myLinhaGrid.GridCol_osext_bit_02 = !myLinha["osext_bit_02"].Equals(DBNull.Value) ? Convert.ToBoolean(myLinha["osext_bit_02"]) : false;
                    myLinhaGrid.GridCol_osext_bit_03 = !myLinha["osext_bit_03"].Equals(DBNull.Value) ? Convert.ToBoolean(myLinha["osext_bit_03"]) : false;
                    myLinhaGrid.GridCol_osext_bit_04 = !myLinha["osext_bit_04"].Equals(DBNull.Value) ? Convert.ToBoolean(myLinha["osext_bit_04"]) : false;
                    myLinhaGrid.GridCol_osext_bit_05 = !myLinha["osext_bit_05"].Equals(DBNull.Value) ? Convert.ToBoolean(myLinha["osext_bit_05"]) : false;
                    myLinhaGrid.GridCol_osext_bit_06 = !myLinha["osext_bit_06"].Equals(DBNull.Value) ? Convert.ToBoolean(myLinha["osext_bit_06"]) : false;
                    myLinhaGrid.GridCol_osext_bit_07 = !myLinha["osext_bit_07"].Equals(DBNull.Value) ? Convert.ToBoolean(myLinha["osext_bit_07"]) : false;
                    myLinhaGrid.GridCol_osext_bit_08 = !myLinha["osext_bit_08"].Equals(DBNull.Value) ? Convert.ToBoolean(myLinha["osext_bit_08"]) : false;
                    myLinhaGrid.GridCol_osext_bit_09 = !myLinha["osext_bit_09"].Equals(DBNull.Value) ? Convert.ToBoolean(myLinha["osext_bit_09"]) : false;
                    myLinhaGrid.GridCol_osext_bit_10 = !myLinha["osext_bit_10"].Equals(DBNull.Value) ? Convert.ToBoolean(myLinha["osext_bit_10"]) : false;
                    myLinhaGrid.GridCol_osext_bit_11 = !myLinha["osext_bit_11"].Equals(DBNull.Value) ? Convert.ToBoolean(myLinha["osext_bit_11"]) : false;
                    myLinhaGrid.GridCol_osext_bit_12 = !myLinha["osext_bit_12"].Equals(DBNull.Value) ? Convert.ToBoolean(myLinha["osext_bit_12"]) : false;
                    myLinhaGrid.GridCol_osext_bit_13 = !myLinha["osext_bit_13"].Equals(DBNull.Value) ? Convert.ToBoolean(myLinha["osext_bit_13"]) : false;
                    myLinhaGrid.GridCol_osext_bit_14 = !myLinha["osext_bit_14"].Equals(DBNull.Value) ? Convert.ToBoolean(myLinha["osext_bit_14"]) : false;
                    myLinhaGrid.GridCol_osext_bit_15 = !myLinha["osext_bit_15"].Equals(DBNull.Value) ? Convert.ToBoolean(myLinha["osext_bit_15"]) : false;
                    myLinhaGrid.GridCol_osext_bit_16 = !myLinha["osext_bit_16"].Equals(DBNull.Value) ? Convert.ToBoolean(myLinha["osext_bit_16"]) : false;
                    myLinhaGrid.GridCol_Agendado = Convert.ToInt32(myLinha["Agendado"].ToString());
                    // The row is added only after every column has converted without error, so
                    // Itens never holds a half-filled row.
                    Itens.Add(myLinhaGrid);
                }
                // Null signals success. When the first table has no rows, Itens is left empty and
                // null is still returned.
                return null;
            }
            catch (Exception myErro) when (token.IsCancellationRequested)
            {
                // The exception filter runs before this catch is chosen. When cancellation has
                // already been requested, any failure, whatever its kind, is wrapped as an
                // OperationCanceledException carrying the original error and the token, so callers
                // can tell a cancelled refresh from a real error.
                return new OperationCanceledException("Operação cancelada", myErro, token);
            }
            catch (Exception myErro)
            {
                // All other errors, such as connection failures or the conversion exceptions
                // above, are returned as they are instead of being rethrown. Callers must check
                // the return value, because no exception reaches them from this method.
                return myErro;
            }
        }
    }
}
