namespace BriveVan.Financeiro.CNAB {
    partial class uscRemessa_Cobranca_Titulos {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent() {
            this.ribbonControl_Titulos = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Detalhar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Titulos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Titulos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Marcado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nosso_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl_Titulos
            // 
            this.ribbonControl_Titulos.AllowMinimizeRibbon = false;
            this.ribbonControl_Titulos.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Titulos.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Titulos.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Titulos.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Titulos.ExpandCollapseItem,
            this.barButtonItem_Detalhar});
            this.ribbonControl_Titulos.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Titulos.MaxItemId = 2;
            this.ribbonControl_Titulos.Name = "ribbonControl_Titulos";
            this.ribbonControl_Titulos.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl_Titulos.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.OfficeUniversal;
            this.ribbonControl_Titulos.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Titulos.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Titulos.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Titulos.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Titulos.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Titulos.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Titulos.ShowQatLocationSelector = false;
            this.ribbonControl_Titulos.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Titulos.Size = new System.Drawing.Size(860, 57);
            this.ribbonControl_Titulos.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Titulos.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Above;
            // 
            // barButtonItem_Detalhar
            // 
            this.barButtonItem_Detalhar.Caption = "Detalhar Título";
            this.barButtonItem_Detalhar.Id = 1;
            this.barButtonItem_Detalhar.Name = "barButtonItem_Detalhar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Detalhar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // gridControl_Titulos
            // 
            this.gridControl_Titulos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Titulos.Location = new System.Drawing.Point(0, 57);
            this.gridControl_Titulos.MainView = this.gridView_Titulos;
            this.gridControl_Titulos.Name = "gridControl_Titulos";
            this.gridControl_Titulos.Size = new System.Drawing.Size(860, 323);
            this.gridControl_Titulos.TabIndex = 1;
            this.gridControl_Titulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Titulos});
            // 
            // gridView_Titulos
            // 
            this.gridView_Titulos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Marcado,
            this.gridColumn_Documento,
            this.gridColumn_Cliente,
            this.gridColumn_Vencimento,
            this.gridColumn_Valor,
            this.gridColumn_Nosso_Numero,
            this.gridColumn_Situacao});
            this.gridView_Titulos.GridControl = this.gridControl_Titulos;
            this.gridView_Titulos.Name = "gridView_Titulos";
            // 
            // gridColumn_Marcado
            // 
            this.gridColumn_Marcado.Caption = "Enviar";
            this.gridColumn_Marcado.FieldName = "GridCol_Marcado";
            this.gridColumn_Marcado.Name = "gridColumn_Marcado";
            this.gridColumn_Marcado.Visible = true;
            this.gridColumn_Marcado.VisibleIndex = 0;
            this.gridColumn_Marcado.Width = 50;
            // 
            // gridColumn_Documento
            // 
            this.gridColumn_Documento.Caption = "Documento";
            this.gridColumn_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            this.gridColumn_Documento.Visible = true;
            this.gridColumn_Documento.VisibleIndex = 1;
            this.gridColumn_Documento.Width = 100;
            // 
            // gridColumn_Cliente
            // 
            this.gridColumn_Cliente.Caption = "Pagador";
            this.gridColumn_Cliente.FieldName = "GridCol_Cliente";
            this.gridColumn_Cliente.Name = "gridColumn_Cliente";
            this.gridColumn_Cliente.Visible = true;
            this.gridColumn_Cliente.VisibleIndex = 2;
            this.gridColumn_Cliente.Width = 240;
            // 
            // gridColumn_Vencimento
            // 
            this.gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.Caption = "Vencimento";
            this.gridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Vencimento.FieldName = "GridCol_Vencimento";
            this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            this.gridColumn_Vencimento.Visible = true;
            this.gridColumn_Vencimento.VisibleIndex = 3;
            this.gridColumn_Vencimento.Width = 80;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.Caption = "Valor Líquido";
            this.gridColumn_Valor.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 4;
            this.gridColumn_Valor.Width = 90;
            // 
            // gridColumn_Nosso_Numero
            // 
            this.gridColumn_Nosso_Numero.Caption = "Nosso Número";
            this.gridColumn_Nosso_Numero.FieldName = "GridCol_Nosso_Numero";
            this.gridColumn_Nosso_Numero.Name = "gridColumn_Nosso_Numero";
            this.gridColumn_Nosso_Numero.Visible = true;
            this.gridColumn_Nosso_Numero.VisibleIndex = 5;
            this.gridColumn_Nosso_Numero.Width = 100;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "GridCol_Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 6;
            this.gridColumn_Situacao.Width = 200;
            // 
            // uscRemessa_Cobranca_Titulos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Titulos);
            this.Controls.Add(this.ribbonControl_Titulos);
            this.Name = "uscRemessa_Cobranca_Titulos";
            this.Size = new System.Drawing.Size(860, 380);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Titulos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraGrid.GridControl gridControl_Titulos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Titulos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Marcado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nosso_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
    }
}
