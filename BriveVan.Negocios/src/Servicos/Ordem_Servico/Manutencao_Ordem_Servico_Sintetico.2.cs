/*
 * Runs a filtered query for service orders and turns its first result table into row objects for a
 * summary grid. Callers set values on Filtros, then call Atualizar_Grid, which gets a
 * parameterized procedure object from Pegar_Procedure and runs it through the connection inherited
 * from the base class. It then maps each row of the first result table into a new item and appends
 * it to Itens. Pegar_Procedure is public and builds the same parameter set without running it.
 * Atualizar_Grid never throws: it returns null on success or the caught exception, wrapped in
 * OperationCanceledException when the token was cancelled.
 */
using CALTARIX;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

namespace BriveVan.Negocios.Servicos.Ordem_Servico
{
    /// <summary>
    /// Classe principal para exibir e manipular o grid de ordens em forma de Síntese.
    /// </summary>
    public class Manutencao_Ordem_Servico_Sintetico : Objetos.ClasseBaseConexao
    {
        /// <summary>
        /// Filtros de pesquisa utilizado para manutenção do grid.
        /// </summary>
        public Ordem_Servico_Filtro Filtros => myFiltros;
        /// <summary>
        /// Created with the object, so Filtros is never null. The property has only a getter, so
        /// callers change filter values on this one instance rather than replacing it, and
        /// Pegar_Procedure reads whatever the instance holds when it is called.
        /// </summary>
        private Ordem_Servico_Filtro myFiltros = new Ordem_Servico_Filtro();

        /// <summary>
        /// Lista itens para manutenção do grid.
        /// </summary>
        public List<Manutencao_Ordem_Servico_Sintetico_GridCol> Itens { get; private set; } = new List<Manutencao_Ordem_Servico_Sintetico_GridCol>();

