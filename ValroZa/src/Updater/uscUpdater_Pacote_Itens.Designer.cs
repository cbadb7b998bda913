namespace ValroZa.Updater
{
    partial class uscUpdater_Pacote_Itens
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscUpdater_Pacote_Itens));
            this.layoutControl_Observacoes = new DevExpress.XtraLayout.LayoutControl();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.ribbonControl_Itens = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Adicionar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Remover = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Subir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Descer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Salvar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Itens = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Itens = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Ordem = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Salvar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.splitContainerControl_Itens = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Ordem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ignorar_Erro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Especifico = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ignorado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Trecho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.uscUpdater_Pacote_Item1 = new uscUpdater_Pacote_Item();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Observacoes)).BeginInit();
            this.layoutControl_Observacoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Itens.Panel1)).BeginInit();
            this.splitContainerControl_Itens.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Itens.Panel2)).BeginInit();
            this.splitContainerControl_Itens.Panel2.SuspendLayout();
            this.splitContainerControl_Itens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Observacoes
            // 
            this.layoutControl_Observacoes.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl_Observacoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl_Observacoes.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Observacoes.Name = "layoutControl_Observacoes";
            this.layoutControl_Observacoes.Root = this.Root;
            this.layoutControl_Observacoes.Size = new System.Drawing.Size(1100, 70);
            this.layoutControl_Observacoes.TabIndex = 0;
            this.layoutControl_Observacoes.Text = "layoutControl_Observacoes";
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(152, 12);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(936, 46);
            this.memoEdit_Observacoes.StyleController = this.layoutControl_Observacoes;
            this.memoEdit_Observacoes.TabIndex = 0;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Observacoes});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1100, 70);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Observacoes
            // 
            this.layoutControlItem_Observacoes.Control = this.memoEdit_Observacoes;
            this.layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            this.layoutControlItem_Observacoes.Size = new System.Drawing.Size(1080, 50);
            this.layoutControlItem_Observacoes.Text = "Observações do pacote:";
            this.layoutControlItem_Observacoes.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Observacoes.TextSize = new System.Drawing.Size(125, 13);
            this.layoutControlItem_Observacoes.TextToControlDistance = 5;
            // 
            // ribbonControl_Itens
            // 
            this.ribbonControl_Itens.AllowMinimizeRibbon = false;
            this.ribbonControl_Itens.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Itens.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Itens.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Itens.ExpandCollapseItem,
            this.barButtonItem_Adicionar,
            this.barButtonItem_Remover,
            this.barButtonItem_Subir,
            this.barButtonItem_Descer,
            this.barButtonItem_Salvar});
            this.ribbonControl_Itens.Location = new System.Drawing.Point(0, 70);
            this.ribbonControl_Itens.MaxItemId = 6;
            this.ribbonControl_Itens.Name = "ribbonControl_Itens";
            this.ribbonControl_Itens.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Itens});
            this.ribbonControl_Itens.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Itens.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Itens.ShowQatLocationSelector = false;
            this.ribbonControl_Itens.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Itens.Size = new System.Drawing.Size(1100, 57);
            this.ribbonControl_Itens.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Itens.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Adicionar
            // 
            this.barButtonItem_Adicionar.Caption = "Adicionar";
            this.barButtonItem_Adicionar.Hint = "Cria um item vazio no fim do pacote. Item vazio não deixa publicar";
            this.barButtonItem_Adicionar.Id = 1;
            this.barButtonItem_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Adicionar.ImageOptions.SvgImage")));
            this.barButtonItem_Adicionar.Name = "barButtonItem_Adicionar";
            // 
            // barButtonItem_Remover
            // 
            this.barButtonItem_Remover.Caption = "Remover";
            this.barButtonItem_Remover.Hint = "Apaga o item focado do pacote";
            this.barButtonItem_Remover.Id = 2;
            this.barButtonItem_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Remover.ImageOptions.SvgImage")));
            this.barButtonItem_Remover.Name = "barButtonItem_Remover";
            // 
            // barButtonItem_Subir
            // 
            this.barButtonItem_Subir.Caption = "Subir";
            this.barButtonItem_Subir.Hint = "Leva o item focado uma posição para cima: o updater aplica os itens nesta ordem";
            this.barButtonItem_Subir.Id = 3;
            this.barButtonItem_Subir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Subir.ImageOptions.SvgImage")));
            this.barButtonItem_Subir.Name = "barButtonItem_Subir";
            // 
            // barButtonItem_Descer
            // 
            this.barButtonItem_Descer.Caption = "Descer";
            this.barButtonItem_Descer.Hint = "Leva o item focado uma posição para baixo: o updater aplica os itens nesta ordem";
            this.barButtonItem_Descer.Id = 4;
            this.barButtonItem_Descer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Descer.ImageOptions.SvgImage")));
            this.barButtonItem_Descer.Name = "barButtonItem_Descer";
            // 
            // barButtonItem_Salvar
            // 
            this.barButtonItem_Salvar.Caption = "Salvar";
            this.barButtonItem_Salvar.Hint = "Grava as observações do pacote e o item focado";
            this.barButtonItem_Salvar.Id = 5;
            this.barButtonItem_Salvar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Salvar.ImageOptions.SvgImage")));
            this.barButtonItem_Salvar.Name = "barButtonItem_Salvar";
            // 
            // ribbonPage_Itens
            // 
            this.ribbonPage_Itens.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Itens,
            this.ribbonPageGroup_Ordem,
            this.ribbonPageGroup_Salvar});
            this.ribbonPage_Itens.Name = "ribbonPage_Itens";
            this.ribbonPage_Itens.Text = "Principal";
            // 
            // ribbonPageGroup_Itens
            // 
            this.ribbonPageGroup_Itens.ItemLinks.Add(this.barButtonItem_Adicionar);
            this.ribbonPageGroup_Itens.ItemLinks.Add(this.barButtonItem_Remover);
            this.ribbonPageGroup_Itens.Name = "ribbonPageGroup_Itens";
            this.ribbonPageGroup_Itens.Text = "Itens";
            // 
            // ribbonPageGroup_Ordem
            // 
            this.ribbonPageGroup_Ordem.ItemLinks.Add(this.barButtonItem_Subir);
            this.ribbonPageGroup_Ordem.ItemLinks.Add(this.barButtonItem_Descer);
            this.ribbonPageGroup_Ordem.Name = "ribbonPageGroup_Ordem";
            this.ribbonPageGroup_Ordem.Text = "Ordem";
            // 
            // ribbonPageGroup_Salvar
            // 
            this.ribbonPageGroup_Salvar.ItemLinks.Add(this.barButtonItem_Salvar);
            this.ribbonPageGroup_Salvar.Name = "ribbonPageGroup_Salvar";
            this.ribbonPageGroup_Salvar.Text = "Salvar";
            // 
            // splitContainerControl_Itens
            // 
            this.splitContainerControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Itens.Location = new System.Drawing.Point(0, 127);
            this.splitContainerControl_Itens.Name = "splitContainerControl_Itens";
            // 
            // splitContainerControl_Itens.Panel1
            // 
            this.splitContainerControl_Itens.Panel1.Controls.Add(this.gridControl_Itens);
            this.splitContainerControl_Itens.Panel1.Text = "Panel1";
            // 
            // splitContainerControl_Itens.Panel2
            // 
            this.splitContainerControl_Itens.Panel2.Controls.Add(this.uscUpdater_Pacote_Item1);
            this.splitContainerControl_Itens.Panel2.Text = "Panel2";
            this.splitContainerControl_Itens.Size = new System.Drawing.Size(1100, 373);
            this.splitContainerControl_Itens.SplitterPosition = 480;
            this.splitContainerControl_Itens.TabIndex = 2;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Itens.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(480, 373);
            this.gridControl_Itens.TabIndex = 0;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Ordem,
            this.gridColumn_ID,
            this.gridColumn_Ignorar_Erro,
            this.gridColumn_Especifico,
            this.gridColumn_Ignorado,
            this.gridColumn_Trecho});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Ordem
            // 
            this.gridColumn_Ordem.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ordem.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ordem.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ordem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ordem.Caption = "Ordem";
            this.gridColumn_Ordem.FieldName = "cupdi_ordem";
            this.gridColumn_Ordem.Name = "gridColumn_Ordem";
            this.gridColumn_Ordem.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ordem.Visible = true;
            this.gridColumn_Ordem.VisibleIndex = 0;
            this.gridColumn_Ordem.Width = 50;
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_ID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_ID.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "cupdi_id";
            this.gridColumn_ID.Name = "gridColumn_ID";
            this.gridColumn_ID.OptionsColumn.FixedWidth = true;
            this.gridColumn_ID.ToolTip = "Número do item que o updater cita no log quando ele falha";
            this.gridColumn_ID.Visible = true;
            this.gridColumn_ID.VisibleIndex = 1;
            this.gridColumn_ID.Width = 60;
            // 
            // gridColumn_Ignorar_Erro
            // 
            this.gridColumn_Ignorar_Erro.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ignorar_Erro.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ignorar_Erro.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ignorar_Erro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ignorar_Erro.Caption = "Ignorar Erro";
            this.gridColumn_Ignorar_Erro.FieldName = "Ignorar_Erro";
            this.gridColumn_Ignorar_Erro.Name = "gridColumn_Ignorar_Erro";
            this.gridColumn_Ignorar_Erro.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ignorar_Erro.Visible = true;
            this.gridColumn_Ignorar_Erro.VisibleIndex = 2;
            this.gridColumn_Ignorar_Erro.Width = 70;
            // 
            // gridColumn_Especifico
            // 
            this.gridColumn_Especifico.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Especifico.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Especifico.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Especifico.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Especifico.Caption = "Só no Contrato";
            this.gridColumn_Especifico.FieldName = "Especifico";
            this.gridColumn_Especifico.Name = "gridColumn_Especifico";
            this.gridColumn_Especifico.OptionsColumn.FixedWidth = true;
            this.gridColumn_Especifico.Visible = true;
            this.gridColumn_Especifico.VisibleIndex = 3;
            this.gridColumn_Especifico.Width = 80;
            // 
            // gridColumn_Ignorado
            // 
            this.gridColumn_Ignorado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ignorado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ignorado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ignorado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ignorado.Caption = "Exceto no Contrato";
            this.gridColumn_Ignorado.FieldName = "Ignorado";
            this.gridColumn_Ignorado.Name = "gridColumn_Ignorado";
            this.gridColumn_Ignorado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ignorado.Visible = true;
            this.gridColumn_Ignorado.VisibleIndex = 4;
            this.gridColumn_Ignorado.Width = 80;
            // 
            // gridColumn_Trecho
            // 
            this.gridColumn_Trecho.Caption = "Trecho do SQL";
            this.gridColumn_Trecho.FieldName = "Trecho";
            this.gridColumn_Trecho.Name = "gridColumn_Trecho";
            this.gridColumn_Trecho.Visible = true;
            this.gridColumn_Trecho.VisibleIndex = 5;
            this.gridColumn_Trecho.Width = 300;
            // 
            // uscUpdater_Pacote_Item1
            // 
            this.uscUpdater_Pacote_Item1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscUpdater_Pacote_Item1.Location = new System.Drawing.Point(0, 0);
            this.uscUpdater_Pacote_Item1.Name = "uscUpdater_Pacote_Item1";
            this.uscUpdater_Pacote_Item1.Size = new System.Drawing.Size(610, 373);
            this.uscUpdater_Pacote_Item1.TabIndex = 0;
            // 
            // uscUpdater_Pacote_Itens
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl_Itens);
            this.Controls.Add(this.ribbonControl_Itens);
            this.Controls.Add(this.layoutControl_Observacoes);
            this.Name = "uscUpdater_Pacote_Itens";
            this.Size = new System.Drawing.Size(1100, 500);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Observacoes)).EndInit();
            this.layoutControl_Observacoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Itens.Panel1)).EndInit();
            this.splitContainerControl_Itens.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Itens.Panel2)).EndInit();
            this.splitContainerControl_Itens.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Itens)).EndInit();
            this.splitContainerControl_Itens.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl_Observacoes;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Itens;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Adicionar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Subir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Descer;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Salvar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Itens;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Itens;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Ordem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Salvar;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Itens;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ordem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ignorar_Erro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Especifico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ignorado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Trecho;
        private uscUpdater_Pacote_Item uscUpdater_Pacote_Item1;
    }
}
