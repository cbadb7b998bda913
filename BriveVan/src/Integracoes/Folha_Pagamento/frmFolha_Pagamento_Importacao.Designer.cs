namespace BriveVan.Integracoes.Folha_Pagamento
{
   partial class frmFolha_Pagamento_Importacao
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
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFolha_Pagamento_Importacao));
         this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
         this.comboBoxEdit_Layout = new DevExpress.XtraEditors.ComboBoxEdit();
         this.comboBoxEdit_Tipo = new DevExpress.XtraEditors.ComboBoxEdit();
         this.comboBoxEdit_Competencia = new DevExpress.XtraEditors.ComboBoxEdit();
         this.simpleButton_Abrir_Arquivo = new DevExpress.XtraEditors.SimpleButton();
         this.textEdit_Arquivo = new DevExpress.XtraEditors.TextEdit();
         this.gridControl_Previa = new DevExpress.XtraGrid.GridControl();
         this.gridView_Previa = new DevExpress.XtraGrid.Views.Grid.GridView();
         this.gridColumn_Linha = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Lote = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Data_Pagamento = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Aviso = new DevExpress.XtraGrid.Columns.GridColumn();
         this.memoEdit_Avisos = new DevExpress.XtraEditors.MemoEdit();
         this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
         this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlItem_Layout = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem_Tipo = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem_Competencia = new DevExpress.XtraLayout.LayoutControlItem();
         this.emptySpaceItem_Topo = new DevExpress.XtraLayout.EmptySpaceItem();
         this.layoutControlItem_Abrir_Arquivo = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem_Arquivo = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem_Previa = new DevExpress.XtraLayout.LayoutControlItem();
         this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
         this.layoutControlItem_Avisos = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem_Resumo = new DevExpress.XtraLayout.LayoutControlItem();
         this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
         this.layoutControl1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Layout.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Competencia.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Arquivo.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridControl_Previa)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridView_Previa)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Avisos.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Layout)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Competencia)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Topo)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Abrir_Arquivo)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Arquivo)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Previa)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Avisos)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).BeginInit();
         this.SuspendLayout();
         // 
         // layoutControl1
         // 
         this.layoutControl1.Controls.Add(this.comboBoxEdit_Layout);
         this.layoutControl1.Controls.Add(this.comboBoxEdit_Tipo);
         this.layoutControl1.Controls.Add(this.comboBoxEdit_Competencia);
         this.layoutControl1.Controls.Add(this.simpleButton_Abrir_Arquivo);
         this.layoutControl1.Controls.Add(this.textEdit_Arquivo);
         this.layoutControl1.Controls.Add(this.gridControl_Previa);
         this.layoutControl1.Controls.Add(this.memoEdit_Avisos);
         this.layoutControl1.Controls.Add(this.labelControl_Resumo);
         this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.layoutControl1.Location = new System.Drawing.Point(0, 0);
         this.layoutControl1.Name = "layoutControl1";
         this.layoutControl1.Root = this.Root;
         this.layoutControl1.Size = new System.Drawing.Size(1180, 600);
         this.layoutControl1.TabIndex = 0;
         this.layoutControl1.Text = "layoutControl1";
         // 
         // comboBoxEdit_Layout
         // 
         this.comboBoxEdit_Layout.Location = new System.Drawing.Point(54, 12);
         this.comboBoxEdit_Layout.Name = "comboBoxEdit_Layout";
         this.comboBoxEdit_Layout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.comboBoxEdit_Layout.Size = new System.Drawing.Size(485, 20);
         this.comboBoxEdit_Layout.StyleController = this.layoutControl1;
         this.comboBoxEdit_Layout.TabIndex = 1;
         // 
         // comboBoxEdit_Tipo
         // 
         this.comboBoxEdit_Tipo.Location = new System.Drawing.Point(616, 12);
         this.comboBoxEdit_Tipo.Name = "comboBoxEdit_Tipo";
         this.comboBoxEdit_Tipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.comboBoxEdit_Tipo.Size = new System.Drawing.Size(163, 20);
         this.comboBoxEdit_Tipo.StyleController = this.layoutControl1;
         this.comboBoxEdit_Tipo.TabIndex = 2;
         // 
         // comboBoxEdit_Competencia
         // 
         this.comboBoxEdit_Competencia.Location = new System.Drawing.Point(854, 12);
         this.comboBoxEdit_Competencia.Name = "comboBoxEdit_Competencia";
         this.comboBoxEdit_Competencia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.comboBoxEdit_Competencia.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         this.comboBoxEdit_Competencia.Size = new System.Drawing.Size(131, 20);
         this.comboBoxEdit_Competencia.StyleController = this.layoutControl1;
         this.comboBoxEdit_Competencia.TabIndex = 3;
         // 
         // simpleButton_Abrir_Arquivo
         // 
         this.simpleButton_Abrir_Arquivo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
         this.simpleButton_Abrir_Arquivo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Abrir_Arquivo.ImageOptions.SvgImage")));
         this.simpleButton_Abrir_Arquivo.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
         this.simpleButton_Abrir_Arquivo.Location = new System.Drawing.Point(12, 36);
         this.simpleButton_Abrir_Arquivo.Name = "simpleButton_Abrir_Arquivo";
         this.simpleButton_Abrir_Arquivo.Size = new System.Drawing.Size(116, 22);
         this.simpleButton_Abrir_Arquivo.StyleController = this.layoutControl1;
         this.simpleButton_Abrir_Arquivo.TabIndex = 4;
         this.simpleButton_Abrir_Arquivo.Text = "Abrir Arquivo";
         // 
         // textEdit_Arquivo
         // 
         this.textEdit_Arquivo.Location = new System.Drawing.Point(132, 36);
         this.textEdit_Arquivo.Name = "textEdit_Arquivo";
         this.textEdit_Arquivo.Properties.ReadOnly = true;
         this.textEdit_Arquivo.Size = new System.Drawing.Size(1036, 20);
         this.textEdit_Arquivo.StyleController = this.layoutControl1;
         this.textEdit_Arquivo.TabIndex = 5;
         this.textEdit_Arquivo.TabStop = false;
         // 
         // gridControl_Previa
         // 
         this.gridControl_Previa.Location = new System.Drawing.Point(12, 78);
         this.gridControl_Previa.MainView = this.gridView_Previa;
         this.gridControl_Previa.Name = "gridControl_Previa";
         this.gridControl_Previa.Size = new System.Drawing.Size(1156, 293);
         this.gridControl_Previa.TabIndex = 6;
         this.gridControl_Previa.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Previa});
         // 
         // gridView_Previa
         // 
         this.gridView_Previa.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Linha,
            this.gridColumn_Lote,
            this.gridColumn_Data_Pagamento,
            this.gridColumn_Documento,
            this.gridColumn_Codigo,
            this.gridColumn_Nome,
            this.gridColumn_Valor,
            this.gridColumn_Aviso});
         this.gridView_Previa.GridControl = this.gridControl_Previa;
         this.gridView_Previa.Name = "gridView_Previa";
         this.gridView_Previa.OptionsCustomization.AllowSort = false;
         this.gridView_Previa.OptionsView.ShowFooter = true;
         // 
         // gridColumn_Linha
         // 
         this.gridColumn_Linha.Caption = "Linha";
         this.gridColumn_Linha.FieldName = "Linha_Arquivo";
         this.gridColumn_Linha.Name = "gridColumn_Linha";
         this.gridColumn_Linha.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Linha_Arquivo", "{0} pagamento(s)")});
         this.gridColumn_Linha.Visible = true;
         this.gridColumn_Linha.VisibleIndex = 0;
         this.gridColumn_Linha.Width = 90;
         // 
         // gridColumn_Lote
         // 
         this.gridColumn_Lote.Caption = "Lote";
         this.gridColumn_Lote.FieldName = "Lote";
         this.gridColumn_Lote.Name = "gridColumn_Lote";
         this.gridColumn_Lote.Visible = true;
         this.gridColumn_Lote.VisibleIndex = 1;
         this.gridColumn_Lote.Width = 50;
         // 
         // gridColumn_Data_Pagamento
         // 
         this.gridColumn_Data_Pagamento.Caption = "Pagamento";
         this.gridColumn_Data_Pagamento.DisplayFormat.FormatString = "dd/MM/yyyy";
         this.gridColumn_Data_Pagamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
         this.gridColumn_Data_Pagamento.FieldName = "Data_Pagamento";
         this.gridColumn_Data_Pagamento.Name = "gridColumn_Data_Pagamento";
         this.gridColumn_Data_Pagamento.Visible = true;
         this.gridColumn_Data_Pagamento.VisibleIndex = 2;
         this.gridColumn_Data_Pagamento.Width = 80;
         // 
         // gridColumn_Documento
         // 
         this.gridColumn_Documento.Caption = "CPF/CNPJ";
         this.gridColumn_Documento.FieldName = "Documento";
         this.gridColumn_Documento.Name = "gridColumn_Documento";
         this.gridColumn_Documento.Visible = true;
         this.gridColumn_Documento.VisibleIndex = 3;
         this.gridColumn_Documento.Width = 100;
         // 
         // gridColumn_Codigo
         // 
         this.gridColumn_Codigo.Caption = "Código";
         this.gridColumn_Codigo.FieldName = "Codigo";
         this.gridColumn_Codigo.Name = "gridColumn_Codigo";
         this.gridColumn_Codigo.Visible = true;
         this.gridColumn_Codigo.VisibleIndex = 4;
         this.gridColumn_Codigo.Width = 60;
         // 
         // gridColumn_Nome
         // 
         this.gridColumn_Nome.Caption = "Favorecido";
         this.gridColumn_Nome.FieldName = "Nome";
         this.gridColumn_Nome.Name = "gridColumn_Nome";
         this.gridColumn_Nome.Visible = true;
         this.gridColumn_Nome.VisibleIndex = 5;
         this.gridColumn_Nome.Width = 220;
         // 
         // gridColumn_Valor
         // 
         this.gridColumn_Valor.Caption = "Valor";
         this.gridColumn_Valor.DisplayFormat.FormatString = "n2";
         this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.gridColumn_Valor.FieldName = "Valor";
         this.gridColumn_Valor.Name = "gridColumn_Valor";
         this.gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor", "{0:n2}")});
         this.gridColumn_Valor.Visible = true;
         this.gridColumn_Valor.VisibleIndex = 6;
         this.gridColumn_Valor.Width = 90;
         // 
         // gridColumn_Aviso
         // 
         this.gridColumn_Aviso.Caption = "Aviso do Arquivo";
         this.gridColumn_Aviso.FieldName = "Aviso";
         this.gridColumn_Aviso.Name = "gridColumn_Aviso";
         this.gridColumn_Aviso.Visible = true;
         this.gridColumn_Aviso.VisibleIndex = 7;
         this.gridColumn_Aviso.Width = 400;
         // 
         // memoEdit_Avisos
         // 
         this.memoEdit_Avisos.Location = new System.Drawing.Point(12, 401);
         this.memoEdit_Avisos.Name = "memoEdit_Avisos";
         this.memoEdit_Avisos.Properties.ReadOnly = true;
         this.memoEdit_Avisos.Size = new System.Drawing.Size(1156, 170);
         this.memoEdit_Avisos.StyleController = this.layoutControl1;
         this.memoEdit_Avisos.TabIndex = 7;
         this.memoEdit_Avisos.TabStop = false;
         // 
         // labelControl_Resumo
         // 
         this.labelControl_Resumo.AllowHtmlString = true;
         this.labelControl_Resumo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
         this.labelControl_Resumo.Location = new System.Drawing.Point(12, 575);
         this.labelControl_Resumo.Name = "labelControl_Resumo";
         this.labelControl_Resumo.Size = new System.Drawing.Size(1156, 13);
         this.labelControl_Resumo.StyleController = this.layoutControl1;
         this.labelControl_Resumo.TabIndex = 8;
         this.labelControl_Resumo.Text = "Resumo";
         // 
         // Root
         // 
         this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
         this.Root.GroupBordersVisible = false;
         this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Layout,
            this.layoutControlItem_Tipo,
            this.layoutControlItem_Competencia,
            this.emptySpaceItem_Topo,
            this.layoutControlItem_Abrir_Arquivo,
            this.layoutControlItem_Arquivo,
            this.layoutControlItem_Previa,
            this.splitterItem1,
            this.layoutControlItem_Avisos,
            this.layoutControlItem_Resumo});
         this.Root.Name = "Root";
         this.Root.Size = new System.Drawing.Size(1180, 600);
         this.Root.TextVisible = false;
         // 
         // layoutControlItem_Layout
         // 
         this.layoutControlItem_Layout.Control = this.comboBoxEdit_Layout;
         this.layoutControlItem_Layout.Location = new System.Drawing.Point(0, 0);
         this.layoutControlItem_Layout.Name = "layoutControlItem_Layout";
         this.layoutControlItem_Layout.Size = new System.Drawing.Size(531, 24);
         this.layoutControlItem_Layout.Text = "Layout:";
         this.layoutControlItem_Layout.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
         this.layoutControlItem_Layout.TextSize = new System.Drawing.Size(37, 13);
         this.layoutControlItem_Layout.TextToControlDistance = 5;
         // 
         // layoutControlItem_Tipo
         // 
         this.layoutControlItem_Tipo.Control = this.comboBoxEdit_Tipo;
         this.layoutControlItem_Tipo.Location = new System.Drawing.Point(531, 0);
         this.layoutControlItem_Tipo.Name = "layoutControlItem_Tipo";
         this.layoutControlItem_Tipo.Size = new System.Drawing.Size(240, 24);
         this.layoutControlItem_Tipo.Text = "Tipo da Folha:";
         this.layoutControlItem_Tipo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
         this.layoutControlItem_Tipo.TextSize = new System.Drawing.Size(68, 13);
         this.layoutControlItem_Tipo.TextToControlDistance = 5;
         // 
         // layoutControlItem_Competencia
         // 
         this.layoutControlItem_Competencia.Control = this.comboBoxEdit_Competencia;
         this.layoutControlItem_Competencia.Location = new System.Drawing.Point(771, 0);
         this.layoutControlItem_Competencia.Name = "layoutControlItem_Competencia";
         this.layoutControlItem_Competencia.Size = new System.Drawing.Size(206, 24);
         this.layoutControlItem_Competencia.Text = "Competência:";
         this.layoutControlItem_Competencia.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
         this.layoutControlItem_Competencia.TextSize = new System.Drawing.Size(66, 13);
         this.layoutControlItem_Competencia.TextToControlDistance = 5;
         // 
         // emptySpaceItem_Topo
         // 
         this.emptySpaceItem_Topo.Location = new System.Drawing.Point(977, 0);
         this.emptySpaceItem_Topo.Name = "emptySpaceItem_Topo";
         this.emptySpaceItem_Topo.Size = new System.Drawing.Size(183, 24);
         // 
         // layoutControlItem_Abrir_Arquivo
         // 
         this.layoutControlItem_Abrir_Arquivo.Control = this.simpleButton_Abrir_Arquivo;
         this.layoutControlItem_Abrir_Arquivo.Location = new System.Drawing.Point(0, 24);
         this.layoutControlItem_Abrir_Arquivo.Name = "layoutControlItem_Abrir_Arquivo";
         this.layoutControlItem_Abrir_Arquivo.Size = new System.Drawing.Size(120, 26);
         this.layoutControlItem_Abrir_Arquivo.TextVisible = false;
         // 
         // layoutControlItem_Arquivo
         // 
         this.layoutControlItem_Arquivo.Control = this.textEdit_Arquivo;
         this.layoutControlItem_Arquivo.Location = new System.Drawing.Point(120, 24);
         this.layoutControlItem_Arquivo.Name = "layoutControlItem_Arquivo";
         this.layoutControlItem_Arquivo.Size = new System.Drawing.Size(1040, 26);
         this.layoutControlItem_Arquivo.TextVisible = false;
         // 
         // layoutControlItem_Previa
         // 
         this.layoutControlItem_Previa.Control = this.gridControl_Previa;
         this.layoutControlItem_Previa.Location = new System.Drawing.Point(0, 50);
         this.layoutControlItem_Previa.Name = "layoutControlItem_Previa";
         this.layoutControlItem_Previa.Size = new System.Drawing.Size(1160, 313);
         this.layoutControlItem_Previa.Text = "Prévia (o que vai ser gravado):";
         this.layoutControlItem_Previa.TextLocation = DevExpress.Utils.Locations.Top;
         this.layoutControlItem_Previa.TextSize = new System.Drawing.Size(301, 13);
         // 
         // splitterItem1
         // 
         this.splitterItem1.Location = new System.Drawing.Point(0, 363);
         this.splitterItem1.Name = "splitterItem1";
         this.splitterItem1.Size = new System.Drawing.Size(1160, 10);
         // 
         // layoutControlItem_Avisos
         // 
         this.layoutControlItem_Avisos.Control = this.memoEdit_Avisos;
         this.layoutControlItem_Avisos.Location = new System.Drawing.Point(0, 373);
         this.layoutControlItem_Avisos.Name = "layoutControlItem_Avisos";
         this.layoutControlItem_Avisos.Size = new System.Drawing.Size(1160, 190);
         this.layoutControlItem_Avisos.Text = "Avisos do arquivo (selecione e copie para enviar ao escritório):";
         this.layoutControlItem_Avisos.TextLocation = DevExpress.Utils.Locations.Top;
         this.layoutControlItem_Avisos.TextSize = new System.Drawing.Size(301, 13);
         // 
         // layoutControlItem_Resumo
         // 
         this.layoutControlItem_Resumo.Control = this.labelControl_Resumo;
         this.layoutControlItem_Resumo.Location = new System.Drawing.Point(0, 563);
         this.layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
         this.layoutControlItem_Resumo.Size = new System.Drawing.Size(1160, 17);
         this.layoutControlItem_Resumo.TextVisible = false;
         // 
         // caltarixValidacao
         // 
         this.caltarixValidacao.CALTARIX_ParentForm = null;
         // 
         // frmFolha_Pagamento_Importacao
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(1180, 600);
         this.Controls.Add(this.layoutControl1);
         this.Name = "frmFolha_Pagamento_Importacao";
         this.Text = "Importar Arquivo de Folha de Pagamento";
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
         this.layoutControl1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Layout.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Competencia.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Arquivo.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridControl_Previa)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridView_Previa)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Avisos.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Layout)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Competencia)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Topo)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Abrir_Arquivo)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Arquivo)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Previa)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Avisos)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion

      private DevExpress.XtraLayout.LayoutControl layoutControl1;
      private DevExpress.XtraLayout.LayoutControlGroup Root;
      private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Layout;
      private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo;
      private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Competencia;
      private DevExpress.XtraEditors.SimpleButton simpleButton_Abrir_Arquivo;
      private DevExpress.XtraEditors.TextEdit textEdit_Arquivo;
      private DevExpress.XtraGrid.GridControl gridControl_Previa;
      private DevExpress.XtraGrid.Views.Grid.GridView gridView_Previa;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Linha;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Lote;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Pagamento;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aviso;
      private DevExpress.XtraEditors.MemoEdit memoEdit_Avisos;
      private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Layout;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Competencia;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Topo;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Abrir_Arquivo;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Arquivo;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Previa;
      private DevExpress.XtraLayout.SplitterItem splitterItem1;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Avisos;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resumo;
      private Componentes.CALTARIXValidacao caltarixValidacao;
   }
}
