namespace BriveVan.Compras.Cotacao_Online
{
    partial class frmCotacao_Online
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCotacao_Online));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Questionamento = new DevExpress.XtraEditors.XtraUserControl();
            this.layoutControl_Resposta = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Respostas = new DevExpress.XtraEditors.XtraUserControl();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraUserControl_Participantes = new DevExpress.XtraEditors.XtraUserControl();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Copiar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Item_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Item_Editar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Item_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.memoEdit_Objetivo = new DevExpress.XtraEditors.MemoEdit();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEdit_Fim = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Inicio = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Emissao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup_Periodo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup_Tabs = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Resposta = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Questionamentos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Resposta)).BeginInit();
            this.layoutControl_Resposta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Objetivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fim.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Inicio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Periodo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Tabs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Resposta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Questionamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Filial_searchLookUpEdit_Filial);
            this.layoutControl_Principal.Controls.Add(this.layoutControl_Resposta);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Questionamento);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Participantes);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl_Principal.Controls.Add(this.panelControl1);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Objetivo);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Itens);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Fim);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Inicio);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Emissao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Documento);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(254, 410, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1124, 622);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // xtraUserControl_Questionamento
            // 
            this.xtraUserControl_Questionamento.Location = new System.Drawing.Point(9, 215);
            this.xtraUserControl_Questionamento.Name = "xtraUserControl_Questionamento";
            this.xtraUserControl_Questionamento.Size = new System.Drawing.Size(1106, 398);
            this.xtraUserControl_Questionamento.TabIndex = 20;
            // 
            // layoutControl_Resposta
            // 
            this.layoutControl_Resposta.Controls.Add(this.xtraUserControl_Respostas);
            this.layoutControl_Resposta.Location = new System.Drawing.Point(9, 215);
            this.layoutControl_Resposta.Name = "layoutControl_Resposta";
            this.layoutControl_Resposta.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1270, 317, 650, 400);
            this.layoutControl_Resposta.Root = this.layoutControlGroup4;
            this.layoutControl_Resposta.Size = new System.Drawing.Size(1106, 398);
            this.layoutControl_Resposta.TabIndex = 19;
            this.layoutControl_Resposta.Text = "layoutControl1";
            // 
            // xtraUserControl_Respostas
            // 
            this.xtraUserControl_Respostas.Location = new System.Drawing.Point(2, 2);
            this.xtraUserControl_Respostas.Name = "xtraUserControl_Respostas";
            this.xtraUserControl_Respostas.Size = new System.Drawing.Size(1102, 394);
            this.xtraUserControl_Respostas.TabIndex = 4;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11});
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(1106, 398);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.xtraUserControl_Respostas;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(1106, 398);
            this.layoutControlItem11.TextVisible = false;
            // 
            // xtraUserControl_Participantes
            // 
            this.xtraUserControl_Participantes.Location = new System.Drawing.Point(9, 215);
            this.xtraUserControl_Participantes.Name = "xtraUserControl_Participantes";
            this.xtraUserControl_Participantes.Size = new System.Drawing.Size(1106, 398);
            this.xtraUserControl_Participantes.TabIndex = 18;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(81, 134);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(1037, 48);
            this.memoEdit_Observacoes.StyleController = this.layoutControl_Principal;
            this.memoEdit_Observacoes.TabIndex = 17;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton_Copiar);
            this.panelControl1.Controls.Add(this.simpleButton_Item_Remover);
            this.panelControl1.Controls.Add(this.simpleButton_Item_Editar);
            this.panelControl1.Controls.Add(this.simpleButton_Item_Adicionar);
            this.panelControl1.Location = new System.Drawing.Point(1019, 215);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(96, 398);
            this.panelControl1.TabIndex = 14;
            // 
            // simpleButton_Copiar
            // 
            this.simpleButton_Copiar.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Copiar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.simpleButton_Copiar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.simpleButton_Copiar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Copiar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Copiar.ImageOptions.SvgImage")));
            this.simpleButton_Copiar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Copiar.Location = new System.Drawing.Point(2, 350);
            this.simpleButton_Copiar.Name = "simpleButton_Copiar";
            this.simpleButton_Copiar.Size = new System.Drawing.Size(92, 46);
            this.simpleButton_Copiar.TabIndex = 3;
            this.simpleButton_Copiar.Text = "Copiar Resumo";
            // 
            // simpleButton_Item_Remover
            // 
            this.simpleButton_Item_Remover.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Item_Remover.Location = new System.Drawing.Point(2, 94);
            this.simpleButton_Item_Remover.Name = "simpleButton_Item_Remover";
            this.simpleButton_Item_Remover.Size = new System.Drawing.Size(92, 46);
            this.simpleButton_Item_Remover.TabIndex = 2;
            this.simpleButton_Item_Remover.Text = "&Remover";
            // 
            // simpleButton_Item_Editar
            // 
            this.simpleButton_Item_Editar.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Item_Editar.Location = new System.Drawing.Point(2, 48);
            this.simpleButton_Item_Editar.Name = "simpleButton_Item_Editar";
            this.simpleButton_Item_Editar.Size = new System.Drawing.Size(92, 46);
            this.simpleButton_Item_Editar.TabIndex = 1;
            this.simpleButton_Item_Editar.Text = "&Editar";
            // 
            // simpleButton_Item_Adicionar
            // 
            this.simpleButton_Item_Adicionar.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Item_Adicionar.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Item_Adicionar.Name = "simpleButton_Item_Adicionar";
            this.simpleButton_Item_Adicionar.Size = new System.Drawing.Size(92, 46);
            this.simpleButton_Item_Adicionar.TabIndex = 0;
            this.simpleButton_Item_Adicionar.Text = "&Adicionar";
            // 
            // memoEdit_Objetivo
            // 
            this.memoEdit_Objetivo.Location = new System.Drawing.Point(81, 79);
            this.memoEdit_Objetivo.Name = "memoEdit_Objetivo";
            this.memoEdit_Objetivo.Size = new System.Drawing.Size(1037, 51);
            this.memoEdit_Objetivo.StyleController = this.layoutControl_Principal;
            this.memoEdit_Objetivo.TabIndex = 13;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(9, 215);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(1006, 398);
            this.gridControl_Itens.TabIndex = 11;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn8,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.AutoCalcPreviewLineCount = true;
            this.gridView_Itens.PreviewFieldName = "Observacoes";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Tipo";
            this.gridColumn8.FieldName = "Tipo";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 0;
            this.gridColumn8.Width = 150;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Vinculado";
            this.gridColumn1.FieldName = "Vinculado";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 60;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Código";
            this.gridColumn2.FieldName = "Codigo";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 150;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Descrição";
            this.gridColumn3.FieldName = "Descricao";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 391;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "UN";
            this.gridColumn4.FieldName = "UN";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 50;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.Caption = "Quantidade";
            this.gridColumn5.FieldName = "Quantidade";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            this.gridColumn5.Width = 90;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.Caption = "Prazo (Dias)";
            this.gridColumn6.FieldName = "Prazo";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 6;
            this.gridColumn6.Width = 90;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "ID";
            this.gridColumn7.FieldName = "ID";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "prod_pkey";
            this.gridColumn9.FieldName = "Prod_Pkey";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Tipo_ID";
            this.gridColumn10.FieldName = "Tipo_ID";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Observacoes";
            this.gridColumn11.FieldName = "Observacoes";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Requ_ID";
            this.gridColumn12.FieldName = "Requisicao_Vinculada_ID";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // textEdit_Fim
            // 
            this.textEdit_Fim.Location = new System.Drawing.Point(997, 50);
            this.textEdit_Fim.Name = "textEdit_Fim";
            this.textEdit_Fim.Size = new System.Drawing.Size(116, 20);
            this.textEdit_Fim.StyleController = this.layoutControl_Principal;
            this.textEdit_Fim.TabIndex = 10;
            // 
            // textEdit_Inicio
            // 
            this.textEdit_Inicio.Location = new System.Drawing.Point(877, 50);
            this.textEdit_Inicio.Name = "textEdit_Inicio";
            this.textEdit_Inicio.Size = new System.Drawing.Size(116, 20);
            this.textEdit_Inicio.StyleController = this.layoutControl_Principal;
            this.textEdit_Inicio.TabIndex = 9;
            // 
            // textEdit_Emissao
            // 
            this.textEdit_Emissao.Location = new System.Drawing.Point(757, 50);
            this.textEdit_Emissao.Name = "textEdit_Emissao";
            this.textEdit_Emissao.Size = new System.Drawing.Size(116, 20);
            this.textEdit_Emissao.StyleController = this.layoutControl_Principal;
            this.textEdit_Emissao.TabIndex = 8;
            // 
            // textEdit_Documento
            // 
            this.textEdit_Documento.Location = new System.Drawing.Point(13, 40);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Documento.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Documento.Size = new System.Drawing.Size(165, 20);
            this.textEdit_Documento.StyleController = this.layoutControl_Principal;
            this.textEdit_Documento.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.emptySpaceItem2,
            this.layoutControlGroup_Periodo,
            this.layoutControlItem7,
            this.tabbedControlGroup_Tabs,
            this.layoutControlItem10,
            this.layoutControlItem13,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.Root.Size = new System.Drawing.Size(1124, 622);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 10, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(183, 73);
            this.layoutControlGroup1.Text = "Processo Nº:";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Documento;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(169, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(169, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(169, 34);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(183, 42);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(563, 31);
            // 
            // layoutControlGroup_Periodo
            // 
            this.layoutControlGroup_Periodo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup_Periodo.Location = new System.Drawing.Point(746, 0);
            this.layoutControlGroup_Periodo.Name = "layoutControlGroup_Periodo";
            this.layoutControlGroup_Periodo.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Periodo.Size = new System.Drawing.Size(370, 73);
            this.layoutControlGroup_Periodo.Text = "Períodos";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEdit_Emissao;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(120, 42);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(120, 42);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(120, 42);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Emissão:";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(42, 13);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Inicio;
            this.layoutControlItem2.Location = new System.Drawing.Point(120, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(120, 42);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(120, 42);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(120, 42);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Início:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(29, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_Fim;
            this.layoutControlItem3.Location = new System.Drawing.Point(240, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(120, 42);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(120, 42);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(120, 42);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Fim:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(20, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.memoEdit_Objetivo;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 73);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 55);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(80, 55);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(1116, 55);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Objetivo:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(63, 13);
            // 
            // tabbedControlGroup_Tabs
            // 
            this.tabbedControlGroup_Tabs.Location = new System.Drawing.Point(0, 180);
            this.tabbedControlGroup_Tabs.Name = "tabbedControlGroup_Tabs";
            this.tabbedControlGroup_Tabs.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup_Tabs.SelectedTabPage = this.layoutControlGroup2;
            this.tabbedControlGroup_Tabs.Size = new System.Drawing.Size(1116, 434);
            this.tabbedControlGroup_Tabs.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.layoutControlGroup_Resposta,
            this.layoutControlGroup_Questionamentos});
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup2.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup2.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem6});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(1110, 402);
            this.layoutControlGroup2.Text = "Itens Cotados";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.gridControl_Itens;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1010, 402);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.panelControl1;
            this.layoutControlItem6.Location = new System.Drawing.Point(1010, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(100, 0);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(100, 5);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(100, 402);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup3.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup3.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(1110, 402);
            this.layoutControlGroup3.Text = "Participantes";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.xtraUserControl_Participantes;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(1110, 402);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlGroup_Resposta
            // 
            this.layoutControlGroup_Resposta.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Resposta.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Resposta.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Resposta.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9});
            this.layoutControlGroup_Resposta.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Resposta.Name = "layoutControlGroup_Resposta";
            this.layoutControlGroup_Resposta.Size = new System.Drawing.Size(1110, 402);
            this.layoutControlGroup_Resposta.Text = "Respostas";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.layoutControl_Resposta;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(1110, 402);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlGroup_Questionamentos
            // 
            this.layoutControlGroup_Questionamentos.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Questionamentos.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Questionamentos.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Questionamentos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12});
            this.layoutControlGroup_Questionamentos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Questionamentos.Name = "layoutControlGroup_Questionamentos";
            this.layoutControlGroup_Questionamentos.Size = new System.Drawing.Size(1110, 402);
            this.layoutControlGroup_Questionamentos.Text = "Questionamentos";
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.xtraUserControl_Questionamento;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(1110, 402);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.memoEdit_Observacoes;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 128);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(0, 52);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(80, 52);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(1116, 52);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "Observações\nInternas:";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(63, 26);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // caltarixFiltro_Filial_searchLookUpEdit_Filial
            // 
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial = null;
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Location = new System.Drawing.Point(189, 24);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Name = "caltarixFiltro_Filial_searchLookUpEdit_Filial";
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Size = new System.Drawing.Size(398, 20);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.TabIndex = 63;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem13.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem13.Control = this.caltarixFiltro_Filial_searchLookUpEdit_Filial;
            this.layoutControlItem13.Location = new System.Drawing.Point(183, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(402, 42);
            this.layoutControlItem13.Text = "Filial:";
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem13.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(28, 13);
            this.layoutControlItem13.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(585, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(161, 42);
            // 
            // frmCotacao_Online
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1124, 622);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmCotacao_Online";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cotação Online";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Resposta)).EndInit();
            this.layoutControl_Resposta.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Objetivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fim.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Inicio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Periodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Tabs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Resposta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Questionamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Periodo;
        private DevExpress.XtraEditors.TextEdit textEdit_Fim;
        private DevExpress.XtraEditors.TextEdit textEdit_Inicio;
        private DevExpress.XtraEditors.TextEdit textEdit_Emissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Objetivo;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup_Tabs;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Item_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Item_Editar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Item_Adicionar;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Participantes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Resposta;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Resposta;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Respostas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Questionamento;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Questionamentos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit_Filial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
