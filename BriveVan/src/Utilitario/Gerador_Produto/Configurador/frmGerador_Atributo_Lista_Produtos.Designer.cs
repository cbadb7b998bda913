namespace BriveVan.Utilitario.Gerador_Produto.Configurador
{
    partial class frmGerador_Atributo_Lista_Produtos
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGerador_Atributo_Lista_Produtos));
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Add_Produto = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Add_Sem_Produto = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Inativar = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem_Avancados = new DevExpress.XtraBars.BarCheckItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Tag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_UN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Literal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ordem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Texto_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Compoe_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Texto_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Compoe_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Formula_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Formula_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Inativacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Alteracao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Possui_Registro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Prod_Fkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo_Resultante = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao_Resultante = new DevExpress.XtraGrid.Columns.GridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItem_Atualizar,
            this.barButtonItem_Add_Produto,
            this.barButtonItem_Add_Sem_Produto,
            this.barButtonItem_Excluir,
            this.barButtonItem_Inativar,
            this.barCheckItem_Avancados});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 7;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(1100, 57);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Atualizar Grid";
            this.barButtonItem_Atualizar.Id = 1;
            this.barButtonItem_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage")));
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // barButtonItem_Add_Produto
            // 
            this.barButtonItem_Add_Produto.Caption = "Adicionar Produtos";
            this.barButtonItem_Add_Produto.Id = 2;
            this.barButtonItem_Add_Produto.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Add_Produto.ImageOptions.SvgImage")));
            this.barButtonItem_Add_Produto.Name = "barButtonItem_Add_Produto";
            // 
            // barButtonItem_Add_Sem_Produto
            // 
            this.barButtonItem_Add_Sem_Produto.Caption = "Adicionar sem Produto";
            this.barButtonItem_Add_Sem_Produto.Id = 3;
            this.barButtonItem_Add_Sem_Produto.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Add_Sem_Produto.ImageOptions.SvgImage")));
            this.barButtonItem_Add_Sem_Produto.Name = "barButtonItem_Add_Sem_Produto";
            // 
            // barButtonItem_Excluir
            // 
            this.barButtonItem_Excluir.Caption = "Excluir";
            this.barButtonItem_Excluir.Id = 4;
            this.barButtonItem_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Excluir.ImageOptions.SvgImage")));
            this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            // 
            // barButtonItem_Inativar
            // 
            this.barButtonItem_Inativar.Caption = "Inativar";
            this.barButtonItem_Inativar.Id = 5;
            this.barButtonItem_Inativar.Name = "barButtonItem_Inativar";
            // 
            // barCheckItem_Avancados
            // 
            this.barCheckItem_Avancados.Caption = "Campos Avançados";
            this.barCheckItem_Avancados.Id = 6;
            this.barCheckItem_Avancados.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Avancados.ImageOptions.SvgImage")));
            this.barCheckItem_Avancados.Name = "barCheckItem_Avancados";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Add_Produto);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Add_Sem_Produto);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Excluir);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Inativar);
            this.ribbonPageGroup2.ItemLinks.Add(this.barCheckItem_Avancados);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Itens.Location = new System.Drawing.Point(0, 57);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.MenuManager = this.ribbonControl1;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(1100, 425);
            this.gridControl_Itens.TabIndex = 1;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Tag,
            this.gridColumn_Codigo,
            this.gridColumn_Descricao,
            this.gridColumn_UN,
            this.gridColumn_Literal,
            this.gridColumn_Ordem,
            this.gridColumn_Texto_Codigo,
            this.gridColumn_Compoe_Codigo,
            this.gridColumn_Texto_Descricao,
            this.gridColumn_Compoe_Descricao,
            this.gridColumn_Formula_Codigo,
            this.gridColumn_Formula_Descricao,
            this.gridColumn_Inativacao,
            this.gridColumn_Usuario,
            this.gridColumn_Alteracao,
            this.gridColumn_Observacoes,
            this.gridColumn_ID,
            this.gridColumn_Possui_Registro,
            this.gridColumn_Prod_Fkey,
            this.gridColumn_Codigo_Resultante,
            this.gridColumn_Descricao_Resultante});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Tag
            // 
            this.gridColumn_Tag.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Tag.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Tag.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tag.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Tag.Caption = "TAG";
            this.gridColumn_Tag.FieldName = "gratv_tag";
            this.gridColumn_Tag.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_Tag.Name = "gridColumn_Tag";
            this.gridColumn_Tag.Visible = true;
            this.gridColumn_Tag.VisibleIndex = 0;
            this.gridColumn_Tag.Width = 50;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código do Produto";
            this.gridColumn_Codigo.FieldName = "prod_bar__code";
            this.gridColumn_Codigo.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.OptionsColumn.AllowEdit = false;
            this.gridColumn_Codigo.OptionsColumn.ReadOnly = true;
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 1;
            this.gridColumn_Codigo.Width = 140;
            // 
            // gridColumn_Descricao
            // 
            this.gridColumn_Descricao.Caption = "Descrição do Produto";
            this.gridColumn_Descricao.FieldName = "prod_desc";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.OptionsColumn.AllowEdit = false;
            this.gridColumn_Descricao.OptionsColumn.ReadOnly = true;
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 2;
            this.gridColumn_Descricao.Width = 220;
            // 
            // gridColumn_UN
            // 
            this.gridColumn_UN.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_UN.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_UN.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_UN.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_UN.Caption = "UN";
            this.gridColumn_UN.FieldName = "prod_unit";
            this.gridColumn_UN.Name = "gridColumn_UN";
            this.gridColumn_UN.OptionsColumn.AllowEdit = false;
            this.gridColumn_UN.OptionsColumn.ReadOnly = true;
            this.gridColumn_UN.Visible = true;
            this.gridColumn_UN.VisibleIndex = 3;
            this.gridColumn_UN.Width = 45;
            // 
            // gridColumn_Literal
            // 
            this.gridColumn_Literal.Caption = "Valor de Exibição (opção sem produto)";
            this.gridColumn_Literal.FieldName = "gratv_valor_literal";
            this.gridColumn_Literal.Name = "gridColumn_Literal";
            this.gridColumn_Literal.ToolTip = "Só se aplica às opções sem produto, do tipo N/A. Quando há produto, a exibição vem do próprio produto.";
            this.gridColumn_Literal.Visible = true;
            this.gridColumn_Literal.VisibleIndex = 4;
            this.gridColumn_Literal.Width = 150;
            // 
            // gridColumn_Ordem
            // 
            this.gridColumn_Ordem.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ordem.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ordem.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ordem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ordem.Caption = "Ordenação";
            this.gridColumn_Ordem.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Ordem.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Ordem.FieldName = "gratv_ordem";
            this.gridColumn_Ordem.Name = "gridColumn_Ordem";
            this.gridColumn_Ordem.Visible = true;
            this.gridColumn_Ordem.VisibleIndex = 5;
            this.gridColumn_Ordem.Width = 70;
            // 
            // gridColumn_Texto_Codigo
            // 
            this.gridColumn_Texto_Codigo.Caption = "Código Personalizado";
            this.gridColumn_Texto_Codigo.FieldName = "gratv_texto_formacao_codigo";
            this.gridColumn_Texto_Codigo.Name = "gridColumn_Texto_Codigo";
            this.gridColumn_Texto_Codigo.Width = 120;
            // 
            // gridColumn_Compoe_Codigo
            // 
            this.gridColumn_Compoe_Codigo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Compoe_Codigo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Compoe_Codigo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Compoe_Codigo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Compoe_Codigo.Caption = "Compõe o Código";
            this.gridColumn_Compoe_Codigo.FieldName = "gratv_compoe_codigo";
            this.gridColumn_Compoe_Codigo.Name = "gridColumn_Compoe_Codigo";
            this.gridColumn_Compoe_Codigo.ToolTip = "Desmarcado, esta opção não acrescenta nada ao código gerado.";
            this.gridColumn_Compoe_Codigo.Visible = true;
            this.gridColumn_Compoe_Codigo.VisibleIndex = 6;
            this.gridColumn_Compoe_Codigo.Width = 80;
            // 
            // gridColumn_Texto_Descricao
            // 
            this.gridColumn_Texto_Descricao.Caption = "Descrição Personalizada";
            this.gridColumn_Texto_Descricao.FieldName = "gratv_texto_formacao_descricao";
            this.gridColumn_Texto_Descricao.Name = "gridColumn_Texto_Descricao";
            this.gridColumn_Texto_Descricao.Width = 120;
            // 
            // gridColumn_Compoe_Descricao
            // 
            this.gridColumn_Compoe_Descricao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Compoe_Descricao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Compoe_Descricao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Compoe_Descricao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Compoe_Descricao.Caption = "Compõe a Descrição";
            this.gridColumn_Compoe_Descricao.FieldName = "gratv_compoe_descricao";
            this.gridColumn_Compoe_Descricao.Name = "gridColumn_Compoe_Descricao";
            this.gridColumn_Compoe_Descricao.ToolTip = "Desmarcado, esta opção não acrescenta nada à descrição gerada.";
            this.gridColumn_Compoe_Descricao.Visible = true;
            this.gridColumn_Compoe_Descricao.VisibleIndex = 8;
            this.gridColumn_Compoe_Descricao.Width = 80;
            // 
            // gridColumn_Formula_Codigo
            // 
            this.gridColumn_Formula_Codigo.Caption = "Fórmula de Código (substitui padrão)";
            this.gridColumn_Formula_Codigo.FieldName = "gratv_formula_codigo";
            this.gridColumn_Formula_Codigo.Name = "gridColumn_Formula_Codigo";
            this.gridColumn_Formula_Codigo.Width = 120;
            // 
            // gridColumn_Formula_Descricao
            // 
            this.gridColumn_Formula_Descricao.Caption = "Fórmula de Descrição (substitui padrão)";
            this.gridColumn_Formula_Descricao.FieldName = "gratv_formula_descricao";
            this.gridColumn_Formula_Descricao.Name = "gridColumn_Formula_Descricao";
            this.gridColumn_Formula_Descricao.Width = 120;
            // 
            // gridColumn_Inativacao
            // 
            this.gridColumn_Inativacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Inativacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Inativacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Inativacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Inativacao.Caption = "Inativado Em";
            this.gridColumn_Inativacao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Inativacao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Inativacao.FieldName = "gratv_data_inativacao";
            this.gridColumn_Inativacao.Name = "gridColumn_Inativacao";
            this.gridColumn_Inativacao.OptionsColumn.AllowEdit = false;
            this.gridColumn_Inativacao.OptionsColumn.ReadOnly = true;
            this.gridColumn_Inativacao.Visible = true;
            this.gridColumn_Inativacao.VisibleIndex = 10;
            this.gridColumn_Inativacao.Width = 100;
            // 
            // gridColumn_Usuario
            // 
            this.gridColumn_Usuario.Caption = "Usuario";
            this.gridColumn_Usuario.FieldName = "cuse_desc";
            this.gridColumn_Usuario.Name = "gridColumn_Usuario";
            this.gridColumn_Usuario.OptionsColumn.AllowEdit = false;
            this.gridColumn_Usuario.OptionsColumn.ReadOnly = true;
            this.gridColumn_Usuario.Visible = true;
            this.gridColumn_Usuario.VisibleIndex = 11;
            this.gridColumn_Usuario.Width = 130;
            // 
            // gridColumn_Alteracao
            // 
            this.gridColumn_Alteracao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Alteracao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Alteracao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Alteracao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Alteracao.Caption = "Última Alteração";
            this.gridColumn_Alteracao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Alteracao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Alteracao.FieldName = "gratv_alteracao_data";
            this.gridColumn_Alteracao.Name = "gridColumn_Alteracao";
            this.gridColumn_Alteracao.OptionsColumn.AllowEdit = false;
            this.gridColumn_Alteracao.OptionsColumn.ReadOnly = true;
            this.gridColumn_Alteracao.Visible = true;
            this.gridColumn_Alteracao.VisibleIndex = 12;
            this.gridColumn_Alteracao.Width = 100;
            // 
            // gridColumn_Observacoes
            // 
            this.gridColumn_Observacoes.Caption = "Observações";
            this.gridColumn_Observacoes.FieldName = "gratv_observacoes";
            this.gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            this.gridColumn_Observacoes.Visible = true;
            this.gridColumn_Observacoes.VisibleIndex = 13;
            this.gridColumn_Observacoes.Width = 220;
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.Caption = "gratv_id";
            this.gridColumn_ID.FieldName = "gratv_id";
            this.gridColumn_ID.Name = "gridColumn_ID";
            // 
            // gridColumn_Possui_Registro
            // 
            this.gridColumn_Possui_Registro.Caption = "gratv_possui_registro";
            this.gridColumn_Possui_Registro.FieldName = "gratv_possui_registro";
            this.gridColumn_Possui_Registro.Name = "gridColumn_Possui_Registro";
            // 
            // gridColumn_Prod_Fkey
            // 
            this.gridColumn_Prod_Fkey.Caption = "gratv_prod_fkey";
            this.gridColumn_Prod_Fkey.FieldName = "gratv_prod_fkey";
            this.gridColumn_Prod_Fkey.Name = "gridColumn_Prod_Fkey";
            // 
            // gridColumn_Codigo_Resultante
            // 
            this.gridColumn_Codigo_Resultante.Caption = "Entra no Código como";
            this.gridColumn_Codigo_Resultante.FieldName = "gratv_codigo_resultante";
            this.gridColumn_Codigo_Resultante.Name = "gridColumn_Codigo_Resultante";
            this.gridColumn_Codigo_Resultante.OptionsColumn.AllowEdit = false;
            this.gridColumn_Codigo_Resultante.OptionsColumn.ReadOnly = true;
            this.gridColumn_Codigo_Resultante.ToolTip = "Pedaço que esta opção acrescenta ao código do produto gerado.";
            this.gridColumn_Codigo_Resultante.Visible = true;
            this.gridColumn_Codigo_Resultante.VisibleIndex = 7;
            this.gridColumn_Codigo_Resultante.Width = 150;
            // 
            // gridColumn_Descricao_Resultante
            // 
            this.gridColumn_Descricao_Resultante.Caption = "Entra na Descrição como";
            this.gridColumn_Descricao_Resultante.FieldName = "gratv_descricao_resultante";
            this.gridColumn_Descricao_Resultante.Name = "gridColumn_Descricao_Resultante";
            this.gridColumn_Descricao_Resultante.OptionsColumn.AllowEdit = false;
            this.gridColumn_Descricao_Resultante.OptionsColumn.ReadOnly = true;
            this.gridColumn_Descricao_Resultante.ToolTip = "Pedaço que esta opção acrescenta à descrição do produto gerado.";
            this.gridColumn_Descricao_Resultante.Visible = true;
            this.gridColumn_Descricao_Resultante.VisibleIndex = 9;
            this.gridColumn_Descricao_Resultante.Width = 200;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("vermelho", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.vermelho"))));
            this.svgImageCollection.Add("verde", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.verde"))));
            // 
            // frmGerador_Atributo_Lista_Produtos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 482);
            this.Controls.Add(this.gridControl_Itens);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "frmGerador_Atributo_Lista_Produtos";
            this.Text = "Configuração de Valor - Lista de Produtos";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Add_Produto;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Add_Sem_Produto;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Inativar;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_Avancados;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tag;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_UN;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Literal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ordem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Texto_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Compoe_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Texto_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Compoe_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Formula_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Formula_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Inativacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Usuario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Alteracao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Possui_Registro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Prod_Fkey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo_Resultante;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao_Resultante;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
    }
}
