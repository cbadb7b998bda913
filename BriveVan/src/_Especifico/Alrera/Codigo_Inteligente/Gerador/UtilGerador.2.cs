/*
 * Static helpers that generate belt products of two families, Borracha and PU, from the attribute
 * values picked in a step wizard. Novo and Conector_Exibir_Gerador open that wizard, and
 * Pegar_Criterio_de_Filtro asks a stored procedure which values remain valid for a given
 * attribute. Criar_Produto_Acabado saves the finished product and its tag and attribute rows. The
 * Calcular_Ficha_Tecnica methods turn the selected items into a blank (manta) and a list of raw
 * materials. Criar_Produto_Manta takes the finished product and those outputs and writes the blank
 * and both bills of materials, and Criar_Rota_Borracha then reads those bills to rebuild the
 * manufacturing routes and consumption rows. Each public method builds its connection from
 * Util.Logon.String_Conexao, returns any failure as an Exception instead of throwing it, and
 * closes with a rollback when it fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using BriveVan.Objetos;
using BriveVan.Objetos.SPED;
using Util = BriveVan.Global.Util;

namespace BriveVan._Especifico.Alrera.Codigo_Inteligente.Gerador
{
    /// <summary>
    /// Holds no state of its own. Everything passes through parameters, out values and the
    /// database, so each call can be made on its own once Util.Logon has been set up.
    /// </summary>
    public static class UtilGerador
    {
        /// <summary>
        /// Tax rates that both branches of Criar_Produto_Acabado write onto every finished product.
        /// Criar_Produto_Manta copies them from that product onto the blank, so a change here
        /// reaches both products the next time they are generated.
        /// </summary>
        public const decimal cntProduto_ICMS_Aliquota = 18M;
        /// <summary>
        /// Stored as ICMS_Base_Calculo on every generated finished product, and carried over to the
        /// blank through the copy in Criar_Produto_Manta.
        /// </summary>
        public const decimal cntProduto_ICMS_Base = 100M;
        public const decimal cntProduto_PIS_Aliquota = 0.65M;
        public const decimal cntProduto_COFINS_Aliquota = 3.00M;
        public const decimal cntProduto_IPI_Aliquota = 6.50M;

        // Rota
        public const string cntRota_Padrao_Acabamento = "6";

        // VALORES PRÉ DEFINIDOS PARA PRODUTO
        public const string cntProduto_Familia3 = "01010101";
        /// <summary>
        /// These IDs go into new clsFamilia_Nivel_3, clsFabricante and similar objects in both
        /// branches of Criar_Produto_Acabado, and the CST codes go into the CST objects. The blank
        /// inherits them through Criar_Produto_Manta.
        /// </summary>
        public const string cntProduto_Fabricante = "010001";
        public const string cntProduto_Sped_Tipo_Item = "04";
        public const string cntProduto_CST_Origem = "5";
        public const string cntProduto_CST_ICMS = "00";
        public const string cntProduto_CST_PIS = "01";
        public const string cntProduto_CST_COFINS = "01";
        public const string cntProduto_CST_IPI = "50";

        // PU
        public const string cntProduto_NCM_PU = "39269021";
        /// <summary>
        /// Attribute IDs for the PU family. Calcular_Ficha_Tecnica_PU_Tipo_A compares them,
        /// converted to strings, against UtilStepItem.Selecionado_scatr_id. Any PU attribute ID not
        /// listed here only adds its partial tag to the blank code.
        /// </summary>
        public const int cntPU_scatr_id_21_Tipo_Correia       = 21;
        public const int cntPU_scatr_id_22_Material        = 22;
        public const int cntPU_scatr_id_26_Elemento_Tracao = 26;
        public const int cntPU_scatr_id_24_Comprimento = 24;
        public const int cntPU_scatr_id_25_Largura = 25;
        public const int cntPU_scatr_id_31_Condicao_Restritiva = 31;
        public const int cntPU_scatr_id_33_Acabamento = 33;

        // Borracha
        public const string cntProduto_NCM_Borracha = "40103900";
        /// <summary>
        /// Attribute IDs for the Borracha family, numbered 1 to 10 in the same order as the
        /// Borracha members of eStep. Calcular_Ficha_Tecnica_Borracha and Criar_Rota_Borracha
        /// compare them as strings against Selecionado_scatr_id.
        /// </summary>
        public const int cntBorracha_scatr_id_01_Tipo_Correia = 1;
        public const int cntBorracha_scatr_id_02_Comprimento = 2;
        public const int cntBorracha_scatr_id_03_Largura = 3;
        public const int cntBorracha_scatr_id_04_Tipo_Borracha = 4;
        public const int cntBorracha_scatr_id_05_Tipo_Elem_Tracao = 5;
        public const int cntBorracha_scatr_id_06_Tipo_Revestimento = 6;
        public const int cntBorracha_scatr_id_07_Cor_Revestimento = 7;
        public const int cntBorracha_scatr_id_08_Condicao_Restritiva = 8;
        public const int cntBorracha_scatr_id_09_Espessura_Revestimento = 9;
        public const int cntBorracha_scatr_id_10_Acabamento = 10;

        /// <summary>
        /// Wizard step numbers. Borracha steps take values 1 to 10 and PU steps take 101 to 113, so
        /// the two families never share a value. Each name carries its position and the family's
        /// step count, for example 05_13 is the fifth of thirteen PU steps.
        /// </summary>
        public enum eStep
        {
            Step_Inicio = 0,

            // Borracha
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

            // PU
            Step_PU_01_13_Tipo_Correia            = 101,
            Step_PU_02_13_Material                = 102,
            Step_PU_03_13_Comprimento             = 103,
            Step_PU_04_13_Largura                 = 104,
            Step_PU_05_13_Tipo_Elem_Tracao        = 105,
            Step_PU_06_13_Guia_Canal              = 106,
            Step_PU_07_13_Talisca                 = 107,
            Step_PU_08_13_Tipo_Revestimento       = 108,
            Step_PU_09_13_Cor_Revestimento        = 109,
            Step_PU_10_13_Condicao_Restritiva     = 110,
            Step_PU_11_13_Espessura_Revestimento  = 111,
            Step_PU_12_13_Acabamento              = 112,
            Step_PU_13_13_Qtde_Complemento        = 113,
        }

        /// <summary>
        /// Product family. Indefinido matches none of the if/else-if branches below, so for it no
        /// NCM is set on the product and no sqspd_tipo is written to the tag row.
        /// </summary>
        public enum eTipo_Borr_PU
        {
            Indefinido = -1,
            Borracha = 0,
            PU = 1
        }

        /// <summary>
        /// Returns null and DateTime.MinValue when the wizard is not confirmed with OK.
        /// </summary>
        public static clsProduto Novo(out DateTime dPrazo_Sugerido)
        {
            clsProduto objGerado = null;

            frmAssistente frmAssistente = new frmAssistente();
            // Novo(false) prepares the form before it is shown. The generated product and the
            // suggested date are read from the form only when ShowDialog returns OK.
            frmAssistente.Novo(false);
            if(frmAssistente.ShowDialog() == DialogResult.OK)
            {
                objGerado = frmAssistente.CALTARIX_Produto_Gerado;
                dPrazo_Sugerido = frmAssistente.CALTARIX_Prazo_Sugerido;
            }
            else
            {
                dPrazo_Sugerido = DateTime.MinValue;
            }
            // The form is closed on both outcomes, after its results have been read.
            frmAssistente.Close();
            return objGerado;
        }

        /// <summary>
        /// Passes one parameter for each selected attribute, named with the attribute id padded to
        /// two digits. The first table's ActiveFilterCriteria is used; when that is blank, the
        /// second table's applied-filter column is used.
        /// </summary>
        public static string Pegar_Criterio_de_Filtro(eTipo_Borr_PU tipo, string sScatr_ID_Pesquisado, List<UtilStepItem> listAtributos)
        {
            // Each call opens its own connection and closes it right after the procedure has
            // loaded. The result is then read from objSp.Retorno_DataSet, which is still on the
            // procedure object.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            CALTARIX.Stored_Procedure objSp = null;
            // The family chooses both the procedure name and the @Tipo text passed to it. The
            // procedure's result columns also differ by family, as the field names further down
            // show.
            if (tipo == eTipo_Borr_PU.Borracha)
            {
                objSp = new CALTARIX.Stored_Procedure("sp_Alrera_Pegar_Criterio_de_Filtro_Borracha");
                objSp.Adicionar_Parametro("@Tipo", SqlDbType.VarChar, "BORRACHA");
            }
            else if (tipo == eTipo_Borr_PU.PU)
            {
                objSp = new CALTARIX.Stored_Procedure("sp_Alrera_Pegar_Criterio_de_Filtro_PU");
                objSp.Adicionar_Parametro("@Tipo", SqlDbType.VarChar, "PU");
            }
            // The attribute being searched goes in as text. Every already-selected attribute
            // follows as its own parameter.
            objSp.Adicionar_Parametro("@Atributo_Pesquisado", SqlDbType.VarChar, sScatr_ID_Pesquisado);
            foreach (UtilStepItem item in listAtributos)
            {
                // The parameter name comes from the attribute ID padded with zeros to two digits.
                // For example, scatr ID "4" with value "17" becomes @Valor_Atributo_04 = '17', and
                // ID "31" becomes @Valor_Atributo_31. Two items with the same attribute ID would
                // produce two parameters with the same name.
                string sAtributoID = item.Selecionado_scatr_id.CALTARIX_Preencher_Zeros(2);
                string sValorAtributo = item.Selecionado_scatv_id;
                objSp.Adicionar_Parametro("@Valor_Atributo_" + sAtributoID, SqlDbType.VarChar, sValorAtributo);
            }
            objConexao.Carregar_Stored_Procedure(objSp);

            objConexao.Fechar();
            string sCriterioFiltro;
            // Only the first row of the first table is read, and an empty table counts as a blank
            // criterion.
            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                sCriterioFiltro = objSp.Retorno_DataSet.Tables[0].Rows[0]["ActiveFilterCriteria"].ToString();
            else
                sCriterioFiltro = string.Empty;
            
            if (sCriterioFiltro.IsNullOrWhiteSpace())
            {
                string sCampo = string.Empty;
                if (tipo == eTipo_Borr_PU.Borracha)
                    sCampo = "scfbr_filtro_aplicado";
                else if (tipo == eTipo_Borr_PU.PU)
                    sCampo = "scfpu_filtro_aplicado";

                // The second table is indexed directly, so when the first table gives a blank
                // criterion the procedure has to return at least two tables. Indefinido leaves
                // sCampo empty here.
                if (objSp.Retorno_DataSet.Tables[1].Rows.Count > 0)
                    sCriterioFiltro = objSp.Retorno_DataSet.Tables[1].Rows[0][sCampo].ToString();
                else
                    sCriterioFiltro = string.Empty;
            }

            return sCriterioFiltro;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal. For example,
        /// O'X becomes O''X. A null input stays null.
        /// </summary>
        private static string _Escapar_Aspas(string sValor)
        {
            return sValor == null ? null : sValor.Replace("'", "''");
        }

        /// <summary>
        /// Looks up the tag in Alrera_Product and either updates the linked product or creates a
        /// new product with a generated code. listItensSelecionados must hold at least one item,
        /// because item [0] supplies the unit and the family. A new product also needs a [SEQ(n)]
        /// marker with n from 4 to 8 in sCodigo, and in sTAG too when bEh_ItemEspecial is set. On
        /// failure objProduto may still hold the partly filled object.
        /// </summary>
        public static Exception Criar_Produto_Acabado(bool bEh_ItemEspecial, string sTAG, string sCodigo, string sDescricao, decimal dComprimento, decimal dLargura, string sObservacoes, List<UtilStepItem> listItensSelecionados, out clsProduto objProduto)
        {
            Exception exRetorno = null;

            objProduto = null;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // The product is bound to this connection, so its Carregar and Salvar run through
                // the same connection and, in the create branch, inside its transaction.
                objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);

                // The unit of measure comes from the first selected item. An empty unit falls back
                // to PC.
                string sUnidade_Medida = listItensSelecionados[0].Selecionado_scatv_unidade_medida_pa;
                if (string.IsNullOrEmpty(sUnidade_Medida)) // MANTA P/ PU
                    sUnidade_Medida = "PC";

                StringBuilder sbSQL = new StringBuilder();
                // The tag is matched exactly inside a quoted literal. Only the first matching row
                // is used below.
                sbSQL.Append("SELECT sqspd_id, sqspd_prod_fkey FROM Alrera_Product WHERE sqspd_tag = '" + _Escapar_Aspas(sTAG) + "'");
                DataSet dtsAlrera_Product = objConexao.Carregar_DataSet(sbSQL.ToString());
                // When the tag already exists, the linked product is updated in place. Its code
                // and the stored attribute rows are kept, and only the update date is touched.
                if (dtsAlrera_Product.Tables[0].Rows.Count > 0)
                {
                    // Existe cadastrado no nosso controle
                    objProduto.Pkey = dtsAlrera_Product.Tables[0].Rows[0]["sqspd_prod_fkey"].ToString();
                    objProduto.Carregar();

                    objProduto.Descricao = sDescricao;
                    objProduto.Descricao_Tecnica_PT = sDescricao;
                    objProduto.Apelido = sDescricao;
                    objProduto.Observacoes_Gerais = sObservacoes;
                    objProduto.Unidade_Medida = new clsUnidade_Medida() { ID = sUnidade_Medida };
                    objProduto.Familia_Nivel_3 = new clsFamilia_Nivel_3() { ID = cntProduto_Familia3 };
                    objProduto.Fabricante = new clsFabricante() { ID = cntProduto_Fabricante };
                    objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item() { ID = cntProduto_Sped_Tipo_Item };
                    
                    objProduto.Eh_Servico = false;
                    objProduto.Ativo = true;
                    
                    if (listItensSelecionados[0].Tipo == eTipo_Borr_PU.Borracha)
                        objProduto.NCM = cntProduto_NCM_Borracha;
                    else if (listItensSelecionados[0].Tipo == eTipo_Borr_PU.PU)
                        objProduto.NCM = cntProduto_NCM_PU;

                    objProduto.CST_Origem = new clsCST_ICMS_Origem() { ID = cntProduto_CST_Origem };
                    objProduto.CST_ICMS = new clsCST_ICMS() { ID = cntProduto_CST_ICMS };
                    objProduto.ICMS_Aliquota = cntProduto_ICMS_Aliquota;
                    objProduto.ICMS_Base_Calculo = cntProduto_ICMS_Base;
                    
                    objProduto.CST_PIS = new clsCST_PIS() { ID = cntProduto_CST_PIS };
                    objProduto.PIS_Aliquota = cntProduto_PIS_Aliquota;
                    
                    objProduto.CST_COFINS = new clsCST_COFINS() { ID = cntProduto_CST_COFINS };
                    objProduto.COFINS_Aliquota = cntProduto_COFINS_Aliquota;
                    
                    objProduto.CST_IPI = new clsCST_IPI() { ID = cntProduto_CST_IPI };
                    objProduto.IPI_Aliquota = cntProduto_IPI_Aliquota;
                    
                    objProduto.Dimensoes_Comprimento = dComprimento;
                    objProduto.Dimensoes_Largura = dLargura;
                    objProduto.Dimensoes_Unidade_Medida = new clsUnidade_Medida() { ID = "MM" };

                    // The update branch opens no explicit transaction, so this save and the date
                    // stamp below run as separate statements.
                    objProduto.Salvar();

                    CALTARIX.SQLEdit cSQL = new CALTARIX.SQLEdit();
                    // The row is addressed by the sqspd_id from the lookup. GETDATE() is passed
                    // with the Preformatado type, so the stamp comes from the database server's
                    // clock.
                    cSQL.Edit("Alrera_Product", $"WHERE sqspd_id = {dtsAlrera_Product.Tables[0].Rows[0]["sqspd_id"]}", CALTARIX.SQLEdit.eType.SQLServer);
                    cSQL.Fd("sqspd_data_atualizacao", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.Preformatado);
                    cSQL.CreateSQL();
                    objConexao.Executar_Sql(cSQL.SQL);
                }
                else
                {
                    // Sets the same fields, in the same order, as the update branch above. A field
                    // added or changed in one branch has to be repeated in the other, or updated
                    // and new products will differ.
                    objProduto.Descricao = sDescricao;
                    objProduto.Descricao_Tecnica_PT = sDescricao;
                    objProduto.Apelido = sDescricao;
                    objProduto.Observacoes_Gerais = sObservacoes;
                    objProduto.Unidade_Medida = new clsUnidade_Medida() { ID = sUnidade_Medida };
                    objProduto.Familia_Nivel_3 = new clsFamilia_Nivel_3() { ID = cntProduto_Familia3 };
                    objProduto.Fabricante = new clsFabricante() { ID = cntProduto_Fabricante };
                    objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item() { ID = cntProduto_Sped_Tipo_Item };
                    
                    objProduto.Eh_Servico = false;
                    objProduto.Ativo = true;
                    
                    if (listItensSelecionados[0].Tipo == eTipo_Borr_PU.Borracha)
                        objProduto.NCM = cntProduto_NCM_Borracha;
                    else if (listItensSelecionados[0].Tipo == eTipo_Borr_PU.PU)
                        objProduto.NCM = cntProduto_NCM_PU;

                    objProduto.CST_Origem = new clsCST_ICMS_Origem() { ID = cntProduto_CST_Origem };
                    objProduto.CST_ICMS = new clsCST_ICMS() { ID = cntProduto_CST_ICMS };
                    objProduto.ICMS_Aliquota = cntProduto_ICMS_Aliquota;
                    objProduto.ICMS_Base_Calculo = cntProduto_ICMS_Base;
                    
                    objProduto.CST_PIS = new clsCST_PIS() { ID = cntProduto_CST_PIS };
                    objProduto.PIS_Aliquota = cntProduto_PIS_Aliquota;
                    
                    objProduto.CST_COFINS = new clsCST_COFINS() { ID = cntProduto_CST_COFINS };
                    objProduto.COFINS_Aliquota = cntProduto_COFINS_Aliquota;
                    
                    objProduto.CST_IPI = new clsCST_IPI() { ID = cntProduto_CST_IPI };
                    objProduto.IPI_Aliquota = cntProduto_IPI_Aliquota;
                    
                    objProduto.Dimensoes_Comprimento = dComprimento;
                    objProduto.Dimensoes_Largura = dLargura;
                    objProduto.Dimensoes_Unidade_Medida = new clsUnidade_Medida() { ID = "MM" };

                    // Gerar o código sequencial
                    string sPrefixoCodigo = sCodigo;
                    // The prefix is everything before "[SEQ(". The next number is the highest
                    // numeric suffix among codes with that prefix and the marker's width, plus 1,
                    // padded to that width. Example: with 00041 as highest and [SEQ(5)] the sequence is "00042".
                    sPrefixoCodigo = sPrefixoCodigo.CALTARIX_Pegar_Esquerda(sPrefixoCodigo.IndexOf("[SEQ("));
                    // The transaction opens before the counter query. UPDLOCK with HOLDLOCK keeps
                    // the range of matching Product rows locked until commit or rollback, so a
                    // second generator using the same prefix waits instead of reading the same
                    // maximum.
                    objConexao.Transacao_Begin();
                    // Enumerable.Range(4, 5) yields 4, 5, 6, 7 and 8, and the first width whose
                    // marker appears in sCodigo is taken. With no marker, FirstOrDefault gives 0.
                    int iLarguraSEQ = Enumerable.Range(4, 5).FirstOrDefault(n => sCodigo.IndexOf("[SEQ(" + n + ")]") >= 0);
                    // For example, with sCodigo "AB12[SEQ(5)]" the prefix is "AB12", SUBSTRING
                    // starts at 5 for 5 characters, and only codes of length 9 are read. TRY_CAST
                    // yields NULL for a non-numeric suffix, which MAX ignores. ISNULL turns "no
                    // match" into 0, so the first code of a prefix ends in 00001.
                    string sSQL = "(SELECT ISNULL(MAX(TRY_CAST(SUBSTRING(prod_bar__code, " + (sPrefixoCodigo.Length + 1) + ", " + iLarguraSEQ + ") AS INT)), 0) FROM Product WITH (UPDLOCK, HOLDLOCK) WHERE prod_bar__code LIKE '" + _Escapar_Aspas(sPrefixoCodigo) + "%' AND LEN(prod_bar__code) = " + (sPrefixoCodigo.Length + iLarguraSEQ) + ")";
                    int iSEQ_Atual = Convert.ToInt32(objConexao.Pegar_Campo(sSQL)) + 1;

                    string sSEQ = string.Empty;
                    // Tests the markers in the same 4-to-8 order as iLarguraSEQ, so the padding
                    // width always equals the width the counter query used.
                    if (sCodigo.IndexOf("[SEQ(4)]") >= 0)
                        sSEQ = ((string)iSEQ_Atual.ToString()).CALTARIX_Preencher_Zeros(4);
                    else if (sCodigo.IndexOf("[SEQ(5)]") >= 0)
                        sSEQ = ((string)iSEQ_Atual.ToString()).CALTARIX_Preencher_Zeros(5);
                    else if (sCodigo.IndexOf("[SEQ(6)]") >= 0)
                        sSEQ = ((string)iSEQ_Atual.ToString()).CALTARIX_Preencher_Zeros(6);
                    else if (sCodigo.IndexOf("[SEQ(7)]") >= 0)
                        sSEQ = ((string)iSEQ_Atual.ToString()).CALTARIX_Preencher_Zeros(7);
                    else if (sCodigo.IndexOf("[SEQ(8)]") >= 0)
                        sSEQ = ((string)iSEQ_Atual.ToString()).CALTARIX_Preencher_Zeros(8);

                    // Only the prefix and the sequence are joined. Anything after the marker is
                    // dropped, so "AB[SEQ(4)]-X" with counter 7 gives "AB0007".
                    sCodigo = sPrefixoCodigo + sSEQ;

                    objProduto.Codigo = sCodigo;

                    // The counter query runs inside the transaction, so the product save and the
                    // tag rows commit or roll back together.
                    objProduto.Salvar();

                    if (bEh_ItemEspecial)
                    {
                        // Refazer tag que no SQL já existe a TAG do Alrera mas que como é um item especial pode já existir então temos que computar
                        string sPrefixoTAG = sTAG;
                        // The tag counter counts existing tags that start with the prefix, instead
                        // of taking a maximum. For example, three tags starting with "TG" and a
                        // [SEQ(4)] marker give "TG0004". The TAG query carries no lock hints,
                        // unlike the code query.
                        sPrefixoTAG = sPrefixoTAG.CALTARIX_Pegar_Esquerda(sPrefixoTAG.IndexOf("[SEQ("));
                        sSQL = "(SELECT COUNT(0) FROM Alrera_Product WHERE sqspd_tag LIKE '" + _Escapar_Aspas(sPrefixoTAG) + "%')";
                        int iSEQ_Atual_TAG = Convert.ToInt32(objConexao.Pegar_Campo(sSQL)) + 1;
                        string sSEQ_TAG = string.Empty;
                        if (sTAG.IndexOf("[SEQ(4)]") >= 0)
                            sSEQ_TAG = ((string)iSEQ_Atual_TAG.ToString()).CALTARIX_Preencher_Zeros(4);
                        else if (sTAG.IndexOf("[SEQ(5)]") >= 0)
                            sSEQ_TAG = ((string)iSEQ_Atual_TAG.ToString()).CALTARIX_Preencher_Zeros(5);
                        else if (sTAG.IndexOf("[SEQ(6)]") >= 0)
                            sSEQ_TAG = ((string)iSEQ_Atual_TAG.ToString()).CALTARIX_Preencher_Zeros(6);
                        else if (sTAG.IndexOf("[SEQ(7)]") >= 0)
                            sSEQ_TAG = ((string)iSEQ_Atual_TAG.ToString()).CALTARIX_Preencher_Zeros(7);
                        else if (sTAG.IndexOf("[SEQ(8)]") >= 0)
                            sSEQ_TAG = ((string)iSEQ_Atual_TAG.ToString()).CALTARIX_Preencher_Zeros(8);

                        sTAG = sPrefixoTAG + sSEQ_TAG;
                    }
                    // The key is taken from the sequence before the insert, so the same sqspd_id
                    // can be written to the tag row and to every attribute row below.
                    string sPkey = objConexao.Pegar_Campo("SELECT NEXT VALUE FOR Sequence_sqspd_id AS Proximo").ToString();
                    CALTARIX.SQLEdit cSQL = new CALTARIX.SQLEdit();
                    cSQL.AddNew("Alrera_Product", CALTARIX.SQLEdit.eType.SQLServer);
                    cSQL.Fd("sqspd_id", sPkey);
                    cSQL.Fd("sqspd_sessa_id", Util.Sessao.Sessao_Atual.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.Numero);
                    cSQL.Fd("sqspd_tag", sTAG);
                    // The special flag and the family code are stored with the tag. The family
                    // comes from item [0], the same item that decided the NCM.
                    cSQL.Fd("sqspd_especial", bEh_ItemEspecial, CALTARIX.SQLEdit.eSQLEdit_DataType.Booleano);
                    if (listItensSelecionados[0].Tipo == eTipo_Borr_PU.Borracha)
                        cSQL.Fd("sqspd_tipo", "BR");
                    else if (listItensSelecionados[0].Tipo == eTipo_Borr_PU.PU)
                        cSQL.Fd("sqspd_tipo", "PU");
                    // The link uses objProduto.Pkey as it stands after Salvar on the new product.
                    cSQL.Fd("sqspd_prod_fkey", objProduto.Pkey);
                    cSQL.CreateSQL();
                    objConexao.Executar_Sql(cSQL.SQL);
                        
                    // One row per chosen attribute, linked to the new tag id.
                    foreach (UtilStepItem item in listItensSelecionados)
                    {
                        cSQL = new CALTARIX.SQLEdit();
                        cSQL.AddNew("Alrera_Product_Atributos", CALTARIX.SQLEdit.eType.SQLServer);
                        // The tag ID and both attribute IDs are written as numbers.
                        // Selecionado_scatr_id and Selecionado_scatv_id therefore have to hold
                        // numeric text.
                        cSQL.Fd("sqspa_sqspd_id", sPkey, CALTARIX.SQLEdit.eSQLEdit_DataType.Numero);
                        cSQL.Fd("sqspa_scatr_id", item.Selecionado_scatr_id, CALTARIX.SQLEdit.eSQLEdit_DataType.Numero);
                        cSQL.Fd("sqspa_scatv_id", item.Selecionado_scatv_id, CALTARIX.SQLEdit.eSQLEdit_DataType.Numero);
                        cSQL.CreateSQL();
                        objConexao.Executar_Sql(cSQL.SQL);
                    }

                    // One commit covers the locked code counter, the product, the tag row and all
                    // attribute rows.
                    objConexao.Transacao_Commit(false);
                }

                objConexao.Fechar();
            }
            catch (Exception Ex)
            {
                // On any failure the open transaction is rolled back, and the exception is
                // returned instead of thrown.
                exRetorno = Ex;
                if(objConexao!=null)
                    objConexao.Fechar_e_Rollback();
            }

            return exRetorno;
        }

        /// <summary>
        /// Builds or updates the blank (manta) for an already saved finished product, then rewrites
        /// two bills of materials. The finished product's bill gets the blank in
        /// itemManta.Quantidade, and the blank's bill gets one line per entry of
        /// myFicha_Tecnica_itens. itemManta and the items are the outputs of the
        /// Calcular_Ficha_Tecnica methods.
        /// </summary>
        public static Exception Criar_Produto_Manta(bool bEh_ItemEspecial, clsProduto objProduto_Acabado, UtilFichaTecnicaItem itemManta, List<UtilFichaTecnicaItem> myFicha_Tecnica_itens, out clsProduto objProduto_Manta)
        {
            Exception exRetorno = null;

            objProduto_Manta = null;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // The finished product is moved onto this connection, so its bill-of-materials
                // changes below run inside this method's transaction.
                objProduto_Acabado.Conexao = objConexao;
                objProduto_Manta = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);

                // The Calcular_Ficha_Tecnica methods set itemManta.Descricao to "??". Unless the
                // caller replaces it, the blank is described as "MANTA ??".
                string sDescricao = "MANTA " + itemManta.Descricao;

                string sMantaCodigo;
                if (bEh_ItemEspecial)
                {
                    // Se o SQL está como especial então pegamos o código da do Alrera e geramos a do SQL com base nele (ao invés da gerada pelo Alrera)
                    sMantaCodigo = objConexao.Pegar_Campo($@"SELECT sqspd_tag FROM Alrera_Product WHERE sqspd_prod_fkey = '{_Escapar_Aspas(objProduto_Acabado.Pkey)}'").ToString();
                }
                else
                {
                    sMantaCodigo = itemManta.Codigo;
                }

                StringBuilder sbSQL = new StringBuilder();
                // An existing Product with the chosen code is reused. The lookup runs before any
                // transaction opens.
                sbSQL.Append($@"SELECT prod_pkey FROM Product WHERE prod_bar__code = '{_Escapar_Aspas(sMantaCodigo)}'");
                DataSet dtsProduct = objConexao.Carregar_DataSet(sbSQL.ToString());
                // When a product with this code already exists, it is reused and its data is
                // overwritten. Only a new blank receives the code.
                if (dtsProduct.Tables[0].Rows.Count > 0)
                {
                    // Existe cadastrado no nosso controle
                    objProduto_Manta.Pkey = dtsProduct.Tables[0].Rows[0]["prod_pkey"].ToString();
                    objProduto_Manta.Carregar();

                    objProduto_Manta.Descricao = sDescricao;
                    objProduto_Manta.Descricao_Tecnica_PT = sDescricao;
                    objProduto_Manta.Apelido = sDescricao;
                    // Unit, family, maker, SPED type, NCM and every tax field come from the
                    // finished product as loaded in memory, so the blank always carries the
                    // finished product's tax setup.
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
                    
                    // Dimensions come from the calculated blank, already in millimetres, and the
                    // dimension unit is set to MM to match.
                    objProduto_Manta.Dimensoes_Comprimento = itemManta.Comprimento_MM;
                    objProduto_Manta.Dimensoes_Largura = itemManta.Largura_MM;
                    objProduto_Manta.Dimensoes_Unidade_Medida = new clsUnidade_Medida() { ID = "MM" };

                    // The transaction opens only after all reads are done. The blank save, both
                    // bills of materials and all their lines then commit or roll back together.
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
                    objProduto_Manta.Dimensoes_Unidade_Medida = new clsUnidade_Medida() { ID = "MM" };

                    // The code is set only for a new blank, so a reused blank keeps the code it
                    // was found by.
                    objProduto_Manta.Codigo = sMantaCodigo;
                    
                    objConexao.Transacao_Begin();
                    objProduto_Manta.Salvar();
                }

                // The finished product's bill of materials is cleared or created. It then holds
                // only the blank, in the blank's quantity.
                clsProduto_Ficha_Tecnica objFT_Produto_Acabado;
                if (objProduto_Acabado.Ficha_Tecnica != null)
                {
                    objFT_Produto_Acabado = objProduto_Acabado.Ficha_Tecnica;
                    objFT_Produto_Acabado.Conexao = objConexao;
                    // Excluir_Itens empties the existing bill before the single blank line is
                    // inserted. Lines from an earlier generation do not survive.
                    objFT_Produto_Acabado.Excluir_Itens();
                }
                else
                {
                    // A new bill is inserted first and then attached to the product with
                    // Associar_Ficha_Tecnica, so the bill exists before the product refers to it.
                    objFT_Produto_Acabado = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
                    objFT_Produto_Acabado.Fantasma = false;
                    objFT_Produto_Acabado.Inserir();
                    objProduto_Acabado.Associar_Ficha_Tecnica(objFT_Produto_Acabado);
                }
                clsProduto_Ficha_Tecnica_Item objFT_Item_Manta = new clsProduto_Ficha_Tecnica_Item(Util.Sessao.Sessao_Atual, objConexao);
                objFT_Item_Manta.Produto_Ficha_Tecnica = objFT_Produto_Acabado;
                objFT_Item_Manta.Produto = objProduto_Manta;
                // The quantity is the share of one blank used by one belt. For example, 0.250000
                // means a quarter of a blank per finished belt.
                objFT_Item_Manta.Quantidade = itemManta.Quantidade;
                objFT_Item_Manta.Inserir();


                // The blank's own bill is reset in the same way: emptied when present, created and
                // attached when absent.
                clsProduto_Ficha_Tecnica objFT_Produto_Manta;
                if (objProduto_Manta.Ficha_Tecnica != null)
                {
                    objFT_Produto_Manta = objProduto_Manta.Ficha_Tecnica;
                    objFT_Produto_Manta.Conexao = objConexao;
                    objFT_Produto_Manta.Excluir_Itens();
                }
                else
                {
                    objFT_Produto_Manta = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
                    objFT_Produto_Manta.Fantasma = false;
                    objFT_Produto_Manta.Inserir();
                    objProduto_Manta.Associar_Ficha_Tecnica(objFT_Produto_Manta);
                }

                foreach (UtilFichaTecnicaItem itemFT in myFicha_Tecnica_itens)
                {
                    clsProduto_Ficha_Tecnica_Item objFT_Item_Manta_Item = new clsProduto_Ficha_Tecnica_Item(Util.Sessao.Sessao_Atual, objConexao);
                    objFT_Item_Manta_Item.Produto_Ficha_Tecnica = objFT_Produto_Manta;
                    // The raw material is referenced by its key only and is not loaded. Prod_Pkey
                    // must point to an existing product.
                    objFT_Item_Manta_Item.Produto = new clsProduto() { Pkey = itemFT.Prod_Pkey };
                    objFT_Item_Manta_Item.Quantidade = itemFT.Quantidade;
                    if (itemFT.Eh_Revestimento)
                    {
                        // This mark later routes coating consumption to the finishing step.
                        objFT_Item_Manta_Item.Origem_Observacoes = "*REVESTIMENTO";
                    }
                    objFT_Item_Manta_Item.Inserir();
                }

                // Commits the blank, both bills of materials and all their lines together.
                objConexao.Transacao_Commit(false);
                objConexao.Fechar();
            }
            catch (Exception Ex)
            {
                exRetorno = Ex;
                if (objConexao != null)
                    objConexao.Fechar_e_Rollback();
            }

            return exRetorno;
        }

        /// <summary>
        /// Deletes every manufacturing route linked to the product. The route IDs are read before
        /// the transaction opens, and each ID found drives five deletes. A product with no routes
        /// still begins and commits an empty transaction.
        /// </summary>
        private static void _Excluir_Rotas(CALTARIX.ConexaoSqlClient objConexao, clsProduto produto)
        {
            DataSet dtsRotas = objConexao.Carregar_DataSet($@"SELECT rtprd_rotaf_id FROM Rota_Fabricacao_Produtos WHERE rtprd_prod_fkey = '{_Escapar_Aspas(produto.Pkey)}'");
            // This opens its own transaction while callers already hold one. The nesting behaviour
            // depends on ConexaoSqlClient.
            objConexao.Transacao_Begin();
            foreach (DataRow dr in dtsRotas.Tables[0].Rows)
            {
                // For each route: delete the product link, then the consumption rows, then the
                // items, then the extensions, and finally the route itself, so that child rows are
                // removed before their parents.
                objConexao.Executar_Sql($@"DELETE FROM Rota_Fabricacao_Produtos WHERE rtprd_rotaf_id = {dr["rtprd_rotaf_id"]}");
                objConexao.Executar_Sql($@"DELETE FROM Rota_Fabricacao_Item_Consumo WHERE rotcs_rotfi_id IN (SELECT rotfi_id FROM Rota_Fabricacao_Item WHERE rotfi_rotaf_id = {dr["rtprd_rotaf_id"]})");
                objConexao.Executar_Sql($@"DELETE FROM Rota_Fabricacao_Item WHERE rotfi_rotaf_id = {dr["rtprd_rotaf_id"]}");
                objConexao.Executar_Sql($@"DELETE FROM Rota_Fabricacao_Extensao WHERE rfext_rotaf_id = {dr["rtprd_rotaf_id"]}");
                objConexao.Executar_Sql($@"DELETE FROM Rota_Fabricacao WHERE rotaf_id = {dr["rtprd_rotaf_id"]}");
            }
            objConexao.Transacao_Commit(false);
        }

        public static Exception Conector_Exibir_Gerador(string sSQL_Banco_Dados, string sSQL_Servidor, string sSQL_Usuario, string sSQL_Senha, string sCuse_Pkey, out string sProd_Pkey, out DateTime dPrazo_Sugerido)
        {
            // The logon is registered first because Util.Logon is where the methods in this class
            // take their connection string from.
            if(!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true))
            {
                sProd_Pkey = string.Empty;
                dPrazo_Sugerido = DateTime.MinValue;
                return new Exception("Não foi possível registrar logon no conector.");
            }
            // Logon failure returns an exception. A cancelled wizard returns null with an empty
            // product key.
            clsProduto objGerado = Novo(out dPrazo_Sugerido);
            if(objGerado != null)
                sProd_Pkey = objGerado.Pkey;
            else
                sProd_Pkey = string.Empty;

            return null;
        }

        /// <summary>
        /// Finds the belt-type item, reads its bill-of-materials type and pitch, and hands over to
        /// the calculation for that type. The connection is opened here and passed down, and this
        /// method closes it after the call.
        /// </summary>
        public static Exception Calcular_Ficha_Tecnica_PU(List<UtilStepItem> listItensSelecionados, out UtilFichaTecnicaItem itemManta, out List<UtilFichaTecnicaItem> itens)
        {
            Exception exRetorno = null;

            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                var sTipoCorreia_ScatvID = string.Empty;
                decimal dPasso = 0;

                foreach (UtilStepItem item in listItensSelecionados)
                {
                    // The constant is compared as text, for example "21". The break keeps only the
                    // first belt-type item, and with no such item the pitch stays 0 and the type
                    // stays empty.
                    if (item.Selecionado_scatr_id == cntPU_scatr_id_21_Tipo_Correia.ToString())
                    {
                        sTipoCorreia_ScatvID = item.Selecionado_scatv_tipo_ficha_tecnica;
                        dPasso = item.Selecionado_scatv_passo_tamanho;
                        break;
                    }
                }

                // Only type "A" is calculated. Any other type returns null outputs and no
                // exception.
                if (sTipoCorreia_ScatvID == "A")
                    exRetorno = Calcular_Ficha_Tecnica_PU_Tipo_A(objConexao, listItensSelecionados, dPasso, out itemManta, out itens);
                else
                {
                    itemManta = null;
                    itens = null;
                }
                
                objConexao.Fechar();
            }
            catch (Exception Ex)
            {
                exRetorno = Ex;
                if (objConexao != null)
                    objConexao.Fechar_e_Rollback();
                itemManta = null;
                itens = null;
            }

            return exRetorno;
        }
        /// <summary>
        /// Works on a connection opened by its caller and never closes it. Any failure returns with
        /// both outputs set to null. The loop reads width, length and belt type in list order, so
        /// values set by one item can only be used by items after it.
        /// </summary>
        public static Exception Calcular_Ficha_Tecnica_PU_Tipo_A(CALTARIX.ConexaoSqlClient objConexao, List<UtilStepItem> listItensSelecionados, decimal dPasso, out UtilFichaTecnicaItem itemManta, out List<UtilFichaTecnicaItem> itens)
        {
            Exception exRetorno = null;

            try
            {
                decimal dComprimento_MM = 0;
                decimal dLargura = 0;
                decimal dLarguraMaxima = 0;
                var sTipoCorreia_ScatvID = string.Empty;
                var sMaterial_ScatvID = string.Empty;
                var sComprimentoUnidade = string.Empty;
                var sTipoElementoTracao_ScatvID = string.Empty;
                var sLarguraMaximaTexto = string.Empty;

                decimal dLarguraComprimento_MM = 0;
                decimal dLarguraMaxima_MM = 0;

                decimal dTipoCorreiaTexto = 0;
                decimal dFriso_mm_FatorConversao = 0;

                // Codigo starts as null. The first concatenation treats null as an empty string,
                // so the code is simply the partial tags joined in list order.
                itemManta = new UtilFichaTecnicaItem();

                foreach (UtilStepItem item in listItensSelecionados)
                {
                    if (item.Selecionado_scatr_id == cntPU_scatr_id_25_Largura.ToString())
                    {
                        // The blank code is built in list order from the partial tags. Width
                        // contributes the maximum-width tag, and restrictive-condition and finish
                        // positions are filled with X so that belts differing only there share one
                        // blank code.
                        itemManta.Codigo = itemManta.Codigo + item.Selecionado_Largura_Maxima_TAG;
                    }
                    else if (item.Selecionado_scatr_id == cntPU_scatr_id_31_Condicao_Restritiva.ToString() || item.Selecionado_scatr_id == cntPU_scatr_id_33_Acabamento.ToString())
                    {
                        // The X run has the same length as the partial tag, so the blank code
                        // keeps the same length as the belt code. For example, a partial tag "R2"
                        // becomes "XX".
                        var sTag = new string('X', item.Selecionado_scatv_tag_parcial.Length);
                        itemManta.Codigo = itemManta.Codigo + sTag;
                    }
                    else
                    {
                        itemManta.Codigo = itemManta.Codigo + item.Selecionado_scatv_tag_parcial;
                    }

                    if (item.Selecionado_scatr_id == cntPU_scatr_id_24_Comprimento.ToString())
                    {
                        if (dPasso > 0)
                        {
                            // The length name is divided by 10 and then by the pitch, rounded to a
                            // whole number of pitches, and converted with 25.4. Example: a name of
                            // 450 and a pitch of 0.375 gives 45 / 0.375 = 120 pitches, and 120 x
                            // 0.375 x 25.4 = 1143.000 mm.
                            dComprimento_MM = Convert.ToDecimal(item.Selecionado_scatv_nome);
                            dComprimento_MM = dComprimento_MM / 10;
                            dComprimento_MM = dComprimento_MM / dPasso;
                            dComprimento_MM = Math.Round(dComprimento_MM, 0, System.MidpointRounding.AwayFromZero);
                            dComprimento_MM = Math.Round((dComprimento_MM * dPasso) * 25.4M, 3, System.MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            // This branch is reached only when the pitch is zero.
                            // sComprimentoUnidade is set only by the belt-type item, so it is
                            // still empty if the length item comes earlier in the list.
                            if (sComprimentoUnidade == "\"")
                                dComprimento_MM = Convert.ToDecimal(item.Selecionado_scatv_nome) * 2.54M;
                            else
                                dComprimento_MM = Convert.ToDecimal(item.Selecionado_scatv_nome);
                        }
                    }
                    else if (item.Selecionado_scatr_id == cntPU_scatr_id_25_Largura.ToString())
                    {
                        // The belt's own width is read as the numeric value stored for the
                        // attribute, not parsed from the displayed name.
                        dLargura = Convert.ToDecimal(objConexao.Pegar_Campo($@"SELECT scatv_nome_numeral FROM Alrera_Atributos_Valores WHERE scatv_id = {item.Selecionado_scatv_id}"));
                        dLarguraMaxima = Convert.ToDecimal(item.Selecionado_Largura_Maxima);
                        sLarguraMaximaTexto = item.Selecionado_Largura_Maxima_Texto;
                        dLarguraMaxima_MM = dLargura;
                        // A name containing a double quote is treated as inches. For example, a
                        // maximum width of 4 gives a blank width of 4 x 25.4 = 101.6.
                        if (item.Selecionado_scatv_nome.IndexOf('"') > -1)
                        {
                            dLarguraMaxima_MM = dLargura * 25.4M;
                            dLarguraComprimento_MM = dLarguraMaxima * 25.4M;
                        }
                        else if (item.Selecionado_scatv_nome.IndexOf("fr") > -1)
                        {
                            // dFriso_mm_FatorConversao is filled only when the belt-type item is
                            // read. If width is read first, the factor is still zero and both
                            // widths become zero.
                            dLarguraMaxima_MM = dLargura * dFriso_mm_FatorConversao;
                            dLarguraComprimento_MM = dLarguraMaxima * dFriso_mm_FatorConversao;
                        }
                        else
                        {
                            // With no inch or fr marker, the maximum width is used as given,
                            // already in millimetres.
                            dLarguraComprimento_MM = dLarguraMaxima;
                        }
                        
                    }
                    else if (item.Selecionado_scatr_id == cntPU_scatr_id_21_Tipo_Correia.ToString())
                    {
                        // The belt type provides three values read from its attribute row: the
                        // thickness used for coating, the fr conversion factor and the length
                        // unit. Each is fetched with its own query.
                        sTipoCorreia_ScatvID = item.Selecionado_scatv_id;
                        dTipoCorreiaTexto = Convert.ToDecimal(objConexao.Pegar_Campo($@"SELECT scatv_tipo_espessura FROM Alrera_Atributos_Valores WHERE scatv_id = {item.Selecionado_scatv_id}"));
                        dFriso_mm_FatorConversao = Convert.ToDecimal(objConexao.Pegar_Campo($@"SELECT scatv_friso_mm_fator_conversao FROM Alrera_Atributos_Valores WHERE scatv_id = {item.Selecionado_scatv_id}"));
                        sComprimentoUnidade = objConexao.Pegar_Campo($@"SELECT scatv_unidade_medida_comprimento FROM Alrera_Atributos_Valores WHERE scatv_id = {sTipoCorreia_ScatvID}").ToString();

                    }
                    else if (item.Selecionado_scatr_id == cntPU_scatr_id_22_Material.ToString())
                    {
                        sMaterial_ScatvID = item.Selecionado_scatv_id;
                    }
                    else if (item.Selecionado_scatr_id == cntPU_scatr_id_26_Elemento_Tracao.ToString())
                    {
                        sTipoElementoTracao_ScatvID = item.Selecionado_scatv_id;
                    }
                }

                // The length is kept in both Comprimento and Comprimento_MM, and the width in both
                // Largura and Largura_MM, so readers of either field see millimetres.
                itemManta.Descricao = "??";
                itemManta.Comprimento = dComprimento_MM;
                itemManta.Comprimento_MM = dComprimento_MM;
                // The blank width is rounded up to a whole millimetre. Example: 4 inches of
                // maximum width gives 101.6, stored as 102.
                itemManta.Largura = Convert.ToInt32(Math.Ceiling(dLarguraComprimento_MM));
                itemManta.Largura_MM = Convert.ToInt32(Math.Ceiling(dLarguraComprimento_MM));
                itemManta.Largura_Texto = sLarguraMaximaTexto;
                itemManta.UN = "PC";
                // This is the fraction of a maximum-width blank used by one belt. Example: a width
                // of 25 on a maximum of 100 gives 0.250000. A maximum of zero throws, and the
                // catch block returns null outputs.
                itemManta.Quantidade = Math.Round((dLargura / dLarguraMaxima), 6);

                // The three IDs are joined into the WHERE clause without quotes. The list must
                // therefore contain a belt type, a material and a traction element, or the clause
                // has an empty operand.
                itens = new List<UtilFichaTecnicaItem>();
                StringBuilder sbSQL = new StringBuilder();
                sbSQL.Append("SELECT Alrera_Mapa_MP_PU_Item.* ");
                sbSQL.Append("FROM Alrera_Mapa_MP_PU_Item ");
                sbSQL.Append("INNER JOIN Alrera_Mapa_MP_PU ON smppi_smppu_id = smppu_id ");
                sbSQL.Append("WHERE");
                sbSQL.Append("    smppu_tipo_correia_scatv_id = " + sTipoCorreia_ScatvID);
                sbSQL.Append("    AND smppu_material_scatv_id = " + sMaterial_ScatvID);
                sbSQL.Append("    AND smppu_tipo_elemento_tracao_scatv_id = " + sTipoElementoTracao_ScatvID);
                DataSet dtsRetorno = objConexao.Carregar_DataSet(sbSQL.ToString());
                foreach (DataRow dr in dtsRetorno.Tables[0].Rows)
                {
                    decimal dQtde = Convert.ToDecimal(dr["smppi_quantidade"]);
                    clsProduto objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                    objProduto.Pkey = dr["smppi_prod_fkey"].ToString();
                    // A row is used only when its product loads and its map quantity is positive.
                    // Missing products and zero or negative quantities are skipped, without any
                    // error.
                    if (objProduto.Carregar() && dQtde > 0)
                    {
                        UtilFichaTecnicaItem item = new UtilFichaTecnicaItem();
                        item.Prod_Pkey = objProduto.Pkey;
                        item.Codigo = objProduto.Codigo;
                        item.Descricao = objProduto.Descricao;
                        item.UN = objProduto.Unidade_Medida.ID;
                        // Comprimento_MM and Largura hold millimetres, so dividing each by 1000
                        // gives metres. Example: 1000 mm by 50 mm gives a factor of 1 x 0.05 =
                        // 0.05 applied to smppi_quantidade.
                        item.Quantidade = dQtde * (itemManta.Comprimento / 1000) * (itemManta.Largura / 1000);
                        // Raw-material lines carry no dimensions of their own, and Eh_Revestimento
                        // stays false, so Criar_Produto_Manta does not mark them for the finishing
                        // step.
                        item.Comprimento = 0;
                        item.Largura = 0;
                        item.Eh_Revestimento = false;
                        if (item.Quantidade > 0)
                            itens.Add(item);
                    }
                }
            }
            catch (Exception Ex)
            {
                exRetorno = Ex;
                itemManta = null;
                itens = null;
            }

            return exRetorno;
        }

        /// <summary>
        /// Follows the same path as the PU calculation, with two differences. The pitch comes from
        /// a fixed table keyed on the belt-type scatv_id. A second query then adds coating
        /// materials sized from the coating thickness. The connection is opened and closed here,
        /// and any failure returns both outputs as null.
        /// </summary>
        public static Exception Calcular_Ficha_Tecnica_Borracha(List<UtilStepItem> listItensSelecionados, out UtilFichaTecnicaItem itemManta, out List<UtilFichaTecnicaItem> itens)
        {
            Exception exRetorno = null;

            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                decimal dComprimento_MM = 0;
                decimal dLargura = 0;
                decimal dLarguraMaxima = 0;
                var sTipoCorreia_ScatvID = string.Empty;
                var sTipoBorracha_ScatvID = string.Empty;
                var sTipoRevestimento_ScatvID = string.Empty;
                var sCorRevestimento_ScatvID = string.Empty;
                var sComprimentoUnidade = string.Empty;
                var sTipoElementoTracao_ScatvID = string.Empty;
                var sLarguraMaximaTexto = string.Empty;

                var sLarguraTexto = string.Empty;

                decimal dLarguraComprimento_MM = 0;
                decimal dLarguraMaxima_MM = 0;

                decimal dEspessuraRevestimento = 0;

                decimal dTipoCorreiaTexto = 0;
                decimal dFriso_mm_FatorConversao = 0;

                itemManta = new UtilFichaTecnicaItem();

                foreach (UtilStepItem item in listItensSelecionados)
                {
                    // The blank code is built exactly as in the PU calculation. Width adds the
                    // maximum-width tag, and restrictive-condition and finish positions are filled
                    // with X of the same length.
                    if (item.Selecionado_scatr_id == cntBorracha_scatr_id_03_Largura.ToString())
                    {
                        itemManta.Codigo = itemManta.Codigo + item.Selecionado_Largura_Maxima_TAG;
                    }
                    else if (item.Selecionado_scatr_id == cntBorracha_scatr_id_08_Condicao_Restritiva.ToString() || item.Selecionado_scatr_id == cntBorracha_scatr_id_10_Acabamento.ToString())
                    {
                        var sTag = new string('X', item.Selecionado_scatv_tag_parcial.Length);
                        itemManta.Codigo = itemManta.Codigo + sTag;
                    }
                    else
                    {
                        itemManta.Codigo = itemManta.Codigo + item.Selecionado_scatv_tag_parcial;
                    }

                    if (item.Selecionado_scatr_id == cntBorracha_scatr_id_02_Comprimento.ToString())
                    {
                        decimal dPasso = 0;
                        // The pitch is taken from the belt-type scatv_id read earlier in the same
                        // loop. If the length item comes before the belt type, the id is still
                        // empty and the pitch stays zero.
                        if (sTipoCorreia_ScatvID == "3")
                            dPasso = 0.375M;
                        else if (sTipoCorreia_ScatvID == "4")
                            dPasso = 0.375M;
                        else if (sTipoCorreia_ScatvID == "7")
                            dPasso = 0.875M;
                        else if (sTipoCorreia_ScatvID == "5")
                            dPasso = 0.5M;
                        else if (sTipoCorreia_ScatvID == "6")
                            dPasso = 0.5M;

                        if (dPasso > 0)
                        {
                            // Rounds to a whole number of pitches, as in the PU calculation.
                            // Example: a name of 560 with a pitch of 0.5 gives 56 / 0.5 = 112
                            // pitches, and 112 x 0.5 x 25.4 = 1422.400 mm.
                            dComprimento_MM = Convert.ToDecimal(item.Selecionado_scatv_nome);
                            dComprimento_MM = dComprimento_MM / 10;
                            dComprimento_MM = dComprimento_MM / dPasso;
                            dComprimento_MM = Math.Round(dComprimento_MM, 0, System.MidpointRounding.AwayFromZero);
                            dComprimento_MM = Math.Round((dComprimento_MM * dPasso) * 25.4M, 3, System.MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            // This is reached only when the belt type has no pitch in the table
                            // above. A length unit of a double quote multiplies the name by 2.54,
                            // so "100" becomes 254. Any other unit keeps the name as it is.
                            if (sComprimentoUnidade == "\"")
                                dComprimento_MM = Convert.ToDecimal(item.Selecionado_scatv_nome) * 2.54M;
                            else
                                dComprimento_MM = Convert.ToDecimal(item.Selecionado_scatv_nome);
                        }
                    }
                    else if (item.Selecionado_scatr_id == cntBorracha_scatr_id_03_Largura.ToString())
                    {
                        // Width handling matches the PU calculation. The numeral comes from the
                        // database, and the maximum width is converted by inch or fr marker into
                        // the blank width in mm.
                        dLargura = Convert.ToDecimal(objConexao.Pegar_Campo($@"SELECT scatv_nome_numeral FROM Alrera_Atributos_Valores WHERE scatv_id = {item.Selecionado_scatv_id}"));
                        dLarguraMaxima = Convert.ToDecimal(item.Selecionado_Largura_Maxima);
                        sLarguraMaximaTexto = item.Selecionado_Largura_Maxima_Texto;
                        dLarguraMaxima_MM = dLargura;
                        if (item.Selecionado_scatv_nome.IndexOf('"') > -1)
                        {
                            dLarguraMaxima_MM = dLargura * 25.4M;
                            dLarguraComprimento_MM = dLarguraMaxima * 25.4M;
                        }
                        else if (item.Selecionado_scatv_nome.IndexOf("fr") > -1)
                        {
                            dLarguraMaxima_MM = dLargura * dFriso_mm_FatorConversao;
                            dLarguraComprimento_MM = dLarguraMaxima * dFriso_mm_FatorConversao;
                        }
                        else
                        {
                            dLarguraComprimento_MM = dLarguraMaxima;
                        }
                    }
                    else if (item.Selecionado_scatr_id == cntBorracha_scatr_id_01_Tipo_Correia.ToString())
                    {
                        sTipoCorreia_ScatvID = item.Selecionado_scatv_id;
                        // Besides the scatv_id, which the pitch table above relies on, the belt
                        // type gives the thickness subtracted in the coating formula and the fr
                        // factor used for width.
                        dTipoCorreiaTexto = Convert.ToDecimal(objConexao.Pegar_Campo($@"SELECT scatv_tipo_espessura FROM Alrera_Atributos_Valores WHERE scatv_id = {item.Selecionado_scatv_id}"));
                        dFriso_mm_FatorConversao = Convert.ToDecimal(objConexao.Pegar_Campo($@"SELECT scatv_friso_mm_fator_conversao FROM Alrera_Atributos_Valores WHERE scatv_id = {item.Selecionado_scatv_id}"));
                        sComprimentoUnidade = objConexao.Pegar_Campo($@"SELECT scatv_unidade_medida_comprimento FROM Alrera_Atributos_Valores WHERE scatv_id = {sTipoCorreia_ScatvID}").ToString();

                    }
                    else if (item.Selecionado_scatr_id == cntBorracha_scatr_id_04_Tipo_Borracha.ToString())
                    {
                        sTipoBorracha_ScatvID = item.Selecionado_scatv_id;
                    }
                    else if (item.Selecionado_scatr_id == cntBorracha_scatr_id_05_Tipo_Elem_Tracao.ToString())
                    {
                        sTipoElementoTracao_ScatvID = item.Selecionado_scatv_id;
                    }
                    else if (item.Selecionado_scatr_id == cntBorracha_scatr_id_06_Tipo_Revestimento.ToString())
                    {
                        sTipoRevestimento_ScatvID = item.Selecionado_scatv_id;
                    }
                    else if (item.Selecionado_scatr_id == cntBorracha_scatr_id_07_Cor_Revestimento.ToString())
                    {
                        sCorRevestimento_ScatvID = item.Selecionado_scatv_id;
                    }
                    else if (item.Selecionado_scatr_id == cntBorracha_scatr_id_09_Espessura_Revestimento.ToString())
                    {
                        // Text such as "TOTAL 3,5 MM" is reduced to "3.5" and parsed with a "."
                        // decimal point. Text that still fails to parse leaves the coating
                        // thickness at 0.
                        sLarguraTexto = objConexao.Pegar_Campo($@"SELECT scatv_nome FROM Alrera_Atributos_Valores WHERE scatv_id = {item.Selecionado_scatv_id}").ToString();
                        sLarguraTexto = sLarguraTexto.ToUpper();
                        sLarguraTexto = sLarguraTexto.Replace("TOTAL", string.Empty).Trim();
                        sLarguraTexto = sLarguraTexto.Replace(',', '.');
                        sLarguraTexto = sLarguraTexto.Replace("MM", string.Empty).Trim();
                        // Only a decimal point is allowed, with English number rules. A sign or a
                        // thousands separator fails the parse, and the thickness then stays 0.
                        if (!decimal.TryParse(sLarguraTexto, System.Globalization.NumberStyles.AllowDecimalPoint, new System.Globalization.CultureInfo("en"), out dEspessuraRevestimento))
                            dEspessuraRevestimento = 0;
                    }
                }

                itemManta.Descricao = "??";
                itemManta.Comprimento = dComprimento_MM;
                itemManta.Comprimento_MM = dComprimento_MM;
                itemManta.Largura = Convert.ToInt32(Math.Ceiling(dLarguraComprimento_MM));
                itemManta.Largura_MM = Convert.ToInt32(Math.Ceiling(dLarguraComprimento_MM));
                itemManta.Largura_Texto = sLarguraMaximaTexto;
                itemManta.UN = "PC";
                // This is the share of the maximum width used by one belt, rounded to six places.
                // A zero maximum throws, and the catch returns null outputs.
                itemManta.Quantidade = Math.Round((dLargura / dLarguraMaxima), 6);

                itens = new List<UtilFichaTecnicaItem>();
                StringBuilder sbSQL = new StringBuilder();
                sbSQL.Append("SELECT Alrera_Mapa_MP_Borracha_Item.* ");
                sbSQL.Append("FROM Alrera_Mapa_MP_Borracha_Item ");
                sbSQL.Append("INNER JOIN Alrera_Mapa_MP_Borracha ON smpbi_smpbr_id = smpbr_id ");
                sbSQL.Append("WHERE");
                sbSQL.Append("    smpbr_tipo_correia_scatv_id = " + sTipoCorreia_ScatvID);
                sbSQL.Append("    AND smpbr_tipo_borracha_scatv_id = " + sTipoBorracha_ScatvID);
                sbSQL.Append("    AND smpbr_tipo_elemento_tracao_scatv_id = " + sTipoElementoTracao_ScatvID);
                DataSet dtsRetorno = objConexao.Carregar_DataSet(sbSQL.ToString());
                foreach (DataRow dr in dtsRetorno.Tables[0].Rows)
                {
                    decimal dQtde = Convert.ToDecimal(dr["smpbi_quantidade"]);
                    clsProduto objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                    objProduto.Pkey = dr["smpbi_prod_fkey"].ToString();
                    if (objProduto.Carregar() && dQtde > 0)
                    {
                        UtilFichaTecnicaItem item = new UtilFichaTecnicaItem();
                        item.Prod_Pkey = objProduto.Pkey;
                        item.Codigo = objProduto.Codigo;
                        item.Descricao = objProduto.Descricao;
                        item.UN = objProduto.Unidade_Medida.ID;
                        item.Quantidade = dQtde * (itemManta.Comprimento / 1000) * (itemManta.Largura / 1000);
                        item.Comprimento = 0;
                        item.Largura = 0;
                        item.Eh_Revestimento = false;
                        if (item.Quantidade > 0)
                            itens.Add(item);
                    }
                }

                // The coating query needs both the coating-type ID and the coating-colour ID in
                // the list, since both are joined into the WHERE clause without quotes.
                sbSQL = new StringBuilder();
                sbSQL.Append("SELECT ");
                sbSQL.Append("    Alrera_Mapa_MP_Borracha_Revestimento_Item.*,");
                sbSQL.Append("    Alrera_Atributos_Valores.scatv_tipo_espessura,");
                sbSQL.Append("    scatv_nome_numeral ");
                sbSQL.Append("FROM Alrera_Mapa_MP_Borracha_Revestimento_Item ");
                sbSQL.Append("INNER JOIN Alrera_Mapa_MP_Borracha_Revestimento ON smbri_smbrv_id = smbrv_id ");
                sbSQL.Append("INNER JOIN Alrera_Atributos_Valores ON smbrv_tipo_revestimento_scatv_id = scatv_id ");
                sbSQL.Append("WHERE");
                sbSQL.Append("    smbrv_tipo_revestimento_scatv_id = " + sTipoRevestimento_ScatvID);
                sbSQL.Append("    AND smbrv_cor_revestimento_scatv_id = " + sCorRevestimento_ScatvID);
                dtsRetorno = objConexao.Carregar_DataSet(sbSQL.ToString());
                foreach (DataRow dr in dtsRetorno.Tables[0].Rows)
                {
                    // The proportion from the map row scales the calculated coating amount for
                    // each material.
                    decimal dProporcao = Convert.ToDecimal(dr["smbri_proporcao"]);
                    clsProduto objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                    objProduto.Pkey = dr["smbri_prod_fkey"].ToString();
                    // Rows are skipped when the belt-type thickness is zero. A result of zero or
                    // less, for example when the coating is thinner than the belt thickness, is
                    // dropped further down.
                    if (objProduto.Carregar() && dTipoCorreiaTexto > 0)
                    {
                        // The coating thickness minus the belt-type thickness, multiplied by
                        // length and width in mm and divided by 1,000,000, gives the amount per
                        // blank with a 1.2 factor on top. Example: (3 - 1) x 1000 x 100 / 1e6 x
                        // 1.2 = 0.24, which is then multiplied by the proportion.
                        decimal dEspessuraCorreia = dEspessuraRevestimento - dTipoCorreiaTexto;
                        decimal dQtdeCalculado = (dEspessuraCorreia * itemManta.Comprimento *
                                                  itemManta.Largura) / 1000000M * 1.2M;
                        UtilFichaTecnicaItem item = new UtilFichaTecnicaItem();
                        item.Prod_Pkey = objProduto.Pkey;
                        item.Codigo = objProduto.Codigo;
                        item.Descricao = objProduto.Descricao;
                        item.UN = objProduto.Unidade_Medida.ID;
                        item.Quantidade = dQtdeCalculado * dProporcao;
                        item.Comprimento = 0;
                        item.Largura = 0;
                        // Eh_Revestimento makes Criar_Produto_Manta mark the bill line with
                        // *REVESTIMENTO. Criar_Rota_Borracha uses that mark to place the line's
                        // consumption on the finishing step.
                        item.Eh_Revestimento = true;
                        if (item.Quantidade > 0)
                            itens.Add(item);
                    }
                }


                objConexao.Fechar();
            }
            catch (Exception Ex)
            {
                exRetorno = Ex;
                if (objConexao != null)
                    objConexao.Fechar_e_Rollback();
                itemManta = null;
                itens = null;
            }

            return exRetorno;
        }

        /// <summary>
        /// Rebuilds two routes. The blank gets a route copied from the Borracha route map that
        /// matches belt type, coating type and length, when such a route exists. The finished belt
        /// always gets a copy of the standard finishing route. Both products must already have
        /// bills of materials, normally written by Criar_Produto_Manta, because their items become
        /// the consumption rows.
        /// </summary>
        public static Exception Criar_Rota_Borracha(List<UtilStepItem> listItensSelecionados, clsProduto objProduto_Acabado, clsProduto objProduto_Manta)
        {
            Exception exRetorno = null;

            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                decimal dComprimento = 0;
                var sTipoCorreia_ScatvID = string.Empty;
                var sTipoRevest_ScatvID = string.Empty;

                foreach (UtilStepItem item in listItensSelecionados)
                {
                    if (item.Selecionado_scatr_id == cntBorracha_scatr_id_02_Comprimento.ToString())
                    {
                        // The map lookup uses the raw length name, not the pitch-rounded
                        // millimetres. For example, a name of 560 is matched as 560.00.
                        dComprimento = Convert.ToDecimal(item.Selecionado_scatv_nome);
                    }
                    else if (item.Selecionado_scatr_id == cntBorracha_scatr_id_01_Tipo_Correia.ToString())
                    {
                        sTipoCorreia_ScatvID = item.Selecionado_scatv_id;
                    }
                    else if (item.Selecionado_scatr_id == cntBorracha_scatr_id_06_Tipo_Revestimento.ToString())
                    {
                        sTipoRevest_ScatvID = item.Selecionado_scatv_id;
                    }
                }

                StringBuilder sbSQL = new StringBuilder();
                sbSQL.Append("SELECT");
                sbSQL.Append("    * ");
                sbSQL.Append("FROM Alrera_Mapa_Rota_Borracha ");
                sbSQL.Append("INNER JOIN Rota_Fabricacao_Item ON srtbrr_rotaf_id = rotfi_rotaf_id ");
                sbSQL.Append("WHERE");
                sbSQL.Append("    srtbrr_tipo_correia_scatv_id = '" + _Escapar_Aspas(sTipoCorreia_ScatvID) + "'");
                sbSQL.Append("    AND srtbrr_tipo_revest_scatv_id = '" + _Escapar_Aspas(sTipoRevest_ScatvID) + "'");
                // Formatar_Numero_SQL(2) writes the length with two decimals. Each matching map
                // row is one route item, joined through srtbrr_rotaf_id and ordered by
                // rotfi_sequencia.
                sbSQL.Append("    AND srtbrr_comprimento_inicio = " + dComprimento.Formatar_Numero_SQL(2));
                sbSQL.Append("    AND srtbrr_comprimento_fim = " + dComprimento.Formatar_Numero_SQL(2));
                sbSQL.Append("    ORDER BY rotfi_sequencia");
                DataSet dtsRota = objConexao.Carregar_DataSet(sbSQL.ToString());
                // An exact match, where start and end both equal the length, is tried first. If
                // none is found, a range with start inclusive and end exclusive is used.
                if (dtsRota.Tables[0].Rows.Count == 0)
                {
                    sbSQL = new StringBuilder();
                    sbSQL.Append("SELECT");
                    sbSQL.Append("    * ");
                    sbSQL.Append("FROM Alrera_Mapa_Rota_Borracha ");
                    sbSQL.Append("INNER JOIN Rota_Fabricacao_Item ON srtbrr_rotaf_id = rotfi_rotaf_id ");
                    sbSQL.Append("WHERE");
                    sbSQL.Append("    srtbrr_tipo_correia_scatv_id = '" + _Escapar_Aspas(sTipoCorreia_ScatvID) + "'");
                    sbSQL.Append("    AND srtbrr_tipo_revest_scatv_id = '" + _Escapar_Aspas(sTipoRevest_ScatvID) + "'");
	                sbSQL.Append("    AND srtbrr_comprimento_inicio <> srtbrr_comprimento_fim");
					sbSQL.Append("    AND srtbrr_comprimento_inicio <= " + dComprimento.Formatar_Numero_SQL(2));
                    sbSQL.Append("    AND srtbrr_comprimento_fim > " + dComprimento.Formatar_Numero_SQL(2));
                    sbSQL.Append("    ORDER BY rotfi_sequencia");
                    dtsRota = objConexao.Carregar_DataSet(sbSQL.ToString());
                }

                // With no matching map route, the blank keeps its existing routes and the code
                // goes straight to the finished belt's route.
                if (dtsRota.Tables[0].Rows.Count > 0)
                {
                    objConexao.Transacao_Begin();
                    _Excluir_Rotas(objConexao, objProduto_Manta);

                    // The new route is named after the blank and attached to it. The items copied
                    // below all point to it.
                    clsRota_Fabricacao objRota = new clsRota_Fabricacao(Util.Sessao.Sessao_Atual, objConexao);
                    objRota.Nome = objProduto_Manta.Descricao;
                    objRota.Salvar();

                    objRota.Associar_Produto(objProduto_Manta);
                    clsRota_Fabricacao_Item objItem_Moldagem = null;
                    clsRota_Fabricacao_Item objItem_Acabamento = null;
                    objProduto_Manta.Conexao = objConexao;
                    // The blank is reloaded on this connection so that its bill-of-materials
                    // items, with their IDs, are available for the consumption rows.
                    objProduto_Manta.Carregar();
                    foreach (DataRow dr in dtsRota.Tables[0].Rows)
                    {
                        clsRota_Fabricacao_Item objItem = new clsRota_Fabricacao_Item(Util.Sessao.Sessao_Atual, objConexao);
                        objItem.Rota_Fabricacao = objRota;
                        // Sequence, times, equipment, operation and instructions are copied from
                        // the map route's item. The new route therefore repeats the map route's
                        // steps in the same order.
                        objItem.Sequencia = Convert.ToInt32(dr["rotfi_sequencia"]);
                        objItem.Tempo_Producao = Convert.ToDecimal(dr["rotfi_tempo_producao"]);
                        objItem.Tempo_Setup = Convert.ToDecimal(dr["rotfi_tempo_setup"]);
                        objItem.Equipamento = new clsEquipamento() { ID = dr["rotfi_ouqu_fkey"].ToString() };
                        objItem.Operacao_Fabril = new clsOperacao_Fabril() { ID = Convert.ToInt32(dr["rotfi_oper_id"]) };
                        objItem.Orientacoes_Fabricacao = dr["rotfi_orientacao_fabricacao"].ToString();
                        objItem.Salvar();

                        if (objItem_Moldagem == null)
                            objItem_Moldagem = objItem;

                        // The first step loaded becomes the moulding step for consumption. The
                        // first step whose sequence ends in 5 becomes the finishing step, which
                        // receives the items marked *REVESTIMENTO.
                        if (objItem_Acabamento == null && dr["rotfi_sequencia"].ToString().EndsWith("5"))
                        {
                            objItem_Acabamento = objItem;
                        }
                    }

                    // Every line of the blank's bill gets one consumption row, with the bill
                    // quantity copied unchanged.
                    foreach (clsProduto_Ficha_Tecnica_Item objFT_Manta_Item in objProduto_Manta.Ficha_Tecnica.Itens)
                    {
                        CALTARIX.SQLEdit cSQL = new CALTARIX.SQLEdit();
                        cSQL.AddNew("Rota_Fabricacao_Item_Consumo", CALTARIX.SQLEdit.eType.SQLServer);
                        // Coating items go to the finishing step only when one was found.
                        // Otherwise every item goes to the moulding step.
                        if(objFT_Manta_Item.Origem_Observacoes == "*REVESTIMENTO" && objItem_Acabamento!=null)
                            cSQL.Fd("rotcs_rotfi_id", objItem_Acabamento.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.Numero);
                        else
                            cSQL.Fd("rotcs_rotfi_id", objItem_Moldagem.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.Numero);
                        // rotcs_prmi_fkey points to the bill-of-materials line, which ties each
                        // consumption row to a single line of the bill.
                        cSQL.Fd("rotcs_prmi_fkey", objFT_Manta_Item.ID);
                        cSQL.Fd("rotcs_quantidade", objFT_Manta_Item.Quantidade, CALTARIX.SQLEdit.eSQLEdit_DataType.Numero);
                        cSQL.CreateSQL();
                        objConexao.Executar_Sql(cSQL.SQL);

                    }

                    objConexao.Transacao_Commit(false);
                }


                // The finished belt's route is always rebuilt, even when no blank route matched.
                // It copies the standard finishing route, and all consumption goes on that route's
                // first item.
                objConexao.Transacao_Begin();
                _Excluir_Rotas(objConexao, objProduto_Acabado);
                
                clsRota_Fabricacao objRotaMolde = new clsRota_Fabricacao(Util.Sessao.Sessao_Atual, objConexao);
                // The standard finishing route is loaded by its fixed ID. Duplicar returns a new
                // route, which is then loaded, renamed after the finished product and saved.
                objRotaMolde.ID = cntRota_Padrao_Acabamento;
                objRotaMolde.Carregar();

                clsRota_Fabricacao objRotaCorta = objRotaMolde.Duplicar(false);
                objRotaCorta.Carregar();
                objRotaCorta.Nome = objProduto_Acabado.Descricao;
                objRotaCorta.Salvar();

                objRotaCorta.Associar_Produto(objProduto_Acabado);
                objProduto_Acabado.Conexao = objConexao;
                // The finished product is reloaded on this connection to read the bill that
                // Criar_Produto_Manta wrote. That bill normally holds just the blank line.
                objProduto_Acabado.Carregar();

                foreach (clsProduto_Ficha_Tecnica_Item objFT_Manta_Item in objProduto_Acabado.Ficha_Tecnica.Itens)
                {
                    CALTARIX.SQLEdit cSQL = new CALTARIX.SQLEdit();
                    cSQL.AddNew("Rota_Fabricacao_Item_Consumo", CALTARIX.SQLEdit.eType.SQLServer);
                    // All consumption goes on the first item of the duplicated route, in the order
                    // its Itens collection is loaded.
                    cSQL.Fd("rotcs_rotfi_id", objRotaCorta.Itens[0].ID, CALTARIX.SQLEdit.eSQLEdit_DataType.Numero);
                    cSQL.Fd("rotcs_prmi_fkey", objFT_Manta_Item.ID);
                    cSQL.Fd("rotcs_quantidade", objFT_Manta_Item.Quantidade, CALTARIX.SQLEdit.eSQLEdit_DataType.Numero);
                    cSQL.CreateSQL();
                    objConexao.Executar_Sql(cSQL.SQL);

                }

                // This second transaction is separate from the blank's, so a failure here leaves
                // the blank's committed route in place. Only the finished belt's changes are
                // rolled back.
                objConexao.Transacao_Commit(false);

                objConexao.Fechar();
            }
            catch (Exception Ex)
            {
                exRetorno = Ex;
                if (objConexao != null)
                    objConexao.Fechar_e_Rollback();
            }

            return exRetorno;
        }
    }
}
