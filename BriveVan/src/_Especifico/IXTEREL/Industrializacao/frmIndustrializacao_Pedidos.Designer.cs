namespace BriveVan._Especifico.IXTEREL.Industrializacao
{
    partial class frmIndustrializacao_Pedidos
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Tela;
        private DevExpress.XtraEditors.GroupControl groupControl_Pedido;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Observacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Componentes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Situacao;
        private DevExpress.XtraEditors.GroupControl groupControl_Componentes;
        private DevExpress.XtraGrid.GridControl gridControl_Componentes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Componentes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Componente_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Componente_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Componente_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Componente_Quantidade;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Componente_Quantidade;
        private DevExpress.XtraEditors.PanelControl panelControl_Pedido_Marcar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar_Anterior;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover_Componente;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Marcar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Desmarcar;
        private DevExpress.XtraEditors.PanelControl panelControl_Componente_Adicionar;
        private DevExpress.XtraEditors.LabelControl labelControl_Produto_C;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_C;
        private DevExpress.XtraEditors.LabelControl labelControl_Componente_Quantidade;
        private DevExpress.XtraEditors.TextEdit textEdit_Componente_Quantidade;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Componente_Adicionar;
        private DevExpress.XtraEditors.PanelControl panelControl_Pedido_Busca;
        private DevExpress.XtraEditors.LabelControl labelControl_Pedido;
        private DevExpress.XtraEditors.TextEdit textEdit_Pedido;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar;
        private DevExpress.XtraEditors.LabelControl labelControl_Cliente;
        private DevExpress.XtraEditors.TextEdit textEdit_Cliente;
        private DevExpress.XtraEditors.GroupControl groupControl_Aguardando;
        private DevExpress.XtraGrid.GridControl gridControl_Aguardando;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Aguardando;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aguardando_Pedido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aguardando_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aguardando_Produto_A_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aguardando_Produto_A_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aguardando_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aguardando_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aguardando_Componentes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aguardando_Marcado_Em;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aguardando_Usuario;
        private DevExpress.XtraEditors.PanelControl panelControl_Aguardando_Acoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Gerar_Remessa;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.splitContainerControl_Tela = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl_Pedido = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Item_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Observacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Componentes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl_Componentes = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Componentes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Componentes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Componente_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Componente_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Componente_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Componente_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit_Componente_Quantidade = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.panelControl_Pedido_Marcar = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Copiar_Anterior = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Remover_Componente = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Marcar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Desmarcar = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_Componente_Adicionar = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Produto_C = new DevExpress.XtraEditors.LabelControl();
            this.caltarixFiltro_Produto_C = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            this.labelControl_Componente_Quantidade = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Componente_Quantidade = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Componente_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_Pedido_Busca = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Pedido = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Pedido = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Buscar = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Cliente = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Cliente = new DevExpress.XtraEditors.TextEdit();
            this.groupControl_Aguardando = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Aguardando = new DevExpress.XtraGrid.GridControl();
            this.gridView_Aguardando = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Aguardando_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aguardando_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aguardando_Produto_A_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aguardando_Produto_A_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aguardando_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aguardando_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aguardando_Componentes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aguardando_Marcado_Em = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aguardando_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Aguardando_Acoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Atualizar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Gerar_Remessa = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Tela)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Tela.Panel1)).BeginInit();
            this.splitContainerControl_Tela.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Tela.Panel2)).BeginInit();
            this.splitContainerControl_Tela.Panel2.SuspendLayout();
            this.splitContainerControl_Tela.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Pedido)).BeginInit();
            this.groupControl_Pedido.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Componentes)).BeginInit();
            this.groupControl_Componentes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Componentes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Componentes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Componente_Quantidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Pedido_Marcar)).BeginInit();
            this.panelControl_Pedido_Marcar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Componente_Adicionar)).BeginInit();
            this.panelControl_Componente_Adicionar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Componente_Quantidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Pedido_Busca)).BeginInit();
            this.panelControl_Pedido_Busca.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cliente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Aguardando)).BeginInit();
            this.groupControl_Aguardando.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Aguardando)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Aguardando)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Aguardando_Acoes)).BeginInit();
            this.panelControl_Aguardando_Acoes.SuspendLayout();
            this.SuspendLayout();
            //
            // splitContainerControl_Tela
            //
            this.splitContainerControl_Tela.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Tela.Horizontal = false;
            this.splitContainerControl_Tela.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl_Tela.Name = "splitContainerControl_Tela";
            this.splitContainerControl_Tela.Panel1.Controls.Add(this.groupControl_Pedido);
            this.splitContainerControl_Tela.Panel1.Text = "Panel1";
            this.splitContainerControl_Tela.Panel2.Controls.Add(this.groupControl_Aguardando);
            this.splitContainerControl_Tela.Panel2.Text = "Panel2";
            this.splitContainerControl_Tela.Size = new System.Drawing.Size(1100, 720);
            this.splitContainerControl_Tela.SplitterPosition = 440;
            this.splitContainerControl_Tela.TabIndex = 0;
            this.splitContainerControl_Tela.Text = "splitContainerControl_Tela";
            //
            // groupControl_Pedido
            //
            this.groupControl_Pedido.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Pedido.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Pedido.Controls.Add(this.gridControl_Itens);
            this.groupControl_Pedido.Controls.Add(this.groupControl_Componentes);
            this.groupControl_Pedido.Controls.Add(this.panelControl_Pedido_Busca);
            this.groupControl_Pedido.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Pedido.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Pedido.Name = "groupControl_Pedido";
            this.groupControl_Pedido.Size = new System.Drawing.Size(1100, 440);
            this.groupControl_Pedido.TabIndex = 0;
            this.groupControl_Pedido.Text = "1. Marcar os Itens do Pedido de Venda que Vão para Industrialização";
            //
            // gridControl_Itens
            //
            this.gridControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Itens.Location = new System.Drawing.Point(2, 57);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(1096, 171);
            this.gridControl_Itens.TabIndex = 1;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            //
            // gridView_Itens
            //
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Item_Codigo,
            this.gridColumn_Item_Descricao,
            this.gridColumn_Item_Unidade,
            this.gridColumn_Item_Quantidade,
            this.gridColumn_Item_Observacao,
            this.gridColumn_Item_Componentes,
            this.gridColumn_Item_Situacao});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ShowFooter = true;
            this.gridView_Itens.OptionsView.ShowGroupPanel = false;
            //
            // gridColumn_Item_Codigo
            //
            this.gridColumn_Item_Codigo.Caption = "Código";
            this.gridColumn_Item_Codigo.FieldName = "Codigo";
            this.gridColumn_Item_Codigo.Name = "gridColumn_Item_Codigo";
            this.gridColumn_Item_Codigo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Codigo", "{0:N0}")});
            this.gridColumn_Item_Codigo.Visible = true;
            this.gridColumn_Item_Codigo.VisibleIndex = 0;
            this.gridColumn_Item_Codigo.Width = 70;
            //
            // gridColumn_Item_Descricao
            //
            this.gridColumn_Item_Descricao.Caption = "Produto Vendido (retorna industrializado)";
            this.gridColumn_Item_Descricao.FieldName = "Descricao";
            this.gridColumn_Item_Descricao.Name = "gridColumn_Item_Descricao";
            this.gridColumn_Item_Descricao.Visible = true;
            this.gridColumn_Item_Descricao.VisibleIndex = 1;
            this.gridColumn_Item_Descricao.Width = 340;
            //
            // gridColumn_Item_Unidade
            //
            this.gridColumn_Item_Unidade.Caption = "Un";
            this.gridColumn_Item_Unidade.FieldName = "Unidade";
            this.gridColumn_Item_Unidade.Name = "gridColumn_Item_Unidade";
            this.gridColumn_Item_Unidade.Visible = true;
            this.gridColumn_Item_Unidade.VisibleIndex = 2;
            this.gridColumn_Item_Unidade.Width = 35;
            //
            // gridColumn_Item_Quantidade
            //
            this.gridColumn_Item_Quantidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Item_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Item_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Item_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Item_Quantidade.Caption = "Qtde";
            this.gridColumn_Item_Quantidade.DisplayFormat.FormatString = "N3";
            this.gridColumn_Item_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Item_Quantidade.FieldName = "Quantidade";
            this.gridColumn_Item_Quantidade.Name = "gridColumn_Item_Quantidade";
            this.gridColumn_Item_Quantidade.Visible = true;
            this.gridColumn_Item_Quantidade.VisibleIndex = 3;
            this.gridColumn_Item_Quantidade.Width = 75;
            //
            // gridColumn_Item_Observacao
            //
            this.gridColumn_Item_Observacao.Caption = "Observação do Item";
            this.gridColumn_Item_Observacao.FieldName = "Observacao";
            this.gridColumn_Item_Observacao.Name = "gridColumn_Item_Observacao";
            this.gridColumn_Item_Observacao.Visible = true;
            this.gridColumn_Item_Observacao.VisibleIndex = 4;
            this.gridColumn_Item_Observacao.Width = 250;
            //
            // gridColumn_Item_Componentes
            //
            this.gridColumn_Item_Componentes.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Item_Componentes.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Item_Componentes.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Item_Componentes.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Item_Componentes.Caption = "Componentes";
            this.gridColumn_Item_Componentes.FieldName = "Componentes";
            this.gridColumn_Item_Componentes.Name = "gridColumn_Item_Componentes";
            this.gridColumn_Item_Componentes.Visible = true;
            this.gridColumn_Item_Componentes.VisibleIndex = 5;
            this.gridColumn_Item_Componentes.Width = 85;
            //
            // gridColumn_Item_Situacao
            //
            this.gridColumn_Item_Situacao.Caption = "Situação";
            this.gridColumn_Item_Situacao.FieldName = "Situacao";
            this.gridColumn_Item_Situacao.Name = "gridColumn_Item_Situacao";
            this.gridColumn_Item_Situacao.Visible = true;
            this.gridColumn_Item_Situacao.VisibleIndex = 6;
            this.gridColumn_Item_Situacao.Width = 220;
            //
            // groupControl_Componentes
            //
            this.groupControl_Componentes.Controls.Add(this.gridControl_Componentes);
            this.groupControl_Componentes.Controls.Add(this.panelControl_Pedido_Marcar);
            this.groupControl_Componentes.Controls.Add(this.panelControl_Componente_Adicionar);
            this.groupControl_Componentes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl_Componentes.Location = new System.Drawing.Point(2, 228);
            this.groupControl_Componentes.Name = "groupControl_Componentes";
            this.groupControl_Componentes.Size = new System.Drawing.Size(1096, 210);
            this.groupControl_Componentes.TabIndex = 2;
            this.groupControl_Componentes.Text = "Componentes Remetidos ao Fornecedor (quantidade total da remessa)";
            //
            // gridControl_Componentes
            //
            this.gridControl_Componentes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Componentes.Location = new System.Drawing.Point(2, 57);
            this.gridControl_Componentes.MainView = this.gridView_Componentes;
            this.gridControl_Componentes.Name = "gridControl_Componentes";
            this.gridControl_Componentes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit_Componente_Quantidade});
            this.gridControl_Componentes.Size = new System.Drawing.Size(1092, 117);
            this.gridControl_Componentes.TabIndex = 1;
            this.gridControl_Componentes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Componentes});
            //
            // gridView_Componentes
            //
            this.gridView_Componentes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Componente_Codigo,
            this.gridColumn_Componente_Descricao,
            this.gridColumn_Componente_Unidade,
            this.gridColumn_Componente_Quantidade});
            this.gridView_Componentes.GridControl = this.gridControl_Componentes;
            this.gridView_Componentes.Name = "gridView_Componentes";
            this.gridView_Componentes.OptionsView.ShowGroupPanel = false;
            //
            // gridColumn_Componente_Codigo
            //
            this.gridColumn_Componente_Codigo.Caption = "Código";
            this.gridColumn_Componente_Codigo.FieldName = "Codigo";
            this.gridColumn_Componente_Codigo.Name = "gridColumn_Componente_Codigo";
            this.gridColumn_Componente_Codigo.OptionsColumn.AllowEdit = false;
            this.gridColumn_Componente_Codigo.Visible = true;
            this.gridColumn_Componente_Codigo.VisibleIndex = 0;
            this.gridColumn_Componente_Codigo.Width = 70;
            //
            // gridColumn_Componente_Descricao
            //
            this.gridColumn_Componente_Descricao.Caption = "Componente (produto bruto remetido)";
            this.gridColumn_Componente_Descricao.FieldName = "Descricao";
            this.gridColumn_Componente_Descricao.Name = "gridColumn_Componente_Descricao";
            this.gridColumn_Componente_Descricao.OptionsColumn.AllowEdit = false;
            this.gridColumn_Componente_Descricao.Visible = true;
            this.gridColumn_Componente_Descricao.VisibleIndex = 1;
            this.gridColumn_Componente_Descricao.Width = 420;
            //
            // gridColumn_Componente_Unidade
            //
            this.gridColumn_Componente_Unidade.Caption = "Un";
            this.gridColumn_Componente_Unidade.FieldName = "Unidade";
            this.gridColumn_Componente_Unidade.Name = "gridColumn_Componente_Unidade";
            this.gridColumn_Componente_Unidade.OptionsColumn.AllowEdit = false;
            this.gridColumn_Componente_Unidade.Visible = true;
            this.gridColumn_Componente_Unidade.VisibleIndex = 2;
            this.gridColumn_Componente_Unidade.Width = 35;
            //
            // gridColumn_Componente_Quantidade
            //
            this.gridColumn_Componente_Quantidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Componente_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Componente_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Componente_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Componente_Quantidade.Caption = "Qtde Total";
            this.gridColumn_Componente_Quantidade.ColumnEdit = this.repositoryItemTextEdit_Componente_Quantidade;
            this.gridColumn_Componente_Quantidade.DisplayFormat.FormatString = "N3";
            this.gridColumn_Componente_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Componente_Quantidade.FieldName = "Quantidade";
            this.gridColumn_Componente_Quantidade.Name = "gridColumn_Componente_Quantidade";
            this.gridColumn_Componente_Quantidade.Visible = true;
            this.gridColumn_Componente_Quantidade.VisibleIndex = 3;
            this.gridColumn_Componente_Quantidade.Width = 90;
            //
            // repositoryItemTextEdit_Componente_Quantidade
            //
            this.repositoryItemTextEdit_Componente_Quantidade.AutoHeight = false;
            this.repositoryItemTextEdit_Componente_Quantidade.Name = "repositoryItemTextEdit_Componente_Quantidade";
            //
            // panelControl_Pedido_Marcar
            //
            this.panelControl_Pedido_Marcar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Pedido_Marcar.Controls.Add(this.simpleButton_Copiar_Anterior);
            this.panelControl_Pedido_Marcar.Controls.Add(this.simpleButton_Remover_Componente);
            this.panelControl_Pedido_Marcar.Controls.Add(this.simpleButton_Marcar);
            this.panelControl_Pedido_Marcar.Controls.Add(this.simpleButton_Desmarcar);
            this.panelControl_Pedido_Marcar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Pedido_Marcar.Location = new System.Drawing.Point(2, 174);
            this.panelControl_Pedido_Marcar.Name = "panelControl_Pedido_Marcar";
            this.panelControl_Pedido_Marcar.Size = new System.Drawing.Size(1092, 34);
            this.panelControl_Pedido_Marcar.TabIndex = 2;
            //
            // simpleButton_Copiar_Anterior
            //
            this.simpleButton_Copiar_Anterior.ImageOptions.Image = global::CALTARIX.Resources.Icones_16.Copiar;
            this.simpleButton_Copiar_Anterior.Location = new System.Drawing.Point(6, 5);
            this.simpleButton_Copiar_Anterior.Name = "simpleButton_Copiar_Anterior";
            this.simpleButton_Copiar_Anterior.Size = new System.Drawing.Size(165, 24);
            this.simpleButton_Copiar_Anterior.TabIndex = 0;
            this.simpleButton_Copiar_Anterior.Text = "Copiar do Item Anterior";
            //
            // simpleButton_Remover_Componente
            //
            this.simpleButton_Remover_Componente.ImageOptions.Image = global::CALTARIX.Resources.Icones_16.Remover;
            this.simpleButton_Remover_Componente.Location = new System.Drawing.Point(177, 5);
            this.simpleButton_Remover_Componente.Name = "simpleButton_Remover_Componente";
            this.simpleButton_Remover_Componente.Size = new System.Drawing.Size(155, 24);
            this.simpleButton_Remover_Componente.TabIndex = 1;
            this.simpleButton_Remover_Componente.Text = "Remover Componente";
            //
            // simpleButton_Marcar
            //
            this.simpleButton_Marcar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButton_Marcar.ImageOptions.Image = global::CALTARIX.Resources.Icones_16.Ok;
            this.simpleButton_Marcar.Location = new System.Drawing.Point(812, 5);
            this.simpleButton_Marcar.Name = "simpleButton_Marcar";
            this.simpleButton_Marcar.Size = new System.Drawing.Size(175, 24);
            this.simpleButton_Marcar.TabIndex = 2;
            this.simpleButton_Marcar.Text = "Marcar para Industrializar";
            //
            // simpleButton_Desmarcar
            //
            this.simpleButton_Desmarcar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButton_Desmarcar.ImageOptions.Image = global::CALTARIX.Resources.Icones_16.Cancelar;
            this.simpleButton_Desmarcar.Location = new System.Drawing.Point(993, 5);
            this.simpleButton_Desmarcar.Name = "simpleButton_Desmarcar";
            this.simpleButton_Desmarcar.Size = new System.Drawing.Size(90, 24);
            this.simpleButton_Desmarcar.TabIndex = 3;
            this.simpleButton_Desmarcar.Text = "Desmarcar";
            //
            // panelControl_Componente_Adicionar
            //
            this.panelControl_Componente_Adicionar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Componente_Adicionar.Controls.Add(this.labelControl_Produto_C);
            this.panelControl_Componente_Adicionar.Controls.Add(this.caltarixFiltro_Produto_C);
            this.panelControl_Componente_Adicionar.Controls.Add(this.labelControl_Componente_Quantidade);
            this.panelControl_Componente_Adicionar.Controls.Add(this.textEdit_Componente_Quantidade);
            this.panelControl_Componente_Adicionar.Controls.Add(this.simpleButton_Componente_Adicionar);
            this.panelControl_Componente_Adicionar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Componente_Adicionar.Location = new System.Drawing.Point(2, 23);
            this.panelControl_Componente_Adicionar.Name = "panelControl_Componente_Adicionar";
            this.panelControl_Componente_Adicionar.Size = new System.Drawing.Size(1092, 34);
            this.panelControl_Componente_Adicionar.TabIndex = 0;
            //
            // labelControl_Produto_C
            //
            this.labelControl_Produto_C.Location = new System.Drawing.Point(8, 10);
            this.labelControl_Produto_C.Name = "labelControl_Produto_C";
            this.labelControl_Produto_C.Size = new System.Drawing.Size(65, 13);
            this.labelControl_Produto_C.TabIndex = 0;
            this.labelControl_Produto_C.Text = "Componente:";
            //
            // caltarixFiltro_Produto_C
            //
            this.caltarixFiltro_Produto_C.CALTARIX_Produto = null;
            this.caltarixFiltro_Produto_C.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Produto_C.Location = new System.Drawing.Point(84, 7);
            this.caltarixFiltro_Produto_C.Name = "caltarixFiltro_Produto_C";
            this.caltarixFiltro_Produto_C.Size = new System.Drawing.Size(520, 21);
            this.caltarixFiltro_Produto_C.TabIndex = 1;
            //
            // labelControl_Componente_Quantidade
            //
            this.labelControl_Componente_Quantidade.Location = new System.Drawing.Point(616, 10);
            this.labelControl_Componente_Quantidade.Name = "labelControl_Componente_Quantidade";
            this.labelControl_Componente_Quantidade.Size = new System.Drawing.Size(54, 13);
            this.labelControl_Componente_Quantidade.TabIndex = 2;
            this.labelControl_Componente_Quantidade.Text = "Qtde total:";
            //
            // textEdit_Componente_Quantidade
            //
            this.textEdit_Componente_Quantidade.Location = new System.Drawing.Point(676, 7);
            this.textEdit_Componente_Quantidade.Name = "textEdit_Componente_Quantidade";
            this.textEdit_Componente_Quantidade.Size = new System.Drawing.Size(90, 20);
            this.textEdit_Componente_Quantidade.TabIndex = 3;
            //
            // simpleButton_Componente_Adicionar
            //
            this.simpleButton_Componente_Adicionar.ImageOptions.Image = global::CALTARIX.Resources.Icones_16.Adicionar;
            this.simpleButton_Componente_Adicionar.Location = new System.Drawing.Point(772, 5);
            this.simpleButton_Componente_Adicionar.Name = "simpleButton_Componente_Adicionar";
            this.simpleButton_Componente_Adicionar.Size = new System.Drawing.Size(90, 24);
            this.simpleButton_Componente_Adicionar.TabIndex = 4;
            this.simpleButton_Componente_Adicionar.Text = "Adicionar";
            //
            // panelControl_Pedido_Busca
            //
            this.panelControl_Pedido_Busca.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Pedido_Busca.Controls.Add(this.labelControl_Pedido);
            this.panelControl_Pedido_Busca.Controls.Add(this.textEdit_Pedido);
            this.panelControl_Pedido_Busca.Controls.Add(this.simpleButton_Buscar);
            this.panelControl_Pedido_Busca.Controls.Add(this.labelControl_Cliente);
            this.panelControl_Pedido_Busca.Controls.Add(this.textEdit_Cliente);
            this.panelControl_Pedido_Busca.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Pedido_Busca.Location = new System.Drawing.Point(2, 23);
            this.panelControl_Pedido_Busca.Name = "panelControl_Pedido_Busca";
            this.panelControl_Pedido_Busca.Size = new System.Drawing.Size(1096, 34);
            this.panelControl_Pedido_Busca.TabIndex = 0;
            //
            // labelControl_Pedido
            //
            this.labelControl_Pedido.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Pedido.Appearance.Options.UseFont = true;
            this.labelControl_Pedido.Location = new System.Drawing.Point(8, 10);
            this.labelControl_Pedido.Name = "labelControl_Pedido";
            this.labelControl_Pedido.Size = new System.Drawing.Size(84, 13);
            this.labelControl_Pedido.TabIndex = 0;
            this.labelControl_Pedido.Text = "Pedido de venda:";
            //
            // textEdit_Pedido
            //
            this.textEdit_Pedido.Location = new System.Drawing.Point(140, 7);
            this.textEdit_Pedido.Name = "textEdit_Pedido";
            this.textEdit_Pedido.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Pedido.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Pedido.Properties.MaxLength = 10;
            this.textEdit_Pedido.Size = new System.Drawing.Size(100, 20);
            this.textEdit_Pedido.TabIndex = 1;
            //
            // simpleButton_Buscar
            //
            this.simpleButton_Buscar.ImageOptions.Image = global::CALTARIX.Resources.Icones_16.Buscar;
            this.simpleButton_Buscar.Location = new System.Drawing.Point(246, 5);
            this.simpleButton_Buscar.Name = "simpleButton_Buscar";
            this.simpleButton_Buscar.Size = new System.Drawing.Size(80, 24);
            this.simpleButton_Buscar.TabIndex = 2;
            this.simpleButton_Buscar.Text = "Buscar";
            //
            // labelControl_Cliente
            //
            this.labelControl_Cliente.Location = new System.Drawing.Point(342, 10);
            this.labelControl_Cliente.Name = "labelControl_Cliente";
            this.labelControl_Cliente.Size = new System.Drawing.Size(37, 13);
            this.labelControl_Cliente.TabIndex = 3;
            this.labelControl_Cliente.Text = "Cliente:";
            //
            // textEdit_Cliente
            //
            this.textEdit_Cliente.Location = new System.Drawing.Point(388, 7);
            this.textEdit_Cliente.Name = "textEdit_Cliente";
            this.textEdit_Cliente.Properties.ReadOnly = true;
            this.textEdit_Cliente.Size = new System.Drawing.Size(530, 20);
            this.textEdit_Cliente.TabIndex = 4;
            this.textEdit_Cliente.TabStop = false;
            //
            // groupControl_Aguardando
            //
            this.groupControl_Aguardando.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Aguardando.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Aguardando.Controls.Add(this.gridControl_Aguardando);
            this.groupControl_Aguardando.Controls.Add(this.panelControl_Aguardando_Acoes);
            this.groupControl_Aguardando.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Aguardando.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Aguardando.Name = "groupControl_Aguardando";
            this.groupControl_Aguardando.Size = new System.Drawing.Size(1100, 270);
            this.groupControl_Aguardando.TabIndex = 0;
            this.groupControl_Aguardando.Text = "2. Itens Aguardando Remessa (cada item marcado gera o seu processo de industrializ" +
    "ação)";
            //
            // gridControl_Aguardando
            //
            this.gridControl_Aguardando.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Aguardando.Location = new System.Drawing.Point(2, 23);
            this.gridControl_Aguardando.MainView = this.gridView_Aguardando;
            this.gridControl_Aguardando.Name = "gridControl_Aguardando";
            this.gridControl_Aguardando.Size = new System.Drawing.Size(1096, 209);
            this.gridControl_Aguardando.TabIndex = 0;
            this.gridControl_Aguardando.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Aguardando});
            //
            // gridView_Aguardando
            //
            this.gridView_Aguardando.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Aguardando_Pedido,
            this.gridColumn_Aguardando_Cliente,
            this.gridColumn_Aguardando_Produto_A_Codigo,
            this.gridColumn_Aguardando_Produto_A_Descricao,
            this.gridColumn_Aguardando_Unidade,
            this.gridColumn_Aguardando_Quantidade,
            this.gridColumn_Aguardando_Componentes,
            this.gridColumn_Aguardando_Marcado_Em,
            this.gridColumn_Aguardando_Usuario});
            this.gridView_Aguardando.GridControl = this.gridControl_Aguardando;
            this.gridView_Aguardando.Name = "gridView_Aguardando";
            this.gridView_Aguardando.OptionsView.ShowFooter = true;
            this.gridView_Aguardando.OptionsView.ShowGroupPanel = false;
            //
            // gridColumn_Aguardando_Pedido
            //
            this.gridColumn_Aguardando_Pedido.Caption = "Pedido";
            this.gridColumn_Aguardando_Pedido.FieldName = "Pedido";
            this.gridColumn_Aguardando_Pedido.Name = "gridColumn_Aguardando_Pedido";
            this.gridColumn_Aguardando_Pedido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Pedido", "{0:N0}")});
            this.gridColumn_Aguardando_Pedido.Visible = true;
            this.gridColumn_Aguardando_Pedido.VisibleIndex = 0;
            this.gridColumn_Aguardando_Pedido.Width = 85;
            //
            // gridColumn_Aguardando_Cliente
            //
            this.gridColumn_Aguardando_Cliente.Caption = "Cliente";
            this.gridColumn_Aguardando_Cliente.FieldName = "Cliente";
            this.gridColumn_Aguardando_Cliente.Name = "gridColumn_Aguardando_Cliente";
            this.gridColumn_Aguardando_Cliente.Visible = true;
            this.gridColumn_Aguardando_Cliente.VisibleIndex = 1;
            this.gridColumn_Aguardando_Cliente.Width = 170;
            //
            // gridColumn_Aguardando_Produto_A_Codigo
            //
            this.gridColumn_Aguardando_Produto_A_Codigo.Caption = "Cód. Final";
            this.gridColumn_Aguardando_Produto_A_Codigo.FieldName = "Produto_A_Codigo";
            this.gridColumn_Aguardando_Produto_A_Codigo.Name = "gridColumn_Aguardando_Produto_A_Codigo";
            this.gridColumn_Aguardando_Produto_A_Codigo.Visible = true;
            this.gridColumn_Aguardando_Produto_A_Codigo.VisibleIndex = 2;
            this.gridColumn_Aguardando_Produto_A_Codigo.Width = 70;
            //
            // gridColumn_Aguardando_Produto_A_Descricao
            //
            this.gridColumn_Aguardando_Produto_A_Descricao.Caption = "Produto Final (retorna)";
            this.gridColumn_Aguardando_Produto_A_Descricao.FieldName = "Produto_A_Descricao";
            this.gridColumn_Aguardando_Produto_A_Descricao.Name = "gridColumn_Aguardando_Produto_A_Descricao";
            this.gridColumn_Aguardando_Produto_A_Descricao.Visible = true;
            this.gridColumn_Aguardando_Produto_A_Descricao.VisibleIndex = 3;
            this.gridColumn_Aguardando_Produto_A_Descricao.Width = 340;
            //
            // gridColumn_Aguardando_Unidade
            //
            this.gridColumn_Aguardando_Unidade.Caption = "Un";
            this.gridColumn_Aguardando_Unidade.FieldName = "Unidade";
            this.gridColumn_Aguardando_Unidade.MinWidth = 50;
            this.gridColumn_Aguardando_Unidade.Name = "gridColumn_Aguardando_Unidade";
            this.gridColumn_Aguardando_Unidade.Visible = true;
            this.gridColumn_Aguardando_Unidade.VisibleIndex = 4;
            this.gridColumn_Aguardando_Unidade.Width = 50;
            //
            // gridColumn_Aguardando_Quantidade
            //
            this.gridColumn_Aguardando_Quantidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Aguardando_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Aguardando_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Aguardando_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Aguardando_Quantidade.Caption = "Qtde";
            this.gridColumn_Aguardando_Quantidade.DisplayFormat.FormatString = "N3";
            this.gridColumn_Aguardando_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Aguardando_Quantidade.FieldName = "Quantidade";
            this.gridColumn_Aguardando_Quantidade.Name = "gridColumn_Aguardando_Quantidade";
            this.gridColumn_Aguardando_Quantidade.Visible = true;
            this.gridColumn_Aguardando_Quantidade.VisibleIndex = 5;
            this.gridColumn_Aguardando_Quantidade.Width = 80;
            //
            // gridColumn_Aguardando_Componentes
            //
            this.gridColumn_Aguardando_Componentes.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Aguardando_Componentes.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Aguardando_Componentes.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Aguardando_Componentes.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Aguardando_Componentes.Caption = "Componentes";
            this.gridColumn_Aguardando_Componentes.FieldName = "Componentes";
            this.gridColumn_Aguardando_Componentes.Name = "gridColumn_Aguardando_Componentes";
            this.gridColumn_Aguardando_Componentes.Visible = true;
            this.gridColumn_Aguardando_Componentes.VisibleIndex = 6;
            this.gridColumn_Aguardando_Componentes.Width = 85;
            //
            // gridColumn_Aguardando_Marcado_Em
            //
            this.gridColumn_Aguardando_Marcado_Em.Caption = "Marcado em";
            this.gridColumn_Aguardando_Marcado_Em.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Aguardando_Marcado_Em.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Aguardando_Marcado_Em.FieldName = "Marcado_Em";
            this.gridColumn_Aguardando_Marcado_Em.Name = "gridColumn_Aguardando_Marcado_Em";
            this.gridColumn_Aguardando_Marcado_Em.Visible = true;
            this.gridColumn_Aguardando_Marcado_Em.VisibleIndex = 7;
            this.gridColumn_Aguardando_Marcado_Em.Width = 105;
            //
            // gridColumn_Aguardando_Usuario
            //
            this.gridColumn_Aguardando_Usuario.Caption = "Marcado por";
            this.gridColumn_Aguardando_Usuario.FieldName = "Usuario";
            this.gridColumn_Aguardando_Usuario.Name = "gridColumn_Aguardando_Usuario";
            this.gridColumn_Aguardando_Usuario.Visible = true;
            this.gridColumn_Aguardando_Usuario.VisibleIndex = 8;
            this.gridColumn_Aguardando_Usuario.Width = 110;
            //
            // panelControl_Aguardando_Acoes
            //
            this.panelControl_Aguardando_Acoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Aguardando_Acoes.Controls.Add(this.simpleButton_Atualizar);
            this.panelControl_Aguardando_Acoes.Controls.Add(this.simpleButton_Gerar_Remessa);
            this.panelControl_Aguardando_Acoes.Controls.Add(this.simpleButton_Fechar);
            this.panelControl_Aguardando_Acoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Aguardando_Acoes.Location = new System.Drawing.Point(2, 232);
            this.panelControl_Aguardando_Acoes.Name = "panelControl_Aguardando_Acoes";
            this.panelControl_Aguardando_Acoes.Size = new System.Drawing.Size(1096, 36);
            this.panelControl_Aguardando_Acoes.TabIndex = 1;
            //
            // simpleButton_Atualizar
            //
            this.simpleButton_Atualizar.ImageOptions.Image = global::CALTARIX.Resources.Icones_16.Atualizar;
            this.simpleButton_Atualizar.Location = new System.Drawing.Point(8, 6);
            this.simpleButton_Atualizar.Name = "simpleButton_Atualizar";
            this.simpleButton_Atualizar.Size = new System.Drawing.Size(120, 24);
            this.simpleButton_Atualizar.TabIndex = 0;
            this.simpleButton_Atualizar.Text = "Atualizar Lista";
            //
            // simpleButton_Gerar_Remessa
            //
            this.simpleButton_Gerar_Remessa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButton_Gerar_Remessa.ImageOptions.Image = global::CALTARIX.Resources.Icones_16.Seta_Direita;
            this.simpleButton_Gerar_Remessa.Location = new System.Drawing.Point(852, 6);
            this.simpleButton_Gerar_Remessa.Name = "simpleButton_Gerar_Remessa";
            this.simpleButton_Gerar_Remessa.Size = new System.Drawing.Size(130, 24);
            this.simpleButton_Gerar_Remessa.TabIndex = 1;
            this.simpleButton_Gerar_Remessa.Text = "Gerar Remessa";
            //
            // simpleButton_Fechar
            //
            this.simpleButton_Fechar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButton_Fechar.ImageOptions.Image = global::CALTARIX.Resources.Icones_16.Fechar;
            this.simpleButton_Fechar.Location = new System.Drawing.Point(988, 6);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(100, 24);
            this.simpleButton_Fechar.TabIndex = 2;
            this.simpleButton_Fechar.Text = "Fechar";
            //
            // frmIndustrializacao_Pedidos
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 720);
            this.Controls.Add(this.splitContainerControl_Tela);
            this.MinimizeBox = false;
            this.Name = "frmIndustrializacao_Pedidos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Industrialização por Pedido de Venda";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Tela.Panel1)).EndInit();
            this.splitContainerControl_Tela.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Tela.Panel2)).EndInit();
            this.splitContainerControl_Tela.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Tela)).EndInit();
            this.splitContainerControl_Tela.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Pedido)).EndInit();
            this.groupControl_Pedido.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Componentes)).EndInit();
            this.groupControl_Componentes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Componentes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Componentes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Componente_Quantidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Pedido_Marcar)).EndInit();
            this.panelControl_Pedido_Marcar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Componente_Adicionar)).EndInit();
            this.panelControl_Componente_Adicionar.ResumeLayout(false);
            this.panelControl_Componente_Adicionar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Componente_Quantidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Pedido_Busca)).EndInit();
            this.panelControl_Pedido_Busca.ResumeLayout(false);
            this.panelControl_Pedido_Busca.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cliente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Aguardando)).EndInit();
            this.groupControl_Aguardando.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Aguardando)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Aguardando)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Aguardando_Acoes)).EndInit();
            this.panelControl_Aguardando_Acoes.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
