/*
 * Lists belt roll map rows with their three attribute values and any linked product, and turns
 * each roll into a product record. The constructor wires the ribbon buttons. Carregar fills the
 * grid. Gerar_Rolos reads every map row and passes each one to Criar_Produto_Acabado, then calls
 * Carregar again on the same open connection so the grid shows the products it just created.
 * Criar_Produto_Acabado finds an existing product through the Alrera_Product link, matched by the
 * roll tag, and updates it. Otherwise it creates a product with the next PI- code, plus its link
 * row and three attribute rows. A failing row is reported and the loop moves on to the next row.
 */
using CALTARIX.Extensions;
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace BriveVan._Especifico.Alrera.Codigo_Inteligente
{
    public partial class uscConfigurador_Estrutura_PU_Tipo_B_Rolo : XtraUserControl
    {
        #region Construtor
        public uscConfigurador_Estrutura_PU_Tipo_B_Rolo()
        {
            // The designer must build the grid and ribbon first, because the steps below configure
            // the view and attach handlers to the buttons it creates.
            InitializeComponent();

            Inicializar_Componentes();

            // Evento Gerar Rolos.
            barButtonItem_Gerar.ItemClick += (s, e) => Gerar_Rolos();

            // Evento para Editar Planos de Corte.
            barButtonItem_Plano_Corte.ItemClick += (s, e) =>
            {
                // A negative handle means no data row is focused, for example when the grid is
                // empty, so there is no roll to open.
                if (gridView_Consulta.FocusedRowHandle < 0)
                    return;

                // The product key comes from a LEFT JOIN in Carregar, so a roll with no product
                // gives DBNull, whose ToString is an empty string; the whitespace check below
                // catches that case.
                string smprlo_prod_fkey = gridView_Consulta.GetFocusedRowCellValue("sqspd_prod_fkey").ToString();
                if (smprlo_prod_fkey.IsNullOrWhiteSpace() == true)
                {
                    Util.Mensagem.Exibir_Aviso("Esse item não possui um cadastro de rolo definido.");
                }
                else
                {
                    // The cutting plan form is modal and gets the product key of the focused roll,
                    // not its tag.
                    frmPU_Plano_Corte frmPU_Plano_Corte = new frmPU_Plano_Corte();
                    frmPU_Plano_Corte.Carregar(smprlo_prod_fkey);
                    frmPU_Plano_Corte.ShowDialog();
                }
            };
        }
        #endregion

        #region Inicializar Componentes
        /// <summary>
        /// Sets up the query grid's look and behaviour in one place through the shared ExtGridView
        /// helper, so the designer settings need not repeat it.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The grid is read-only, with header word-wrap, auto-filter row, footer, search panel,
            // zebra rows and checkbox multi-select; row indicator, vertical lines and group panel
            // are off.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos GridView_Config = new Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            // Applies the attribute set to gridView_Consulta; it has to run after
            // InitializeComponent, when the view already exists.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Consulta, GridView_Config);
        }
        #endregion

        #region Carregar
        /// <summary>
        /// Reloads the grid from the database. With no connection passed in, it opens one from the
        /// logon string and closes it at the end. A connection passed in by the caller is left
        /// open, and the caller must close it, as Gerar_Rolos does.
        /// </summary>
        public void Carregar(CALTARIX.ConexaoSqlClient objConexao = null)
        {
            // Records whether this method owns the connection, so only a connection opened here is
            // closed below.
            bool objConexao_Local = false;

            if (objConexao == null)
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao_Local = true;
            }

            StringBuilder objSql = new StringBuilder();
            objSql.Append("SELECT");
            objSql.Append("    smprlo_tag,");
            objSql.Append("    sqspd_prod_fkey,");
            // Each attribute column is shown as its partial tag, then " - ", then its name, built
            // from one alias of Alrera_Atributos_Valores per attribute kind.
            objSql.Append("    TAG_Tipo_Correia.scatv_tag_parcial + ' - ' + TAG_Tipo_Correia.scatv_nome AS Tipo_Correia,");
            objSql.Append("    TAG_Tipo_Material.scatv_tag_parcial + ' - ' + TAG_Tipo_Material.scatv_nome AS Tipo_Material,");
            objSql.Append("    TAG_Elem_Tracao.scatv_tag_parcial + ' - ' + TAG_Elem_Tracao.scatv_nome AS Tipo_Elem_Tracao,");
            objSql.Append("    smprlo_largura_mm,");
            objSql.Append("    smprlo_comprimento_mt,");
            objSql.Append("    RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code,");
            objSql.Append("    prod_desc,");
            objSql.Append("    prod_unit ");
            objSql.Append("FROM Alrera_Mapa_MP_PU_Rolo ");
            // These are INNER JOINs, so a map row that lacks any one of its three attribute values
            // is left out of the grid entirely.
            objSql.Append("INNER JOIN Alrera_Atributos_Valores AS TAG_Tipo_Correia ON smprlo_tipo_correia_scatv_id = TAG_Tipo_Correia.scatv_id ");
            objSql.Append("INNER JOIN Alrera_Atributos_Valores AS TAG_Tipo_Material ON smprlo_material_scatv_id = TAG_Tipo_Material.scatv_id ");
            objSql.Append("INNER JOIN Alrera_Atributos_Valores AS TAG_Elem_Tracao ON smprlo_elemento_tracao_scatv_id = TAG_Elem_Tracao.scatv_id ");
            // These are LEFT JOINs, so rolls that have no product yet still appear, with empty
            // code, description, unit and product key.
            objSql.Append("LEFT JOIN Alrera_Product ON smprlo_tag = sqspd_tag ");
            objSql.Append("LEFT JOIN Product ON sqspd_prod_fkey = prod_pkey ");
            objSql.Append("ORDER BY");
            objSql.Append("    TAG_Tipo_Correia.scatv_tag_parcial,");
            objSql.Append("    TAG_Tipo_Material.scatv_tag_parcial,");
            objSql.Append("    TAG_Elem_Tracao.scatv_tag_parcial,");
            objSql.Append("    prod_desc");

            DataSet objDataSet = objConexao.Carregar_DataSet(objSql.ToString());
            // Only the first result table is bound; the column FieldNames in the designer must
            // match the aliases selected above.
            gridControl_Consulta.DataSource = objDataSet.Tables[0];

            // A connection supplied by the caller stays open here, so Gerar_Rolos can keep using
            // it after the reload.
            if (objConexao_Local) objConexao.Fechar();
        }
        #endregion

        #region Gerar Rolos
        /// <summary>
        /// Runs after a yes/no confirmation and keeps the busy indicator on for the whole run. It
        /// opens one connection, which every row and the final reload share.
        /// </summary>
        private void Gerar_Rolos()
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma geração dos rolos?") == DialogResult.No)
                return;

            // Each path below, success and catch alike, calls Descansar to end this busy state.
            Util.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                StringBuilder objSql = new StringBuilder();
                objSql.Append("SELECT");
                objSql.Append("    smprlo_tag,");
                objSql.Append("    smprlo_tipo_correia_scatv_id,");
                objSql.Append("    smprlo_material_scatv_id,");
                objSql.Append("    smprlo_elemento_tracao_scatv_id,");
                objSql.Append("    TAG_Tipo_Correia.scatv_scatr_id AS Tipo_Correia_Scatr,");
                objSql.Append("    TAG_Tipo_Correia.scatv_tag_parcial AS Tipo_Correia_TAG,");
                objSql.Append("    TAG_Tipo_Correia.scatv_nome AS Tipo_Correia_DESC,");
                objSql.Append("    TAG_Tipo_Material.scatv_scatr_id AS Tipo_Material_Scatr,");
                objSql.Append("    TAG_Tipo_Material.scatv_tag_parcial AS Tipo_Material_TAG,");
                objSql.Append("    TAG_Tipo_Material.scatv_nome AS Tipo_Material_DESC,");
                objSql.Append("    TAG_Elem_Tracao.scatv_scatr_id AS Tipo_Elem_Tracao_Scatr,");
                objSql.Append("    TAG_Elem_Tracao.scatv_tag_parcial AS Tipo_Elem_Tracao_TAG,");
                objSql.Append("    TAG_Elem_Tracao.scatv_nome AS Tipo_Elem_Tracao_DESC,");
                objSql.Append("    smprlo_largura_mm,");
                objSql.Append("    smprlo_comprimento_mt ");
                objSql.Append("FROM Alrera_Mapa_MP_PU_Rolo ");
                // Same three INNER JOINs as Carregar, so rows lacking an attribute value produce
                // no product. This query also returns the attribute ids (scatr) and descriptions
                // that Criar_Produto_Acabado needs to name the product and write its attributes.
                objSql.Append("INNER JOIN Alrera_Atributos_Valores AS TAG_Tipo_Correia ON smprlo_tipo_correia_scatv_id = TAG_Tipo_Correia.scatv_id ");
                objSql.Append("INNER JOIN Alrera_Atributos_Valores AS TAG_Tipo_Material ON smprlo_material_scatv_id = TAG_Tipo_Material.scatv_id ");
                objSql.Append("INNER JOIN Alrera_Atributos_Valores AS TAG_Elem_Tracao ON smprlo_elemento_tracao_scatv_id = TAG_Elem_Tracao.scatv_id ");
                objSql.Append("ORDER BY");
                objSql.Append("    TAG_Tipo_Correia.scatv_tag_parcial,");
                objSql.Append("    TAG_Tipo_Material.scatv_tag_parcial,");
                objSql.Append("    TAG_Elem_Tracao.scatv_tag_parcial");

                DataSet objDataSet = objConexao.Carregar_DataSet(objSql.ToString());

                foreach (DataRow dr in objDataSet.Tables[0].Rows)
                {
                    // Criar_Produto_Acabado returns errors instead of throwing them. One bad row
                    // is reported and the remaining rows still run, so the catch below only sees
                    // failures from the initial query, the reload or closing the connection.
                    Exception resultado = Criar_Produto_Acabado(objConexao, dr, out BriveVan.Objetos.clsProduto objProduto_Acabado);
                    if (resultado != null)
                        Util.Erros.Processar_Erro(resultado);
                }

                // Reuses the open connection; Carregar leaves it open because it did not create
                // it, which is why Fechar follows.
                Carregar(objConexao);

                objConexao.Fechar();

                Util.Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();

                // The connection is closed only if it was created and is still open, since the
                // exception may have come from the constructor itself.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                Util.Erros.Processar_Erro(ex);
            }
        }
        #endregion

        #region Criar Produto Acabado
        /// <summary>
        /// Creates or updates the product for one map row. It returns null on success, or the
        /// caught exception on failure, after rolling back any open transaction and setting
        /// objProduto to null. The out parameter is therefore assigned on every path.
        /// </summary>
        private static Exception Criar_Produto_Acabado(CALTARIX.ConexaoSqlClient objConexao, DataRow dr, out BriveVan.Objetos.clsProduto objProduto)
        {
            Exception resultado = null;

            try
            {
                string Tag_Rolo = dr["smprlo_tag"].ToString();
                // Builds the text used as description, technical description and short name. With
                // width 300 and length 12.500, the end reads "300 X 12.5": the G29 format drops
                // the trailing zeros of the decimal, and the separator follows the current
                // culture.
                string Apelido_Rolo =
                    "ROLO " +
                    dr["Tipo_Correia_DESC"] + " " +
                    dr["Tipo_Material_DESC"] + " " +
                    dr["Tipo_Elem_Tracao_DESC"] + " " +
                    dr["smprlo_largura_mm"] + " X " +
                    Convert.ToDecimal(dr["smprlo_comprimento_mt"]).ToString("G29");

                objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);

                StringBuilder objSql = new StringBuilder();
                // The tag goes into the query as a literal, with each single quote doubled so that
                // a quote inside the tag stays part of the string.
                objSql.Append("SELECT sqspd_id, sqspd_prod_fkey FROM Alrera_Product WHERE sqspd_tag = '" + Tag_Rolo.Replace("'", "''") + "'");

                DataSet objDataSet = objConexao.Carregar_DataSet(objSql.ToString());
                // A link row for this tag means the product already exists. Only the first match
                // is used, and its product is reloaded and overwritten with the same fixed fiscal
                // and dimension values that the create branch sets.
                if (objDataSet.Tables[0].Rows.Count > 0)
                {
                    objProduto.Pkey = objDataSet.Tables[0].Rows[0]["sqspd_prod_fkey"].ToString();
                    objProduto.Carregar();

                    objProduto.Descricao = Apelido_Rolo;
                    objProduto.Descricao_Tecnica_PT = Apelido_Rolo;
                    objProduto.Apelido = Apelido_Rolo;
                    objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida(null) { ID = "PC" };
                    objProduto.Familia_Nivel_3 = new BriveVan.Objetos.clsFamilia_Nivel_3(null) { ID = "01010101" };
                    objProduto.Fabricante = new BriveVan.Objetos.clsFabricante(null) { ID = "010001" };
                    objProduto.SPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item(null) { ID = "04" };
                    objProduto.Eh_Servico = false;
                    objProduto.Ativo = true;
                    objProduto.NCM = "39269021";
                    objProduto.CST_Origem = new BriveVan.Objetos.clsCST_ICMS_Origem(null) { ID = "5" };
                    objProduto.CST_ICMS = new BriveVan.Objetos.clsCST_ICMS(null) { ID = "00" };
                    objProduto.ICMS_Aliquota = 18;
                    objProduto.ICMS_Base_Calculo = 100;
                    objProduto.CST_PIS = new BriveVan.Objetos.clsCST_PIS(null) { ID = "01" };
                    objProduto.PIS_Aliquota = Convert.ToDecimal(0.65);
                    objProduto.CST_COFINS = new BriveVan.Objetos.clsCST_COFINS(null) { ID = "01" };
                    objProduto.COFINS_Aliquota = Convert.ToDecimal(3.00);
                    objProduto.CST_IPI = new BriveVan.Objetos.clsCST_IPI(null) { ID = "50" };
                    objProduto.IPI_Aliquota = Convert.ToDecimal(6.50);
                    // The map stores length in metres while the product stores dimensions in
                    // millimetres: 12.5 m × 1000 = 12500 mm, next to the width, which is already
                    // in millimetres.
                    objProduto.Dimensoes_Comprimento = Convert.ToDecimal(dr["smprlo_comprimento_mt"]) * 1000;
                    objProduto.Dimensoes_Largura = Convert.ToDecimal(dr["smprlo_largura_mm"]);
                    objProduto.Dimensoes_Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida(null) { ID = "MM" };

                    objProduto.Salvar();

                    // After saving, the link row's update timestamp is set to the server's
                    // GETDATE(), which keeps the row ID from Alrera_Product.
                    CALTARIX.SQLEdit objSQLEdit = new CALTARIX.SQLEdit();
                    objSQLEdit.Edit("Alrera_Product", "WHERE sqspd_id = " + objDataSet.Tables[0].Rows[0]["sqspd_id"].ToString(), CALTARIX.SQLEdit.eType.SqlServer);
                    objSQLEdit.Fd("sqspd_data_atualizacao", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.AsInvariant);
                    objSQLEdit.CreateSQL();

                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }
                else
                {
                    objProduto.Descricao = Apelido_Rolo;
                    objProduto.Descricao_Tecnica_PT = Apelido_Rolo;
                    objProduto.Apelido = Apelido_Rolo;
                    objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida(null) { ID = "PC" };
                    objProduto.Familia_Nivel_3 = new BriveVan.Objetos.clsFamilia_Nivel_3(null) { ID = "01010101" };
                    objProduto.Fabricante = new BriveVan.Objetos.clsFabricante(null) { ID = "010001" };
                    objProduto.SPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item(null) { ID = "04" };
                    objProduto.Eh_Servico = false;
                    objProduto.Ativo = true;
                    objProduto.NCM = "39269021";
                    objProduto.CST_Origem = new BriveVan.Objetos.clsCST_ICMS_Origem(null) { ID = "5" };
                    objProduto.CST_ICMS = new BriveVan.Objetos.clsCST_ICMS(null) { ID = "00" };
                    objProduto.ICMS_Aliquota = 18;
                    objProduto.ICMS_Base_Calculo = 100;
                    objProduto.CST_PIS = new BriveVan.Objetos.clsCST_PIS(null) { ID = "01" };
                    objProduto.PIS_Aliquota = Convert.ToDecimal(0.65);
                    objProduto.CST_COFINS = new BriveVan.Objetos.clsCST_COFINS(null) { ID = "01" };
                    objProduto.COFINS_Aliquota = Convert.ToDecimal(3.00);
                    objProduto.CST_IPI = new BriveVan.Objetos.clsCST_IPI(null) { ID = "50" };
                    objProduto.IPI_Aliquota = Convert.ToDecimal(6.50);
                    objProduto.Dimensoes_Comprimento = Convert.ToDecimal(dr["smprlo_comprimento_mt"]) * 1000;
                    objProduto.Dimensoes_Largura = Convert.ToDecimal(dr["smprlo_largura_mm"]);
                    objProduto.Dimensoes_Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida(null) { ID = "MM" };

                    // SUBSTRING from position 4 skips the three characters "PI-", and the rest is
                    // cast to INT, so the maximum is numeric rather than textual. For example,
                    // PI-00123 gives 123.
                    string Codigo = "SELECT MAX(CAST(SUBSTRING(RTRIM(LTRIM(prod_bar__code)), 4, 20) AS INT)) FROM Product WHERE prod_bar__code LIKE 'PI-%'";
                    // Continuing the example, 123 + 1 = 124, which is then formatted with
                    // CALTARIX_Preencher_Zeros(5) and prefixed with "PI-" to form the new product
                    // code.
                    int Proximo_Codigo = Convert.ToInt32(objConexao.Pegar_Campo(Codigo)) + 1;
                    string Novo_Codigo = "PI-" + Proximo_Codigo.ToString().CALTARIX_Preencher_Zeros(5);
                    objProduto.Codigo = Novo_Codigo;

                    // The product save, the Alrera_Product link row and the three attribute rows
                    // are one transaction. If any of them fails, the catch rolls back all of them,
                    // so a product never exists without its link and attributes.
                    objConexao.Transacao_Begin();

                    objProduto.Salvar();

                    // The sequence value is fetched once, ahead of the inserts, because the same
                    // sqspd_id keys the link row and all three attribute rows.
                    string Proximo_sqspd_id = objConexao.Pegar_Campo("SELECT NEXT VALUE FOR Sequence_sqspd_id AS Proximo").ToString();

                    CALTARIX.SQLEdit objSQLEdit = new CALTARIX.SQLEdit();
                    objSQLEdit.AddNew("Alrera_Product", CALTARIX.SQLEdit.eType.SqlServer);
                    objSQLEdit.Fd("sqspd_id", Proximo_sqspd_id, CALTARIX.SQLEdit.eSQLEdit_DataType.AsString);
                    objSQLEdit.Fd("sqspd_sessa_id", Util.Sessao.Sessao_Atual.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.AsPK);
                    objSQLEdit.Fd("sqspd_tag", Tag_Rolo, CALTARIX.SQLEdit.eSQLEdit_DataType.AsString);
                    objSQLEdit.Fd("sqspd_especial", false, CALTARIX.SQLEdit.eSQLEdit_DataType.AsBoolean);
                    objSQLEdit.Fd("sqspd_tipo", "PU-ROLO", CALTARIX.SQLEdit.eSQLEdit_DataType.AsString);
                    // The link points to the product's Pkey as it stands after Salvar, so this
                    // insert must follow the save.
                    objSQLEdit.Fd("sqspd_prod_fkey", objProduto.Pkey, CALTARIX.SQLEdit.eSQLEdit_DataType.AsString);
                    objSQLEdit.CreateSQL();

                    objConexao.Executar_Sql(objSQLEdit.SQL);
                    
                    // Salvar Atributos
                    objSQLEdit = new CALTARIX.SQLEdit();
                    // Each attribute row pairs the attribute (scatr) with its chosen value (scatv)
                    // for the belt type, material and traction element in turn. All three reuse
                    // the same SQLEdit pattern with a fresh instance.
                    objSQLEdit.AddNew("Alrera_Product_Atributos", CALTARIX.SQLEdit.eType.SqlServer);
                    objSQLEdit.Fd("sqspa_sqspd_id", Proximo_sqspd_id, CALTARIX.SQLEdit.eSQLEdit_DataType.AsPK);
                    objSQLEdit.Fd("sqspa_scatr_id", dr["Tipo_Correia_Scatr"].ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.AsPK);
                    objSQLEdit.Fd("sqspa_scatv_id", dr["smprlo_tipo_correia_scatv_id"].ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.AsPK);
                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);

                    objSQLEdit = new CALTARIX.SQLEdit();
                    objSQLEdit.AddNew("Alrera_Product_Atributos", CALTARIX.SQLEdit.eType.SqlServer);
                    objSQLEdit.Fd("sqspa_sqspd_id", Proximo_sqspd_id, CALTARIX.SQLEdit.eSQLEdit_DataType.AsPK);
                    objSQLEdit.Fd("sqspa_scatr_id", dr["Tipo_Material_Scatr"].ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.AsPK);
                    objSQLEdit.Fd("sqspa_scatv_id", dr["smprlo_material_scatv_id"].ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.AsPK);
                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);

                    objSQLEdit = new CALTARIX.SQLEdit();
                    objSQLEdit.AddNew("Alrera_Product_Atributos", CALTARIX.SQLEdit.eType.SqlServer);
                    objSQLEdit.Fd("sqspa_sqspd_id", Proximo_sqspd_id, CALTARIX.SQLEdit.eSQLEdit_DataType.AsPK);
                    objSQLEdit.Fd("sqspa_scatr_id", dr["Tipo_Elem_Tracao_Scatr"].ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.AsPK);
                    objSQLEdit.Fd("sqspa_scatv_id", dr["smprlo_elemento_tracao_scatv_id"].ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.AsPK);
                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);

                    objConexao.Transacao_Commit();
                }
            }
            catch (Exception ex)
            {
                resultado = ex;

                // Rollback runs only while a transaction is open, so a failure before
                // Transacao_Begin, or anywhere in the update branch, has nothing to undo.
                if (objConexao != null && objConexao.Em_Transacao)
                    objConexao.Transacao_Rollback();

                // Callers get no half-built product: a failure always returns a null objProduto
                // together with the exception.
                objProduto = null;
            }

            return resultado;
        }
        #endregion
    }
}
