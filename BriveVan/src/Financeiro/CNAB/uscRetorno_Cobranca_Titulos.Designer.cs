namespace BriveVan.Financeiro.CNAB
  {
  partial class uscRetorno_Cobranca_Titulos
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

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
      {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscRetorno_Cobranca_Titulos));
      this.ribbonControl_Titulos = new DevExpress.XtraBars.Ribbon.RibbonControl();
      this.barButtonItem_Detalhar = new DevExpress.XtraBars.BarButtonItem();
      this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.gridControl_Titulos = new DevExpress.XtraGrid.GridControl();
      this.gridView_Titulos = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Data_Baixa = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Pago = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Em_Aberto = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Fica_Em_Aberto = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Ocorrencia = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Valor_Titulo = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Juros = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Multa = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Desconto = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Abatimento = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Tarifa = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Nosso_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Motivos = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Linha = new DevExpress.XtraGrid.Columns.GridColumn();
      ((System.ComponentModel.ISupportInitialize) (this.ribbonControl_Titulos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize) (this.gridControl_Titulos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize) (this.gridView_Titulos)).BeginInit();
      this.SuspendLayout();
      // 
      // ribbonControl_Titulos
      // 
      this.ribbonControl_Titulos.AllowMinimizeRibbon = false;
      this.ribbonControl_Titulos.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
      this.ribbonControl_Titulos.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
      // 
      // 
      // 
      this.ribbonControl_Titulos.ExpandCollapseItem.Id = 0;
      this.ribbonControl_Titulos.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Titulos.ExpandCollapseItem,
            this.barButtonItem_Detalhar});
      this.ribbonControl_Titulos.Location = new System.Drawing.Point(0, 0);
      this.ribbonControl_Titulos.MaxItemId = 2;
      this.ribbonControl_Titulos.Name = "ribbonControl_Titulos";
      this.ribbonControl_Titulos.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
      this.ribbonControl_Titulos.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
      this.ribbonControl_Titulos.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
      this.ribbonControl_Titulos.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
      this.ribbonControl_Titulos.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
      this.ribbonControl_Titulos.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
      this.ribbonControl_Titulos.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
      this.ribbonControl_Titulos.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
      this.ribbonControl_Titulos.ShowQatLocationSelector = false;
      this.ribbonControl_Titulos.ShowToolbarCustomizeItem = false;
      this.ribbonControl_Titulos.Size = new System.Drawing.Size(1060, 57);
      this.ribbonControl_Titulos.Toolbar.ShowCustomizeItem = false;
      this.ribbonControl_Titulos.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
      // 
      // barButtonItem_Detalhar
      // 
      this.barButtonItem_Detalhar.Caption = "Detalhar Título";
      this.barButtonItem_Detalhar.Id = 1;
      this.barButtonItem_Detalhar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage) (resources.GetObject("barButtonItem_Detalhar.ImageOptions.SvgImage")));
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
      this.gridControl_Titulos.Size = new System.Drawing.Size(1060, 323);
      this.gridControl_Titulos.TabIndex = 1;
      this.gridControl_Titulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Titulos});
      // 
      // gridView_Titulos
      // 
      this.gridView_Titulos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Situacao,
            this.gridColumn_Documento,
            this.gridColumn_Cliente,
            this.gridColumn_Data_Baixa,
            this.gridColumn_Pago,
            this.gridColumn_Em_Aberto,
            this.gridColumn_Fica_Em_Aberto,
            this.gridColumn_Ocorrencia,
            this.gridColumn_Valor_Titulo,
            this.gridColumn_Juros,
            this.gridColumn_Multa,
            this.gridColumn_Desconto,
            this.gridColumn_Abatimento,
            this.gridColumn_Tarifa,
            this.gridColumn_Vencimento,
            this.gridColumn_Nosso_Numero,
            this.gridColumn_Motivos,
            this.gridColumn_Linha});
      this.gridView_Titulos.GridControl = this.gridControl_Titulos;
      this.gridView_Titulos.Name = "gridView_Titulos";
      this.gridView_Titulos.OptionsView.ColumnAutoWidth = false;
      // 
      // gridColumn_Situacao
      // 
      this.gridColumn_Situacao.Caption = "Situação";
      this.gridColumn_Situacao.FieldName = "GridCol_Situacao";
      this.gridColumn_Situacao.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
      this.gridColumn_Situacao.Name = "gridColumn_Situacao";
      this.gridColumn_Situacao.Visible = true;
      this.gridColumn_Situacao.VisibleIndex = 0;
      this.gridColumn_Situacao.Width = 110;
      // 
      // gridColumn_Documento
      // 
      this.gridColumn_Documento.Caption = "Documento";
      this.gridColumn_Documento.FieldName = "GridCol_Documento";
      this.gridColumn_Documento.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
      this.gridColumn_Documento.Name = "gridColumn_Documento";
      this.gridColumn_Documento.Visible = true;
      this.gridColumn_Documento.VisibleIndex = 1;
      this.gridColumn_Documento.Width = 100;
      // 
      // gridColumn_Cliente
      // 
      this.gridColumn_Cliente.Caption = "Cliente";
      this.gridColumn_Cliente.FieldName = "GridCol_Cliente";
      this.gridColumn_Cliente.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
      this.gridColumn_Cliente.Name = "gridColumn_Cliente";
      this.gridColumn_Cliente.Visible = true;
      this.gridColumn_Cliente.VisibleIndex = 2;
      this.gridColumn_Cliente.Width = 180;
      // 
      // gridColumn_Data_Baixa
      // 
      this.gridColumn_Data_Baixa.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn_Data_Baixa.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Data_Baixa.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Data_Baixa.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Data_Baixa.Caption = "Data";
      this.gridColumn_Data_Baixa.DisplayFormat.FormatString = "dd/MM/yyyy";
      this.gridColumn_Data_Baixa.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumn_Data_Baixa.FieldName = "GridCol_Data_Baixa";
      this.gridColumn_Data_Baixa.Name = "gridColumn_Data_Baixa";
      this.gridColumn_Data_Baixa.Visible = true;
      this.gridColumn_Data_Baixa.VisibleIndex = 3;
      // 
      // gridColumn_Pago
      // 
      this.gridColumn_Pago.Caption = "Pago";
      this.gridColumn_Pago.DisplayFormat.FormatString = "N2";
      this.gridColumn_Pago.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Pago.FieldName = "GridCol_Pago";
      this.gridColumn_Pago.Name = "gridColumn_Pago";
      this.gridColumn_Pago.Visible = true;
      this.gridColumn_Pago.VisibleIndex = 4;
      this.gridColumn_Pago.Width = 85;
      // 
      // gridColumn_Em_Aberto
      // 
      this.gridColumn_Em_Aberto.Caption = "Em Aberto";
      this.gridColumn_Em_Aberto.DisplayFormat.FormatString = "N2";
      this.gridColumn_Em_Aberto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Em_Aberto.FieldName = "GridCol_Em_Aberto";
      this.gridColumn_Em_Aberto.Name = "gridColumn_Em_Aberto";
      this.gridColumn_Em_Aberto.Visible = true;
      this.gridColumn_Em_Aberto.VisibleIndex = 5;
      this.gridColumn_Em_Aberto.Width = 85;
      // 
      // gridColumn_Fica_Em_Aberto
      // 
      this.gridColumn_Fica_Em_Aberto.Caption = "Fica em Aberto";
      this.gridColumn_Fica_Em_Aberto.DisplayFormat.FormatString = "N2";
      this.gridColumn_Fica_Em_Aberto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Fica_Em_Aberto.FieldName = "GridCol_Fica_Em_Aberto";
      this.gridColumn_Fica_Em_Aberto.Name = "gridColumn_Fica_Em_Aberto";
      this.gridColumn_Fica_Em_Aberto.Visible = true;
      this.gridColumn_Fica_Em_Aberto.VisibleIndex = 6;
      this.gridColumn_Fica_Em_Aberto.Width = 85;
      // 
      // gridColumn_Ocorrencia
      // 
      this.gridColumn_Ocorrencia.Caption = "Ocorrência";
      this.gridColumn_Ocorrencia.FieldName = "GridCol_Ocorrencia";
      this.gridColumn_Ocorrencia.Name = "gridColumn_Ocorrencia";
      this.gridColumn_Ocorrencia.Visible = true;
      this.gridColumn_Ocorrencia.VisibleIndex = 7;
      this.gridColumn_Ocorrencia.Width = 220;
      // 
      // gridColumn_Valor_Titulo
      // 
      this.gridColumn_Valor_Titulo.Caption = "Valor do Título";
      this.gridColumn_Valor_Titulo.DisplayFormat.FormatString = "N2";
      this.gridColumn_Valor_Titulo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Valor_Titulo.FieldName = "GridCol_Valor_Titulo";
      this.gridColumn_Valor_Titulo.Name = "gridColumn_Valor_Titulo";
      this.gridColumn_Valor_Titulo.Visible = true;
      this.gridColumn_Valor_Titulo.VisibleIndex = 8;
      this.gridColumn_Valor_Titulo.Width = 85;
      // 
      // gridColumn_Juros
      // 
      this.gridColumn_Juros.Caption = "Juros";
      this.gridColumn_Juros.DisplayFormat.FormatString = "N2";
      this.gridColumn_Juros.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Juros.FieldName = "GridCol_Juros";
      this.gridColumn_Juros.Name = "gridColumn_Juros";
      this.gridColumn_Juros.Visible = true;
      this.gridColumn_Juros.VisibleIndex = 9;
      this.gridColumn_Juros.Width = 70;
      // 
      // gridColumn_Multa
      // 
      this.gridColumn_Multa.Caption = "Multa";
      this.gridColumn_Multa.DisplayFormat.FormatString = "N2";
      this.gridColumn_Multa.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Multa.FieldName = "GridCol_Multa";
      this.gridColumn_Multa.Name = "gridColumn_Multa";
      this.gridColumn_Multa.Visible = true;
      this.gridColumn_Multa.VisibleIndex = 10;
      this.gridColumn_Multa.Width = 70;
      // 
      // gridColumn_Desconto
      // 
      this.gridColumn_Desconto.Caption = "Desconto";
      this.gridColumn_Desconto.DisplayFormat.FormatString = "N2";
      this.gridColumn_Desconto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Desconto.FieldName = "GridCol_Desconto";
      this.gridColumn_Desconto.Name = "gridColumn_Desconto";
      this.gridColumn_Desconto.Visible = true;
      this.gridColumn_Desconto.VisibleIndex = 11;
      this.gridColumn_Desconto.Width = 70;
      // 
      // gridColumn_Abatimento
      // 
      this.gridColumn_Abatimento.Caption = "Abatimento";
      this.gridColumn_Abatimento.DisplayFormat.FormatString = "N2";
      this.gridColumn_Abatimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Abatimento.FieldName = "GridCol_Abatimento";
      this.gridColumn_Abatimento.Name = "gridColumn_Abatimento";
      this.gridColumn_Abatimento.Visible = true;
      this.gridColumn_Abatimento.VisibleIndex = 12;
      this.gridColumn_Abatimento.Width = 70;
      // 
      // gridColumn_Tarifa
      // 
      this.gridColumn_Tarifa.Caption = "Tarifa";
      this.gridColumn_Tarifa.DisplayFormat.FormatString = "N2";
      this.gridColumn_Tarifa.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Tarifa.FieldName = "GridCol_Tarifa";
      this.gridColumn_Tarifa.Name = "gridColumn_Tarifa";
      this.gridColumn_Tarifa.Visible = true;
      this.gridColumn_Tarifa.VisibleIndex = 13;
      this.gridColumn_Tarifa.Width = 60;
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
      this.gridColumn_Vencimento.VisibleIndex = 14;
      // 
      // gridColumn_Nosso_Numero
      // 
      this.gridColumn_Nosso_Numero.Caption = "Nosso Número";
      this.gridColumn_Nosso_Numero.FieldName = "GridCol_Nosso_Numero";
      this.gridColumn_Nosso_Numero.Name = "gridColumn_Nosso_Numero";
      this.gridColumn_Nosso_Numero.Visible = true;
      this.gridColumn_Nosso_Numero.VisibleIndex = 15;
      this.gridColumn_Nosso_Numero.Width = 110;
      // 
      // gridColumn_Motivos
      // 
      this.gridColumn_Motivos.Caption = "Motivos";
      this.gridColumn_Motivos.FieldName = "GridCol_Motivos";
      this.gridColumn_Motivos.Name = "gridColumn_Motivos";
      this.gridColumn_Motivos.Visible = true;
      this.gridColumn_Motivos.VisibleIndex = 16;
      this.gridColumn_Motivos.Width = 70;
      // 
      // gridColumn_Linha
      // 
      this.gridColumn_Linha.Caption = "Linha";
      this.gridColumn_Linha.FieldName = "GridCol_Linha";
      this.gridColumn_Linha.Name = "gridColumn_Linha";
      this.gridColumn_Linha.Visible = true;
      this.gridColumn_Linha.VisibleIndex = 17;
      this.gridColumn_Linha.Width = 45;
      // 
      // uscRetorno_Cobranca_Titulos
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gridControl_Titulos);
      this.Controls.Add(this.ribbonControl_Titulos);
      this.Name = "uscRetorno_Cobranca_Titulos";
      this.Size = new System.Drawing.Size(1060, 380);
      ((System.ComponentModel.ISupportInitialize) (this.ribbonControl_Titulos)).EndInit();
      ((System.ComponentModel.ISupportInitialize) (this.gridControl_Titulos)).EndInit();
      ((System.ComponentModel.ISupportInitialize) (this.gridView_Titulos)).EndInit();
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
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Baixa;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pago;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Em_Aberto;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fica_Em_Aberto;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ocorrencia;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Titulo;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Juros;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Multa;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Desconto;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Abatimento;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tarifa;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nosso_Numero;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Motivos;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Linha;
    }
  }
