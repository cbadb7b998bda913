namespace BriveVan._Especifico.AZ.Dominio
{
    partial class frmDominio
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_SPED;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl panelControl_Acima;
        private DevExpress.XtraEditors.PanelControl panelControl_Conteudo;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Dominio;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Dominio;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Periodo;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private BriveVan.Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit uscFiltro_Filial_searchLookUpEdit_Filial;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Contabilista;
        private DevExpress.XtraEditors.TextEdit textEdit_Local;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Local;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog_Local;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Gerar;
        private DevExpress.XtraEditors.PanelControl panelControl_EFD_ICMS_IPI;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Bloco_0500;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Bloco_0300;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Bloco_E111;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Bloco_E220;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Bloco_E530;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Acmulador;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Acmulador_Sufixo;
        private DevExpress.XtraGrid.GridControl gridControl_Acumulador;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Acumulador;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Material;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Adicionar_Material;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover_Material;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraLayout.LayoutControl layoutControl_ICMS_IPI;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraGrid.GridControl gridControl_Log;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Log;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_Status;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_Nota;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_Mensagem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_Atencao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_Modelo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_Categoria;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_DataEmissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_Fornecedor;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Log;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Log;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.RadioGroup radioGroup_ICMS_IPI_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.GridControl gridControl_Acumulador_Sufixo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Acumulador_Sufixo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Bloco_Lancamento_Contabil;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero_Nota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Processar_NFe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Processar_NFe;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Processar_CTe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Processar_CTe;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Processar_NFSe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Processar_NFSe;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Processar_Outros;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Processar_Outros;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Processar_Margem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Processar;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDominio));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            ribbon_SPED = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_Contabilista = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Gerar = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Bloco_0500 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Bloco_0300 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Bloco_E111 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Bloco_E220 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Bloco_E530 = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            panelControl_Acima = new DevExpress.XtraEditors.PanelControl();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            simpleButton_Local = new DevExpress.XtraEditors.SimpleButton();
            textEdit_Local = new DevExpress.XtraEditors.TextEdit();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            evranoPeriodo_Periodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            uscFiltro_Filial_searchLookUpEdit_Filial = new BriveVan.Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit();
            panelControl_Conteudo = new DevExpress.XtraEditors.PanelControl();
            xtraTabControl_Dominio = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage_Dominio = new DevExpress.XtraTab.XtraTabPage();
            panelControl_EFD_ICMS_IPI = new DevExpress.XtraEditors.PanelControl();
            layoutControl_ICMS_IPI = new DevExpress.XtraLayout.LayoutControl();
            radioGroup_ICMS_IPI_Movimento = new DevExpress.XtraEditors.RadioGroup();
            gridControl_Log = new DevExpress.XtraGrid.GridControl();
            gridView_Log = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Log_Status = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Log_Nota = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Log_Mensagem = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Log_Atencao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Log_Modelo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Log_Categoria = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Log_DataEmissao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Log_Fornecedor = new DevExpress.XtraGrid.Columns.GridColumn();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Log = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Log = new DevExpress.XtraLayout.LayoutControlItem();
            xtraTabPage_Acmulador = new DevExpress.XtraTab.XtraTabPage();
            gridControl_Acumulador = new DevExpress.XtraGrid.GridControl();
            gridView_Acumulador = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            ribbonControl_Material = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_Adicionar_Material = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Remover_Material = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            xtraTabPage_Acmulador_Sufixo = new DevExpress.XtraTab.XtraTabPage();
            gridControl_Acumulador_Sufixo = new DevExpress.XtraGrid.GridControl();
            gridView_Acumulador_Sufixo = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemSearchLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            repositoryItemSearchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage3 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            folderBrowserDialog_Local = new System.Windows.Forms.FolderBrowserDialog();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            checkEdit_Bloco_Lancamento_Contabil = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            textEdit_Numero_Nota = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            checkEdit_Processar_NFe = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem_Processar_NFe = new DevExpress.XtraLayout.LayoutControlItem();
            checkEdit_Processar_CTe = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem_Processar_CTe = new DevExpress.XtraLayout.LayoutControlItem();
            checkEdit_Processar_NFSe = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem_Processar_NFSe = new DevExpress.XtraLayout.LayoutControlItem();
            checkEdit_Processar_Outros = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem_Processar_Outros = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Processar_Margem = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem_Processar = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)ribbon_SPED).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Acima).BeginInit();
            panelControl_Acima.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Local.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Conteudo).BeginInit();
            panelControl_Conteudo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl_Dominio).BeginInit();
            xtraTabControl_Dominio.SuspendLayout();
            xtraTabPage_Dominio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl_EFD_ICMS_IPI).BeginInit();
            panelControl_EFD_ICMS_IPI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl_ICMS_IPI).BeginInit();
            layoutControl_ICMS_IPI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radioGroup_ICMS_IPI_Movimento.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Log).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Log).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Log).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Log).BeginInit();
            xtraTabPage_Acmulador.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Acumulador).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Acumulador).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Material).BeginInit();
            xtraTabPage_Acmulador_Sufixo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Acumulador_Sufixo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Acumulador_Sufixo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemSearchLookUpEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemSearchLookUpEdit1View).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Bloco_Lancamento_Contabil.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Numero_Nota.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Processar_NFe.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Processar_NFe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Processar_CTe.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Processar_CTe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Processar_NFSe.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Processar_NFSe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Processar_Outros.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Processar_Outros).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Processar_Margem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Processar).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem7).BeginInit();
            SuspendLayout();
            // 
            // ribbon_SPED
            // 
            ribbon_SPED.ApplicationButtonImageOptions.Image = Properties.Resources.Atmos_1_24x24;
            ribbon_SPED.ExpandCollapseItem.Id = 0;
            ribbon_SPED.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbon_SPED.ExpandCollapseItem, barButtonItem_Contabilista, barButtonItem_Gerar, barButtonItem_Bloco_0500, barButtonItem_Bloco_0300, barButtonItem_Bloco_E111, barButtonItem_Bloco_E220, barButtonItem_Bloco_E530 });
            ribbon_SPED.Location = new System.Drawing.Point(0, 0);
            ribbon_SPED.MaxItemId = 8;
            ribbon_SPED.Name = "ribbon_SPED";
            ribbon_SPED.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbon_SPED.Size = new System.Drawing.Size(1233, 158);
            ribbon_SPED.StatusBar = ribbonStatusBar;
            // 
            // barButtonItem_Contabilista
            // 
            barButtonItem_Contabilista.Caption = "0100 - Dados do Contabilista";
            barButtonItem_Contabilista.Id = 1;
            barButtonItem_Contabilista.Name = "barButtonItem_Contabilista";
            // 
            // barButtonItem_Gerar
            // 
            barButtonItem_Gerar.Caption = "Gerar Arquivo";
            barButtonItem_Gerar.Id = 2;
            barButtonItem_Gerar.Name = "barButtonItem_Gerar";
            // 
            // barButtonItem_Bloco_0500
            // 
            barButtonItem_Bloco_0500.Caption = "0500 - Plano de Contas";
            barButtonItem_Bloco_0500.Id = 3;
            barButtonItem_Bloco_0500.Name = "barButtonItem_Bloco_0500";
            // 
            // barButtonItem_Bloco_0300
            // 
            barButtonItem_Bloco_0300.Caption = "0300 - Ativo Imobilizado";
            barButtonItem_Bloco_0300.Id = 4;
            barButtonItem_Bloco_0300.Name = "barButtonItem_Bloco_0300";
            // 
            // barButtonItem_Bloco_E111
            // 
            barButtonItem_Bloco_E111.Caption = "E111 - Ajuste Apuração ICMS";
            barButtonItem_Bloco_E111.Id = 5;
            barButtonItem_Bloco_E111.Name = "barButtonItem_Bloco_E111";
            // 
            // barButtonItem_Bloco_E220
            // 
            barButtonItem_Bloco_E220.Caption = "E220 - Ajuste Apuração ICMS-ST";
            barButtonItem_Bloco_E220.Id = 6;
            barButtonItem_Bloco_E220.Name = "barButtonItem_Bloco_E220";
            // 
            // barButtonItem_Bloco_E530
            // 
            barButtonItem_Bloco_E530.Caption = "E530 - Ajuste Apuração IPI";
            barButtonItem_Bloco_E530.Id = 7;
            barButtonItem_Bloco_E530.Name = "barButtonItem_Bloco_E530";
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Integração Domínio";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.AllowTextClipping = false;
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Gerar);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "Domínio";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new System.Drawing.Point(0, 684);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon_SPED;
            ribbonStatusBar.Size = new System.Drawing.Size(1233, 24);
            // 
            // panelControl_Acima
            // 
            panelControl_Acima.Controls.Add(groupControl1);
            panelControl_Acima.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl_Acima.Location = new System.Drawing.Point(0, 158);
            panelControl_Acima.Name = "panelControl_Acima";
            panelControl_Acima.Size = new System.Drawing.Size(1233, 87);
            panelControl_Acima.TabIndex = 2;
            // 
            // groupControl1
            // 
            groupControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupControl1.AppearanceCaption.Options.UseFont = true;
            groupControl1.Controls.Add(simpleButton_Local);
            groupControl1.Controls.Add(textEdit_Local);
            groupControl1.Controls.Add(labelControl3);
            groupControl1.Controls.Add(evranoPeriodo_Periodo);
            groupControl1.Controls.Add(labelControl2);
            groupControl1.Controls.Add(labelControl1);
            groupControl1.Controls.Add(uscFiltro_Filial_searchLookUpEdit_Filial);
            groupControl1.Location = new System.Drawing.Point(6, 5);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(1222, 78);
            groupControl1.TabIndex = 0;
            groupControl1.Text = "Identificação da Empresa";
            // 
            // simpleButton_Local
            // 
            simpleButton_Local.Location = new System.Drawing.Point(682, 53);
            simpleButton_Local.Name = "simpleButton_Local";
            simpleButton_Local.Size = new System.Drawing.Size(105, 23);
            simpleButton_Local.TabIndex = 6;
            simpleButton_Local.Text = "Definir Local";
            // 
            // textEdit_Local
            // 
            textEdit_Local.Location = new System.Drawing.Point(70, 54);
            textEdit_Local.MenuManager = ribbon_SPED;
            textEdit_Local.Name = "textEdit_Local";
            textEdit_Local.Properties.ReadOnly = true;
            textEdit_Local.Size = new System.Drawing.Size(587, 20);
            textEdit_Local.TabIndex = 5;
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(8, 57);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(48, 13);
            labelControl3.TabIndex = 4;
            labelControl3.Text = "Gerar em:";
            // 
            // evranoPeriodo_Periodo
            // 
            evranoPeriodo_Periodo.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            evranoPeriodo_Periodo.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            evranoPeriodo_Periodo.CALTARIX_Exibir_CheckEdit = false;
            evranoPeriodo_Periodo.Location = new System.Drawing.Point(574, 27);
            evranoPeriodo_Periodo.Margin = new System.Windows.Forms.Padding(2);
            evranoPeriodo_Periodo.Name = "evranoPeriodo_Periodo";
            evranoPeriodo_Periodo.Size = new System.Drawing.Size(190, 20);
            evranoPeriodo_Periodo.TabIndex = 3;
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(529, 29);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(40, 13);
            labelControl2.TabIndex = 2;
            labelControl2.Text = "Período:";
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(8, 29);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(24, 13);
            labelControl1.TabIndex = 1;
            labelControl1.Text = "Filial:";
            // 
            // uscFiltro_Filial_searchLookUpEdit_Filial
            // 
            uscFiltro_Filial_searchLookUpEdit_Filial.Filial = null;
            uscFiltro_Filial_searchLookUpEdit_Filial.Location = new System.Drawing.Point(70, 27);
            uscFiltro_Filial_searchLookUpEdit_Filial.Margin = new System.Windows.Forms.Padding(2);
            uscFiltro_Filial_searchLookUpEdit_Filial.Name = "uscFiltro_Filial_searchLookUpEdit_Filial";
            uscFiltro_Filial_searchLookUpEdit_Filial.Permitir_Opcao_Todos = true;
            uscFiltro_Filial_searchLookUpEdit_Filial.Size = new System.Drawing.Size(440, 20);
            uscFiltro_Filial_searchLookUpEdit_Filial.TabIndex = 0;
            // 
            // panelControl_Conteudo
            // 
            panelControl_Conteudo.Controls.Add(xtraTabControl_Dominio);
            panelControl_Conteudo.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl_Conteudo.Location = new System.Drawing.Point(0, 245);
            panelControl_Conteudo.Name = "panelControl_Conteudo";
            panelControl_Conteudo.Size = new System.Drawing.Size(1233, 439);
            panelControl_Conteudo.TabIndex = 3;
            // 
            // xtraTabControl_Dominio
            // 
            xtraTabControl_Dominio.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControl_Dominio.Location = new System.Drawing.Point(2, 2);
            xtraTabControl_Dominio.Name = "xtraTabControl_Dominio";
            xtraTabControl_Dominio.SelectedTabPage = xtraTabPage_Dominio;
            xtraTabControl_Dominio.Size = new System.Drawing.Size(1229, 435);
            xtraTabControl_Dominio.TabIndex = 0;
            xtraTabControl_Dominio.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage_Dominio, xtraTabPage_Acmulador, xtraTabPage_Acmulador_Sufixo });
            // 
            // xtraTabPage_Dominio
            // 
            xtraTabPage_Dominio.Controls.Add(panelControl_EFD_ICMS_IPI);
            xtraTabPage_Dominio.Name = "xtraTabPage_Dominio";
            xtraTabPage_Dominio.Size = new System.Drawing.Size(1227, 410);
            xtraTabPage_Dominio.Text = "Gerar Arquivo Domínio";
            // 
            // panelControl_EFD_ICMS_IPI
            // 
            panelControl_EFD_ICMS_IPI.Controls.Add(layoutControl_ICMS_IPI);
            panelControl_EFD_ICMS_IPI.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl_EFD_ICMS_IPI.Location = new System.Drawing.Point(0, 0);
            panelControl_EFD_ICMS_IPI.Name = "panelControl_EFD_ICMS_IPI";
            panelControl_EFD_ICMS_IPI.Size = new System.Drawing.Size(1227, 410);
            panelControl_EFD_ICMS_IPI.TabIndex = 7;
            // 
            // layoutControl_ICMS_IPI
            // 
            layoutControl_ICMS_IPI.Controls.Add(textEdit_Numero_Nota);
            layoutControl_ICMS_IPI.Controls.Add(checkEdit_Bloco_Lancamento_Contabil);
            layoutControl_ICMS_IPI.Controls.Add(checkEdit_Processar_NFe);
            layoutControl_ICMS_IPI.Controls.Add(checkEdit_Processar_CTe);
            layoutControl_ICMS_IPI.Controls.Add(checkEdit_Processar_NFSe);
            layoutControl_ICMS_IPI.Controls.Add(checkEdit_Processar_Outros);
            layoutControl_ICMS_IPI.Controls.Add(radioGroup_ICMS_IPI_Movimento);
            layoutControl_ICMS_IPI.Controls.Add(gridControl_Log);
            layoutControl_ICMS_IPI.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_ICMS_IPI.Location = new System.Drawing.Point(2, 2);
            layoutControl_ICMS_IPI.Name = "layoutControl_ICMS_IPI";
            layoutControl_ICMS_IPI.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(657, 204, 711, 510);
            layoutControl_ICMS_IPI.Root = Root;
            layoutControl_ICMS_IPI.Size = new System.Drawing.Size(1223, 406);
            layoutControl_ICMS_IPI.TabIndex = 8;
            layoutControl_ICMS_IPI.Text = "layoutControl1";
            // 
            // radioGroup_ICMS_IPI_Movimento
            // 
            radioGroup_ICMS_IPI_Movimento.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            radioGroup_ICMS_IPI_Movimento.Location = new System.Drawing.Point(34, 45);
            radioGroup_ICMS_IPI_Movimento.MenuManager = ribbon_SPED;
            radioGroup_ICMS_IPI_Movimento.Name = "radioGroup_ICMS_IPI_Movimento";
            radioGroup_ICMS_IPI_Movimento.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Ambos os Movimentos"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Somente Entradas"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Somente Saídas") });
            radioGroup_ICMS_IPI_Movimento.Size = new System.Drawing.Size(426, 34);
            radioGroup_ICMS_IPI_Movimento.StyleController = layoutControl_ICMS_IPI;
            radioGroup_ICMS_IPI_Movimento.TabIndex = 7;
            // 
            // gridControl_Log
            // 
            gridControl_Log.Location = new System.Drawing.Point(570, 45);
            gridControl_Log.MainView = gridView_Log;
            gridControl_Log.Name = "gridControl_Log";
            gridControl_Log.Size = new System.Drawing.Size(629, 337);
            gridControl_Log.TabIndex = 9;
            gridControl_Log.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Log });
            // 
            // gridView_Log
            // 
            gridView_Log.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                gridColumn_Log_Atencao,
                gridColumn_Log_Status,
                gridColumn_Log_Modelo,
                gridColumn_Log_Categoria,
                gridColumn_Log_Nota,
                gridColumn_Log_Fornecedor,
                gridColumn_Log_DataEmissao,
                gridColumn_Log_Mensagem });
            gridView_Log.GridControl = gridControl_Log;
            gridView_Log.Name = "gridView_Log";
            gridView_Log.OptionsBehavior.Editable = false;
            gridView_Log.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            gridView_Log.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Log_Atencao
            // 
            gridColumn_Log_Atencao.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Log_Atencao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Log_Atencao.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Log_Atencao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Log_Atencao.Caption = "!";
            gridColumn_Log_Atencao.FieldName = "Atencao";
            gridColumn_Log_Atencao.Name = "gridColumn_Log_Atencao";
            gridColumn_Log_Atencao.OptionsColumn.FixedWidth = true;
            gridColumn_Log_Atencao.Visible = true;
            gridColumn_Log_Atencao.VisibleIndex = 0;
            gridColumn_Log_Atencao.Width = 24;
            // 
            // gridColumn_Log_Status
            // 
            gridColumn_Log_Status.Caption = "Status";
            gridColumn_Log_Status.FieldName = "Status";
            gridColumn_Log_Status.Name = "gridColumn_Log_Status";
            gridColumn_Log_Status.Visible = true;
            gridColumn_Log_Status.VisibleIndex = 1;
            gridColumn_Log_Status.Width = 75;
            // 
            // gridColumn_Log_Modelo
            // 
            gridColumn_Log_Modelo.Caption = "Modelo";
            gridColumn_Log_Modelo.FieldName = "Modelo";
            gridColumn_Log_Modelo.Name = "gridColumn_Log_Modelo";
            gridColumn_Log_Modelo.OptionsColumn.FixedWidth = true;
            gridColumn_Log_Modelo.Visible = true;
            gridColumn_Log_Modelo.VisibleIndex = 2;
            gridColumn_Log_Modelo.Width = 55;
            // 
            // gridColumn_Log_Categoria
            // 
            gridColumn_Log_Categoria.Caption = "Categoria";
            gridColumn_Log_Categoria.FieldName = "Categoria";
            gridColumn_Log_Categoria.Name = "gridColumn_Log_Categoria";
            gridColumn_Log_Categoria.OptionsColumn.FixedWidth = true;
            gridColumn_Log_Categoria.Visible = true;
            gridColumn_Log_Categoria.VisibleIndex = 3;
            gridColumn_Log_Categoria.Width = 135;
            // 
            // gridColumn_Log_Nota
            // 
            gridColumn_Log_Nota.Caption = "Nota Fiscal";
            gridColumn_Log_Nota.FieldName = "NotaFiscal";
            gridColumn_Log_Nota.Name = "gridColumn_Log_Nota";
            gridColumn_Log_Nota.OptionsColumn.FixedWidth = true;
            gridColumn_Log_Nota.Visible = true;
            gridColumn_Log_Nota.VisibleIndex = 4;
            gridColumn_Log_Nota.Width = 85;
            // 
            // gridColumn_Log_Fornecedor
            // 
            gridColumn_Log_Fornecedor.Caption = "Fornecedor";
            gridColumn_Log_Fornecedor.FieldName = "Fornecedor";
            gridColumn_Log_Fornecedor.Name = "gridColumn_Log_Fornecedor";
            gridColumn_Log_Fornecedor.Visible = true;
            gridColumn_Log_Fornecedor.VisibleIndex = 5;
            gridColumn_Log_Fornecedor.Width = 200;
            // 
            // gridColumn_Log_DataEmissao
            // 
            gridColumn_Log_DataEmissao.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Log_DataEmissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Log_DataEmissao.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Log_DataEmissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Log_DataEmissao.Caption = "Emissão";
            gridColumn_Log_DataEmissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Log_DataEmissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Log_DataEmissao.FieldName = "DataEmissao";
            gridColumn_Log_DataEmissao.Name = "gridColumn_Log_DataEmissao";
            gridColumn_Log_DataEmissao.OptionsColumn.FixedWidth = true;
            gridColumn_Log_DataEmissao.Visible = true;
            gridColumn_Log_DataEmissao.VisibleIndex = 6;
            gridColumn_Log_DataEmissao.Width = 72;
            // 
            // gridColumn_Log_Mensagem
            // 
            gridColumn_Log_Mensagem.Caption = "Mensagem";
            gridColumn_Log_Mensagem.FieldName = "Mensagem";
            gridColumn_Log_Mensagem.Name = "gridColumn_Log_Mensagem";
            gridColumn_Log_Mensagem.Visible = true;
            gridColumn_Log_Mensagem.VisibleIndex = 7;
            gridColumn_Log_Mensagem.Width = 600;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup1, layoutControlGroup_Log });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(1223, 406);
            Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem2, layoutControlItem1, layoutControlItem3, emptySpaceItem3, layoutControlItem2, emptySpaceItem4, emptySpaceItem5, emptySpaceItem6, emptySpaceItem7, emptySpaceItem_Processar_Margem, layoutControlItem_Processar_NFe, layoutControlItem_Processar_CTe, layoutControlItem_Processar_NFSe, layoutControlItem_Processar_Outros, emptySpaceItem_Processar });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(546, 386);
            layoutControlGroup1.Text = "Parâmetros do Arquivo";
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.Location = new System.Drawing.Point(0, 110);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(522, 231);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = radioGroup_ICMS_IPI_Movimento;
            layoutControlItem1.Location = new System.Drawing.Point(10, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(430, 38);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup_Log
            // 
            layoutControlGroup_Log.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Log });
            layoutControlGroup_Log.Location = new System.Drawing.Point(546, 0);
            layoutControlGroup_Log.Name = "layoutControlGroup_Log";
            layoutControlGroup_Log.Size = new System.Drawing.Size(657, 386);
            layoutControlGroup_Log.Text = "Log de Geração";
            // 
            // layoutControlItem_Log
            // 
            layoutControlItem_Log.Control = gridControl_Log;
            layoutControlItem_Log.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Log.Name = "layoutControlItem_Log";
            layoutControlItem_Log.Size = new System.Drawing.Size(633, 341);
            layoutControlItem_Log.TextVisible = false;
            // 
            // xtraTabPage_Acmulador
            // 
            xtraTabPage_Acmulador.Controls.Add(gridControl_Acumulador);
            xtraTabPage_Acmulador.Controls.Add(ribbonControl_Material);
            xtraTabPage_Acmulador.Name = "xtraTabPage_Acmulador";
            xtraTabPage_Acmulador.Size = new System.Drawing.Size(1227, 410);
            xtraTabPage_Acmulador.Text = "Acumulador";
            // 
            // gridControl_Acumulador
            // 
            gridControl_Acumulador.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Acumulador.Location = new System.Drawing.Point(0, 57);
            gridControl_Acumulador.MainView = gridView_Acumulador;
            gridControl_Acumulador.Name = "gridControl_Acumulador";
            gridControl_Acumulador.Size = new System.Drawing.Size(1227, 353);
            gridControl_Acumulador.TabIndex = 8;
            gridControl_Acumulador.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Acumulador });
            // 
            // gridView_Acumulador
            // 
            gridView_Acumulador.Appearance.FooterPanel.Options.UseTextOptions = true;
            gridView_Acumulador.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridView_Acumulador.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4 });
            gridView_Acumulador.GridControl = gridControl_Acumulador;
            gridView_Acumulador.Name = "gridView_Acumulador";
            gridView_Acumulador.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            gridView_Acumulador.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            gridColumn1.Caption = "ID";
            gridColumn1.FieldName = "doacc_id";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Acumulador";
            gridColumn2.FieldName = "doacc_codigo_acumulador";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 366;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Conta Débito";
            gridColumn3.FieldName = "doacc_conta_debito";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 366;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Conta Crédito";
            gridColumn4.FieldName = "doacc_conta_credito";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            gridColumn4.Width = 370;
            // 
            // ribbonControl_Material
            // 
            ribbonControl_Material.AllowMinimizeRibbon = false;
            ribbonControl_Material.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Material.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl_Material.ExpandCollapseItem.Id = 0;
            ribbonControl_Material.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl_Material.ExpandCollapseItem, barButtonItem_Adicionar_Material, barButtonItem_Remover_Material, barButtonItem4 });
            ribbonControl_Material.Location = new System.Drawing.Point(0, 0);
            ribbonControl_Material.MaxItemId = 23;
            ribbonControl_Material.Name = "ribbonControl_Material";
            ribbonControl_Material.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage2 });
            ribbonControl_Material.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            ribbonControl_Material.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Material.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Material.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Material.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Material.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Material.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.ShowOnMultiplePages;
            ribbonControl_Material.ShowQatLocationSelector = false;
            ribbonControl_Material.ShowToolbarCustomizeItem = false;
            ribbonControl_Material.Size = new System.Drawing.Size(1227, 57);
            ribbonControl_Material.Toolbar.ShowCustomizeItem = false;
            ribbonControl_Material.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Adicionar_Material
            // 
            barButtonItem_Adicionar_Material.Caption = "Adicionar";
            barButtonItem_Adicionar_Material.Id = 18;
            barButtonItem_Adicionar_Material.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Adicionar_Material.ImageOptions.SvgImage");
            barButtonItem_Adicionar_Material.Name = "barButtonItem_Adicionar_Material";
            toolTipTitleItem1.Text = "Cobrança por Consumo Excedente";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            barButtonItem_Adicionar_Material.SuperTip = superToolTip1;
            // 
            // barButtonItem_Remover_Material
            // 
            barButtonItem_Remover_Material.Caption = "Remover";
            barButtonItem_Remover_Material.Id = 20;
            barButtonItem_Remover_Material.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Remover_Material.ImageOptions.SvgImage");
            barButtonItem_Remover_Material.Name = "barButtonItem_Remover_Material";
            // 
            // barButtonItem4
            // 
            barButtonItem4.Caption = "Imprimir";
            barButtonItem4.Id = 22;
            barButtonItem4.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem4.ImageOptions.SvgImage");
            barButtonItem4.Name = "barButtonItem4";
            barButtonItem4.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // ribbonPage2
            // 
            ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup3, ribbonPageGroup4 });
            ribbonPage2.Name = "ribbonPage2";
            ribbonPage2.Text = "Principal";
            // 
            // ribbonPageGroup3
            // 
            ribbonPageGroup3.ItemLinks.Add(barButtonItem_Adicionar_Material);
            ribbonPageGroup3.ItemLinks.Add(barButtonItem_Remover_Material);
            ribbonPageGroup3.Name = "ribbonPageGroup3";
            ribbonPageGroup3.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup4
            // 
            ribbonPageGroup4.Alignment = DevExpress.XtraBars.Ribbon.RibbonPageGroupAlignment.Far;
            ribbonPageGroup4.ItemLinks.Add(barButtonItem4);
            ribbonPageGroup4.Name = "ribbonPageGroup4";
            ribbonPageGroup4.Text = "ribbonPageGroup2";
            // 
            // xtraTabPage_Acmulador_Sufixo
            // 
            xtraTabPage_Acmulador_Sufixo.Controls.Add(gridControl_Acumulador_Sufixo);
            xtraTabPage_Acmulador_Sufixo.Controls.Add(ribbonControl1);
            xtraTabPage_Acmulador_Sufixo.Name = "xtraTabPage_Acmulador_Sufixo";
            xtraTabPage_Acmulador_Sufixo.Size = new System.Drawing.Size(1227, 410);
            xtraTabPage_Acmulador_Sufixo.Text = "Acumulador X Sufixo";
            // 
            // gridControl_Acumulador_Sufixo
            // 
            gridControl_Acumulador_Sufixo.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Acumulador_Sufixo.Location = new System.Drawing.Point(0, 57);
            gridControl_Acumulador_Sufixo.MainView = gridView_Acumulador_Sufixo;
            gridControl_Acumulador_Sufixo.Name = "gridControl_Acumulador_Sufixo";
            gridControl_Acumulador_Sufixo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemSearchLookUpEdit1 });
            gridControl_Acumulador_Sufixo.Size = new System.Drawing.Size(1227, 353);
            gridControl_Acumulador_Sufixo.TabIndex = 10;
            gridControl_Acumulador_Sufixo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Acumulador_Sufixo });
            // 
            // gridView_Acumulador_Sufixo
            // 
            gridView_Acumulador_Sufixo.Appearance.FooterPanel.Options.UseTextOptions = true;
            gridView_Acumulador_Sufixo.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridView_Acumulador_Sufixo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn6, gridColumn7, gridColumn8, gridColumn9, gridColumn10, gridColumn11, gridColumn12 });
            gridView_Acumulador_Sufixo.GridControl = gridControl_Acumulador_Sufixo;
            gridView_Acumulador_Sufixo.Name = "gridView_Acumulador_Sufixo";
            gridView_Acumulador_Sufixo.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            gridView_Acumulador_Sufixo.OptionsView.ShowFooter = true;
            // 
            // gridColumn6
            // 
            gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn6.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            gridColumn6.Caption = "ID";
            gridColumn6.FieldName = "doac_id";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.OptionsColumn.FixedWidth = true;
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 0;
            gridColumn6.Width = 50;
            // 
            // gridColumn7
            // 
            gridColumn7.Caption = "Empresa";
            gridColumn7.FieldName = "doac_empresa";
            gridColumn7.MinWidth = 100;
            gridColumn7.Name = "gridColumn7";
            gridColumn7.OptionsColumn.FixedWidth = true;
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 1;
            gridColumn7.Width = 100;
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = "CFOP";
            gridColumn8.FieldName = "doac_cfop";
            gridColumn8.MinWidth = 100;
            gridColumn8.Name = "gridColumn8";
            gridColumn8.OptionsColumn.FixedWidth = true;
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 2;
            gridColumn8.Width = 100;
            // 
            // gridColumn9
            // 
            gridColumn9.Caption = "Sufixo";
            gridColumn9.FieldName = "doac_sufixo";
            gridColumn9.MinWidth = 100;
            gridColumn9.Name = "gridColumn9";
            gridColumn9.OptionsColumn.FixedWidth = true;
            gridColumn9.Visible = true;
            gridColumn9.VisibleIndex = 3;
            gridColumn9.Width = 100;
            // 
            // gridColumn10
            // 
            gridColumn10.Caption = "Descrição";
            gridColumn10.FieldName = "doac_descricao";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.Visible = true;
            gridColumn10.VisibleIndex = 4;
            gridColumn10.Width = 200;
            // 
            // gridColumn11
            // 
            gridColumn11.Caption = "Código Grupo";
            gridColumn11.FieldName = "doac_reg_100_codigo_grupo";
            gridColumn11.MinWidth = 100;
            gridColumn11.Name = "gridColumn11";
            gridColumn11.OptionsColumn.FixedWidth = true;
            gridColumn11.Visible = true;
            gridColumn11.VisibleIndex = 5;
            gridColumn11.Width = 115;
            // 
            // gridColumn12
            // 
            gridColumn12.Caption = "Acumulador";
            gridColumn12.ColumnEdit = repositoryItemSearchLookUpEdit1;
            gridColumn12.FieldName = "doca_doacc_id";
            gridColumn12.MinWidth = 100;
            gridColumn12.Name = "gridColumn12";
            gridColumn12.OptionsColumn.FixedWidth = true;
            gridColumn12.Visible = true;
            gridColumn12.VisibleIndex = 6;
            // 
            // repositoryItemSearchLookUpEdit1
            // 
            repositoryItemSearchLookUpEdit1.AutoHeight = false;
            repositoryItemSearchLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemSearchLookUpEdit1.Name = "repositoryItemSearchLookUpEdit1";
            repositoryItemSearchLookUpEdit1.PopupView = repositoryItemSearchLookUpEdit1View;
            // 
            // repositoryItemSearchLookUpEdit1View
            // 
            repositoryItemSearchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            repositoryItemSearchLookUpEdit1View.Name = "repositoryItemSearchLookUpEdit1View";
            repositoryItemSearchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            repositoryItemSearchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // ribbonControl1
            // 
            ribbonControl1.AllowMinimizeRibbon = false;
            ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl1.ExpandCollapseItem, barButtonItem1, barButtonItem2, barButtonItem3 });
            ribbonControl1.Location = new System.Drawing.Point(0, 0);
            ribbonControl1.MaxItemId = 23;
            ribbonControl1.Name = "ribbonControl1";
            ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage3 });
            ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.ShowOnMultiplePages;
            ribbonControl1.ShowQatLocationSelector = false;
            ribbonControl1.ShowToolbarCustomizeItem = false;
            ribbonControl1.Size = new System.Drawing.Size(1227, 57);
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
            ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem1
            // 
            barButtonItem1.Caption = "Adicionar";
            barButtonItem1.Id = 18;
            barButtonItem1.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem1.ImageOptions.SvgImage");
            barButtonItem1.Name = "barButtonItem1";
            toolTipTitleItem2.Text = "Cobrança por Consumo Excedente";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            barButtonItem1.SuperTip = superToolTip2;
            // 
            // barButtonItem2
            // 
            barButtonItem2.Caption = "Remover";
            barButtonItem2.Id = 20;
            barButtonItem2.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem2.ImageOptions.SvgImage");
            barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            barButtonItem3.Caption = "Imprimir";
            barButtonItem3.Id = 22;
            barButtonItem3.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem3.ImageOptions.SvgImage");
            barButtonItem3.Name = "barButtonItem3";
            barButtonItem3.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // ribbonPage3
            // 
            ribbonPage3.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup2, ribbonPageGroup5 });
            ribbonPage3.Name = "ribbonPage3";
            ribbonPage3.Text = "Principal";
            // 
            // ribbonPageGroup2
            // 
            ribbonPageGroup2.ItemLinks.Add(barButtonItem1);
            ribbonPageGroup2.ItemLinks.Add(barButtonItem2);
            ribbonPageGroup2.Name = "ribbonPageGroup2";
            ribbonPageGroup2.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup5
            // 
            ribbonPageGroup5.Alignment = DevExpress.XtraBars.Ribbon.RibbonPageGroupAlignment.Far;
            ribbonPageGroup5.ItemLinks.Add(barButtonItem3);
            ribbonPageGroup5.Name = "ribbonPageGroup5";
            ribbonPageGroup5.Text = "ribbonPageGroup2";
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "gridColumn5";
            gridColumn5.FieldName = "doacc_codigo_historico";
            gridColumn5.Name = "gridColumn5";
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new System.Drawing.Point(0, 38);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(1179, 303);
            // 
            // checkEdit_Bloco_Lancamento_Contabil
            // 
            checkEdit_Bloco_Lancamento_Contabil.Location = new System.Drawing.Point(34, 107);
            checkEdit_Bloco_Lancamento_Contabil.MenuManager = ribbon_SPED;
            checkEdit_Bloco_Lancamento_Contabil.Name = "checkEdit_Bloco_Lancamento_Contabil";
            checkEdit_Bloco_Lancamento_Contabil.Properties.Caption = "Gerar Blocos: [1300 ,1310]";
            checkEdit_Bloco_Lancamento_Contabil.Size = new System.Drawing.Size(508, 20);
            checkEdit_Bloco_Lancamento_Contabil.StyleController = layoutControl_ICMS_IPI;
            checkEdit_Bloco_Lancamento_Contabil.TabIndex = 10;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = checkEdit_Bloco_Lancamento_Contabil;
            layoutControlItem2.Location = new System.Drawing.Point(10, 62);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(512, 24);
            layoutControlItem2.TextVisible = false;
            // 
            // textEdit_Numero_Nota
            // 
            textEdit_Numero_Nota.Location = new System.Drawing.Point(116, 83);
            textEdit_Numero_Nota.MenuManager = ribbon_SPED;
            textEdit_Numero_Nota.Name = "textEdit_Numero_Nota";
            textEdit_Numero_Nota.Size = new System.Drawing.Size(118, 20);
            textEdit_Numero_Nota.StyleController = layoutControl_ICMS_IPI;
            textEdit_Numero_Nota.TabIndex = 11;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = textEdit_Numero_Nota;
            layoutControlItem3.Location = new System.Drawing.Point(10, 38);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(204, 24);
            layoutControlItem3.Text = "NF Especifica: ";
            layoutControlItem3.TextSize = new System.Drawing.Size(70, 13);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.Location = new System.Drawing.Point(214, 38);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(308, 24);
            // 
            // checkEdit_Processar_NFe
            // 
            checkEdit_Processar_NFe.Location = new System.Drawing.Point(34, 131);
            checkEdit_Processar_NFe.MenuManager = ribbon_SPED;
            checkEdit_Processar_NFe.Name = "checkEdit_Processar_NFe";
            checkEdit_Processar_NFe.Properties.Caption = "Processar NF-e";
            checkEdit_Processar_NFe.Checked = true;
            checkEdit_Processar_NFe.Size = new System.Drawing.Size(120, 20);
            checkEdit_Processar_NFe.StyleController = layoutControl_ICMS_IPI;
            checkEdit_Processar_NFe.TabIndex = 12;
            // 
            // layoutControlItem_Processar_NFe
            // 
            layoutControlItem_Processar_NFe.Control = checkEdit_Processar_NFe;
            layoutControlItem_Processar_NFe.Location = new System.Drawing.Point(10, 86);
            layoutControlItem_Processar_NFe.Name = "layoutControlItem_Processar_NFe";
            layoutControlItem_Processar_NFe.Size = new System.Drawing.Size(124, 24);
            layoutControlItem_Processar_NFe.TextVisible = false;
            // 
            // checkEdit_Processar_CTe
            // 
            checkEdit_Processar_CTe.Location = new System.Drawing.Point(158, 131);
            checkEdit_Processar_CTe.MenuManager = ribbon_SPED;
            checkEdit_Processar_CTe.Name = "checkEdit_Processar_CTe";
            checkEdit_Processar_CTe.Properties.Caption = "Processar CT-e";
            checkEdit_Processar_CTe.Checked = true;
            checkEdit_Processar_CTe.Size = new System.Drawing.Size(120, 20);
            checkEdit_Processar_CTe.StyleController = layoutControl_ICMS_IPI;
            checkEdit_Processar_CTe.TabIndex = 13;
            // 
            // layoutControlItem_Processar_CTe
            // 
            layoutControlItem_Processar_CTe.Control = checkEdit_Processar_CTe;
            layoutControlItem_Processar_CTe.Location = new System.Drawing.Point(134, 86);
            layoutControlItem_Processar_CTe.Name = "layoutControlItem_Processar_CTe";
            layoutControlItem_Processar_CTe.Size = new System.Drawing.Size(124, 24);
            layoutControlItem_Processar_CTe.TextVisible = false;
            // 
            // checkEdit_Processar_NFSe
            // 
            checkEdit_Processar_NFSe.Location = new System.Drawing.Point(282, 131);
            checkEdit_Processar_NFSe.MenuManager = ribbon_SPED;
            checkEdit_Processar_NFSe.Name = "checkEdit_Processar_NFSe";
            checkEdit_Processar_NFSe.Properties.Caption = "Processar NFS-e";
            checkEdit_Processar_NFSe.Checked = true;
            checkEdit_Processar_NFSe.Size = new System.Drawing.Size(120, 20);
            checkEdit_Processar_NFSe.StyleController = layoutControl_ICMS_IPI;
            checkEdit_Processar_NFSe.TabIndex = 14;
            // 
            // layoutControlItem_Processar_NFSe
            // 
            layoutControlItem_Processar_NFSe.Control = checkEdit_Processar_NFSe;
            layoutControlItem_Processar_NFSe.Location = new System.Drawing.Point(258, 86);
            layoutControlItem_Processar_NFSe.Name = "layoutControlItem_Processar_NFSe";
            layoutControlItem_Processar_NFSe.Size = new System.Drawing.Size(124, 24);
            layoutControlItem_Processar_NFSe.TextVisible = false;
            // 
            // checkEdit_Processar_Outros
            // 
            checkEdit_Processar_Outros.Location = new System.Drawing.Point(406, 131);
            checkEdit_Processar_Outros.MenuManager = ribbon_SPED;
            checkEdit_Processar_Outros.Name = "checkEdit_Processar_Outros";
            checkEdit_Processar_Outros.Properties.Caption = "Processar Outros";
            checkEdit_Processar_Outros.Checked = true;
            checkEdit_Processar_Outros.Size = new System.Drawing.Size(120, 20);
            checkEdit_Processar_Outros.StyleController = layoutControl_ICMS_IPI;
            checkEdit_Processar_Outros.TabIndex = 15;
            // 
            // layoutControlItem_Processar_Outros
            // 
            layoutControlItem_Processar_Outros.Control = checkEdit_Processar_Outros;
            layoutControlItem_Processar_Outros.Location = new System.Drawing.Point(382, 86);
            layoutControlItem_Processar_Outros.Name = "layoutControlItem_Processar_Outros";
            layoutControlItem_Processar_Outros.Size = new System.Drawing.Size(124, 24);
            layoutControlItem_Processar_Outros.TextVisible = false;
            // 
            // emptySpaceItem_Processar_Margem
            // 
            emptySpaceItem_Processar_Margem.Location = new System.Drawing.Point(0, 86);
            emptySpaceItem_Processar_Margem.Name = "emptySpaceItem_Processar_Margem";
            emptySpaceItem_Processar_Margem.Size = new System.Drawing.Size(10, 24);
            // 
            // emptySpaceItem_Processar
            // 
            emptySpaceItem_Processar.Location = new System.Drawing.Point(506, 86);
            emptySpaceItem_Processar.Name = "emptySpaceItem_Processar";
            emptySpaceItem_Processar.Size = new System.Drawing.Size(16, 24);
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.Location = new System.Drawing.Point(0, 38);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new System.Drawing.Size(10, 24);
            // 
            // emptySpaceItem5
            // 
            emptySpaceItem5.Location = new System.Drawing.Point(0, 62);
            emptySpaceItem5.Name = "emptySpaceItem5";
            emptySpaceItem5.Size = new System.Drawing.Size(10, 24);
            // 
            // emptySpaceItem6
            // 
            emptySpaceItem6.Location = new System.Drawing.Point(440, 0);
            emptySpaceItem6.Name = "emptySpaceItem6";
            emptySpaceItem6.Size = new System.Drawing.Size(82, 38);
            // 
            // emptySpaceItem7
            // 
            emptySpaceItem7.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem7.Name = "emptySpaceItem7";
            emptySpaceItem7.Size = new System.Drawing.Size(10, 38);
            // 
            // frmDominio
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1233, 708);
            Controls.Add(panelControl_Conteudo);
            Controls.Add(panelControl_Acima);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbon_SPED);
            Name = "frmDominio";
            Ribbon = ribbon_SPED;
            StatusBar = ribbonStatusBar;
            Text = "Domínio";
            Load += new System.EventHandler(frmDominio_Load);
            ((System.ComponentModel.ISupportInitialize)ribbon_SPED).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Acima).EndInit();
            panelControl_Acima.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Local.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Conteudo).EndInit();
            panelControl_Conteudo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)xtraTabControl_Dominio).EndInit();
            xtraTabControl_Dominio.ResumeLayout(false);
            xtraTabPage_Dominio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl_EFD_ICMS_IPI).EndInit();
            panelControl_EFD_ICMS_IPI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl_ICMS_IPI).EndInit();
            layoutControl_ICMS_IPI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)radioGroup_ICMS_IPI_Movimento.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Log).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Log).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Log).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Log).EndInit();
            xtraTabPage_Acmulador.ResumeLayout(false);
            xtraTabPage_Acmulador.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Acumulador).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Acumulador).EndInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Material).EndInit();
            xtraTabPage_Acmulador_Sufixo.ResumeLayout(false);
            xtraTabPage_Acmulador_Sufixo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Acumulador_Sufixo).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Acumulador_Sufixo).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemSearchLookUpEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemSearchLookUpEdit1View).EndInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Bloco_Lancamento_Contabil.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Numero_Nota.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Processar_NFe.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Processar_NFe).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Processar_CTe.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Processar_CTe).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Processar_NFSe.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Processar_NFSe).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Processar_Outros.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Processar_Outros).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Processar_Margem).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Processar).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem7).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }


        private static readonly string[] arrFimo_Mercadorias   = new string[] { "1", "01", "1B", "4", "04", "55", "65" };
        private static readonly string[] arrFimo_Servicos      = new string[] { "3", "03", "3A", "3B", "21", "22", "SV", "28" };
        private static readonly string[] arrFimo_Transporte    = new string[] { "7", "07", "8", "08", "08B", "09", "10", "11", "26", "27", "57", "67" };
        private static readonly string[] arrFimo_Bilhete       = new string[] { "13", "14", "15", "16", "31" };
        private static readonly string[] arrFimo_Conta_Consumo = new string[] { "6", "06", "28", "29" };
        private static readonly string[] arrFimo_Outros        = new string[] { "17", "18", "20", "23", "24", "25", "30" };
    }
}
