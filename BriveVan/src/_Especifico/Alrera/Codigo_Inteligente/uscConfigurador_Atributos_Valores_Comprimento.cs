/*
 * Lets a user pick a belt type in the left grid and maintain the Alrera_Atributos_Valores rows
 * tied to that belt type and to the attribute in Atributo_Scatr_ID in the right grid.
 * Carregar_Borracha or Carregar_PU fills the left grid. Each focus change there reloads the right
 * grid through Carregar_Valores, which also stores each editable column's SQL data type in its
 * Tag. CellValueChanged reads that Tag to write a one-column UPDATE, so edits depend on
 * Carregar_Valores having run first. Ribbon buttons add one row, delete the focused row, print, or
 * generate a series of rows from the Inicio, Fim and Passo fields, and each operation opens and
 * closes its own connection.
 */
namespace BriveVan._Especifico.Alrera.Codigo_Inteligente
{
    using CALTARIX;
    using BriveVan.Componentes.Extensoes;
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid.Views.Base;
    using static BriveVan.Util;

    //--------------------------------------------------------------------------------------------------
    public partial class uscConfigurador_Atributos_Valores_Comprimento : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Handlers are attached here, after InitializeComponent, because the ribbon items and grid
        /// views they attach to exist only once the designer code has run.
        /// </summary>
        public uscConfigurador_Atributos_Valores_Comprimento()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since it configures the two grid views that method
            // creates.
            Inicializar_Componentes();

            barButtonItem_Adicionar.ItemClick += (s, e) =>
            {
                // A new value has to point at a belt type through scatv_especifico_scatv_id, so
                // with no belt type row focused there is nothing to attach it to and the handler
                // stops before showing the wait indicator.
                if (gridView_Tipo_Correia.FocusedRowHandle < 0)
                    return;

                gridControl_Valores.CALTARIX_Trabalho_Iniciar();
                // Converting through Int64 makes a non-numeric Atributo_Scatr_ID throw here,
                // before any SQL is built, and gives plain digits for concatenation into the tag
                // subquery below.
                string sScatr_id = System.Convert.ToInt64(Atributo_Scatr_ID).ToString();
                string sEspecifico_Scatv_id = System.Convert.ToInt64(gridView_Tipo_Correia.GetFocusedRowCellValue("scatv_id")).ToString();
                ConexaoSqlClient cn = new ConexaoSqlClient(Logon.String_Conexao);
                SQLEdit rsIns = new SQLEdit();
                rsIns.AddNew("Alrera_Atributos_Valores", SQLEdit.eType.Client);

                // The database computes the id as the highest existing scatv_id plus one, or 1 on
                // an empty table. For example, with ids up to 40 the new row gets 41.
                rsIns.Fd("scatv_id", "(SELECT ISNULL(MAX(scatv_id), 0)+1 FROM Alrera_Atributos_Valores)", SQLEdit.eSQLEdit_DataType.Other_Reserved);
                rsIns.Fd("scatv_scatr_id", sScatr_id, SQLEdit.eSQLEdit_DataType.Numeric);
                rsIns.Fd("scatv_especifico_scatv_id", sEspecifico_Scatv_id, SQLEdit.eSQLEdit_DataType.Other_Reserved);
                // The row starts with the literal name "(NOME)". The user renames it in the grid,
                // and that edit is saved by the CellValueChanged handler.
                rsIns.Fd("scatv_nome", "(NOME)", SQLEdit.eSQLEdit_DataType.Char);
                rsIns.Fd("scatv_formacao_codigo", string.Empty, SQLEdit.eSQLEdit_DataType.Char);
                rsIns.Fd("scatv_formacao_descricao", string.Empty, SQLEdit.eSQLEdit_DataType.Char);

                // The partial tag is also computed inside the INSERT. It is the count of values
                // already under this attribute and belt type, plus one, passed to Fc_EVRANO_Zero
                // with the attribute's scatr_tag_tamanho. For example, 4 existing rows give "5".
                // The count is taken before the row is inserted, so deleting a row lets a later
                // insert repeat an earlier tag.
                System.Text.StringBuilder sSql_Tag_Parcial = new System.Text.StringBuilder();
                sSql_Tag_Parcial.Append("(SELECT dbo.Fc_EVRANO_Zero(CAST(COUNT(0) + 1 AS VARCHAR(10)), (SELECT scatr_tag_tamanho FROM Alrera_Atributos WHERE scatr_id = " + sScatr_id + ")) ");
                sSql_Tag_Parcial.Append("FROM Alrera_Atributos_Valores ");
                sSql_Tag_Parcial.Append("WHERE scatv_scatr_id = " + sScatr_id + "");
                // The closing parenthesis ends the scalar subquery opened at the start of the
                // first Append, so the whole text is one parenthesised expression usable as a
                // column value.
                sSql_Tag_Parcial.Append("    AND scatv_especifico_scatv_id = " + sEspecifico_Scatv_id + ")");

                rsIns.Fd("scatv_tag_parcial", sSql_Tag_Parcial.ToString(), SQLEdit.eSQLEdit_DataType.Other_Reserved);
                rsIns.Fd("scatv_prioridade", "0", SQLEdit.eSQLEdit_DataType.Numeric);
                rsIns.CreateSQL();

                cn.Executar_Sql(rsIns.SQL);

                // The connection is closed before the reload because Carregar_Valores opens its
                // own connection.
                cn.Fechar();

                // The reload reads the belt type that is still focused, so the new row appears and
                // the column Tags are set again.
                Carregar_Valores(gridView_Tipo_Correia.GetFocusedRowCellValue("scatv_id").ToString());
                gridControl_Valores.CALTARIX_Trabalho_Descansar();
            };

