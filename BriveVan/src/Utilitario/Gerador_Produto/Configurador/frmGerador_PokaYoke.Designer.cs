namespace BriveVan.Utilitario.Gerador_Produto.Configurador
{
    partial class frmGerador_PokaYoke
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
            if(disposing && (components != null))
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
            this.barButtonItem_Imprimir = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Regras = new DevExpress.XtraGrid.GridControl();
            this.gridView_Regras = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Atributo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Condicoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Inativacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Regra_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Gratr_ID = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.barButtonItem_SP_Numero,
            this.barButtonItem_Imprimir});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 9;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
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
            this.barButtonItem_Condicoes.Caption = "Editar Regra";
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
            // barButtonItem_Imprimir
            // 
            this.barButtonItem_Imprimir.Caption = "Imprimir Grid";
            this.barButtonItem_Imprimir.Id = 8;
            this.barButtonItem_Imprimir.Name = "barButtonItem_Imprimir";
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
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Imprimir);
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
            this.gridColumn_Regra_ID,
            this.gridColumn_Atributo,
            this.gridColumn_Condicoes,
            this.gridColumn_Inativacao,
            this.gridColumn_Gratr_ID});
            this.gridView_Regras.GridControl = this.gridControl_Regras;
            this.gridView_Regras.Name = "gridView_Regras";
            this.gridView_Regras.OptionsView.ColumnAutoWidth = false;
            this.gridView_Regras.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Atributo
            // 
            this.gridColumn_Atributo.Caption = "Atributo";
            this.gridColumn_Atributo.FieldName = "gratr_nome";
            this.gridColumn_Atributo.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_Atributo.Name = "gridColumn_Atributo";
            this.gridColumn_Atributo.OptionsColumn.AllowEdit = false;
            this.gridColumn_Atributo.OptionsColumn.ReadOnly = true;
            this.gridColumn_Atributo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "gratr_nome", "{0} Registros encontrados")});
            this.gridColumn_Atributo.ToolTip = "Atributo cujos valores esta regra controla.";
            this.gridColumn_Atributo.Visible = true;
            this.gridColumn_Atributo.VisibleIndex = 1;
            this.gridColumn_Atributo.Width = 180;
            // 
            // gridColumn_Condicoes
            // 
            this.gridColumn_Condicoes.Caption = "Regra";
            this.gridColumn_Condicoes.FieldName = "regra_frase";
            this.gridColumn_Condicoes.Name = "gridColumn_Condicoes";
            this.gridColumn_Condicoes.OptionsColumn.AllowEdit = false;
            this.gridColumn_Condicoes.OptionsColumn.ReadOnly = true;
            this.gridColumn_Condicoes.ToolTip = "A regra lida como frase. Duplo clique para editar.";
            this.gridColumn_Condicoes.Visible = true;
            this.gridColumn_Condicoes.VisibleIndex = 2;
            this.gridColumn_Condicoes.Width = 680;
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
            this.gridColumn_Inativacao.FieldName = "grpkr_data_inativacao";
            this.gridColumn_Inativacao.Name = "gridColumn_Inativacao";
            this.gridColumn_Inativacao.OptionsColumn.AllowEdit = false;
            this.gridColumn_Inativacao.OptionsColumn.ReadOnly = true;
            this.gridColumn_Inativacao.Visible = true;
            this.gridColumn_Inativacao.VisibleIndex = 3;
            this.gridColumn_Inativacao.Width = 110;
            // 
            // gridColumn_Regra_ID
            // 
            this.gridColumn_Regra_ID.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Regra_ID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Regra_ID.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Regra_ID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Regra_ID.Caption = "Nº";
            this.gridColumn_Regra_ID.FieldName = "grpkr_id";
            this.gridColumn_Regra_ID.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_Regra_ID.Name = "gridColumn_Regra_ID";
            this.gridColumn_Regra_ID.OptionsColumn.AllowEdit = false;
            this.gridColumn_Regra_ID.OptionsColumn.ReadOnly = true;
            this.gridColumn_Regra_ID.ToolTip = "Número da regra. As mensagens do assistente citam a regra por este número.";
            this.gridColumn_Regra_ID.Visible = true;
            this.gridColumn_Regra_ID.VisibleIndex = 0;
            this.gridColumn_Regra_ID.Width = 50;
            // 
            // gridColumn_Gratr_ID
            // 
            this.gridColumn_Gratr_ID.Caption = "gratr_id";
            this.gridColumn_Gratr_ID.FieldName = "grpkr_gratr_id";
            this.gridColumn_Gratr_ID.Name = "gridColumn_Gratr_ID";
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

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Add;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Condicoes;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Inativar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Imprimir;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_SP_Opcoes;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_SP_Numero;
        private DevExpress.XtraGrid.GridControl gridControl_Regras;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Regras;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Atributo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Condicoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Inativacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Regra_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Gratr_ID;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
    }
}
