namespace BriveVan.Fiscal.Entrada_Documentos
{
  partial class uscEntrada_Documentos_Lotes
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    } // Dispose

    private void InitializeComponent()
    {
      layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      labelControl_Ultimo_Lote = new DevExpress.XtraEditors.LabelControl();
      gridControl_Itens = new DevExpress.XtraGrid.GridControl();
      gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
      gridColumn_Item_Sequencia = new DevExpress.XtraGrid.Columns.GridColumn();
      gridColumn_Item_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
      gridColumn_Item_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
      gridColumn_Item_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
      gridColumn_Item_Lancado = new DevExpress.XtraGrid.Columns.GridColumn();
      gridColumn_Item_Pendente = new DevExpress.XtraGrid.Columns.GridColumn();
      gridColumn_Item_Pede_Lote = new DevExpress.XtraGrid.Columns.GridColumn();
      gridControl_Lotes = new DevExpress.XtraGrid.GridControl();
      gridView_Lotes = new DevExpress.XtraGrid.Views.Grid.GridView();
      gridColumn_Lote_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
      gridColumn_Lote_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
      simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
      simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
      simpleButton_Automatico = new DevExpress.XtraEditors.SimpleButton();
      Root = new DevExpress.XtraLayout.LayoutControlGroup();
      layoutControlItem_Ultimo_Lote = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_Lotes = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_Adicionar = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_Remover = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_Automatico = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
      layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(gridControl_Itens)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(gridView_Itens)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(gridControl_Lotes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(gridView_Lotes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Ultimo_Lote)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Itens)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Lotes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Adicionar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Remover)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Automatico)).BeginInit();
      SuspendLayout();
      //
      // layoutControl1
      //
      layoutControl1.Controls.Add(labelControl_Ultimo_Lote);
      layoutControl1.Controls.Add(gridControl_Itens);
      layoutControl1.Controls.Add(gridControl_Lotes);
      layoutControl1.Controls.Add(simpleButton_Adicionar);
      layoutControl1.Controls.Add(simpleButton_Remover);
      layoutControl1.Controls.Add(simpleButton_Automatico);
      layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      layoutControl1.Location = new System.Drawing.Point(0, 0);
      layoutControl1.Name = "layoutControl1";
      layoutControl1.Root = Root;
      layoutControl1.Size = new System.Drawing.Size(1000, 400);
      layoutControl1.TabIndex = 0;
      layoutControl1.Text = "layoutControl1";
      //
      // labelControl_Ultimo_Lote
      //
      labelControl_Ultimo_Lote.Location = new System.Drawing.Point(2, 2);
      labelControl_Ultimo_Lote.Name = "labelControl_Ultimo_Lote";
      labelControl_Ultimo_Lote.Size = new System.Drawing.Size(996, 13);
      labelControl_Ultimo_Lote.StyleController = layoutControl1;
      labelControl_Ultimo_Lote.TabIndex = 0;
      labelControl_Ultimo_Lote.Text = "Último lote automático:";
      //
      // gridControl_Itens
      //
      gridControl_Itens.Location = new System.Drawing.Point(2, 19);
      gridControl_Itens.MainView = gridView_Itens;
      gridControl_Itens.Name = "gridControl_Itens";
      gridControl_Itens.Size = new System.Drawing.Size(556, 379);
      gridControl_Itens.TabIndex = 1;
      gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        gridView_Itens});
      //
      // gridView_Itens
      //
      gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        gridColumn_Item_Sequencia,
        gridColumn_Item_Codigo,
        gridColumn_Item_Descricao,
        gridColumn_Item_Quantidade,
        gridColumn_Item_Lancado,
        gridColumn_Item_Pendente,
        gridColumn_Item_Pede_Lote});
      gridView_Itens.GridControl = gridControl_Itens;
      gridView_Itens.Name = "gridView_Itens";
      //
      // gridColumn_Item_Sequencia
      //
      gridColumn_Item_Sequencia.AppearanceCell.Options.UseTextOptions = true;
      gridColumn_Item_Sequencia.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      gridColumn_Item_Sequencia.AppearanceHeader.Options.UseTextOptions = true;
      gridColumn_Item_Sequencia.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      gridColumn_Item_Sequencia.Caption = "Item";
      gridColumn_Item_Sequencia.FieldName = "Sequencia";
      gridColumn_Item_Sequencia.Name = "gridColumn_Item_Sequencia";
      gridColumn_Item_Sequencia.Visible = true;
      gridColumn_Item_Sequencia.VisibleIndex = 0;
      gridColumn_Item_Sequencia.Width = 45;
      //
      // gridColumn_Item_Codigo
      //
      gridColumn_Item_Codigo.Caption = "Código";
      gridColumn_Item_Codigo.FieldName = "Codigo";
      gridColumn_Item_Codigo.Name = "gridColumn_Item_Codigo";
      gridColumn_Item_Codigo.Visible = true;
      gridColumn_Item_Codigo.VisibleIndex = 1;
      gridColumn_Item_Codigo.Width = 100;
      //
      // gridColumn_Item_Descricao
      //
      gridColumn_Item_Descricao.Caption = "Produto";
      gridColumn_Item_Descricao.FieldName = "Descricao";
      gridColumn_Item_Descricao.Name = "gridColumn_Item_Descricao";
      gridColumn_Item_Descricao.Visible = true;
      gridColumn_Item_Descricao.VisibleIndex = 2;
      gridColumn_Item_Descricao.Width = 230;
      //
      // gridColumn_Item_Quantidade
      //
      gridColumn_Item_Quantidade.AppearanceCell.Options.UseTextOptions = true;
      gridColumn_Item_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      gridColumn_Item_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
      gridColumn_Item_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      gridColumn_Item_Quantidade.Caption = "Quantidade";
      gridColumn_Item_Quantidade.DisplayFormat.FormatString = "n4";
      gridColumn_Item_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      gridColumn_Item_Quantidade.FieldName = "Quantidade";
      gridColumn_Item_Quantidade.Name = "gridColumn_Item_Quantidade";
      gridColumn_Item_Quantidade.Visible = true;
      gridColumn_Item_Quantidade.VisibleIndex = 3;
      gridColumn_Item_Quantidade.Width = 80;
      //
      // gridColumn_Item_Lancado
      //
      gridColumn_Item_Lancado.AppearanceCell.Options.UseTextOptions = true;
      gridColumn_Item_Lancado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      gridColumn_Item_Lancado.AppearanceHeader.Options.UseTextOptions = true;
      gridColumn_Item_Lancado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      gridColumn_Item_Lancado.Caption = "Em lotes";
      gridColumn_Item_Lancado.DisplayFormat.FormatString = "n4";
      gridColumn_Item_Lancado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      gridColumn_Item_Lancado.FieldName = "Lancado";
      gridColumn_Item_Lancado.Name = "gridColumn_Item_Lancado";
      gridColumn_Item_Lancado.Visible = true;
      gridColumn_Item_Lancado.VisibleIndex = 4;
      gridColumn_Item_Lancado.Width = 80;
      //
      // gridColumn_Item_Pendente
      //
      gridColumn_Item_Pendente.AppearanceCell.Options.UseTextOptions = true;
      gridColumn_Item_Pendente.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      gridColumn_Item_Pendente.AppearanceHeader.Options.UseTextOptions = true;
      gridColumn_Item_Pendente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      gridColumn_Item_Pendente.Caption = "Sem lote";
      gridColumn_Item_Pendente.DisplayFormat.FormatString = "n4";
      gridColumn_Item_Pendente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      gridColumn_Item_Pendente.FieldName = "Pendente";
      gridColumn_Item_Pendente.Name = "gridColumn_Item_Pendente";
      gridColumn_Item_Pendente.Visible = true;
      gridColumn_Item_Pendente.VisibleIndex = 5;
      gridColumn_Item_Pendente.Width = 80;
      //
      // gridColumn_Item_Pede_Lote
      //
      gridColumn_Item_Pede_Lote.AppearanceCell.Options.UseTextOptions = true;
      gridColumn_Item_Pede_Lote.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      gridColumn_Item_Pede_Lote.AppearanceHeader.Options.UseTextOptions = true;
      gridColumn_Item_Pede_Lote.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      gridColumn_Item_Pede_Lote.Caption = "Pede lote";
      gridColumn_Item_Pede_Lote.FieldName = "Pede_Lote";
      gridColumn_Item_Pede_Lote.Name = "gridColumn_Item_Pede_Lote";
      gridColumn_Item_Pede_Lote.Visible = true;
      gridColumn_Item_Pede_Lote.VisibleIndex = 6;
      gridColumn_Item_Pede_Lote.Width = 60;
      //
      // gridControl_Lotes
      //
      gridControl_Lotes.Location = new System.Drawing.Point(562, 19);
      gridControl_Lotes.MainView = gridView_Lotes;
      gridControl_Lotes.Name = "gridControl_Lotes";
      gridControl_Lotes.Size = new System.Drawing.Size(436, 353);
      gridControl_Lotes.TabIndex = 2;
      gridControl_Lotes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        gridView_Lotes});
      //
      // gridView_Lotes
      //
      gridView_Lotes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        gridColumn_Lote_Numero,
        gridColumn_Lote_Quantidade});
      gridView_Lotes.GridControl = gridControl_Lotes;
      gridView_Lotes.Name = "gridView_Lotes";
      //
      // gridColumn_Lote_Numero
      //
      gridColumn_Lote_Numero.Caption = "Nº do Lote, Corrida ou Série";
      gridColumn_Lote_Numero.FieldName = "Numero";
      gridColumn_Lote_Numero.Name = "gridColumn_Lote_Numero";
      gridColumn_Lote_Numero.Visible = true;
      gridColumn_Lote_Numero.VisibleIndex = 0;
      gridColumn_Lote_Numero.Width = 220;
      //
      // gridColumn_Lote_Quantidade
      //
      gridColumn_Lote_Quantidade.AppearanceCell.Options.UseTextOptions = true;
      gridColumn_Lote_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      gridColumn_Lote_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
      gridColumn_Lote_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      gridColumn_Lote_Quantidade.Caption = "Quantidade";
      gridColumn_Lote_Quantidade.DisplayFormat.FormatString = "n4";
      gridColumn_Lote_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      gridColumn_Lote_Quantidade.FieldName = "Quantidade";
      gridColumn_Lote_Quantidade.Name = "gridColumn_Lote_Quantidade";
      gridColumn_Lote_Quantidade.Visible = true;
      gridColumn_Lote_Quantidade.VisibleIndex = 1;
      gridColumn_Lote_Quantidade.Width = 100;
      //
      // simpleButton_Adicionar
      //
      simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
      simpleButton_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
      simpleButton_Adicionar.Location = new System.Drawing.Point(562, 376);
      simpleButton_Adicionar.Name = "simpleButton_Adicionar";
      simpleButton_Adicionar.Size = new System.Drawing.Size(116, 22);
      simpleButton_Adicionar.StyleController = layoutControl1;
      simpleButton_Adicionar.TabIndex = 3;
      simpleButton_Adicionar.Text = "&Adicionar Lote";
      //
      // simpleButton_Remover
      //
      simpleButton_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
      simpleButton_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
      simpleButton_Remover.Location = new System.Drawing.Point(682, 376);
      simpleButton_Remover.Name = "simpleButton_Remover";
      simpleButton_Remover.Size = new System.Drawing.Size(116, 22);
      simpleButton_Remover.StyleController = layoutControl1;
      simpleButton_Remover.TabIndex = 4;
      simpleButton_Remover.Text = "&Remover Lote";
      //
      // simpleButton_Automatico
      //
      simpleButton_Automatico.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
      simpleButton_Automatico.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
      simpleButton_Automatico.Location = new System.Drawing.Point(802, 376);
      simpleButton_Automatico.Name = "simpleButton_Automatico";
      simpleButton_Automatico.Size = new System.Drawing.Size(196, 22);
      simpleButton_Automatico.StyleController = layoutControl1;
      simpleButton_Automatico.TabIndex = 5;
      simpleButton_Automatico.Text = "&Gerar Lotes Automáticos";
      //
      // Root
      //
      Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      Root.GroupBordersVisible = false;
      Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        layoutControlItem_Ultimo_Lote,
        layoutControlItem_Itens,
        layoutControlItem_Lotes,
        layoutControlItem_Adicionar,
        layoutControlItem_Remover,
        layoutControlItem_Automatico});
      Root.Name = "Root";
      Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      Root.Size = new System.Drawing.Size(1000, 400);
      Root.TextVisible = false;
      //
      // layoutControlItem_Ultimo_Lote
      //
      layoutControlItem_Ultimo_Lote.Control = labelControl_Ultimo_Lote;
      layoutControlItem_Ultimo_Lote.Location = new System.Drawing.Point(0, 0);
      layoutControlItem_Ultimo_Lote.MaxSize = new System.Drawing.Size(0, 17);
      layoutControlItem_Ultimo_Lote.MinSize = new System.Drawing.Size(50, 17);
      layoutControlItem_Ultimo_Lote.Name = "layoutControlItem_Ultimo_Lote";
      layoutControlItem_Ultimo_Lote.Size = new System.Drawing.Size(1000, 17);
      layoutControlItem_Ultimo_Lote.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      layoutControlItem_Ultimo_Lote.TextVisible = false;
      //
      // layoutControlItem_Itens
      //
      layoutControlItem_Itens.Control = gridControl_Itens;
      layoutControlItem_Itens.Location = new System.Drawing.Point(0, 17);
      layoutControlItem_Itens.Name = "layoutControlItem_Itens";
      layoutControlItem_Itens.Size = new System.Drawing.Size(560, 383);
      layoutControlItem_Itens.TextVisible = false;
      //
      // layoutControlItem_Lotes
      //
      layoutControlItem_Lotes.Control = gridControl_Lotes;
      layoutControlItem_Lotes.Location = new System.Drawing.Point(560, 17);
      layoutControlItem_Lotes.Name = "layoutControlItem_Lotes";
      layoutControlItem_Lotes.Size = new System.Drawing.Size(440, 357);
      layoutControlItem_Lotes.TextVisible = false;
      //
      // layoutControlItem_Adicionar
      //
      layoutControlItem_Adicionar.Control = simpleButton_Adicionar;
      layoutControlItem_Adicionar.Location = new System.Drawing.Point(560, 374);
      layoutControlItem_Adicionar.MaxSize = new System.Drawing.Size(0, 26);
      layoutControlItem_Adicionar.MinSize = new System.Drawing.Size(50, 26);
      layoutControlItem_Adicionar.Name = "layoutControlItem_Adicionar";
      layoutControlItem_Adicionar.Size = new System.Drawing.Size(120, 26);
      layoutControlItem_Adicionar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      layoutControlItem_Adicionar.TextVisible = false;
      //
      // layoutControlItem_Remover
      //
      layoutControlItem_Remover.Control = simpleButton_Remover;
      layoutControlItem_Remover.Location = new System.Drawing.Point(680, 374);
      layoutControlItem_Remover.MaxSize = new System.Drawing.Size(0, 26);
      layoutControlItem_Remover.MinSize = new System.Drawing.Size(50, 26);
      layoutControlItem_Remover.Name = "layoutControlItem_Remover";
      layoutControlItem_Remover.Size = new System.Drawing.Size(120, 26);
      layoutControlItem_Remover.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      layoutControlItem_Remover.TextVisible = false;
      //
      // layoutControlItem_Automatico
      //
      layoutControlItem_Automatico.Control = simpleButton_Automatico;
      layoutControlItem_Automatico.Location = new System.Drawing.Point(800, 374);
      layoutControlItem_Automatico.MaxSize = new System.Drawing.Size(0, 26);
      layoutControlItem_Automatico.MinSize = new System.Drawing.Size(50, 26);
      layoutControlItem_Automatico.Name = "layoutControlItem_Automatico";
      layoutControlItem_Automatico.Size = new System.Drawing.Size(200, 26);
      layoutControlItem_Automatico.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      layoutControlItem_Automatico.TextVisible = false;
      //
      // uscEntrada_Documentos_Lotes
      //
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(layoutControl1);
      Name = "uscEntrada_Documentos_Lotes";
      Size = new System.Drawing.Size(1000, 400);
      ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
      layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(gridControl_Itens)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(gridView_Itens)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(gridControl_Lotes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(gridView_Lotes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Ultimo_Lote)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Itens)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Lotes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Adicionar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Remover)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Automatico)).EndInit();
      ResumeLayout(false);
    } // InitializeComponent

    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraEditors.LabelControl labelControl_Ultimo_Lote;
    private DevExpress.XtraGrid.GridControl gridControl_Itens;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
    private DevExpress.XtraGrid.GridControl gridControl_Lotes;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Lotes;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Automatico;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Sequencia;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Codigo;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Descricao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Quantidade;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Lancado;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Pendente;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Pede_Lote;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Lote_Numero;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Lote_Quantidade;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ultimo_Lote;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Lotes;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adicionar;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Remover;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Automatico;
  }
}
