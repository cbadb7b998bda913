namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    partial class uscOS_Gerar_Orcamento_Cabecalho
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Frete = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Serie = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Tipo_Pedido = new DevExpress.XtraEditors.ComboBoxEdit();
            this.caltarixFiltro_Vendedor_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
            this.caltarixFiltro_Filial_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Filial = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Vendedor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_Pedido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Serie = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Frete = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Frete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Pedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Pedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Serie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frete)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Frete);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Serie);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Tipo_Pedido);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Vendedor_searchLookUpEdit);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Filial_searchLookUpEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(900, 96);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_Frete
            // 
            this.comboBoxEdit_Frete.Location = new System.Drawing.Point(560, 50);
            this.comboBoxEdit_Frete.Name = "comboBoxEdit_Frete";
            this.comboBoxEdit_Frete.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Frete.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Frete.Size = new System.Drawing.Size(338, 20);
            this.comboBoxEdit_Frete.StyleController = this.layoutControl1;
            this.comboBoxEdit_Frete.TabIndex = 5;
            // 
            // comboBoxEdit_Serie
            // 
            this.comboBoxEdit_Serie.Location = new System.Drawing.Point(108, 50);
            this.comboBoxEdit_Serie.Name = "comboBoxEdit_Serie";
            this.comboBoxEdit_Serie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Serie.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Serie.Size = new System.Drawing.Size(342, 20);
            this.comboBoxEdit_Serie.StyleController = this.layoutControl1;
            this.comboBoxEdit_Serie.TabIndex = 4;
            // 
            // comboBoxEdit_Tipo_Pedido
            // 
            this.comboBoxEdit_Tipo_Pedido.Location = new System.Drawing.Point(560, 26);
            this.comboBoxEdit_Tipo_Pedido.Name = "comboBoxEdit_Tipo_Pedido";
            this.comboBoxEdit_Tipo_Pedido.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Pedido.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Tipo_Pedido.Size = new System.Drawing.Size(338, 20);
            this.comboBoxEdit_Tipo_Pedido.StyleController = this.layoutControl1;
            this.comboBoxEdit_Tipo_Pedido.TabIndex = 3;
            // 
            // caltarixFiltro_Vendedor_searchLookUpEdit
            // 
            this.caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Vendedor = null;
            this.caltarixFiltro_Vendedor_searchLookUpEdit.Location = new System.Drawing.Point(108, 26);
            this.caltarixFiltro_Vendedor_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Vendedor_searchLookUpEdit.Name = "caltarixFiltro_Vendedor_searchLookUpEdit";
            this.caltarixFiltro_Vendedor_searchLookUpEdit.Size = new System.Drawing.Size(342, 20);
            this.caltarixFiltro_Vendedor_searchLookUpEdit.TabIndex = 2;
            // 
            // caltarixFiltro_Tipo_Movimento_searchLookUpEdit
            // 
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Opcao_Selecionada = BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Nao_Selecionado;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Buscar = true;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = null;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Location = new System.Drawing.Point(560, 2);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Name = "caltarixFiltro_Tipo_Movimento_searchLookUpEdit";
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Size = new System.Drawing.Size(338, 20);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.TabIndex = 1;
            // 
            // caltarixFiltro_Filial_searchLookUpEdit
            // 
            this.caltarixFiltro_Filial_searchLookUpEdit.Filial = null;
            this.caltarixFiltro_Filial_searchLookUpEdit.Location = new System.Drawing.Point(108, 2);
            this.caltarixFiltro_Filial_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial_searchLookUpEdit.Name = "caltarixFiltro_Filial_searchLookUpEdit";
            this.caltarixFiltro_Filial_searchLookUpEdit.Size = new System.Drawing.Size(342, 20);
            this.caltarixFiltro_Filial_searchLookUpEdit.TabIndex = 0;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Filial,
            this.layoutControlItem_Tipo_Movimento,
            this.layoutControlItem_Vendedor,
            this.layoutControlItem_Tipo_Pedido,
            this.layoutControlItem_Serie,
            this.layoutControlItem_Frete});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(900, 96);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Filial
            // 
            this.layoutControlItem_Filial.Control = this.caltarixFiltro_Filial_searchLookUpEdit;
            this.layoutControlItem_Filial.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Filial.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Filial.MinSize = new System.Drawing.Size(209, 24);
            this.layoutControlItem_Filial.Name = "layoutControlItem_Filial";
            this.layoutControlItem_Filial.Size = new System.Drawing.Size(452, 24);
            this.layoutControlItem_Filial.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Filial.Text = "Filial:";
            this.layoutControlItem_Filial.TextSize = new System.Drawing.Size(94, 13);
            // 
            // layoutControlItem_Tipo_Movimento
            // 
            this.layoutControlItem_Tipo_Movimento.Control = this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit;
            this.layoutControlItem_Tipo_Movimento.Location = new System.Drawing.Point(452, 0);
            this.layoutControlItem_Tipo_Movimento.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Tipo_Movimento.MinSize = new System.Drawing.Size(209, 24);
            this.layoutControlItem_Tipo_Movimento.Name = "layoutControlItem_Tipo_Movimento";
            this.layoutControlItem_Tipo_Movimento.Size = new System.Drawing.Size(448, 24);
            this.layoutControlItem_Tipo_Movimento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Tipo_Movimento.Text = "Tipo de Movimento:";
            this.layoutControlItem_Tipo_Movimento.TextSize = new System.Drawing.Size(94, 13);
            // 
            // layoutControlItem_Vendedor
            // 
            this.layoutControlItem_Vendedor.Control = this.caltarixFiltro_Vendedor_searchLookUpEdit;
            this.layoutControlItem_Vendedor.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Vendedor.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Vendedor.MinSize = new System.Drawing.Size(209, 24);
            this.layoutControlItem_Vendedor.Name = "layoutControlItem_Vendedor";
            this.layoutControlItem_Vendedor.Size = new System.Drawing.Size(452, 24);
            this.layoutControlItem_Vendedor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Vendedor.Text = "Vendedor:";
            this.layoutControlItem_Vendedor.TextSize = new System.Drawing.Size(94, 13);
            // 
            // layoutControlItem_Tipo_Pedido
            // 
            this.layoutControlItem_Tipo_Pedido.Control = this.comboBoxEdit_Tipo_Pedido;
            this.layoutControlItem_Tipo_Pedido.Location = new System.Drawing.Point(452, 24);
            this.layoutControlItem_Tipo_Pedido.Name = "layoutControlItem_Tipo_Pedido";
            this.layoutControlItem_Tipo_Pedido.Size = new System.Drawing.Size(448, 24);
            this.layoutControlItem_Tipo_Pedido.Text = "Tipo de Pedido:";
            this.layoutControlItem_Tipo_Pedido.TextSize = new System.Drawing.Size(94, 13);
            // 
            // layoutControlItem_Serie
            // 
            this.layoutControlItem_Serie.Control = this.comboBoxEdit_Serie;
            this.layoutControlItem_Serie.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Serie.Name = "layoutControlItem_Serie";
            this.layoutControlItem_Serie.Size = new System.Drawing.Size(452, 48);
            this.layoutControlItem_Serie.Text = "Série:";
            this.layoutControlItem_Serie.TextSize = new System.Drawing.Size(94, 13);
            // 
            // layoutControlItem_Frete
            // 
            this.layoutControlItem_Frete.Control = this.comboBoxEdit_Frete;
            this.layoutControlItem_Frete.Location = new System.Drawing.Point(452, 48);
            this.layoutControlItem_Frete.Name = "layoutControlItem_Frete";
            this.layoutControlItem_Frete.Size = new System.Drawing.Size(448, 48);
            this.layoutControlItem_Frete.Text = "Tipo de Frete:";
            this.layoutControlItem_Frete.TextSize = new System.Drawing.Size(94, 13);
            // 
            // uscOS_Gerar_Orcamento_Cabecalho
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscOS_Gerar_Orcamento_Cabecalho";
            this.Size = new System.Drawing.Size(900, 96);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Frete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Pedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Pedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Serie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frete)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Tipo_Movimento_searchLookUpEdit;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_searchLookUpEdit;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Pedido;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Serie;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Frete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vendedor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Pedido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Serie;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Frete;
    }
}
