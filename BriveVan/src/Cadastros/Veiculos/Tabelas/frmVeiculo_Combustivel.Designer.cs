namespace BriveVan.Cadastros.Veiculos.Tabelas
{
    partial class frmVeiculo_Combustivel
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
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Inativo = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Codigo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Codigo = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Inativo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Rodape = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Inativo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inativo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_Codigo);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Inativo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(557, 72);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(52, 4);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.NullText = "(gerado ao gravar)";
            this.textEdit_Codigo.Properties.ReadOnly = true;
            this.textEdit_Codigo.Size = new System.Drawing.Size(118, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl_Principal;
            this.textEdit_Codigo.TabIndex = 2;
            this.textEdit_Codigo.TabStop = false;
            // 
            // checkEdit_Inativo
            // 
            this.checkEdit_Inativo.Location = new System.Drawing.Point(467, 4);
            this.checkEdit_Inativo.Name = "checkEdit_Inativo";
            this.checkEdit_Inativo.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.checkEdit_Inativo.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit_Inativo.Properties.Caption = "Inativo";
            this.checkEdit_Inativo.Size = new System.Drawing.Size(86, 20);
            this.checkEdit_Inativo.StyleController = this.layoutControl_Principal;
            this.checkEdit_Inativo.TabIndex = 1;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(52, 28);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Size = new System.Drawing.Size(501, 20);
            this.textEdit_Nome.StyleController = this.layoutControl_Principal;
            this.textEdit_Nome.TabIndex = 0;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Codigo,
            this.emptySpaceItem_Codigo,
            this.layoutControlItem_Inativo,
            this.layoutControlItem_Nome,
            this.emptySpaceItem_Rodape});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(557, 72);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Codigo
            // 
            this.layoutControlItem_Codigo.Control = this.textEdit_Codigo;
            this.layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
            this.layoutControlItem_Codigo.Size = new System.Drawing.Size(170, 24);
            this.layoutControlItem_Codigo.Text = "Código:";
            this.layoutControlItem_Codigo.TextSize = new System.Drawing.Size(43, 13);
            // 
            // emptySpaceItem_Codigo
            // 
            this.emptySpaceItem_Codigo.Location = new System.Drawing.Point(170, 0);
            this.emptySpaceItem_Codigo.Name = "emptySpaceItem_Codigo";
            this.emptySpaceItem_Codigo.Size = new System.Drawing.Size(293, 24);
            // 
            // layoutControlItem_Inativo
            // 
            this.layoutControlItem_Inativo.Control = this.checkEdit_Inativo;
            this.layoutControlItem_Inativo.Location = new System.Drawing.Point(463, 0);
            this.layoutControlItem_Inativo.Name = "layoutControlItem_Inativo";
            this.layoutControlItem_Inativo.Size = new System.Drawing.Size(90, 24);
            this.layoutControlItem_Inativo.TextVisible = false;
            // 
            // layoutControlItem_Nome
            // 
            this.layoutControlItem_Nome.Control = this.textEdit_Nome;
            this.layoutControlItem_Nome.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Nome.Name = "layoutControlItem_Nome";
            this.layoutControlItem_Nome.Size = new System.Drawing.Size(553, 24);
            this.layoutControlItem_Nome.Text = "Nome:";
            this.layoutControlItem_Nome.TextSize = new System.Drawing.Size(43, 13);
            // 
            // emptySpaceItem_Rodape
            // 
            this.emptySpaceItem_Rodape.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItem_Rodape.Name = "emptySpaceItem_Rodape";
            this.emptySpaceItem_Rodape.Size = new System.Drawing.Size(553, 20);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmVeiculo_Combustivel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 72);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmVeiculo_Combustivel";
            this.Text = "Combustível";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Inativo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inativo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Inativo;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inativo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Rodape;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
    }
}
