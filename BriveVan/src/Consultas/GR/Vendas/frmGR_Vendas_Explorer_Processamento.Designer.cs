namespace BriveVan.Consultas.GR.Vendas
{
    partial class frmGR_Vendas_Explorer_Processamento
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.uscFiltro_Vendedor = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Ano = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Mes_Inicial = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Mes_Final = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Metas = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Ano.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Mes_Inicial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Mes_Final.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Metas.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 105);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(50, 13);
            this.labelControl2.TabIndex = 28;
            this.labelControl2.Text = "Vendedor:";
            // 
            // uscFiltro_Vendedor
            // 
            this.uscFiltro_Vendedor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uscFiltro_Vendedor.Location = new System.Drawing.Point(99, 102);
            this.uscFiltro_Vendedor.Margin = new System.Windows.Forms.Padding(2);
            this.uscFiltro_Vendedor.Name = "uscFiltro_Vendedor";
            this.uscFiltro_Vendedor.Size = new System.Drawing.Size(462, 20);
            this.uscFiltro_Vendedor.TabIndex = 26;
            this.uscFiltro_Vendedor.CALTARIX_Vendedor = null;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(101, 58);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(23, 13);
            this.labelControl4.TabIndex = 33;
            this.labelControl4.Text = "Ano:";
            // 
            // comboBoxEdit_Ano
            // 
            this.comboBoxEdit_Ano.Location = new System.Drawing.Point(99, 77);
            this.comboBoxEdit_Ano.Name = "comboBoxEdit_Ano";
            this.comboBoxEdit_Ano.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Ano.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Ano.Size = new System.Drawing.Size(57, 20);
            this.comboBoxEdit_Ano.TabIndex = 36;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(164, 58);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(17, 13);
            this.labelControl5.TabIndex = 34;
            this.labelControl5.Text = "De:";
            // 
            // comboBoxEdit_Mes_Inicial
            // 
            this.comboBoxEdit_Mes_Inicial.Location = new System.Drawing.Point(162, 77);
            this.comboBoxEdit_Mes_Inicial.Name = "comboBoxEdit_Mes_Inicial";
            this.comboBoxEdit_Mes_Inicial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Mes_Inicial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Mes_Inicial.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEdit_Mes_Inicial.TabIndex = 37;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(270, 58);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(21, 13);
            this.labelControl6.TabIndex = 35;
            this.labelControl6.Text = "Até:";
            // 
            // comboBoxEdit_Mes_Final
            // 
            this.comboBoxEdit_Mes_Final.Location = new System.Drawing.Point(268, 77);
            this.comboBoxEdit_Mes_Final.Name = "comboBoxEdit_Mes_Final";
            this.comboBoxEdit_Mes_Final.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Mes_Final.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Mes_Final.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEdit_Mes_Final.TabIndex = 38;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 80);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(40, 13);
            this.labelControl1.TabIndex = 28;
            this.labelControl1.Text = "Período:";
            // 
            // comboBoxEdit_Metas
            // 
            this.comboBoxEdit_Metas.Location = new System.Drawing.Point(12, 32);
            this.comboBoxEdit_Metas.Name = "comboBoxEdit_Metas";
            this.comboBoxEdit_Metas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Metas.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Metas.Size = new System.Drawing.Size(391, 20);
            this.comboBoxEdit_Metas.TabIndex = 39;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 13);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(89, 13);
            this.labelControl3.TabIndex = 40;
            this.labelControl3.Text = "Esquema de Meta:";
            // 
            // frmGR_Vendas_Explorer_Processamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 135);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.comboBoxEdit_Metas);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.comboBoxEdit_Ano);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.comboBoxEdit_Mes_Inicial);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.comboBoxEdit_Mes_Final);
            this.Controls.Add(this.uscFiltro_Vendedor);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.Name = "frmGR_Explorer_Pre_Processamento";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pré-Processamento de Repositório";
            this.Load += new System.EventHandler(this.frmProcessamento_GR_Novo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Ano.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Mes_Inicial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Mes_Final.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Metas.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit uscFiltro_Vendedor;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Ano;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Mes_Inicial;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Mes_Final;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Metas;
        private DevExpress.XtraEditors.LabelControl labelControl3;
    }
}
