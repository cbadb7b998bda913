namespace BriveVan.Cadastros.Producao.Manutencao_Tipo_Status_OP {
    partial class frmStatus_OP {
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
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.colorPickEdit_Cor = new DevExpress.XtraEditors.ColorPickEdit();
            this.checkEdit_Sem_Cor = new DevExpress.XtraEditors.CheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Codigo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Codigo = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Sem_Cor = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Rodape = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit_Cor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Sem_Cor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sem_Cor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_Codigo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Principal.Controls.Add(this.colorPickEdit_Cor);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Sem_Cor);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(440, 104);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(61, 4);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Size = new System.Drawing.Size(61, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl_Principal;
            this.textEdit_Codigo.TabIndex = 0;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(61, 28);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Size = new System.Drawing.Size(375, 20);
            this.textEdit_Nome.StyleController = this.layoutControl_Principal;
            this.textEdit_Nome.TabIndex = 1;
            // 
            // colorPickEdit_Cor
            // 
            this.colorPickEdit_Cor.EditValue = System.Drawing.Color.Empty;
            this.colorPickEdit_Cor.Location = new System.Drawing.Point(61, 52);
            this.colorPickEdit_Cor.Name = "colorPickEdit_Cor";
            this.colorPickEdit_Cor.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEdit_Cor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEdit_Cor.Size = new System.Drawing.Size(132, 20);
            this.colorPickEdit_Cor.StyleController = this.layoutControl_Principal;
            this.colorPickEdit_Cor.TabIndex = 2;
            // 
            // checkEdit_Sem_Cor
            // 
            this.checkEdit_Sem_Cor.Location = new System.Drawing.Point(197, 52);
            this.checkEdit_Sem_Cor.Name = "checkEdit_Sem_Cor";
            this.checkEdit_Sem_Cor.Properties.Caption = "Sem cor";
            this.checkEdit_Sem_Cor.Size = new System.Drawing.Size(239, 20);
            this.checkEdit_Sem_Cor.StyleController = this.layoutControl_Principal;
            this.checkEdit_Sem_Cor.TabIndex = 3;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Codigo,
            this.emptySpaceItem_Codigo,
            this.layoutControlItem_Nome,
            this.layoutControlItem_Cor,
            this.layoutControlItem_Sem_Cor,
            this.emptySpaceItem_Rodape});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(440, 104);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Codigo
            // 
            this.layoutControlItem_Codigo.Control = this.textEdit_Codigo;
            this.layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
            this.layoutControlItem_Codigo.Size = new System.Drawing.Size(122, 24);
            this.layoutControlItem_Codigo.Text = "Código:";
            this.layoutControlItem_Codigo.TextSize = new System.Drawing.Size(45, 13);
            // 
            // emptySpaceItem_Codigo
            // 
            this.emptySpaceItem_Codigo.Location = new System.Drawing.Point(122, 0);
            this.emptySpaceItem_Codigo.Name = "emptySpaceItem_Codigo";
            this.emptySpaceItem_Codigo.Size = new System.Drawing.Size(314, 24);
            // 
            // layoutControlItem_Nome
            // 
            this.layoutControlItem_Nome.Control = this.textEdit_Nome;
            this.layoutControlItem_Nome.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Nome.Name = "layoutControlItem_Nome";
            this.layoutControlItem_Nome.Size = new System.Drawing.Size(436, 24);
            this.layoutControlItem_Nome.Text = "Nome:";
            this.layoutControlItem_Nome.TextSize = new System.Drawing.Size(45, 13);
            // 
            // layoutControlItem_Cor
            // 
            this.layoutControlItem_Cor.Control = this.colorPickEdit_Cor;
            this.layoutControlItem_Cor.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Cor.Name = "layoutControlItem_Cor";
            this.layoutControlItem_Cor.Size = new System.Drawing.Size(193, 24);
            this.layoutControlItem_Cor.Text = "Cor:";
            this.layoutControlItem_Cor.TextSize = new System.Drawing.Size(45, 13);
            // 
            // layoutControlItem_Sem_Cor
            // 
            this.layoutControlItem_Sem_Cor.Control = this.checkEdit_Sem_Cor;
            this.layoutControlItem_Sem_Cor.Location = new System.Drawing.Point(193, 48);
            this.layoutControlItem_Sem_Cor.Name = "layoutControlItem_Sem_Cor";
            this.layoutControlItem_Sem_Cor.Size = new System.Drawing.Size(243, 24);
            this.layoutControlItem_Sem_Cor.TextVisible = false;
            // 
            // emptySpaceItem_Rodape
            // 
            this.emptySpaceItem_Rodape.Location = new System.Drawing.Point(0, 72);
            this.emptySpaceItem_Rodape.Name = "emptySpaceItem_Rodape";
            this.emptySpaceItem_Rodape.Size = new System.Drawing.Size(436, 28);
            // 
            // frmStatus_OP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 104);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmStatus_OP";
            this.Text = "Status de OP";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit_Cor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Sem_Cor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sem_Cor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEdit_Cor;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Sem_Cor;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Sem_Cor;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Rodape;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
    }
}
