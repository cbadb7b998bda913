namespace BriveVan.Producao.Ficha_Tecnica
{
    partial class uscFicha_Tecnica_Comparar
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
            this.panelControl_Ribbon = new DevExpress.XtraEditors.PanelControl();
            this.ribbonControl_Comparar = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.panelControl_Produto = new DevExpress.XtraEditors.PanelControl();
            this.caltarixFiltro_Produto_Comparado = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            this.labelControl_Comparar_Com = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Comparar = new DevExpress.XtraGrid.GridControl();
            this.gridView_Comparar = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_UN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Principal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Comparado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Diferenca = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Liquido_Principal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Liquido_Comparado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Liquido_Diferenca = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Bruto_Principal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Bruto_Comparado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Bruto_Diferenca = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ocorrencias_Principal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ocorrencias_Comparado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_prod_pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Ribbon)).BeginInit();
            this.panelControl_Ribbon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Comparar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Produto)).BeginInit();
            this.panelControl_Produto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Comparar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Comparar)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Ribbon
            // 
            this.panelControl_Ribbon.Controls.Add(this.ribbonControl_Comparar);
            this.panelControl_Ribbon.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Ribbon.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Ribbon.Name = "panelControl_Ribbon";
            this.panelControl_Ribbon.Size = new System.Drawing.Size(1078, 35);
            this.panelControl_Ribbon.TabIndex = 0;
            // 
            // ribbonControl_Comparar
            // 
            this.ribbonControl_Comparar.AllowMinimizeRibbon = false;
            this.ribbonControl_Comparar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonControl_Comparar.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Comparar.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Comparar.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Comparar.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Comparar.ExpandCollapseItem});
            this.ribbonControl_Comparar.Location = new System.Drawing.Point(2, 2);
            this.ribbonControl_Comparar.MaxItemId = 1;
            this.ribbonControl_Comparar.Name = "ribbonControl_Comparar";
            this.ribbonControl_Comparar.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Comparar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Comparar.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Comparar.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Comparar.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Comparar.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Comparar.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Comparar.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Comparar.ShowQatLocationSelector = false;
            this.ribbonControl_Comparar.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Comparar.Size = new System.Drawing.Size(1074, 31);
            this.ribbonControl_Comparar.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Comparar.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // panelControl_Produto
            // 
            this.panelControl_Produto.Controls.Add(this.caltarixFiltro_Produto_Comparado);
            this.panelControl_Produto.Controls.Add(this.labelControl_Comparar_Com);
            this.panelControl_Produto.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Produto.Location = new System.Drawing.Point(0, 35);
            this.panelControl_Produto.Name = "panelControl_Produto";
            this.panelControl_Produto.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl_Produto.Size = new System.Drawing.Size(1078, 36);
            this.panelControl_Produto.TabIndex = 1;
            // 
            // caltarixFiltro_Produto_Comparado
            // 
            this.caltarixFiltro_Produto_Comparado.CALTARIX_Complemento_WHERE = "";
            this.caltarixFiltro_Produto_Comparado.CALTARIX_Filial_Interceptacao = "";
            this.caltarixFiltro_Produto_Comparado.CALTARIX_Produto = null;
            this.caltarixFiltro_Produto_Comparado.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Produto_Comparado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixFiltro_Produto_Comparado.Location = new System.Drawing.Point(106, 6);
            this.caltarixFiltro_Produto_Comparado.Name = "caltarixFiltro_Produto_Comparado";
            this.caltarixFiltro_Produto_Comparado.Size = new System.Drawing.Size(966, 24);
            this.caltarixFiltro_Produto_Comparado.TabIndex = 0;
            // 
            // labelControl_Comparar_Com
            // 
            this.labelControl_Comparar_Com.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Comparar_Com.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl_Comparar_Com.Location = new System.Drawing.Point(6, 6);
            this.labelControl_Comparar_Com.Name = "labelControl_Comparar_Com";
            this.labelControl_Comparar_Com.Size = new System.Drawing.Size(100, 24);
            this.labelControl_Comparar_Com.TabIndex = 1;
            this.labelControl_Comparar_Com.Text = "Comparar com:";
            // 
            // labelControl_Resumo
            // 
            this.labelControl_Resumo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Resumo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Resumo.Location = new System.Drawing.Point(0, 71);
            this.labelControl_Resumo.Name = "labelControl_Resumo";
            this.labelControl_Resumo.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.labelControl_Resumo.Size = new System.Drawing.Size(1078, 21);
            this.labelControl_Resumo.TabIndex = 2;
            this.labelControl_Resumo.Text = "Escolha o produto a comparar.";
            // 
            // gridControl_Comparar
            // 
            this.gridControl_Comparar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Comparar.Location = new System.Drawing.Point(0, 92);
            this.gridControl_Comparar.MainView = this.gridView_Comparar;
            this.gridControl_Comparar.Name = "gridControl_Comparar";
            this.gridControl_Comparar.Size = new System.Drawing.Size(1078, 571);
            this.gridControl_Comparar.TabIndex = 3;
            this.gridControl_Comparar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Comparar});
            // 
            // gridView_Comparar
            // 
            this.gridView_Comparar.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Situacao,
            this.gridColumn_Codigo,
            this.gridColumn_Descricao,
            this.gridColumn_UN,
            this.gridColumn_Qtde_Principal,
            this.gridColumn_Qtde_Comparado,
            this.gridColumn_Qtde_Diferenca,
            this.gridColumn_Peso_Liquido_Principal,
            this.gridColumn_Peso_Liquido_Comparado,
            this.gridColumn_Peso_Liquido_Diferenca,
            this.gridColumn_Peso_Bruto_Principal,
            this.gridColumn_Peso_Bruto_Comparado,
            this.gridColumn_Peso_Bruto_Diferenca,
            this.gridColumn_Ocorrencias_Principal,
            this.gridColumn_Ocorrencias_Comparado,
            this.gridColumn_prod_pkey});
            this.gridView_Comparar.GridControl = this.gridControl_Comparar;
            this.gridView_Comparar.Name = "gridView_Comparar";
            this.gridView_Comparar.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 0;
            this.gridColumn_Situacao.Width = 150;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Codigo", "{0:N0}")});
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 1;
            this.gridColumn_Codigo.Width = 130;
            // 
            // gridColumn_Descricao
            // 
            this.gridColumn_Descricao.Caption = "Descrição";
            this.gridColumn_Descricao.FieldName = "Descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 2;
            this.gridColumn_Descricao.Width = 320;
            // 
            // gridColumn_UN
            // 
            this.gridColumn_UN.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_UN.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_UN.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_UN.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_UN.Caption = "UN";
            this.gridColumn_UN.FieldName = "UN";
            this.gridColumn_UN.Name = "gridColumn_UN";
            this.gridColumn_UN.Visible = true;
            this.gridColumn_UN.VisibleIndex = 3;
            this.gridColumn_UN.Width = 50;
            // 
            // gridColumn_Qtde_Principal
            // 
            this.gridColumn_Qtde_Principal.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Principal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Principal.Caption = "Qtde (Principal)";
            this.gridColumn_Qtde_Principal.DisplayFormat.FormatString = "{0:N6}";
            this.gridColumn_Qtde_Principal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Principal.FieldName = "Qtde_Principal";
            this.gridColumn_Qtde_Principal.Name = "gridColumn_Qtde_Principal";
            this.gridColumn_Qtde_Principal.Visible = true;
            this.gridColumn_Qtde_Principal.VisibleIndex = 4;
            this.gridColumn_Qtde_Principal.Width = 120;
            // 
            // gridColumn_Qtde_Comparado
            // 
            this.gridColumn_Qtde_Comparado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Comparado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Comparado.Caption = "Qtde (Comparado)";
            this.gridColumn_Qtde_Comparado.DisplayFormat.FormatString = "{0:N6}";
            this.gridColumn_Qtde_Comparado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Comparado.FieldName = "Qtde_Comparado";
            this.gridColumn_Qtde_Comparado.Name = "gridColumn_Qtde_Comparado";
            this.gridColumn_Qtde_Comparado.Visible = true;
            this.gridColumn_Qtde_Comparado.VisibleIndex = 5;
            this.gridColumn_Qtde_Comparado.Width = 120;
            // 
            // gridColumn_Qtde_Diferenca
            // 
            this.gridColumn_Qtde_Diferenca.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Diferenca.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Diferenca.Caption = "Diferença de Qtde";
            this.gridColumn_Qtde_Diferenca.DisplayFormat.FormatString = "{0:N6}";
            this.gridColumn_Qtde_Diferenca.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Diferenca.FieldName = "Qtde_Diferenca";
            this.gridColumn_Qtde_Diferenca.Name = "gridColumn_Qtde_Diferenca";
            this.gridColumn_Qtde_Diferenca.Visible = true;
            this.gridColumn_Qtde_Diferenca.VisibleIndex = 6;
            this.gridColumn_Qtde_Diferenca.Width = 120;
            // 
            // gridColumn_Peso_Liquido_Principal
            // 
            this.gridColumn_Peso_Liquido_Principal.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Liquido_Principal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Liquido_Principal.Caption = "Peso Líquido (Principal)";
            this.gridColumn_Peso_Liquido_Principal.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Peso_Liquido_Principal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Liquido_Principal.FieldName = "Peso_Liquido_Principal";
            this.gridColumn_Peso_Liquido_Principal.Name = "gridColumn_Peso_Liquido_Principal";
            this.gridColumn_Peso_Liquido_Principal.Visible = true;
            this.gridColumn_Peso_Liquido_Principal.VisibleIndex = 7;
            this.gridColumn_Peso_Liquido_Principal.Width = 120;
            // 
            // gridColumn_Peso_Liquido_Comparado
            // 
            this.gridColumn_Peso_Liquido_Comparado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Liquido_Comparado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Liquido_Comparado.Caption = "Peso Líquido (Comparado)";
            this.gridColumn_Peso_Liquido_Comparado.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Peso_Liquido_Comparado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Liquido_Comparado.FieldName = "Peso_Liquido_Comparado";
            this.gridColumn_Peso_Liquido_Comparado.Name = "gridColumn_Peso_Liquido_Comparado";
            this.gridColumn_Peso_Liquido_Comparado.Visible = true;
            this.gridColumn_Peso_Liquido_Comparado.VisibleIndex = 8;
            this.gridColumn_Peso_Liquido_Comparado.Width = 120;
            // 
            // gridColumn_Peso_Liquido_Diferenca
            // 
            this.gridColumn_Peso_Liquido_Diferenca.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Liquido_Diferenca.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Liquido_Diferenca.Caption = "Diferença de Peso Líquido";
            this.gridColumn_Peso_Liquido_Diferenca.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Peso_Liquido_Diferenca.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Liquido_Diferenca.FieldName = "Peso_Liquido_Diferenca";
            this.gridColumn_Peso_Liquido_Diferenca.Name = "gridColumn_Peso_Liquido_Diferenca";
            this.gridColumn_Peso_Liquido_Diferenca.Visible = true;
            this.gridColumn_Peso_Liquido_Diferenca.VisibleIndex = 9;
            this.gridColumn_Peso_Liquido_Diferenca.Width = 120;
            // 
            // gridColumn_Peso_Bruto_Principal
            // 
            this.gridColumn_Peso_Bruto_Principal.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Bruto_Principal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Bruto_Principal.Caption = "Peso Bruto (Principal)";
            this.gridColumn_Peso_Bruto_Principal.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Peso_Bruto_Principal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Bruto_Principal.FieldName = "Peso_Bruto_Principal";
            this.gridColumn_Peso_Bruto_Principal.Name = "gridColumn_Peso_Bruto_Principal";
            this.gridColumn_Peso_Bruto_Principal.Width = 120;
            // 
            // gridColumn_Peso_Bruto_Comparado
            // 
            this.gridColumn_Peso_Bruto_Comparado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Bruto_Comparado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Bruto_Comparado.Caption = "Peso Bruto (Comparado)";
            this.gridColumn_Peso_Bruto_Comparado.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Peso_Bruto_Comparado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Bruto_Comparado.FieldName = "Peso_Bruto_Comparado";
            this.gridColumn_Peso_Bruto_Comparado.Name = "gridColumn_Peso_Bruto_Comparado";
            this.gridColumn_Peso_Bruto_Comparado.Width = 120;
            // 
            // gridColumn_Peso_Bruto_Diferenca
            // 
            this.gridColumn_Peso_Bruto_Diferenca.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Bruto_Diferenca.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Bruto_Diferenca.Caption = "Diferença de Peso Bruto";
            this.gridColumn_Peso_Bruto_Diferenca.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Peso_Bruto_Diferenca.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Bruto_Diferenca.FieldName = "Peso_Bruto_Diferenca";
            this.gridColumn_Peso_Bruto_Diferenca.Name = "gridColumn_Peso_Bruto_Diferenca";
            this.gridColumn_Peso_Bruto_Diferenca.Width = 120;
            // 
            // gridColumn_Ocorrencias_Principal
            // 
            this.gridColumn_Ocorrencias_Principal.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ocorrencias_Principal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Ocorrencias_Principal.Caption = "Ocorrências (Principal)";
            this.gridColumn_Ocorrencias_Principal.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Ocorrencias_Principal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Ocorrencias_Principal.FieldName = "Ocorrencias_Principal";
            this.gridColumn_Ocorrencias_Principal.Name = "gridColumn_Ocorrencias_Principal";
            this.gridColumn_Ocorrencias_Principal.Width = 100;
            // 
            // gridColumn_Ocorrencias_Comparado
            // 
            this.gridColumn_Ocorrencias_Comparado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ocorrencias_Comparado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Ocorrencias_Comparado.Caption = "Ocorrências (Comparado)";
            this.gridColumn_Ocorrencias_Comparado.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Ocorrencias_Comparado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Ocorrencias_Comparado.FieldName = "Ocorrencias_Comparado";
            this.gridColumn_Ocorrencias_Comparado.Name = "gridColumn_Ocorrencias_Comparado";
            this.gridColumn_Ocorrencias_Comparado.Width = 100;
            // 
            // gridColumn_prod_pkey
            // 
            this.gridColumn_prod_pkey.Caption = "prod_pkey";
            this.gridColumn_prod_pkey.FieldName = "prod_pkey";
            this.gridColumn_prod_pkey.Name = "gridColumn_prod_pkey";
            this.gridColumn_prod_pkey.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_prod_pkey.Width = 100;
            // 
            // uscFicha_Tecnica_Comparar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Comparar);
            this.Controls.Add(this.labelControl_Resumo);
            this.Controls.Add(this.panelControl_Produto);
            this.Controls.Add(this.panelControl_Ribbon);
            this.Name = "uscFicha_Tecnica_Comparar";
            this.Size = new System.Drawing.Size(1078, 663);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Ribbon)).EndInit();
            this.panelControl_Ribbon.ResumeLayout(false);
            this.panelControl_Ribbon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Comparar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Produto)).EndInit();
            this.panelControl_Produto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Comparar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Comparar)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Comparar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraEditors.PanelControl panelControl_Produto;
        private Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Comparado;
        private DevExpress.XtraEditors.LabelControl labelControl_Comparar_Com;
        private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
        private DevExpress.XtraGrid.GridControl gridControl_Comparar;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Comparar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_UN;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Principal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Comparado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Diferenca;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Liquido_Principal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Liquido_Comparado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Liquido_Diferenca;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Bruto_Principal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Bruto_Comparado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Bruto_Diferenca;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ocorrencias_Principal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ocorrencias_Comparado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_prod_pkey;
    }
}