        /// <summary>
        /// Construtor principal da classe.
        /// </summary>
        /// <param name="objSessao"></param>
        public Manutencao_Ordem_Servico_Sintetico(Objetos.clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor principal da classe.
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="sString_Conexao"></param>
        public Manutencao_Ordem_Servico_Sintetico(Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor principal da classe.
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="objConexao"></param>
        public Manutencao_Ordem_Servico_Sintetico(Objetos.clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Pega a Stored Procedure que é utilizada para popular o grid em forma de síntese.
        /// O retorno desta rotina "Pegar_Procedure" pode ser utilizada para ler a quantidade de páginas totais da listagem.
        /// </summary>
        /// <returns></returns>
        public Stored_Procedure Pegar_Procedure()
        {
            //Criar o objeto com o nome da SP
            var objProcedure = new Stored_Procedure("sp_Negocios_Manutencao_Ordem_Servico_Sintetico_Atualizar_Grid");

            //-------------------------------

            if (Filtros.Filial != null)
                objProcedure.Adicionar_Parametro("@oser_site", SqlDbType.Char, Filtros.Filial.ID, false);
            else
                objProcedure.Adicionar_Parametro("@oser_site", SqlDbType.Char, DBNull.Value, false);

            // DateTime.MinValue means no opening date filter. Only the start date is checked, so
            // when a start is set the end date is sent as is, or as null if it was left at MinValue.
            if (Filtros.Data_Abertura_Inicio != DateTime.MinValue)
            {
                // The start value is sent with its time part as is. For example, a start set with
                // the end left at DateTime.MinValue sends the start value and DBNull for
                // @Abertura_Data_Final.
                objProcedure.Adicionar_Parametro("@Abertura_Data_Inicial", SqlDbType.DateTime, Filtros.Data_Abertura_Inicio);
                // The cast to object is required because DateTime and DBNull have no common type,
                // so the conditional expression would not compile without it.
                objProcedure.Adicionar_Parametro("@Abertura_Data_Final", SqlDbType.DateTime, Filtros.Data_Abertura_Fim != DateTime.MinValue ? (object)Filtros.Data_Abertura_Fim : DBNull.Value);
            }
            else
            {
                // Both bounds go as null whenever no start is set, even if an end date was filled.
                // An end date on its own therefore never reaches the procedure.
                objProcedure.Adicionar_Parametro("@Abertura_Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                objProcedure.Adicionar_Parametro("@Abertura_Data_Final", SqlDbType.DateTime, DBNull.Value);
            }

            // Closing dates use the same DateTime.MinValue test as opening dates but are checked
            // independently. For example, an unset opening start with a set closing start sends
            // null opening bounds and a real closing start.
            if (Filtros.Data_Encerramento_Inicio != DateTime.MinValue)
            {
                // Sent with its time part, just as the opening start is.
                objProcedure.Adicionar_Parametro("@Encerramento_Data_Inicial", SqlDbType.DateTime, Filtros.Data_Encerramento_Inicio);
                // The object cast serves the same purpose as for the opening end date: it gives
                // both branches of the conditional one type.
                objProcedure.Adicionar_Parametro("@Encerramento_Data_Final", SqlDbType.DateTime, Filtros.Data_Encerramento_Fim != DateTime.MinValue ? (object)Filtros.Data_Encerramento_Fim : DBNull.Value);
            }
            else
            {
                // As with opening dates, a closing end date without a start is discarded here.
                objProcedure.Adicionar_Parametro("@Encerramento_Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                objProcedure.Adicionar_Parametro("@Encerramento_Data_Final", SqlDbType.DateTime, DBNull.Value);
            }

            // This flag has no null case, unlike the other filters. A false value is sent as a bit
            // 0, not as DBNull, so the parameter always carries a concrete value.
            objProcedure.Adicionar_Parametro("@Nao_Exibir_Encerrados", SqlDbType.Bit, Filtros.Nao_Exibir_OS_Encerrada);

            // The product filter passes the object's Pkey, while branch and client pass an ID
            // property. From here on, parameters are added without the fourth argument that the
            // branch parameter passes as false.
            if (Filtros.Produto_Objeto_OS != null)
                objProcedure.Adicionar_Parametro("@oser_prod_fkey", SqlDbType.Char, Filtros.Produto_Objeto_OS.Pkey);
            else
                objProcedure.Adicionar_Parametro("@oser_prod_fkey", SqlDbType.Char, DBNull.Value);

            // The client key and the partial client name below are added independently. Both can
            // be sent in the same call when both filters are filled.
            if (Filtros.Cliente != null)
                objProcedure.Adicionar_Parametro("@oser_cust_fkey", SqlDbType.Char, Filtros.Cliente.ID);
            else
                objProcedure.Adicionar_Parametro("@oser_cust_fkey", SqlDbType.Char, DBNull.Value);

            // IsNullOrWhiteSpace comes from CALTARIX.Extensions. Blank or space-only text is sent
            // as DBNull, so a field holding only spaces does not filter. Non-blank text is sent
            // untrimmed, exactly as typed.
            if (!Filtros.Cliente_Nome_Parcial.IsNullOrWhiteSpace())
                objProcedure.Adicionar_Parametro("@cliente_parcial", SqlDbType.VarChar, Filtros.Cliente_Nome_Parcial);
            else
                objProcedure.Adicionar_Parametro("@cliente_parcial", SqlDbType.VarChar, DBNull.Value);

            // Serial number follows the same blank-means-null rule. A value of "  " sends DBNull,
            // while " A1" is sent with its leading space.
            if (!Filtros.Numero_Serie.IsNullOrWhiteSpace())
                objProcedure.Adicionar_Parametro("@oser_prod_seri_numb", SqlDbType.VarChar, Filtros.Numero_Serie);
            else
                objProcedure.Adicionar_Parametro("@oser_prod_seri_numb", SqlDbType.VarChar, DBNull.Value);

            // Lot number uses the same blank-to-null handling as serial number.
            if (!Filtros.Numero_Lote.IsNullOrWhiteSpace())
                objProcedure.Adicionar_Parametro("@oser_prod_lote", SqlDbType.VarChar, Filtros.Numero_Lote);
            else
                objProcedure.Adicionar_Parametro("@oser_prod_lote", SqlDbType.VarChar, DBNull.Value);

            // Type and status IDs are sent as VarChar, while the branch and client IDs above are
            // typed as Char.
            if (Filtros.Tipo_de_OS != null)
                objProcedure.Adicionar_Parametro("@oser_osti_fkey", SqlDbType.VarChar, Filtros.Tipo_de_OS.ID);
            else
                objProcedure.Adicionar_Parametro("@oser_osti_fkey", SqlDbType.VarChar, DBNull.Value);

            // Status follows the same rule as type: a null object sends DBNull, otherwise its ID
            // is sent.
            if (Filtros.Status_de_OS != null)
                objProcedure.Adicionar_Parametro("@oser_osst_fkey", SqlDbType.VarChar, Filtros.Status_de_OS.ID);
            else
                objProcedure.Adicionar_Parametro("@oser_osst_fkey", SqlDbType.VarChar, DBNull.Value);

            // Document number is the last filter. Blank text becomes DBNull, the same as the other
            // text filters.
            if (!Filtros.Documento.IsNullOrWhiteSpace())
                objProcedure.Adicionar_Parametro("@oser_docu_numb", SqlDbType.VarChar, Filtros.Documento);
            else
                objProcedure.Adicionar_Parametro("@oser_docu_numb", SqlDbType.VarChar, DBNull.Value);

            // Retornar objeto
            return objProcedure;
        }

        /// <summary>
        /// Faz a manutenção do grid com base nos parâmetros atuais que estão preenchidos do objeto.
        /// </summary>
        /// <returns>Exception caso tenha problema ao popular (NULO se deu tudo certo)</returns>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            // Everything, including building the parameters, sits inside the try. Any failure
            // therefore becomes the return value instead of an exception thrown to the caller.
            try
            {
                //Limpar datagrid de saida
                Itens = new List<Manutencao_Ordem_Servico_Sintetico_GridCol>();

                //-------------------------------------------------------------------

                var objProcedure = Pegar_Procedure();
                // Runs the procedure. The rows are read afterwards from Retorno_DataSet on the
                // same object, so this call must come before the loop. The token is not passed
                // here, so cancellation is noticed only when an exception reaches the catch
                // filter.
                myConexao.Carregar_Stored_Procedure(objProcedure);

                //------------------------------------------------------------------------

                //Botar no grid
                foreach (DataRow oRow in objProcedure.Retorno_DataSet.Tables[0].Rows)
                {
                    // A fresh item per row, appended in the order the procedure returns rows. Only
                    // the first table of the returned DataSet is read.
                    var objItem = new Manutencao_Ordem_Servico_Sintetico_GridCol();

                    // Columns converted with Convert and no DBNull check, like oser_id here, must
                    // never be null in the result. Convert.ToInt32 on DBNull throws
                    // InvalidCastException, which ends the loop and becomes the return value.
                    objItem.GridCol_ID_OS = Convert.ToInt32(oRow["oser_id"]);
                    // ToString on a DBNull value gives an empty string. Text fields filled this
                    // way are never null, only empty.
                    objItem.GridCol_Pkey_OS = oRow["oser_pkey"].ToString();
                    objItem.GridCol_Oser_Cust_Fkey = oRow["oser_cust_fkey"].ToString();
                    objItem.GridCol_Oser_Prod_Fkey = oRow["oser_prod_fkey"].ToString();
                    // Eventos and Anexos pass through text before conversion, so the value must be
                    // whole-number text. For example, 3 becomes "3" and then 3, while DBNull
                    // becomes "" and Convert.ToInt32("") throws FormatException.
                    objItem.GridCol_Possui_Eventos = Convert.ToInt32(oRow["Eventos"].ToString());
                    objItem.GridCol_Possui_Anexos = Convert.ToInt32(oRow["Anexos"].ToString());
                    objItem.GridCol_Numero_OS = oRow["Documento"].ToString();
                    // The opening date is converted without a null check, so every returned order
                    // must have one.
                    objItem.GridCol_Abertura = Convert.ToDateTime(oRow["oser_abertura"]);
                    objItem.GridCol_Cliente_Rzs = oRow["Cliente_Rzs"].ToString();
                    objItem.GridCol_Cliente_Cidade = oRow["Cliente_Cidade"].ToString();
                    objItem.GridCol_Cliente_UF = oRow["Cliente_UF"].ToString();
                    objItem.GridCol_Produto_Objeto_OS = oRow["Produto_Objeto_OS"].ToString();
                    objItem.GridCol_Produto_Objeto_OS_Cod = oRow["prod_bar__code"].ToString();
                    // Quantity is kept as decimal, so fractional amounts such as 2.5 are kept
                    // rather than truncated.
                    objItem.GridCol_Produto_Objeto_OS_Quantidade = Convert.ToDecimal(oRow["oser_prod_qtde"]);

                    // DBNull is a single shared instance, so Equals(DBNull.Value) detects a null
                    // column. A null closing date maps to a null property instead of throwing.
                    if (!oRow["oser_encerramento"].Equals(DBNull.Value))
                        objItem.GridCol_Encerramento = Convert.ToDateTime(oRow["oser_encerramento"]);
                    else
                        objItem.GridCol_Encerramento = null;

                    objItem.GridCol_Tipo = oRow["osti_desc"].ToString();
                    objItem.GridCol_Status = oRow["osst_desc"].ToString();
                    // Real and planned totals, planned hours and realized hours below are
                    // converted without null checks, so the procedure must return a number for
                    // each.
                    objItem.GridCol_Total_Real = Convert.ToDecimal(oRow["oser_valu"]);
                    objItem.GridCol_Total_Previsto = Convert.ToDecimal(oRow["oser_valu_previsto"]);
                    objItem.GridCol_Assunto = oRow["Assunto"].ToString();
                    objItem.GridCol_Horas_Previstas = Convert.ToDecimal(oRow["oser_horas_previstas"]);
                    objItem.GridCol_Horas_Realizadas = Convert.ToDecimal(oRow["Horas_Realizadas"]);
                    objItem.GridCol_Veiculo = oRow["Veiculo"].ToString();
                    objItem.GridCol_Nota_Fiscal_Obs_NF = oRow["Nota_Fiscal_Obs_NF"].ToString();
                    objItem.GridCol_Criticidade = oRow["Criticidade"].ToString();

                    // The pickup date follows the same nullable pattern as the closing date.
                    if (!oRow["oser_data_retirada"].Equals(DBNull.Value))
                        objItem.GridCol_Data_Retirada = Convert.ToDateTime(oRow["oser_data_retirada"]);
                    else
                        objItem.GridCol_Data_Retirada = null;

                    // Retirada_30d is read as a decimal with no null check.
                    objItem.GridCol_Retirada_30d = Convert.ToDecimal(oRow["Retirada_30d"]);
                    objItem.GridCol_Defeito = oRow["Defeito"].ToString();
                    objItem.GridCol_Causa_Defeito = oRow["Causa_Defeito"].ToString();
                    // Billing total, profit and the two IMPR_S totals below are also converted
                    // without null checks.
                    objItem.GridCol_Total_Faturamento = Convert.ToDecimal(oRow["Total_Faturamento"]);
                    objItem.GridCol_Fornecedor_Preferencial = oRow["Fornecedor_Preferencial"].ToString();
                    objItem.GridCol_Fornecedor_Preferencial_UF = oRow["Fornecedor_Preferencial_UF"].ToString();
                    objItem.GridCol_Total_Lucro = Convert.ToDecimal(oRow["Total_Lucro"]);
                    objItem.GridCol_Total_Real_Impr_S = Convert.ToDecimal(oRow["Total_Real_IMPR_S"]);
                    objItem.GridCol_Total_Prev_Impre_S = Convert.ToDecimal(oRow["Total_Prev_IMPR_S"]);
                    objItem.GridCol_Tipo_Produto = oRow["Tipo_Produto"].ToString();
                    objItem.GridCol_Numero_Serie = oRow["N_Serie"].ToString();
                    objItem.GridCol_Codigo_Cliente = oRow["cust_code"].ToString();
                    objItem.GridCol_Sintoma = oRow["Oser_Diag_Sintoma"].ToString();
                    objItem.GridCol_NF_1_Compra = oRow["NF_1_Compra"].ToString();
                    objItem.GridCol_NF_1_Compra_Site = oRow["NF_1_Compra_Site"].ToString();
                    objItem.GridCol_Cliente_Regiao = oRow["Cliente_Regiao"].ToString();
                    objItem.GridCol_Emitido_Por = oRow["Emitido_Por"].ToString();
                    objItem.GridCol_Terceiro_Executante = oRow["Terceiro_Executante"].ToString();
                    // The third-party value is required as a number, even when the third-party
                    // executor text above is empty.
                    objItem.GridCol_Terceiro_Valor = Convert.ToDecimal(oRow["Terceiro_Valor"]);

                    // The first purchase invoice issue date is nullable: DBNull becomes null.
                    if (!oRow["NF_1_Compra_Emissao"].Equals(DBNull.Value))
                        objItem.GridCol_NF_1_Compra_Emissao = Convert.ToDateTime(oRow["NF_1_Compra_Emissao"]);
                    else
                        objItem.GridCol_NF_1_Compra_Emissao = null;

                    objItem.GridCol_Responsavel = oRow["Responsavel"].ToString();
                    objItem.GridCol_Vendedor = oRow["Vendedor"].ToString();

                    // The last event date may be null; the day count below is still converted
                    // without a check.
                    if (!oRow["Ult_Evento_Data"].Equals(DBNull.Value))
                        objItem.GridCol_Ult_Evento_Data = Convert.ToDateTime(oRow["Ult_Evento_Data"]);
                    else
                        objItem.GridCol_Ult_Evento_Data = null;

                    // Like Eventos, this passes through text. A null value becomes "" and throws
                    // FormatException, even for orders whose last event date above is null.
                    objItem.GridCol_Ult_Evento_Dias = Convert.ToInt32(oRow["Ult_Evento_Dias"].ToString());
                    objItem.GridCol_Ult_Evento_Memo = oRow["Ult_Evento_Memo"].ToString();
                    // The warranty flag must be non-null. Convert.ToBoolean accepts a bit column's
                    // bool value directly.
                    objItem.GridCol_Garantia = Convert.ToBoolean(oRow["oser_garantia"]);

                    // The sixteen extension text columns are copied as text. Null values become
                    // empty strings rather than null.
                    objItem.GridCol_osext_varchar_01 = oRow["osext_varchar_01"].ToString();
                    objItem.GridCol_osext_varchar_02 = oRow["osext_varchar_02"].ToString();
                    objItem.GridCol_osext_varchar_03 = oRow["osext_varchar_03"].ToString();
                    objItem.GridCol_osext_varchar_04 = oRow["osext_varchar_04"].ToString();
                    objItem.GridCol_osext_varchar_05 = oRow["osext_varchar_05"].ToString();
                    objItem.GridCol_osext_varchar_06 = oRow["osext_varchar_06"].ToString();
                    objItem.GridCol_osext_varchar_07 = oRow["osext_varchar_07"].ToString();
                    objItem.GridCol_osext_varchar_08 = oRow["osext_varchar_08"].ToString();
                    objItem.GridCol_osext_varchar_09 = oRow["osext_varchar_09"].ToString();
                    objItem.GridCol_osext_varchar_10 = oRow["osext_varchar_10"].ToString();
                    objItem.GridCol_osext_varchar_11 = oRow["osext_varchar_11"].ToString();
                    objItem.GridCol_osext_varchar_12 = oRow["osext_varchar_12"].ToString();
                    objItem.GridCol_osext_varchar_13 = oRow["osext_varchar_13"].ToString();
                    objItem.GridCol_osext_varchar_14 = oRow["osext_varchar_14"].ToString();
                    objItem.GridCol_osext_varchar_15 = oRow["osext_varchar_15"].ToString();
                    objItem.GridCol_osext_varchar_16 = oRow["osext_varchar_16"].ToString();

                    // When an extension date is DBNull, the property is not assigned at all. It
                    // keeps the initial value the new item gave it, which differs from the closing
                    // date's explicit null.
                    if (!oRow["osext_datetime_01"].Equals(DBNull.Value))
                        objItem.GridCol_osext_datetime_01 = Convert.ToDateTime(oRow["osext_datetime_01"]);

                    if (!oRow["osext_datetime_02"].Equals(DBNull.Value))
                        objItem.GridCol_osext_datetime_02 = Convert.ToDateTime(oRow["osext_datetime_02"]);

                    if (!oRow["osext_datetime_03"].Equals(DBNull.Value))
                        objItem.GridCol_osext_datetime_03 = Convert.ToDateTime(oRow["osext_datetime_03"]);

                    if (!oRow["osext_datetime_04"].Equals(DBNull.Value))
                        objItem.GridCol_osext_datetime_04 = Convert.ToDateTime(oRow["osext_datetime_04"]);

                    if (!oRow["osext_datetime_05"].Equals(DBNull.Value))
                        objItem.GridCol_osext_datetime_05 = Convert.ToDateTime(oRow["osext_datetime_05"]);

                    if (!oRow["osext_datetime_06"].Equals(DBNull.Value))
                        objItem.GridCol_osext_datetime_06 = Convert.ToDateTime(oRow["osext_datetime_06"]);

                    if (!oRow["osext_datetime_07"].Equals(DBNull.Value))
                        objItem.GridCol_osext_datetime_07 = Convert.ToDateTime(oRow["osext_datetime_07"]);

                    if (!oRow["osext_datetime_08"].Equals(DBNull.Value))
                        objItem.GridCol_osext_datetime_08 = Convert.ToDateTime(oRow["osext_datetime_08"]);

                    if (!oRow["osext_datetime_09"].Equals(DBNull.Value))
                        objItem.GridCol_osext_datetime_09 = Convert.ToDateTime(oRow["osext_datetime_09"]);

                    if (!oRow["osext_datetime_10"].Equals(DBNull.Value))
                        objItem.GridCol_osext_datetime_10 = Convert.ToDateTime(oRow["osext_datetime_10"]);

                    if (!oRow["osext_datetime_11"].Equals(DBNull.Value))
                        objItem.GridCol_osext_datetime_11 = Convert.ToDateTime(oRow["osext_datetime_11"]);

                    if (!oRow["osext_datetime_12"].Equals(DBNull.Value))
                        objItem.GridCol_osext_datetime_12 = Convert.ToDateTime(oRow["osext_datetime_12"]);

                    if (!oRow["osext_datetime_13"].Equals(DBNull.Value))
                        objItem.GridCol_osext_datetime_13 = Convert.ToDateTime(oRow["osext_datetime_13"]);

                    if (!oRow["osext_datetime_14"].Equals(DBNull.Value))
                        objItem.GridCol_osext_datetime_14 = Convert.ToDateTime(oRow["osext_datetime_14"]);

                    if (!oRow["osext_datetime_15"].Equals(DBNull.Value))
                        objItem.GridCol_osext_datetime_15 = Convert.ToDateTime(oRow["osext_datetime_15"]);

                    if (!oRow["osext_datetime_16"].Equals(DBNull.Value))
                        objItem.GridCol_osext_datetime_16 = Convert.ToDateTime(oRow["osext_datetime_16"]);

                    // A null extension number becomes 0, so a stored zero and a missing value look
                    // the same in the grid. The null check runs before Convert, so DBNull never
                    // reaches Convert.ToDecimal.
                    objItem.GridCol_osext_numeric_01 = oRow["osext_numeric_01"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(oRow["osext_numeric_01"]);
                    objItem.GridCol_osext_numeric_02 = oRow["osext_numeric_02"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(oRow["osext_numeric_02"]);
                    objItem.GridCol_osext_numeric_03 = oRow["osext_numeric_03"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(oRow["osext_numeric_03"]);
                    objItem.GridCol_osext_numeric_04 = oRow["osext_numeric_04"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(oRow["osext_numeric_04"]);
                    objItem.GridCol_osext_numeric_05 = oRow["osext_numeric_05"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(oRow["osext_numeric_05"]);
                    objItem.GridCol_osext_numeric_06 = oRow["osext_numeric_06"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(oRow["osext_numeric_06"]);
                    objItem.GridCol_osext_numeric_07 = oRow["osext_numeric_07"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(oRow["osext_numeric_07"]);
                    objItem.GridCol_osext_numeric_08 = oRow["osext_numeric_08"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(oRow["osext_numeric_08"]);
                    objItem.GridCol_osext_numeric_09 = oRow["osext_numeric_09"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(oRow["osext_numeric_09"]);
                    objItem.GridCol_osext_numeric_10 = oRow["osext_numeric_10"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(oRow["osext_numeric_10"]);
                    objItem.GridCol_osext_numeric_11 = oRow["osext_numeric_11"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(oRow["osext_numeric_11"]);
                    objItem.GridCol_osext_numeric_12 = oRow["osext_numeric_12"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(oRow["osext_numeric_12"]);
                    objItem.GridCol_osext_numeric_13 = oRow["osext_numeric_13"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(oRow["osext_numeric_13"]);
                    objItem.GridCol_osext_numeric_14 = oRow["osext_numeric_14"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(oRow["osext_numeric_14"]);
                    objItem.GridCol_osext_numeric_15 = oRow["osext_numeric_15"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(oRow["osext_numeric_15"]);
                    objItem.GridCol_osext_numeric_16 = oRow["osext_numeric_16"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(oRow["osext_numeric_16"]);

                    // The && short-circuits, so Convert.ToBoolean runs only on non-null values. A
                    // null extension bit reads as false, the same as a stored 0.
                    objItem.GridCol_osext_bit_01 = !oRow["osext_bit_01"].Equals(DBNull.Value) && Convert.ToBoolean(oRow["osext_bit_01"]);
                    objItem.GridCol_osext_bit_02 = !oRow["osext_bit_02"].Equals(DBNull.Value) && Convert.ToBoolean(oRow["osext_bit_02"]);
                    objItem.GridCol_osext_bit_03 = !oRow["osext_bit_03"].Equals(DBNull.Value) && Convert.ToBoolean(oRow["osext_bit_03"]);
                    objItem.GridCol_osext_bit_04 = !oRow["osext_bit_04"].Equals(DBNull.Value) && Convert.ToBoolean(oRow["osext_bit_04"]);
                    objItem.GridCol_osext_bit_05 = !oRow["osext_bit_05"].Equals(DBNull.Value) && Convert.ToBoolean(oRow["osext_bit_05"]);
                    objItem.GridCol_osext_bit_06 = !oRow["osext_bit_06"].Equals(DBNull.Value) && Convert.ToBoolean(oRow["osext_bit_06"]);
                    objItem.GridCol_osext_bit_07 = !oRow["osext_bit_07"].Equals(DBNull.Value) && Convert.ToBoolean(oRow["osext_bit_07"]);
                    objItem.GridCol_osext_bit_08 = !oRow["osext_bit_08"].Equals(DBNull.Value) && Convert.ToBoolean(oRow["osext_bit_08"]);
                    objItem.GridCol_osext_bit_09 = !oRow["osext_bit_09"].Equals(DBNull.Value) && Convert.ToBoolean(oRow["osext_bit_09"]);
                    objItem.GridCol_osext_bit_10 = !oRow["osext_bit_10"].Equals(DBNull.Value) && Convert.ToBoolean(oRow["osext_bit_10"]);
                    objItem.GridCol_osext_bit_11 = !oRow["osext_bit_11"].Equals(DBNull.Value) && Convert.ToBoolean(oRow["osext_bit_11"]);
                    objItem.GridCol_osext_bit_12 = !oRow["osext_bit_12"].Equals(DBNull.Value) && Convert.ToBoolean(oRow["osext_bit_12"]);
                    objItem.GridCol_osext_bit_13 = !oRow["osext_bit_13"].Equals(DBNull.Value) && Convert.ToBoolean(oRow["osext_bit_13"]);
                    objItem.GridCol_osext_bit_14 = !oRow["osext_bit_14"].Equals(DBNull.Value) && Convert.ToBoolean(oRow["osext_bit_14"]);
                    objItem.GridCol_osext_bit_15 = !oRow["osext_bit_15"].Equals(DBNull.Value) && Convert.ToBoolean(oRow["osext_bit_15"]);
                    objItem.GridCol_osext_bit_16 = !oRow["osext_bit_16"].Equals(DBNull.Value) && Convert.ToBoolean(oRow["osext_bit_16"]);
                    // Agendado passes through text like Eventos, so it must be non-null
                    // whole-number text.
                    objItem.GridCol_Agendado = Convert.ToInt32(oRow["Agendado"].ToString());

                    // The item is added only after every field converts. A failure on any column
                    // leaves that row out, and Itens keeps the rows added before it.
                    Itens.Add(objItem);
                }

                //--------------------------------------------------------------

                return null; //Indica que tudo ocorreu com sucesso
            }
            catch (Exception ex) when (token.IsCancellationRequested)
            {
                // The filter checks the token when the exception is caught. Any exception after
                // cancellation was requested, even an unrelated one, is wrapped here, with the
                // original kept as InnerException and returned rather than thrown.
                return new OperationCanceledException("Operação cancelada", ex, token);
            }
            catch (Exception ex)
            {
                // Other failures are returned unchanged. Callers must check the result, since null
                // is the only signal that Itens holds a complete refresh.
                return ex;
            }
        }
    }
}
