namespace BriveVan.Utilitario.Gerador_Produto.Configurador
{
  partial class frmGerador_PokaYoke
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGerador_PokaYoke));
      this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
      this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_Add = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_Condicoes = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_Inativar = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_SP_Opcoes = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_SP_Numero = new DevExpress.XtraBars.BarButtonItem();
      this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.gridControl_Regras = new DevExpress.XtraGrid.GridControl();
      this.gridView_Regras = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn_Atributo = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Acao = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Alvo = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Condicoes = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Exigir_Todas = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Inativacao = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Regra_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Regra_ID = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Gratr_ID = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Gratr_Ordem = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Qtde_Condicoes = new DevExpress.XtraGrid.Columns.GridColumn();
      this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Regras)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Regras)).BeginInit();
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
            this.barButtonItem_Add,
            this.barButtonItem_Condicoes,
            this.barButtonItem_Excluir,
            this.barButtonItem_Inativar,
            this.barButtonItem_SP_Opcoes,
            this.barButtonItem_SP_Numero});
      this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
      this.ribbonControl1.MaxItemId = 8;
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
      // barButtonItem_Add
      // 
      this.barButtonItem_Add.Caption = "Nova Regra";
      this.barButtonItem_Add.Id = 2;
      this.barButtonItem_Add.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Add.ImageOptions.SvgImage")));
      this.barButtonItem_Add.Name = "barButtonItem_Add";
      // 
      // barButtonItem_Condicoes
      // 
      this.barButtonItem_Condicoes.Caption = "Editar Condições";
      this.barButtonItem_Condicoes.Id = 3;
      this.barButtonItem_Condicoes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Condicoes.ImageOptions.SvgImage")));
      this.barButtonItem_Condicoes.Name = "barButtonItem_Condicoes";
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
      // barButtonItem_SP_Opcoes
      // 
      this.barButtonItem_SP_Opcoes.Caption = "T-SQL: Listar Opções";
      this.barButtonItem_SP_Opcoes.Id = 6;
      this.barButtonItem_SP_Opcoes.Name = "barButtonItem_SP_Opcoes";
      // 
      // barButtonItem_SP_Numero
      // 
      this.barButtonItem_SP_Numero.Caption = "T-SQL: Digitar Número";
      this.barButtonItem_SP_Numero.Id = 7;
      this.barButtonItem_SP_Numero.Name = "barButtonItem_SP_Numero";
      // 
      // ribbonPage1
      // 
      this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3});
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
      this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Add);
      this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Condicoes);
      this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Excluir);
      this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Inativar);
      this.ribbonPageGroup2.Name = "ribbonPageGroup2";
      this.ribbonPageGroup2.Text = "ribbonPageGroup2";
      // 
      // ribbonPageGroup3
      // 
      this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_SP_Opcoes);
      this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_SP_Numero);
      this.ribbonPageGroup3.Name = "ribbonPageGroup3";
      this.ribbonPageGroup3.Text = "ribbonPageGroup3";
      // 
      // gridControl_Regras
      // 
      this.gridControl_Regras.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControl_Regras.Location = new System.Drawing.Point(0, 57);
      this.gridControl_Regras.MainView = this.gridView_Regras;
      this.gridControl_Regras.MenuManager = this.ribbonControl1;
      this.gridControl_Regras.Name = "gridControl_Regras";
      this.gridControl_Regras.Size = new System.Drawing.Size(1100, 425);
      this.gridControl_Regras.TabIndex = 1;
      this.gridControl_Regras.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Regras});
      // 
      // gridView_Regras
      // 
      this.gridView_Regras.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Atributo,
            this.gridColumn_Acao,
            this.gridColumn_Alvo,
            this.gridColumn_Condicoes,
            this.gridColumn_Exigir_Todas,
            this.gridColumn_Inativacao,
            this.gridColumn_Regra_Tipo,
            this.gridColumn_Regra_ID,
            this.gridColumn_Gratr_ID,
            this.gridColumn_Gratr_Ordem,
            this.gridColumn_Qtde_Condicoes});
      this.gridView_Regras.GridControl = this.gridControl_Regras;
      this.gridView_Regras.Name = "gridView_Regras";
      this.gridView_Regras.OptionsView.ColumnAutoWidth = false;
      // 
      // gridColumn_Atributo
      // 
      this.gridColumn_Atributo.Caption = "Atributo";
      this.gridColumn_Atributo.FieldName = "gratr_apelido";
      this.gridColumn_Atributo.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
      this.gridColumn_Atributo.Name = "gridColumn_Atributo";
      this.gridColumn_Atributo.OptionsColumn.AllowEdit = false;
      this.gridColumn_Atributo.OptionsColumn.ReadOnly = true;
      this.gridColumn_Atributo.ToolTip = "Atributo cuja lista de opções esta regra altera.";
      this.gridColumn_Atributo.Visible = true;
      this.gridColumn_Atributo.VisibleIndex = 0;
      this.gridColumn_Atributo.Width = 180;
      // 
      // gridColumn_Acao
      // 
      this.gridColumn_Acao.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn_Acao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Acao.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Acao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Acao.Caption = "Então";
      this.gridColumn_Acao.FieldName = "regra_acao";
      this.gridColumn_Acao.Name = "gridColumn_Acao";
      this.gridColumn_Acao.OptionsColumn.AllowEdit = false;
      this.gridColumn_Acao.OptionsColumn.ReadOnly = true;
      this.gridColumn_Acao.Visible = true;
      this.gridColumn_Acao.VisibleIndex = 3;
      this.gridColumn_Acao.Width = 90;
      // 
      // gridColumn_Alvo
      // 
      this.gridColumn_Alvo.Caption = "Valor";
      this.gridColumn_Alvo.FieldName = "regra_alvo";
      this.gridColumn_Alvo.Name = "gridColumn_Alvo";
      this.gridColumn_Alvo.OptionsColumn.AllowEdit = false;
      this.gridColumn_Alvo.OptionsColumn.ReadOnly = true;
      this.gridColumn_Alvo.Visible = true;
      this.gridColumn_Alvo.VisibleIndex = 4;
      this.gridColumn_Alvo.Width = 220;
      // 
      // gridColumn_Condicoes
      // 
      this.gridColumn_Condicoes.Caption = "Quando";
      this.gridColumn_Condicoes.FieldName = "regra_condicoes";
      this.gridColumn_Condicoes.Name = "gridColumn_Condicoes";
      this.gridColumn_Condicoes.OptionsColumn.AllowEdit = false;
      this.gridColumn_Condicoes.OptionsColumn.ReadOnly = true;
      this.gridColumn_Condicoes.ToolTip = "Duplo clique para escolher as condições.";
      this.gridColumn_Condicoes.Visible = true;
      this.gridColumn_Condicoes.VisibleIndex = 1;
      this.gridColumn_Condicoes.Width = 380;
      // 
      // gridColumn_Exigir_Todas
      // 
      this.gridColumn_Exigir_Todas.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn_Exigir_Todas.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Exigir_Todas.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Exigir_Todas.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Exigir_Todas.Caption = "Exige Todas";
      this.gridColumn_Exigir_Todas.FieldName = "regra_exigir_todas";
      this.gridColumn_Exigir_Todas.Name = "gridColumn_Exigir_Todas";
      this.gridColumn_Exigir_Todas.ToolTip = "Marcado, todas as condições precisam ser atendidas juntas. Desmarcado, basta uma delas.";
      this.gridColumn_Exigir_Todas.Visible = true;
      this.gridColumn_Exigir_Todas.VisibleIndex = 2;
      this.gridColumn_Exigir_Todas.Width = 80;
      // 
      // gridColumn_Inativacao
      // 
      this.gridColumn_Inativacao.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn_Inativacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Inativacao.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Inativacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Inativacao.Caption = "Inativada Em";
      this.gridColumn_Inativacao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
      this.gridColumn_Inativacao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumn_Inativacao.FieldName = "regra_data_inativacao";
      this.gridColumn_Inativacao.Name = "gridColumn_Inativacao";
      this.gridColumn_Inativacao.OptionsColumn.AllowEdit = false;
      this.gridColumn_Inativacao.OptionsColumn.ReadOnly = true;
      this.gridColumn_Inativacao.Visible = true;
      this.gridColumn_Inativacao.VisibleIndex = 5;
      this.gridColumn_Inativacao.Width = 110;
      // 
      // gridColumn_Regra_Tipo
      // 
      this.gridColumn_Regra_Tipo.Caption = "regra_tipo";
      this.gridColumn_Regra_Tipo.FieldName = "regra_tipo";
      this.gridColumn_Regra_Tipo.Name = "gridColumn_Regra_Tipo";
      // 
      // gridColumn_Regra_ID
      // 
      this.gridColumn_Regra_ID.Caption = "regra_id";
      this.gridColumn_Regra_ID.FieldName = "regra_id";
      this.gridColumn_Regra_ID.Name = "gridColumn_Regra_ID";
      // 
      // gridColumn_Gratr_ID
      // 
      this.gridColumn_Gratr_ID.Caption = "gratr_id";
      this.gridColumn_Gratr_ID.FieldName = "gratr_id";
      this.gridColumn_Gratr_ID.Name = "gridColumn_Gratr_ID";
      // 
      // gridColumn_Gratr_Ordem
      // 
      this.gridColumn_Gratr_Ordem.Caption = "gratr_ordem";
      this.gridColumn_Gratr_Ordem.FieldName = "gratr_ordem";
      this.gridColumn_Gratr_Ordem.Name = "gridColumn_Gratr_Ordem";
      // 
      // gridColumn_Qtde_Condicoes
      // 
      this.gridColumn_Qtde_Condicoes.Caption = "regra_qtde_condicoes";
      this.gridColumn_Qtde_Condicoes.FieldName = "regra_qtde_condicoes";
      this.gridColumn_Qtde_Condicoes.Name = "gridColumn_Qtde_Condicoes";
      // 
      // svgImageCollection
      // 
      this.svgImageCollection.Add("vermelho", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.vermelho"))));
      this.svgImageCollection.Add("verde", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.verde"))));
      this.svgImageCollection.Add("editdatasource", "image://svgimages/dashboards/editdatasource.svg");
      this.svgImageCollection.Add("functionsinformation", "image://svgimages/spreadsheet/functionsinformation.svg");
      // 
      // frmGerador_PokaYoke
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1100, 482);
      this.Controls.Add(this.gridControl_Regras);
      this.Controls.Add(this.ribbonControl1);
      this.Name = "frmGerador_PokaYoke";
      this.Text = "Poka-Yoke do Gerador";
      ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Regras)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Regras)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_SP_Opcoes;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_SP_Numero;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Add;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Condicoes;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Inativar;
    private DevExpress.XtraGrid.GridControl gridControl_Regras;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Regras;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Atributo;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Acao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Alvo;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Condicoes;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Exigir_Todas;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Inativacao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Regra_Tipo;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Regra_ID;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Gratr_ID;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Gratr_Ordem;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Condicoes;
    private DevExpress.Utils.SvgImageCollection svgImageCollection;
  }
}
