namespace BriveVan._Especifico.CalteVo
{
    partial class frmApuracao_Impostos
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
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Exportar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.panelControl_GridViewOpcoes = new DevExpress.XtraEditors.PanelControl();
            this.groupControl_Opcoes = new DevExpress.XtraEditors.GroupControl();
            this.uscFiltro_Filial_searchLookUpEdit_Filtro = new BriveVan.Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit();
            this.lblPeriodo = new DevExpress.XtraEditors.LabelControl();
            this.evranoPeriodo_Fechamento = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.labelControl_Filial = new DevExpress.XtraEditors.LabelControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_GridViewOpcoes)).BeginInit();
            this.panelControl_GridViewOpcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Opcoes)).BeginInit();
            this.groupControl_Opcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.ribbon.ExpandCollapseItem,
        this.barButtonItem_Fechar,
        this.barButtonItem1,
        this.barButtonItem_Exportar});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 6;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
        this.ribbonPage1});
            this.ribbon.Size = new System.Drawing.Size(1014, 143);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Fechar
            // 
            this.barButtonItem_Fechar.Caption = "Fechar";
            this.barButtonItem_Fechar.Id = 1;
            this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 4;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem_Exportar
            // 
            this.barButtonItem_Exportar.Caption = "Exportar";
            this.barButtonItem_Exportar.Id = 5;
            this.barButtonItem_Exportar.Name = "barButtonItem_Exportar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
        this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "ribbonPage1";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Fechar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Exportar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 580);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1014, 31);
            // 
            // panelControl_GridViewOpcoes
            // 
            this.panelControl_GridViewOpcoes.Controls.Add(this.groupControl_Opcoes);
            this.panelControl_GridViewOpcoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_GridViewOpcoes.Location = new System.Drawing.Point(0, 143);
            this.panelControl_GridViewOpcoes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl_GridViewOpcoes.Name = "panelControl_GridViewOpcoes";
            this.panelControl_GridViewOpcoes.Size = new System.Drawing.Size(1014, 145);
            this.panelControl_GridViewOpcoes.TabIndex = 4;
            // 
            // groupControl_Opcoes
            // 
            this.groupControl_Opcoes.Controls.Add(this.uscFiltro_Filial_searchLookUpEdit_Filtro);
            this.groupControl_Opcoes.Controls.Add(this.lblPeriodo);
            this.groupControl_Opcoes.Controls.Add(this.evranoPeriodo_Fechamento);
            this.groupControl_Opcoes.Controls.Add(this.labelControl_Filial);
            this.groupControl_Opcoes.Location = new System.Drawing.Point(5, 5);
            this.groupControl_Opcoes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl_Opcoes.Name = "groupControl_Opcoes";
            this.groupControl_Opcoes.Size = new System.Drawing.Size(730, 136);
            this.groupControl_Opcoes.TabIndex = 11;
            this.groupControl_Opcoes.Text = "Opções Filtro";
            // 
            // uscFiltro_Filial_searchLookUpEdit_Filtro
            // 
            this.uscFiltro_Filial_searchLookUpEdit_Filtro.Filial = null;
            this.uscFiltro_Filial_searchLookUpEdit_Filtro.Location = new System.Drawing.Point(63, 38);
            this.uscFiltro_Filial_searchLookUpEdit_Filtro.Margin = new System.Windows.Forms.Padding(2);
            this.uscFiltro_Filial_searchLookUpEdit_Filtro.Name = "uscFiltro_Filial_searchLookUpEdit_Filtro";
            this.uscFiltro_Filial_searchLookUpEdit_Filtro.Permitir_Opcao_Todos = true;
            this.uscFiltro_Filial_searchLookUpEdit_Filtro.Size = new System.Drawing.Size(642, 20);
            this.uscFiltro_Filial_searchLookUpEdit_Filtro.TabIndex = 22;
            // 
            // lblPeriodo
            // 
            this.lblPeriodo.Location = new System.Drawing.Point(21, 79);
            this.lblPeriodo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblPeriodo.Name = "lblPeriodo";
            this.lblPeriodo.Size = new System.Drawing.Size(36, 13);
            this.lblPeriodo.TabIndex = 15;
            this.lblPeriodo.Text = "Período";
            // 
            // evranoPeriodo_Fechamento
            // 
            this.evranoPeriodo_Fechamento.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.evranoPeriodo_Fechamento.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.evranoPeriodo_Fechamento.CALTARIX_Data_Preenchida = true;
            this.evranoPeriodo_Fechamento.CALTARIX_Exibir_Atalho = false;
            this.evranoPeriodo_Fechamento.CALTARIX_Exibir_CheckEdit = true;
            this.evranoPeriodo_Fechamento.CALTARIX_Permitir_Data_Final_Vazia = DevExpress.Utils.DefaultBoolean.Default;
            this.evranoPeriodo_Fechamento.CALTARIX_Permitir_Data_Inicial_Vazia = DevExpress.Utils.DefaultBoolean.Default;
            this.evranoPeriodo_Fechamento.Location = new System.Drawing.Point(63, 79);
            this.evranoPeriodo_Fechamento.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.evranoPeriodo_Fechamento.Name = "evranoPeriodo_Fechamento";
            this.evranoPeriodo_Fechamento.Size = new System.Drawing.Size(196, 20);
            this.evranoPeriodo_Fechamento.TabIndex = 3;
            // 
            // labelControl_Filial
            // 
            this.labelControl_Filial.Location = new System.Drawing.Point(29, 38);
            this.labelControl_Filial.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl_Filial.Name = "labelControl_Filial";
            this.labelControl_Filial.Size = new System.Drawing.Size(20, 13);
            this.labelControl_Filial.TabIndex = 13;
            this.labelControl_Filial.Text = "Filial";
            // 
            // gridView2
            // 
            this.gridView2.Name = "gridView2";
            // 
            // gridView3
            // 
            this.gridView3.Name = "gridView3";
            // 
            // frmApuracao_Imposostos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 611);
            this.Controls.Add(this.panelControl_GridViewOpcoes);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Name = "frmApuracao_Imposostos";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "frmExportacao_Contabilidade";
            this.Load += new System.EventHandler(this.frmApuracao_Imposostos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_GridViewOpcoes)).EndInit();
            this.panelControl_GridViewOpcoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Opcoes)).EndInit();
            this.groupControl_Opcoes.ResumeLayout(false);
            this.groupControl_Opcoes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar;
        private DevExpress.XtraEditors.PanelControl panelControl_GridViewOpcoes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraEditors.GroupControl groupControl_Opcoes;
        private Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit uscFiltro_Filial_searchLookUpEdit_Filtro;
        private DevExpress.XtraEditors.LabelControl lblPeriodo;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Fechamento;
        private DevExpress.XtraEditors.LabelControl labelControl_Filial;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Exportar;
    }
}
