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
    /// Loads a summary list of service orders for a grid, filtered by Filtros, through a single
    /// stored procedure.
    /// </summary>
    public class Manutencao_Ordem_Servico_Sintetico : ClasseBaseConexao
    {
        /// <summary>
        /// Filtros para serem utilizados na procedure
        /// </summary>
        public Ordem_Servico_Filtro Filtros { get { return myFiltros; } }
        /// <summary>
        /// One filter instance lives for the life of this object. Callers change its properties in
        /// place because Filtros has no setter.
        /// </summary>
        private Ordem_Servico_Filtro myFiltros = new Ordem_Servico_Filtro();
        #region Construtores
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
            // Parameter names added below must match the ones this procedure declares.
            Stored_Procedure myRetorno = new Stored_Procedure("sp_Negocios_Manutencao_Ordem_Servico_Sintetico_Atualizar_Grid");

            // Every parameter is always added, with DBNull standing for "not filtered", so the
            // procedure receives the same full parameter set on every call.
            if(Filtros.Filial != null)
                myRetorno.Adicionar_Parametro("@oser_site", SqlDbType.Char, Filtros.Filial.ID);
            else
                myRetorno.Adicionar_Parametro("@oser_site", SqlDbType.Char, DBNull.Value);

            // The end of the opening period is sent only together with its start and is passed
            // as set, or as DBNull if it is DateTime.MinValue. If the start is DateTime.MinValue,
            // both bounds go as DBNull, so an end set on its own is ignored.
            if (Filtros.Data_Abertura_Inicio != DateTime.MinValue)
            {
                myRetorno.Adicionar_Parametro("@Abertura_Data_Inicial", SqlDbType.DateTime, Filtros.Data_Abertura_Inicio);
                myRetorno.Adicionar_Parametro("@Abertura_Data_Final", SqlDbType.DateTime, Filtros.Data_Abertura_Fim != DateTime.MinValue ? (object)Filtros.Data_Abertura_Fim : DBNull.Value);
            }
            else
            {
                myRetorno.Adicionar_Parametro("@Abertura_Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                myRetorno.Adicionar_Parametro("@Abertura_Data_Final", SqlDbType.DateTime, DBNull.Value);
            }
            // Same rule as the opening period: the end of the closing period is sent only when its
            // start is set.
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
            // The flag is always sent, even when false. False means closed orders are not
            // excluded.
            myRetorno.Adicionar_Parametro("@Nao_Exibir_Encerrados", SqlDbType.Bit, Filtros.Nao_Exibir_OS_Encerrada);
            // The product filter uses Pkey, while branch, customer, type and status use ID.
            if(Filtros.Produto_Objeto_OS != null)
                myRetorno.Adicionar_Parametro("@oser_prod_fkey", SqlDbType.Char, Filtros.Produto_Objeto_OS.Pkey);
            else
                myRetorno.Adicionar_Parametro("@oser_prod_fkey", SqlDbType.Char, DBNull.Value);
            // The customer and the partial customer name are sent independently, so both can
            // restrict the same search.
            if(Filtros.Cliente != null)
                myRetorno.Adicionar_Parametro("@oser_cust_fkey", SqlDbType.Char, Filtros.Cliente.ID);
            else
                myRetorno.Adicionar_Parametro("@oser_cust_fkey", SqlDbType.Char, DBNull.Value);
            // Text that passes the IsNullOrWhiteSpace check is sent as DBNull. The default empty
            // string therefore leaves the filter off, just as null does.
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

            return myRetorno;
        }
        /// <summary>
        /// Loads Itens from the procedure using the current Filtros. It returns null on success and
        /// returns the error instead of throwing it, so callers must check the result.
        /// </summary>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            try
            {
                // A fresh list is created instead of clearing the old one, so a caller still
                // holding the previous list keeps the previous results. On failure Itens holds
                // only the lines converted before the error, possibly none.
                Itens = new List<Manutencao_Ordem_Servico_Sintetico_GridCol>();

                // The procedure is rebuilt from Filtros on each call, so filter changes apply on
                // the next refresh. Only the first table of the returned DataSet is read.
                Stored_Procedure myProcedure = Pegar_Procedure();
                // atualiza o retorno do DataSet
                myConexao.Carregar_Stored_Procedure(myProcedure);

                //trata o retorno e seta na gerenciagrid
                foreach (DataRow myBriridor in myProcedure.Retorno_DataSet.Tables[0].Rows)
                {
                    //cria uma briridor
                    var myBriridorGrid = new Manutencao_Ordem_Servico_Sintetico_GridCol();
                    // Columns converted without a DBNull check must always come back filled.
                    // Convert.ToInt32, ToDecimal, ToDateTime and ToBoolean reject DBNull, so one
                    // null in any such column ends the whole load and the error is returned.
                    myBriridorGrid.GridCol_ID_OS = Convert.ToInt32(myBriridor["oser_id"]);
                    // ToString turns DBNull into an empty string, so text columns never end up
                    // null.
                    myBriridorGrid.GridCol_Pkey_OS = myBriridor["oser_pkey"].ToString();
                    myBriridorGrid.GridCol_Oser_Cust_Fkey = myBriridor["oser_cust_fkey"].ToString();
                    myBriridorGrid.GridCol_Oser_Prod_Fkey = myBriridor["oser_prod_fkey"].ToString();
                    // This value is converted through its text form, so it must be plain integer
                    // text. A DBNull becomes an empty string, which Convert.ToInt32 rejects, and a
                    // value with decimals such as "1.00" is rejected too. The same applies to
                    // Ult_Evento_Dias and Agendado.
                    myBriridorGrid.GridCol_Possui_Eventos = Convert.ToInt32(myBriridor["Eventos"].ToString());
                    myBriridorGrid.GridCol_Possui_Anexos = Convert.ToInt32(myBriridor["Anexos"].ToString());
                    myBriridorGrid.GridCol_Numero_OS = myBriridor["Documento"].ToString();
                    myBriridorGrid.GridCol_Abertura = Convert.ToDateTime(myBriridor["oser_abertura"]);
                    myBriridorGrid.GridCol_Cliente_Rzs = myBriridor["Cliente_Rzs"].ToString();
                    myBriridorGrid.GridCol_Cliente_Cidade = myBriridor["Cliente_Cidade"].ToString();
                    myBriridorGrid.GridCol_Cliente_UF = myBriridor["Cliente_UF"].ToString();
                    myBriridorGrid.GridCol_Produto_Objeto_OS = myBriridor["Produto_Objeto_OS"].ToString();
                    myBriridorGrid.GridCol_Produto_Objeto_OS_Cod = myBriridor["prod_bar__code"].ToString();
                    myBriridorGrid.GridCol_Produto_Objeto_OS_Quantidade = Convert.ToDecimal(myBriridor["oser_prod_qtde"]);
                    // The closing date stays null while the order has none, which keeps open
                    // orders apart from a real date.
                    if (!myBriridor["oser_encerramento"].Equals(DBNull.Value))
                        myBriridorGrid.GridCol_Encerramento = Convert.ToDateTime(myBriridor["oser_encerramento"]);
                    else
                        myBriridorGrid.GridCol_Encerramento = null;
                    myBriridorGrid.GridCol_Tipo = myBriridor["osti_desc"].ToString();
                    myBriridorGrid.GridCol_Status = myBriridor["osst_desc"].ToString();
                    myBriridorGrid.GridCol_Total_Real = Convert.ToDecimal(myBriridor["oser_valu"]);
                    myBriridorGrid.GridCol_Total_Previsto = Convert.ToDecimal(myBriridor["oser_valu_previsto"]);
                    myBriridorGrid.GridCol_Assunto = myBriridor["Assunto"].ToString();
                    myBriridorGrid.GridCol_Horas_Previstas = Convert.ToDecimal(myBriridor["oser_horas_previstas"]);
                    myBriridorGrid.GridCol_Horas_Realizadas = Convert.ToDecimal(myBriridor["Horas_Realizadas"]);
                    myBriridorGrid.GridCol_Veiculo = myBriridor["Veiculo"].ToString();
                    myBriridorGrid.GridCol_Nota_Fiscal_Obs_NF = myBriridor["Nota_Fiscal_Obs_NF"].ToString();
                    myBriridorGrid.GridCol_Criticidade = myBriridor["Criticidade"].ToString();
                    if (!myBriridor["oser_data_retirada"].Equals(DBNull.Value))
                        myBriridorGrid.GridCol_Data_Retirada = Convert.ToDateTime(myBriridor["oser_data_retirada"]);
                    else
                        myBriridorGrid.GridCol_Data_Retirada = null;
                    myBriridorGrid.GridCol_Retirada_30d = Convert.ToDecimal(myBriridor["Retirada_30d"]);
                    myBriridorGrid.GridCol_Defeito = myBriridor["Defeito"].ToString();
                    myBriridorGrid.GridCol_Causa_Defeito = myBriridor["Causa_Defeito"].ToString();
                    myBriridorGrid.GridCol_Total_Faturamento = Convert.ToDecimal(myBriridor["Total_Faturamento"]);
                    myBriridorGrid.GridCol_Fornecedor_Preferencial = myBriridor["Fornecedor_Preferencial"].ToString();
                    myBriridorGrid.GridCol_Fornecedor_Preferencial_UF = myBriridor["Fornecedor_Preferencial_UF"].ToString();
                    myBriridorGrid.GridCol_Total_Lucro = Convert.ToDecimal(myBriridor["Total_Lucro"]);
                    myBriridorGrid.GridCol_Total_Real_Impr_S = Convert.ToDecimal(myBriridor["Total_Real_IMPR_S"]);
                    myBriridorGrid.GridCol_Total_Prev_Impre_S = Convert.ToDecimal(myBriridor["Total_Prev_IMPR_S"]);
                    myBriridorGrid.GridCol_Tipo_Produto = myBriridor["Tipo_Produto"].ToString();
                    myBriridorGrid.GridCol_Numero_Serie = myBriridor["N_Serie"].ToString();
                    myBriridorGrid.GridCol_Codigo_Cliente = myBriridor["cust_code"].ToString();
                    myBriridorGrid.GridCol_Sintoma = myBriridor["Oser_Diag_Sintoma"].ToString();
                    myBriridorGrid.GridCol_NF_1_Compra = myBriridor["NF_1_Compra"].ToString();
                    myBriridorGrid.GridCol_NF_1_Compra_Site = myBriridor["NF_1_Compra_Site"].ToString();
                    myBriridorGrid.GridCol_Cliente_Regiao = myBriridor["Cliente_Regiao"].ToString();
                    myBriridorGrid.GridCol_Emitido_Por = myBriridor["Emitido_Por"].ToString();
                    myBriridorGrid.GridCol_Terceiro_Executante = myBriridor["Terceiro_Executante"].ToString();
                    myBriridorGrid.GridCol_Terceiro_Valor = Convert.ToDecimal(myBriridor["Terceiro_Valor"]);
                    if (!myBriridor["NF_1_Compra_Emissao"].Equals(DBNull.Value))
                        myBriridorGrid.GridCol_NF_1_Compra_Emissao = Convert.ToDateTime(myBriridor["NF_1_Compra_Emissao"]);
                    else
                        myBriridorGrid.GridCol_NF_1_Compra_Emissao = null;
                    myBriridorGrid.GridCol_Responsavel = myBriridor["Responsavel"].ToString();
                    myBriridorGrid.GridCol_Vendedor = myBriridor["Vendedor"].ToString();
                    if (!myBriridor["Ult_Evento_Data"].Equals(DBNull.Value))
                        myBriridorGrid.GridCol_Ult_Evento_Data = Convert.ToDateTime(myBriridor["Ult_Evento_Data"]);
                    else
                        myBriridorGrid.GridCol_Ult_Evento_Data = null;
                    myBriridorGrid.GridCol_Ult_Evento_Dias = Convert.ToInt32(myBriridor["Ult_Evento_Dias"].ToString());
                    myBriridorGrid.GridCol_Ult_Evento_Memo = myBriridor["Ult_Evento_Memo"].ToString();
                    // The warranty flag has no null check, unlike the extension flags, so a null
                    // here also ends the load.
                    myBriridorGrid.GridCol_Garantia = Convert.ToBoolean(myBriridor["oser_garantia"]);
                    myBriridorGrid.GridCol_osext_varchar_01 = myBriridor["osext_varchar_01"].ToString();
                    myBriridorGrid.GridCol_osext_varchar_02 = myBriridor["osext_varchar_02"].ToString();
                    myBriridorGrid.GridCol_osext_varchar_03 = myBriridor["osext_varchar_03"].ToString();
                    myBriridorGrid.GridCol_osext_varchar_04 = myBriridor["osext_varchar_04"].ToString();
                    myBriridorGrid.GridCol_osext_varchar_05 = myBriridor["osext_varchar_05"].ToString();
                    myBriridorGrid.GridCol_osext_varchar_06 = myBriridor["osext_varchar_06"].ToString();
                    myBriridorGrid.GridCol_osext_varchar_07 = myBriridor["osext_varchar_07"].ToString();
                    myBriridorGrid.GridCol_osext_varchar_08 = myBriridor["osext_varchar_08"].ToString();
                    myBriridorGrid.GridCol_osext_varchar_09 = myBriridor["osext_varchar_09"].ToString();
                    myBriridorGrid.GridCol_osext_varchar_10 = myBriridor["osext_varchar_10"].ToString();
                    myBriridorGrid.GridCol_osext_varchar_11 = myBriridor["osext_varchar_11"].ToString();
                    myBriridorGrid.GridCol_osext_varchar_12 = myBriridor["osext_varchar_12"].ToString();
                    myBriridorGrid.GridCol_osext_varchar_13 = myBriridor["osext_varchar_13"].ToString();
                    myBriridorGrid.GridCol_osext_varchar_14 = myBriridor["osext_varchar_14"].ToString();
                    myBriridorGrid.GridCol_osext_varchar_15 = myBriridor["osext_varchar_15"].ToString();
                    myBriridorGrid.GridCol_osext_varchar_16 = myBriridor["osext_varchar_16"].ToString();
                    // Extension dates are assigned only when the column is filled. A null leaves
                    // the field as the new grid line initialises it.
                    if (!myBriridor["osext_datetime_01"].Equals(DBNull.Value))
                        myBriridorGrid.GridCol_osext_datetime_01 = Convert.ToDateTime(myBriridor["osext_datetime_01"]);
                    if (!myBriridor["osext_datetime_02"].Equals(DBNull.Value))
                        myBriridorGrid.GridCol_osext_datetime_02 = Convert.ToDateTime(myBriridor["osext_datetime_02"]);
                    if (!myBriridor["osext_datetime_03"].Equals(DBNull.Value))
                        myBriridorGrid.GridCol_osext_datetime_03 = Convert.ToDateTime(myBriridor["osext_datetime_03"]);
                    if (!myBriridor["osext_datetime_04"].Equals(DBNull.Value))
                        myBriridorGrid.GridCol_osext_datetime_04 = Convert.ToDateTime(myBriridor["osext_datetime_04"]);
                    if (!myBriridor["osext_datetime_05"].Equals(DBNull.Value))
                        myBriridorGrid.GridCol_osext_datetime_05 = Convert.ToDateTime(myBriridor["osext_datetime_05"]);
                    if (!myBriridor["osext_datetime_06"].Equals(DBNull.Value))
                        myBriridorGrid.GridCol_osext_datetime_06 = Convert.ToDateTime(myBriridor["osext_datetime_06"]);
                    if (!myBriridor["osext_datetime_07"].Equals(DBNull.Value))
                        myBriridorGrid.GridCol_osext_datetime_07 = Convert.ToDateTime(myBriridor["osext_datetime_07"]);
                    if (!myBriridor["osext_datetime_08"].Equals(DBNull.Value))
                        myBriridorGrid.GridCol_osext_datetime_08 = Convert.ToDateTime(myBriridor["osext_datetime_08"]);
                    if (!myBriridor["osext_datetime_09"].Equals(DBNull.Value))
                        myBriridorGrid.GridCol_osext_datetime_09 = Convert.ToDateTime(myBriridor["osext_datetime_09"]);
                    if (!myBriridor["osext_datetime_10"].Equals(DBNull.Value))
                        myBriridorGrid.GridCol_osext_datetime_10 = Convert.ToDateTime(myBriridor["osext_datetime_10"]);
                    if (!myBriridor["osext_datetime_11"].Equals(DBNull.Value))
                        myBriridorGrid.GridCol_osext_datetime_11 = Convert.ToDateTime(myBriridor["osext_datetime_11"]);
                    if (!myBriridor["osext_datetime_12"].Equals(DBNull.Value))
                        myBriridorGrid.GridCol_osext_datetime_12 = Convert.ToDateTime(myBriridor["osext_datetime_12"]);
                    if (!myBriridor["osext_datetime_13"].Equals(DBNull.Value))
                        myBriridorGrid.GridCol_osext_datetime_13 = Convert.ToDateTime(myBriridor["osext_datetime_13"]);
                    if (!myBriridor["osext_datetime_14"].Equals(DBNull.Value))
                        myBriridorGrid.GridCol_osext_datetime_14 = Convert.ToDateTime(myBriridor["osext_datetime_14"]);
                    if (!myBriridor["osext_datetime_15"].Equals(DBNull.Value))
                        myBriridorGrid.GridCol_osext_datetime_15 = Convert.ToDateTime(myBriridor["osext_datetime_15"]);
                    if (!myBriridor["osext_datetime_16"].Equals(DBNull.Value))
                        myBriridorGrid.GridCol_osext_datetime_16 = Convert.ToDateTime(myBriridor["osext_datetime_16"]);
                    // A null extension number becomes 0, so a null value and a stored zero look
                    // the same in the grid.
                    myBriridorGrid.GridCol_osext_numeric_01 = myBriridor["osext_numeric_01"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myBriridor["osext_numeric_01"]);
                    myBriridorGrid.GridCol_osext_numeric_02 = myBriridor["osext_numeric_02"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myBriridor["osext_numeric_02"]);
                    myBriridorGrid.GridCol_osext_numeric_03 = myBriridor["osext_numeric_03"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myBriridor["osext_numeric_03"]);
                    myBriridorGrid.GridCol_osext_numeric_04 = myBriridor["osext_numeric_04"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myBriridor["osext_numeric_04"]);
                    myBriridorGrid.GridCol_osext_numeric_05 = myBriridor["osext_numeric_05"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myBriridor["osext_numeric_05"]);
                    myBriridorGrid.GridCol_osext_numeric_06 = myBriridor["osext_numeric_06"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myBriridor["osext_numeric_06"]);
                    myBriridorGrid.GridCol_osext_numeric_07 = myBriridor["osext_numeric_07"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myBriridor["osext_numeric_07"]);
                    myBriridorGrid.GridCol_osext_numeric_08 = myBriridor["osext_numeric_08"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myBriridor["osext_numeric_08"]);
                    myBriridorGrid.GridCol_osext_numeric_09 = myBriridor["osext_numeric_09"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myBriridor["osext_numeric_09"]);
                    myBriridorGrid.GridCol_osext_numeric_10 = myBriridor["osext_numeric_10"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myBriridor["osext_numeric_10"]);
                    myBriridorGrid.GridCol_osext_numeric_11 = myBriridor["osext_numeric_11"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myBriridor["osext_numeric_11"]);
                    myBriridorGrid.GridCol_osext_numeric_12 = myBriridor["osext_numeric_12"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myBriridor["osext_numeric_12"]);
                    myBriridorGrid.GridCol_osext_numeric_13 = myBriridor["osext_numeric_13"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myBriridor["osext_numeric_13"]);
                    myBriridorGrid.GridCol_osext_numeric_14 = myBriridor["osext_numeric_14"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myBriridor["osext_numeric_14"]);
                    myBriridorGrid.GridCol_osext_numeric_15 = myBriridor["osext_numeric_15"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myBriridor["osext_numeric_15"]);
                    myBriridorGrid.GridCol_osext_numeric_16 = myBriridor["osext_numeric_16"].Equals(DBNull.Value) ? 0M : Convert.ToDecimal(myBriridor["osext_numeric_16"]);
                    // A null extension flag becomes false, so it cannot be told apart from a
                    // stored false.
                    myBriridorGrid.GridCol_osext_bit_01 = !myBriridor["osext_bit_01"].Equals(DBNull.Value) ? Convert.ToBoolean(myBriridor["osext_bit_01"]) : false;
                    myBriridorGrid.GridCol_osext_bit_02 = !myBriridor["osext_bit_02"].Equals(DBNull.Value) ? Convert.ToBoolean(myBriridor["osext_bit_02"]) : false;
                    myBriridorGrid.GridCol_osext_bit_03 = !myBriridor["osext_bit_03"].Equals(DBNull.Value) ? Convert.ToBoolean(myBriridor["osext_bit_03"]) : false;
                    myBriridorGrid.GridCol_osext_bit_04 = !myBriridor["osext_bit_04"].Equals(DBNull.Value) ? Convert.ToBoolean(myBriridor["osext_bit_04"]) : false;
                    myBriridorGrid.GridCol_osext_bit_05 = !myBriridor["osext_bit_05"].Equals(DBNull.Value) ? Convert.ToBoolean(myBriridor["osext_bit_05"]) : false;
                    myBriridorGrid.GridCol_osext_bit_06 = !myBriridor["osext_bit_06"].Equals(DBNull.Value) ? Convert.ToBoolean(myBriridor["osext_bit_06"]) : false;
                    myBriridorGrid.GridCol_osext_bit_07 = !myBriridor["osext_bit_07"].Equals(DBNull.Value) ? Convert.ToBoolean(myBriridor["osext_bit_07"]) : false;
                    myBriridorGrid.GridCol_osext_bit_08 = !myBriridor["osext_bit_08"].Equals(DBNull.Value) ? Convert.ToBoolean(myBriridor["osext_bit_08"]) : false;
                    myBriridorGrid.GridCol_osext_bit_09 = !myBriridor["osext_bit_09"].Equals(DBNull.Value) ? Convert.ToBoolean(myBriridor["osext_bit_09"]) : false;
                    myBriridorGrid.GridCol_osext_bit_10 = !myBriridor["osext_bit_10"].Equals(DBNull.Value) ? Convert.ToBoolean(myBriridor["osext_bit_10"]) : false;
                    myBriridorGrid.GridCol_osext_bit_11 = !myBriridor["osext_bit_11"].Equals(DBNull.Value) ? Convert.ToBoolean(myBriridor["osext_bit_11"]) : false;
                    myBriridorGrid.GridCol_osext_bit_12 = !myBriridor["osext_bit_12"].Equals(DBNull.Value) ? Convert.ToBoolean(myBriridor["osext_bit_12"]) : false;
                    myBriridorGrid.GridCol_osext_bit_13 = !myBriridor["osext_bit_13"].Equals(DBNull.Value) ? Convert.ToBoolean(myBriridor["osext_bit_13"]) : false;
                    myBriridorGrid.GridCol_osext_bit_14 = !myBriridor["osext_bit_14"].Equals(DBNull.Value) ? Convert.ToBoolean(myBriridor["osext_bit_14"]) : false;
                    myBriridorGrid.GridCol_osext_bit_15 = !myBriridor["osext_bit_15"].Equals(DBNull.Value) ? Convert.ToBoolean(myBriridor["osext_bit_15"]) : false;
                    myBriridorGrid.GridCol_osext_bit_16 = !myBriridor["osext_bit_16"].Equals(DBNull.Value) ? Convert.ToBoolean(myBriridor["osext_bit_16"]) : false;
                    myBriridorGrid.GridCol_Agendado = Convert.ToInt32(myBriridor["Agendado"].ToString());
                    // Lines are added in the order the procedure returns the rows.
                    Itens.Add(myBriridorGrid);
                }
                // Null means every row was converted and added.
                return null;
            }
            catch (Exception myErro) when (token.IsCancellationRequested)
            {
                // The token is read only here, once an exception has already happened. Any failure
                // raised while cancellation is requested is reported as an
                // OperationCanceledException carrying the original error and the token. The same
                // failure without a cancellation request falls through to the general handler
                // below.
                return new OperationCanceledException("Operação cancelada", myErro, token);
            }
            catch (Exception myErro)
            {
                // Errors are handed back rather than rethrown, and Itens is left with whatever was
                // added before the failure.
                return myErro;
            }
        }
    }
}
