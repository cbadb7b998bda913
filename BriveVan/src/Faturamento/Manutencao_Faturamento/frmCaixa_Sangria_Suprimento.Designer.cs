namespace BriveVan.Faturamento.Manutencao_Faturamento {
    partial class frmCaixa_Sangria_Suprimento {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Resumo = new DevExpress.XtraGrid.GridControl();
            this.gridView_Resumo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Resumo_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Resumo_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Resumo_Sangria_Pendente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEdit_Saldo = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Tipo_Pagamento = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Historico = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Info = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Resumo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Saldo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_Pagamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Historico = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Info = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Resumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Resumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Saldo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Pagamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Historico.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Pagamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Info)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridControl_Resumo);
            this.layoutControl1.Controls.Add(this.textEdit_Saldo);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Tipo_Pagamento);
            this.layoutControl1.Controls.Add(this.textEdit_Valor);
            this.layoutControl1.Controls.Add(this.textEdit_Historico);
            this.layoutControl1.Controls.Add(this.labelControl_Info);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(600, 420);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridControl_Resumo
            // 
            this.gridControl_Resumo.Location = new System.Drawing.Point(12, 30);
            this.gridControl_Resumo.MainView = this.gridView_Resumo;
            this.gridControl_Resumo.Name = "gridControl_Resumo";
            this.gridControl_Resumo.Size = new System.Drawing.Size(576, 255);
            this.gridControl_Resumo.TabIndex = 10;
            this.gridControl_Resumo.TabStop = false;
            this.gridControl_Resumo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Resumo});
            // 
            // gridView_Resumo
            // 
            this.gridView_Resumo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Resumo_Tipo,
            this.gridColumn_Resumo_Valor,
            this.gridColumn_Resumo_Sangria_Pendente});
            this.gridView_Resumo.GridControl = this.gridControl_Resumo;
            this.gridView_Resumo.Name = "gridView_Resumo";
            // 
            // gridColumn_Resumo_Tipo
            // 
            this.gridColumn_Resumo_Tipo.Caption = "Forma de Pagamento";
            this.gridColumn_Resumo_Tipo.FieldName = "GridCol_Tipo";
            this.gridColumn_Resumo_Tipo.Name = "gridColumn_Resumo_Tipo";
            this.gridColumn_Resumo_Tipo.Visible = true;
            this.gridColumn_Resumo_Tipo.VisibleIndex = 0;
            this.gridColumn_Resumo_Tipo.Width = 300;
            // 
            // gridColumn_Resumo_Valor
            // 
            this.gridColumn_Resumo_Valor.Caption = "Valor";
            this.gridColumn_Resumo_Valor.DisplayFormat.FormatString = "N2";
            this.gridColumn_Resumo_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Resumo_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Resumo_Valor.Name = "gridColumn_Resumo_Valor";
            this.gridColumn_Resumo_Valor.Visible = true;
            this.gridColumn_Resumo_Valor.VisibleIndex = 1;
            this.gridColumn_Resumo_Valor.Width = 130;
            // 
            // gridColumn_Resumo_Sangria_Pendente
            // 
            this.gridColumn_Resumo_Sangria_Pendente.Caption = "Sangria Pendente";
            this.gridColumn_Resumo_Sangria_Pendente.DisplayFormat.FormatString = "N2";
            this.gridColumn_Resumo_Sangria_Pendente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Resumo_Sangria_Pendente.FieldName = "GridCol_Sangria_Pendente";
            this.gridColumn_Resumo_Sangria_Pendente.Name = "gridColumn_Resumo_Sangria_Pendente";
            this.gridColumn_Resumo_Sangria_Pendente.Visible = true;
            this.gridColumn_Resumo_Sangria_Pendente.VisibleIndex = 2;
            this.gridColumn_Resumo_Sangria_Pendente.Width = 130;
            // 
            // textEdit_Saldo
            // 
            this.textEdit_Saldo.Location = new System.Drawing.Point(130, 289);
            this.textEdit_Saldo.Name = "textEdit_Saldo";
            this.textEdit_Saldo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Saldo.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Saldo.Size = new System.Drawing.Size(458, 20);
            this.textEdit_Saldo.StyleController = this.layoutControl1;
            this.textEdit_Saldo.TabIndex = 11;
            // 
            // comboBoxEdit_Tipo_Pagamento
            // 
            this.comboBoxEdit_Tipo_Pagamento.Location = new System.Drawing.Point(130, 313);
            this.comboBoxEdit_Tipo_Pagamento.Name = "comboBoxEdit_Tipo_Pagamento";
            this.comboBoxEdit_Tipo_Pagamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Pagamento.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Tipo_Pagamento.Size = new System.Drawing.Size(458, 20);
            this.comboBoxEdit_Tipo_Pagamento.StyleController = this.layoutControl1;
            this.comboBoxEdit_Tipo_Pagamento.TabIndex = 1;
            // 
            // textEdit_Valor
            // 
            this.textEdit_Valor.Location = new System.Drawing.Point(130, 337);
            this.textEdit_Valor.Name = "textEdit_Valor";
            this.textEdit_Valor.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Valor.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Valor.Size = new System.Drawing.Size(458, 20);
            this.textEdit_Valor.StyleController = this.layoutControl1;
            this.textEdit_Valor.TabIndex = 0;
            // 
            // textEdit_Historico
            // 
            this.textEdit_Historico.Location = new System.Drawing.Point(130, 361);
            this.textEdit_Historico.Name = "textEdit_Historico";
            this.textEdit_Historico.Size = new System.Drawing.Size(458, 20);
            this.textEdit_Historico.StyleController = this.layoutControl1;
            this.textEdit_Historico.TabIndex = 2;
            // 
            // labelControl_Info
            // 
            this.labelControl_Info.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl_Info.Appearance.Options.UseBackColor = true;
            this.labelControl_Info.Appearance.Options.UseTextOptions = true;
            this.labelControl_Info.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Info.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Info.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Info.Location = new System.Drawing.Point(12, 385);
            this.labelControl_Info.Name = "labelControl_Info";
            this.labelControl_Info.Padding = new System.Windows.Forms.Padding(4);
            this.labelControl_Info.Size = new System.Drawing.Size(576, 23);
            this.labelControl_Info.StyleController = this.layoutControl1;
            this.labelControl_Info.TabIndex = 12;
            this.labelControl_Info.Text = "##";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Resumo,
            this.layoutControlItem_Saldo,
            this.layoutControlItem_Tipo_Pagamento,
            this.layoutControlItem_Valor,
            this.layoutControlItem_Historico,
            this.layoutControlItem_Info});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(600, 420);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Resumo
            // 
            this.layoutControlItem_Resumo.Control = this.gridControl_Resumo;
            this.layoutControlItem_Resumo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
            this.layoutControlItem_Resumo.Size = new System.Drawing.Size(580, 277);
            this.layoutControlItem_Resumo.Text = "Resumo por forma de pagamento desde a abertura (duplo clique preenche a sangria)";
            this.layoutControlItem_Resumo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Resumo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Resumo.TextSize = new System.Drawing.Size(408, 13);
            this.layoutControlItem_Resumo.TextToControlDistance = 5;
            // 
            // layoutControlItem_Saldo
            // 
            this.layoutControlItem_Saldo.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem_Saldo.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem_Saldo.Control = this.textEdit_Saldo;
            this.layoutControlItem_Saldo.Location = new System.Drawing.Point(0, 277);
            this.layoutControlItem_Saldo.Name = "layoutControlItem_Saldo";
            this.layoutControlItem_Saldo.Size = new System.Drawing.Size(580, 24);
            this.layoutControlItem_Saldo.Text = "Saldo da Conta:";
            this.layoutControlItem_Saldo.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Tipo_Pagamento
            // 
            this.layoutControlItem_Tipo_Pagamento.Control = this.comboBoxEdit_Tipo_Pagamento;
            this.layoutControlItem_Tipo_Pagamento.Location = new System.Drawing.Point(0, 301);
            this.layoutControlItem_Tipo_Pagamento.Name = "layoutControlItem_Tipo_Pagamento";
            this.layoutControlItem_Tipo_Pagamento.Size = new System.Drawing.Size(580, 24);
            this.layoutControlItem_Tipo_Pagamento.Text = "Forma de Pagamento:";
            this.layoutControlItem_Tipo_Pagamento.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Valor
            // 
            this.layoutControlItem_Valor.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem_Valor.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem_Valor.Control = this.textEdit_Valor;
            this.layoutControlItem_Valor.Location = new System.Drawing.Point(0, 325);
            this.layoutControlItem_Valor.Name = "layoutControlItem_Valor";
            this.layoutControlItem_Valor.Size = new System.Drawing.Size(580, 24);
            this.layoutControlItem_Valor.Text = "Valor:";
            this.layoutControlItem_Valor.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Historico
            // 
            this.layoutControlItem_Historico.Control = this.textEdit_Historico;
            this.layoutControlItem_Historico.Location = new System.Drawing.Point(0, 349);
            this.layoutControlItem_Historico.Name = "layoutControlItem_Historico";
            this.layoutControlItem_Historico.Size = new System.Drawing.Size(580, 24);
            this.layoutControlItem_Historico.Text = "Histórico:";
            this.layoutControlItem_Historico.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Info
            // 
            this.layoutControlItem_Info.Control = this.labelControl_Info;
            this.layoutControlItem_Info.Location = new System.Drawing.Point(0, 373);
            this.layoutControlItem_Info.Name = "layoutControlItem_Info";
            this.layoutControlItem_Info.Size = new System.Drawing.Size(580, 27);
            this.layoutControlItem_Info.TextVisible = false;
            // 
            // frmCaixa_Sangria_Suprimento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmCaixa_Sangria_Suprimento";
            this.Text = "Sangria de Caixa";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Resumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Resumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Saldo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Pagamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Historico.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Pagamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Info)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl_Resumo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Resumo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resumo_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resumo_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resumo_Sangria_Pendente;
        private DevExpress.XtraEditors.TextEdit textEdit_Saldo;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Pagamento;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_Historico;
        private DevExpress.XtraEditors.LabelControl labelControl_Info;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resumo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Saldo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Pagamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Info;
    }
}
