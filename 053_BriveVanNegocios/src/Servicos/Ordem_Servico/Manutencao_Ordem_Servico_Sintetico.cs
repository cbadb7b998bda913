/*
 * Loads the rows of the Ordem de Serviço Sintético grid from the database. Pegar_Procedure turns
 * the properties of Filtros into the parameters of one stored procedure. Atualizar_Grid runs that
 * procedure through the inherited myConexao and maps each row of the first returned table into a
 * Manutencao_Ordem_Servico_Sintetico_GridCol, which it adds to Itens. Callers set the properties
 * of the Filtros object, call Atualizar_Grid, check its return value and then read Itens.
 * Atualizar_Grid reports a failure by returning the caught exception and returns null on success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EVRANO;
using CALTARIX.Std.Extensions;
using BriveVan.Objetos;
using BriveVan.Objetos.SQL_Funcoes;

namespace BriveVan.Negocios.Servicos.Ordem_Servico
{
    /// <summary>
    /// Classe para realizar atualização das informações do grid de Ordem de Serviço Sintético
    /// </summary>
    public class Manutencao_Ordem_Servico_Sintetico : ClasseBaseConexao
    {

        /// <summary>
        /// The filter object is created together with the instance, and Filtros exposes it
        /// read-only, so callers change its properties rather than replace it. Pegar_Procedure
        /// reads those properties each time it runs, so values set after one load apply to the next
        /// load.
        /// </summary>
        private Ordem_Servico_Filtro myFiltros = new Ordem_Servico_Filtro();
        public Ordem_Servico_Filtro Filtros { get => myFiltros; }

        /// <summary>
        /// Holds the rows of the last Atualizar_Grid call. The setter is private, and each call
        /// starts by assigning a new list, so a list reference a caller kept from an earlier load
        /// does not see the rows of later loads.
        /// </summary>
        public List<Manutencao_Ordem_Servico_Sintetico_GridCol> Itens { get; private set; } = new List<Manutencao_Ordem_Servico_Sintetico_GridCol>();

        /// <summary>
        /// Each constructor only passes its arguments on to ClasseBaseConexao and does no setup of
        /// its own. The overloads differ in whether the base also receives a connection string or
        /// an existing ConexaoSqlClient.
        /// </summary>
        public Manutencao_Ordem_Servico_Sintetico(clsSessao objSessao) : base(objSessao)
        {
            
        }

        public Manutencao_Ordem_Servico_Sintetico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            
        }

        public Manutencao_Ordem_Servico_Sintetico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Função responsável por contemplar os valores do filtro de pesquisa e montar a procedure para ser carregada.
        /// </summary>
        /// <returns></returns>
        public Stored_Procedure Pegar_Procedure()
        {
            // Builds the call without running it. Every one of the 14 parameters is added on every
            // path, either with the filter value or with DBNull.Value, so the procedure always
            // receives the full set and a NULL means that filter is off. Atualizar_Grid calls this
            // method, and callers can also call it on its own to get the configured procedure.
            Stored_Procedure objProc = new Stored_Procedure("sp_Negocios_Manutencao_Ordem_Servico_Sintetico_Atualizar_Grid");

            // A null Filial sends NULL for @oser_site; otherwise its ID is sent as Char. The
            // product, client, type and status filters below use the same test on their object.
            if (Filtros.Filial != null)
                objProc.Adicionar_Parametro("@oser_site", SqlDbType.Char, Filtros.Filial.ID, false);
            else
                objProc.Adicionar_Parametro("@oser_site", SqlDbType.Char, DBNull.Value, false);

            // DateTime.MinValue on the start date means the opening-date filter is off. Only the
            // start date is tested. When it is set, the end date is sent as it stands, or as NULL
            // if it is still MinValue. When it is not set, both bounds go as NULL together, so a lone
            // end date is never sent.
            if (Filtros.Data_Abertura_Inicio != DateTime.MinValue)
            {
                objProc.Adicionar_Parametro("@Abertura_Data_Inicial", SqlDbType.DateTime, Filtros.Data_Abertura_Inicio, false);
                objProc.Adicionar_Parametro("@Abertura_Data_Final", SqlDbType.DateTime, Filtros.Data_Abertura_Fim != DateTime.MinValue ? (object)Filtros.Data_Abertura_Fim : DBNull.Value, false);
            }
            else
            {
                objProc.Adicionar_Parametro("@Abertura_Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
                objProc.Adicionar_Parametro("@Abertura_Data_Final", SqlDbType.DateTime, DBNull.Value, false);
            }

            // The closing-date pair follows the same rule as the opening pair: the start date
            // decides. For example, a start date that is set with an end left at DateTime.MinValue
            // sends the start value and NULL. No start date sends two NULLs even when an end date
            // was filled.
            if (Filtros.Data_Encerramento_Inicio != DateTime.MinValue)
            {
                objProc.Adicionar_Parametro("@Encerramento_Data_Inicial", SqlDbType.DateTime, Filtros.Data_Encerramento_Inicio, false);
                objProc.Adicionar_Parametro("@Encerramento_Data_Final", SqlDbType.DateTime, Filtros.Data_Encerramento_Fim != DateTime.MinValue ? (object)Filtros.Data_Encerramento_Fim : DBNull.Value, false);
            }
            else
            {
                objProc.Adicionar_Parametro("@Encerramento_Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
                objProc.Adicionar_Parametro("@Encerramento_Data_Final", SqlDbType.DateTime, DBNull.Value, false);
            }

            // This flag has no NULL case, unlike the other filters. Its bool is always sent as a
            // Bit, so false goes to the procedure as an actual value and not as an absent filter.
            objProc.Adicionar_Parametro("@Nao_Exibir_Encerrados", SqlDbType.Bit, Filtros.Nao_Exibir_OS_Encerrada, false);

            if (Filtros.Produto_Objeto_OS != null)
                objProc.Adicionar_Parametro("@oser_prod_fkey", SqlDbType.Char, Filtros.Produto_Objeto_OS.ID, false);
            else
                objProc.Adicionar_Parametro("@oser_prod_fkey", SqlDbType.Char, DBNull.Value, false);

            if (Filtros.Cliente != null)
                objProc.Adicionar_Parametro("@oser_cust_fkey", SqlDbType.Char, Filtros.Cliente.ID, false);
            else
                objProc.Adicionar_Parametro("@oser_cust_fkey", SqlDbType.Char, DBNull.Value, false);

            // When Extensoes.IsNullOrWhiteSpace returns true for the text, NULL is sent. Otherwise
            // the text is sent exactly as it is held in the filter, with no trimming here.
            // Numero_Serie, Numero_Lote and Documento below follow the same rule.
            if (!Extensoes.IsNullOrWhiteSpace(Filtros.Cliente_Nome_Parcial))
                objProc.Adicionar_Parametro("@cliente_parcial", SqlDbType.VarChar, Filtros.Cliente_Nome_Parcial, false);
            else
                objProc.Adicionar_Parametro("@cliente_parcial", SqlDbType.VarChar, DBNull.Value, false);

            if (!Extensoes.IsNullOrWhiteSpace(Filtros.Numero_Serie))
                objProc.Adicionar_Parametro("@oser_prod_seri_numb", SqlDbType.VarChar, Filtros.Numero_Serie, false);
            else
                objProc.Adicionar_Parametro("@oser_prod_seri_numb", SqlDbType.VarChar, DBNull.Value, false);

            if (!Extensoes.IsNullOrWhiteSpace(Filtros.Numero_Lote))
                objProc.Adicionar_Parametro("@oser_prod_lote", SqlDbType.VarChar, Filtros.Numero_Lote, false);
            else
                objProc.Adicionar_Parametro("@oser_prod_lote", SqlDbType.VarChar, DBNull.Value, false);

            // The Tipo_de_OS and Status_de_OS IDs are sent as VarChar, while the Filial, product
            // and client IDs above are sent as Char.
            if (Filtros.Tipo_de_OS != null)
                objProc.Adicionar_Parametro("@oser_osti_fkey", SqlDbType.VarChar, Filtros.Tipo_de_OS.ID, false);
            else
                objProc.Adicionar_Parametro("@oser_osti_fkey", SqlDbType.VarChar, DBNull.Value, false);

            if (Filtros.Status_de_OS != null)
                objProc.Adicionar_Parametro("@oser_osst_fkey", SqlDbType.VarChar, Filtros.Status_de_OS.ID, false);
            else
                objProc.Adicionar_Parametro("@oser_osst_fkey", SqlDbType.VarChar, DBNull.Value, false);

            if (!Extensoes.IsNullOrWhiteSpace(Filtros.Documento))
                objProc.Adicionar_Parametro("@oser_docu_numb", SqlDbType.VarChar, Filtros.Documento, false);
            else
                objProc.Adicionar_Parametro("@oser_docu_numb", SqlDbType.VarChar, DBNull.Value, false);

            return objProc;
        }

        /// <summary>
        /// Função responsável por realizar a consulta ao banco de dados e carregar o retorno na lista do grid.
        /// </summary>
        public Exception Atualizar_Grid()
        {

            try
            {
                // The list is replaced before anything else, so after any call Itens is a new
                // list. If a row fails to convert, Itens keeps only the rows added before that
                // row. If building or running the procedure fails, Itens stays empty.
                Itens = new List<Manutencao_Ordem_Servico_Sintetico_GridCol>();
                Stored_Procedure objProc = Pegar_Procedure();

                // The loop below reads objProc.Retorno_DataSet, so this call has to run first and
                // on the same objProc instance. Any exception it raises goes to the catch and is
                // returned to the caller.
                myConexao.Carregar_Stored_Procedure(objProc);
                // Only Tables[0] is read, and any further tables in the DataSet are ignored. A
                // DataSet with no table makes the indexer throw, and that exception is returned.
                // An empty first table gives an empty Itens and a null return.
                foreach (DataRow objLinha in objProc.Retorno_DataSet.Tables[0].Rows)
                {
                    Manutencao_Ordem_Servico_Sintetico_GridCol objOS_Grid = new Manutencao_Ordem_Servico_Sintetico_GridCol();  //Criando nova linha

                    // Columns read through Convert with no DBNull test must come back non-null;
                    // examples are oser_id, oser_abertura and the quantity, totals and hours
                    // below. Convert throws InvalidCastException on DBNull.Value, which ends the
                    // whole load. Text columns use ToString, which turns a NULL into an empty
                    // string.
                    objOS_Grid.GridCol_ID_OS = Convert.ToInt32(objLinha["oser_id"]);
                    objOS_Grid.GridCol_Pkey_OS = objLinha["oser_pkey"].ToString();
                    objOS_Grid.GridCol_Oser_Cust_Fkey = objLinha["oser_cust_fkey"].ToString();
                    objOS_Grid.GridCol_Oser_Prod_Fkey = objLinha["oser_prod_fkey"].ToString();
                    // Eventos and Anexos are converted from their text form. A stored 3 becomes
                    // "3" and then 3. A NULL becomes an empty string, on which Convert.ToInt32
                    // throws FormatException and ends the load.
                    objOS_Grid.GridCol_Possui_Eventos = Convert.ToInt32(objLinha["Eventos"].ToString());
                    objOS_Grid.GridCol_Possui_Anexos = Convert.ToInt32(objLinha["Anexos"].ToString());
                    objOS_Grid.GridCol_Numero_OS = objLinha["Documento"].ToString();
                    objOS_Grid.GridCol_Abertura = Convert.ToDateTime(objLinha["oser_abertura"]);
                    objOS_Grid.GridCol_Cliente_Rzs = objLinha["Cliente_Rzs"].ToString();
                    objOS_Grid.GridCol_Cliente_Cidade = objLinha["Cliente_Cidade"].ToString();
                    objOS_Grid.GridCol_Cliente_UF = objLinha["Cliente_UF"].ToString();
                    objOS_Grid.GridCol_Produto_Objeto_OS = objLinha["Produto_Objeto_OS"].ToString();
                    objOS_Grid.GridCol_Produto_Objeto_OS_Cod = objLinha["prod_bar__code"].ToString();
                    objOS_Grid.GridCol_Produto_Objeto_OS_Quantidade = Convert.ToDouble(objLinha["oser_prod_qtde"]);
                    // The closing date may be NULL. The test sets GridCol_Encerramento to null in
                    // that case, because Convert.ToDateTime would throw on DBNull.Value.
                    if (!objLinha["oser_encerramento"].Equals(DBNull.Value))
                        objOS_Grid.GridCol_Encerramento = Convert.ToDateTime(objLinha["oser_encerramento"]);
                    else
                        objOS_Grid.GridCol_Encerramento = null;
                    objOS_Grid.GridCol_Tipo = objLinha["osti_desc"].ToString();
                    objOS_Grid.GridCol_Status = objLinha["osst_desc"].ToString();
                    // The money totals, hours and Retirada_30d below are all read as double with
                    // no NULL test. The procedure has to return a number for each of them on every
                    // row.
                    objOS_Grid.GridCol_Total_Real = Convert.ToDouble(objLinha["oser_valu"]);
                    objOS_Grid.GridCol_Total_Previsto = Convert.ToDouble(objLinha["oser_valu_previsto"]);
                    objOS_Grid.GridCol_Assunto = objLinha["Assunto"].ToString();
                    objOS_Grid.GridCol_Horas_Previstas = Convert.ToDouble(objLinha["oser_horas_previstas"]);
                    objOS_Grid.GridCol_Horas_Realizadas = Convert.ToDouble(objLinha["Horas_Realizadas"]);
                    objOS_Grid.GridCol_Veiculo = objLinha["Veiculo"].ToString();
                    objOS_Grid.GridCol_Nota_Fiscal_Obs_NF = objLinha["Nota_Fiscal_Obs_NF"].ToString();
                    objOS_Grid.GridCol_Criticidade = objLinha["Criticidade"].ToString();
                    // Applies the same NULL-to-null mapping as the closing date, here for
                    // oser_data_retirada.
                    if (!objLinha["oser_data_retirada"].Equals(DBNull.Value))
                        objOS_Grid.GridCol_Data_Retirada = Convert.ToDateTime(objLinha["oser_data_retirada"]);
                    else
                        objOS_Grid.GridCol_Data_Retirada = null;
                    objOS_Grid.GridCol_Retirada_30d = Convert.ToDouble(objLinha["Retirada_30d"]);
                    objOS_Grid.GridCol_Defeito = objLinha["Defeito"].ToString();
                    objOS_Grid.GridCol_Causa_Defeito = objLinha["Causa_Defeito"].ToString();
                    objOS_Grid.GridCol_Total_Faturamento = Convert.ToDouble(objLinha["Total_Faturamento"]);
                    objOS_Grid.GridCol_Fornecedor_Preferencial = objLinha["Fornecedor_Preferencial"].ToString();
                    objOS_Grid.GridCol_Fornecedor_Preferencial_UF = objLinha["Fornecedor_Preferencial_UF"].ToString();
                    objOS_Grid.GridCol_Total_Lucro = Convert.ToDouble(objLinha["Total_Lucro"]);
                    objOS_Grid.GridCol_Total_Real_Impr_S = Convert.ToDouble(objLinha["Total_Real_IMPR_S"]);
                    objOS_Grid.GridCol_Total_Prev_Impre_S = Convert.ToDouble(objLinha["Total_Prev_IMPR_S"]);
                    objOS_Grid.GridCol_Tipo_Produto = objLinha["Tipo_Produto"].ToString();
                    objOS_Grid.GridCol_Numero_Serie = objLinha["N_Serie"].ToString();
                    objOS_Grid.GridCol_Codigo_Cliente = objLinha["cust_code"].ToString();
                    objOS_Grid.GridCol_Sintoma = objLinha["Oser_Diag_Sintoma"].ToString();
                    objOS_Grid.GridCol_NF_1_Compra = objLinha["NF_1_Compra"].ToString();
                    objOS_Grid.GridCol_NF_1_Compra_Site = objLinha["NF_1_Compra_Site"].ToString();
                    objOS_Grid.GridCol_Cliente_Regiao = objLinha["Cliente_Regiao"].ToString();
                    objOS_Grid.GridCol_Emitido_Por = objLinha["Emitido_Por"].ToString();
                    objOS_Grid.GridCol_Terceiro_Executante = objLinha["Terceiro_Executante"].ToString();
                    objOS_Grid.GridCol_Terceiro_Valor = Convert.ToDouble(objLinha["Terceiro_Valor"]);
                    // NF_1_Compra_Emissao also maps NULL to null. The other NF_1_Compra columns
                    // are text, so a NULL in them becomes an empty string instead.
                    if (!objLinha["NF_1_Compra_Emissao"].Equals(DBNull.Value))
                        objOS_Grid.GridCol_NF_1_Compra_Emissao = Convert.ToDateTime(objLinha["NF_1_Compra_Emissao"]);
                    else
                        objOS_Grid.GridCol_NF_1_Compra_Emissao = null;
                    objOS_Grid.GridCol_Responsavel = objLinha["Responsavel"].ToString();
                    objOS_Grid.GridCol_Vendedor = objLinha["Vendedor"].ToString();


                    // The 16 osext_varchar columns are copied as text, so a NULL in any of them
                    // becomes an empty string rather than null.
                    objOS_Grid.GridCol_osext_varchar_01 = objLinha["osext_varchar_01"].ToString();
                    objOS_Grid.GridCol_osext_varchar_02 = objLinha["osext_varchar_02"].ToString();
                    objOS_Grid.GridCol_osext_varchar_03 = objLinha["osext_varchar_03"].ToString();
                    objOS_Grid.GridCol_osext_varchar_04 = objLinha["osext_varchar_04"].ToString();
                    objOS_Grid.GridCol_osext_varchar_05 = objLinha["osext_varchar_05"].ToString();
                    objOS_Grid.GridCol_osext_varchar_06 = objLinha["osext_varchar_06"].ToString();
                    objOS_Grid.GridCol_osext_varchar_07 = objLinha["osext_varchar_07"].ToString();
                    objOS_Grid.GridCol_osext_varchar_08 = objLinha["osext_varchar_08"].ToString();
                    objOS_Grid.GridCol_osext_varchar_09 = objLinha["osext_varchar_09"].ToString();
                    objOS_Grid.GridCol_osext_varchar_10 = objLinha["osext_varchar_10"].ToString();
                    objOS_Grid.GridCol_osext_varchar_11 = objLinha["osext_varchar_11"].ToString();
                    objOS_Grid.GridCol_osext_varchar_12 = objLinha["osext_varchar_12"].ToString();
                    objOS_Grid.GridCol_osext_varchar_13 = objLinha["osext_varchar_13"].ToString();
                    objOS_Grid.GridCol_osext_varchar_14 = objLinha["osext_varchar_14"].ToString();
                    objOS_Grid.GridCol_osext_varchar_15 = objLinha["osext_varchar_15"].ToString();
                    objOS_Grid.GridCol_osext_varchar_16 = objLinha["osext_varchar_16"].ToString();
                    // The osext_datetime properties are assigned only when the column is not NULL.
                    // For a NULL column the property keeps whatever value the new GridCol object
                    // started with. The fixed date columns above differ, because they set null
                    // explicitly.
                    if (!objLinha["osext_datetime_01"].Equals(DBNull.Value))
                        objOS_Grid.GridCol_osext_datetime_01 = Convert.ToDateTime(objLinha["osext_datetime_01"]);
                    if (!objLinha["osext_datetime_02"].Equals(DBNull.Value))
                        objOS_Grid.GridCol_osext_datetime_02 = Convert.ToDateTime(objLinha["osext_datetime_02"]);
                    if (!objLinha["osext_datetime_03"].Equals(DBNull.Value))
                        objOS_Grid.GridCol_osext_datetime_03 = Convert.ToDateTime(objLinha["osext_datetime_03"]);
                    if (!objLinha["osext_datetime_04"].Equals(DBNull.Value))
                        objOS_Grid.GridCol_osext_datetime_04 = Convert.ToDateTime(objLinha["osext_datetime_04"]);
                    if (!objLinha["osext_datetime_05"].Equals(DBNull.Value))
                        objOS_Grid.GridCol_osext_datetime_05 = Convert.ToDateTime(objLinha["osext_datetime_05"]);
                    if (!objLinha["osext_datetime_06"].Equals(DBNull.Value))
                        objOS_Grid.GridCol_osext_datetime_06 = Convert.ToDateTime(objLinha["osext_datetime_06"]);
                    if (!objLinha["osext_datetime_07"].Equals(DBNull.Value))
                        objOS_Grid.GridCol_osext_datetime_07 = Convert.ToDateTime(objLinha["osext_datetime_07"]);
                    if (!objLinha["osext_datetime_08"].Equals(DBNull.Value))
                        objOS_Grid.GridCol_osext_datetime_08 = Convert.ToDateTime(objLinha["osext_datetime_08"]);
                    if (!objLinha["osext_datetime_09"].Equals(DBNull.Value))
                        objOS_Grid.GridCol_osext_datetime_09 = Convert.ToDateTime(objLinha["osext_datetime_09"]);
                    if (!objLinha["osext_datetime_10"].Equals(DBNull.Value))
                        objOS_Grid.GridCol_osext_datetime_10 = Convert.ToDateTime(objLinha["osext_datetime_10"]);
                    if (!objLinha["osext_datetime_11"].Equals(DBNull.Value))
                        objOS_Grid.GridCol_osext_datetime_11 = Convert.ToDateTime(objLinha["osext_datetime_11"]);
                    if (!objLinha["osext_datetime_12"].Equals(DBNull.Value))
                        objOS_Grid.GridCol_osext_datetime_12 = Convert.ToDateTime(objLinha["osext_datetime_12"]);
                    if (!objLinha["osext_datetime_13"].Equals(DBNull.Value))
                        objOS_Grid.GridCol_osext_datetime_13 = Convert.ToDateTime(objLinha["osext_datetime_13"]);
                    if (!objLinha["osext_datetime_14"].Equals(DBNull.Value))
                        objOS_Grid.GridCol_osext_datetime_14 = Convert.ToDateTime(objLinha["osext_datetime_14"]);
                    if (!objLinha["osext_datetime_15"].Equals(DBNull.Value))
                        objOS_Grid.GridCol_osext_datetime_15 = Convert.ToDateTime(objLinha["osext_datetime_15"]);
                    if (!objLinha["osext_datetime_16"].Equals(DBNull.Value))
                        objOS_Grid.GridCol_osext_datetime_16 = Convert.ToDateTime(objLinha["osext_datetime_16"]);
                    // A NULL in an osext_numeric column becomes 0, so a NULL and a stored zero
                    // look the same in the grid. A stored 12.5 gives 12.5.
                    objOS_Grid.GridCol_osext_numeric_01 = (objLinha["osext_numeric_01"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(objLinha["osext_numeric_01"]));
                    objOS_Grid.GridCol_osext_numeric_02 = (objLinha["osext_numeric_02"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(objLinha["osext_numeric_02"]));
                    objOS_Grid.GridCol_osext_numeric_03 = (objLinha["osext_numeric_03"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(objLinha["osext_numeric_03"]));
                    objOS_Grid.GridCol_osext_numeric_04 = (objLinha["osext_numeric_04"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(objLinha["osext_numeric_04"]));
                    objOS_Grid.GridCol_osext_numeric_05 = (objLinha["osext_numeric_05"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(objLinha["osext_numeric_05"]));
                    objOS_Grid.GridCol_osext_numeric_06 = (objLinha["osext_numeric_06"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(objLinha["osext_numeric_06"]));
                    objOS_Grid.GridCol_osext_numeric_07 = (objLinha["osext_numeric_07"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(objLinha["osext_numeric_07"]));
                    objOS_Grid.GridCol_osext_numeric_08 = (objLinha["osext_numeric_08"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(objLinha["osext_numeric_08"]));
                    objOS_Grid.GridCol_osext_numeric_09 = (objLinha["osext_numeric_09"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(objLinha["osext_numeric_09"]));
                    objOS_Grid.GridCol_osext_numeric_10 = (objLinha["osext_numeric_10"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(objLinha["osext_numeric_10"]));
                    objOS_Grid.GridCol_osext_numeric_11 = (objLinha["osext_numeric_11"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(objLinha["osext_numeric_11"]));
                    objOS_Grid.GridCol_osext_numeric_12 = (objLinha["osext_numeric_12"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(objLinha["osext_numeric_12"]));
                    objOS_Grid.GridCol_osext_numeric_13 = (objLinha["osext_numeric_13"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(objLinha["osext_numeric_13"]));
                    objOS_Grid.GridCol_osext_numeric_14 = (objLinha["osext_numeric_14"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(objLinha["osext_numeric_14"]));
                    objOS_Grid.GridCol_osext_numeric_15 = (objLinha["osext_numeric_15"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(objLinha["osext_numeric_15"]));
                    objOS_Grid.GridCol_osext_numeric_16 = (objLinha["osext_numeric_16"].Equals(DBNull.Value) ? 0 : Convert.ToDouble(objLinha["osext_numeric_16"]));
                    // A NULL in an osext_bit column becomes false, so it cannot be told apart from
                    // a stored false. Any other value goes through Convert.ToBoolean.
                    objOS_Grid.GridCol_osext_bit_01 = (objLinha["osext_bit_01"].Equals(DBNull.Value) ? false : Convert.ToBoolean(objLinha["osext_bit_01"]));
                    objOS_Grid.GridCol_osext_bit_02 = (objLinha["osext_bit_02"].Equals(DBNull.Value) ? false : Convert.ToBoolean(objLinha["osext_bit_02"]));
                    objOS_Grid.GridCol_osext_bit_03 = (objLinha["osext_bit_03"].Equals(DBNull.Value) ? false : Convert.ToBoolean(objLinha["osext_bit_03"]));
                    objOS_Grid.GridCol_osext_bit_04 = (objLinha["osext_bit_04"].Equals(DBNull.Value) ? false : Convert.ToBoolean(objLinha["osext_bit_04"]));
                    objOS_Grid.GridCol_osext_bit_05 = (objLinha["osext_bit_05"].Equals(DBNull.Value) ? false : Convert.ToBoolean(objLinha["osext_bit_05"]));
                    objOS_Grid.GridCol_osext_bit_06 = (objLinha["osext_bit_06"].Equals(DBNull.Value) ? false : Convert.ToBoolean(objLinha["osext_bit_06"]));
                    objOS_Grid.GridCol_osext_bit_07 = (objLinha["osext_bit_07"].Equals(DBNull.Value) ? false : Convert.ToBoolean(objLinha["osext_bit_07"]));
                    objOS_Grid.GridCol_osext_bit_08 = (objLinha["osext_bit_08"].Equals(DBNull.Value) ? false : Convert.ToBoolean(objLinha["osext_bit_08"]));
                    objOS_Grid.GridCol_osext_bit_09 = (objLinha["osext_bit_09"].Equals(DBNull.Value) ? false : Convert.ToBoolean(objLinha["osext_bit_09"]));
                    objOS_Grid.GridCol_osext_bit_10 = (objLinha["osext_bit_10"].Equals(DBNull.Value) ? false : Convert.ToBoolean(objLinha["osext_bit_10"]));
                    objOS_Grid.GridCol_osext_bit_11 = (objLinha["osext_bit_11"].Equals(DBNull.Value) ? false : Convert.ToBoolean(objLinha["osext_bit_11"]));
                    objOS_Grid.GridCol_osext_bit_12 = (objLinha["osext_bit_12"].Equals(DBNull.Value) ? false : Convert.ToBoolean(objLinha["osext_bit_12"]));
                    objOS_Grid.GridCol_osext_bit_13 = (objLinha["osext_bit_13"].Equals(DBNull.Value) ? false : Convert.ToBoolean(objLinha["osext_bit_13"]));
                    objOS_Grid.GridCol_osext_bit_14 = (objLinha["osext_bit_14"].Equals(DBNull.Value) ? false : Convert.ToBoolean(objLinha["osext_bit_14"]));
                    objOS_Grid.GridCol_osext_bit_15 = (objLinha["osext_bit_15"].Equals(DBNull.Value) ? false : Convert.ToBoolean(objLinha["osext_bit_15"]));
                    objOS_Grid.GridCol_osext_bit_16 = (objLinha["osext_bit_16"].Equals(DBNull.Value) ? false : Convert.ToBoolean(objLinha["osext_bit_16"]));

                    // A row is added only after all of its columns have converted, so Itens never
                    // holds a partly filled object.
                    Itens.Add(objOS_Grid); //Inserindo o registro no array
                }

                // Reaching this line means every row was mapped. The null return is the success
                // signal that the caller must test before using Itens.
                return null;
            }
            catch (Exception erro)
            {
                // Every exception from building the procedure, running it or mapping the rows ends
                // up here. It is handed back as the return value, and nothing is rethrown here.
                return erro;
            }
        }
      
    }
}
