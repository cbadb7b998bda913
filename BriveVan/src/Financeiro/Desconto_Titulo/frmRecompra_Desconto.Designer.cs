namespace BriveVan.Financeiro.Desconto_Titulo
{
    partial class frmRecompra_Desconto
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_Data = new DevExpress.XtraEditors.DateEdit();
            this.checkEdit_Compensado = new DevExpress.XtraEditors.CheckEdit();
            this.caltarixFiltro_Conta_Bancaria = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
            this.caltarixFiltro_Historico_Bancario = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit();
            this.comboBoxEdit_Movimento_Estorno = new DevExpress.XtraEditors.ComboBoxEdit();
            this.caltarixFiltro_Plano_Juros = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit();
            this.imageComboBoxEdit_Centro_Custo = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.buttonEdit_Total_Juros = new DevExpress.XtraEditors.ButtonEdit();
            this.gridControl_Titulos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Titulos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Titulos_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulos_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulos_Face = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulos_Juros = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Resumo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Compensado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Conta_Bancaria = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Historico_Bancario = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Movimento_Estorno = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Plano_Juros = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Centro_Custo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Total_Juros = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Titulos = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Compensado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Movimento_Estorno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Centro_Custo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Total_Juros.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Compensado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Bancaria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Bancario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimento_Estorno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Plano_Juros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Centro_Custo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Juros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Titulos)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.labelControl_Resumo);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Data);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Compensado);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Conta_Bancaria);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Historico_Bancario);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Movimento_Estorno);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Plano_Juros);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Centro_Custo);
            this.layoutControl_Principal.Controls.Add(this.buttonEdit_Total_Juros);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Titulos);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(720, 291);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // labelControl_Resumo
            // 
            this.labelControl_Resumo.AllowHtmlString = true;
            this.labelControl_Resumo.Location = new System.Drawing.Point(4, 4);
            this.labelControl_Resumo.Name = "labelControl_Resumo";
            this.labelControl_Resumo.Size = new System.Drawing.Size(712, 13);
            this.labelControl_Resumo.StyleController = this.layoutControl_Principal;
            this.labelControl_Resumo.TabIndex = 0;
            this.labelControl_Resumo.Text = "Resumo";
            // 
            // dateEdit_Data
            // 
            this.dateEdit_Data.EditValue = null;
            this.dateEdit_Data.Location = new System.Drawing.Point(156, 21);
            this.dateEdit_Data.Name = "dateEdit_Data";
            this.dateEdit_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data.Size = new System.Drawing.Size(202, 20);
            this.dateEdit_Data.StyleController = this.layoutControl_Principal;
            this.dateEdit_Data.TabIndex = 1;
            // 
            // checkEdit_Compensado
            // 
            this.checkEdit_Compensado.Location = new System.Drawing.Point(362, 21);
            this.checkEdit_Compensado.Name = "checkEdit_Compensado";
            this.checkEdit_Compensado.Properties.Caption = "Lançamentos bancários já compensados";
            this.checkEdit_Compensado.Size = new System.Drawing.Size(354, 20);
            this.checkEdit_Compensado.StyleController = this.layoutControl_Principal;
            this.checkEdit_Compensado.TabIndex = 2;
            // 
            // caltarixFiltro_Conta_Bancaria
            // 
            this.caltarixFiltro_Conta_Bancaria.Location = new System.Drawing.Point(156, 45);
            this.caltarixFiltro_Conta_Bancaria.Name = "caltarixFiltro_Conta_Bancaria";
            this.caltarixFiltro_Conta_Bancaria.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Conta_Bancaria.Size = new System.Drawing.Size(202, 20);
            this.caltarixFiltro_Conta_Bancaria.TabIndex = 3;
            // 
            // caltarixFiltro_Historico_Bancario
            // 
            this.caltarixFiltro_Historico_Bancario.Location = new System.Drawing.Point(514, 45);
            this.caltarixFiltro_Historico_Bancario.Name = "caltarixFiltro_Historico_Bancario";
            this.caltarixFiltro_Historico_Bancario.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Historico_Bancario.Size = new System.Drawing.Size(202, 20);
            this.caltarixFiltro_Historico_Bancario.TabIndex = 4;
            // 
            // comboBoxEdit_Movimento_Estorno
            // 
            this.comboBoxEdit_Movimento_Estorno.Location = new System.Drawing.Point(156, 69);
            this.comboBoxEdit_Movimento_Estorno.Name = "comboBoxEdit_Movimento_Estorno";
            this.comboBoxEdit_Movimento_Estorno.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Movimento_Estorno.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Movimento_Estorno.Size = new System.Drawing.Size(202, 20);
            this.comboBoxEdit_Movimento_Estorno.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Movimento_Estorno.TabIndex = 5;
            // 
            // caltarixFiltro_Plano_Juros
            // 
            this.caltarixFiltro_Plano_Juros.Location = new System.Drawing.Point(514, 69);
            this.caltarixFiltro_Plano_Juros.Name = "caltarixFiltro_Plano_Juros";
            this.caltarixFiltro_Plano_Juros.Size = new System.Drawing.Size(202, 20);
            this.caltarixFiltro_Plano_Juros.TabIndex = 6;
            // 
            // imageComboBoxEdit_Centro_Custo
            // 
            this.imageComboBoxEdit_Centro_Custo.Location = new System.Drawing.Point(156, 93);
            this.imageComboBoxEdit_Centro_Custo.Name = "imageComboBoxEdit_Centro_Custo";
            this.imageComboBoxEdit_Centro_Custo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Centro_Custo.Size = new System.Drawing.Size(202, 20);
            this.imageComboBoxEdit_Centro_Custo.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Centro_Custo.TabIndex = 7;
            // 
            // buttonEdit_Total_Juros
            // 
            this.buttonEdit_Total_Juros.Location = new System.Drawing.Point(514, 93);
            this.buttonEdit_Total_Juros.Name = "buttonEdit_Total_Juros";
            this.buttonEdit_Total_Juros.Size = new System.Drawing.Size(202, 20);
            this.buttonEdit_Total_Juros.StyleController = this.layoutControl_Principal;
            this.buttonEdit_Total_Juros.TabIndex = 8;
            // 
            // gridControl_Titulos
            // 
            this.gridControl_Titulos.Location = new System.Drawing.Point(4, 117);
            this.gridControl_Titulos.MainView = this.gridView_Titulos;
            this.gridControl_Titulos.Name = "gridControl_Titulos";
            this.gridControl_Titulos.Size = new System.Drawing.Size(720, 170);
            this.gridControl_Titulos.TabIndex = 9;
            this.gridControl_Titulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Titulos});
            // 
            // gridView_Titulos
            // 
            this.gridView_Titulos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Titulos_Documento,
            this.gridColumn_Titulos_Vencimento,
            this.gridColumn_Titulos_Face,
            this.gridColumn_Titulos_Juros});
            this.gridView_Titulos.GridControl = this.gridControl_Titulos;
            this.gridView_Titulos.Name = "gridView_Titulos";
            this.gridView_Titulos.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Titulos_Documento
            // 
            this.gridColumn_Titulos_Documento.Caption = "Documento";
            this.gridColumn_Titulos_Documento.FieldName = "Documento";
            this.gridColumn_Titulos_Documento.Name = "gridColumn_Titulos_Documento";
            this.gridColumn_Titulos_Documento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Titulos_Documento.Visible = true;
            this.gridColumn_Titulos_Documento.VisibleIndex = 0;
            this.gridColumn_Titulos_Documento.Width = 120;
            // 
            // gridColumn_Titulos_Vencimento
            // 
            this.gridColumn_Titulos_Vencimento.Caption = "Vencimento";
            this.gridColumn_Titulos_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Titulos_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Titulos_Vencimento.FieldName = "Vencimento";
            this.gridColumn_Titulos_Vencimento.Name = "gridColumn_Titulos_Vencimento";
            this.gridColumn_Titulos_Vencimento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Titulos_Vencimento.Visible = true;
            this.gridColumn_Titulos_Vencimento.VisibleIndex = 1;
            this.gridColumn_Titulos_Vencimento.Width = 85;
            // 
            // gridColumn_Titulos_Face
            // 
            this.gridColumn_Titulos_Face.Caption = "Valor de face";
            this.gridColumn_Titulos_Face.DisplayFormat.FormatString = "N2";
            this.gridColumn_Titulos_Face.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Titulos_Face.FieldName = "Valor_Face";
            this.gridColumn_Titulos_Face.Name = "gridColumn_Titulos_Face";
            this.gridColumn_Titulos_Face.OptionsColumn.FixedWidth = true;
            this.gridColumn_Titulos_Face.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Face", "{0:N2}")});
            this.gridColumn_Titulos_Face.Visible = true;
            this.gridColumn_Titulos_Face.VisibleIndex = 2;
            this.gridColumn_Titulos_Face.Width = 110;
            // 
            // gridColumn_Titulos_Juros
            // 
            this.gridColumn_Titulos_Juros.Caption = "Juros da recompra";
            this.gridColumn_Titulos_Juros.DisplayFormat.FormatString = "N2";
            this.gridColumn_Titulos_Juros.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Titulos_Juros.FieldName = "Juros";
            this.gridColumn_Titulos_Juros.Name = "gridColumn_Titulos_Juros";
            this.gridColumn_Titulos_Juros.OptionsColumn.FixedWidth = true;
            this.gridColumn_Titulos_Juros.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Juros", "{0:N2}")});
            this.gridColumn_Titulos_Juros.Visible = true;
            this.gridColumn_Titulos_Juros.VisibleIndex = 3;
            this.gridColumn_Titulos_Juros.Width = 110;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Resumo,
            this.layoutControlItem_Data,
            this.layoutControlItem_Compensado,
            this.layoutControlItem_Conta_Bancaria,
            this.layoutControlItem_Historico_Bancario,
            this.layoutControlItem_Movimento_Estorno,
            this.layoutControlItem_Plano_Juros,
            this.layoutControlItem_Centro_Custo,
            this.layoutControlItem_Total_Juros,
            this.layoutControlItem_Titulos});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(720, 291);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Resumo
            // 
            this.layoutControlItem_Resumo.Control = this.labelControl_Resumo;
            this.layoutControlItem_Resumo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
            this.layoutControlItem_Resumo.Size = new System.Drawing.Size(716, 17);
            this.layoutControlItem_Resumo.TextVisible = false;
            // 
            // layoutControlItem_Data
            // 
            this.layoutControlItem_Data.Control = this.dateEdit_Data;
            this.layoutControlItem_Data.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem_Data.Name = "layoutControlItem_Data";
            this.layoutControlItem_Data.Size = new System.Drawing.Size(358, 24);
            this.layoutControlItem_Data.Text = "Data da recompra:";
            this.layoutControlItem_Data.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Compensado
            // 
            this.layoutControlItem_Compensado.Control = this.checkEdit_Compensado;
            this.layoutControlItem_Compensado.Location = new System.Drawing.Point(358, 17);
            this.layoutControlItem_Compensado.Name = "layoutControlItem_Compensado";
            this.layoutControlItem_Compensado.Size = new System.Drawing.Size(358, 24);
            this.layoutControlItem_Compensado.TextVisible = false;
            // 
            // layoutControlItem_Conta_Bancaria
            // 
            this.layoutControlItem_Conta_Bancaria.Control = this.caltarixFiltro_Conta_Bancaria;
            this.layoutControlItem_Conta_Bancaria.Location = new System.Drawing.Point(0, 41);
            this.layoutControlItem_Conta_Bancaria.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Conta_Bancaria.MinSize = new System.Drawing.Size(150, 24);
            this.layoutControlItem_Conta_Bancaria.Name = "layoutControlItem_Conta_Bancaria";
            this.layoutControlItem_Conta_Bancaria.Size = new System.Drawing.Size(358, 24);
            this.layoutControlItem_Conta_Bancaria.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Conta_Bancaria.Text = "Conta bancária:";
            this.layoutControlItem_Conta_Bancaria.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Historico_Bancario
            // 
            this.layoutControlItem_Historico_Bancario.Control = this.caltarixFiltro_Historico_Bancario;
            this.layoutControlItem_Historico_Bancario.Location = new System.Drawing.Point(358, 41);
            this.layoutControlItem_Historico_Bancario.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Historico_Bancario.MinSize = new System.Drawing.Size(150, 24);
            this.layoutControlItem_Historico_Bancario.Name = "layoutControlItem_Historico_Bancario";
            this.layoutControlItem_Historico_Bancario.Size = new System.Drawing.Size(358, 24);
            this.layoutControlItem_Historico_Bancario.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Historico_Bancario.Text = "Histórico bancário:";
            this.layoutControlItem_Historico_Bancario.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Movimento_Estorno
            // 
            this.layoutControlItem_Movimento_Estorno.Control = this.comboBoxEdit_Movimento_Estorno;
            this.layoutControlItem_Movimento_Estorno.Location = new System.Drawing.Point(0, 65);
            this.layoutControlItem_Movimento_Estorno.Name = "layoutControlItem_Movimento_Estorno";
            this.layoutControlItem_Movimento_Estorno.Size = new System.Drawing.Size(358, 24);
            this.layoutControlItem_Movimento_Estorno.Text = "Movimento de estorno:";
            this.layoutControlItem_Movimento_Estorno.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Plano_Juros
            // 
            this.layoutControlItem_Plano_Juros.Control = this.caltarixFiltro_Plano_Juros;
            this.layoutControlItem_Plano_Juros.Location = new System.Drawing.Point(358, 65);
            this.layoutControlItem_Plano_Juros.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Plano_Juros.MinSize = new System.Drawing.Size(150, 24);
            this.layoutControlItem_Plano_Juros.Name = "layoutControlItem_Plano_Juros";
            this.layoutControlItem_Plano_Juros.Size = new System.Drawing.Size(358, 24);
            this.layoutControlItem_Plano_Juros.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Plano_Juros.Text = "Plano de contas dos juros:";
            this.layoutControlItem_Plano_Juros.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Centro_Custo
            // 
            this.layoutControlItem_Centro_Custo.Control = this.imageComboBoxEdit_Centro_Custo;
            this.layoutControlItem_Centro_Custo.Location = new System.Drawing.Point(0, 89);
            this.layoutControlItem_Centro_Custo.Name = "layoutControlItem_Centro_Custo";
            this.layoutControlItem_Centro_Custo.Size = new System.Drawing.Size(358, 24);
            this.layoutControlItem_Centro_Custo.Text = "Centro de custo:";
            this.layoutControlItem_Centro_Custo.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Total_Juros
            // 
            this.layoutControlItem_Total_Juros.Control = this.buttonEdit_Total_Juros;
            this.layoutControlItem_Total_Juros.Location = new System.Drawing.Point(358, 89);
            this.layoutControlItem_Total_Juros.Name = "layoutControlItem_Total_Juros";
            this.layoutControlItem_Total_Juros.Size = new System.Drawing.Size(358, 24);
            this.layoutControlItem_Total_Juros.Text = "Total de juros da recompra:";
            this.layoutControlItem_Total_Juros.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Titulos
            // 
            this.layoutControlItem_Titulos.Control = this.gridControl_Titulos;
            this.layoutControlItem_Titulos.Location = new System.Drawing.Point(0, 113);
            this.layoutControlItem_Titulos.Name = "layoutControlItem_Titulos";
            this.layoutControlItem_Titulos.Size = new System.Drawing.Size(716, 174);
            this.layoutControlItem_Titulos.TextVisible = false;
            // 
            // frmRecompra_Desconto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 291);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmRecompra_Desconto";
            this.Text = "Recompra de Títulos Descontados";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Compensado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Movimento_Estorno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Centro_Custo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Total_Juros.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Compensado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Bancaria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Bancario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimento_Estorno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Plano_Juros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Centro_Custo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Juros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Titulos)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Compensado;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Conta_Bancaria;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit caltarixFiltro_Historico_Bancario;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Movimento_Estorno;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit caltarixFiltro_Plano_Juros;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Centro_Custo;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Total_Juros;
        private DevExpress.XtraGrid.GridControl gridControl_Titulos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Titulos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_Face;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_Juros;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resumo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Compensado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta_Bancaria;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico_Bancario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Movimento_Estorno;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Plano_Juros;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Centro_Custo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total_Juros;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Titulos;
    }
}
