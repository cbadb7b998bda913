namespace BriveVan.CRM.Manutencao_Visitas
{
    partial class frmManutencao_Visitas_Importar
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
            this.layoutControl_Geral = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Tipo_Cliente = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ribbonControl_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Abrir_Arquivo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Importar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Atribuir_Vendedor = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Atribuir_Cliente = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Dados = new DevExpress.XtraGrid.GridControl();
            this.gridView_Dados = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.comboBoxEdit_Formato = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Arquivo = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Formato = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraOpenFileDialog_Abrir = new DevExpress.XtraEditors.XtraOpenFileDialog();
            this.evranoBuscaSimples_Vendedor = new CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples();
            this.evranoBuscaSimples_Cliente = new CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Geral)).BeginInit();
            this.layoutControl_Geral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Cliente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Dados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Dados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Formato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Arquivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Formato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Geral
            // 
            this.layoutControl_Geral.Controls.Add(this.comboBoxEdit_Tipo_Cliente);
            this.layoutControl_Geral.Controls.Add(this.ribbonControl_Principal);
            this.layoutControl_Geral.Controls.Add(this.gridControl_Dados);
            this.layoutControl_Geral.Controls.Add(this.comboBoxEdit_Formato);
            this.layoutControl_Geral.Controls.Add(this.textEdit_Arquivo);
            this.layoutControl_Geral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Geral.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Geral.Name = "layoutControl_Geral";
            this.layoutControl_Geral.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(128, 407, 650, 400);
            this.layoutControl_Geral.Root = this.Root;
            this.layoutControl_Geral.Size = new System.Drawing.Size(966, 533);
            this.layoutControl_Geral.TabIndex = 0;
            this.layoutControl_Geral.Text = "layoutControl1";
            // 
            // comboBoxEdit_Tipo_Cliente
            // 
            this.comboBoxEdit_Tipo_Cliente.Location = new System.Drawing.Point(140, 132);
            this.comboBoxEdit_Tipo_Cliente.MenuManager = this.ribbonControl_Principal;
            this.comboBoxEdit_Tipo_Cliente.Name = "comboBoxEdit_Tipo_Cliente";
            this.comboBoxEdit_Tipo_Cliente.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Cliente.Size = new System.Drawing.Size(339, 20);
            this.comboBoxEdit_Tipo_Cliente.StyleController = this.layoutControl_Geral;
            this.comboBoxEdit_Tipo_Cliente.TabIndex = 7;
            // 
            // ribbonControl_Principal
            // 
            this.ribbonControl_Principal.AllowMinimizeRibbon = false;
            this.ribbonControl_Principal.Dock = System.Windows.Forms.DockStyle.None;
            this.ribbonControl_Principal.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Principal.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Principal.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Principal.ExpandCollapseItem,
            this.barButtonItem_Abrir_Arquivo,
            this.barButtonItem_Importar,
            this.barButtonItem_Atribuir_Vendedor,
            this.barButtonItem_Atribuir_Cliente});
            this.ribbonControl_Principal.Location = new System.Drawing.Point(4, 4);
            this.ribbonControl_Principal.MaxItemId = 7;
            this.ribbonControl_Principal.Name = "ribbonControl_Principal";
            this.ribbonControl_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Principal.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Principal.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Principal.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Principal.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Principal.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Principal.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl_Principal.ShowQatLocationSelector = false;
            this.ribbonControl_Principal.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Principal.Size = new System.Drawing.Size(958, 77);
            this.ribbonControl_Principal.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Principal.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Abrir_Arquivo
            // 
            this.barButtonItem_Abrir_Arquivo.Caption = "Carregar Arquivo";
            this.barButtonItem_Abrir_Arquivo.Id = 1;
            this.barButtonItem_Abrir_Arquivo.Name = "barButtonItem_Abrir_Arquivo";
            // 
            // barButtonItem_Importar
            // 
            this.barButtonItem_Importar.Caption = "Importar";
            this.barButtonItem_Importar.Id = 4;
            this.barButtonItem_Importar.Name = "barButtonItem_Importar";
            // 
            // barButtonItem_Atribuir_Vendedor
            // 
            this.barButtonItem_Atribuir_Vendedor.Caption = "Atribuir Vendedor";
            this.barButtonItem_Atribuir_Vendedor.Id = 5;
            this.barButtonItem_Atribuir_Vendedor.Name = "barButtonItem_Atribuir_Vendedor";
            // 
            // barButtonItem_Atribuir_Cliente
            // 
            this.barButtonItem_Atribuir_Cliente.Caption = "Atribuir Cliente";
            this.barButtonItem_Atribuir_Cliente.Id = 6;
            this.barButtonItem_Atribuir_Cliente.Name = "barButtonItem_Atribuir_Cliente";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Abrir_Arquivo);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Atribuir_Vendedor);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Atribuir_Cliente);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Importar);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "ribbonPageGroup3";
            // 
            // gridControl_Dados
            // 
            this.gridControl_Dados.Location = new System.Drawing.Point(4, 156);
            this.gridControl_Dados.MainView = this.gridView_Dados;
            this.gridControl_Dados.Name = "gridControl_Dados";
            this.gridControl_Dados.Size = new System.Drawing.Size(958, 373);
            this.gridControl_Dados.TabIndex = 6;
            this.gridControl_Dados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Dados});
            // 
            // gridView_Dados
            // 
            this.gridView_Dados.GridControl = this.gridControl_Dados;
            this.gridView_Dados.Name = "gridView_Dados";
            // 
            // comboBoxEdit_Formato
            // 
            this.comboBoxEdit_Formato.Location = new System.Drawing.Point(140, 108);
            this.comboBoxEdit_Formato.Name = "comboBoxEdit_Formato";
            this.comboBoxEdit_Formato.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Formato.Size = new System.Drawing.Size(339, 20);
            this.comboBoxEdit_Formato.StyleController = this.layoutControl_Geral;
            this.comboBoxEdit_Formato.TabIndex = 5;
            // 
            // textEdit_Arquivo
            // 
            this.textEdit_Arquivo.Location = new System.Drawing.Point(140, 84);
            this.textEdit_Arquivo.Name = "textEdit_Arquivo";
            this.textEdit_Arquivo.Properties.ReadOnly = true;
            this.textEdit_Arquivo.Size = new System.Drawing.Size(822, 20);
            this.textEdit_Arquivo.StyleController = this.layoutControl_Geral;
            this.textEdit_Arquivo.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Formato,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.layoutControlItem5,
            this.layoutControlItem2,
            this.emptySpaceItem2,
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(966, 533);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Formato
            // 
            this.layoutControlItem_Formato.Control = this.comboBoxEdit_Formato;
            this.layoutControlItem_Formato.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItem_Formato.Name = "layoutControlItem_Formato";
            this.layoutControlItem_Formato.Size = new System.Drawing.Size(479, 24);
            this.layoutControlItem_Formato.Text = "Formato do Arquivo:";
            this.layoutControlItem_Formato.TextSize = new System.Drawing.Size(133, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.gridControl_Dados;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 152);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(962, 377);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(479, 104);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(483, 24);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.ribbonControl_Principal;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 80);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(200, 80);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(962, 80);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.comboBoxEdit_Tipo_Cliente;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 128);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(479, 24);
            this.layoutControlItem2.Text = "Tipo de Cliente Prospecção:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(133, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(479, 128);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(483, 24);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Arquivo;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 80);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(962, 24);
            this.layoutControlItem1.Text = "Local do Arquivo:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(133, 13);
            // 
            // evranoBuscaSimples_Vendedor
            // 
            this.evranoBuscaSimples_Vendedor.CALTARIX_Campo_Chave = "sell_pkey";
            this.evranoBuscaSimples_Vendedor.CALTARIX_Campo_Filtrado = "sell_alia";
            this.evranoBuscaSimples_Vendedor.CALTARIX_Campo_Ordenacao = "sell_alia";
            this.evranoBuscaSimples_Vendedor.CALTARIX_Complemento_WHERE = "sell_inativo = 0";
            this.evranoBuscaSimples_Vendedor.CALTARIX_Tabela = "Seller";
            this.evranoBuscaSimples_Vendedor.CALTARIX_Tipo_BestFit = CALTARIX.Winforms.Util.eTipo_BestFit.BestFit_Nenhum_Ajuste;
            this.evranoBuscaSimples_Vendedor.CALTARIX_Titulo_Cadastro = "Vendedores";
            // 
            // evranoBuscaSimples_Cliente
            // 
            this.evranoBuscaSimples_Cliente.CALTARIX_Campo_Chave = "cust_pkey";
            this.evranoBuscaSimples_Cliente.CALTARIX_Campo_Filtrado = "cust_alia";
            this.evranoBuscaSimples_Cliente.CALTARIX_Campo_Ordenacao = "cust_alia";
            this.evranoBuscaSimples_Cliente.CALTARIX_Complemento_WHERE = "cust_status = '2'";
            this.evranoBuscaSimples_Cliente.CALTARIX_Tabela = "Customer";
            this.evranoBuscaSimples_Cliente.CALTARIX_Tipo_BestFit = CALTARIX.Winforms.Util.eTipo_BestFit.BestFit_Nenhum_Ajuste;
            this.evranoBuscaSimples_Cliente.CALTARIX_Titulo_Cadastro = "Clientes";
            // 
            // frmManutencao_Visitas_Importar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(966, 533);
            this.Controls.Add(this.layoutControl_Geral);
            this.Name = "frmManutencao_Visitas_Importar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Importação de Visitas";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Geral)).EndInit();
            this.layoutControl_Geral.ResumeLayout(false);
            this.layoutControl_Geral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Cliente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Dados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Dados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Formato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Arquivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Formato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl_Geral;
        private DevExpress.XtraGrid.GridControl gridControl_Dados;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Dados;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Formato;
        private DevExpress.XtraEditors.TextEdit textEdit_Arquivo;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Formato;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Principal;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Abrir_Arquivo;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Cliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.XtraOpenFileDialog xtraOpenFileDialog_Abrir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Importar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atribuir_Vendedor;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atribuir_Cliente;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples evranoBuscaSimples_Vendedor;
        private CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples evranoBuscaSimples_Cliente;
    }
}
