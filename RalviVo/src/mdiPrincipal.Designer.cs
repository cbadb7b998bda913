using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using System;

namespace RalviVo
{
    partial class mdiPrincipal
    {
        #region Atributos
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;

        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Opcoes;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Download;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.GridControl gridControl_Log;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Log;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Consulta;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Geral;
        private GroupControl groupControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Empresa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private GroupControl groupControl3;
        private TextEdit textEdit_Licenca_Validade;
        private TextEdit textEdit_Contrato;
        private TextEdit textEdit_Licenca;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl1;
        private TextEdit textEdit_Razao_Social;
        private LabelControl labelControl4;
        private MemoEdit memoEdit_Endereco;
        private LabelControl labelControl5;
        private BarButtonItem barButtonItem_Fechar;
        private RibbonPageGroup ribbonPageGroup2;
        private BarButtonItem barButtonItem_Conectar;
        protected internal DevExpress.XtraEditors.PanelControl panTrabalho;
        protected internal DevExpress.XtraEditors.ProgressBarControl pgbProgresso;
        protected internal DevExpress.XtraEditors.MarqueeProgressBarControl pgbMarquee;
        protected internal DevExpress.XtraWaitForm.ProgressPanel progressPanel;
        private BarButtonItem barButtonItem_Atualizar_Banco_Dados;
        private RibbonPageGroup ribbonPageGroup3;
        private GroupControl groupControl4;
        private TextEdit textEdit_ID_Banco_Atual;
        private TextEdit textEdit_ID_Banco_Ultima_Atualizacao;
        private LabelControl labelControl7;
        private LabelControl labelControl6;
        private TextEdit textEdit_ID_Banco_Remoto;
        private LabelControl labelControl8;
        private BarButtonItem barButtonItem_Atualizar_Menus;
        private SimpleButton simpleButton_Editar_Conexoes;
        private SkinPaletteRibbonGalleryBarItem skinPaletteRibbonGalleryBarItem1;
        private SkinDropDownButtonItem skinDropDownButtonItem1;
        private GridControl gridControl_Donwload;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Download;
        private PanelControl panelControl2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private PanelControl panelControl_Descricao;
        private LabelControl labelControl_Descricao;
        private SimpleButton simpleButton_Download_Pasta;
        private SimpleButton simpleButton_Download_Setup;
        private DevExpress.XtraEditors.XtraFolderBrowserDialog xtraFolderBrowserDialog_Caminho;
        private TextEdit textEdit_ID_Banco_Repositorio_Remoto;
        private LabelControl labelControl9;
        private BarButtonItem barButtonItem_Atualizar_Consultas;
        #endregion