            barButtonItem_Excluir.ItemClick += (s, e) =>
            {
                // Deletion works on the focused value row only. A negative handle means no data
                // row is focused.
                if (gridView_Valores.FocusedRowHandle < 0)
                    return;

                // Answering No leaves the row untouched, and nothing is opened or changed.
                if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma Exclusão?") == System.Windows.Forms.DialogResult.No)
                    return;

                ConexaoSqlClient cn = null;
                try
                {
                    cn = new ConexaoSqlClient(Logon.String_Conexao);
                    gridControl_Valores.CALTARIX_Trabalho_Iniciar();
                    // The id is read from the grid before the delete, since the row is gone from
                    // the database afterwards.
                    string sScatv_id = System.Convert.ToInt64(gridView_Valores.GetFocusedRowCellValue("scatv_id")).ToString();

                    // Only this one row is removed by id. Other rows keep their scatv_tag_parcial,
                    // so the numbering can have a gap.
                    string sSql_Excluir_Atributos_Valores_Especificos = "DELETE FROM Alrera_Atributos_Valores WHERE scatv_id = " + sScatv_id;
                    cn.Executar_Sql(sSql_Excluir_Atributos_Valores_Especificos);
                    cn.Fechar();

                    // Pega do atual
                    int iCursor = gridView_Valores.FocusedRowHandle;

                    Carregar_Valores(gridView_Tipo_Correia.GetFocusedRowCellValue("scatv_id").ToString());

                    // Joga pro anterior
                    try
                    {
                        // After deleting the last row, the saved handle may no longer match a row.
                        // Any exception from this assignment is swallowed so the delete still
                        // completes.
                        gridView_Valores.FocusedRowHandle = iCursor;
                    }
                    catch
                    {
                    }

                    gridControl_Valores.CALTARIX_Trabalho_Descansar();
                    cn.Fechar();
                }
                catch (System.Exception ex)
                {
                    // cn is still null if the connection constructor itself threw, so it is closed
                    // only when it was created.
                    if (cn != null)
                        cn.Fechar();
                    Erros.Processar_Erro(ex);
                }
            };

            // Previews only the values grid, as it is currently filtered and sorted.
            barButtonItem_Imprimir.ItemClick += (s, e) => gridControl_Valores.ShowRibbonPrintPreview();

            barButtonItem1.ItemClick += BarButtonItem1_ItemClick;
            barButtonItem2.ItemClick += BarButtonItem2_ItemClick;
            barButtonItem3.ItemClick += BarButtonItem3_ItemClick;

