namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Contratos {
    partial class frmCALTARIX_Reajuste_Massa {
        //
        // Atributos
        //
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor;
        private DevExpress.XtraEditors.DateEdit dateEdit_Inicio;
        private DevExpress.XtraEditors.TextEdit textEdit_Observacoes;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resumo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inicio;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        //
        // Métodos
        //
        /// Clean up any resources being used.
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent() {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Tipo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Valor = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_Inicio = new DevExpress.XtraEditors.DateEdit();
            this.textEdit_Observacoes = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Resumo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Inicio = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.labelControl_Resumo);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Tipo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Valor);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Inicio);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Observacoes);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(520, 124);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // labelControl_Resumo
            // 
            this.labelControl_Resumo.Location = new System.Drawing.Point(4, 4);
            this.labelControl_Resumo.Name = "labelControl_Resumo";
            this.labelControl_Resumo.Size = new System.Drawing.Size(512, 13);
            this.labelControl_Resumo.StyleController = this.layoutControl_Principal;
            this.labelControl_Resumo.TabIndex = 0;
            // 
            // comboBoxEdit_Tipo
            // 
            this.comboBoxEdit_Tipo.Location = new System.Drawing.Point(86, 21);
            this.comboBoxEdit_Tipo.Name = "comboBoxEdit_Tipo";
            this.comboBoxEdit_Tipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo.Size = new System.Drawing.Size(172, 20);
            this.comboBoxEdit_Tipo.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Tipo.TabIndex = 1;
            // 
            // textEdit_Valor
            // 
            this.textEdit_Valor.Location = new System.Drawing.Point(364, 21);
            this.textEdit_Valor.Name = "textEdit_Valor";
            this.textEdit_Valor.Size = new System.Drawing.Size(152, 20);
            this.textEdit_Valor.StyleController = this.layoutControl_Principal;
            this.textEdit_Valor.TabIndex = 2;
            // 
            // dateEdit_Inicio
            // 
            this.dateEdit_Inicio.EditValue = null;
            this.dateEdit_Inicio.Location = new System.Drawing.Point(86, 45);
            this.dateEdit_Inicio.Name = "dateEdit_Inicio";
            this.dateEdit_Inicio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Inicio.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Inicio.Properties.DisplayFormat.FormatString = "MM/yyyy";
            this.dateEdit_Inicio.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit_Inicio.Properties.EditFormat.FormatString = "MM/yyyy";
            this.dateEdit_Inicio.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit_Inicio.Properties.Mask.EditMask = "MM/yyyy";
            this.dateEdit_Inicio.Size = new System.Drawing.Size(430, 20);
            this.dateEdit_Inicio.StyleController = this.layoutControl_Principal;
            this.dateEdit_Inicio.TabIndex = 3;
            // 
            // textEdit_Observacoes
            // 
            this.textEdit_Observacoes.Location = new System.Drawing.Point(86, 69);
            this.textEdit_Observacoes.Name = "textEdit_Observacoes";
            this.textEdit_Observacoes.Properties.MaxLength = 240;
            this.textEdit_Observacoes.Size = new System.Drawing.Size(430, 20);
            this.textEdit_Observacoes.StyleController = this.layoutControl_Principal;
            this.textEdit_Observacoes.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Resumo,
            this.layoutControlItem_Tipo,
            this.layoutControlItem_Valor,
            this.layoutControlItem_Inicio,
            this.layoutControlItem_Observacoes,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(520, 124);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Resumo
            // 
            this.layoutControlItem_Resumo.Control = this.labelControl_Resumo;
            this.layoutControlItem_Resumo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
            this.layoutControlItem_Resumo.Size = new System.Drawing.Size(516, 17);
            this.layoutControlItem_Resumo.TextVisible = false;
            // 
            // layoutControlItem_Tipo
            // 
            this.layoutControlItem_Tipo.Control = this.comboBoxEdit_Tipo;
            this.layoutControlItem_Tipo.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem_Tipo.Name = "layoutControlItem_Tipo";
            this.layoutControlItem_Tipo.Size = new System.Drawing.Size(258, 24);
            this.layoutControlItem_Tipo.Text = "Reajustar por:";
            this.layoutControlItem_Tipo.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem_Valor
            // 
            this.layoutControlItem_Valor.Control = this.textEdit_Valor;
            this.layoutControlItem_Valor.Location = new System.Drawing.Point(258, 17);
            this.layoutControlItem_Valor.Name = "layoutControlItem_Valor";
            this.layoutControlItem_Valor.Size = new System.Drawing.Size(258, 24);
            this.layoutControlItem_Valor.Text = "Percentual ou Valor:";
            this.layoutControlItem_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Valor.TextSize = new System.Drawing.Size(97, 13);
            this.layoutControlItem_Valor.TextToControlDistance = 5;
            // 
            // layoutControlItem_Inicio
            // 
            this.layoutControlItem_Inicio.Control = this.dateEdit_Inicio;
            this.layoutControlItem_Inicio.Location = new System.Drawing.Point(0, 41);
            this.layoutControlItem_Inicio.Name = "layoutControlItem_Inicio";
            this.layoutControlItem_Inicio.Size = new System.Drawing.Size(516, 24);
            this.layoutControlItem_Inicio.Text = "A partir de:";
            this.layoutControlItem_Inicio.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem_Observacoes
            // 
            this.layoutControlItem_Observacoes.Control = this.textEdit_Observacoes;
            this.layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 65);
            this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            this.layoutControlItem_Observacoes.Size = new System.Drawing.Size(516, 24);
            this.layoutControlItem_Observacoes.Text = "Observação:";
            this.layoutControlItem_Observacoes.TextSize = new System.Drawing.Size(70, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 89);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(516, 31);
            // 
            // frmCALTARIX_Reajuste_Massa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 124);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmCALTARIX_Reajuste_Massa";
            this.Text = "Reajuste em Massa";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