        #region Rotinas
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mdiPrincipal));
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Conectar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Atualizar_Banco_Dados = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Atualizar_Menus = new DevExpress.XtraBars.BarButtonItem();
            this.skinPaletteRibbonGalleryBarItem1 = new DevExpress.XtraBars.SkinPaletteRibbonGalleryBarItem();
            this.skinDropDownButtonItem1 = new DevExpress.XtraBars.SkinDropDownButtonItem();
            this.barButtonItem_Atualizar_Consultas = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.xtraTabControl_Opcoes = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Geral = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.textEdit_ID_Banco_Repositorio_Remoto = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_ID_Banco_Remoto = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ID_Banco_Atual = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ID_Banco_Ultima_Atualizacao = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_Endereco = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Licenca_Validade = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Contrato = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Razao_Social = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Licenca = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage_Download = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Donwload = new DevExpress.XtraGrid.GridControl();
            this.gridView_Download = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Descricao = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Descricao = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Download_Pasta = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Download_Setup = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton_Editar_Conexoes = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_Empresa = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Log = new DevExpress.XtraGrid.GridControl();
            this.gridView_Log = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.evranoOpcoesGridView_Consulta = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.panTrabalho = new DevExpress.XtraEditors.PanelControl();
            this.pgbProgresso = new DevExpress.XtraEditors.ProgressBarControl();
            this.pgbMarquee = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.progressPanel = new DevExpress.XtraWaitForm.ProgressPanel();
            this.xtraFolderBrowserDialog_Caminho = new DevExpress.XtraEditors.XtraFolderBrowserDialog(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Opcoes)).BeginInit();
            this.xtraTabControl_Opcoes.SuspendLayout();
            this.xtraTabPage_Geral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID_Banco_Repositorio_Remoto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID_Banco_Remoto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID_Banco_Atual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID_Banco_Ultima_Atualizacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Endereco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Licenca_Validade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Contrato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Razao_Social.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Licenca.Properties)).BeginInit();
            this.xtraTabPage_Download.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Donwload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Download)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Descricao)).BeginInit();
            this.panelControl_Descricao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Empresa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Log)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Log)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panTrabalho)).BeginInit();
            this.panTrabalho.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgbProgresso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbMarquee.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ribbon_Principal.ApplicationButtonImageOptions.Image")));
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.ribbon_Principal.SearchEditItem,
            this.barButtonItem_Fechar,
            this.barButtonItem_Conectar,
            this.barButtonItem_Atualizar_Banco_Dados,
            this.barButtonItem_Atualizar_Menus,
            this.skinPaletteRibbonGalleryBarItem1,
            this.skinDropDownButtonItem1,
            this.barButtonItem_Atualizar_Consultas});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 2;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_Principal.Size = new System.Drawing.Size(1026, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Fechar
            // 
            this.barButtonItem_Fechar.Caption = "Fechar";
            this.barButtonItem_Fechar.Id = 1;
            this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
            // 
            // barButtonItem_Conectar
            // 
            this.barButtonItem_Conectar.Caption = "Conectar";
            this.barButtonItem_Conectar.Id = 2;
            this.barButtonItem_Conectar.Name = "barButtonItem_Conectar";
            // 
            // barButtonItem_Atualizar_Banco_Dados
            // 
            this.barButtonItem_Atualizar_Banco_Dados.Caption = "Banco de Dados";
            this.barButtonItem_Atualizar_Banco_Dados.Id = 3;
            this.barButtonItem_Atualizar_Banco_Dados.Name = "barButtonItem_Atualizar_Banco_Dados";
            // 
            // barButtonItem_Atualizar_Menus
            // 
            this.barButtonItem_Atualizar_Menus.Caption = "Apenas Menus e Diretivas";
            this.barButtonItem_Atualizar_Menus.Id = 4;
            this.barButtonItem_Atualizar_Menus.Name = "barButtonItem_Atualizar_Menus";
            // 
            // skinPaletteRibbonGalleryBarItem1
            // 
            this.skinPaletteRibbonGalleryBarItem1.Caption = "skinPaletteRibbonGalleryBarItem1";
            this.skinPaletteRibbonGalleryBarItem1.Gallery.ColumnCount = 1;
            this.skinPaletteRibbonGalleryBarItem1.Gallery.ItemSize = new System.Drawing.Size(0, 100);
            this.skinPaletteRibbonGalleryBarItem1.Gallery.MaxItemWidth = 1;
            this.skinPaletteRibbonGalleryBarItem1.Gallery.ShowItemText = true;
            this.skinPaletteRibbonGalleryBarItem1.Id = 5;
            this.skinPaletteRibbonGalleryBarItem1.Name = "skinPaletteRibbonGalleryBarItem1";
            // 
            // skinDropDownButtonItem1
            // 
            this.skinDropDownButtonItem1.Id = 7;
            this.skinDropDownButtonItem1.Name = "skinDropDownButtonItem1";
            // 
            // barButtonItem_Atualizar_Consultas
            // 
            this.barButtonItem_Atualizar_Consultas.Caption = "Apenas Consultas (BI)";
            this.barButtonItem_Atualizar_Consultas.Id = 1;
            this.barButtonItem_Atualizar_Consultas.Name = "barButtonItem_Atualizar_Consultas";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup3,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Conectar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Principal";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Atualizar_Banco_Dados);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Atualizar_Menus);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Atualizar_Consultas);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Atualizações";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Fechar);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Fechar";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 636);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1026, 24);
            // 
            // xtraTabControl_Opcoes
            // 
            this.xtraTabControl_Opcoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Opcoes.Location = new System.Drawing.Point(0, 54);
            this.xtraTabControl_Opcoes.Name = "xtraTabControl_Opcoes";
            this.xtraTabControl_Opcoes.SelectedTabPage = this.xtraTabPage_Geral;
            this.xtraTabControl_Opcoes.Size = new System.Drawing.Size(627, 359);
            this.xtraTabControl_Opcoes.TabIndex = 2;
            this.xtraTabControl_Opcoes.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Geral,
            this.xtraTabPage_Download});
            // 
            // xtraTabPage_Geral
            // 
            this.xtraTabPage_Geral.Controls.Add(this.groupControl4);
            this.xtraTabPage_Geral.Controls.Add(this.groupControl3);
            this.xtraTabPage_Geral.Name = "xtraTabPage_Geral";
            this.xtraTabPage_Geral.Size = new System.Drawing.Size(625, 334);
            this.xtraTabPage_Geral.Text = "Geral";
            // 
            // groupControl4
            // 
            this.groupControl4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl4.Controls.Add(this.textEdit_ID_Banco_Repositorio_Remoto);
            this.groupControl4.Controls.Add(this.labelControl9);
            this.groupControl4.Controls.Add(this.textEdit_ID_Banco_Remoto);
            this.groupControl4.Controls.Add(this.textEdit_ID_Banco_Atual);
            this.groupControl4.Controls.Add(this.textEdit_ID_Banco_Ultima_Atualizacao);
            this.groupControl4.Controls.Add(this.labelControl7);
            this.groupControl4.Controls.Add(this.labelControl8);
            this.groupControl4.Controls.Add(this.labelControl6);
            this.groupControl4.Location = new System.Drawing.Point(4, 167);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(614, 80);
            this.groupControl4.TabIndex = 1;
            this.groupControl4.Text = "Dados do Banco de Dados";
            // 
            // textEdit_ID_Banco_Repositorio_Remoto
            // 
            this.textEdit_ID_Banco_Repositorio_Remoto.Location = new System.Drawing.Point(441, 52);
            this.textEdit_ID_Banco_Repositorio_Remoto.Name = "textEdit_ID_Banco_Repositorio_Remoto";
            this.textEdit_ID_Banco_Repositorio_Remoto.Properties.ReadOnly = true;
            this.textEdit_ID_Banco_Repositorio_Remoto.Size = new System.Drawing.Size(73, 20);
            this.textEdit_ID_Banco_Repositorio_Remoto.TabIndex = 3;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(275, 55);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(160, 13);
            this.labelControl9.TabIndex = 2;
            this.labelControl9.Text = "Versão de Repositório Disponível:";
            // 
            // textEdit_ID_Banco_Remoto
            // 
            this.textEdit_ID_Banco_Remoto.Location = new System.Drawing.Point(101, 52);
            this.textEdit_ID_Banco_Remoto.Name = "textEdit_ID_Banco_Remoto";
            this.textEdit_ID_Banco_Remoto.Properties.ReadOnly = true;
            this.textEdit_ID_Banco_Remoto.Size = new System.Drawing.Size(73, 20);
            this.textEdit_ID_Banco_Remoto.TabIndex = 1;
            // 
            // textEdit_ID_Banco_Atual
            // 
            this.textEdit_ID_Banco_Atual.Location = new System.Drawing.Point(101, 26);
            this.textEdit_ID_Banco_Atual.Name = "textEdit_ID_Banco_Atual";
            this.textEdit_ID_Banco_Atual.Properties.ReadOnly = true;
            this.textEdit_ID_Banco_Atual.Size = new System.Drawing.Size(73, 20);
            this.textEdit_ID_Banco_Atual.TabIndex = 1;
            // 
            // textEdit_ID_Banco_Ultima_Atualizacao
            // 
            this.textEdit_ID_Banco_Ultima_Atualizacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_ID_Banco_Ultima_Atualizacao.Location = new System.Drawing.Point(440, 26);
            this.textEdit_ID_Banco_Ultima_Atualizacao.Name = "textEdit_ID_Banco_Ultima_Atualizacao";
            this.textEdit_ID_Banco_Ultima_Atualizacao.Properties.ReadOnly = true;
            this.textEdit_ID_Banco_Ultima_Atualizacao.Size = new System.Drawing.Size(169, 20);
            this.textEdit_ID_Banco_Ultima_Atualizacao.TabIndex = 1;
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl7.Location = new System.Drawing.Point(302, 29);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(132, 13);
            this.labelControl7.TabIndex = 0;
            this.labelControl7.Text = "Data da Última Atualização:";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(7, 55);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(88, 13);
            this.labelControl8.TabIndex = 0;
            this.labelControl8.Text = "Versão Disponível:";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(7, 29);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(65, 13);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "Versão Atual:";
            // 
            // groupControl3
            // 
            this.groupControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl3.Controls.Add(this.memoEdit_Endereco);
            this.groupControl3.Controls.Add(this.textEdit_Licenca_Validade);
            this.groupControl3.Controls.Add(this.textEdit_Contrato);
            this.groupControl3.Controls.Add(this.textEdit_Razao_Social);
            this.groupControl3.Controls.Add(this.textEdit_Licenca);
            this.groupControl3.Controls.Add(this.labelControl2);
            this.groupControl3.Controls.Add(this.labelControl3);
            this.groupControl3.Controls.Add(this.labelControl5);
            this.groupControl3.Controls.Add(this.labelControl4);
            this.groupControl3.Controls.Add(this.labelControl1);
            this.groupControl3.Location = new System.Drawing.Point(3, 3);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(615, 158);
            this.groupControl3.TabIndex = 0;
            this.groupControl3.Text = "Dados do Contrato";
            // 
            // memoEdit_Endereco
            // 
            this.memoEdit_Endereco.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEdit_Endereco.Location = new System.Drawing.Point(78, 104);
            this.memoEdit_Endereco.MenuManager = this.ribbon_Principal;
            this.memoEdit_Endereco.Name = "memoEdit_Endereco";
            this.memoEdit_Endereco.Properties.ReadOnly = true;
            this.memoEdit_Endereco.Size = new System.Drawing.Size(532, 44);
            this.memoEdit_Endereco.TabIndex = 2;
            // 
            // textEdit_Licenca_Validade
            // 
            this.textEdit_Licenca_Validade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Licenca_Validade.Location = new System.Drawing.Point(496, 52);
            this.textEdit_Licenca_Validade.Name = "textEdit_Licenca_Validade";
            this.textEdit_Licenca_Validade.Properties.ReadOnly = true;
            this.textEdit_Licenca_Validade.Size = new System.Drawing.Size(114, 20);
            this.textEdit_Licenca_Validade.TabIndex = 1;
            // 
            // textEdit_Contrato
            // 
            this.textEdit_Contrato.Location = new System.Drawing.Point(78, 26);
            this.textEdit_Contrato.Name = "textEdit_Contrato";
            this.textEdit_Contrato.Properties.ReadOnly = true;
            this.textEdit_Contrato.Size = new System.Drawing.Size(114, 20);
            this.textEdit_Contrato.TabIndex = 1;
            // 
            // textEdit_Razao_Social
            // 
            this.textEdit_Razao_Social.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Razao_Social.EditValue = "";
            this.textEdit_Razao_Social.Location = new System.Drawing.Point(78, 78);
            this.textEdit_Razao_Social.Name = "textEdit_Razao_Social";
            this.textEdit_Razao_Social.Properties.ReadOnly = true;
            this.textEdit_Razao_Social.Size = new System.Drawing.Size(532, 20);
            this.textEdit_Razao_Social.TabIndex = 1;
            // 
            // textEdit_Licenca
            // 
            this.textEdit_Licenca.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Licenca.EditValue = "";
            this.textEdit_Licenca.Location = new System.Drawing.Point(78, 52);
            this.textEdit_Licenca.MenuManager = this.ribbon_Principal;
            this.textEdit_Licenca.Name = "textEdit_Licenca";
            this.textEdit_Licenca.Properties.ReadOnly = true;
            this.textEdit_Licenca.Size = new System.Drawing.Size(355, 20);
            this.textEdit_Licenca.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(8, 29);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(47, 13);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Contrato:";
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl3.Location = new System.Drawing.Point(439, 55);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(51, 13);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "Expira Em:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(8, 106);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(49, 13);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "Endereço:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(8, 81);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(64, 13);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "Razão Social:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 55);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(53, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "ID Licença:";
            // 
            // xtraTabPage_Download
            // 
            this.xtraTabPage_Download.Controls.Add(this.gridControl_Donwload);
            this.xtraTabPage_Download.Controls.Add(this.panelControl_Descricao);
            this.xtraTabPage_Download.Controls.Add(this.panelControl2);
            this.xtraTabPage_Download.Name = "xtraTabPage_Download";
            this.xtraTabPage_Download.PageVisible = false;
            this.xtraTabPage_Download.Size = new System.Drawing.Size(625, 334);
            this.xtraTabPage_Download.Text = "Download de Pacotes";
            // 
            // gridControl_Donwload
            // 
            this.gridControl_Donwload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Donwload.Location = new System.Drawing.Point(0, 44);
            this.gridControl_Donwload.MainView = this.gridView_Download;
            this.gridControl_Donwload.MenuManager = this.ribbon_Principal;
            this.gridControl_Donwload.Name = "gridControl_Donwload";
            this.gridControl_Donwload.Size = new System.Drawing.Size(625, 244);
            this.gridControl_Donwload.TabIndex = 1;
            this.gridControl_Donwload.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Download});
            // 
            // gridView_Download
            // 
            this.gridView_Download.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            this.gridView_Download.GridControl = this.gridControl_Donwload;
            this.gridView_Download.Name = "gridView_Download";
            this.gridView_Download.OptionsBehavior.Editable = false;
            this.gridView_Download.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView_Download.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gridView_Download.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView_Download.OptionsView.RowAutoHeight = true;
            this.gridView_Download.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Download.OptionsView.ShowGroupPanel = false;
            this.gridView_Download.OptionsView.ShowIndicator = false;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn4.Caption = "Pacote";
            this.gridColumn4.FieldName = "cpddw_nome";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn4.Width = 217;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn5.Caption = "Descricao";
            this.gridColumn5.FieldName = "cpddw_descricao";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            this.gridColumn5.Width = 401;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "URL";
            this.gridColumn6.FieldName = "cpddw_url";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // panelControl_Descricao
            // 
            this.panelControl_Descricao.Controls.Add(this.labelControl_Descricao);
            this.panelControl_Descricao.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Descricao.Location = new System.Drawing.Point(0, 288);
            this.panelControl_Descricao.Name = "panelControl_Descricao";
            this.panelControl_Descricao.Size = new System.Drawing.Size(625, 46);
            this.panelControl_Descricao.TabIndex = 3;
            // 
            // labelControl_Descricao
            // 
            this.labelControl_Descricao.Appearance.Options.UseTextOptions = true;
            this.labelControl_Descricao.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_Descricao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Descricao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl_Descricao.Location = new System.Drawing.Point(2, 2);
            this.labelControl_Descricao.Name = "labelControl_Descricao";
            this.labelControl_Descricao.Size = new System.Drawing.Size(621, 42);
            this.labelControl_Descricao.TabIndex = 0;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.simpleButton_Download_Pasta);
            this.panelControl2.Controls.Add(this.simpleButton_Download_Setup);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(625, 44);
            this.panelControl2.TabIndex = 0;
            // 
            // simpleButton_Download_Pasta
            // 
            this.simpleButton_Download_Pasta.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Download_Pasta.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Download_Pasta.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Download_Pasta.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_Download_Pasta.ImageOptions.Image")));
            this.simpleButton_Download_Pasta.Location = new System.Drawing.Point(117, 2);
            this.simpleButton_Download_Pasta.Name = "simpleButton_Download_Pasta";
            this.simpleButton_Download_Pasta.Size = new System.Drawing.Size(115, 40);
            this.simpleButton_Download_Pasta.TabIndex = 1;
            this.simpleButton_Download_Pasta.Text = "Download Escolher Pasta";
            // 
            // simpleButton_Download_Setup
            // 
            this.simpleButton_Download_Setup.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Download_Setup.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Download_Setup.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Download_Setup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_Download_Setup.ImageOptions.Image")));
            this.simpleButton_Download_Setup.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Download_Setup.Name = "simpleButton_Download_Setup";
            this.simpleButton_Download_Setup.Size = new System.Drawing.Size(115, 40);
            this.simpleButton_Download_Setup.TabIndex = 0;
            this.simpleButton_Download_Setup.Text = "Download na Pasta Setup";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 158);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.xtraTabControl_Opcoes);
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl2);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControl1);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1026, 413);
            this.splitContainerControl1.SplitterPosition = 627;
            this.splitContainerControl1.TabIndex = 5;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // groupControl2
            // 
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.simpleButton_Editar_Conexoes);
            this.groupControl2.Controls.Add(this.comboBoxEdit_Empresa);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl2.Location = new System.Drawing.Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(627, 54);
            this.groupControl2.TabIndex = 4;
            this.groupControl2.Text = "Empresa | Banco de Dados";
            // 
            // simpleButton_Editar_Conexoes
            // 
            this.simpleButton_Editar_Conexoes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Editar_Conexoes.Location = new System.Drawing.Point(525, 24);
            this.simpleButton_Editar_Conexoes.Name = "simpleButton_Editar_Conexoes";
            this.simpleButton_Editar_Conexoes.Size = new System.Drawing.Size(97, 24);
            this.simpleButton_Editar_Conexoes.TabIndex = 4;
            this.simpleButton_Editar_Conexoes.Text = "Editar Conexões";
            // 
            // comboBoxEdit_Empresa
            // 
            this.comboBoxEdit_Empresa.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEdit_Empresa.Location = new System.Drawing.Point(5, 27);
            this.comboBoxEdit_Empresa.Name = "comboBoxEdit_Empresa";
            this.comboBoxEdit_Empresa.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.comboBoxEdit_Empresa.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEdit_Empresa.Properties.Appearance.Options.UseBackColor = true;
            this.comboBoxEdit_Empresa.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit_Empresa.Properties.AutoHeight = false;
            this.comboBoxEdit_Empresa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Empresa.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Empresa.Size = new System.Drawing.Size(514, 20);
            this.comboBoxEdit_Empresa.TabIndex = 3;
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.gridControl_Log);
            this.groupControl1.Controls.Add(this.panelControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(389, 413);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Log de Atividades";
            // 
            // gridControl_Log
            // 
            this.gridControl_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Log.Location = new System.Drawing.Point(2, 59);
            this.gridControl_Log.MainView = this.gridView_Log;
            this.gridControl_Log.MenuManager = this.ribbon_Principal;
            this.gridControl_Log.Name = "gridControl_Log";
            this.gridControl_Log.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1,
            this.repositoryItemPictureEdit1});
            this.gridControl_Log.Size = new System.Drawing.Size(385, 352);
            this.gridControl_Log.TabIndex = 1;
            this.gridControl_Log.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Log});
            // 
            // gridView_Log
            // 
            this.gridView_Log.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn2,
            this.gridColumn1});
            this.gridView_Log.GridControl = this.gridControl_Log;
            this.gridView_Log.Name = "gridView_Log";
            this.gridView_Log.OptionsView.RowAutoHeight = true;
            this.gridView_Log.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = " ";
            this.gridColumn3.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumn3.FieldName = "Icone";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn3.Width = 41;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Data/Hora";
            this.gridColumn2.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn2.FieldName = "Data_Hora";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 129;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Atividade";
            this.gridColumn1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumn1.FieldName = "Atividade";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 2;
            this.gridColumn1.Width = 898;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.evranoOpcoesGridView_Consulta);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(2, 23);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(385, 36);
            this.panelControl1.TabIndex = 0;
            // 
            // evranoOpcoesGridView_Consulta
            // 
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Colunas = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Expandir = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Recolher = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Consulta.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Consulta.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Consulta.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Consulta.Location = new System.Drawing.Point(275, 2);
            this.evranoOpcoesGridView_Consulta.Name = "evranoOpcoesGridView_Consulta";
            this.evranoOpcoesGridView_Consulta.Size = new System.Drawing.Size(108, 32);
            this.evranoOpcoesGridView_Consulta.TabIndex = 10;
            // 
            // panTrabalho
            // 
            this.panTrabalho.Controls.Add(this.pgbProgresso);
            this.panTrabalho.Controls.Add(this.pgbMarquee);
            this.panTrabalho.Controls.Add(this.progressPanel);
            this.panTrabalho.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panTrabalho.Location = new System.Drawing.Point(0, 571);
            this.panTrabalho.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panTrabalho.Name = "panTrabalho";
            this.panTrabalho.Size = new System.Drawing.Size(1026, 65);
            this.panTrabalho.TabIndex = 18;
            this.panTrabalho.Visible = false;
            // 
            // pgbProgresso
            // 
            this.pgbProgresso.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgbProgresso.Location = new System.Drawing.Point(5, 48);
            this.pgbProgresso.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pgbProgresso.Name = "pgbProgresso";
            this.pgbProgresso.Size = new System.Drawing.Size(1014, 10);
            this.pgbProgresso.TabIndex = 19;
            // 
            // pgbMarquee
            // 
            this.pgbMarquee.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgbMarquee.EditValue = 0;
            this.pgbMarquee.Enabled = false;
            this.pgbMarquee.Location = new System.Drawing.Point(5, 48);
            this.pgbMarquee.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pgbMarquee.Name = "pgbMarquee";
            this.pgbMarquee.Size = new System.Drawing.Size(952, 10);
            this.pgbMarquee.TabIndex = 17;
            // 
            // progressPanel
            // 
            this.progressPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel.Appearance.Options.UseBackColor = true;
            this.progressPanel.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.progressPanel.AppearanceCaption.Options.UseFont = true;
            this.progressPanel.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.progressPanel.AppearanceDescription.Options.UseFont = true;
            this.progressPanel.Caption = "Aguarde";
            this.progressPanel.Description = "Carregando...";
            this.progressPanel.Location = new System.Drawing.Point(5, 4);
            this.progressPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.progressPanel.Size = new System.Drawing.Size(1023, 46);
            this.progressPanel.TabIndex = 15;
            this.progressPanel.Text = "progressPanel";
            // 
            // mdiPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1026, 660);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.panTrabalho);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "mdiPrincipal";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "#";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Opcoes)).EndInit();
            this.xtraTabControl_Opcoes.ResumeLayout(false);
            this.xtraTabPage_Geral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID_Banco_Repositorio_Remoto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID_Banco_Remoto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID_Banco_Atual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID_Banco_Ultima_Atualizacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Endereco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Licenca_Validade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Contrato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Razao_Social.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Licenca.Properties)).EndInit();
            this.xtraTabPage_Download.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Donwload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Download)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Descricao)).EndInit();
            this.panelControl_Descricao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Empresa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Log)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Log)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panTrabalho)).EndInit();
            this.panTrabalho.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pgbProgresso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbMarquee.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
