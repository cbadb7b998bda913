/*
 * Generates rubber (Borracha) or PU belt products from lists of selected attribute values
 * (UtilStepItem) and writes their database records. Pegar_Criterio_de_Filtro asks a stored
 * procedure for a filter criterion for one attribute, given the values already chosen.
 * Calcular_Ficha_Tecnica_PU and Calcular_Ficha_Tecnica_Borracha turn the final selection into a
 * blanket item and its raw materials. Criar_Produto_Acabado then saves the finished product,
 * Criar_Produto_Manta saves the blanket and both bills of materials, and Criar_Rota_Borracha
 * builds routes from those bills, so each later call needs what the earlier ones produced. Most
 * methods open their own connection and report failure by returning an Exception instead of
 * throwing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BriveVan.Objetos;
using CALTARIX.Extensions;
using BriveVan.Objetos.SPED;

namespace BriveVan._Especifico.Alrera.Codigo_Inteligente.Gerador
{
    public static class UtilGerador
    {
        /// <summary>
        /// ID of the route that Criar_Rota_Borracha loads and duplicates for every finished product
        /// it processes; the copy, not this route, is renamed and linked to the product.
        /// </summary>
        public  const string cntRota_Padrao_Acabamento =                                                "6";

        /// <summary>
        /// Numbers the generator steps. Borracha steps use 1 to 10, the same values as the
        /// cntBorracha_scatr_id constants. PU steps use 101 to 113, which differ from the
        /// cntPU_scatr_id constants (21 to 33); for example, the PU material step is 102 while its
        /// attribute is 22. The two ranges never overlap, and Step_Inicio is 0.
        /// </summary>
        public enum eStep
        {
            Step_Inicio = 0,

             Step_Borracha_01_10_Tipo_Correia = 1,
             Step_Borracha_02_10_Comprimento = 2,
             Step_Borracha_03_10_Largura = 3,
             Step_Borracha_04_10_Tipo_Borracha = 4,
             Step_Borracha_05_10_Tipo_Elem_Tracao = 5,
             Step_Borracha_06_10_Tipo_Revestimento = 6,
             Step_Borracha_07_10_Cor_Revestimento = 7,
             Step_Borracha_08_10_Condicao_Restritiva = 8,
             Step_Borracha_09_10_Espessura_Revestimento = 9,
             Step_Borracha_10_10_Acabamento = 10,

             Step_PU_01_13_Tipo_Correia = 101,
             Step_PU_02_13_Material = 102,
             Step_PU_03_13_Comprimento = 103,
             Step_PU_04_13_Largura = 104,
             Step_PU_05_13_Tipo_Elem_Tracao = 105,
             Step_PU_06_13_Guia_Canal = 106,
             Step_PU_07_13_Talisca = 107,
             Step_PU_08_13_Tipo_Revestimento = 108,
             Step_PU_09_13_Cor_Revestimento = 109,
             Step_PU_10_13_Condicao_Restritiva = 110,
             Step_PU_11_13_Espessura_Revestimento = 111,
             Step_PU_12_13_Acabamento = 112,
             Step_PU_13_13_Qtde_Complemento = 113,
        }

        #region Produto

        /// <summary>
        /// Fiscal values that Criar_Produto_Acabado writes into every finished product it creates
        /// or updates. Criar_Produto_Manta copies them from that product onto the blanket, so a
        /// change here reaches both on the next generation.
        /// </summary>
        public static readonly decimal cntProduto_ICMS_Aliquota = 18;
        public static readonly decimal cntProduto_ICMS_Base = 100;
        public static readonly decimal cntProduto_PIS_Aliquota = 0.65m;
        public static readonly decimal cntProduto_COFINS_Aliquota = 3.00m;
        public static readonly decimal cntProduto_IPI_Aliquota = 6.50m;

        /// <summary>
        /// Fixed codes for the finished product. Family level 3, manufacturer, SPED item type and
        /// the CST codes are assigned as objects that carry only the ID, and the NCM is chosen by
        /// the Tipo of the first selected item.
        /// </summary>
        public  const string cntProduto_Familia3 =                                                      "01010101";
        public  const string cntProduto_Fabricante =                                                    "010001";
        public  const string cntProduto_Sped_Tipo_Item =                                                "04";
        public  const string cntProduto_CST_Origem =                                                    "5";
        public  const string cntProduto_CST_ICMS =                                                      "00";
        public  const string cntProduto_CST_PIS =                                                       "01";
        public  const string cntProduto_CST_COFINS =                                                    "01";
        public  const string cntProduto_CST_IPI =                                                       "50";
        public  const string cntProduto_NCM_PU =                                                        "39269021";
        /// <summary>
        /// Attribute IDs of the PU steps. They are compared with UtilStepItem.Selecionado_scatr_id
        /// as text through ToString, so an item must carry the plain decimal form, for example 21
        /// and not 021.
        /// </summary>
        public  const int cntPU_scatr_id_21_Tipo_Correia =                                              21;
        public  const int cntPU_scatr_id_22_Material =                                                  22;
        public  const int cntPU_scatr_id_26_Elemento_Tracao =                                           26;
        public  const int cntPU_scatr_id_24_Comprimento =                                               24;
        public  const int cntPU_scatr_id_25_Largura =                                                   25;
        public  const int cntPU_scatr_id_31_Condicao_Restritiva =                                       31;
        public  const int cntPU_scatr_id_33_Acabamento =                                                33;
        public  const string cntProduto_NCM_Borracha =                                                  "40103900";
        /// <summary>
        /// Attribute IDs of the Borracha steps, compared as text with Selecionado_scatr_id in the
        /// same way. Width (3), restrictive condition (8) and finish (10) get special handling when
        /// the blanket code is built.
        /// </summary>
        public  const int cntBorracha_scatr_id_01_Tipo_Correia =                                        1;
        public  const int cntBorracha_scatr_id_02_Comprimento =                                         2;
        public  const int cntBorracha_scatr_id_03_Largura =                                             3;
        public  const int cntBorracha_scatr_id_04_Tipo_Borracha =                                       4;
        public  const int cntBorracha_scatr_id_05_Tipo_Elem_Tracao =                                    5;
        public  const int cntBorracha_scatr_id_06_Tipo_Revestimento =                                   6;
        public  const int cntBorracha_scatr_id_07_Cor_Revestimento =                                    7;
        public  const int cntBorracha_scatr_id_08_Condicao_Restritiva =                                 8;
        public  const int cntBorracha_scatr_id_09_Espessura_Revestimento =                              9;
        public  const int cntBorracha_scatr_id_10_Acabamento =                                          10;

        #endregion

        #region Tipos de Borracha e PU

        /// <summary>
        /// Belt family of a selection. Methods that branch on it handle only Borracha and PU. An
        /// Indefinido first item leaves the NCM unassigned in Criar_Produto_Acabado and, for a new
        /// product, writes no sqspd_tipo.
        /// </summary>
        public enum eTipo_Borr_PU
        {
            Indefinido = -1,
            Borracha = 0,
            PU = 1
        }

        #endregion

        #region Novo

        /// <summary>
        /// Opens frmAssistente modally after calling its Novo(false) and returns the product it
        /// generated, or null when the dialog ends with anything but OK. dPrazo_Sugerido gets the
        /// form's suggested deadline on OK and DateTime.MinValue otherwise.
        /// </summary>
        public static clsProduto Novo(out DateTime dPrazo_Sugerido)
        {
            clsProduto objRetorno = null;

            frmAssistente objForm = new frmAssistente();
            objForm.Novo(false);

            if (objForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                objRetorno = objForm.CALTARIX_Produto_Gerado;
                dPrazo_Sugerido = objForm.CALTARIX_Prazo_Sugerido;
            }
            else
            {
                dPrazo_Sugerido = DateTime.MinValue;
            }

            // The form is closed on both paths only after its results have been read; objRetorno
            // still holds the product reference taken before the close.
            objForm.Close();

            return objRetorno;
        }

        #endregion

        #region Pegar_Criterio_de_Filtro

        /// <summary>
        /// Returns the filter criterion for attribute sScatr_ID_Pesquisado, computed by a stored
        /// procedure from the values already chosen in listAtributos. The result is
        /// ActiveFilterCriteria from the first result table. When that is missing or blank, the
        /// applied-filter column of the second table is used instead, and an empty string is
        /// returned when neither has a row. tipo must be Borracha or PU, the only values that
        /// select a procedure.
        /// </summary>
        public static string Pegar_Criterio_de_Filtro(eTipo_Borr_PU tipo, string sScatr_ID_Pesquisado, List<UtilStepItem> listAtributos)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure objStoredProcedure_Pesquisa = null;

            if (tipo == eTipo_Borr_PU.Borracha) 
            {
                objStoredProcedure_Pesquisa = new CALTARIX.Stored_Procedure("sp_Alrera_Pegar_Criterio_de_Filtro_Borracha");
                objStoredProcedure_Pesquisa.Adicionar_Parametro("@Tipo", System.Data.SqlDbType.VarChar, "BORRACHA");
            }
            else if (tipo == eTipo_Borr_PU.PU)
            {
                objStoredProcedure_Pesquisa = new CALTARIX.Stored_Procedure("sp_Alrera_Pegar_Criterio_de_Filtro_PU");
                objStoredProcedure_Pesquisa.Adicionar_Parametro("@Tipo", System.Data.SqlDbType.VarChar, "PU");
            }

            objStoredProcedure_Pesquisa.Adicionar_Parametro("@Atributo_Pesquisado", System.Data.SqlDbType.VarChar, sScatr_ID_Pesquisado);

            // Each chosen value becomes its own parameter, named after its attribute ID padded to
            // two digits. For example, attribute 3 with value 17 is sent as @Valor_Atributo_03 =
            // 17. Two items with the same attribute ID would add a second parameter with the same
            // name.
            foreach (UtilStepItem objItemSelecionado in listAtributos)
            {
                string sScatr_id = objItemSelecionado.Selecionado_scatr_id.CALTARIX_Preencher_Zeros(2);
                string sScatv_id = objItemSelecionado.Selecionado_scatv_id;
                objStoredProcedure_Pesquisa.Adicionar_Parametro("@Valor_Atributo_"+ sScatr_id, System.Data.SqlDbType.VarChar, sScatv_id);
            }

            // The connection is closed right after the call, and the results are read afterwards
            // from Retorno_DataSet.
            objConexao.Carregar_Stored_Procedure(objStoredProcedure_Pesquisa);
            objConexao.Fechar();

            string sRetorno;

            // Only the first row of the first table is read; any further rows are ignored.
            if (objStoredProcedure_Pesquisa.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                sRetorno = objStoredProcedure_Pesquisa.Retorno_DataSet.Tables[0].Rows[0]["ActiveFilterCriteria"].ToString();
            }
            else
            {
                sRetorno = string.Empty;
            }

            // A criterion made only of whitespace is treated like an empty one and also falls back
            // to the second table, whose column name depends on tipo. Tables[1] is read whenever
            // this fallback runs, so the procedure must return that second table.
            if (sRetorno.IsNullOrWhiteSpace())
            {
                string coluna_Campos = string.Empty;
                if (tipo == eTipo_Borr_PU.Borracha)
                {
                    coluna_Campos = "scfbr_filtro_aplicado";
                }
                else if (tipo == eTipo_Borr_PU.PU)
                {
                    coluna_Campos = "scfpu_filtro_aplicado";
                }

                if (objStoredProcedure_Pesquisa.Retorno_DataSet.Tables[1].Rows.Count > 0)
                {
                    sRetorno = objStoredProcedure_Pesquisa.Retorno_DataSet.Tables[1].Rows[0][coluna_Campos].ToString();
                }
                else
                {
                    sRetorno = string.Empty;
                }
            }

            return sRetorno;
        }

        #endregion

        #region Criar_Produto_Acabado

        /// <summary>
        /// Saves the finished product for the selected items and records it in Alrera_Product. If a
        /// row already has tag sTAG, the linked product is reloaded and its description, fiscal
        /// data and dimensions are overwritten, while its code, Alrera_Product row and attribute
        /// rows stay as they are. Otherwise, inside one transaction, a new product gets a numbered
        /// code from the sCodigo template and, for special items, a numbered tag. Returns null on
        /// success or the caught exception. objProduto can already hold a partly filled object when
        /// an exception is returned.
        /// </summary>
        public static Exception Criar_Produto_Acabado(bool bEh_ItemEspecial, string sTAG, string sCodigo, string sDescricao, decimal dComprimento, decimal dLargura, string sObservacoes,
                                                      List<UtilStepItem> listItensSelecionados, out BriveVan.Objetos.clsProduto objProduto)
        {
            Exception ret = null;
            objProduto = null;

            CALTARIX.ConexaoSqlClient objConexao = null;

            try 
            {
                objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

                objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);

                // The unit comes from the first selected item only and defaults to PC when empty.
                // An empty list throws here, and that exception is returned.
                string sSelecionado_scatv_unidade_medida_pa = listItensSelecionados[0].Selecionado_scatv_unidade_medida_pa;
                if (string.IsNullOrEmpty(sSelecionado_scatv_unidade_medida_pa)) { sSelecionado_scatv_unidade_medida_pa = "PC"; }

                System.Data.DataSet ds;

                {
                    System.Text.StringBuilder sb = new StringBuilder();
                        // The lookup uses sTAG exactly as passed. A template that still contains
                        // its [SEQ( token only matches a row stored with that literal text, so a
                        // numbered special tag is found only when it is passed already numbered.
                        sb.Append("SELECT sqspd_id, sqspd_prod_fkey FROM Alrera_Product WHERE sqspd_tag = '"+ _Texto_SQL(sTAG) +"'");

                    ds = objConexao.Carregar_DataSet(sb.ToString());
                }

                // Existing tag: the product named by sqspd_prod_fkey is loaded first, so any field
                // not set below keeps its stored value. This path never calls Transacao_Begin.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    objProduto.Pkey = ds.Tables[0].Rows[0]["sqspd_prod_fkey"].ToString();
                    objProduto.Carregar();
                    
                    objProduto.Descricao = sDescricao;
                    objProduto.Descricao_Tecnica_PT = sDescricao;
                    objProduto.Apelido = sDescricao;
                    objProduto.Observacoes_Gerais = sObservacoes;
                    objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = sSelecionado_scatv_unidade_medida_pa };
                    objProduto.Familia_Nivel_3 = new clsFamilia_Nivel_3(null) { ID = cntProduto_Familia3 };
                    objProduto.Fabricante = new clsFabricante(null) { ID = cntProduto_Fabricante };
                    objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = cntProduto_Sped_Tipo_Item };
                    objProduto.Eh_Servico = false;
                    objProduto.Ativo = true;
                    // The NCM follows the first item's Tipo. Indefinido assigns neither code, so
                    // the loaded value stays.
                    if (listItensSelecionados[0].Tipo == eTipo_Borr_PU.Borracha) { objProduto.NCM = cntProduto_NCM_Borracha; }
                    else if (listItensSelecionados[0].Tipo== eTipo_Borr_PU.PU) { objProduto.NCM = cntProduto_NCM_PU; }
                    objProduto.CST_Origem = new clsCST_ICMS_Origem(null) { ID = cntProduto_CST_Origem };
                    objProduto.CST_ICMS = new clsCST_ICMS(null) { ID = cntProduto_CST_ICMS };
                    objProduto.ICMS_Aliquota = cntProduto_ICMS_Aliquota;
                    objProduto.ICMS_Base_Calculo = cntProduto_ICMS_Base;
                    objProduto.CST_PIS = new clsCST_PIS(null) { ID = cntProduto_CST_PIS };
                    objProduto.PIS_Aliquota = cntProduto_PIS_Aliquota;
                    objProduto.CST_COFINS = new clsCST_COFINS(null) { ID = cntProduto_CST_COFINS };
                    objProduto.COFINS_Aliquota = cntProduto_COFINS_Aliquota;
                    objProduto.CST_IPI = new clsCST_IPI(null) { ID = cntProduto_CST_IPI };
                    objProduto.IPI_Aliquota = cntProduto_IPI_Aliquota;
                    objProduto.Dimensoes_Comprimento = dComprimento;
                    objProduto.Dimensoes_Largura = dLargura;
                    objProduto.Dimensoes_Unidade_Medida = new clsUnidade_Medida(null) { ID = "MM" };
                    objProduto.Salvar();

                    {
                        // Writes GETDATE() into sqspd_data_atualizacao for the matched sqspd_id,
                        // recording when the Alrera_Product row was last updated.
                        CALTARIX.SQLEdit edit = new CALTARIX.SQLEdit();
                        edit.Edit("Alrera_Product", $"WHERE sqspd_id = {ds.Tables[0].Rows[0]["sqspd_id"]}", CALTARIX.SQLEdit.eType.Insert);
                        edit.Fd("sqspd_data_atualizacao", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.dtProjeto_Constante, 0, false);
                        edit.CreateSQL();
                        objConexao.Executar_Sql(edit.SQL);
                    }
                }
                else
                {
                    // New tag: the same fields as in the branch above are set on a fresh product.
                    // Its code is generated below and must be in place before Salvar.
                    objProduto.Descricao = sDescricao;
                    objProduto.Descricao_Tecnica_PT = sDescricao;
                    objProduto.Apelido = sDescricao;
                    objProduto.Observacoes_Gerais = sObservacoes;
                    objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = sSelecionado_scatv_unidade_medida_pa };
                    objProduto.Familia_Nivel_3 = new clsFamilia_Nivel_3(null) { ID = cntProduto_Familia3 };
                    objProduto.Fabricante = new clsFabricante(null) { ID = cntProduto_Fabricante };
                    objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = cntProduto_Sped_Tipo_Item };
                    objProduto.Eh_Servico = false;
                    objProduto.Ativo = true;
                    if (listItensSelecionados[0].Tipo == eTipo_Borr_PU.Borracha) { objProduto.NCM = cntProduto_NCM_Borracha; }
                    else if (listItensSelecionados[0].Tipo == eTipo_Borr_PU.PU) { objProduto.NCM = cntProduto_NCM_PU; }
                    objProduto.CST_Origem = new clsCST_ICMS_Origem(null) { ID = cntProduto_CST_Origem };
                    objProduto.CST_ICMS = new clsCST_ICMS(null) { ID = cntProduto_CST_ICMS };
                    objProduto.ICMS_Aliquota = cntProduto_ICMS_Aliquota;
                    objProduto.ICMS_Base_Calculo = cntProduto_ICMS_Base;
                    objProduto.CST_PIS = new clsCST_PIS(null) { ID = cntProduto_CST_PIS };
                    objProduto.PIS_Aliquota = cntProduto_PIS_Aliquota;
                    objProduto.CST_COFINS = new clsCST_COFINS(null) { ID = cntProduto_CST_COFINS };
                    objProduto.COFINS_Aliquota = cntProduto_COFINS_Aliquota;
                    objProduto.CST_IPI = new clsCST_IPI(null) { ID = cntProduto_CST_IPI };
                    objProduto.IPI_Aliquota = cntProduto_IPI_Aliquota;
                    objProduto.Dimensoes_Comprimento = dComprimento;
                    objProduto.Dimensoes_Largura = dLargura;
                    objProduto.Dimensoes_Unidade_Medida = new clsUnidade_Medida(null) { ID = "MM" };

                    // The transaction starts here, so the counter read below, the new product, its
                    // Alrera_Product row and its attribute rows are committed together or rolled
                    // back together by the catch.
                    objConexao.Transacao_Begin();

                    {
                        // The code template is the prefix before "[SEQ(" followed by a counter.
                        // The counter is the highest counter among existing bar codes made of that
                        // prefix and a counter of the token's width, plus one, zero-padded to that
                        // width. For example, "CT1020[SEQ(4)]" with CT10200012 as highest gives
                        // "CT10200013". Only widths 4 to 8 add a counter, and any text after the
                        // token is dropped.
                        string sPrefixo = sCodigo;

                        sPrefixo = sPrefixo.CALTARIX_Pegar_Esquerda(sPrefixo.IndexOf("[SEQ("));
                        // Width of the counter: the first n from 4 to 8 whose [SEQ(n)] token
                        // appears in sCodigo, or 0 when none does.
                        int iLargura = Enumerable.Range(4, 5).FirstOrDefault(n => sCodigo.IndexOf($"[SEQ({n})]") >= 0);
                        // SUBSTRING starts at the prefix length plus one because SQL positions are
                        // 1-based. The LIKE and LEN filters keep only codes made of the prefix
                        // followed by exactly iLargura characters. TRY_CAST turns a non-numeric
                        // tail into NULL, which MAX skips, and ISNULL gives 0 when nothing
                        // matches, so the first code for width 4 ends in 0001. UPDLOCK and
                        // HOLDLOCK keep the scanned rows and range locked until the transaction
                        // ends, so a second generation with the same prefix waits instead of
                        // reading the same maximum.
                        string sSQL = $"(SELECT ISNULL(MAX(TRY_CAST(SUBSTRING(prod_bar__code, {sPrefixo.Length + 1}, {iLargura}) AS INT)), 0) FROM Product WITH (UPDLOCK, HOLDLOCK) WHERE prod_bar__code LIKE '{_Texto_SQL(sPrefixo)}%' AND LEN(prod_bar__code) = {sPrefixo.Length + iLargura})";
                        int iProx = Convert.ToInt32(objConexao.Pegar_Campo(sSQL));
                        string valor_final = string.Empty;
                        // Pads iProx + 1 to the token's width. This chain repeats the choice made
                        // for iLargura; if no token matches, valor_final stays empty and the bare
                        // prefix becomes the code.
                        if (sCodigo.IndexOf("[SEQ(4)]") >= 0)
                        {
                            valor_final = (iProx + 1).ToString().CALTARIX_Preencher_Zeros(4);
                        }
                        else if(sCodigo.IndexOf("[SEQ(5)]") >= 0)
                        {
                            valor_final = (iProx + 1).ToString().CALTARIX_Preencher_Zeros(5);
                        }
                        else if (sCodigo.IndexOf("[SEQ(6)]") >= 0)
                        {
                            valor_final = (iProx + 1).ToString().CALTARIX_Preencher_Zeros(6);
                        }
                        else if (sCodigo.IndexOf("[SEQ(7)]") >= 0)
                        {
                            valor_final = (iProx + 1).ToString().CALTARIX_Preencher_Zeros(7);
                        }
                        else if (sCodigo.IndexOf("[SEQ(8)]") >= 0)
                        {
                            valor_final = (iProx + 1).ToString().CALTARIX_Preencher_Zeros(8);
                        }
                        sPrefixo += valor_final;

                        objProduto.Codigo = sPrefixo;
                    }

                    // Saves the new product with its generated code. objProduto.Pkey, which is
                    // written to sqspd_prod_fkey below, is read after this call.
                    objProduto.Salvar();

                    if (bEh_ItemEspecial)
                    {
                        // A special item's tag is numbered the same way, counting existing tags
                        // with the same prefix. The numbered tag is stored in Alrera_Product only,
                        // and Criar_Produto_Manta reads it back from there as the blanket code.
                        string sPrefixo = sTAG;

                        sPrefixo = sPrefixo.CALTARIX_Pegar_Esquerda(sPrefixo.IndexOf("[SEQ("));

                        // Unlike the code counter, this counts every tag that starts with the
                        // prefix, whatever its length. For example, 12 such tags and a [SEQ(5)]
                        // token give the suffix 00013.
                        string sSQL = $"(SELECT COUNT(0) FROM Alrera_Product WHERE sqspd_tag LIKE '{_Texto_SQL(sPrefixo)}%')";
                        int iProx = Convert.ToInt32(objConexao.Pegar_Campo(sSQL));
                        string valor_final = string.Empty;
                        if (sTAG.IndexOf("[SEQ(4)]") >= 0)
                        {
                            valor_final = (iProx + 1).ToString().CALTARIX_Preencher_Zeros(4);
                        }
                        else if (sTAG.IndexOf("[SEQ(5)]") >= 0)
                        {
                            valor_final = (iProx + 1).ToString().CALTARIX_Preencher_Zeros(5);
                        }
                        else if (sTAG.IndexOf("[SEQ(6)]") >= 0)
                        {
                            valor_final = (iProx + 1).ToString().CALTARIX_Preencher_Zeros(6);
                        }
                        else if (sTAG.IndexOf("[SEQ(7)]") >= 0)
                        {
                            valor_final = (iProx + 1).ToString().CALTARIX_Preencher_Zeros(7);
                        }
                        else if (sTAG.IndexOf("[SEQ(8)]") >= 0)
                        {
                            valor_final = (iProx + 1).ToString().CALTARIX_Preencher_Zeros(8);
                        }
                        sTAG = sPrefixo + valor_final;
                    }

                    // A fresh sqspd_id from the database sequence Sequence_sqspd_id. The same
                    // value keys the Alrera_Product row and every attribute row below, which links
                    // them together.
                    string sSPPD_id = objConexao.Pegar_Campo("SELECT NEXT VALUE FOR Sequence_sqspd_id AS Proximo").ToString();

                    {
                        // The Alrera_Product row ties the tag, the special flag and the BR or PU
                        // type to the product through sqspd_prod_fkey. Both the tag lookup at the
                        // start of this method and Criar_Produto_Manta find products through this
                        // row.
                        CALTARIX.SQLEdit edit = new CALTARIX.SQLEdit();
                          edit.AddNew("Alrera_Product", CALTARIX.SQLEdit.eType.Insert);
                          edit.Fd("sqspd_id", sSPPD_id, CALTARIX.SQLEdit.eSQLEdit_DataType.dtProjeto_String);
                          edit.Fd("sqspd_sessa_id", Util.Sessao.Sessao_Atual.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.dtProjeto_Id_26Posicoes);
                          edit.Fd("sqspd_tag", sTAG);
                          edit.Fd("sqspd_especial", bEh_ItemEspecial, CALTARIX.SQLEdit.eSQLEdit_DataType.dtProjeto_Bool);
                          if (listItensSelecionados[0].Tipo == eTipo_Borr_PU.Borracha) { edit.Fd("sqspd_tipo", "BR", CALTARIX.SQLEdit.eSQLEdit_DataType.dtProjeto_String); }
                          else if (listItensSelecionados[0].Tipo == eTipo_Borr_PU.PU) { edit.Fd("sqspd_tipo", "PU", CALTARIX.SQLEdit.eSQLEdit_DataType.dtProjeto_String); }
                          edit.Fd("sqspd_prod_fkey", objProduto.Pkey);
                        edit.CreateSQL();
                        objConexao.Executar_Sql(edit.SQL);
                    }

                    // Writes one Alrera_Product_Atributos row per selected item, storing its
                    // attribute ID and value ID in list order. Repeated attributes in the list
                    // produce repeated rows.
                    foreach (UtilStepItem item in listItensSelecionados)
                    {
                        CALTARIX.SQLEdit edit = new CALTARIX.SQLEdit();
                            edit.AddNew("Alrera_Product_Atributos", CALTARIX.SQLEdit.eType.Insert);
                            edit.Fd("sqspa_sqspd_id", sSPPD_id, CALTARIX.SQLEdit.eSQLEdit_DataType.dtProjeto_Id_26Posicoes);
                            edit.Fd("sqspa_scatr_id", item.Selecionado_scatr_id, CALTARIX.SQLEdit.eSQLEdit_DataType.dtProjeto_Id_26Posicoes);
                            edit.Fd("sqspa_scatv_id", item.Selecionado_scatv_id, CALTARIX.SQLEdit.eSQLEdit_DataType.dtProjeto_Id_26Posicoes);
                            edit.CreateSQL();
                            objConexao.Executar_Sql(edit.SQL);
                    }

                    // Commits the counter read, the product, the Alrera_Product row and the
                    // attribute rows together. The existing-tag path never began a transaction and
                    // goes straight to Fechar.
                    objConexao.Transacao_Commit(false);
                }

                objConexao.Fechar();
            }
            catch(Exception ex)
            {
                // Any failure is returned rather than thrown, including an empty list or a failed
                // Salvar. Fechar_e_Rollback closes the connection and rolls back the open
                // transaction of the new-tag path.
                ret = ex;

                if (objConexao != null) { objConexao.Fechar_e_Rollback(); }
            }

            return ret;
        }

        #endregion

        #region Criar_Produto_Manta
        /// <summary>
        /// Creates or updates the blanket product for a finished product and rebuilds both bills of
        /// materials in one transaction. The finished product's bill ends up with the blanket as
        /// its only item, at itemManta.Quantidade. The blanket's bill is replaced by
        /// myFicha_Tecnica_itens. itemManta and the list are the outputs of
        /// Calcular_Ficha_Tecnica_PU or Calcular_Ficha_Tecnica_Borracha, and objProduto_Acabado
        /// must already be saved, because its Pkey is looked up. Returns null or the caught
        /// exception.
        /// </summary>
        public static Exception Criar_Produto_Manta(bool bEh_ItemEspecial, clsProduto objProduto_Acabado, UtilFichaTecnicaItem itemManta, List<UtilFichaTecnicaItem> myFicha_Tecnica_itens, out clsProduto objProduto_Manta)
        {
            Exception ret = null;
            objProduto_Manta = null;

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
                // The finished product is moved to this connection, so its Ficha_Tecnica and
                // Associar_Ficha_Tecnica calls below run on it, inside the transaction begun
                // further down.
                objProduto_Acabado.Conexao = objConexao;

                objProduto_Manta = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);

                string sDescricao = "MANTA " + itemManta.Descricao;
                string codigo;

                // A special item's blanket takes the numbered tag that Criar_Produto_Acabado
                // stored for the finished product. Any other blanket takes the masked code built
                // from the selections, so selections that differ only in masked parts share one
                // blanket.
                if (bEh_ItemEspecial)
                {
                    codigo = objConexao.Pegar_Campo(string.Format("SELECT sqspd_tag FROM Alrera_Product WHERE sqspd_prod_fkey = '{0}'", _Texto_SQL(objProduto_Acabado.Pkey))).ToString();
                }
                else
                {
                    codigo = itemManta.Codigo;
                }

                System.Data.DataSet ds;

                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    sb.Append("SELECT prod_pkey FROM Product WHERE prod_bar__code = '" + _Texto_SQL(codigo) + "'");

                    ds = objConexao.Carregar_DataSet(sb.ToString());
                }

                // A product with that bar code is reused: it is reloaded and its descriptive,
                // fiscal and dimension fields are overwritten, while its code stays.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    objProduto_Manta.Pkey = ds.Tables[0].Rows[0]["prod_pkey"].ToString();
                    objProduto_Manta.Carregar();

                    objProduto_Manta.Descricao = sDescricao;
                    objProduto_Manta.Descricao_Tecnica_PT = sDescricao;
                    objProduto_Manta.Apelido = sDescricao;
                    // Unit, family, manufacturer, SPED type, NCM and all tax settings are taken
                    // from the finished product, so the blanket mirrors whatever
                    // Criar_Produto_Acabado set there.
                    objProduto_Manta.Unidade_Medida = objProduto_Acabado.Unidade_Medida;
                    objProduto_Manta.Familia_Nivel_3 = objProduto_Acabado.Familia_Nivel_3;
                    objProduto_Manta.Fabricante = objProduto_Acabado.Fabricante;
                    objProduto_Manta.SPED_Tipo_Item = objProduto_Acabado.SPED_Tipo_Item;
                    objProduto_Manta.Eh_Servico = false;
                    objProduto_Manta.Ativo = true;
                    objProduto_Manta.NCM = objProduto_Acabado.NCM;
                    objProduto_Manta.CST_Origem = objProduto_Acabado.CST_Origem;
                    objProduto_Manta.CST_ICMS = objProduto_Acabado.CST_ICMS;
                    objProduto_Manta.ICMS_Aliquota = objProduto_Acabado.ICMS_Aliquota;
                    objProduto_Manta.ICMS_Base_Calculo = objProduto_Acabado.ICMS_Base_Calculo;
                    objProduto_Manta.CST_PIS = objProduto_Acabado.CST_PIS;
                    objProduto_Manta.PIS_Aliquota = objProduto_Acabado.PIS_Aliquota;
                    objProduto_Manta.CST_COFINS = objProduto_Acabado.CST_COFINS;
                    objProduto_Manta.COFINS_Aliquota = objProduto_Acabado.COFINS_Aliquota;
                    objProduto_Manta.CST_IPI = objProduto_Acabado.CST_IPI;
                    objProduto_Manta.IPI_Aliquota = objProduto_Acabado.IPI_Aliquota;
                    objProduto_Manta.Dimensoes_Comprimento = itemManta.Comprimento_MM;
                    objProduto_Manta.Dimensoes_Largura = itemManta.Largura_MM;
                    objProduto_Manta.Dimensoes_Unidade_Medida = new clsUnidade_Medida(null) { ID = "MM" };

                    // The transaction begins only after the code lookup, so that read is outside
                    // it. From here on, the save and both bills are committed or rolled back
                    // together.
                    objConexao.Transacao_Begin();
                    objProduto_Manta.Salvar();
                }
                else
                {
                    objProduto_Manta.Descricao = sDescricao;
                    objProduto_Manta.Descricao_Tecnica_PT = sDescricao;
                    objProduto_Manta.Apelido = sDescricao;
                    objProduto_Manta.Unidade_Medida = objProduto_Acabado.Unidade_Medida;
                    objProduto_Manta.Familia_Nivel_3 = objProduto_Acabado.Familia_Nivel_3;
                    objProduto_Manta.Fabricante = objProduto_Acabado.Fabricante;
                    objProduto_Manta.SPED_Tipo_Item = objProduto_Acabado.SPED_Tipo_Item;
                    objProduto_Manta.Eh_Servico = false;
                    objProduto_Manta.Ativo = true;
                    objProduto_Manta.NCM = objProduto_Acabado.NCM;
                    objProduto_Manta.CST_Origem = objProduto_Acabado.CST_Origem;
                    objProduto_Manta.CST_ICMS = objProduto_Acabado.CST_ICMS;
                    objProduto_Manta.ICMS_Aliquota = objProduto_Acabado.ICMS_Aliquota;
                    objProduto_Manta.ICMS_Base_Calculo = objProduto_Acabado.ICMS_Base_Calculo;
                    objProduto_Manta.CST_PIS = objProduto_Acabado.CST_PIS;
                    objProduto_Manta.PIS_Aliquota = objProduto_Acabado.PIS_Aliquota;
                    objProduto_Manta.CST_COFINS = objProduto_Acabado.CST_COFINS;
                    objProduto_Manta.COFINS_Aliquota = objProduto_Acabado.COFINS_Aliquota;
                    objProduto_Manta.CST_IPI = objProduto_Acabado.CST_IPI;
                    objProduto_Manta.IPI_Aliquota = objProduto_Acabado.IPI_Aliquota;
                    objProduto_Manta.Dimensoes_Comprimento = itemManta.Comprimento_MM;
                    objProduto_Manta.Dimensoes_Largura = itemManta.Largura_MM;
                    objProduto_Manta.Dimensoes_Unidade_Medida = new clsUnidade_Medida(null) { ID = "MM" };
                    objProduto_Manta.Codigo = codigo;

                    objConexao.Transacao_Begin();
                    objProduto_Manta.Salvar();
                }

                {
                    clsProduto_Ficha_Tecnica ft;
                    // An existing bill of the finished product is emptied and reused; otherwise a
                    // non-phantom bill is inserted and attached. Either way, the blanket item
                    // added below becomes its only content.
                    if (objProduto_Acabado.Ficha_Tecnica != null)
                    {
                        ft = objProduto_Acabado.Ficha_Tecnica;
                        ft.Conexao = objConexao;
                        ft.Excluir_Itens();
                    }
                    else
                    {
                        ft = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
                        ft.Fantasma = false;
                        ft.Inserir();

                        objProduto_Acabado.Associar_Ficha_Tecnica(ft);
                    }

                    clsProduto_Ficha_Tecnica_Item ftItem = new clsProduto_Ficha_Tecnica_Item(Util.Sessao.Sessao_Atual, objConexao);
                    ftItem.Produto_Ficha_Tecnica = ft;
                    ftItem.Produto = objProduto_Manta;
                    ftItem.Quantidade = itemManta.Quantidade;
                    ftItem.Inserir();

                    clsProduto_Ficha_Tecnica ftManta;
                    // The blanket's own bill is handled the same way: its existing items are
                    // deleted, then every material in myFicha_Tecnica_itens is added.
                    if (objProduto_Manta.Ficha_Tecnica != null)
                    {
                        ftManta = objProduto_Manta.Ficha_Tecnica;
                        ftManta.Conexao = objConexao;
                        ftManta.Excluir_Itens();
                    }
                    else
                    {
                        ftManta = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
                        ftManta.Fantasma = false;
                        ftManta.Inserir();

                        objProduto_Manta.Associar_Ficha_Tecnica(ftManta);
                    }

                    foreach (var item in myFicha_Tecnica_itens)
                    {
                        clsProduto_Ficha_Tecnica_Item itm = new clsProduto_Ficha_Tecnica_Item(Util.Sessao.Sessao_Atual, objConexao);
                        itm.Produto_Ficha_Tecnica = ftManta;
                        // Each material product is referenced by Pkey only, without being loaded.
                        itm.Produto = new clsProduto(null) { Pkey = item.Prod_Pkey };
                        itm.Quantidade = item.Quantidade;
                        // Coating materials are marked with *REVESTIMENTO. Criar_Rota_Borracha
                        // compares Origem_Observacoes with this exact text to attach their
                        // consumption to the finishing step, so both strings must stay equal.
                        if (item.Eh_Revestimento) { itm.Origem_Observacoes = "*REVESTIMENTO"; }
                        itm.Inserir();
                    }
                }

                objConexao.Transacao_Commit(false);

                objConexao.Fechar();
            }
            catch (Exception ex)
            {
                ret = ex;

                if (objConexao != null) { objConexao.Fechar_e_Rollback(); }
            }

            return ret;
        }
        #endregion

        #region Criar_Rota_Borracha

        /// <summary>
        /// Doubles each single quote so the text can sit between quotes in a SQL literal; for
        /// example, D'AGUA becomes D''AGUA. A null input is returned as null.
        /// </summary>
        private static string _Texto_SQL(string sTexto)
        {
            if (sTexto == null) { return null; }

            return sTexto.Replace("'", "''");
        }

        /// <summary>
        /// Removes every manufacturing route linked to produto, together with the route's items,
        /// their consumption rows and its extension rows. The route IDs are read before the
        /// transaction starts, and the deletes for all routes are committed together.
        /// </summary>
        private static void _Excluir_Rotas(CALTARIX.ConexaoSqlClient objConexao, clsProduto produto)
        {
            System.Data.DataSet ds = objConexao.Carregar_DataSet($"SELECT rtprd_rotaf_id FROM Rota_Fabricacao_Produtos WHERE rtprd_prod_fkey = '{_Texto_SQL(produto.Pkey)}'");

            objConexao.Transacao_Begin();

            foreach (System.Data.DataRow rw in ds.Tables[0].Rows)
            {
                objConexao.Executar_Sql($"DELETE FROM Rota_Fabricacao_Produtos WHERE rtprd_rotaf_id = {rw["rtprd_rotaf_id"]}");
                // Consumption rows must be deleted before the route items, because they are found
                // through a subquery on Rota_Fabricacao_Item that would match nothing once the
                // items were gone. The route row itself is deleted last.
                objConexao.Executar_Sql($"DELETE FROM Rota_Fabricacao_Item_Consumo WHERE rotcs_rotfi_id IN (SELECT rotfi_id FROM Rota_Fabricacao_Item WHERE rotfi_rotaf_id = {rw["rtprd_rotaf_id"]})");
                objConexao.Executar_Sql($"DELETE FROM Rota_Fabricacao_Item WHERE rotfi_rotaf_id = {rw["rtprd_rotaf_id"]}");
                objConexao.Executar_Sql($"DELETE FROM Rota_Fabricacao_Extensao WHERE rfext_rotaf_id = {rw["rtprd_rotaf_id"]}");
                objConexao.Executar_Sql($"DELETE FROM Rota_Fabricacao WHERE rotaf_id = {rw["rtprd_rotaf_id"]}");
            }

            objConexao.Transacao_Commit(false);
        }

        /// <summary>
        /// Registers a logon with the given database settings and sCuse_Pkey, then runs Novo. A
        /// failed logon returns an Exception with empty outputs. A cancelled dialog still returns
        /// null, with sProd_Pkey empty and dPrazo_Sugerido at DateTime.MinValue, so the caller must
        /// test sProd_Pkey.
        /// </summary>
        public static Exception Conector_Exibir_Gerador(string sSQL_Banco_Dados,string sSQL_Servidor, string sSQL_Usuario, string sSQL_Senha, string sCuse_Pkey,
                                                        out string sProd_Pkey, out DateTime dPrazo_Sugerido)
        {
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey,true))
            {
                sProd_Pkey = string.Empty;
                dPrazo_Sugerido = DateTime.MinValue;
                return new Exception("Não foi possível registrar logon no conector.");
            }

            clsProduto objProduto = Novo(out dPrazo_Sugerido);

            if (objProduto != null) { sProd_Pkey = objProduto.Pkey; }
            else                    { sProd_Pkey = string.Empty; }

            return null;
        }

        /// <summary>
        /// Chooses the PU bill-of-materials calculation from the belt-type item (attribute 21): its
        /// tipo_ficha_tecnica selects the formula and its passo_tamanho becomes the pitch. Only
        /// type A is calculated. Any other value, or no belt-type item at all, returns null with
        /// both outputs null, so callers must check the outputs as well as the return value.
        /// </summary>
        public static Exception Calcular_Ficha_Tecnica_PU(List<UtilStepItem> listItensSelecionados, out UtilFichaTecnicaItem itemManta, out List<UtilFichaTecnicaItem> itens)
        {
            Exception ret = null;
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

                string Selecionado_scatv_tipo_ficha_tecnica = string.Empty;
                decimal Selecionado_scatv_passo_tamanho = 0;

                foreach (UtilStepItem item in listItensSelecionados)
                {
                    if (item.Selecionado_scatr_id == cntPU_scatr_id_21_Tipo_Correia.ToString())
                    {
                        Selecionado_scatv_tipo_ficha_tecnica = item.Selecionado_scatv_tipo_ficha_tecnica;
                        Selecionado_scatv_passo_tamanho = item.Selecionado_scatv_passo_tamanho;
                        break;
                    }
                }

                if (Selecionado_scatv_tipo_ficha_tecnica == "A")
                {
                    ret = Calcular_Ficha_Tecnica_PU_Tipo_A(objConexao, listItensSelecionados, Selecionado_scatv_passo_tamanho, out itemManta, out itens);
                }
                else
                {
                    itemManta = null;
                    itens = null;
                }

                // Tipo_A uses the shared connection but does not close it, so it is closed here.
                // An exception returned by Tipo_A is passed through unchanged.
                objConexao.Fechar();
            }
            catch(Exception ex)
            {
                ret = ex;

                if (objConexao != null) { objConexao.Fechar_e_Rollback(); }
                itemManta = null;
                itens = null;
            }

            return ret;
        }

        /// <summary>
        /// Works out the blanket of a PU belt and its raw materials from the selected items, using
        /// objConexao for lookups without closing it. itemManta gets the masked code, the length
        /// and width in millimetres and the quantity per finished belt. itens gets one entry per
        /// mapped material with a positive quantity. The loop carries state from one item to the
        /// next, so the belt-type item must come before the width item, and before the length item
        /// when dPasso is 0.
        /// </summary>
        public static Exception Calcular_Ficha_Tecnica_PU_Tipo_A(CALTARIX.ConexaoSqlClient objConexao, List<UtilStepItem> listItensSelecionados, decimal dPasso, out UtilFichaTecnicaItem itemManta, out List<UtilFichaTecnicaItem> itens)
        {
            Exception ret = null;
            try
            {
                decimal dComprimento = 0;
                decimal dLargura = 0;
                decimal dLarguraFriso = 0;
                decimal dFatorFriso = 0;
                string Selecionado_scatv_id_tipo_correia = string.Empty;
                string Selecionado_scatv_id_material = string.Empty;
                string Selecionado_scatv_id_tipo_elemento_tracao = string.Empty;
                string Selecionado_unidade_medida_comprimento = string.Empty;

                string Selecionado_Largura_Maxima_Texto = string.Empty;

                decimal dLarguraCalculada = 0;

                itemManta = new UtilFichaTecnicaItem();

                // The blanket code concatenates each item's partial tag in list order; the width
                // item contributes its Selecionado_Largura_Maxima_TAG instead.
                foreach (UtilStepItem item in listItensSelecionados)
                {
                    if (item.Selecionado_scatr_id == cntPU_scatr_id_25_Largura.ToString())
                    {
                        itemManta.Codigo += item.Selecionado_Largura_Maxima_TAG;
                    }
                    else if (item.Selecionado_scatr_id == cntPU_scatr_id_31_Condicao_Restritiva.ToString() ||
                             item.Selecionado_scatr_id == cntPU_scatr_id_33_Acabamento.ToString())
                    {
                        // Restrictive condition and finish are replaced by as many X characters as
                        // their tag has, which keeps the code length. A tag AB becomes XX, so
                        // belts that differ only there map to the same blanket code.
                        string os = new string('X', item.Selecionado_scatv_tag_parcial.Length);
                        itemManta.Codigo += os;
                    }
                    else
                    {
                        itemManta.Codigo += item.Selecionado_scatv_tag_parcial;
                    }

                    if (item.Selecionado_scatr_id == cntPU_scatr_id_24_Comprimento.ToString()) 
                    {
                        //Comprimento
                        if (dPasso > 0)
                        {
                            // With a pitch, the length is the value name divided by 10, rounded to
                            // a whole number of pitches, then multiplied back by the pitch and by
                            // 25.4 and kept to three decimals. For example, 1000 with pitch 0.375
                            // gives 100 / 0.375 = 266.67, rounded to 267, and 267 × 0.375 × 25.4 =
                            // 2543.175.
                            dComprimento = Convert.ToDecimal(item.Selecionado_scatv_nome);
                            dComprimento = dComprimento / 10;
                            dComprimento /= dPasso;
                            dComprimento = Math.Round(dComprimento, 0, MidpointRounding.AwayFromZero);
                            dComprimento = Math.Round(dComprimento * dPasso * 25.4M, 3, MidpointRounding.AwayFromZero);
                        }
                        else if (Selecionado_unidade_medida_comprimento == "\"")
                        {
                            // Without a pitch, a belt type whose length unit is the inch mark has
                            // its name multiplied by 2.54; any other unit uses the name as the
                            // length. The unit is known only after the belt-type item has been
                            // read.
                            dComprimento = Convert.ToDecimal(item.Selecionado_scatv_nome) * 2.54M;
                        }
                        else
                        {
                            dComprimento = Convert.ToDecimal(item.Selecionado_scatv_nome);
                        }
                    }
                    else if (item.Selecionado_scatr_id == cntPU_scatr_id_25_Largura.ToString())
                    {
                        //Largura
                        dLarguraFriso = Convert.ToDecimal(objConexao.Pegar_Campo($"SELECT scatv_nome_numeral FROM Alrera_Atributos_Valores WHERE scatv_id = {item.Selecionado_scatv_id}"));
                        // dLarguraFriso is the numeric name of the chosen width value, and
                        // dLarguraCalculada is the item's maximum width. The blanket width is that
                        // maximum, converted by the name: an inch mark multiplies it by 25.4, fr
                        // multiplies it by the belt type's friso factor, and anything else keeps
                        // it as is.
                        dLarguraCalculada = Convert.ToDecimal(item.Selecionado_Largura_Maxima);
                        Selecionado_Largura_Maxima_Texto = item.Selecionado_Largura_Maxima_Texto;

                        if (item.Selecionado_scatv_nome.IndexOf('"') > -1)
                        {
                            dLargura = dLarguraCalculada * 25.4M;
                        }
                        else if (item.Selecionado_scatv_nome.IndexOf("fr") > -1)
                        {
                            // dFatorFriso is 0 until the belt-type item has been read, so a fr
                            // width listed before it yields a width of 0.
                            dLargura = dLarguraCalculada * dFatorFriso;
                        }
                        else
                        {
                            dLargura = dLarguraCalculada;
                        }
                    }
                    else if (item.Selecionado_scatr_id == cntPU_scatr_id_21_Tipo_Correia.ToString())
                    {
                        // The belt type reads its friso factor and length unit from its row in
                        // Alrera_Atributos_Valores; later items in the loop depend on both.
                        Selecionado_scatv_id_tipo_correia = item.Selecionado_scatv_id;
                        decimal dPassoEspessura = Convert.ToDecimal(objConexao.Pegar_Campo($"SELECT scatv_tipo_espessura FROM Alrera_Atributos_Valores WHERE scatv_id = {item.Selecionado_scatv_id}"));
                        dFatorFriso = Convert.ToDecimal(objConexao.Pegar_Campo($"SELECT scatv_friso_mm_fator_conversao FROM Alrera_Atributos_Valores WHERE scatv_id = {item.Selecionado_scatv_id}"));
                        Selecionado_unidade_medida_comprimento = objConexao.Pegar_Campo($"SELECT scatv_unidade_medida_comprimento FROM Alrera_Atributos_Valores WHERE scatv_id = {Selecionado_scatv_id_tipo_correia}").ToString();
                    }
                    else if (item.Selecionado_scatr_id == cntPU_scatr_id_22_Material.ToString())
                    {
                        Selecionado_scatv_id_material = item.Selecionado_scatv_id;
                    }
                    else if (item.Selecionado_scatr_id == cntPU_scatr_id_26_Elemento_Tracao.ToString())
                    {
                        Selecionado_scatv_id_tipo_elemento_tracao = item.Selecionado_scatv_id;
                    }
                }

                itemManta.Descricao = "??";
                itemManta.Comprimento = dComprimento;
                itemManta.Comprimento_MM = dComprimento;
                // Both width fields are rounded up to whole millimetres; for example, 299.72
                // becomes 300.
                itemManta.Largura = Convert.ToInt32(Math.Ceiling(dLargura));
                itemManta.Largura_MM = Convert.ToInt32(Math.Ceiling(dLargura));
                itemManta.Largura_Texto = Selecionado_Largura_Maxima_Texto;
                itemManta.UN = "PC";
                // The blanket quantity per belt is the chosen width over the maximum width, to six
                // decimals; 50 over 200 gives 0.25. A maximum width of 0, or no width item at all,
                // divides by zero, and the catch returns that exception.
                itemManta.Quantidade = Math.Round((dLarguraFriso / dLarguraCalculada), 6);

                //Ficha tecnica produto
                itens = new List<UtilFichaTecnicaItem>();
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    sb.Append("SELECT Alrera_Mapa_MP_PU_Item.* ");
                    sb.Append("FROM Alrera_Mapa_MP_PU_Item ");
                    sb.Append("INNER JOIN Alrera_Mapa_MP_PU ON smppi_smppu_id = smppu_id ");
                    sb.Append("WHERE");
                    // Materials come from the PU map for the exact belt type, material and
                    // traction element. The IDs are inserted unquoted, so they must be numeric. If
                    // one of the three items was not selected, the empty string leaves the
                    // condition incomplete and the query fails into the catch.
                    sb.Append("    smppu_tipo_correia_scatv_id = " + Selecionado_scatv_id_tipo_correia);
                    sb.Append("    AND smppu_material_scatv_id = " + Selecionado_scatv_id_material);
                    sb.Append("    AND smppu_tipo_elemento_tracao_scatv_id = " + Selecionado_scatv_id_tipo_elemento_tracao);

                    System.Data.DataSet ds = objConexao.Carregar_DataSet(sb.ToString());

                    foreach (System.Data.DataRow rw in ds.Tables[0].Rows)
                    {
                        decimal iQuantidade = Convert.ToDecimal(rw["smppi_quantidade"]);
                        clsProduto prd = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                        prd.Pkey = rw["smppi_prod_fkey"].ToString();

                        // A map row is used only if its product loads and its quantity per area is
                        // positive.
                        if (prd.Carregar() && iQuantidade > 0)
                        {
                            UtilFichaTecnicaItem ftItem = new UtilFichaTecnicaItem();
                            ftItem.Prod_Pkey = prd.Pkey;
                            ftItem.Codigo = prd.Codigo;
                            ftItem.Descricao = prd.Descricao;
                            ftItem.UN = prd.Unidade_Medida.ID;
                            // The material quantity scales the map quantity by blanket length and
                            // blanket width, each divided by 1000. Results that are not positive
                            // are dropped.
                            ftItem.Quantidade = iQuantidade * (itemManta.Comprimento / 1000) * (itemManta.Largura / 1000);
                            ftItem.Comprimento = 0;
                            ftItem.Largura = 0;
                            ftItem.Eh_Revestimento = false;

                            if (ftItem.Quantidade > 0) { itens.Add(ftItem); }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ret = ex;
                itemManta = null;
                itens = null;
            }

            return ret;
        }

        /// <summary>
        /// Rubber counterpart of Calcular_Ficha_Tecnica_PU_Tipo_A that opens its own connection. It
        /// builds the blanket code, length, width and quantity the same way, adds materials from
        /// the rubber map, and adds coating materials sized by the coating thickness. The pitch
        /// comes from a fixed table keyed by belt-type value ID rather than from a parameter.
        /// Returns null or the caught exception, with both outputs null on failure.
        /// </summary>
        public static Exception Calcular_Ficha_Tecnica_Borracha(List<UtilStepItem> listItensSelecionados, out UtilFichaTecnicaItem itemManta, out List<UtilFichaTecnicaItem> itens)
        {
            Exception ret = null;
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

                decimal dComprimento = 0;
                decimal dLargura = 0;
                decimal dEspessuraHorizontal = 0;
                decimal dEspessuraTotal = 0;
                decimal dLarguraFriso = 0;
                decimal dFatorFriso = 0;
                string Selecionado_scatv_id_tipo_correia = string.Empty;
                string Selecionado_scatv_id_tipo_borracha = string.Empty;
                string Selecionado_scatv_id_tipo_elemento_tracao = string.Empty;
                string Selecionado_scatv_id_tipo_revestimento = string.Empty;
                string Selecionado_scatv_id_cor_revestimento = string.Empty;
                string Selecionado_unidade_medida_comprimento = string.Empty;

                string Selecionado_scatv_nome = string.Empty;
                string Selecionado_Largura_Maxima_Texto = string.Empty;

                decimal dLarguraCalculada = 0;

                itemManta = new UtilFichaTecnicaItem();

                foreach (UtilStepItem item in listItensSelecionados)
                {
                    if (item.Selecionado_scatr_id == cntBorracha_scatr_id_03_Largura .ToString())
                    {
                        itemManta.Codigo += item.Selecionado_Largura_Maxima_TAG;
                    }
                    else if (item.Selecionado_scatr_id == cntBorracha_scatr_id_08_Condicao_Restritiva.ToString() ||
                             item.Selecionado_scatr_id == cntBorracha_scatr_id_10_Acabamento.ToString())
                    {
                        string os = new string('X', item.Selecionado_scatv_tag_parcial.Length);
                        itemManta.Codigo += os;
                    }
                    else
                    {
                        itemManta.Codigo += item.Selecionado_scatv_tag_parcial;
                    }

                    if (item.Selecionado_scatr_id == cntBorracha_scatr_id_02_Comprimento.ToString())
                    {
                        //Comprimento
                        decimal dPasso = 0;
                        // Pitch by belt-type value ID: 3 and 4 give 0.375, 5 and 6 give 0.5, and 7
                        // gives 0.875. Any other ID gives 0 and falls through to the unit rule.
                        // The belt-type item must precede the length item, or the ID is still
                        // empty at this point.
                        if (Selecionado_scatv_id_tipo_correia == "3")
                        {
                            dPasso = 0.375M;
                        }
                        else if (Selecionado_scatv_id_tipo_correia == "4")
                        {
                            dPasso = 0.375M;
                        }
                        else if (Selecionado_scatv_id_tipo_correia == "7")
                        {
                            dPasso = 0.875M;
                        }
                        else if (Selecionado_scatv_id_tipo_correia == "5")
                        {
                            dPasso = 0.5M;
                        }
                        else if (Selecionado_scatv_id_tipo_correia == "6")
                        {
                            dPasso = 0.5M;
                        }

                        if (dPasso > 0)
                        {
                            dComprimento = Convert.ToDecimal(item.Selecionado_scatv_nome);
                            dComprimento = dComprimento / 10;
                            dComprimento /= dPasso;
                            dComprimento = Math.Round(dComprimento, 0, MidpointRounding.AwayFromZero);
                            dComprimento = Math.Round(dComprimento * dPasso * 25.4M, 3, MidpointRounding.AwayFromZero);
                        }
                        else if (Selecionado_unidade_medida_comprimento == "\"")
                        {
                            dComprimento = Convert.ToDecimal(item.Selecionado_scatv_nome) * 2.54M;
                        }
                        else
                        {
                            dComprimento = Convert.ToDecimal(item.Selecionado_scatv_nome);
                        }
                    }
                    else if (item.Selecionado_scatr_id == cntBorracha_scatr_id_03_Largura.ToString())
                    {
                        //Largura
                        dLarguraFriso = Convert.ToDecimal(objConexao.Pegar_Campo($"SELECT scatv_nome_numeral FROM Alrera_Atributos_Valores WHERE scatv_id = {item.Selecionado_scatv_id}"));
                        dLarguraCalculada = Convert.ToDecimal(item.Selecionado_Largura_Maxima);
                        Selecionado_Largura_Maxima_Texto = item.Selecionado_Largura_Maxima_Texto;

                        if (item.Selecionado_scatv_nome.IndexOf('"') > -1)
                        {
                            dLargura = dLarguraCalculada * 25.4M;
                        }
                        else if (item.Selecionado_scatv_nome.IndexOf("fr") > -1)
                        {
                            dLargura = dLarguraCalculada * dFatorFriso;
                        }
                        else
                        {
                            dLargura = dLarguraCalculada;
                        }
                    }
                    else if (item.Selecionado_scatr_id == cntBorracha_scatr_id_01_Tipo_Correia.ToString())
                    {
                        Selecionado_scatv_id_tipo_correia = item.Selecionado_scatv_id;
                        // The thickness read here is kept as the horizontal thickness, which is
                        // subtracted from the total coating thickness below.
                        dEspessuraHorizontal = Convert.ToDecimal(objConexao.Pegar_Campo($"SELECT scatv_tipo_espessura FROM Alrera_Atributos_Valores WHERE scatv_id = {Selecionado_scatv_id_tipo_correia}"));
                        dFatorFriso = Convert.ToDecimal(objConexao.Pegar_Campo($"SELECT scatv_friso_mm_fator_conversao FROM Alrera_Atributos_Valores WHERE scatv_id = {Selecionado_scatv_id_tipo_correia}"));
                        Selecionado_unidade_medida_comprimento = objConexao.Pegar_Campo($"SELECT scatv_unidade_medida_comprimento FROM Alrera_Atributos_Valores WHERE scatv_id = {Selecionado_scatv_id_tipo_correia}").ToString();

                    }
                    else if (item.Selecionado_scatr_id == cntBorracha_scatr_id_04_Tipo_Borracha.ToString())
                    {
                        Selecionado_scatv_id_tipo_borracha = item.Selecionado_scatv_id;
                    }
                    else if (item.Selecionado_scatr_id == cntBorracha_scatr_id_05_Tipo_Elem_Tracao.ToString())
                    {
                        Selecionado_scatv_id_tipo_elemento_tracao = item.Selecionado_scatv_id;
                    }
                    else if (item.Selecionado_scatr_id == cntBorracha_scatr_id_06_Tipo_Revestimento.ToString())
                    {
                        Selecionado_scatv_id_tipo_revestimento = item.Selecionado_scatv_id;
                    }
                    else if (item.Selecionado_scatr_id == cntBorracha_scatr_id_07_Cor_Revestimento.ToString())
                    {
                        Selecionado_scatv_id_cor_revestimento = item.Selecionado_scatv_id;
                    }
                    else if (item.Selecionado_scatr_id == cntBorracha_scatr_id_09_Espessura_Revestimento.ToString())
                    {
                        // The thickness value's name is reduced to a number: uppercased, TOTAL and
                        // MM removed, commas turned into dots, then parsed with the en culture.
                        // For example, Total 6,5 mm becomes 6.5. Anything that does not parse,
                        // including a sign or a thousands separator, gives 0.
                        Selecionado_scatv_nome = objConexao.Pegar_Campo($"SELECT scatv_nome FROM Alrera_Atributos_Valores WHERE scatv_id = {item.Selecionado_scatv_id}").ToString();
                        if (!decimal.TryParse(Selecionado_scatv_nome.ToUpper().Replace("TOTAL", string.Empty).Trim().Replace(',', '.').Replace("MM", string.Empty).Trim(),
                                              System.Globalization.NumberStyles.AllowDecimalPoint, new System.Globalization.CultureInfo("en"), out dEspessuraTotal))
                        {
                            dEspessuraTotal = 0;
                        }
                    }
                }

                itemManta.Descricao = "??";
                itemManta.Comprimento = dComprimento;
                itemManta.Comprimento_MM = dComprimento;
                itemManta.Largura = Convert.ToInt32(Math.Ceiling(dLargura));
                itemManta.Largura_MM = Convert.ToInt32(Math.Ceiling(dLargura));
                itemManta.Largura_Texto = Selecionado_Largura_Maxima_Texto;
                itemManta.UN = "PC";
                itemManta.Quantidade = Math.Round((dLarguraFriso / dLarguraCalculada), 6);

                //Ficha tecnica produto
                itens = new List<UtilFichaTecnicaItem>();
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    sb.Append("SELECT Alrera_Mapa_MP_Borracha_Item.* ");
                    sb.Append("FROM Alrera_Mapa_MP_Borracha_Item ");
                    sb.Append("INNER JOIN Alrera_Mapa_MP_Borracha ON smpbi_smpbr_id = smpbr_id ");
                    sb.Append("WHERE");
                    sb.Append("    smpbr_tipo_correia_scatv_id = " + Selecionado_scatv_id_tipo_correia);
                    sb.Append("    AND smpbr_tipo_borracha_scatv_id = " + Selecionado_scatv_id_tipo_borracha);
                    sb.Append("    AND smpbr_tipo_elemento_tracao_scatv_id = " + Selecionado_scatv_id_tipo_elemento_tracao);

                    System.Data.DataSet ds = objConexao.Carregar_DataSet(sb.ToString());

                    foreach (System.Data.DataRow rw in ds.Tables[0].Rows)
                    {
                        decimal iQuantidade = Convert.ToDecimal(rw["smpbi_quantidade"]);
                        clsProduto prd = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                        prd.Pkey = rw["smpbi_prod_fkey"].ToString();

                        if (prd.Carregar() && iQuantidade > 0)
                        {
                            UtilFichaTecnicaItem ftItem = new UtilFichaTecnicaItem();
                            ftItem.Prod_Pkey = prd.Pkey;
                            ftItem.Codigo = prd.Codigo;
                            ftItem.Descricao = prd.Descricao;
                            ftItem.UN = prd.Unidade_Medida.ID;
                            ftItem.Quantidade = iQuantidade * (itemManta.Comprimento / 1000) * (itemManta.Largura / 1000);
                            ftItem.Comprimento = 0;
                            ftItem.Largura = 0;
                            ftItem.Eh_Revestimento = false;

                            if (ftItem.Quantidade > 0) { itens.Add(ftItem); }
                        }
                    }

                    // Coating materials come from the coating map for the selected coating type
                    // and colour, joined with the coating type's row in Alrera_Atributos_Valores.
                    sb = new System.Text.StringBuilder();
                    sb.Append("SELECT ");
                    sb.Append("    Alrera_Mapa_MP_Borracha_Revestimento_Item.*,");
                    sb.Append("    Alrera_Atributos_Valores.scatv_tipo_espessura,");
                    sb.Append("    scatv_nome_numeral ");
                    sb.Append("FROM Alrera_Mapa_MP_Borracha_Revestimento_Item ");
                    sb.Append("INNER JOIN Alrera_Mapa_MP_Borracha_Revestimento ON smbri_smbrv_id = smbrv_id ");
                    sb.Append("INNER JOIN Alrera_Atributos_Valores ON smbrv_tipo_revestimento_scatv_id = scatv_id ");
                    sb.Append("WHERE");
                    sb.Append("    smbrv_tipo_revestimento_scatv_id = " + Selecionado_scatv_id_tipo_revestimento);
                    sb.Append("    AND smbrv_cor_revestimento_scatv_id = " + Selecionado_scatv_id_cor_revestimento);

                    ds = objConexao.Carregar_DataSet(sb.ToString());

                    foreach (System.Data.DataRow rw in ds.Tables[0].Rows)
                    {
                        decimal dProporcao = Convert.ToDecimal(rw["smbri_proporcao"]);
                        clsProduto prd = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                        prd.Pkey = rw["smbri_prod_fkey"].ToString();
                        // Coating rows are used only when the belt type has a positive horizontal
                        // thickness; a belt type without one adds no coating items.
                        if (prd.Carregar() && dEspessuraHorizontal > 0)
                        {
                            // Coating volume is the thickness above the horizontal one times
                            // length times width, divided by 1,000,000 and increased by 20%, then
                            // split by each row's proportion. For example, total 8 and horizontal
                            // 5 on a 2000 by 300 blanket give 3 × 2000 × 300 / 1,000,000 × 1.2 =
                            // 2.16, and proportion 0.5 gives 1.08. A total that is not above the
                            // horizontal thickness yields no coating items.
                            decimal dQuantidadeRevest = (dEspessuraTotal - dEspessuraHorizontal) * itemManta.Comprimento * itemManta.Largura / 1000000 * 1.2M;
                            UtilFichaTecnicaItem ftItem = new UtilFichaTecnicaItem();
                            ftItem.Prod_Pkey = prd.Pkey;
                            ftItem.Codigo = prd.Codigo;
                            ftItem.Descricao = prd.Descricao;
                            ftItem.UN = prd.Unidade_Medida.ID;
                            ftItem.Quantidade = dQuantidadeRevest * dProporcao;
                            ftItem.Comprimento = 0;
                            ftItem.Largura = 0;
                            ftItem.Eh_Revestimento = true;

                            if (ftItem.Quantidade > 0) { itens.Add(ftItem); }
                        }
                    }
                }
                objConexao.Fechar();
            }
            catch (Exception ex)
            {
                ret = ex;

                if (objConexao != null) { objConexao.Fechar_e_Rollback(); }
                itemManta = null;
                itens = null;
            }

            return ret;
        }

        /// <summary>
        /// Builds manufacturing routes for a rubber blanket and its finished product. The blanket's
        /// route is copied from the route template mapped to its belt type, coating type and
        /// length, and material consumption is assigned to the route's steps. If no template
        /// matches, the blanket keeps its current routes. The finished product always has its old
        /// routes replaced by a copy of route cntRota_Padrao_Acabamento. Both products must already
        /// have bills of materials, as Criar_Produto_Manta writes them.
        /// </summary>
        public static Exception Criar_Rota_Borracha(List<UtilStepItem> listItensSelecionados, clsProduto objProduto_Acabado, clsProduto objProduto_Manta)
        {
            Exception ret = null;
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);


                decimal dComprimento = 0;
                string Selecionado_scatv_id_tipo_correia = string.Empty;
                string Selecionado_scatv_id_tipo_revestimento = string.Empty;

                foreach (UtilStepItem item in listItensSelecionados)
                {
                    if (item.Selecionado_scatr_id == cntBorracha_scatr_id_02_Comprimento.ToString())
                    {
                        // The length is the raw value name, with no pitch or unit conversion, and
                        // is compared at two decimals.
                        dComprimento = Convert.ToDecimal(item.Selecionado_scatv_nome);
                    }
                    else if (item.Selecionado_scatr_id == cntBorracha_scatr_id_01_Tipo_Correia.ToString())
                    {
                        Selecionado_scatv_id_tipo_correia = item.Selecionado_scatv_id;
                    }
                    else if (item.Selecionado_scatr_id == cntBorracha_scatr_id_06_Tipo_Revestimento.ToString())
                    {
                        Selecionado_scatv_id_tipo_revestimento = item.Selecionado_scatv_id;
                    }
                }

                // An exact template is tried first: a mapping whose start and end both equal the
                // length. Each row is one of the template route's items, in sequence order.
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append("SELECT");
                sb.Append("    * ");
                sb.Append("FROM Alrera_Mapa_Rota_Borracha ");
                sb.Append("INNER JOIN Rota_Fabricacao_Item ON srtbrr_rotaf_id = rotfi_rotaf_id ");
                sb.Append("WHERE");
                sb.Append("    srtbrr_tipo_correia_scatv_id = '" + _Texto_SQL(Selecionado_scatv_id_tipo_correia) + "'");
                sb.Append("    AND srtbrr_tipo_revest_scatv_id = '" + _Texto_SQL(Selecionado_scatv_id_tipo_revestimento) + "'");
                sb.Append("    AND srtbrr_comprimento_inicio = " + CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(dComprimento, 2));
                sb.Append("    AND srtbrr_comprimento_fim = " + CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(dComprimento, 2));
                sb.Append("    ORDER BY rotfi_sequencia");

                System.Data.DataSet ds = objConexao.Carregar_DataSet(sb.ToString());

                if (ds.Tables[0].Rows.Count == 0)
                {
                    // Otherwise a range template is used: its start is at most the length and its
                    // end is above it, and single-length mappings are excluded. A 1000 to 2000
                    // mapping covers 1000 and 1999.99 but not 2000.
                    sb = new System.Text.StringBuilder();
                    sb.Append("SELECT");
                    sb.Append("    * ");
                    sb.Append("FROM Alrera_Mapa_Rota_Borracha ");
                    sb.Append("INNER JOIN Rota_Fabricacao_Item ON srtbrr_rotaf_id = rotfi_rotaf_id ");
                    sb.Append("WHERE");
                    sb.Append("    srtbrr_tipo_correia_scatv_id = '" + _Texto_SQL(Selecionado_scatv_id_tipo_correia) + "'");
                    sb.Append("    AND srtbrr_tipo_revest_scatv_id = '" + _Texto_SQL(Selecionado_scatv_id_tipo_revestimento) + "'");
                    sb.Append("    AND srtbrr_comprimento_inicio <> srtbrr_comprimento_fim");
                    sb.Append("    AND srtbrr_comprimento_inicio <= " + CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(dComprimento, 2));
                    sb.Append("    AND srtbrr_comprimento_fim > " + CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(dComprimento, 2));
                    sb.Append("    ORDER BY rotfi_sequencia");
                    ds = objConexao.Carregar_DataSet(sb.ToString());
                }

                if (ds.Tables[0].Rows.Count > 0)
                {
                    objConexao.Transacao_Begin();

                    // Old blanket routes are deleted before the new one is saved and linked, so
                    // the blanket ends with the single route generated here.
                    _Excluir_Rotas(objConexao, objProduto_Manta);

                    clsRota_Fabricacao rota = new clsRota_Fabricacao(Util.Sessao.Sessao_Atual, objConexao);
                    rota.Nome = objProduto_Manta.Descricao;
                    rota.Salvar();
                    rota.Associar_Produto(objProduto_Manta);

                    clsRota_Fabricacao_Item fistItem = null;
                    clsRota_Fabricacao_Item acabItem = null;

                    // The blanket is reloaded on this connection so that its Ficha_Tecnica.Itens,
                    // with their IDs, can be read for the consumption rows.
                    objProduto_Manta.Conexao = objConexao;
                    objProduto_Manta.Carregar();

                    foreach (System.Data.DataRow rw in ds.Tables[0].Rows)
                    {
                        clsRota_Fabricacao_Item rotaItem = new clsRota_Fabricacao_Item(Util.Sessao.Sessao_Atual, objConexao);
                        rotaItem.Rota_Fabricacao = rota;
                        rotaItem.Sequencia = Convert.ToInt32(rw["rotfi_sequencia"]);
                        rotaItem.Tempo_Producao = Convert.ToDecimal(rw["rotfi_tempo_producao"]);
                        rotaItem.Tempo_Setup = Convert.ToDecimal(rw["rotfi_tempo_setup"]);
                        rotaItem.Equipamento = new clsEquipamento(null) { ID = rw["rotfi_ouqu_fkey"].ToString() };
                        rotaItem.Operacao_Fabril = new clsOperacao_Fabril(null) { ID = Convert.ToInt32(rw["rotfi_oper_id"]) };
                        rotaItem.Orientacoes_Fabricacao = rw["rotfi_orientacao_fabricacao"].ToString();
                        rotaItem.Salvar();

                        // Consumption goes to the first step by default; the finishing step is the
                        // first one whose sequence number ends in 5. For sequences 10, 20, 25 and
                        // 35, acabItem is step 25.
                        if (fistItem == null)                                               { fistItem = rotaItem; }
                        if (acabItem == null && rw["rotfi_sequencia"].ToString().EndsWith("5"))  { acabItem = rotaItem; }
                    }

                    // Each blanket material gets one consumption row with its bill quantity.
                    // Materials marked *REVESTIMENTO go to the finishing step when there is one;
                    // all others go to the first step.
                    foreach (clsProduto_Ficha_Tecnica_Item item in objProduto_Manta.Ficha_Tecnica.Itens)
                    {
                        CALTARIX.SQLEdit edit = new CALTARIX.SQLEdit();
                        edit.AddNew("Rota_Fabricacao_Item_Consumo", CALTARIX.SQLEdit.eType.Insert);

                        if (item.Origem_Observacoes == "*REVESTIMENTO" && acabItem != null) { edit.Fd("rotcs_rotfi_id", acabItem.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.dtProjeto_Id_26Posicoes); }
                        else                                                                { edit.Fd("rotcs_rotfi_id", fistItem.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.dtProjeto_Id_26Posicoes); }

                        edit.Fd("rotcs_prmi_fkey", item.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.dtProjeto_String);
                        edit.Fd("rotcs_quantidade", item.Quantidade, CALTARIX.SQLEdit.eSQLEdit_DataType.dtProjeto_Id_26Posicoes);
                        edit.CreateSQL();
                        objConexao.Executar_Sql(edit.SQL);
                    }

                    objConexao.Transacao_Commit(false);
                }


                //Acabado - Rota padrão de acabamento
                objConexao.Transacao_Begin();

                // The finished product's part runs even when no blanket template matched, in its
                // own transaction: its routes are deleted and then replaced.
                _Excluir_Rotas(objConexao, objProduto_Acabado);

                // The standard route is loaded and duplicated. The copy is reloaded so that its
                // items are available, then renamed after the product and linked to it.
                clsRota_Fabricacao rota1 = new clsRota_Fabricacao(Util.Sessao.Sessao_Atual, objConexao) { ID = cntRota_Padrao_Acabamento };
                rota1.Carregar();

                clsRota_Fabricacao rota2 = rota1.Duplicar(false);
                rota2.Carregar();
                rota2.Nome = objProduto_Acabado.Descricao;
                rota2.Salvar();
                rota2.Associar_Produto(objProduto_Acabado);

                objProduto_Acabado.Conexao = objConexao;
                objProduto_Acabado.Carregar();


                foreach (clsProduto_Ficha_Tecnica_Item item in objProduto_Acabado.Ficha_Tecnica.Itens)
                {
                    CALTARIX.SQLEdit edit = new CALTARIX.SQLEdit();
                    edit.AddNew("Rota_Fabricacao_Item_Consumo", CALTARIX.SQLEdit.eType.Insert);
                    // Every finished-product material is consumed at the first step of the copied
                    // route; when Criar_Produto_Manta built the bill, the blanket is the only such
                    // material. The copied route must have at least one item.
                    edit.Fd("rotcs_rotfi_id", rota2.Itens[0].ID, CALTARIX.SQLEdit.eSQLEdit_DataType.dtProjeto_Id_26Posicoes);
                    edit.Fd("rotcs_prmi_fkey", item.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.dtProjeto_String);
                    edit.Fd("rotcs_quantidade", item.Quantidade, CALTARIX.SQLEdit.eSQLEdit_DataType.dtProjeto_Id_26Posicoes);
                    edit.CreateSQL();
                    objConexao.Executar_Sql(edit.SQL);
                }

                objConexao.Transacao_Commit(false);

                objConexao.Fechar();
            }
            catch (Exception ex)
            {
                // Any failure is returned rather than thrown. Fechar_e_Rollback rolls back the
                // transaction still open, but a blanket route committed before the failure stays
                // in place.
                ret = ex;

                if (objConexao != null) { objConexao.Fechar_e_Rollback(); }
            }

            return ret;
        }
        #endregion
    }
}
