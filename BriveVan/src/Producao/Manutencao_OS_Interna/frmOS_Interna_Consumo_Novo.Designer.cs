namespace BriveVan.Producao.Manutencao_OS_Interna
{
    partial class frmOS_Interna_Consumo_Novo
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Almoxarifado = new DevExpress.XtraEditors.TextEdit();
            this.caltarixTextEditNumero_Custo_Unitario = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_Quantidade = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.searchLookUpEdit_Operador = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.textEdit_Tipo_Movimento = new DevExpress.XtraEditors.TextEdit();
            this.caltarixTextEditNumero_Custo_Total = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Operador = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixFiltro_Produto_Consumo_searchLookUpEdit1 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Consumo_searchLookUpEdit();
            this.Operadores = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.evranoCadastro_Validar = new CALTARIX.Winforms.Componentes.EVRANOCadastro(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Almoxarifado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Operador.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tipo_Movimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Operador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Almoxarifado);
            this.layoutControl1.Controls.Add(this.caltarixTextEditNumero_Custo_Unitario);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Produto_Consumo_searchLookUpEdit1);
            this.layoutControl1.Controls.Add(this.caltarixTextEditNumero_Quantidade);
            this.layoutControl1.Controls.Add(this.searchLookUpEdit_Operador);
            this.layoutControl1.Controls.Add(this.textEdit_Tipo_Movimento);
            this.layoutControl1.Controls.Add(this.caltarixTextEditNumero_Custo_Total);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(414, 370, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(640, 142);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Almoxarifado
            // 
            this.textEdit_Almoxarifado.Location = new System.Drawing.Point(105, 36);
            this.textEdit_Almoxarifado.Name = "textEdit_Almoxarifado";
            this.textEdit_Almoxarifado.Properties.ReadOnly = true;
            this.textEdit_Almoxarifado.Size = new System.Drawing.Size(523, 20);
            this.textEdit_Almoxarifado.StyleController = this.layoutControl1;
            this.textEdit_Almoxarifado.TabIndex = 18;
            // 
            // caltarixTextEditNumero_Custo_Unitario
            // 
            this.caltarixTextEditNumero_Custo_Unitario.Location = new System.Drawing.Point(303, 108);
            this.caltarixTextEditNumero_Custo_Unitario.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Custo_Unitario.Mascara = "#,###,###,##0.0000";
            this.caltarixTextEditNumero_Custo_Unitario.Name = "caltarixTextEditNumero_Custo_Unitario";
            this.caltarixTextEditNumero_Custo_Unitario.ReadOnly = true;
            this.caltarixTextEditNumero_Custo_Unitario.Size = new System.Drawing.Size(113, 20);
            this.caltarixTextEditNumero_Custo_Unitario.TabIndex = 7;
            this.caltarixTextEditNumero_Custo_Unitario.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // caltarixTextEditNumero_Quantidade
            // 
            this.caltarixTextEditNumero_Quantidade.Location = new System.Drawing.Point(105, 108);
            this.caltarixTextEditNumero_Quantidade.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Quantidade.Name = "caltarixTextEditNumero_Quantidade";
            this.caltarixTextEditNumero_Quantidade.Size = new System.Drawing.Size(101, 20);
            this.caltarixTextEditNumero_Quantidade.TabIndex = 7;
            this.caltarixTextEditNumero_Quantidade.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // searchLookUpEdit_Operador
            // 
            this.searchLookUpEdit_Operador.EditValue = "";
            this.searchLookUpEdit_Operador.Location = new System.Drawing.Point(105, 12);
            this.searchLookUpEdit_Operador.Name = "searchLookUpEdit_Operador";
            this.searchLookUpEdit_Operador.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Operador.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Operador.Size = new System.Drawing.Size(523, 20);
            this.searchLookUpEdit_Operador.StyleController = this.layoutControl1;
            this.searchLookUpEdit_Operador.TabIndex = 17;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Operadores});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // textEdit_Tipo_Movimento
            // 
            this.textEdit_Tipo_Movimento.Location = new System.Drawing.Point(105, 60);
            this.textEdit_Tipo_Movimento.Name = "textEdit_Tipo_Movimento";
            this.textEdit_Tipo_Movimento.Properties.ReadOnly = true;
            this.textEdit_Tipo_Movimento.Size = new System.Drawing.Size(523, 20);
            this.textEdit_Tipo_Movimento.StyleController = this.layoutControl1;
            this.textEdit_Tipo_Movimento.TabIndex = 18;
            // 
            // caltarixTextEditNumero_Custo_Total
            // 
            this.caltarixTextEditNumero_Custo_Total.Location = new System.Drawing.Point(513, 108);
            this.caltarixTextEditNumero_Custo_Total.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Custo_Total.Name = "caltarixTextEditNumero_Custo_Total";
            this.caltarixTextEditNumero_Custo_Total.ReadOnly = true;
            this.caltarixTextEditNumero_Custo_Total.Size = new System.Drawing.Size(115, 20);
            this.caltarixTextEditNumero_Custo_Total.TabIndex = 7;
            this.caltarixTextEditNumero_Custo_Total.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem_Operador,
            this.layoutControlItem1,
            this.layoutControlItem5});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(640, 142);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_Tipo_Movimento;
            this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem4.CustomizationFormText = "Tipo de Movimento";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItem4.Text = "Tipo de Movimento";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEdit_Almoxarifado;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItem6.Text = "Almoxarifado:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem_Operador
            // 
            this.layoutControlItem_Operador.Control = this.searchLookUpEdit_Operador;
            this.layoutControlItem_Operador.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem_Operador.CustomizationFormText = "Operador:";
            this.layoutControlItem_Operador.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Operador.Name = "layoutControlItem_Operador";
            this.layoutControlItem_Operador.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItem_Operador.Text = "Operador:";
            this.layoutControlItem_Operador.TextSize = new System.Drawing.Size(90, 13);
            // 
            // caltarixFiltro_Produto_Consumo_searchLookUpEdit1
            // 
            this.caltarixFiltro_Produto_Consumo_searchLookUpEdit1.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Produto_Consumo_searchLookUpEdit1.Location = new System.Drawing.Point(105, 84);
            this.caltarixFiltro_Produto_Consumo_searchLookUpEdit1.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Produto_Consumo_searchLookUpEdit1.Name = "caltarixFiltro_Produto_Consumo_searchLookUpEdit1";
            this.caltarixFiltro_Produto_Consumo_searchLookUpEdit1.Produto = null;
            this.caltarixFiltro_Produto_Consumo_searchLookUpEdit1.Size = new System.Drawing.Size(523, 20);
            this.caltarixFiltro_Produto_Consumo_searchLookUpEdit1.TabIndex = 6;
            // 
            // Operadores
            // 
            this.Operadores.Caption = "Operadores";
            this.Operadores.FieldName = "tcpr_alia";
            this.Operadores.Name = "Operadores";
            this.Operadores.Visible = true;
            this.Operadores.VisibleIndex = 0;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.caltarixFiltro_Produto_Consumo_searchLookUpEdit1;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(186, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Produto:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.caltarixTextEditNumero_Quantidade;
            this.layoutControlItem2.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(186, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(198, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Quantidade:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.caltarixTextEditNumero_Custo_Unitario;
            this.layoutControlItem1.Location = new System.Drawing.Point(198, 96);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(186, 25);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(210, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Custo Unitário:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.caltarixTextEditNumero_Custo_Total;
            this.layoutControlItem5.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem5.CustomizationFormText = "Custo Unitário:";
            this.layoutControlItem5.Location = new System.Drawing.Point(408, 96);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(186, 25);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(212, 26);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Custo Total:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(90, 13);
            // 
            // evranoCadastro_Validar
            // 
            this.evranoCadastro_Validar.Chave = "";
            this.evranoCadastro_Validar.Estado_Cadastro = default(CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro);
            // 
            // frmOS_Interna_Consumo_Novo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 142);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmOS_Interna_Consumo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Consumo de Materiais";
            this.Load += new System.EventHandler(this.frmOS_Interna_Consumo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Almoxarifado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Operador.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tipo_Movimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Operador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Validar;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Consumo_searchLookUpEdit caltarixFiltro_Produto_Consumo_searchLookUpEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Custo_Unitario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Quantidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Operador;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn Operadores;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Operador;
        private DevExpress.XtraEditors.TextEdit textEdit_Almoxarifado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.TextEdit textEdit_Tipo_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Custo_Total;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    }
}
