/*
 * Two modal dialogs. The first saves a cutting plan's name, notes and product key to
 * Alrera_Mapa_MP_PU_Rolo_Plano_Corte. It inserts a new row when ID is blank and updates that row
 * otherwise, then closes with OK. The second lists one attribute's values from a stored procedure
 * once the form is shown. The user ticks rows, and on Selecionar it builds three strings from
 * them: bracketed ids, joined labels and an IN or NOT IN filter expression. Callers set the input
 * properties after construction and before showing, and read the results only after an OK result.
 */
using CALTARIX.Extensions;
using Extensoes = BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.Alrera.Codigo_Inteligente
{
    /// <summary>
    /// A caller sets ID (blank for a new plan) and Prod_Pkey before showing this dialog.
    /// DialogResult becomes OK only after the SQL statement has run without an exception.
    /// </summary>
    public class frmPU_Plano_Corte_Novo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// caltarixValidacao is constructed with this container, so the Dispose override releases
        /// it along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;

        /// <summary>
        /// Blank means insert. Any other text must parse as a long, which then selects the row to
        /// update.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Written unchanged to smpuplc_prod_fkey on both insert and update, so an empty value is
        /// stored as given.
        /// </summary>
        public string Prod_Pkey { get; set; } = string.Empty;
        public frmPU_Plano_Corte_Novo()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it uses caltarixValidacao and
            // textEdit_Nome, which that method creates.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Salvar is the handler for the form's button.
            Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, Extensoes.ExtXtraForm.eTP_Conf.X_Botao, Salvar);
            // Only the name box is registered, so the observations field can be left empty.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome);
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        private void Salvar()
        {
            // Nothing is written while the name check fails.
            if(caltarixValidacao.CALTARIX_Executar_Validacao() == false) return;

            CALTARIX.SQLEdit sqle = new CALTARIX.SQLEdit();
            // An empty or whitespace ID means a new plan is inserted; any other ID edits the
            // existing row.
            if (ID.IsNullOrWhiteSpace())
            {
                sqle.AddNew("Alrera_Mapa_MP_PU_Rolo_Plano_Corte");
                // The new id is a subquery run by the database: one above the current maximum, or
                // 1 when the table is empty, since ISNULL turns the missing MAX into 0.
                sqle.Fd("smpuplc_id", "(SELECT ISNULL(MAX(smpuplc_id),0)+1 FROM Alrera_Mapa_MP_PU_Rolo_Plano_Corte)", CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric_NoParse);
            }
            else
            {
                long id_Plano;
                // An ID that is not a whole number ends the save with nothing written, and the
                // dialog stays open.
                if (!long.TryParse(ID.Trim(), out id_Plano)) return;
                sqle.Edit("Alrera_Mapa_MP_PU_Rolo_Plano_Corte", "WHERE smpuplc_id = " + id_Plano);
            }

            // These three fields are set after either branch. An update therefore overwrites the
            // name, the observations and the product key together.
            sqle.Fd("smpuplc_nome", textEdit_Nome.Text);
            sqle.Fd("smpuplc_observacoes", memoEdit_Observacoes.Text);
            sqle.Fd("smpuplc_prod_fkey", Prod_Pkey);
            // Builds the final statement text into sqle.SQL from the table, condition and fields
            // given above. The execute call reads it from there.
            sqle.CreateSQL();

            // Declared outside the try block so that the catch block can still reach the
            // connection.
            CALTARIX.ConexaoSqlClient cn = null;
            try
            {
                cn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                cn.Executar_Sql(sqle.SQL);
                cn.Fechar();
            }
            catch (System.Exception ex)
            {
                // cn is null if the constructor threw, and may already be closed if the error came
                // later, so it is closed here only when still open.
                if (cn != null && cn.Estado_Conexao == System.Data.ConnectionState.Open) cn.Fechar();
                // The error is passed to Processar_Erro and the method returns before DialogResult
                // is set, so the dialog stays open and the user can retry.
                Util.Erros.Processar_Erro(ex);
                return;
            }

            // Reached only when no exception occurred. The caller can treat OK as meaning the row
            // was written.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl1.Controls.Add(this.textEdit_Nome);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1019, -448, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(644, 235);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(644, 235);
            this.Root.TextVisible = false;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(91, 12);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Size = new System.Drawing.Size(541, 20);
            this.textEdit_Nome.StyleController = this.layoutControl1;
            this.textEdit_Nome.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Nome;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(624, 24);
            this.layoutControlItem1.Text = "Nome:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(67, 13);
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(91, 36);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(541, 187);
            this.memoEdit_Observacoes.StyleController = this.layoutControl1;
            this.memoEdit_Observacoes.TabIndex = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.memoEdit_Observacoes;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(624, 191);
            this.layoutControlItem2.Text = "Observações:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(67, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmPU_Plano_Corte_Novo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 235);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmPU_Plano_Corte_Novo";
            this.Text = "Novo Plano de Corte";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// A caller constructs this with an eOperador and sets ID_Atributo and ViewCaption before
    /// showing it. After an OK result it reads Selecionado_Valores, Selecionado_Labels,
    /// Selecionado_ActiveFilterCriteria and Operador.
    /// </summary>
    public class frmSeletor_Atributos_Valores : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Desabilitado values fix the operator and hide the choice; Habilitado values show it with
        /// the named default selected.
        /// </summary>
        public enum eOperador
        {
            Desabilitado_Padrao_EQUAL,
            Desabilitado_Padrao_NOT_EQUAL,
            Habilitado_Padrao_EQUAL,
            Habilitado_Padrao_NOT_EQUAL
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gridControl_Valores;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Valores;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        /// <summary>
        /// The scatv_id column is never made visible, yet Selecionar reads its value from each
        /// chosen row. The data source must therefore still supply it.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Operador;

        /// <summary>
        /// Maps the radio value to "=" or "!="; any other value gives "=".
        /// </summary>
        public string Operador
        {
            get
            {
                // Operador and Selecionar read the same radio value, so the returned symbol always
                // matches the wrapping used in the filter expression.
                if(radioGroup_Operador.EditValue.ToString() == "EQUAL")
                {
                    return "=";
                }
                else if (radioGroup_Operador.EditValue.ToString() == "NOT_EQUAL")
                {
                    return "!=";
                }
                return "=";
            }
        }

        /// <summary>
        /// Sent to the stored procedure as an Int parameter, so it should hold a whole number.
        /// </summary>
        public string ID_Atributo { get; set; } = string.Empty;
        public string ID_Regra_Filtro { get; set; } = string.Empty;

        public string ViewCaption { get; set; } = string.Empty;
        /// <summary>
        /// This and the next two properties are output strings appended to by Selecionar. A reused
        /// instance carries its earlier text forward.
        /// </summary>
        public string Selecionado_Valores { get; set; } = string.Empty;
        public string Selecionado_ActiveFilterCriteria { get; set; } = string.Empty;
        public string Selecionado_Labels { get; set; } = string.Empty;
        public frmSeletor_Atributos_Valores(eOperador operador)
        {
            InitializeComponent();
            Inicializar_Componentes();

            // The designer has already set EditValue to "EQUAL". Each branch here overwrites it
            // and also decides whether the user can change the operator.
            if(operador == eOperador.Desabilitado_Padrao_EQUAL)
            {
                radioGroup_Operador.EditValue = "EQUAL";
                radioGroup_Operador.Visible = false;
            }
            else if(operador == eOperador.Desabilitado_Padrao_NOT_EQUAL)
            {
                radioGroup_Operador.EditValue = "NOT_EQUAL";
                radioGroup_Operador.Visible = false;
            }
            else if (operador == eOperador.Habilitado_Padrao_EQUAL)
            {
                radioGroup_Operador.EditValue = "EQUAL";
                radioGroup_Operador.Visible = true;
            }
            else if (operador == eOperador.Habilitado_Padrao_NOT_EQUAL)
            {
                radioGroup_Operador.EditValue = "NOT_EQUAL";
                radioGroup_Operador.Visible = true;
            }

            // Loading waits for Shown, so ID_Atributo and ViewCaption set by the caller after
            // construction are in place before the query runs.
            this.Shown += (s,e) =>
            {
                // Atualizar_Grid runs between these two calls, so the grid is in its working state
                // only while the query loads.
                Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Valores);
                Atualizar_Grid();
                Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Valores);
            };
        }
        private void Inicializar_Componentes()
        {
            // Selecionar is wired as the form button's handler. All result building happens in
            // that method.
            Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, Extensoes.ExtXtraForm.eTP_Conf.Selecionar, Selecionar);

            // The grid is editable and shows selection checkboxes, so rows are chosen by ticking
            // them. The search panel is shown to help find values in long lists.
            Extensoes.ExtGridView.GridView_Atributos atrib = new Extensoes.ExtGridView.GridView_Atributos()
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
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Valores, atrib);
        }

        /// <summary>
        /// Public, so it can be called again to reload the list after the attribute or the caption
        /// changes.
        /// </summary>
        public void Atualizar_Grid()
        {
            CALTARIX.ConexaoSqlClient cn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_ALRERA_frmSeletor_Atributos_Valores_Carregar");
            sp.Adicionar_Parametro("@scatv_scatr_id", System.Data.SqlDbType.Int, ID_Atributo);
            cn.Carregar_Stored_Procedure(sp);
            // The connection is closed before the result is read. The rows are already held in
            // sp.Retorno_DataSet at that point.
            cn.Fechar();

            // The first result table must contain scatv_id and scatv_nome, which the grid columns
            // and Selecionar read.
            gridControl_Valores.DataSource = sp.Retorno_DataSet.Tables[0];
            // The caption appears above the grid because the designer turns on ShowViewCaption.
            gridView_Valores.ViewCaption = ViewCaption;
        }

        private void Selecionar()
        {
            // Results are appended to the current property values, so they start from whatever the
            // caller left in them.
            System.Collections.Generic.List<int> l_Linhas = Extensoes.ExtGridView.CALTARIX_Pegar_RowHandles(gridView_Valores, true);
            for(int i = 0; i < l_Linhas.Count; i++)
            {
                // Each id is wrapped in angle brackets with no separator, e.g. ids 3 and 7 give
                // "<3><7>".
                Selecionado_Valores = $"{Selecionado_Valores}<{gridView_Valores.GetRowCellValue(l_Linhas[i],"scatv_id")}>";
                // This test and the one after it both compare i with the last index, so the final
                // element gets no separator in either string.
                if(i < (l_Linhas.Count - 1))
                {
                    // Labels are joined with " | ", and the last one has no trailing separator,
                    // e.g. "Red | Blue".
                    Selecionado_Labels = $"{Selecionado_Labels}{gridView_Valores.GetRowCellValue(l_Linhas[i], "scatv_nome")} | ";
                }
                else
                {
                    Selecionado_Labels = $"{Selecionado_Labels}{gridView_Valores.GetRowCellValue(l_Linhas[i], "scatv_nome")}";
                }

                if (i < (l_Linhas.Count - 1))
                {
                    // Ids are comma-separated with no trailing comma and then wrapped below, e.g.
                    // "[scatv_id] IN (3,7)" or "NOT [scatv_id] IN (3,7)". With no rows chosen and
                    // empty properties, this gives "[scatv_id] IN ()".
                    Selecionado_ActiveFilterCriteria = $"{Selecionado_ActiveFilterCriteria}{gridView_Valores.GetRowCellValue(l_Linhas[i],"scatv_id")},";
                }
                else
                {
                    Selecionado_ActiveFilterCriteria = $"{Selecionado_ActiveFilterCriteria}{gridView_Valores.GetRowCellValue(l_Linhas[i], "scatv_id")}";
                }
            }
            // If the radio value is neither EQUAL nor NOT_EQUAL, the id list is left unwrapped.
            // The filter expression is then only a comma-separated list.
            if (radioGroup_Operador.EditValue.ToString() == "EQUAL")
            {
                Selecionado_ActiveFilterCriteria = "[scatv_id] IN (" + Selecionado_ActiveFilterCriteria + ")";
            }
            else if (radioGroup_Operador.EditValue.ToString() == "NOT_EQUAL")
            {
                Selecionado_ActiveFilterCriteria = "NOT [scatv_id] IN (" + Selecionado_ActiveFilterCriteria + ")";
            }
            // The dialog closes with OK even when no rows were ticked, so callers may receive
            // empty or bare result strings.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridControl_Valores = new DevExpress.XtraGrid.GridControl();
            this.gridView_Valores = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.radioGroup_Operador = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Valores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Valores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Operador.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Valores
            // 
            this.gridControl_Valores.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Valores.Location = new System.Drawing.Point(0, 41);
            this.gridControl_Valores.MainView = this.gridView_Valores;
            this.gridControl_Valores.Name = "gridControl_Valores";
            this.gridControl_Valores.Size = new System.Drawing.Size(770, 475);
            this.gridControl_Valores.TabIndex = 0;
            this.gridControl_Valores.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Valores});
            // 
            // gridView_Valores
            // 
            this.gridView_Valores.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn1});
            this.gridView_Valores.GridControl = this.gridControl_Valores;
            this.gridView_Valores.Name = "gridView_Valores";
            this.gridView_Valores.OptionsView.ShowViewCaption = true;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Valor";
            this.gridColumn2.FieldName = "scatv_nome";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "ID";
            this.gridColumn1.FieldName = "scatv_id";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // radioGroup_Operador
            // 
            this.radioGroup_Operador.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioGroup_Operador.EditValue = "EQUAL";
            this.radioGroup_Operador.Location = new System.Drawing.Point(0, 0);
            this.radioGroup_Operador.Name = "radioGroup_Operador";
            this.radioGroup_Operador.Properties.Columns = 2;
            this.radioGroup_Operador.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("EQUAL", "É IGUAL a:"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("NOT_EQUAL", "É DIFERENTE de:")});
            this.radioGroup_Operador.Size = new System.Drawing.Size(770, 41);
            this.radioGroup_Operador.TabIndex = 1;
            // 
            // frmSeletor_Atributos_Valores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 516);
            this.Controls.Add(this.gridControl_Valores);
            this.Controls.Add(this.radioGroup_Operador);
            this.Name = "frmSeletor_Atributos_Valores";
            this.Text = "Valores de Atributo";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Valores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Valores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Operador.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