            // Each change of belt type rebuilds the values grid for the newly focused type.
            gridView_Tipo_Correia.FocusedRowChanged += (s, e) =>
            {
                // Limpa o grid para não haver inconsitência na hora que for salvar ao programar alterações
                // em outra linha
                gridControl_Valores.DataSource = null;

                // A negative handle means no data row is focused, so the values grid stays empty
                // after being cleared.
                if (gridView_Tipo_Correia.FocusedRowHandle < 0)
                    return;

                // Reads through e.FocusedRowHandle, the row that just gained focus, and shows the
                // belt type name as the values grid caption.
                gridView_Valores.ViewCaption = gridView_Tipo_Correia.GetRowCellValue(e.FocusedRowHandle, "scatv_nome").ToString();
                Carregar_Valores(gridView_Tipo_Correia.GetRowCellValue(e.FocusedRowHandle, "scatv_id").ToString());
            };

            // Every committed cell edit is written to the database at once as an UPDATE of that
            // single column. There is no separate save step.
            gridView_Valores.CellValueChanged += (s, e) =>
            {
                ConexaoSqlClient cn = new ConexaoSqlClient(Logon.String_Conexao);
                SQLEdit rsEdit = new SQLEdit();
                
                // The WHERE clause takes scatv_id from e.RowHandle, the row that was edited, which
                // need not be the focused row.
                rsEdit.Edit("Alrera_Atributos_Valores", string.Format(
                    string.Format("WHERE scatv_id = {0}", System.Convert.ToInt64(gridView_Valores.GetRowCellValue(e.RowHandle, "scatv_id")))
                ), SQLEdit.eType.Client);

                // The data type comes from the column Tag set in Carregar_Valores. This works
                // because the only editable columns are the five that Carregar_Valores tags, and a
                // column without a Tag would fail the cast.
                rsEdit.Fd(e.Column.FieldName, e.Value, (SQLEdit.eSQLEdit_DataType)e.Column.Tag);
                rsEdit.CreateSQL();

                cn.Executar_Sql(rsEdit.SQL);

                cn.Fechar();
            };
        }

        /// <summary>
        /// Hidden in the designer, this button imports each row of table _Temp as a value of
        /// attribute 25 with no belt type, named from the row's "valores" column. The tag count
        /// covers all values of attribute 25, not one belt type.
        /// </summary>
        private void BarButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Diagnostics.Debugger.Break();
            ConexaoSqlClient cn = new ConexaoSqlClient(Logon.String_Conexao);

            string sSql = "SELECT * FROM _Temp";

            var ds = cn.Carregar_DataSet(sSql);

            // Each row is inserted by its own statement, so every count subquery sees the rows
            // inserted before it. For example, with 3 existing values the imported rows get counts
            // 4, 5 and 6 in turn.
            foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
            {
                SQLEdit rsIns = new SQLEdit();
                rsIns.AddNew("Alrera_Atributos_Valores", SQLEdit.eType.Client);

                rsIns.Fd("scatv_id", "(SELECT ISNULL(MAX(scatv_id), 0)+1 FROM Alrera_Atributos_Valores)", SQLEdit.eSQLEdit_DataType.Other_Reserved);
                rsIns.Fd("scatv_scatr_id", "25", SQLEdit.eSQLEdit_DataType.Numeric);
                rsIns.Fd("scatv_especifico_scatv_id", "NULL", SQLEdit.eSQLEdit_DataType.Other_Reserved);
                rsIns.Fd("scatv_nome", dr["valores"].ToString(), SQLEdit.eSQLEdit_DataType.Char);
                rsIns.Fd("scatv_formacao_codigo", string.Empty, SQLEdit.eSQLEdit_DataType.Char);
                rsIns.Fd("scatv_formacao_descricao", string.Empty, SQLEdit.eSQLEdit_DataType.Char);

                System.Text.StringBuilder sSql_Tag_Parcial = new System.Text.StringBuilder();
                sSql_Tag_Parcial.Append("(SELECT dbo.Fc_EVRANO_Zero(CAST(COUNT(0) + 1 AS VARCHAR(10)), (SELECT scatr_tag_tamanho FROM Alrera_Atributos WHERE scatr_id = 25)) ");
                sSql_Tag_Parcial.Append("FROM Alrera_Atributos_Valores ");
                sSql_Tag_Parcial.Append("WHERE scatv_scatr_id = 25)");
                rsIns.Fd("scatv_tag_parcial", sSql_Tag_Parcial.ToString(), SQLEdit.eSQLEdit_DataType.Other_Reserved);
                rsIns.Fd("scatv_prioridade", "0", SQLEdit.eSQLEdit_DataType.Numeric);

                rsIns.CreateSQL();

                cn.Executar_Sql(rsIns.SQL);
            }

            // One connection serves the whole loop and is closed only after the last insert.
            cn.Fechar();
            BriveVan.Util.Mensagem.Exibir_Aviso("Acabou");
        }

        /// <summary>
        /// Generates width values for attribute 25 with no belt type, from Inicio up to and
        /// including Fim in steps of Passo. For example, 100, 130 and 10 give "100 mm", "110 mm",
        /// "120 mm" and "130 mm".
        /// </summary>
        private void BarButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Diagnostics.Debugger.Break();

            // Conversor
            int iNext = System.Convert.ToInt32(barEditItem_Inicio.EditValue);
            // Final - Maximo
            int iFim = System.Convert.ToInt32(barEditItem_Fim.EditValue);
            int iPasso = System.Convert.ToInt32(barEditItem_Passo.EditValue);

            // A step of zero or less would never move iNext past iFim, so the loop would not end.
            // The method returns instead.
            if (iPasso <= 0)
                return;

            string sUnidade = "mm";

            ConexaoSqlClient cn = new ConexaoSqlClient(Logon.String_Conexao);
            while (iNext <= iFim)
            {
                SQLEdit rsIns = new SQLEdit();
                rsIns.AddNew("Alrera_Atributos_Valores", SQLEdit.eType.Client);

                rsIns.Fd("scatv_id", "(SELECT ISNULL(MAX(scatv_id), 0)+1 FROM Alrera_Atributos_Valores)", SQLEdit.eSQLEdit_DataType.Other_Reserved);
                rsIns.Fd("scatv_scatr_id", "25", SQLEdit.eSQLEdit_DataType.Numeric);
                rsIns.Fd("scatv_especifico_scatv_id", "NULL", SQLEdit.eSQLEdit_DataType.Other_Reserved);
                // N0 adds group separators for the current culture, and the Replace removes only
                // dots. With a culture that groups with dots, 1500 becomes "1.500" and then "1500
                // mm". Other group separators stay in the name.
                rsIns.Fd("scatv_nome", iNext.ToString("N0").Replace(".", string.Empty) + " " + sUnidade, SQLEdit.eSQLEdit_DataType.Char);
                rsIns.Fd("scatv_formacao_codigo", string.Empty, SQLEdit.eSQLEdit_DataType.Char);
                rsIns.Fd("scatv_formacao_descricao", string.Empty, SQLEdit.eSQLEdit_DataType.Char);
                // Unlike the other insert paths, this one also stores the unit in
                // scatv_unidade_medida_largura.
                rsIns.Fd("scatv_unidade_medida_largura", sUnidade, SQLEdit.eSQLEdit_DataType.Char);

                System.Text.StringBuilder sSql_Tag_Parcial = new System.Text.StringBuilder();
                sSql_Tag_Parcial.Append("(SELECT dbo.Fc_EVRANO_Zero(CAST(COUNT(0) + 1 AS VARCHAR(10)), (SELECT scatr_tag_tamanho FROM Alrera_Atributos WHERE scatr_id = 25)) ");
                sSql_Tag_Parcial.Append("FROM Alrera_Atributos_Valores ");
                sSql_Tag_Parcial.Append("WHERE scatv_scatr_id = 25)");
                rsIns.Fd("scatv_tag_parcial", sSql_Tag_Parcial.ToString(), SQLEdit.eSQLEdit_DataType.Other_Reserved);
                rsIns.Fd("scatv_prioridade", "0", SQLEdit.eSQLEdit_DataType.Numeric);

                rsIns.CreateSQL();

                cn.Executar_Sql(rsIns.SQL);

                // Próximo Registro
                iNext = iNext + iPasso;
            }

            
            cn.Fechar();

            System.Diagnostics.Debugger.Break();
        }

        // Gerar Alrera_Atributos_Valores
        private void BarButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Conversor
            int iNext = System.Convert.ToInt32(barEditItem_Inicio.EditValue);
            // Final - Maximo
            int iFim = System.Convert.ToInt32(barEditItem_Fim.EditValue);
            int iPasso = System.Convert.ToInt32(barEditItem_Passo.EditValue);

            // Checks run in order: valid step, focused belt type, then the user's confirmation,
            // which shows the three values. For example, 1000, 1500 and 250 generate the lengths
            // 1000, 1250 and 1500, with Fim included.
            if (iPasso <= 0)
                return;

            if (gridView_Tipo_Correia.FocusedRowHandle < 0)
                return;

            if (Mensagem.Exibir_Pergunta_Sim_Nao(
                string.Format("Confirma? Próximo: {0} | Máximo: {1} | Passo: {2}", iNext, iFim, iPasso)) == System.Windows.Forms.DialogResult.No)
                return;

            // The wait indicator covers the whole loop and is released by Util.Trabalho.Descansar
            // after the reload.
            Util.Trabalho.Iniciar(true);

            string sScatr_id = System.Convert.ToInt64(Atributo_Scatr_ID).ToString();
            // This requires a focused belt type. With no row focused, nothing is generated.
            string sEspecifico_Scatv_id = System.Convert.ToInt64(gridView_Tipo_Correia.GetFocusedRowCellValue("scatv_id")).ToString();

            ConexaoSqlClient cn = new ConexaoSqlClient(Logon.String_Conexao);
            while (iNext <= iFim)
            {
                SQLEdit rsIns = new SQLEdit();
                rsIns.AddNew("Alrera_Atributos_Valores", SQLEdit.eType.Client);

                // Each INSERT computes its own id from the current maximum, so ids grow by one for
                // each row generated in the loop.
                rsIns.Fd("scatv_id", "(SELECT ISNULL(MAX(scatv_id), 0)+1 FROM Alrera_Atributos_Valores)", SQLEdit.eSQLEdit_DataType.Other_Reserved);
                rsIns.Fd("scatv_scatr_id", sScatr_id, SQLEdit.eSQLEdit_DataType.Numeric);
                rsIns.Fd("scatv_especifico_scatv_id", sEspecifico_Scatv_id, SQLEdit.eSQLEdit_DataType.Other_Reserved);
                // Lengths are stored as the bare number, with no unit suffix, unlike the widths
                // generated by BarButtonItem2_ItemClick.
                rsIns.Fd("scatv_nome", iNext.ToString("N0").Replace(".", string.Empty), SQLEdit.eSQLEdit_DataType.Char);
                rsIns.Fd("scatv_formacao_codigo", string.Empty, SQLEdit.eSQLEdit_DataType.Char);
                rsIns.Fd("scatv_formacao_descricao", string.Empty, SQLEdit.eSQLEdit_DataType.Char);
                
                System.Text.StringBuilder sSql_Tag_Parcial = new System.Text.StringBuilder();
                sSql_Tag_Parcial.Append("(SELECT dbo.Fc_EVRANO_Zero(CAST(COUNT(0) + 1 AS VARCHAR(10)), (SELECT scatr_tag_tamanho FROM Alrera_Atributos WHERE scatr_id = " + sScatr_id + ")) ");
                sSql_Tag_Parcial.Append("FROM Alrera_Atributos_Valores ");
                sSql_Tag_Parcial.Append("WHERE scatv_scatr_id = " + sScatr_id + "");
                // The count is scoped to this attribute and belt type, as in Adicionar, so
                // generated rows continue that numbering. For example, with 2 existing rows, three
                // generated rows get counts 3, 4 and 5 before formatting.
                sSql_Tag_Parcial.Append("    AND scatv_especifico_scatv_id = " + sEspecifico_Scatv_id + ")");
                rsIns.Fd("scatv_tag_parcial", sSql_Tag_Parcial.ToString(), SQLEdit.eSQLEdit_DataType.Other_Reserved);
                rsIns.Fd("scatv_prioridade", "0", SQLEdit.eSQLEdit_DataType.Numeric);

                rsIns.CreateSQL();

                cn.Executar_Sql(rsIns.SQL);

                // Próximo Registro
                iNext = iNext + iPasso;
            }
            cn.Fechar();

            // The values grid still shows the rows from before generation, so the caption and rows
            // are refreshed for the focused belt type.
            gridView_Valores.ViewCaption = gridView_Tipo_Correia.GetFocusedRowCellValue("scatv_nome").ToString();
            Carregar_Valores(gridView_Tipo_Correia.GetFocusedRowCellValue("scatv_id").ToString());

            Util.Trabalho.Descansar();

            Mensagem.Exibir_Aviso("Acabou");
        }

        /// <summary>
        /// Makes the values grid editable and the belt type grid read-only, using the shared grid
        /// settings from ExtGridView.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos g1 = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            // The field list below must match the columns whose Tag Carregar_Valores sets, because
            // CellValueChanged casts that Tag for every edited column.
            gridView_Valores.CALTARIX_Ajustar_UI(g1);

            // Liberar apenas os campos editáveis
            gridView_Valores.CALTARIX_Definir_Campos_Editaveis(false, "scatv_nome", "scatv_formacao_codigo",
                "scatv_formacao_descricao", "scatv_tag_parcial", "scatv_prioridade");

            ExtGridView.GridView_Atributos g2 = new ExtGridView.GridView_Atributos()
            {
                // NÃO DEIXAR O GRID SER EDITAVEL. O USUÁRIO NÃO PODE ALTERAR AS FERRAMENTAS
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            gridView_Tipo_Correia.CALTARIX_Ajustar_UI(g2);
        }

        /// <summary>
        /// Set by the host before adding or generating rows. Add and generate convert it to Int64,
        /// and Carregar_Valores passes it unchanged as a VarChar parameter.
        /// </summary>
        public string Atributo_Scatr_ID { get; set; } = string.Empty;

        /// <summary>
        /// Fills the belt type grid with rubber types. Carregar_PU does the same from another
        /// procedure, and whichever runs last sets the grid's DataSource.
        /// </summary>
        public void Carregar_Borracha()
        {
            ConexaoSqlClient cn = new ConexaoSqlClient(Logon.String_Conexao);

            Stored_Procedure sp = new Stored_Procedure("sp_ALRERA_uscConfigurador_Atributos_Valores_Comprimento_Carregar_Tipo_Correia_Borracha");
            cn.Carregar_Stored_Procedure(sp);
            // Only the first result set of the procedure is bound.
            gridControl_Tipo_Correia.DataSource = sp.Retorno_DataSet.Tables[0];

            cn.Fechar();
        }

        public void Carregar_PU()
        {
            ConexaoSqlClient cn = new ConexaoSqlClient(Logon.String_Conexao);

            Stored_Procedure sp = new Stored_Procedure("sp_ALRERA_uscConfigurador_Atributos_Valores_Comprimento_Carregar_Tipo_Correia_PU");
            cn.Carregar_Stored_Procedure(sp);
            gridControl_Tipo_Correia.DataSource = sp.Retorno_DataSet.Tables[0];

            cn.Fechar();
        }

        /// <summary>
        /// Loads the values of attribute Atributo_Scatr_ID under the given belt type id and tags
        /// the editable columns with their SQL data types for CellValueChanged.
        /// </summary>
        public void Carregar_Valores(string sScatv_especifico_scatv_id)
        {
            ConexaoSqlClient cn = new ConexaoSqlClient(Logon.String_Conexao);

            Stored_Procedure sp = new Stored_Procedure("sp_ALRERA_uscConfigurador_Atributos_Valores_Comprimento_Carregar_Valores");
            // Both ids are sent as VarChar strings, exactly as held by the caller and the
            // property.
            sp.Adicionar_Parametro("@scatv_scatr_id", System.Data.SqlDbType.VarChar, Atributo_Scatr_ID, false);
            sp.Adicionar_Parametro("@scatv_especifico_scatv_id", System.Data.SqlDbType.VarChar, sScatv_especifico_scatv_id, false);
            cn.Carregar_Stored_Procedure(sp);
            gridControl_Valores.DataSource = sp.Retorno_DataSet.Tables[0];

            // Gambiarra para poder simplificar. Passei o Tipo de dado da coluna para poder
            // atualizar o registro mais tarde.
            gridView_Valores.Columns["scatv_nome"].Tag = SQLEdit.eSQLEdit_DataType.Char;
            gridView_Valores.Columns["scatv_formacao_codigo"].Tag = SQLEdit.eSQLEdit_DataType.Char;
            gridView_Valores.Columns["scatv_formacao_descricao"].Tag = SQLEdit.eSQLEdit_DataType.Char;
            gridView_Valores.Columns["scatv_tag_parcial"].Tag = SQLEdit.eSQLEdit_DataType.Char;
            gridView_Valores.Columns["scatv_prioridade"].Tag = SQLEdit.eSQLEdit_DataType.Numeric;

            // Runs after the Tags are set, and the bound table stays in the grid after the
            // connection is closed.
            cn.Fechar();

        }
    }
    //--------------------------------------------------------------------------------------------------
}
