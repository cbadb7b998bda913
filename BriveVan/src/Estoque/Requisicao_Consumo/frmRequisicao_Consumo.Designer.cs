using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Estoque.Requisicao_Consumo
{
    partial class frmRequisicao_Consumo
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRequisicao_Consumo));
            caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(components);
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            xtraUserControl_Historico_Consumo_Realizados = new DevExpress.XtraEditors.XtraUserControl();
            ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_Cancelar_Consumo = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            caltarixFiltro_Funcionario_searchLookUpEdit = new Componentes.Filtros.CALTARIXFiltro_Funcionario_searchLookUpEdit();
            caltarixFiltro_Departamento = new Componentes.Filtros.CALTARIXFiltro_Departamento();
            ribbonControl_Itens = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_Item_Adicionar = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Item_Remover = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Item_Cancelar = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Exportar = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            textEdit_Usuario_Validacao = new DevExpress.XtraEditors.TextEdit();
            textEdit_Data_Emissao = new DevExpress.XtraEditors.TextEdit();
            textEdit_Data_Validacao = new DevExpress.XtraEditors.TextEdit();
            textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            caltarixFiltro_Filial_searchLookUpEdit = new Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            caltarixFiltro_Almoxarifado_searchLookUpEdit = new Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            uscSessao_Detalhe_Alteracao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            uscSessao_Detalhe_Criacao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            gridControl_Consumos = new DevExpress.XtraGrid.GridControl();
            gridView_Consumo = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Consumo_Almoxarifado = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Rejeitada = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Consumida = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Pendente = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Departamento = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Almoxarifado = new DevExpress.XtraLayout.LayoutControlItem();
            caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(components);
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Usuario_Validacao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Data_Emissao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Data_Validacao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Numero.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Consumos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Consumo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Departamento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Almoxarifado).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(xtraUserControl_Historico_Consumo_Realizados);
            layoutControl_Principal.Controls.Add(ribbonControl1);
            layoutControl_Principal.Controls.Add(caltarixFiltro_Funcionario_searchLookUpEdit);
            layoutControl_Principal.Controls.Add(caltarixFiltro_Departamento);
            layoutControl_Principal.Controls.Add(ribbonControl_Itens);
            layoutControl_Principal.Controls.Add(memoEdit_Observacoes);
            layoutControl_Principal.Controls.Add(textEdit_Usuario_Validacao);
            layoutControl_Principal.Controls.Add(textEdit_Data_Emissao);
            layoutControl_Principal.Controls.Add(textEdit_Data_Validacao);
            layoutControl_Principal.Controls.Add(textEdit_Numero);
            layoutControl_Principal.Controls.Add(caltarixFiltro_Filial_searchLookUpEdit);
            layoutControl_Principal.Controls.Add(caltarixFiltro_Almoxarifado_searchLookUpEdit);
            layoutControl_Principal.Controls.Add(uscSessao_Detalhe_Alteracao);
            layoutControl_Principal.Controls.Add(uscSessao_Detalhe_Criacao);
            layoutControl_Principal.Controls.Add(gridControl_Consumos);
            layoutControl_Principal.Controls.Add(gridControl_Itens);
            layoutControl_Principal.Dock = DockStyle.Fill;
            layoutControl_Principal.Location = new Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(1270, 294, 650, 400);
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new Size(855, 571);
            layoutControl_Principal.TabIndex = 16;
            layoutControl_Principal.Text = "layoutControl1";
            // 
            // xtraUserControl_Historico_Consumo_Realizados
            // 
            xtraUserControl_Historico_Consumo_Realizados.Location = new Point(7, 176);
            xtraUserControl_Historico_Consumo_Realizados.Margin = new Padding(0);
            xtraUserControl_Historico_Consumo_Realizados.Name = "xtraUserControl_Historico_Consumo_Realizados";
            xtraUserControl_Historico_Consumo_Realizados.Size = new Size(841, 316);
            xtraUserControl_Historico_Consumo_Realizados.TabIndex = 25;
            // 
            // ribbonControl1
            // 
            ribbonControl1.AllowMinimizeRibbon = false;
            ribbonControl1.Dock = DockStyle.None;
            ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl1.ExpandCollapseItem, barButtonItem_Cancelar_Consumo });
            ribbonControl1.Location = new Point(7, 176);
            ribbonControl1.MaxItemId = 18;
            ribbonControl1.Name = "ribbonControl1";
            ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage2 });
            ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            ribbonControl1.ShowQatLocationSelector = false;
            ribbonControl1.ShowToolbarCustomizeItem = false;
            ribbonControl1.Size = new Size(841, 57);
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
            ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Cancelar_Consumo
            // 
            barButtonItem_Cancelar_Consumo.Caption = "Cancelar Consumo";
            barButtonItem_Cancelar_Consumo.Id = 17;
            barButtonItem_Cancelar_Consumo.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Cancelar_Consumo.ImageOptions.SvgImage");
            barButtonItem_Cancelar_Consumo.Name = "barButtonItem_Cancelar_Consumo";
            // 
            // ribbonPage2
            // 
            ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup3 });
            ribbonPage2.Name = "ribbonPage2";
            ribbonPage2.Text = "Principal";
            // 
            // ribbonPageGroup3
            // 
            ribbonPageGroup3.ItemLinks.Add(barButtonItem_Cancelar_Consumo);
            ribbonPageGroup3.Name = "ribbonPageGroup3";
            ribbonPageGroup3.Text = "ribbonPageGroup1";
            // 
            // caltarixFiltro_Funcionario_searchLookUpEdit
            // 
            caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario = null;
            caltarixFiltro_Funcionario_searchLookUpEdit.Location = new Point(89, 52);
            caltarixFiltro_Funcionario_searchLookUpEdit.Margin = new Padding(2);
            caltarixFiltro_Funcionario_searchLookUpEdit.Name = "caltarixFiltro_Funcionario_searchLookUpEdit";
            caltarixFiltro_Funcionario_searchLookUpEdit.Size = new Size(422, 20);
            caltarixFiltro_Funcionario_searchLookUpEdit.TabIndex = 17;
            // 
            // caltarixFiltro_Departamento
            // 
            caltarixFiltro_Departamento.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Departamento.Location = new Point(600, 52);
            caltarixFiltro_Departamento.Margin = new Padding(2);
            caltarixFiltro_Departamento.Name = "caltarixFiltro_Departamento";
            caltarixFiltro_Departamento.Size = new Size(251, 20);
            caltarixFiltro_Departamento.TabIndex = 20;
            // 
            // ribbonControl_Itens
            // 
            ribbonControl_Itens.AllowMinimizeRibbon = false;
            ribbonControl_Itens.Dock = DockStyle.None;
            ribbonControl_Itens.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Itens.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl_Itens.ExpandCollapseItem.Id = 0;
            ribbonControl_Itens.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl_Itens.ExpandCollapseItem, barButtonItem_Item_Adicionar, barButtonItem_Item_Remover, barButtonItem_Item_Cancelar, barButtonItem_Exportar });
            ribbonControl_Itens.Location = new Point(7, 176);
            ribbonControl_Itens.MaxItemId = 21;
            ribbonControl_Itens.Name = "ribbonControl_Itens";
            ribbonControl_Itens.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbonControl_Itens.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            ribbonControl_Itens.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Itens.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Itens.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Itens.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Itens.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Itens.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            ribbonControl_Itens.ShowQatLocationSelector = false;
            ribbonControl_Itens.ShowToolbarCustomizeItem = false;
            ribbonControl_Itens.Size = new Size(841, 57);
            ribbonControl_Itens.Toolbar.ShowCustomizeItem = false;
            ribbonControl_Itens.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Item_Adicionar
            // 
            barButtonItem_Item_Adicionar.Caption = "Adicionar";
            barButtonItem_Item_Adicionar.Id = 17;
            barButtonItem_Item_Adicionar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Item_Adicionar.ImageOptions.SvgImage");
            barButtonItem_Item_Adicionar.Name = "barButtonItem_Item_Adicionar";
            // 
            // barButtonItem_Item_Remover
            // 
            barButtonItem_Item_Remover.Caption = "Remover";
            barButtonItem_Item_Remover.Id = 18;
            barButtonItem_Item_Remover.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Item_Remover.ImageOptions.SvgImage");
            barButtonItem_Item_Remover.Name = "barButtonItem_Item_Remover";
            // 
            // barButtonItem_Item_Cancelar
            // 
            barButtonItem_Item_Cancelar.Caption = "Cancelar Pendência";
            barButtonItem_Item_Cancelar.Id = 19;
            barButtonItem_Item_Cancelar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Item_Cancelar.ImageOptions.SvgImage");
            barButtonItem_Item_Cancelar.Name = "barButtonItem_Item_Cancelar";
            // 
            // barButtonItem_Exportar
            // 
            barButtonItem_Exportar.Caption = "Visualizar Impressão";
            barButtonItem_Exportar.Id = 20;
            barButtonItem_Exportar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Exportar.ImageOptions.SvgImage");
            barButtonItem_Exportar.Name = "barButtonItem_Exportar";
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1, ribbonPageGroup2 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Item_Adicionar);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Item_Remover);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            ribbonPageGroup2.ItemLinks.Add(barButtonItem_Item_Cancelar);
            ribbonPageGroup2.ItemLinks.Add(barButtonItem_Exportar);
            ribbonPageGroup2.Name = "ribbonPageGroup2";
            ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // memoEdit_Observacoes
            // 
            memoEdit_Observacoes.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            memoEdit_Observacoes.Location = new Point(89, 76);
            memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            memoEdit_Observacoes.Size = new Size(762, 63);
            memoEdit_Observacoes.StyleController = layoutControl_Principal;
            memoEdit_Observacoes.TabIndex = 24;
            // 
            // textEdit_Usuario_Validacao
            // 
            textEdit_Usuario_Validacao.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textEdit_Usuario_Validacao.Location = new Point(304, 499);
            textEdit_Usuario_Validacao.Name = "textEdit_Usuario_Validacao";
            textEdit_Usuario_Validacao.Properties.ReadOnly = true;
            textEdit_Usuario_Validacao.Size = new Size(547, 20);
            textEdit_Usuario_Validacao.StyleController = layoutControl_Principal;
            textEdit_Usuario_Validacao.TabIndex = 22;
            // 
            // textEdit_Data_Emissao
            // 
            textEdit_Data_Emissao.Location = new Point(723, 4);
            textEdit_Data_Emissao.Name = "textEdit_Data_Emissao";
            textEdit_Data_Emissao.Properties.ReadOnly = true;
            textEdit_Data_Emissao.Size = new Size(128, 20);
            textEdit_Data_Emissao.StyleController = layoutControl_Principal;
            textEdit_Data_Emissao.TabIndex = 21;
            // 
            // textEdit_Data_Validacao
            // 
            textEdit_Data_Validacao.Location = new Point(89, 499);
            textEdit_Data_Validacao.Name = "textEdit_Data_Validacao";
            textEdit_Data_Validacao.Properties.ReadOnly = true;
            textEdit_Data_Validacao.Size = new Size(121, 20);
            textEdit_Data_Validacao.StyleController = layoutControl_Principal;
            textEdit_Data_Validacao.TabIndex = 20;
            // 
            // textEdit_Numero
            // 
            textEdit_Numero.Location = new Point(89, 28);
            textEdit_Numero.Name = "textEdit_Numero";
            textEdit_Numero.Properties.Appearance.BackColor = Color.FromArgb(245, 245, 247);
            textEdit_Numero.Properties.Appearance.Options.UseBackColor = true;
            textEdit_Numero.Properties.ReadOnly = true;
            textEdit_Numero.Size = new Size(120, 20);
            textEdit_Numero.StyleController = layoutControl_Principal;
            textEdit_Numero.TabIndex = 19;
            // 
            // caltarixFiltro_Filial_searchLookUpEdit
            // 
            caltarixFiltro_Filial_searchLookUpEdit.Filial = null;
            caltarixFiltro_Filial_searchLookUpEdit.Location = new Point(89, 4);
            caltarixFiltro_Filial_searchLookUpEdit.Margin = new Padding(2);
            caltarixFiltro_Filial_searchLookUpEdit.Name = "caltarixFiltro_Filial_searchLookUpEdit";
            caltarixFiltro_Filial_searchLookUpEdit.Size = new Size(512, 20);
            caltarixFiltro_Filial_searchLookUpEdit.TabIndex = 18;
            // 
            // caltarixFiltro_Almoxarifado_searchLookUpEdit
            // 
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = null;
            caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Location = new Point(304, 28);
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Margin = new Padding(2);
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Name = "caltarixFiltro_Almoxarifado_searchLookUpEdit";
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Size = new Size(547, 20);
            caltarixFiltro_Almoxarifado_searchLookUpEdit.TabIndex = 19;
            // 
            // uscSessao_Detalhe_Alteracao
            // 
            uscSessao_Detalhe_Alteracao.CALTARIX_Data = new DateTime(0L);
            uscSessao_Detalhe_Alteracao.CALTARIX_Sessao = null;
            uscSessao_Detalhe_Alteracao.Location = new Point(89, 546);
            uscSessao_Detalhe_Alteracao.Name = "uscSessao_Detalhe_Alteracao";
            uscSessao_Detalhe_Alteracao.Size = new Size(762, 20);
            uscSessao_Detalhe_Alteracao.TabIndex = 17;
            // 
            // uscSessao_Detalhe_Criacao
            // 
            uscSessao_Detalhe_Criacao.CALTARIX_Data = new DateTime(0L);
            uscSessao_Detalhe_Criacao.CALTARIX_Sessao = null;
            uscSessao_Detalhe_Criacao.Location = new Point(89, 523);
            uscSessao_Detalhe_Criacao.Name = "uscSessao_Detalhe_Criacao";
            uscSessao_Detalhe_Criacao.Size = new Size(762, 20);
            uscSessao_Detalhe_Criacao.TabIndex = 16;
            // 
            // gridControl_Consumos
            // 
            gridControl_Consumos.Location = new Point(7, 212);
            gridControl_Consumos.MainView = gridView_Consumo;
            gridControl_Consumos.Name = "gridControl_Consumos";
            gridControl_Consumos.Size = new Size(841, 280);
            gridControl_Consumos.TabIndex = 15;
            gridControl_Consumos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Consumo });
            // 
            // gridView_Consumo
            // 
            gridView_Consumo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn10, gridColumn_Consumo_Almoxarifado, gridColumn11, gridColumn12, gridColumn13, gridColumn14, gridColumn15, gridColumn16, gridColumn17, gridColumn18 });
            gridView_Consumo.GridControl = gridControl_Consumos;
            gridView_Consumo.Name = "gridView_Consumo";
            gridView_Consumo.OptionsBehavior.Editable = false;
            gridView_Consumo.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            gridView_Consumo.OptionsView.EnableAppearanceEvenRow = true;
            gridView_Consumo.OptionsView.ShowFooter = true;
            gridView_Consumo.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn10
            // 
            gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn10.Caption = "Data";
            gridColumn10.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn10.FieldName = "kard_data";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.Visible = true;
            gridColumn10.VisibleIndex = 0;
            gridColumn10.Width = 116;
            // 
            // gridColumn_Consumo_Almoxarifado
            // 
            gridColumn_Consumo_Almoxarifado.Caption = "Almoxarifado";
            gridColumn_Consumo_Almoxarifado.FieldName = "almx_desc";
            gridColumn_Consumo_Almoxarifado.Name = "gridColumn_Consumo_Almoxarifado";
            gridColumn_Consumo_Almoxarifado.Visible = true;
            gridColumn_Consumo_Almoxarifado.VisibleIndex = 1;
            gridColumn_Consumo_Almoxarifado.Width = 110;
            // 
            // gridColumn11
            // 
            gridColumn11.Caption = "Código";
            gridColumn11.FieldName = "Codigo";
            gridColumn11.Name = "gridColumn11";
            gridColumn11.Visible = true;
            gridColumn11.VisibleIndex = 2;
            gridColumn11.Width = 160;
            // 
            // gridColumn12
            // 
            gridColumn12.Caption = "Produto";
            gridColumn12.FieldName = "prod_desc";
            gridColumn12.Name = "gridColumn12";
            gridColumn12.Visible = true;
            gridColumn12.VisibleIndex = 3;
            gridColumn12.Width = 367;
            // 
            // gridColumn13
            // 
            gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn13.Caption = "UN";
            gridColumn13.FieldName = "prod_unit";
            gridColumn13.Name = "gridColumn13";
            gridColumn13.Visible = true;
            gridColumn13.VisibleIndex = 4;
            gridColumn13.Width = 48;
            // 
            // gridColumn14
            // 
            gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn14.Caption = "Quantidade";
            gridColumn14.DisplayFormat.FormatString = "{0:N2}";
            gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn14.FieldName = "rcitm_quantidade";
            gridColumn14.Name = "gridColumn14";
            gridColumn14.Visible = true;
            gridColumn14.VisibleIndex = 5;
            gridColumn14.Width = 127;
            // 
            // gridColumn15
            // 
            gridColumn15.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn15.Caption = "Custo";
            gridColumn15.DisplayFormat.FormatString = "{0:C2}";
            gridColumn15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn15.FieldName = "kard_custo";
            gridColumn15.Name = "gridColumn15";
            gridColumn15.Visible = true;
            gridColumn15.VisibleIndex = 6;
            gridColumn15.Width = 127;
            // 
            // gridColumn16
            // 
            gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn16.Caption = "Total";
            gridColumn16.DisplayFormat.FormatString = "{0:C2}";
            gridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn16.FieldName = "Total";
            gridColumn16.Name = "gridColumn16";
            gridColumn16.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:C2}") });
            gridColumn16.Visible = true;
            gridColumn16.VisibleIndex = 7;
            gridColumn16.Width = 133;
            // 
            // gridColumn17
            // 
            gridColumn17.Caption = "rcitm_id";
            gridColumn17.FieldName = "rcitm_id";
            gridColumn17.Name = "gridColumn17";
            // 
            // gridColumn18
            // 
            gridColumn18.Caption = "Lote de Baixa";
            gridColumn18.FieldName = "rcitm_lote_baixa";
            gridColumn18.Name = "gridColumn18";
            // 
            // gridControl_Itens
            // 
            gridControl_Itens.Location = new Point(7, 212);
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.Name = "gridControl_Itens";
            gridControl_Itens.Size = new Size(841, 280);
            gridControl_Itens.TabIndex = 13;
            gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Itens });
            // 
            // gridView_Itens
            // 
            gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn_Quantidade, gridColumn_Rejeitada, gridColumn_Consumida, gridColumn_Pendente, gridColumn5, gridColumn6, gridColumn7, gridColumn8, gridColumn9, gridColumn4, gridColumn19 });
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            gridView_Itens.OptionsBehavior.Editable = false;
            gridView_Itens.OptionsView.ColumnAutoWidth = false;
            gridView_Itens.OptionsView.ShowFooter = true;
            gridView_Itens.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Código";
            gridColumn1.FieldName = "Codigo";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 93;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Descrição";
            gridColumn2.FieldName = "Descricao";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 262;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.Caption = "UN";
            gridColumn3.FieldName = "UN";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 55;
            // 
            // gridColumn_Quantidade
            // 
            gridColumn_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Quantidade.Caption = "Quantidade";
            gridColumn_Quantidade.DisplayFormat.FormatString = "{0:N2}";
            gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Quantidade.FieldName = "Quantidade";
            gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            gridColumn_Quantidade.Visible = true;
            gridColumn_Quantidade.VisibleIndex = 3;
            gridColumn_Quantidade.Width = 76;
            // 
            // gridColumn_Rejeitada
            // 
            gridColumn_Rejeitada.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Rejeitada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Rejeitada.Caption = "Rejeitada";
            gridColumn_Rejeitada.DisplayFormat.FormatString = "{0:N2}";
            gridColumn_Rejeitada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Rejeitada.FieldName = "Rejeitada";
            gridColumn_Rejeitada.Name = "gridColumn_Rejeitada";
            // 
            // gridColumn_Consumida
            // 
            gridColumn_Consumida.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Consumida.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Consumida.Caption = "Consumida";
            gridColumn_Consumida.DisplayFormat.FormatString = "{0:N2}";
            gridColumn_Consumida.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Consumida.FieldName = "Consumida";
            gridColumn_Consumida.Name = "gridColumn_Consumida";
            // 
            // gridColumn_Pendente
            // 
            gridColumn_Pendente.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Pendente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Pendente.Caption = "Pendente";
            gridColumn_Pendente.DisplayFormat.FormatString = "{0:N2}";
            gridColumn_Pendente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Pendente.FieldName = "Pendente";
            gridColumn_Pendente.Name = "gridColumn_Pendente";
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn5.Caption = "Custo Estimado";
            gridColumn5.DisplayFormat.FormatString = "{0:C2}";
            gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn5.FieldName = "Unitario";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 4;
            gridColumn5.Width = 90;
            // 
            // gridColumn6
            // 
            gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn6.Caption = "Total";
            gridColumn6.DisplayFormat.FormatString = "{0:C2}";
            gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn6.FieldName = "Total";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:C2}") });
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 5;
            gridColumn6.Width = 90;
            // 
            // gridColumn7
            // 
            gridColumn7.Caption = "Almoxarifado";
            gridColumn7.FieldName = "Almoxarifado";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 6;
            gridColumn7.Width = 238;
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = "almx_pkey";
            gridColumn8.FieldName = "almx_pkey";
            gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            gridColumn9.Caption = "prod_pkey";
            gridColumn9.FieldName = "prod_pkey";
            gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "rcsit_id";
            gridColumn4.FieldName = "rcsit_id";
            gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn19
            // 
            gridColumn19.Caption = "Observações";
            gridColumn19.FieldName = "rcsit_observacoes";
            gridColumn19.Name = "gridColumn19";
            gridColumn19.OptionsColumn.FixedWidth = true;
            gridColumn19.Visible = true;
            gridColumn19.VisibleIndex = 7;
            gridColumn19.Width = 300;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { tabbedControlGroup1, layoutControlItem5, layoutControlItem8, layoutControlItem13, layoutControlItem7, emptySpaceItem3, layoutControlItem6, layoutControlItem11, layoutControlItem9, emptySpaceItem4, emptySpaceItem2, layoutControlItem10, layoutControlItem15, layoutControlItem_Departamento, layoutControlItem_Almoxarifado });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            Root.Size = new Size(855, 571);
            Root.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            tabbedControlGroup1.Location = new Point(0, 139);
            tabbedControlGroup1.Name = "tabbedControlGroup1";
            tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            tabbedControlGroup1.SelectedTabPage = layoutControlGroup1;
            tabbedControlGroup1.Size = new Size(851, 356);
            tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup1, layoutControlGroup2, layoutControlGroup3 });
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup1.CaptionImageOptions.SvgImage");
            layoutControlGroup1.CaptionImageOptions.SvgImageSize = new Size(20, 20);
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, layoutControlItem14 });
            layoutControlGroup1.Location = new Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new Size(845, 320);
            layoutControlGroup1.Text = "Itens";
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = gridControl_Itens;
            layoutControlItem2.Location = new Point(0, 36);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(845, 284);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = ribbonControl_Itens;
            layoutControlItem14.Location = new Point(0, 0);
            layoutControlItem14.MaxSize = new Size(0, 36);
            layoutControlItem14.MinSize = new Size(215, 36);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Size = new Size(845, 36);
            layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem14.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup2.CaptionImageOptions.SvgImage");
            layoutControlGroup2.CaptionImageOptions.SvgImageSize = new Size(20, 20);
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem4, layoutControlItem1 });
            layoutControlGroup2.Location = new Point(0, 0);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new Size(845, 320);
            layoutControlGroup2.Text = "Consumos Realizados";
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = gridControl_Consumos;
            layoutControlItem4.Location = new Point(0, 36);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(845, 284);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = ribbonControl1;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.MaxSize = new Size(0, 36);
            layoutControlItem1.MinSize = new Size(209, 36);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(845, 36);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem3 });
            layoutControlGroup3.Location = new Point(0, 0);
            layoutControlGroup3.Name = "layoutControlGroup3";
            layoutControlGroup3.Size = new Size(845, 320);
            layoutControlGroup3.Text = "Histórico Geral Consumos";
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = xtraUserControl_Historico_Consumo_Realizados;
            layoutControlItem3.Location = new Point(0, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(845, 320);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = uscSessao_Detalhe_Criacao;
            layoutControlItem5.Location = new Point(0, 519);
            layoutControlItem5.MaxSize = new Size(0, 23);
            layoutControlItem5.MinSize = new Size(92, 23);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(851, 23);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.Text = "Criado Em:";
            layoutControlItem5.TextSize = new Size(73, 13);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = textEdit_Numero;
            layoutControlItem8.Location = new Point(0, 24);
            layoutControlItem8.MaxSize = new Size(209, 24);
            layoutControlItem8.MinSize = new Size(209, 24);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new Size(209, 24);
            layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem8.Text = "Documento:";
            layoutControlItem8.TextSize = new Size(73, 13);
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = memoEdit_Observacoes;
            layoutControlItem13.Location = new Point(0, 72);
            layoutControlItem13.MaxSize = new Size(0, 67);
            layoutControlItem13.MinSize = new Size(99, 67);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new Size(851, 67);
            layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem13.Text = "Observações:";
            layoutControlItem13.TextSize = new Size(73, 13);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = caltarixFiltro_Filial_searchLookUpEdit;
            layoutControlItem7.Location = new Point(0, 0);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new Size(601, 24);
            layoutControlItem7.Text = "Filial:";
            layoutControlItem7.TextSize = new Size(73, 13);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.Location = new Point(209, 24);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new Size(10, 24);
            // 
            // layoutControlItem_Almoxarifado
            // 
            layoutControlItem_Almoxarifado.Control = caltarixFiltro_Almoxarifado_searchLookUpEdit;
            layoutControlItem_Almoxarifado.Location = new Point(219, 24);
            layoutControlItem_Almoxarifado.MaxSize = new Size(0, 24);
            layoutControlItem_Almoxarifado.MinSize = new Size(189, 24);
            layoutControlItem_Almoxarifado.Name = "layoutControlItem_Almoxarifado";
            layoutControlItem_Almoxarifado.Size = new Size(632, 24);
            layoutControlItem_Almoxarifado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Almoxarifado.Text = "Almoxarifado:";
            layoutControlItem_Almoxarifado.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Almoxarifado.TextSize = new Size(66, 13);
            layoutControlItem_Almoxarifado.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = uscSessao_Detalhe_Alteracao;
            layoutControlItem6.Location = new Point(0, 542);
            layoutControlItem6.MaxSize = new Size(0, 25);
            layoutControlItem6.MinSize = new Size(84, 25);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new Size(851, 25);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.Text = "Alterado Em:";
            layoutControlItem6.TextSize = new Size(73, 13);
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = textEdit_Usuario_Validacao;
            layoutControlItem11.Location = new Point(220, 495);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new Size(631, 24);
            layoutControlItem11.Text = "Autorizado Por:";
            layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem11.TextSize = new Size(75, 13);
            layoutControlItem11.TextToControlDistance = 5;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = textEdit_Data_Validacao;
            layoutControlItem9.Location = new Point(0, 495);
            layoutControlItem9.MaxSize = new Size(210, 24);
            layoutControlItem9.MinSize = new Size(210, 24);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new Size(210, 24);
            layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem9.Text = "Autorizado Em:";
            layoutControlItem9.TextSize = new Size(73, 13);
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.Location = new Point(210, 495);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new Size(10, 24);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.Location = new Point(601, 0);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new Size(58, 24);
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = textEdit_Data_Emissao;
            layoutControlItem10.Location = new Point(659, 0);
            layoutControlItem10.MaxSize = new Size(192, 24);
            layoutControlItem10.MinSize = new Size(192, 24);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new Size(192, 24);
            layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem10.Text = "Emitido Em:";
            layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem10.TextSize = new Size(55, 13);
            layoutControlItem10.TextToControlDistance = 5;
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = caltarixFiltro_Funcionario_searchLookUpEdit;
            layoutControlItem15.Location = new Point(0, 48);
            layoutControlItem15.MaxSize = new Size(0, 24);
            layoutControlItem15.MinSize = new Size(189, 24);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new Size(511, 24);
            layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem15.Text = "Requisitante:";
            layoutControlItem15.TextSize = new Size(73, 13);
            // 
            // layoutControlItem_Departamento
            // 
            layoutControlItem_Departamento.Control = caltarixFiltro_Departamento;
            layoutControlItem_Departamento.Location = new Point(511, 48);
            layoutControlItem_Departamento.MaxSize = new Size(0, 24);
            layoutControlItem_Departamento.MinSize = new Size(189, 24);
            layoutControlItem_Departamento.Name = "layoutControlItem_Departamento";
            layoutControlItem_Departamento.Size = new Size(340, 24);
            layoutControlItem_Departamento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Departamento.Text = "Departamento:";
            layoutControlItem_Departamento.TextSize = new Size(73, 13);
            // 
            // caltarixValidacao
            // 
            caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmRequisicao_Consumo
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(855, 571);
            ControlBox = false;
            Controls.Add(layoutControl_Principal);
            Name = "frmRequisicao_Consumo";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Requisição de Consumo Interno";
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            layoutControl_Principal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Usuario_Validacao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Data_Emissao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Data_Validacao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Numero.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Consumos).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Consumo).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Departamento).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Almoxarifado).EndInit();
            ResumeLayout(false);
        }

#endregion

        private BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe uscSessao_Detalhe_Alteracao;
        private Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe uscSessao_Detalhe_Criacao;
        private DevExpress.XtraGrid.GridControl gridControl_Consumos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consumo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Consumo_Almoxarifado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Rejeitada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Consumida;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pendente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.TextEdit textEdit_Usuario_Validacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Data_Emissao;
        private DevExpress.XtraEditors.TextEdit textEdit_Data_Validacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit;
        private Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Itens;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Item_Adicionar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Item_Remover;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Item_Cancelar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private Componentes.Filtros.CALTARIXFiltro_Funcionario_searchLookUpEdit caltarixFiltro_Funcionario_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private Componentes.Filtros.CALTARIXFiltro_Departamento caltarixFiltro_Departamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Departamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Almoxarifado;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cancelar_Consumo;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Historico_Consumo_Realizados;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Exportar;
    }
}
