namespace BriveVan.Producao.MRP_1
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGantt;
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class frmMRP_Linha_Tempo
    {
        private IContainer components = null;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Linha_Tempo;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_Por_Item;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_Por_Pedido;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Voltar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Expandir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Recolher;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Aproximar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Afastar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Hoje;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Imprimir;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_Legenda;

        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Linha_Tempo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Visao;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Estrutura;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Escala;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Imprimir;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Legenda;

        private GanttControl ganttControl_Linha_Tempo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Descricao;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Quantidade;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Data;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Atraso;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMRP_Linha_Tempo));
            this.ribbonControl_Linha_Tempo = new DevExpress.XtraBars.Ribbon.RibbonControl();

            this.barCheckItem_Por_Item = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_Por_Pedido = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem_Voltar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Expandir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Recolher = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Aproximar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Afastar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Hoje = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Imprimir = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem_Legenda = new DevExpress.XtraBars.BarStaticItem();

            this.ribbonPage_Linha_Tempo = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Visao = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Estrutura = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Escala = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Imprimir = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Legenda = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();

            this.ganttControl_Linha_Tempo = new DevExpress.XtraGantt.GanttControl();
            this.treeListColumn_Descricao = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Quantidade = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Data = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Atraso = new DevExpress.XtraTreeList.Columns.TreeListColumn();

            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Linha_Tempo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ganttControl_Linha_Tempo)).BeginInit();
            this.SuspendLayout();

            this.ribbonControl_Linha_Tempo.AllowMinimizeRibbon = false;
            this.ribbonControl_Linha_Tempo.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Linha_Tempo.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Linha_Tempo.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Linha_Tempo.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Linha_Tempo.ExpandCollapseItem,
            this.barCheckItem_Por_Item,
            this.barCheckItem_Por_Pedido,
            this.barButtonItem_Voltar,
            this.barButtonItem_Expandir,
            this.barButtonItem_Recolher,
            this.barButtonItem_Aproximar,
            this.barButtonItem_Afastar,
            this.barButtonItem_Hoje,
            this.barButtonItem_Imprimir,
            this.barStaticItem_Legenda});
            this.ribbonControl_Linha_Tempo.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Linha_Tempo.MaxItemId = 11;
            this.ribbonControl_Linha_Tempo.Name = "ribbonControl_Linha_Tempo";
            this.ribbonControl_Linha_Tempo.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Linha_Tempo});
            this.ribbonControl_Linha_Tempo.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Linha_Tempo.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Linha_Tempo.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Linha_Tempo.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Linha_Tempo.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Linha_Tempo.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Linha_Tempo.ShowQatLocationSelector = false;
            this.ribbonControl_Linha_Tempo.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Linha_Tempo.Size = new System.Drawing.Size(1184, 57);
            this.ribbonControl_Linha_Tempo.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Linha_Tempo.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;

            this.barCheckItem_Por_Item.Caption = "Por Item";
            this.barCheckItem_Por_Item.Id = 1;
            this.barCheckItem_Por_Item.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Por_Item.ImageOptions.SvgImage")));
            this.barCheckItem_Por_Item.Name = "barCheckItem_Por_Item";

            this.barCheckItem_Por_Pedido.Caption = "Por Pedido";
            this.barCheckItem_Por_Pedido.Id = 2;
            this.barCheckItem_Por_Pedido.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Por_Pedido.ImageOptions.SvgImage")));
            this.barCheckItem_Por_Pedido.Name = "barCheckItem_Por_Pedido";

            this.barButtonItem_Voltar.Caption = "Voltar ao Item";
            this.barButtonItem_Voltar.Id = 3;
            this.barButtonItem_Voltar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Voltar.ImageOptions.SvgImage")));
            this.barButtonItem_Voltar.Name = "barButtonItem_Voltar";

            this.barButtonItem_Expandir.Caption = "Expandir";
            this.barButtonItem_Expandir.Id = 4;
            this.barButtonItem_Expandir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Expandir.ImageOptions.SvgImage")));
            this.barButtonItem_Expandir.Name = "barButtonItem_Expandir";

            this.barButtonItem_Recolher.Caption = "Recolher";
            this.barButtonItem_Recolher.Id = 5;
            this.barButtonItem_Recolher.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Recolher.ImageOptions.SvgImage")));
            this.barButtonItem_Recolher.Name = "barButtonItem_Recolher";

            this.barButtonItem_Aproximar.Caption = "Aproximar";
            this.barButtonItem_Aproximar.Id = 6;
            this.barButtonItem_Aproximar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Aproximar.ImageOptions.SvgImage")));
            this.barButtonItem_Aproximar.Name = "barButtonItem_Aproximar";

            this.barButtonItem_Afastar.Caption = "Afastar";
            this.barButtonItem_Afastar.Id = 7;
            this.barButtonItem_Afastar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Afastar.ImageOptions.SvgImage")));
            this.barButtonItem_Afastar.Name = "barButtonItem_Afastar";

            this.barButtonItem_Hoje.Caption = "Hoje";
            this.barButtonItem_Hoje.Id = 8;
            this.barButtonItem_Hoje.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Hoje.ImageOptions.SvgImage")));
            this.barButtonItem_Hoje.Name = "barButtonItem_Hoje";

            this.barButtonItem_Imprimir.Caption = "Imprimir";
            this.barButtonItem_Imprimir.Id = 9;
            this.barButtonItem_Imprimir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Imprimir.ImageOptions.SvgImage")));
            this.barButtonItem_Imprimir.Name = "barButtonItem_Imprimir";

            this.barStaticItem_Legenda.Caption = "Vermelho: chega depois da data em que é necessário. Amarelo: falta comprar ou produzir.";
            this.barStaticItem_Legenda.Id = 10;
            this.barStaticItem_Legenda.Name = "barStaticItem_Legenda";

            this.ribbonPage_Linha_Tempo.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Visao,
            this.ribbonPageGroup_Estrutura,
            this.ribbonPageGroup_Escala,
            this.ribbonPageGroup_Imprimir,
            this.ribbonPageGroup_Legenda});
            this.ribbonPage_Linha_Tempo.Name = "ribbonPage_Linha_Tempo";
            this.ribbonPage_Linha_Tempo.Text = "Linha do Tempo";

            this.ribbonPageGroup_Visao.ItemLinks.Add(this.barCheckItem_Por_Item);
            this.ribbonPageGroup_Visao.ItemLinks.Add(this.barCheckItem_Por_Pedido);
            this.ribbonPageGroup_Visao.ItemLinks.Add(this.barButtonItem_Voltar);
            this.ribbonPageGroup_Visao.Name = "ribbonPageGroup_Visao";
            this.ribbonPageGroup_Visao.Text = "Visão";

            this.ribbonPageGroup_Estrutura.ItemLinks.Add(this.barButtonItem_Expandir);
            this.ribbonPageGroup_Estrutura.ItemLinks.Add(this.barButtonItem_Recolher);
            this.ribbonPageGroup_Estrutura.Name = "ribbonPageGroup_Estrutura";
            this.ribbonPageGroup_Estrutura.Text = "Estrutura";

            this.ribbonPageGroup_Escala.ItemLinks.Add(this.barButtonItem_Aproximar);
            this.ribbonPageGroup_Escala.ItemLinks.Add(this.barButtonItem_Afastar);
            this.ribbonPageGroup_Escala.ItemLinks.Add(this.barButtonItem_Hoje);
            this.ribbonPageGroup_Escala.Name = "ribbonPageGroup_Escala";
            this.ribbonPageGroup_Escala.Text = "Escala";

            this.ribbonPageGroup_Imprimir.ItemLinks.Add(this.barButtonItem_Imprimir);
            this.ribbonPageGroup_Imprimir.Name = "ribbonPageGroup_Imprimir";
            this.ribbonPageGroup_Imprimir.Text = "Imprimir";

            this.ribbonPageGroup_Legenda.ItemLinks.Add(this.barStaticItem_Legenda);
            this.ribbonPageGroup_Legenda.Name = "ribbonPageGroup_Legenda";
            this.ribbonPageGroup_Legenda.Text = "Legenda";

            this.ganttControl_Linha_Tempo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ganttControl_Linha_Tempo.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn_Descricao,
            this.treeListColumn_Quantidade,
            this.treeListColumn_Data,
            this.treeListColumn_Atraso});
            this.ganttControl_Linha_Tempo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ganttControl_Linha_Tempo.Location = new System.Drawing.Point(0, 57);
            this.ganttControl_Linha_Tempo.Name = "ganttControl_Linha_Tempo";
            this.ganttControl_Linha_Tempo.OptionsBehavior.ScheduleMode = DevExpress.XtraGantt.Options.ScheduleMode.Manual;
            this.ganttControl_Linha_Tempo.OptionsCustomization.AllowModifyDependencies = DevExpress.Utils.DefaultBoolean.False;
            this.ganttControl_Linha_Tempo.OptionsCustomization.AllowModifyProgress = DevExpress.Utils.DefaultBoolean.False;
            this.ganttControl_Linha_Tempo.OptionsCustomization.AllowModifyTasks = DevExpress.Utils.DefaultBoolean.False;
            this.ganttControl_Linha_Tempo.OptionsView.AutoWidth = false;
            this.ganttControl_Linha_Tempo.Size = new System.Drawing.Size(1184, 504);
            this.ganttControl_Linha_Tempo.SplitterPosition = 620;
            this.ganttControl_Linha_Tempo.TabIndex = 1;
            this.ganttControl_Linha_Tempo.TreeListMappings.HierarchyColumn = this.treeListColumn_Descricao;

            this.treeListColumn_Descricao.Caption = "Demanda / Atendimento";
            this.treeListColumn_Descricao.FieldName = "Texto";
            this.treeListColumn_Descricao.Name = "treeListColumn_Descricao";
            this.treeListColumn_Descricao.OptionsColumn.AllowEdit = false;
            this.treeListColumn_Descricao.Visible = true;
            this.treeListColumn_Descricao.VisibleIndex = 0;
            this.treeListColumn_Descricao.Width = 390;

            this.treeListColumn_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn_Quantidade.Caption = "Qtde";
            this.treeListColumn_Quantidade.FieldName = "Quantidade";
            this.treeListColumn_Quantidade.Format.FormatString = "{0:N2}";
            this.treeListColumn_Quantidade.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn_Quantidade.Name = "treeListColumn_Quantidade";
            this.treeListColumn_Quantidade.OptionsColumn.AllowEdit = false;
            this.treeListColumn_Quantidade.Visible = true;
            this.treeListColumn_Quantidade.VisibleIndex = 1;
            this.treeListColumn_Quantidade.Width = 80;

            this.treeListColumn_Data.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn_Data.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn_Data.Caption = "Data";
            this.treeListColumn_Data.FieldName = "Fim";
            this.treeListColumn_Data.Format.FormatString = "dd/MM/yyyy";
            this.treeListColumn_Data.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.treeListColumn_Data.Name = "treeListColumn_Data";
            this.treeListColumn_Data.OptionsColumn.AllowEdit = false;
            this.treeListColumn_Data.Visible = true;
            this.treeListColumn_Data.VisibleIndex = 2;
            this.treeListColumn_Data.Width = 80;

            this.treeListColumn_Atraso.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn_Atraso.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn_Atraso.Caption = "Atraso (dias)";
            this.treeListColumn_Atraso.FieldName = "Atraso_Dias";
            this.treeListColumn_Atraso.Name = "treeListColumn_Atraso";
            this.treeListColumn_Atraso.OptionsColumn.AllowEdit = false;
            this.treeListColumn_Atraso.Visible = true;
            this.treeListColumn_Atraso.VisibleIndex = 3;
            this.treeListColumn_Atraso.Width = 70;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 561);
            this.Controls.Add(this.ganttControl_Linha_Tempo);
            this.Controls.Add(this.ribbonControl_Linha_Tempo);
            this.Name = "frmMRP_Linha_Tempo";
            this.Text = "Linha do Tempo";

            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Linha_Tempo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ganttControl_Linha_Tempo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
