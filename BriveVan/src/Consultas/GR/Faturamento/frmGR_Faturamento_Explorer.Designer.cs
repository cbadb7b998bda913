namespace BriveVan.Consultas.GR.Faturamento
{
    partial class frmGR_Faturamento_Explorer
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
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Processar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Preparar_Repositorio = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Ajustes = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_GR = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Execucao = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Pre_Processamento = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Fechar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.navBarItem1 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem2 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem3 = new DevExpress.XtraNavBar.NavBarItem();
            this.comboBoxEdit_Metas = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.uscFiltro_Vendedor_Movimento = new BriveVan.Consultas.Filtros.uscFiltro_Vendedor_GR();
            this.comboBoxEdit_Mes_Final = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Mes_Inicial = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Ano = new DevExpress.XtraEditors.ComboBoxEdit();
            this.xtraUserControl_Main = new DevExpress.XtraEditors.XtraUserControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ribbonPageGroup_Dorvevia = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem_Dorvevia_Imprimir_Resumo = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Metas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Mes_Final.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Mes_Inicial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Ano.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.ribbon_Principal.SearchEditItem,
            this.barButtonItem_Processar,
            this.barButtonItem_Preparar_Repositorio,
            this.barButtonItem_Fechar,
            this.barButtonItem_Ajustes,
            this.barButtonItem_Dorvevia_Imprimir_Resumo});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 6;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_GR});
            this.ribbon_Principal.Size = new System.Drawing.Size(1078, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Processar
            // 
            this.barButtonItem_Processar.Caption = "Processar";
            this.barButtonItem_Processar.Id = 1;
            this.barButtonItem_Processar.Name = "barButtonItem_Processar";
            // 
            // barButtonItem_Preparar_Repositorio
            // 
            this.barButtonItem_Preparar_Repositorio.Caption = "Preparar Repositório";
            this.barButtonItem_Preparar_Repositorio.Id = 2;
            this.barButtonItem_Preparar_Repositorio.Name = "barButtonItem_Preparar_Repositorio";
            // 
            // barButtonItem_Fechar
            // 
            this.barButtonItem_Fechar.Caption = "Fechar";
            this.barButtonItem_Fechar.Id = 3;
            this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
            this.barButtonItem_Fechar.Tag = "##";
            // 
            // barButtonItem_Ajustes
            // 
            this.barButtonItem_Ajustes.Caption = "Lançamentos de Ajuste";
            this.barButtonItem_Ajustes.Id = 4;
            this.barButtonItem_Ajustes.Name = "barButtonItem_Ajustes";
            // 
            // ribbonPage_GR
            // 
            this.ribbonPage_GR.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Execucao,
            this.ribbonPageGroup_Pre_Processamento,
            this.ribbonPageGroup_Dorvevia,
            this.ribbonPageGroup_Fechar});
            this.ribbonPage_GR.Name = "ribbonPage_GR";
            this.ribbonPage_GR.Text = "GR Explorer";
            // 
            // ribbonPageGroup_Execucao
            // 
            this.ribbonPageGroup_Execucao.AllowTextClipping = false;
            this.ribbonPageGroup_Execucao.ItemLinks.Add(this.barButtonItem_Processar);
            this.ribbonPageGroup_Execucao.Name = "ribbonPageGroup_Execucao";
            this.ribbonPageGroup_Execucao.Text = "Execução";
            // 
            // ribbonPageGroup_Pre_Processamento
            // 
            this.ribbonPageGroup_Pre_Processamento.AllowTextClipping = false;
            this.ribbonPageGroup_Pre_Processamento.ItemLinks.Add(this.barButtonItem_Preparar_Repositorio);
            this.ribbonPageGroup_Pre_Processamento.ItemLinks.Add(this.barButtonItem_Ajustes);
            this.ribbonPageGroup_Pre_Processamento.Name = "ribbonPageGroup_Pre_Processamento";
            this.ribbonPageGroup_Pre_Processamento.Text = "Pré-Processamento";
            // 
            // ribbonPageGroup_Fechar
            // 
            this.ribbonPageGroup_Fechar.AllowTextClipping = false;
            this.ribbonPageGroup_Fechar.ItemLinks.Add(this.barButtonItem_Fechar);
            this.ribbonPageGroup_Fechar.Name = "ribbonPageGroup_Fechar";
            this.ribbonPageGroup_Fechar.Text = "Fechar";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 619);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1078, 24);
            // 
            // navBarItem1
            // 
            this.navBarItem1.Caption = "navBarItem1";
            this.navBarItem1.Name = "navBarItem1";
            // 
            // navBarItem2
            // 
            this.navBarItem2.Caption = "navBarItem2";
            this.navBarItem2.Name = "navBarItem2";
            // 
            // navBarItem3
            // 
            this.navBarItem3.Caption = "navBarItem3";
            this.navBarItem3.Name = "navBarItem3";
            // 
            // comboBoxEdit_Metas
            // 
            this.comboBoxEdit_Metas.Location = new System.Drawing.Point(5, 23);
            this.comboBoxEdit_Metas.MenuManager = this.ribbon_Principal;
            this.comboBoxEdit_Metas.Name = "comboBoxEdit_Metas";
            this.comboBoxEdit_Metas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Metas.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Metas.Size = new System.Drawing.Size(181, 20);
            this.comboBoxEdit_Metas.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Metas.TabIndex = 34;
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.uscFiltro_Vendedor_Movimento);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Mes_Final);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Mes_Inicial);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Ano);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Metas);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Main);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 158);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1078, 461);
            this.layoutControl_Principal.TabIndex = 44;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // uscFiltro_Vendedor_Movimento
            // 
            this.uscFiltro_Vendedor_Movimento.Location = new System.Drawing.Point(520, 23);
            this.uscFiltro_Vendedor_Movimento.Margin = new System.Windows.Forms.Padding(2);
            this.uscFiltro_Vendedor_Movimento.Name = "uscFiltro_Vendedor_Movimento";
            this.uscFiltro_Vendedor_Movimento.Size = new System.Drawing.Size(415, 20);
            this.uscFiltro_Vendedor_Movimento.TabIndex = 0;
            this.uscFiltro_Vendedor_Movimento.Vendedor = null;
            // 
            // comboBoxEdit_Mes_Final
            // 
            this.comboBoxEdit_Mes_Final.Location = new System.Drawing.Point(390, 23);
            this.comboBoxEdit_Mes_Final.Name = "comboBoxEdit_Mes_Final";
            this.comboBoxEdit_Mes_Final.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Mes_Final.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Mes_Final.Size = new System.Drawing.Size(126, 20);
            this.comboBoxEdit_Mes_Final.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Mes_Final.TabIndex = 32;
            // 
            // comboBoxEdit_Mes_Inicial
            // 
            this.comboBoxEdit_Mes_Inicial.Location = new System.Drawing.Point(260, 23);
            this.comboBoxEdit_Mes_Inicial.Name = "comboBoxEdit_Mes_Inicial";
            this.comboBoxEdit_Mes_Inicial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Mes_Inicial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Mes_Inicial.Size = new System.Drawing.Size(126, 20);
            this.comboBoxEdit_Mes_Inicial.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Mes_Inicial.TabIndex = 32;
            // 
            // comboBoxEdit_Ano
            // 
            this.comboBoxEdit_Ano.Location = new System.Drawing.Point(190, 23);
            this.comboBoxEdit_Ano.Name = "comboBoxEdit_Ano";
            this.comboBoxEdit_Ano.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Ano.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Ano.Size = new System.Drawing.Size(66, 20);
            this.comboBoxEdit_Ano.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Ano.TabIndex = 32;
            // 
            // xtraUserControl_Main
            // 
            this.xtraUserControl_Main.Location = new System.Drawing.Point(5, 47);
            this.xtraUserControl_Main.Name = "xtraUserControl_Main";
            this.xtraUserControl_Main.Size = new System.Drawing.Size(1068, 409);
            this.xtraUserControl_Main.TabIndex = 41;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.Root.Size = new System.Drawing.Size(1078, 461);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xtraUserControl_Main;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1072, 413);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.comboBoxEdit_Metas;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(185, 42);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(185, 42);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(185, 42);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Esquema de Meta:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(89, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.comboBoxEdit_Ano;
            this.layoutControlItem3.Location = new System.Drawing.Point(185, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(70, 42);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(70, 42);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(70, 42);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Ano:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(23, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.comboBoxEdit_Mes_Inicial;
            this.layoutControlItem4.Location = new System.Drawing.Point(255, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(130, 42);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(130, 42);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(130, 42);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "De:";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(17, 13);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.comboBoxEdit_Mes_Final;
            this.layoutControlItem5.Location = new System.Drawing.Point(385, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(130, 42);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(130, 42);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(130, 42);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Até:";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(21, 13);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.uscFiltro_Vendedor_Movimento;
            this.layoutControlItem6.Location = new System.Drawing.Point(515, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(419, 0);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(419, 42);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(419, 42);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Vendedor:";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(50, 13);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(934, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(138, 42);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ribbonPageGroup_Dorvevia
            // 
            this.ribbonPageGroup_Dorvevia.AllowTextClipping = false;
            this.ribbonPageGroup_Dorvevia.ItemLinks.Add(this.barButtonItem_Dorvevia_Imprimir_Resumo);
            this.ribbonPageGroup_Dorvevia.Name = "ribbonPageGroup_Dorvevia";
            this.ribbonPageGroup_Dorvevia.Text = "Customizado Cliente";
            this.ribbonPageGroup_Dorvevia.Visible = false;
            // 
            // barButtonItem_Dorvevia_Imprimir_Resumo
            // 
            this.barButtonItem_Dorvevia_Imprimir_Resumo.Caption = "Imprimir Resumo";
            this.barButtonItem_Dorvevia_Imprimir_Resumo.Id = 5;
            this.barButtonItem_Dorvevia_Imprimir_Resumo.Name = "barButtonItem_Dorvevia_Imprimir_Resumo";
            // 
            // frmGR_Faturamento_Explorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1078, 643);
            this.Controls.Add(this.layoutControl_Principal);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmGR_Faturamento_Explorer";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "GR Explorer - Faturamento";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Metas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Mes_Final.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Mes_Inicial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Ano.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_GR;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Execucao;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraNavBar.NavBarItem navBarItem1;
        private DevExpress.XtraNavBar.NavBarItem navBarItem2;
        private DevExpress.XtraNavBar.NavBarItem navBarItem3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Mes_Final;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Mes_Inicial;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Ano;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Processar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Pre_Processamento;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Preparar_Repositorio;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Fechar;
        private BriveVan.Consultas.Filtros.uscFiltro_Vendedor_GR uscFiltro_Vendedor_Movimento;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Metas;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Ajustes;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Main;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Dorvevia;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Dorvevia_Imprimir_Resumo;
    }
}
