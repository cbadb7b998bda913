namespace BriveVan.Financeiro
{
    partial class frmPre_Despesa_Desdobramento
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_Data_Base = new DevExpress.XtraEditors.DateEdit();
            this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Condicao = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Base.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Base.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButton_Fechar.Location = new System.Drawing.Point(620, 67);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(95, 30);
            this.simpleButton_Fechar.TabIndex = 2;
            this.simpleButton_Fechar.Text = "&Fechar";
            // 
            // simpleButton_Salvar
            // 
            this.simpleButton_Salvar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButton_Salvar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.simpleButton_Salvar.Appearance.Options.UseFont = true;
            this.simpleButton_Salvar.Location = new System.Drawing.Point(519, 67);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new System.Drawing.Size(95, 30);
            this.simpleButton_Salvar.TabIndex = 1;
            this.simpleButton_Salvar.Text = "&Salvar";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(120, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Condição de Pagamento:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 69);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(274, 13);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "Data de partida para o desdobramento dos vencimentos:";
            // 
            // dateEdit_Data_Base
            // 
            this.dateEdit_Data_Base.EditValue = null;
            this.dateEdit_Data_Base.Location = new System.Drawing.Point(292, 66);
            this.dateEdit_Data_Base.Name = "dateEdit_Data_Base";
            this.dateEdit_Data_Base.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Base.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Base.Size = new System.Drawing.Size(120, 20);
            this.dateEdit_Data_Base.TabIndex = 5;
            // 
            // uscFiltro_Condicao_Pagto_Persistencia_Simples_Condicao
            // 
            this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Condicao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Condicao.Condicao_Pagamento = null;
            this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Condicao.Location = new System.Drawing.Point(12, 29);
            this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Condicao.Name = "uscFiltro_Condicao_Pagto_Persistencia_Simples_Condicao";
            this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Condicao.Size = new System.Drawing.Size(703, 20);
            this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Condicao.TabIndex = 0;
            // 
            // frmPre_Despesa_Desdobramento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(727, 107);
            this.Controls.Add(this.simpleButton_Fechar);
            this.Controls.Add(this.simpleButton_Salvar);
            this.Controls.Add(this.dateEdit_Data_Base);
            this.Controls.Add(this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Condicao);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmPre_Despesa_Desdobramento";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Desdobramento de Pré-Despesa";
            this.Load += new System.EventHandler(this.frmPre_Despesa_Desdobramento_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Base.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Base.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit uscFiltro_Condicao_Pagto_Persistencia_Simples_Condicao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Base;
    }
}
