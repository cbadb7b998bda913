namespace BriveVan.Cadastros.Producao.Manutencao_Tipo_Status_OP
{
    partial class frmTipo_OP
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
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Quarentena = new DevExpress.XtraEditors.CheckEdit();
            this.caltarixFiltro_Almoxarifado_MP = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.caltarixFiltro_Almoxarifado_WIP = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.caltarixFiltro_Almoxarifado_PA = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Codigo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Codigo = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Quarentena = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Sugestao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_MP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_WIP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_PA = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Rodape = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Quarentena.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quarentena)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Sugestao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_MP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_WIP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_PA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_Codigo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Quarentena);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Almoxarifado_MP);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Almoxarifado_WIP);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Almoxarifado_PA);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(480, 220);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(121, 4);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Size = new System.Drawing.Size(61, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl_Principal;
            this.textEdit_Codigo.TabIndex = 0;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(121, 28);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Size = new System.Drawing.Size(355, 20);
            this.textEdit_Nome.StyleController = this.layoutControl_Principal;
            this.textEdit_Nome.TabIndex = 1;
            // 
            // checkEdit_Quarentena
            // 
            this.checkEdit_Quarentena.Location = new System.Drawing.Point(121, 52);
            this.checkEdit_Quarentena.Name = "checkEdit_Quarentena";
            this.checkEdit_Quarentena.Properties.Caption = "Habilitar quarentena na baixa da OP";
            this.checkEdit_Quarentena.Size = new System.Drawing.Size(355, 20);
            this.checkEdit_Quarentena.StyleController = this.layoutControl_Principal;
            this.checkEdit_Quarentena.TabIndex = 2;
            // 
            // caltarixFiltro_Almoxarifado_MP
            // 
            this.caltarixFiltro_Almoxarifado_MP.Almoxarifado = null;
            this.caltarixFiltro_Almoxarifado_MP.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Almoxarifado_MP.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Almoxarifado_MP.Location = new System.Drawing.Point(127, 103);
            this.caltarixFiltro_Almoxarifado_MP.Name = "caltarixFiltro_Almoxarifado_MP";
            this.caltarixFiltro_Almoxarifado_MP.Size = new System.Drawing.Size(343, 20);
            this.caltarixFiltro_Almoxarifado_MP.TabIndex = 3;
            // 
            // caltarixFiltro_Almoxarifado_WIP
            // 
            this.caltarixFiltro_Almoxarifado_WIP.Almoxarifado = null;
            this.caltarixFiltro_Almoxarifado_WIP.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Almoxarifado_WIP.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Almoxarifado_WIP.Location = new System.Drawing.Point(127, 127);
            this.caltarixFiltro_Almoxarifado_WIP.Name = "caltarixFiltro_Almoxarifado_WIP";
            this.caltarixFiltro_Almoxarifado_WIP.Size = new System.Drawing.Size(343, 20);
            this.caltarixFiltro_Almoxarifado_WIP.TabIndex = 4;
            // 
            // caltarixFiltro_Almoxarifado_PA
            // 
            this.caltarixFiltro_Almoxarifado_PA.Almoxarifado = null;
            this.caltarixFiltro_Almoxarifado_PA.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Almoxarifado_PA.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Almoxarifado_PA.Location = new System.Drawing.Point(127, 151);
            this.caltarixFiltro_Almoxarifado_PA.Name = "caltarixFiltro_Almoxarifado_PA";
            this.caltarixFiltro_Almoxarifado_PA.Size = new System.Drawing.Size(343, 20);
            this.caltarixFiltro_Almoxarifado_PA.TabIndex = 5;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Codigo,
            this.emptySpaceItem_Codigo,
            this.layoutControlItem_Nome,
            this.layoutControlItem_Quarentena,
            this.layoutControlGroup_Sugestao,
            this.emptySpaceItem_Rodape});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(480, 220);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Codigo
            // 
            this.layoutControlItem_Codigo.Control = this.textEdit_Codigo;
            this.layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
            this.layoutControlItem_Codigo.Size = new System.Drawing.Size(182, 24);
            this.layoutControlItem_Codigo.Text = "Código:";
            this.layoutControlItem_Codigo.TextSize = new System.Drawing.Size(105, 13);
            // 
            // emptySpaceItem_Codigo
            // 
            this.emptySpaceItem_Codigo.Location = new System.Drawing.Point(182, 0);
            this.emptySpaceItem_Codigo.Name = "emptySpaceItem_Codigo";
            this.emptySpaceItem_Codigo.Size = new System.Drawing.Size(294, 24);
            // 
            // layoutControlItem_Nome
            // 
            this.layoutControlItem_Nome.Control = this.textEdit_Nome;
            this.layoutControlItem_Nome.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Nome.Name = "layoutControlItem_Nome";
            this.layoutControlItem_Nome.Size = new System.Drawing.Size(476, 24);
            this.layoutControlItem_Nome.Text = "Nome:";
            this.layoutControlItem_Nome.TextSize = new System.Drawing.Size(105, 13);
            // 
            // layoutControlItem_Quarentena
            // 
            this.layoutControlItem_Quarentena.Control = this.checkEdit_Quarentena;
            this.layoutControlItem_Quarentena.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Quarentena.Name = "layoutControlItem_Quarentena";
            this.layoutControlItem_Quarentena.Size = new System.Drawing.Size(476, 24);
            this.layoutControlItem_Quarentena.Text = "Quarentena:";
            this.layoutControlItem_Quarentena.TextSize = new System.Drawing.Size(105, 13);
            // 
            // layoutControlGroup_Sugestao
            // 
            this.layoutControlGroup_Sugestao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_MP,
            this.layoutControlItem_WIP,
            this.layoutControlItem_PA});
            this.layoutControlGroup_Sugestao.Location = new System.Drawing.Point(0, 72);
            this.layoutControlGroup_Sugestao.Name = "layoutControlGroup_Sugestao";
            this.layoutControlGroup_Sugestao.Size = new System.Drawing.Size(476, 107);
            this.layoutControlGroup_Sugestao.Text = "Almoxarifados sugeridos na OP (opcionais)";
            // 
            // layoutControlItem_MP
            // 
            this.layoutControlItem_MP.Control = this.caltarixFiltro_Almoxarifado_MP;
            this.layoutControlItem_MP.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_MP.Name = "layoutControlItem_MP";
            this.layoutControlItem_MP.Size = new System.Drawing.Size(452, 24);
            this.layoutControlItem_MP.Text = "Matéria-prima:";
            this.layoutControlItem_MP.TextSize = new System.Drawing.Size(105, 13);
            // 
            // layoutControlItem_WIP
            // 
            this.layoutControlItem_WIP.Control = this.caltarixFiltro_Almoxarifado_WIP;
            this.layoutControlItem_WIP.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_WIP.Name = "layoutControlItem_WIP";
            this.layoutControlItem_WIP.Size = new System.Drawing.Size(452, 24);
            this.layoutControlItem_WIP.Text = "WIP:";
            this.layoutControlItem_WIP.TextSize = new System.Drawing.Size(105, 13);
            // 
            // layoutControlItem_PA
            // 
            this.layoutControlItem_PA.Control = this.caltarixFiltro_Almoxarifado_PA;
            this.layoutControlItem_PA.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_PA.Name = "layoutControlItem_PA";
            this.layoutControlItem_PA.Size = new System.Drawing.Size(452, 24);
            this.layoutControlItem_PA.Text = "Produto acabado:";
            this.layoutControlItem_PA.TextSize = new System.Drawing.Size(105, 13);
            // 
            // emptySpaceItem_Rodape
            // 
            this.emptySpaceItem_Rodape.Location = new System.Drawing.Point(0, 179);
            this.emptySpaceItem_Rodape.Name = "emptySpaceItem_Rodape";
            this.emptySpaceItem_Rodape.Size = new System.Drawing.Size(476, 37);
            // 
            // frmTipo_OP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 220);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmTipo_OP";
            this.Text = "Tipo de OP";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Quarentena.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quarentena)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Sugestao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_MP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_WIP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_PA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Quarentena;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_MP;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_WIP;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_PA;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Quarentena;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Sugestao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_MP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_WIP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_PA;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Rodape;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
    }
}
