#region PelriNor Código de computador?>
namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria {
  partial class uscNota_Fiscal_Propria_Itens_Adicionar {
    #region PelriNor Campos>
    private System.ComponentModel.IContainer components = null;
    #endregion

    #region PelriNor Componentes>
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Persistencia_Single;
    private DevExpress.XtraEditors.TextEdit textEdit_Unidade;
    private DevExpress.XtraEditors.TextEdit textEdit_NCM;
    private DevExpress.XtraEditors.TextEdit textEdit_CEST;
    private DevExpress.XtraEditors.TextEdit textEdit_CFOP;
    private DevExpress.XtraEditors.TextEdit textEdit_Quantidade;
    private DevExpress.XtraEditors.TextEdit textEdit_Unitario;
    private DevExpress.XtraEditors.TextEdit textEdit_Total;
    private DevExpress.XtraEditors.TextEdit textEdit_Origem;
    private DevExpress.XtraEditors.TextEdit textEdit_CST_ICMS;
    private DevExpress.XtraEditors.TextEdit textEdit_CSOSN;
    private DevExpress.XtraEditors.TextEdit textEdit_ICMS_Base_Percentual;
    private DevExpress.XtraEditors.TextEdit textEdit_ICMS_Aliquota;
    private DevExpress.XtraEditors.TextEdit textEdit_ICMS_BC;
    private DevExpress.XtraEditors.TextEdit textEdit_ICMS_Valor;
    private DevExpress.XtraEditors.TextEdit textEdit_ICMS_ST_BC;
    private DevExpress.XtraEditors.TextEdit textEdit_ICMS_ST_Valor;
    private DevExpress.XtraEditors.TextEdit textEdit_IPI_Aliquota;
    private DevExpress.XtraEditors.TextEdit textEdit_IPI_Valor;
    private DevExpress.XtraEditors.TextEdit textEdit_PIS_Aliquota;
    private DevExpress.XtraEditors.TextEdit textEdit_PIS_Valor;
    private DevExpress.XtraEditors.TextEdit textEdit_COFINS_Aliquota;
    private DevExpress.XtraEditors.TextEdit textEdit_COFINS_Valor;
    private DevExpress.XtraEditors.TextEdit textEdit_ISS_Aliquota;
    private DevExpress.XtraEditors.TextEdit textEdit_ISS_Valor;
    private DevExpress.XtraEditors.TextEdit textEdit_IBSCBS_CST;
    private DevExpress.XtraEditors.TextEdit textEdit_cClassTrib;
    private DevExpress.XtraEditors.TextEdit textEdit_IBS_Valor;
    private DevExpress.XtraEditors.TextEdit textEdit_CBS_Valor;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Produto;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Unidade;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_NCM;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CEST;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CFOP;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Quantidade;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Unitario;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Previa;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Origem;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CST_ICMS;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CSOSN;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ICMS_Base_Percentual;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ICMS_Aliquota;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ICMS_BC;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ICMS_Valor;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_ICMS;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ICMS_ST_BC;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ICMS_ST_Valor;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IPI_Aliquota;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IPI_Valor;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_PIS_Aliquota;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_PIS_Valor;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_COFINS_Aliquota;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_COFINS_Valor;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ISS_Aliquota;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ISS_Valor;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_ISS;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IBSCBS_CST;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_cClassTrib;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IBS_Valor;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CBS_Valor;
    #endregion

    #region PelriNor Métodos>
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if(disposing && (components != null)) components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      caltarixFiltro_Produto_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
      textEdit_Unidade = new DevExpress.XtraEditors.TextEdit();
      textEdit_NCM = new DevExpress.XtraEditors.TextEdit();
      textEdit_CEST = new DevExpress.XtraEditors.TextEdit();
      textEdit_CFOP = new DevExpress.XtraEditors.TextEdit();
      textEdit_Quantidade = new DevExpress.XtraEditors.TextEdit();
      textEdit_Unitario = new DevExpress.XtraEditors.TextEdit();
      textEdit_Total = new DevExpress.XtraEditors.TextEdit();
      textEdit_Origem = new DevExpress.XtraEditors.TextEdit();
      textEdit_CST_ICMS = new DevExpress.XtraEditors.TextEdit();
      textEdit_CSOSN = new DevExpress.XtraEditors.TextEdit();
      textEdit_ICMS_Base_Percentual = new DevExpress.XtraEditors.TextEdit();
      textEdit_ICMS_Aliquota = new DevExpress.XtraEditors.TextEdit();
      textEdit_ICMS_BC = new DevExpress.XtraEditors.TextEdit();
      textEdit_ICMS_Valor = new DevExpress.XtraEditors.TextEdit();
      textEdit_ICMS_ST_BC = new DevExpress.XtraEditors.TextEdit();
      textEdit_ICMS_ST_Valor = new DevExpress.XtraEditors.TextEdit();
      textEdit_IPI_Aliquota = new DevExpress.XtraEditors.TextEdit();
      textEdit_IPI_Valor = new DevExpress.XtraEditors.TextEdit();
      textEdit_PIS_Aliquota = new DevExpress.XtraEditors.TextEdit();
      textEdit_PIS_Valor = new DevExpress.XtraEditors.TextEdit();
      textEdit_COFINS_Aliquota = new DevExpress.XtraEditors.TextEdit();
      textEdit_COFINS_Valor = new DevExpress.XtraEditors.TextEdit();
      textEdit_ISS_Aliquota = new DevExpress.XtraEditors.TextEdit();
      textEdit_ISS_Valor = new DevExpress.XtraEditors.TextEdit();
      textEdit_IBSCBS_CST = new DevExpress.XtraEditors.TextEdit();
      textEdit_cClassTrib = new DevExpress.XtraEditors.TextEdit();
      textEdit_IBS_Valor = new DevExpress.XtraEditors.TextEdit();
      textEdit_CBS_Valor = new DevExpress.XtraEditors.TextEdit();
      Root = new DevExpress.XtraLayout.LayoutControlGroup();
      layoutControlItem_Produto = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_Unidade = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_NCM = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_CEST = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_CFOP = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_Quantidade = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_Unitario = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_Total = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlGroup_Previa = new DevExpress.XtraLayout.LayoutControlGroup();
      layoutControlItem_Origem = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_CST_ICMS = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_CSOSN = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_ICMS_Base_Percentual = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_ICMS_Aliquota = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_ICMS_BC = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_ICMS_Valor = new DevExpress.XtraLayout.LayoutControlItem();
      emptySpaceItem_ICMS = new DevExpress.XtraLayout.EmptySpaceItem();
      layoutControlItem_ICMS_ST_BC = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_ICMS_ST_Valor = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_IPI_Aliquota = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_IPI_Valor = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_PIS_Aliquota = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_PIS_Valor = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_COFINS_Aliquota = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_COFINS_Valor = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_ISS_Aliquota = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_ISS_Valor = new DevExpress.XtraLayout.LayoutControlItem();
      emptySpaceItem_ISS = new DevExpress.XtraLayout.EmptySpaceItem();
      layoutControlItem_IBSCBS_CST = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_cClassTrib = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_IBS_Valor = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_CBS_Valor = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
      layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(textEdit_Unidade.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_NCM.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_CEST.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_CFOP.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_Quantidade.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_Unitario.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_Total.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_Origem.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_CST_ICMS.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_CSOSN.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_ICMS_Base_Percentual.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_ICMS_Aliquota.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_ICMS_BC.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_ICMS_Valor.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_ICMS_ST_BC.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_ICMS_ST_Valor.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_IPI_Aliquota.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_IPI_Valor.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_PIS_Aliquota.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_PIS_Valor.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_COFINS_Aliquota.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_COFINS_Valor.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_ISS_Aliquota.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_ISS_Valor.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_IBSCBS_CST.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_cClassTrib.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_IBS_Valor.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_CBS_Valor.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Produto)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Unidade)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_NCM)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_CEST)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_CFOP)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Quantidade)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Unitario)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Total)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlGroup_Previa)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Origem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_CST_ICMS)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_CSOSN)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_ICMS_Base_Percentual)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_ICMS_Aliquota)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_ICMS_BC)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_ICMS_Valor)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(emptySpaceItem_ICMS)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_ICMS_ST_BC)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_ICMS_ST_Valor)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_IPI_Aliquota)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_IPI_Valor)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_PIS_Aliquota)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_PIS_Valor)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_COFINS_Aliquota)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_COFINS_Valor)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_ISS_Aliquota)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_ISS_Valor)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(emptySpaceItem_ISS)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_IBSCBS_CST)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_cClassTrib)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_IBS_Valor)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_CBS_Valor)).BeginInit();
      SuspendLayout();
      // 
      // layoutControl1
      // 
      layoutControl1.Controls.Add(caltarixFiltro_Produto_Persistencia_Single);
      layoutControl1.Controls.Add(textEdit_Unidade);
      layoutControl1.Controls.Add(textEdit_NCM);
      layoutControl1.Controls.Add(textEdit_CEST);
      layoutControl1.Controls.Add(textEdit_CFOP);
      layoutControl1.Controls.Add(textEdit_Quantidade);
      layoutControl1.Controls.Add(textEdit_Unitario);
      layoutControl1.Controls.Add(textEdit_Total);
      layoutControl1.Controls.Add(textEdit_Origem);
      layoutControl1.Controls.Add(textEdit_CST_ICMS);
      layoutControl1.Controls.Add(textEdit_CSOSN);
      layoutControl1.Controls.Add(textEdit_ICMS_Base_Percentual);
      layoutControl1.Controls.Add(textEdit_ICMS_Aliquota);
      layoutControl1.Controls.Add(textEdit_ICMS_BC);
      layoutControl1.Controls.Add(textEdit_ICMS_Valor);
      layoutControl1.Controls.Add(textEdit_ICMS_ST_BC);
      layoutControl1.Controls.Add(textEdit_ICMS_ST_Valor);
      layoutControl1.Controls.Add(textEdit_IPI_Aliquota);
      layoutControl1.Controls.Add(textEdit_IPI_Valor);
      layoutControl1.Controls.Add(textEdit_PIS_Aliquota);
      layoutControl1.Controls.Add(textEdit_PIS_Valor);
      layoutControl1.Controls.Add(textEdit_COFINS_Aliquota);
      layoutControl1.Controls.Add(textEdit_COFINS_Valor);
      layoutControl1.Controls.Add(textEdit_ISS_Aliquota);
      layoutControl1.Controls.Add(textEdit_ISS_Valor);
      layoutControl1.Controls.Add(textEdit_IBSCBS_CST);
      layoutControl1.Controls.Add(textEdit_cClassTrib);
      layoutControl1.Controls.Add(textEdit_IBS_Valor);
      layoutControl1.Controls.Add(textEdit_CBS_Valor);
      layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      layoutControl1.Location = new System.Drawing.Point(0, 0);
      layoutControl1.Name = "layoutControl1";
      layoutControl1.Root = Root;
      layoutControl1.Size = new System.Drawing.Size(720, 262);
      layoutControl1.TabIndex = 0;
      layoutControl1.Text = "layoutControl1";
      // 
      // caltarixFiltro_Produto_Persistencia_Single
      // 
      caltarixFiltro_Produto_Persistencia_Single.Location = new System.Drawing.Point(2, 2);
      caltarixFiltro_Produto_Persistencia_Single.Margin = new System.Windows.Forms.Padding(2);
      caltarixFiltro_Produto_Persistencia_Single.Name = "caltarixFiltro_Produto_Persistencia_Single";
      caltarixFiltro_Produto_Persistencia_Single.Size = new System.Drawing.Size(716, 38);
      caltarixFiltro_Produto_Persistencia_Single.TabIndex = 4;
      // 
      // textEdit_Unidade
      // 
      textEdit_Unidade.Location = new System.Drawing.Point(2, 44);
      textEdit_Unidade.Name = "textEdit_Unidade";
      textEdit_Unidade.Properties.ReadOnly = true;
      textEdit_Unidade.Size = new System.Drawing.Size(176, 20);
      textEdit_Unidade.StyleController = layoutControl1;
      textEdit_Unidade.TabIndex = 5;
      textEdit_Unidade.TabStop = false;
      // 
      // textEdit_NCM
      // 
      textEdit_NCM.Location = new System.Drawing.Point(182, 44);
      textEdit_NCM.Name = "textEdit_NCM";
      textEdit_NCM.Properties.ReadOnly = true;
      textEdit_NCM.Size = new System.Drawing.Size(176, 20);
      textEdit_NCM.StyleController = layoutControl1;
      textEdit_NCM.TabIndex = 6;
      textEdit_NCM.TabStop = false;
      // 
      // textEdit_CEST
      // 
      textEdit_CEST.Location = new System.Drawing.Point(362, 44);
      textEdit_CEST.Name = "textEdit_CEST";
      textEdit_CEST.Properties.ReadOnly = true;
      textEdit_CEST.Size = new System.Drawing.Size(176, 20);
      textEdit_CEST.StyleController = layoutControl1;
      textEdit_CEST.TabIndex = 7;
      textEdit_CEST.TabStop = false;
      // 
      // textEdit_CFOP
      // 
      textEdit_CFOP.Location = new System.Drawing.Point(542, 44);
      textEdit_CFOP.Name = "textEdit_CFOP";
      textEdit_CFOP.Properties.ReadOnly = true;
      textEdit_CFOP.Size = new System.Drawing.Size(176, 20);
      textEdit_CFOP.StyleController = layoutControl1;
      textEdit_CFOP.TabIndex = 8;
      textEdit_CFOP.TabStop = false;
      // 
      // textEdit_Quantidade
      // 
      textEdit_Quantidade.Location = new System.Drawing.Point(2, 68);
      textEdit_Quantidade.Name = "textEdit_Quantidade";
      textEdit_Quantidade.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_Quantidade.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      textEdit_Quantidade.Size = new System.Drawing.Size(236, 20);
      textEdit_Quantidade.StyleController = layoutControl1;
      textEdit_Quantidade.TabIndex = 9;
      // 
      // textEdit_Unitario
      // 
      textEdit_Unitario.Location = new System.Drawing.Point(242, 68);
      textEdit_Unitario.Name = "textEdit_Unitario";
      textEdit_Unitario.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_Unitario.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      textEdit_Unitario.Size = new System.Drawing.Size(236, 20);
      textEdit_Unitario.StyleController = layoutControl1;
      textEdit_Unitario.TabIndex = 10;
      // 
      // textEdit_Total
      // 
      textEdit_Total.Location = new System.Drawing.Point(482, 68);
      textEdit_Total.Name = "textEdit_Total";
      textEdit_Total.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_Total.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      textEdit_Total.Properties.ReadOnly = true;
      textEdit_Total.Size = new System.Drawing.Size(236, 20);
      textEdit_Total.StyleController = layoutControl1;
      textEdit_Total.TabIndex = 11;
      textEdit_Total.TabStop = false;
      // 
      // textEdit_Origem
      // 
      textEdit_Origem.Location = new System.Drawing.Point(7, 115);
      textEdit_Origem.Name = "textEdit_Origem";
      textEdit_Origem.Properties.ReadOnly = true;
      textEdit_Origem.Size = new System.Drawing.Size(173, 20);
      textEdit_Origem.StyleController = layoutControl1;
      textEdit_Origem.TabIndex = 12;
      textEdit_Origem.TabStop = false;
      // 
      // textEdit_CST_ICMS
      // 
      textEdit_CST_ICMS.Location = new System.Drawing.Point(184, 115);
      textEdit_CST_ICMS.Name = "textEdit_CST_ICMS";
      textEdit_CST_ICMS.Properties.ReadOnly = true;
      textEdit_CST_ICMS.Size = new System.Drawing.Size(173, 20);
      textEdit_CST_ICMS.StyleController = layoutControl1;
      textEdit_CST_ICMS.TabIndex = 13;
      textEdit_CST_ICMS.TabStop = false;
      // 
      // textEdit_CSOSN
      // 
      textEdit_CSOSN.Location = new System.Drawing.Point(361, 115);
      textEdit_CSOSN.Name = "textEdit_CSOSN";
      textEdit_CSOSN.Properties.ReadOnly = true;
      textEdit_CSOSN.Size = new System.Drawing.Size(174, 20);
      textEdit_CSOSN.StyleController = layoutControl1;
      textEdit_CSOSN.TabIndex = 14;
      textEdit_CSOSN.TabStop = false;
      // 
      // textEdit_ICMS_Base_Percentual
      // 
      textEdit_ICMS_Base_Percentual.Location = new System.Drawing.Point(539, 115);
      textEdit_ICMS_Base_Percentual.Name = "textEdit_ICMS_Base_Percentual";
      textEdit_ICMS_Base_Percentual.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_ICMS_Base_Percentual.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      textEdit_ICMS_Base_Percentual.Properties.ReadOnly = true;
      textEdit_ICMS_Base_Percentual.Size = new System.Drawing.Size(174, 20);
      textEdit_ICMS_Base_Percentual.StyleController = layoutControl1;
      textEdit_ICMS_Base_Percentual.TabIndex = 15;
      textEdit_ICMS_Base_Percentual.TabStop = false;
      // 
      // textEdit_ICMS_Aliquota
      // 
      textEdit_ICMS_Aliquota.Location = new System.Drawing.Point(7, 139);
      textEdit_ICMS_Aliquota.Name = "textEdit_ICMS_Aliquota";
      textEdit_ICMS_Aliquota.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_ICMS_Aliquota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      textEdit_ICMS_Aliquota.Properties.ReadOnly = true;
      textEdit_ICMS_Aliquota.Size = new System.Drawing.Size(173, 20);
      textEdit_ICMS_Aliquota.StyleController = layoutControl1;
      textEdit_ICMS_Aliquota.TabIndex = 16;
      textEdit_ICMS_Aliquota.TabStop = false;
      // 
      // textEdit_ICMS_BC
      // 
      textEdit_ICMS_BC.Location = new System.Drawing.Point(184, 139);
      textEdit_ICMS_BC.Name = "textEdit_ICMS_BC";
      textEdit_ICMS_BC.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_ICMS_BC.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      textEdit_ICMS_BC.Properties.ReadOnly = true;
      textEdit_ICMS_BC.Size = new System.Drawing.Size(173, 20);
      textEdit_ICMS_BC.StyleController = layoutControl1;
      textEdit_ICMS_BC.TabIndex = 17;
      textEdit_ICMS_BC.TabStop = false;
      // 
      // textEdit_ICMS_Valor
      // 
      textEdit_ICMS_Valor.Location = new System.Drawing.Point(361, 139);
      textEdit_ICMS_Valor.Name = "textEdit_ICMS_Valor";
      textEdit_ICMS_Valor.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_ICMS_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      textEdit_ICMS_Valor.Properties.ReadOnly = true;
      textEdit_ICMS_Valor.Size = new System.Drawing.Size(174, 20);
      textEdit_ICMS_Valor.StyleController = layoutControl1;
      textEdit_ICMS_Valor.TabIndex = 18;
      textEdit_ICMS_Valor.TabStop = false;
      // 
      // textEdit_ICMS_ST_BC
      // 
      textEdit_ICMS_ST_BC.Location = new System.Drawing.Point(7, 163);
      textEdit_ICMS_ST_BC.Name = "textEdit_ICMS_ST_BC";
      textEdit_ICMS_ST_BC.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_ICMS_ST_BC.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      textEdit_ICMS_ST_BC.Properties.ReadOnly = true;
      textEdit_ICMS_ST_BC.Size = new System.Drawing.Size(173, 20);
      textEdit_ICMS_ST_BC.StyleController = layoutControl1;
      textEdit_ICMS_ST_BC.TabIndex = 19;
      textEdit_ICMS_ST_BC.TabStop = false;
      // 
      // textEdit_ICMS_ST_Valor
      // 
      textEdit_ICMS_ST_Valor.Location = new System.Drawing.Point(184, 163);
      textEdit_ICMS_ST_Valor.Name = "textEdit_ICMS_ST_Valor";
      textEdit_ICMS_ST_Valor.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_ICMS_ST_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      textEdit_ICMS_ST_Valor.Properties.ReadOnly = true;
      textEdit_ICMS_ST_Valor.Size = new System.Drawing.Size(173, 20);
      textEdit_ICMS_ST_Valor.StyleController = layoutControl1;
      textEdit_ICMS_ST_Valor.TabIndex = 20;
      textEdit_ICMS_ST_Valor.TabStop = false;
      // 
      // textEdit_IPI_Aliquota
      // 
      textEdit_IPI_Aliquota.Location = new System.Drawing.Point(361, 163);
      textEdit_IPI_Aliquota.Name = "textEdit_IPI_Aliquota";
      textEdit_IPI_Aliquota.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_IPI_Aliquota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      textEdit_IPI_Aliquota.Properties.ReadOnly = true;
      textEdit_IPI_Aliquota.Size = new System.Drawing.Size(174, 20);
      textEdit_IPI_Aliquota.StyleController = layoutControl1;
      textEdit_IPI_Aliquota.TabIndex = 21;
      textEdit_IPI_Aliquota.TabStop = false;
      // 
      // textEdit_IPI_Valor
      // 
      textEdit_IPI_Valor.Location = new System.Drawing.Point(539, 163);
      textEdit_IPI_Valor.Name = "textEdit_IPI_Valor";
      textEdit_IPI_Valor.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_IPI_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      textEdit_IPI_Valor.Properties.ReadOnly = true;
      textEdit_IPI_Valor.Size = new System.Drawing.Size(174, 20);
      textEdit_IPI_Valor.StyleController = layoutControl1;
      textEdit_IPI_Valor.TabIndex = 22;
      textEdit_IPI_Valor.TabStop = false;
      // 
      // textEdit_PIS_Aliquota
      // 
      textEdit_PIS_Aliquota.Location = new System.Drawing.Point(7, 187);
      textEdit_PIS_Aliquota.Name = "textEdit_PIS_Aliquota";
      textEdit_PIS_Aliquota.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_PIS_Aliquota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      textEdit_PIS_Aliquota.Properties.ReadOnly = true;
      textEdit_PIS_Aliquota.Size = new System.Drawing.Size(173, 20);
      textEdit_PIS_Aliquota.StyleController = layoutControl1;
      textEdit_PIS_Aliquota.TabIndex = 23;
      textEdit_PIS_Aliquota.TabStop = false;
      // 
      // textEdit_PIS_Valor
      // 
      textEdit_PIS_Valor.Location = new System.Drawing.Point(184, 187);
      textEdit_PIS_Valor.Name = "textEdit_PIS_Valor";
      textEdit_PIS_Valor.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_PIS_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      textEdit_PIS_Valor.Properties.ReadOnly = true;
      textEdit_PIS_Valor.Size = new System.Drawing.Size(173, 20);
      textEdit_PIS_Valor.StyleController = layoutControl1;
      textEdit_PIS_Valor.TabIndex = 24;
      textEdit_PIS_Valor.TabStop = false;
      // 
      // textEdit_COFINS_Aliquota
      // 
      textEdit_COFINS_Aliquota.Location = new System.Drawing.Point(361, 187);
      textEdit_COFINS_Aliquota.Name = "textEdit_COFINS_Aliquota";
      textEdit_COFINS_Aliquota.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_COFINS_Aliquota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      textEdit_COFINS_Aliquota.Properties.ReadOnly = true;
      textEdit_COFINS_Aliquota.Size = new System.Drawing.Size(174, 20);
      textEdit_COFINS_Aliquota.StyleController = layoutControl1;
      textEdit_COFINS_Aliquota.TabIndex = 25;
      textEdit_COFINS_Aliquota.TabStop = false;
      // 
      // textEdit_COFINS_Valor
      // 
      textEdit_COFINS_Valor.Location = new System.Drawing.Point(539, 187);
      textEdit_COFINS_Valor.Name = "textEdit_COFINS_Valor";
      textEdit_COFINS_Valor.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_COFINS_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      textEdit_COFINS_Valor.Properties.ReadOnly = true;
      textEdit_COFINS_Valor.Size = new System.Drawing.Size(174, 20);
      textEdit_COFINS_Valor.StyleController = layoutControl1;
      textEdit_COFINS_Valor.TabIndex = 26;
      textEdit_COFINS_Valor.TabStop = false;
      // 
      // textEdit_ISS_Aliquota
      // 
      textEdit_ISS_Aliquota.Location = new System.Drawing.Point(7, 211);
      textEdit_ISS_Aliquota.Name = "textEdit_ISS_Aliquota";
      textEdit_ISS_Aliquota.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_ISS_Aliquota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      textEdit_ISS_Aliquota.Properties.ReadOnly = true;
      textEdit_ISS_Aliquota.Size = new System.Drawing.Size(173, 20);
      textEdit_ISS_Aliquota.StyleController = layoutControl1;
      textEdit_ISS_Aliquota.TabIndex = 27;
      textEdit_ISS_Aliquota.TabStop = false;
      // 
      // textEdit_ISS_Valor
      // 
      textEdit_ISS_Valor.Location = new System.Drawing.Point(184, 211);
      textEdit_ISS_Valor.Name = "textEdit_ISS_Valor";
      textEdit_ISS_Valor.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_ISS_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      textEdit_ISS_Valor.Properties.ReadOnly = true;
      textEdit_ISS_Valor.Size = new System.Drawing.Size(173, 20);
      textEdit_ISS_Valor.StyleController = layoutControl1;
      textEdit_ISS_Valor.TabIndex = 28;
      textEdit_ISS_Valor.TabStop = false;
      // 
      // textEdit_IBSCBS_CST
      // 
      textEdit_IBSCBS_CST.Location = new System.Drawing.Point(7, 235);
      textEdit_IBSCBS_CST.Name = "textEdit_IBSCBS_CST";
      textEdit_IBSCBS_CST.Properties.ReadOnly = true;
      textEdit_IBSCBS_CST.Size = new System.Drawing.Size(173, 20);
      textEdit_IBSCBS_CST.StyleController = layoutControl1;
      textEdit_IBSCBS_CST.TabIndex = 29;
      textEdit_IBSCBS_CST.TabStop = false;
      // 
      // textEdit_cClassTrib
      // 
      textEdit_cClassTrib.Location = new System.Drawing.Point(184, 235);
      textEdit_cClassTrib.Name = "textEdit_cClassTrib";
      textEdit_cClassTrib.Properties.ReadOnly = true;
      textEdit_cClassTrib.Size = new System.Drawing.Size(173, 20);
      textEdit_cClassTrib.StyleController = layoutControl1;
      textEdit_cClassTrib.TabIndex = 30;
      textEdit_cClassTrib.TabStop = false;
      // 
      // textEdit_IBS_Valor
      // 
      textEdit_IBS_Valor.Location = new System.Drawing.Point(361, 235);
      textEdit_IBS_Valor.Name = "textEdit_IBS_Valor";
      textEdit_IBS_Valor.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_IBS_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      textEdit_IBS_Valor.Properties.ReadOnly = true;
      textEdit_IBS_Valor.Size = new System.Drawing.Size(174, 20);
      textEdit_IBS_Valor.StyleController = layoutControl1;
      textEdit_IBS_Valor.TabIndex = 31;
      textEdit_IBS_Valor.TabStop = false;
      // 
      // textEdit_CBS_Valor
      // 
      textEdit_CBS_Valor.Location = new System.Drawing.Point(539, 235);
      textEdit_CBS_Valor.Name = "textEdit_CBS_Valor";
      textEdit_CBS_Valor.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_CBS_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      textEdit_CBS_Valor.Properties.ReadOnly = true;
      textEdit_CBS_Valor.Size = new System.Drawing.Size(174, 20);
      textEdit_CBS_Valor.StyleController = layoutControl1;
      textEdit_CBS_Valor.TabIndex = 32;
      textEdit_CBS_Valor.TabStop = false;
      // 
      // Root
      // 
      Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      Root.GroupBordersVisible = false;
      Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Produto, layoutControlItem_Unidade, layoutControlItem_NCM, layoutControlItem_CEST, layoutControlItem_CFOP, layoutControlItem_Quantidade, layoutControlItem_Unitario, layoutControlItem_Total, layoutControlGroup_Previa });
      Root.Name = "Root";
      Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      Root.Size = new System.Drawing.Size(720, 262);
      Root.TextVisible = false;
      // 
      // layoutControlItem_Produto
      // 
      layoutControlItem_Produto.Control = caltarixFiltro_Produto_Persistencia_Single;
      layoutControlItem_Produto.Location = new System.Drawing.Point(0, 0);
      layoutControlItem_Produto.Name = "layoutControlItem_Produto";
      layoutControlItem_Produto.Size = new System.Drawing.Size(720, 42);
      layoutControlItem_Produto.Text = "Produto:";
      layoutControlItem_Produto.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_Unidade
      // 
      layoutControlItem_Unidade.Control = textEdit_Unidade;
      layoutControlItem_Unidade.Location = new System.Drawing.Point(0, 42);
      layoutControlItem_Unidade.Name = "layoutControlItem_Unidade";
      layoutControlItem_Unidade.Size = new System.Drawing.Size(180, 24);
      layoutControlItem_Unidade.Text = "Unidade:";
      layoutControlItem_Unidade.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_NCM
      // 
      layoutControlItem_NCM.Control = textEdit_NCM;
      layoutControlItem_NCM.Location = new System.Drawing.Point(180, 42);
      layoutControlItem_NCM.Name = "layoutControlItem_NCM";
      layoutControlItem_NCM.Size = new System.Drawing.Size(180, 24);
      layoutControlItem_NCM.Text = "NCM:";
      layoutControlItem_NCM.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_CEST
      // 
      layoutControlItem_CEST.Control = textEdit_CEST;
      layoutControlItem_CEST.Location = new System.Drawing.Point(360, 42);
      layoutControlItem_CEST.Name = "layoutControlItem_CEST";
      layoutControlItem_CEST.Size = new System.Drawing.Size(180, 24);
      layoutControlItem_CEST.Text = "CEST:";
      layoutControlItem_CEST.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_CFOP
      // 
      layoutControlItem_CFOP.Control = textEdit_CFOP;
      layoutControlItem_CFOP.Location = new System.Drawing.Point(540, 42);
      layoutControlItem_CFOP.Name = "layoutControlItem_CFOP";
      layoutControlItem_CFOP.Size = new System.Drawing.Size(180, 24);
      layoutControlItem_CFOP.Text = "CFOP:";
      layoutControlItem_CFOP.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_Quantidade
      // 
      layoutControlItem_Quantidade.Control = textEdit_Quantidade;
      layoutControlItem_Quantidade.Location = new System.Drawing.Point(0, 66);
      layoutControlItem_Quantidade.Name = "layoutControlItem_Quantidade";
      layoutControlItem_Quantidade.Size = new System.Drawing.Size(240, 24);
      layoutControlItem_Quantidade.Text = "Quantidade:";
      layoutControlItem_Quantidade.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_Unitario
      // 
      layoutControlItem_Unitario.Control = textEdit_Unitario;
      layoutControlItem_Unitario.Location = new System.Drawing.Point(240, 66);
      layoutControlItem_Unitario.Name = "layoutControlItem_Unitario";
      layoutControlItem_Unitario.Size = new System.Drawing.Size(240, 24);
      layoutControlItem_Unitario.Text = "Preço unitário:";
      layoutControlItem_Unitario.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_Total
      // 
      layoutControlItem_Total.Control = textEdit_Total;
      layoutControlItem_Total.Location = new System.Drawing.Point(480, 66);
      layoutControlItem_Total.Name = "layoutControlItem_Total";
      layoutControlItem_Total.Size = new System.Drawing.Size(240, 24);
      layoutControlItem_Total.Text = "Total do item:";
      layoutControlItem_Total.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlGroup_Previa
      // 
      layoutControlGroup_Previa.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      layoutControlGroup_Previa.AppearanceGroup.Options.UseFont = true;
      layoutControlGroup_Previa.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Origem, layoutControlItem_CST_ICMS, layoutControlItem_CSOSN, layoutControlItem_ICMS_Base_Percentual, layoutControlItem_ICMS_Aliquota, layoutControlItem_ICMS_BC, layoutControlItem_ICMS_Valor, emptySpaceItem_ICMS, layoutControlItem_ICMS_ST_BC, layoutControlItem_ICMS_ST_Valor, layoutControlItem_IPI_Aliquota, layoutControlItem_IPI_Valor, layoutControlItem_PIS_Aliquota, layoutControlItem_PIS_Valor, layoutControlItem_COFINS_Aliquota, layoutControlItem_COFINS_Valor, layoutControlItem_ISS_Aliquota, layoutControlItem_ISS_Valor, emptySpaceItem_ISS, layoutControlItem_IBSCBS_CST, layoutControlItem_cClassTrib, layoutControlItem_IBS_Valor, layoutControlItem_CBS_Valor });
      layoutControlGroup_Previa.Location = new System.Drawing.Point(0, 90);
      layoutControlGroup_Previa.Name = "layoutControlGroup_Previa";
      layoutControlGroup_Previa.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      layoutControlGroup_Previa.Size = new System.Drawing.Size(720, 172);
      layoutControlGroup_Previa.Text = "Prévia do cálculo (tipo de movimento, mapa fiscal e cadastros)";
      // 
      // layoutControlItem_Origem
      // 
      layoutControlItem_Origem.Control = textEdit_Origem;
      layoutControlItem_Origem.Location = new System.Drawing.Point(0, 0);
      layoutControlItem_Origem.Name = "layoutControlItem_Origem";
      layoutControlItem_Origem.Size = new System.Drawing.Size(177, 24);
      layoutControlItem_Origem.Text = "Origem:";
      layoutControlItem_Origem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_CST_ICMS
      // 
      layoutControlItem_CST_ICMS.Control = textEdit_CST_ICMS;
      layoutControlItem_CST_ICMS.Location = new System.Drawing.Point(177, 0);
      layoutControlItem_CST_ICMS.Name = "layoutControlItem_CST_ICMS";
      layoutControlItem_CST_ICMS.Size = new System.Drawing.Size(177, 24);
      layoutControlItem_CST_ICMS.Text = "CST do ICMS:";
      layoutControlItem_CST_ICMS.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_CSOSN
      // 
      layoutControlItem_CSOSN.Control = textEdit_CSOSN;
      layoutControlItem_CSOSN.Location = new System.Drawing.Point(354, 0);
      layoutControlItem_CSOSN.Name = "layoutControlItem_CSOSN";
      layoutControlItem_CSOSN.Size = new System.Drawing.Size(178, 24);
      layoutControlItem_CSOSN.Text = "CSOSN:";
      layoutControlItem_CSOSN.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_ICMS_Base_Percentual
      // 
      layoutControlItem_ICMS_Base_Percentual.Control = textEdit_ICMS_Base_Percentual;
      layoutControlItem_ICMS_Base_Percentual.Location = new System.Drawing.Point(532, 0);
      layoutControlItem_ICMS_Base_Percentual.Name = "layoutControlItem_ICMS_Base_Percentual";
      layoutControlItem_ICMS_Base_Percentual.Size = new System.Drawing.Size(178, 24);
      layoutControlItem_ICMS_Base_Percentual.Text = "% da base do ICMS:";
      layoutControlItem_ICMS_Base_Percentual.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_ICMS_Aliquota
      // 
      layoutControlItem_ICMS_Aliquota.Control = textEdit_ICMS_Aliquota;
      layoutControlItem_ICMS_Aliquota.Location = new System.Drawing.Point(0, 24);
      layoutControlItem_ICMS_Aliquota.Name = "layoutControlItem_ICMS_Aliquota";
      layoutControlItem_ICMS_Aliquota.Size = new System.Drawing.Size(177, 24);
      layoutControlItem_ICMS_Aliquota.Text = "Alíquota do ICMS:";
      layoutControlItem_ICMS_Aliquota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_ICMS_BC
      // 
      layoutControlItem_ICMS_BC.Control = textEdit_ICMS_BC;
      layoutControlItem_ICMS_BC.Location = new System.Drawing.Point(177, 24);
      layoutControlItem_ICMS_BC.Name = "layoutControlItem_ICMS_BC";
      layoutControlItem_ICMS_BC.Size = new System.Drawing.Size(177, 24);
      layoutControlItem_ICMS_BC.Text = "Base do ICMS:";
      layoutControlItem_ICMS_BC.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_ICMS_Valor
      // 
      layoutControlItem_ICMS_Valor.Control = textEdit_ICMS_Valor;
      layoutControlItem_ICMS_Valor.Location = new System.Drawing.Point(354, 24);
      layoutControlItem_ICMS_Valor.Name = "layoutControlItem_ICMS_Valor";
      layoutControlItem_ICMS_Valor.Size = new System.Drawing.Size(178, 24);
      layoutControlItem_ICMS_Valor.Text = "Valor do ICMS:";
      layoutControlItem_ICMS_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // emptySpaceItem_ICMS
      // 
      emptySpaceItem_ICMS.Location = new System.Drawing.Point(532, 24);
      emptySpaceItem_ICMS.Name = "emptySpaceItem_ICMS";
      emptySpaceItem_ICMS.Size = new System.Drawing.Size(178, 24);
      // 
      // layoutControlItem_ICMS_ST_BC
      // 
      layoutControlItem_ICMS_ST_BC.Control = textEdit_ICMS_ST_BC;
      layoutControlItem_ICMS_ST_BC.Location = new System.Drawing.Point(0, 48);
      layoutControlItem_ICMS_ST_BC.Name = "layoutControlItem_ICMS_ST_BC";
      layoutControlItem_ICMS_ST_BC.Size = new System.Drawing.Size(177, 24);
      layoutControlItem_ICMS_ST_BC.Text = "Base do ICMS-ST:";
      layoutControlItem_ICMS_ST_BC.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_ICMS_ST_Valor
      // 
      layoutControlItem_ICMS_ST_Valor.Control = textEdit_ICMS_ST_Valor;
      layoutControlItem_ICMS_ST_Valor.Location = new System.Drawing.Point(177, 48);
      layoutControlItem_ICMS_ST_Valor.Name = "layoutControlItem_ICMS_ST_Valor";
      layoutControlItem_ICMS_ST_Valor.Size = new System.Drawing.Size(177, 24);
      layoutControlItem_ICMS_ST_Valor.Text = "Valor do ICMS-ST:";
      layoutControlItem_ICMS_ST_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_IPI_Aliquota
      // 
      layoutControlItem_IPI_Aliquota.Control = textEdit_IPI_Aliquota;
      layoutControlItem_IPI_Aliquota.Location = new System.Drawing.Point(354, 48);
      layoutControlItem_IPI_Aliquota.Name = "layoutControlItem_IPI_Aliquota";
      layoutControlItem_IPI_Aliquota.Size = new System.Drawing.Size(178, 24);
      layoutControlItem_IPI_Aliquota.Text = "Alíquota do IPI:";
      layoutControlItem_IPI_Aliquota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_IPI_Valor
      // 
      layoutControlItem_IPI_Valor.Control = textEdit_IPI_Valor;
      layoutControlItem_IPI_Valor.Location = new System.Drawing.Point(532, 48);
      layoutControlItem_IPI_Valor.Name = "layoutControlItem_IPI_Valor";
      layoutControlItem_IPI_Valor.Size = new System.Drawing.Size(178, 24);
      layoutControlItem_IPI_Valor.Text = "Valor do IPI:";
      layoutControlItem_IPI_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_PIS_Aliquota
      // 
      layoutControlItem_PIS_Aliquota.Control = textEdit_PIS_Aliquota;
      layoutControlItem_PIS_Aliquota.Location = new System.Drawing.Point(0, 72);
      layoutControlItem_PIS_Aliquota.Name = "layoutControlItem_PIS_Aliquota";
      layoutControlItem_PIS_Aliquota.Size = new System.Drawing.Size(177, 24);
      layoutControlItem_PIS_Aliquota.Text = "Alíquota do PIS:";
      layoutControlItem_PIS_Aliquota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_PIS_Valor
      // 
      layoutControlItem_PIS_Valor.Control = textEdit_PIS_Valor;
      layoutControlItem_PIS_Valor.Location = new System.Drawing.Point(177, 72);
      layoutControlItem_PIS_Valor.Name = "layoutControlItem_PIS_Valor";
      layoutControlItem_PIS_Valor.Size = new System.Drawing.Size(177, 24);
      layoutControlItem_PIS_Valor.Text = "Valor do PIS:";
      layoutControlItem_PIS_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_COFINS_Aliquota
      // 
      layoutControlItem_COFINS_Aliquota.Control = textEdit_COFINS_Aliquota;
      layoutControlItem_COFINS_Aliquota.Location = new System.Drawing.Point(354, 72);
      layoutControlItem_COFINS_Aliquota.Name = "layoutControlItem_COFINS_Aliquota";
      layoutControlItem_COFINS_Aliquota.Size = new System.Drawing.Size(178, 24);
      layoutControlItem_COFINS_Aliquota.Text = "Alíquota do COFINS:";
      layoutControlItem_COFINS_Aliquota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_COFINS_Valor
      // 
      layoutControlItem_COFINS_Valor.Control = textEdit_COFINS_Valor;
      layoutControlItem_COFINS_Valor.Location = new System.Drawing.Point(532, 72);
      layoutControlItem_COFINS_Valor.Name = "layoutControlItem_COFINS_Valor";
      layoutControlItem_COFINS_Valor.Size = new System.Drawing.Size(178, 24);
      layoutControlItem_COFINS_Valor.Text = "Valor do COFINS:";
      layoutControlItem_COFINS_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_ISS_Aliquota
      // 
      layoutControlItem_ISS_Aliquota.Control = textEdit_ISS_Aliquota;
      layoutControlItem_ISS_Aliquota.Location = new System.Drawing.Point(0, 96);
      layoutControlItem_ISS_Aliquota.Name = "layoutControlItem_ISS_Aliquota";
      layoutControlItem_ISS_Aliquota.Size = new System.Drawing.Size(177, 24);
      layoutControlItem_ISS_Aliquota.Text = "Alíquota do ISS:";
      layoutControlItem_ISS_Aliquota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_ISS_Valor
      // 
      layoutControlItem_ISS_Valor.Control = textEdit_ISS_Valor;
      layoutControlItem_ISS_Valor.Location = new System.Drawing.Point(177, 96);
      layoutControlItem_ISS_Valor.Name = "layoutControlItem_ISS_Valor";
      layoutControlItem_ISS_Valor.Size = new System.Drawing.Size(177, 24);
      layoutControlItem_ISS_Valor.Text = "Valor do ISS:";
      layoutControlItem_ISS_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // emptySpaceItem_ISS
      // 
      emptySpaceItem_ISS.Location = new System.Drawing.Point(354, 96);
      emptySpaceItem_ISS.Name = "emptySpaceItem_ISS";
      emptySpaceItem_ISS.Size = new System.Drawing.Size(356, 24);
      // 
      // layoutControlItem_IBSCBS_CST
      // 
      layoutControlItem_IBSCBS_CST.Control = textEdit_IBSCBS_CST;
      layoutControlItem_IBSCBS_CST.Location = new System.Drawing.Point(0, 120);
      layoutControlItem_IBSCBS_CST.Name = "layoutControlItem_IBSCBS_CST";
      layoutControlItem_IBSCBS_CST.Size = new System.Drawing.Size(177, 24);
      layoutControlItem_IBSCBS_CST.Text = "CST do IBS e CBS:";
      layoutControlItem_IBSCBS_CST.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_cClassTrib
      // 
      layoutControlItem_cClassTrib.Control = textEdit_cClassTrib;
      layoutControlItem_cClassTrib.Location = new System.Drawing.Point(177, 120);
      layoutControlItem_cClassTrib.Name = "layoutControlItem_cClassTrib";
      layoutControlItem_cClassTrib.Size = new System.Drawing.Size(177, 24);
      layoutControlItem_cClassTrib.Text = "cClassTrib:";
      layoutControlItem_cClassTrib.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_IBS_Valor
      // 
      layoutControlItem_IBS_Valor.Control = textEdit_IBS_Valor;
      layoutControlItem_IBS_Valor.Location = new System.Drawing.Point(354, 120);
      layoutControlItem_IBS_Valor.Name = "layoutControlItem_IBS_Valor";
      layoutControlItem_IBS_Valor.Size = new System.Drawing.Size(178, 24);
      layoutControlItem_IBS_Valor.Text = "Valor do IBS:";
      layoutControlItem_IBS_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_CBS_Valor
      // 
      layoutControlItem_CBS_Valor.Control = textEdit_CBS_Valor;
      layoutControlItem_CBS_Valor.Location = new System.Drawing.Point(532, 120);
      layoutControlItem_CBS_Valor.Name = "layoutControlItem_CBS_Valor";
      layoutControlItem_CBS_Valor.Size = new System.Drawing.Size(178, 24);
      layoutControlItem_CBS_Valor.Text = "Valor da CBS:";
      layoutControlItem_CBS_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // uscNota_Fiscal_Propria_Itens_Adicionar
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(layoutControl1);
      Name = "uscNota_Fiscal_Propria_Itens_Adicionar";
      Size = new System.Drawing.Size(720, 262);
      ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
      layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(textEdit_Unidade.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_NCM.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_CEST.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_CFOP.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_Quantidade.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_Unitario.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_Total.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_Origem.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_CST_ICMS.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_CSOSN.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_ICMS_Base_Percentual.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_ICMS_Aliquota.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_ICMS_BC.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_ICMS_Valor.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_ICMS_ST_BC.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_ICMS_ST_Valor.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_IPI_Aliquota.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_IPI_Valor.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_PIS_Aliquota.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_PIS_Valor.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_COFINS_Aliquota.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_COFINS_Valor.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_ISS_Aliquota.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_ISS_Valor.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_IBSCBS_CST.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_cClassTrib.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_IBS_Valor.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEdit_CBS_Valor.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Produto)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Unidade)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_NCM)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_CEST)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_CFOP)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Quantidade)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Unitario)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Total)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlGroup_Previa)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Origem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_CST_ICMS)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_CSOSN)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_ICMS_Base_Percentual)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_ICMS_Aliquota)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_ICMS_BC)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_ICMS_Valor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(emptySpaceItem_ICMS)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_ICMS_ST_BC)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_ICMS_ST_Valor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_IPI_Aliquota)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_IPI_Valor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_PIS_Aliquota)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_PIS_Valor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_COFINS_Aliquota)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_COFINS_Valor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_ISS_Aliquota)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_ISS_Valor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(emptySpaceItem_ISS)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_IBSCBS_CST)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_cClassTrib)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_IBS_Valor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem_CBS_Valor)).EndInit();
      ResumeLayout(false);
    }
    #endregion
  }
}
#endregion
