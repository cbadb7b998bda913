namespace BriveVan._Frente_Loja
{
  partial class uscFL_Lista_Preco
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscFL_Lista_Preco));
      this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
      this.pictureEdit_Foto = new DevExpress.XtraEditors.PictureEdit();
      this.gridControl_Saldos = new DevExpress.XtraGrid.GridControl();
      this.gridView_Saldos = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn_Saldo_Almoxarifado = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Saldo_Disponivel = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Saldo_Empenhado = new DevExpress.XtraGrid.Columns.GridColumn();
      this.textEdit_Preco_Final = new DevExpress.XtraEditors.TextEdit();
      this.textEdit_Acrescimo = new DevExpress.XtraEditors.TextEdit();
      this.textEdit_Preco_Lista = new DevExpress.XtraEditors.TextEdit();
      this.comboBoxEdit_Condicao = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEdit_Lista = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControl_Mais = new DevExpress.XtraEditors.LabelControl();
      this.comboBoxEdit_Limite = new DevExpress.XtraEditors.ComboBoxEdit();
      this.checkButton_Servicos = new DevExpress.XtraEditors.CheckButton();
      this.checkButton_Produtos = new DevExpress.XtraEditors.CheckButton();
      this.checkButton_Ambos = new DevExpress.XtraEditors.CheckButton();
      this.simpleButton_Buscar = new DevExpress.XtraEditors.SimpleButton();
      this.textEdit_Localizar = new DevExpress.XtraEditors.TextEdit();
      this.gridControl_Produtos = new DevExpress.XtraGrid.GridControl();
      this.gridView_Produtos = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Referencia = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Fabricante = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Disponivel = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Empenhado = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Localizacao = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Preco = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Produto_ID = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Possui_Foto = new DevExpress.XtraGrid.Columns.GridColumn();
      this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlGroup_Lista = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem_Produtos = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Localizar = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Buscar = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Servicos = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_So_Produtos = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Ambos = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Limite = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Mais = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup_Foco = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem_Lista = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Condicao = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Preco_Lista = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Acrescimo = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Preco_Final = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Saldos = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Foto = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
      this.layoutControl_Principal.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Foto.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Saldos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Saldos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Final.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Acrescimo.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Lista.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Condicao.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Lista.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Limite.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Localizar.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Produtos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Produtos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Lista)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produtos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Localizar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Servicos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_So_Produtos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ambos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Limite)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mais)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Foco)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lista)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Condicao)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Lista)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acrescimo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Final)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Foto)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl_Principal
      // 
      this.layoutControl_Principal.Controls.Add(this.pictureEdit_Foto);
      this.layoutControl_Principal.Controls.Add(this.gridControl_Saldos);
      this.layoutControl_Principal.Controls.Add(this.textEdit_Preco_Final);
      this.layoutControl_Principal.Controls.Add(this.textEdit_Acrescimo);
      this.layoutControl_Principal.Controls.Add(this.textEdit_Preco_Lista);
      this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Condicao);
      this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Lista);
      this.layoutControl_Principal.Controls.Add(this.labelControl_Mais);
      this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Limite);
      this.layoutControl_Principal.Controls.Add(this.checkButton_Servicos);
      this.layoutControl_Principal.Controls.Add(this.checkButton_Produtos);
      this.layoutControl_Principal.Controls.Add(this.checkButton_Ambos);
      this.layoutControl_Principal.Controls.Add(this.simpleButton_Buscar);
      this.layoutControl_Principal.Controls.Add(this.textEdit_Localizar);
      this.layoutControl_Principal.Controls.Add(this.gridControl_Produtos);
      this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
      this.layoutControl_Principal.Name = "layoutControl_Principal";
      this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(619, 261, 1136, 651);
      this.layoutControl_Principal.Root = this.Root;
      this.layoutControl_Principal.Size = new System.Drawing.Size(1000, 600);
      this.layoutControl_Principal.TabIndex = 0;
      this.layoutControl_Principal.Text = "layoutControl1";
      // 
      // pictureEdit_Foto
      // 
      this.pictureEdit_Foto.Location = new System.Drawing.Point(677, 365);
      this.pictureEdit_Foto.Name = "pictureEdit_Foto";
      this.pictureEdit_Foto.Properties.ReadOnly = true;
      this.pictureEdit_Foto.Properties.ShowMenu = false;
      this.pictureEdit_Foto.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
      this.pictureEdit_Foto.Size = new System.Drawing.Size(310, 222);
      this.pictureEdit_Foto.StyleController = this.layoutControl_Principal;
      this.pictureEdit_Foto.TabIndex = 16;
      this.pictureEdit_Foto.TabStop = false;
      // 
      // gridControl_Saldos
      // 
      this.gridControl_Saldos.Location = new System.Drawing.Point(677, 211);
      this.gridControl_Saldos.MainView = this.gridView_Saldos;
      this.gridControl_Saldos.Name = "gridControl_Saldos";
      this.gridControl_Saldos.Size = new System.Drawing.Size(310, 150);
      this.gridControl_Saldos.TabIndex = 15;
      this.gridControl_Saldos.TabStop = false;
      this.gridControl_Saldos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Saldos});
      // 
      // gridView_Saldos
      // 
      this.gridView_Saldos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Saldo_Almoxarifado,
            this.gridColumn_Saldo_Disponivel,
            this.gridColumn_Saldo_Empenhado});
      this.gridView_Saldos.GridControl = this.gridControl_Saldos;
      this.gridView_Saldos.Name = "gridView_Saldos";
      // 
      // gridColumn_Saldo_Almoxarifado
      // 
      this.gridColumn_Saldo_Almoxarifado.Caption = "Almoxarifado";
      this.gridColumn_Saldo_Almoxarifado.FieldName = "Almoxarifado";
      this.gridColumn_Saldo_Almoxarifado.Name = "gridColumn_Saldo_Almoxarifado";
      this.gridColumn_Saldo_Almoxarifado.Visible = true;
      this.gridColumn_Saldo_Almoxarifado.VisibleIndex = 0;
      this.gridColumn_Saldo_Almoxarifado.Width = 150;
      // 
      // gridColumn_Saldo_Disponivel
      // 
      this.gridColumn_Saldo_Disponivel.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Saldo_Disponivel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn_Saldo_Disponivel.Caption = "Disponível";
      this.gridColumn_Saldo_Disponivel.DisplayFormat.FormatString = "#,##0.00##";
      this.gridColumn_Saldo_Disponivel.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Saldo_Disponivel.FieldName = "Disponivel";
      this.gridColumn_Saldo_Disponivel.Name = "gridColumn_Saldo_Disponivel";
      this.gridColumn_Saldo_Disponivel.Visible = true;
      this.gridColumn_Saldo_Disponivel.VisibleIndex = 1;
      this.gridColumn_Saldo_Disponivel.Width = 80;
      // 
      // gridColumn_Saldo_Empenhado
      // 
      this.gridColumn_Saldo_Empenhado.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Saldo_Empenhado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn_Saldo_Empenhado.Caption = "Empenhado";
      this.gridColumn_Saldo_Empenhado.DisplayFormat.FormatString = "#,##0.00##";
      this.gridColumn_Saldo_Empenhado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Saldo_Empenhado.FieldName = "Empenhado";
      this.gridColumn_Saldo_Empenhado.Name = "gridColumn_Saldo_Empenhado";
      this.gridColumn_Saldo_Empenhado.Visible = true;
      this.gridColumn_Saldo_Empenhado.VisibleIndex = 2;
      this.gridColumn_Saldo_Empenhado.Width = 80;
      // 
      // textEdit_Preco_Final
      // 
      this.textEdit_Preco_Final.Location = new System.Drawing.Point(785, 173);
      this.textEdit_Preco_Final.Name = "textEdit_Preco_Final";
      this.textEdit_Preco_Final.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textEdit_Preco_Final.Properties.Appearance.Options.UseFont = true;
      this.textEdit_Preco_Final.Properties.Appearance.Options.UseTextOptions = true;
      this.textEdit_Preco_Final.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.textEdit_Preco_Final.Properties.ReadOnly = true;
      this.textEdit_Preco_Final.Size = new System.Drawing.Size(202, 30);
      this.textEdit_Preco_Final.StyleController = this.layoutControl_Principal;
      this.textEdit_Preco_Final.TabIndex = 14;
      this.textEdit_Preco_Final.TabStop = false;
      // 
      // textEdit_Acrescimo
      // 
      this.textEdit_Acrescimo.Location = new System.Drawing.Point(785, 149);
      this.textEdit_Acrescimo.Name = "textEdit_Acrescimo";
      this.textEdit_Acrescimo.Properties.Appearance.Options.UseTextOptions = true;
      this.textEdit_Acrescimo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.textEdit_Acrescimo.Properties.ReadOnly = true;
      this.textEdit_Acrescimo.Size = new System.Drawing.Size(202, 20);
      this.textEdit_Acrescimo.StyleController = this.layoutControl_Principal;
      this.textEdit_Acrescimo.TabIndex = 13;
      this.textEdit_Acrescimo.TabStop = false;
      // 
      // textEdit_Preco_Lista
      // 
      this.textEdit_Preco_Lista.Location = new System.Drawing.Point(785, 125);
      this.textEdit_Preco_Lista.Name = "textEdit_Preco_Lista";
      this.textEdit_Preco_Lista.Properties.Appearance.Options.UseTextOptions = true;
      this.textEdit_Preco_Lista.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.textEdit_Preco_Lista.Properties.ReadOnly = true;
      this.textEdit_Preco_Lista.Size = new System.Drawing.Size(202, 20);
      this.textEdit_Preco_Lista.StyleController = this.layoutControl_Principal;
      this.textEdit_Preco_Lista.TabIndex = 12;
      this.textEdit_Preco_Lista.TabStop = false;
      // 
      // comboBoxEdit_Condicao
      // 
      this.comboBoxEdit_Condicao.Location = new System.Drawing.Point(785, 101);
      this.comboBoxEdit_Condicao.Name = "comboBoxEdit_Condicao";
      this.comboBoxEdit_Condicao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEdit_Condicao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEdit_Condicao.Size = new System.Drawing.Size(202, 20);
      this.comboBoxEdit_Condicao.StyleController = this.layoutControl_Principal;
      this.comboBoxEdit_Condicao.TabIndex = 11;
      // 
      // comboBoxEdit_Lista
      // 
      this.comboBoxEdit_Lista.Location = new System.Drawing.Point(785, 77);
      this.comboBoxEdit_Lista.Name = "comboBoxEdit_Lista";
      this.comboBoxEdit_Lista.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEdit_Lista.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEdit_Lista.Size = new System.Drawing.Size(202, 20);
      this.comboBoxEdit_Lista.StyleController = this.layoutControl_Principal;
      this.comboBoxEdit_Lista.TabIndex = 10;
      // 
      // labelControl_Mais
      // 
      this.labelControl_Mais.Appearance.ForeColor = System.Drawing.Color.Firebrick;
      this.labelControl_Mais.Appearance.Options.UseForeColor = true;
      this.labelControl_Mais.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.labelControl_Mais.Location = new System.Drawing.Point(5, 578);
      this.labelControl_Mais.Name = "labelControl_Mais";
      this.labelControl_Mais.Size = new System.Drawing.Size(400, 13);
      this.labelControl_Mais.StyleController = this.layoutControl_Principal;
      this.labelControl_Mais.TabIndex = 9;
      this.labelControl_Mais.Text = "Há mais produtos para esta busca. Refine o texto ou aumente o limite.";
      // 
      // comboBoxEdit_Limite
      // 
      this.comboBoxEdit_Limite.Location = new System.Drawing.Point(685, 26);
      this.comboBoxEdit_Limite.Name = "comboBoxEdit_Limite";
      this.comboBoxEdit_Limite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEdit_Limite.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEdit_Limite.Size = new System.Drawing.Size(196, 20);
      this.comboBoxEdit_Limite.StyleController = this.layoutControl_Principal;
      this.comboBoxEdit_Limite.TabIndex = 7;
      this.comboBoxEdit_Limite.TabStop = false;
      // 
      // checkButton_Servicos
      // 
      this.checkButton_Servicos.GroupIndex = 0;
      this.checkButton_Servicos.Location = new System.Drawing.Point(157, 26);
      this.checkButton_Servicos.Name = "checkButton_Servicos";
      this.checkButton_Servicos.Size = new System.Drawing.Size(72, 30);
      this.checkButton_Servicos.StyleController = this.layoutControl_Principal;
      this.checkButton_Servicos.TabIndex = 4;
      this.checkButton_Servicos.TabStop = false;
      this.checkButton_Servicos.Text = "Serviços";
      // 
      // checkButton_Produtos
      // 
      this.checkButton_Produtos.Checked = true;
      this.checkButton_Produtos.GroupIndex = 0;
      this.checkButton_Produtos.Location = new System.Drawing.Point(81, 26);
      this.checkButton_Produtos.Name = "checkButton_Produtos";
      this.checkButton_Produtos.Size = new System.Drawing.Size(72, 30);
      this.checkButton_Produtos.StyleController = this.layoutControl_Principal;
      this.checkButton_Produtos.TabIndex = 3;
      this.checkButton_Produtos.TabStop = false;
      this.checkButton_Produtos.Text = "Produtos";
      // 
      // checkButton_Ambos
      // 
      this.checkButton_Ambos.GroupIndex = 0;
      this.checkButton_Ambos.Location = new System.Drawing.Point(5, 26);
      this.checkButton_Ambos.Name = "checkButton_Ambos";
      this.checkButton_Ambos.Size = new System.Drawing.Size(72, 30);
      this.checkButton_Ambos.StyleController = this.layoutControl_Principal;
      this.checkButton_Ambos.TabIndex = 2;
      this.checkButton_Ambos.TabStop = false;
      this.checkButton_Ambos.Text = "Ambos";
      // 
      // simpleButton_Buscar
      // 
      this.simpleButton_Buscar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
      this.simpleButton_Buscar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Buscar.ImageOptions.SvgImage")));
      this.simpleButton_Buscar.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
      this.simpleButton_Buscar.Location = new System.Drawing.Point(885, 26);
      this.simpleButton_Buscar.Name = "simpleButton_Buscar";
      this.simpleButton_Buscar.Size = new System.Drawing.Size(110, 30);
      this.simpleButton_Buscar.StyleController = this.layoutControl_Principal;
      this.simpleButton_Buscar.TabIndex = 8;
      this.simpleButton_Buscar.TabStop = false;
      this.simpleButton_Buscar.Text = "Buscar";
      // 
      // textEdit_Localizar
      // 
      this.textEdit_Localizar.Location = new System.Drawing.Point(233, 26);
      this.textEdit_Localizar.Name = "textEdit_Localizar";
      this.textEdit_Localizar.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textEdit_Localizar.Properties.Appearance.Options.UseFont = true;
      this.textEdit_Localizar.Properties.Appearance.Options.UseTextOptions = true;
      this.textEdit_Localizar.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.textEdit_Localizar.Size = new System.Drawing.Size(448, 30);
      this.textEdit_Localizar.StyleController = this.layoutControl_Principal;
      this.textEdit_Localizar.TabIndex = 1;
      // 
      // gridControl_Produtos
      // 
      this.gridControl_Produtos.Location = new System.Drawing.Point(5, 60);
      this.gridControl_Produtos.MainView = this.gridView_Produtos;
      this.gridControl_Produtos.Name = "gridControl_Produtos";
      this.gridControl_Produtos.Size = new System.Drawing.Size(660, 514);
      this.gridControl_Produtos.TabIndex = 5;
      this.gridControl_Produtos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Produtos});
      // 
      // gridView_Produtos
      // 
      this.gridView_Produtos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Codigo,
            this.gridColumn_Referencia,
            this.gridColumn_Descricao,
            this.gridColumn_Unidade,
            this.gridColumn_Fabricante,
            this.gridColumn_Disponivel,
            this.gridColumn_Empenhado,
            this.gridColumn_Localizacao,
            this.gridColumn_Preco,
            this.gridColumn_Produto_ID,
            this.gridColumn_Possui_Foto});
      this.gridView_Produtos.GridControl = this.gridControl_Produtos;
      this.gridView_Produtos.Name = "gridView_Produtos";
      this.gridView_Produtos.OptionsView.AutoCalcPreviewLineCount = true;
      this.gridView_Produtos.OptionsView.ShowPreview = true;
      this.gridView_Produtos.PreviewFieldName = "Observacao";
      // 
      // gridColumn_Codigo
      // 
      this.gridColumn_Codigo.Caption = "Código";
      this.gridColumn_Codigo.FieldName = "Codigo";
      this.gridColumn_Codigo.Name = "gridColumn_Codigo";
      this.gridColumn_Codigo.OptionsColumn.FixedWidth = true;
      this.gridColumn_Codigo.Visible = true;
      this.gridColumn_Codigo.VisibleIndex = 0;
      this.gridColumn_Codigo.Width = 85;
      // 
      // gridColumn_Referencia
      // 
      this.gridColumn_Referencia.Caption = "Referência";
      this.gridColumn_Referencia.FieldName = "Referencia";
      this.gridColumn_Referencia.Name = "gridColumn_Referencia";
      this.gridColumn_Referencia.OptionsColumn.FixedWidth = true;
      this.gridColumn_Referencia.Visible = true;
      this.gridColumn_Referencia.VisibleIndex = 1;
      this.gridColumn_Referencia.Width = 85;
      // 
      // gridColumn_Descricao
      // 
      this.gridColumn_Descricao.Caption = "Descrição";
      this.gridColumn_Descricao.FieldName = "Descricao";
      this.gridColumn_Descricao.Name = "gridColumn_Descricao";
      this.gridColumn_Descricao.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Descricao", "{0} produtos encontrados")});
      this.gridColumn_Descricao.Visible = true;
      this.gridColumn_Descricao.VisibleIndex = 2;
      this.gridColumn_Descricao.Width = 109;
      // 
      // gridColumn_Unidade
      // 
      this.gridColumn_Unidade.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn_Unidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Unidade.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Unidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Unidade.Caption = "UN";
      this.gridColumn_Unidade.FieldName = "Unidade";
      this.gridColumn_Unidade.Name = "gridColumn_Unidade";
      this.gridColumn_Unidade.OptionsColumn.FixedWidth = true;
      this.gridColumn_Unidade.Visible = true;
      this.gridColumn_Unidade.VisibleIndex = 3;
      this.gridColumn_Unidade.Width = 45;
      // 
      // gridColumn_Fabricante
      // 
      this.gridColumn_Fabricante.Caption = "Fabricante";
      this.gridColumn_Fabricante.FieldName = "Fabricante";
      this.gridColumn_Fabricante.Name = "gridColumn_Fabricante";
      this.gridColumn_Fabricante.OptionsColumn.FixedWidth = true;
      this.gridColumn_Fabricante.Visible = true;
      this.gridColumn_Fabricante.VisibleIndex = 4;
      this.gridColumn_Fabricante.Width = 95;
      // 
      // gridColumn_Disponivel
      // 
      this.gridColumn_Disponivel.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Disponivel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn_Disponivel.Caption = "Disponível";
      this.gridColumn_Disponivel.DisplayFormat.FormatString = "{0:N2}";
      this.gridColumn_Disponivel.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Disponivel.FieldName = "Disponivel";
      this.gridColumn_Disponivel.Name = "gridColumn_Disponivel";
      this.gridColumn_Disponivel.OptionsColumn.FixedWidth = true;
      this.gridColumn_Disponivel.Visible = true;
      this.gridColumn_Disponivel.VisibleIndex = 5;
      this.gridColumn_Disponivel.Width = 80;
      // 
      // gridColumn_Empenhado
      // 
      this.gridColumn_Empenhado.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Empenhado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn_Empenhado.Caption = "Empenhado";
      this.gridColumn_Empenhado.DisplayFormat.FormatString = "{0:N2}";
      this.gridColumn_Empenhado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Empenhado.FieldName = "Empenhado";
      this.gridColumn_Empenhado.Name = "gridColumn_Empenhado";
      this.gridColumn_Empenhado.OptionsColumn.FixedWidth = true;
      this.gridColumn_Empenhado.Visible = true;
      this.gridColumn_Empenhado.VisibleIndex = 6;
      this.gridColumn_Empenhado.Width = 80;
      // 
      // gridColumn_Localizacao
      // 
      this.gridColumn_Localizacao.Caption = "Localização";
      this.gridColumn_Localizacao.FieldName = "Localizacao";
      this.gridColumn_Localizacao.Name = "gridColumn_Localizacao";
      this.gridColumn_Localizacao.OptionsColumn.FixedWidth = true;
      this.gridColumn_Localizacao.Visible = true;
      this.gridColumn_Localizacao.VisibleIndex = 7;
      this.gridColumn_Localizacao.Width = 90;
      // 
      // gridColumn_Preco
      // 
      this.gridColumn_Preco.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Preco.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn_Preco.Caption = "Preço";
      this.gridColumn_Preco.DisplayFormat.FormatString = "{0:C2}";
      this.gridColumn_Preco.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Preco.FieldName = "Preco";
      this.gridColumn_Preco.Name = "gridColumn_Preco";
      this.gridColumn_Preco.OptionsColumn.FixedWidth = true;
      this.gridColumn_Preco.Visible = true;
      this.gridColumn_Preco.VisibleIndex = 8;
      this.gridColumn_Preco.Width = 90;
      // 
      // gridColumn_Produto_ID
      // 
      this.gridColumn_Produto_ID.Caption = "Produto";
      this.gridColumn_Produto_ID.FieldName = "Produto_ID";
      this.gridColumn_Produto_ID.Name = "gridColumn_Produto_ID";
      this.gridColumn_Produto_ID.OptionsColumn.ShowInCustomizationForm = false;
      // 
      // gridColumn_Possui_Foto
      // 
      this.gridColumn_Possui_Foto.Caption = "Possui foto";
      this.gridColumn_Possui_Foto.FieldName = "Possui_Foto";
      this.gridColumn_Possui_Foto.Name = "gridColumn_Possui_Foto";
      this.gridColumn_Possui_Foto.OptionsColumn.ShowInCustomizationForm = false;
      // 
      // Root
      // 
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Lista});
      this.Root.Name = "Root";
      this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.Root.Size = new System.Drawing.Size(1000, 600);
      this.Root.TextVisible = false;
      // 
      // layoutControlGroup_Lista
      // 
      this.layoutControlGroup_Lista.AppearanceGroup.Options.UseTextOptions = true;
      this.layoutControlGroup_Lista.AppearanceGroup.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.layoutControlGroup_Lista.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Ambos,
            this.layoutControlItem_So_Produtos,
            this.layoutControlItem_Servicos,
            this.layoutControlItem_Localizar,
            this.layoutControlItem_Limite,
            this.layoutControlItem_Buscar,
            this.layoutControlItem_Produtos,
            this.layoutControlItem_Mais,
            this.layoutControlGroup_Foco});
      this.layoutControlGroup_Lista.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup_Lista.Name = "layoutControlGroup_Lista";
      this.layoutControlGroup_Lista.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGroup_Lista.Size = new System.Drawing.Size(1000, 600);
      this.layoutControlGroup_Lista.Text = "Lista de Preços";
      // 
      // layoutControlItem_Ambos
      // 
      this.layoutControlItem_Ambos.Control = this.checkButton_Ambos;
      this.layoutControlItem_Ambos.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem_Ambos.MaxSize = new System.Drawing.Size(76, 0);
      this.layoutControlItem_Ambos.MinSize = new System.Drawing.Size(76, 1);
      this.layoutControlItem_Ambos.Name = "layoutControlItem_Ambos";
      this.layoutControlItem_Ambos.Size = new System.Drawing.Size(76, 34);
      this.layoutControlItem_Ambos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem_Ambos.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem_Ambos.TextVisible = false;
      // 
      // layoutControlItem_So_Produtos
      // 
      this.layoutControlItem_So_Produtos.Control = this.checkButton_Produtos;
      this.layoutControlItem_So_Produtos.Location = new System.Drawing.Point(76, 0);
      this.layoutControlItem_So_Produtos.MaxSize = new System.Drawing.Size(76, 0);
      this.layoutControlItem_So_Produtos.MinSize = new System.Drawing.Size(76, 1);
      this.layoutControlItem_So_Produtos.Name = "layoutControlItem_So_Produtos";
      this.layoutControlItem_So_Produtos.Size = new System.Drawing.Size(76, 34);
      this.layoutControlItem_So_Produtos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem_So_Produtos.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem_So_Produtos.TextVisible = false;
      // 
      // layoutControlItem_Servicos
      // 
      this.layoutControlItem_Servicos.Control = this.checkButton_Servicos;
      this.layoutControlItem_Servicos.Location = new System.Drawing.Point(152, 0);
      this.layoutControlItem_Servicos.MaxSize = new System.Drawing.Size(76, 0);
      this.layoutControlItem_Servicos.MinSize = new System.Drawing.Size(76, 1);
      this.layoutControlItem_Servicos.Name = "layoutControlItem_Servicos";
      this.layoutControlItem_Servicos.Size = new System.Drawing.Size(76, 34);
      this.layoutControlItem_Servicos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem_Servicos.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem_Servicos.TextVisible = false;
      // 
      // layoutControlItem_Localizar
      // 
      this.layoutControlItem_Localizar.Control = this.textEdit_Localizar;
      this.layoutControlItem_Localizar.Location = new System.Drawing.Point(228, 0);
      this.layoutControlItem_Localizar.Name = "layoutControlItem_Localizar";
      this.layoutControlItem_Localizar.Size = new System.Drawing.Size(452, 34);
      this.layoutControlItem_Localizar.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem_Localizar.TextVisible = false;
      // 
      // layoutControlItem_Limite
      // 
      this.layoutControlItem_Limite.Control = this.comboBoxEdit_Limite;
      this.layoutControlItem_Limite.Location = new System.Drawing.Point(680, 0);
      this.layoutControlItem_Limite.MaxSize = new System.Drawing.Size(200, 0);
      this.layoutControlItem_Limite.MinSize = new System.Drawing.Size(200, 24);
      this.layoutControlItem_Limite.Name = "layoutControlItem_Limite";
      this.layoutControlItem_Limite.Size = new System.Drawing.Size(200, 34);
      this.layoutControlItem_Limite.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem_Limite.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem_Limite.TextVisible = false;
      // 
      // layoutControlItem_Buscar
      // 
      this.layoutControlItem_Buscar.Control = this.simpleButton_Buscar;
      this.layoutControlItem_Buscar.Location = new System.Drawing.Point(880, 0);
      this.layoutControlItem_Buscar.MaxSize = new System.Drawing.Size(114, 0);
      this.layoutControlItem_Buscar.MinSize = new System.Drawing.Size(114, 1);
      this.layoutControlItem_Buscar.Name = "layoutControlItem_Buscar";
      this.layoutControlItem_Buscar.Size = new System.Drawing.Size(114, 34);
      this.layoutControlItem_Buscar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem_Buscar.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem_Buscar.TextVisible = false;
      // 
      // layoutControlItem_Produtos
      // 
      this.layoutControlItem_Produtos.Control = this.gridControl_Produtos;
      this.layoutControlItem_Produtos.Location = new System.Drawing.Point(0, 34);
      this.layoutControlItem_Produtos.Name = "layoutControlItem_Produtos";
      this.layoutControlItem_Produtos.Size = new System.Drawing.Size(664, 518);
      this.layoutControlItem_Produtos.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem_Produtos.TextVisible = false;
      // 
      // layoutControlItem_Mais
      // 
      this.layoutControlItem_Mais.Control = this.labelControl_Mais;
      this.layoutControlItem_Mais.Location = new System.Drawing.Point(0, 552);
      this.layoutControlItem_Mais.MaxSize = new System.Drawing.Size(0, 21);
      this.layoutControlItem_Mais.MinSize = new System.Drawing.Size(1, 21);
      this.layoutControlItem_Mais.Name = "layoutControlItem_Mais";
      this.layoutControlItem_Mais.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem_Mais.Size = new System.Drawing.Size(664, 21);
      this.layoutControlItem_Mais.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem_Mais.TextVisible = false;
      this.layoutControlItem_Mais.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      // 
      // layoutControlGroup_Foco
      // 
      this.layoutControlGroup_Foco.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Lista,
            this.layoutControlItem_Condicao,
            this.layoutControlItem_Preco_Lista,
            this.layoutControlItem_Acrescimo,
            this.layoutControlItem_Preco_Final,
            this.layoutControlItem_Saldos,
            this.layoutControlItem_Foto});
      this.layoutControlGroup_Foco.Location = new System.Drawing.Point(664, 34);
      this.layoutControlGroup_Foco.Name = "layoutControlGroup_Foco";
      this.layoutControlGroup_Foco.Size = new System.Drawing.Size(330, 539);
      this.layoutControlGroup_Foco.Text = "Produto em foco";
      // 
      // layoutControlItem_Lista
      // 
      this.layoutControlItem_Lista.Control = this.comboBoxEdit_Lista;
      this.layoutControlItem_Lista.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem_Lista.MaxSize = new System.Drawing.Size(314, 0);
      this.layoutControlItem_Lista.MinSize = new System.Drawing.Size(314, 24);
      this.layoutControlItem_Lista.Name = "layoutControlItem_Lista";
      this.layoutControlItem_Lista.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem_Lista.Size = new System.Drawing.Size(314, 24);
      this.layoutControlItem_Lista.Text = "Lista de preço";
      this.layoutControlItem_Lista.TextSize = new System.Drawing.Size(96, 13);
      // 
      // layoutControlItem_Condicao
      // 
      this.layoutControlItem_Condicao.Control = this.comboBoxEdit_Condicao;
      this.layoutControlItem_Condicao.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItem_Condicao.MaxSize = new System.Drawing.Size(314, 0);
      this.layoutControlItem_Condicao.MinSize = new System.Drawing.Size(314, 24);
      this.layoutControlItem_Condicao.Name = "layoutControlItem_Condicao";
      this.layoutControlItem_Condicao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem_Condicao.Size = new System.Drawing.Size(314, 24);
      this.layoutControlItem_Condicao.Text = "Condição";
      this.layoutControlItem_Condicao.TextSize = new System.Drawing.Size(96, 13);
      // 
      // layoutControlItem_Preco_Lista
      // 
      this.layoutControlItem_Preco_Lista.Control = this.textEdit_Preco_Lista;
      this.layoutControlItem_Preco_Lista.Location = new System.Drawing.Point(0, 48);
      this.layoutControlItem_Preco_Lista.MaxSize = new System.Drawing.Size(314, 0);
      this.layoutControlItem_Preco_Lista.MinSize = new System.Drawing.Size(314, 24);
      this.layoutControlItem_Preco_Lista.Name = "layoutControlItem_Preco_Lista";
      this.layoutControlItem_Preco_Lista.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem_Preco_Lista.Size = new System.Drawing.Size(314, 24);
      this.layoutControlItem_Preco_Lista.Text = "Preço da lista";
      this.layoutControlItem_Preco_Lista.TextSize = new System.Drawing.Size(96, 13);
      // 
      // layoutControlItem_Acrescimo
      // 
      this.layoutControlItem_Acrescimo.Control = this.textEdit_Acrescimo;
      this.layoutControlItem_Acrescimo.Location = new System.Drawing.Point(0, 72);
      this.layoutControlItem_Acrescimo.MaxSize = new System.Drawing.Size(314, 0);
      this.layoutControlItem_Acrescimo.MinSize = new System.Drawing.Size(314, 24);
      this.layoutControlItem_Acrescimo.Name = "layoutControlItem_Acrescimo";
      this.layoutControlItem_Acrescimo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem_Acrescimo.Size = new System.Drawing.Size(314, 24);
      this.layoutControlItem_Acrescimo.Text = "Acréscimo";
      this.layoutControlItem_Acrescimo.TextSize = new System.Drawing.Size(96, 13);
      // 
      // layoutControlItem_Preco_Final
      // 
      this.layoutControlItem_Preco_Final.Control = this.textEdit_Preco_Final;
      this.layoutControlItem_Preco_Final.Location = new System.Drawing.Point(0, 96);
      this.layoutControlItem_Preco_Final.MaxSize = new System.Drawing.Size(314, 0);
      this.layoutControlItem_Preco_Final.MinSize = new System.Drawing.Size(314, 34);
      this.layoutControlItem_Preco_Final.Name = "layoutControlItem_Preco_Final";
      this.layoutControlItem_Preco_Final.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem_Preco_Final.Size = new System.Drawing.Size(314, 34);
      this.layoutControlItem_Preco_Final.Text = "Preço final";
      this.layoutControlItem_Preco_Final.TextSize = new System.Drawing.Size(96, 13);
      // 
      // layoutControlItem_Saldos
      // 
      this.layoutControlItem_Saldos.Control = this.gridControl_Saldos;
      this.layoutControlItem_Saldos.Location = new System.Drawing.Point(0, 130);
      this.layoutControlItem_Saldos.MaxSize = new System.Drawing.Size(314, 0);
      this.layoutControlItem_Saldos.MinSize = new System.Drawing.Size(314, 100);
      this.layoutControlItem_Saldos.Name = "layoutControlItem_Saldos";
      this.layoutControlItem_Saldos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem_Saldos.Size = new System.Drawing.Size(314, 154);
      this.layoutControlItem_Saldos.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem_Saldos.TextVisible = false;
      // 
      // layoutControlItem_Foto
      // 
      this.layoutControlItem_Foto.Control = this.pictureEdit_Foto;
      this.layoutControlItem_Foto.Location = new System.Drawing.Point(0, 284);
      this.layoutControlItem_Foto.MaxSize = new System.Drawing.Size(314, 0);
      this.layoutControlItem_Foto.MinSize = new System.Drawing.Size(314, 100);
      this.layoutControlItem_Foto.Name = "layoutControlItem_Foto";
      this.layoutControlItem_Foto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem_Foto.Size = new System.Drawing.Size(314, 212);
      this.layoutControlItem_Foto.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem_Foto.TextVisible = false;
      // 
      // uscFL_Lista_Preco
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl_Principal);
      this.Name = "uscFL_Lista_Preco";
      this.Size = new System.Drawing.Size(1000, 600);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
      this.layoutControl_Principal.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Foto.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Saldos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Saldos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Final.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Acrescimo.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Lista.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Condicao.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Lista.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Limite.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Localizar.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Produtos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Produtos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Lista)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produtos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Localizar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Servicos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_So_Produtos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ambos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Limite)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mais)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Foco)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lista)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Condicao)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Lista)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acrescimo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Final)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Foto)).EndInit();
      this.ResumeLayout(false);
    }

    private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Lista;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Foco;
    private DevExpress.XtraEditors.CheckButton checkButton_Ambos;
    private DevExpress.XtraEditors.CheckButton checkButton_Produtos;
    private DevExpress.XtraEditors.CheckButton checkButton_Servicos;
    private DevExpress.XtraEditors.TextEdit textEdit_Localizar;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Limite;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar;
    private DevExpress.XtraGrid.GridControl gridControl_Produtos;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Produtos;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Referencia;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fabricante;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Disponivel;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Empenhado;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Localizacao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Preco;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_ID;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Possui_Foto;
    private DevExpress.XtraEditors.LabelControl labelControl_Mais;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Lista;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Condicao;
    private DevExpress.XtraEditors.TextEdit textEdit_Preco_Lista;
    private DevExpress.XtraEditors.TextEdit textEdit_Acrescimo;
    private DevExpress.XtraEditors.TextEdit textEdit_Preco_Final;
    private DevExpress.XtraGrid.GridControl gridControl_Saldos;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Saldos;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Almoxarifado;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Disponivel;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Empenhado;
    private DevExpress.XtraEditors.PictureEdit pictureEdit_Foto;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ambos;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_So_Produtos;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Servicos;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Localizar;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Limite;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Buscar;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Produtos;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mais;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Lista;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Condicao;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Preco_Lista;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Acrescimo;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Preco_Final;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Saldos;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Foto;
  }
}
