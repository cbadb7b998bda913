namespace BriveVan._Especifico.IXTEREL.Importacao_PDF
{
    partial class frmImportacao_PDF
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Cliente = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
            this.labelControl_Sugestao = new DevExpress.XtraEditors.LabelControl();
            this.buttonEdit_PDF = new DevExpress.XtraEditors.ButtonEdit();
            this.comboBoxEdit_Layout = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Mapear = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroup_Destino = new DevExpress.XtraEditors.RadioGroup();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Previa = new DevExpress.XtraGrid.GridControl();
            this.gridView_Previa = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Cliente = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Sugestao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_PDF = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_PDF = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Layout = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Mapear = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Destino = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Destino = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Previa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Resumo = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_PDF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Layout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Destino.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Previa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Previa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sugestao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_PDF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_PDF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Layout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mapear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Destino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Destino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Previa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.caltarixFiltro_Cliente);
            this.layoutControl.Controls.Add(this.labelControl_Sugestao);
            this.layoutControl.Controls.Add(this.buttonEdit_PDF);
            this.layoutControl.Controls.Add(this.comboBoxEdit_Layout);
            this.layoutControl.Controls.Add(this.simpleButton_Mapear);
            this.layoutControl.Controls.Add(this.radioGroup_Destino);
            this.layoutControl.Controls.Add(this.textEdit_Numero);
            this.layoutControl.Controls.Add(this.gridControl_Previa);
            this.layoutControl.Controls.Add(this.labelControl_Resumo);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.Root;
            this.layoutControl.Size = new System.Drawing.Size(1200, 640);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl";
            // 
            // caltarixFiltro_Cliente
            // 
            this.caltarixFiltro_Cliente.CALTARIX_Cliente = null;
            this.caltarixFiltro_Cliente.Location = new System.Drawing.Point(17, 38);
            this.caltarixFiltro_Cliente.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Cliente.Name = "caltarixFiltro_Cliente";
            this.caltarixFiltro_Cliente.Size = new System.Drawing.Size(1166, 20);
            this.caltarixFiltro_Cliente.TabIndex = 4;
            // 
            // labelControl_Sugestao
            // 
            this.labelControl_Sugestao.AllowHtmlString = true;
            this.labelControl_Sugestao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Sugestao.Location = new System.Drawing.Point(17, 62);
            this.labelControl_Sugestao.Name = "labelControl_Sugestao";
            this.labelControl_Sugestao.Size = new System.Drawing.Size(1166, 13);
            this.labelControl_Sugestao.StyleController = this.layoutControl;
            this.labelControl_Sugestao.TabIndex = 5;
            // 
            // buttonEdit_PDF
            // 
            this.buttonEdit_PDF.Location = new System.Drawing.Point(17, 110);
            this.buttonEdit_PDF.Name = "buttonEdit_PDF";
            this.buttonEdit_PDF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_PDF.Properties.NullValuePrompt = "Arraste para a tela o PDF que o cliente mandou, ou clique no botão para abrir";
            this.buttonEdit_PDF.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEdit_PDF.Size = new System.Drawing.Size(1166, 20);
            this.buttonEdit_PDF.StyleController = this.layoutControl;
            this.buttonEdit_PDF.TabIndex = 6;
            // 
            // comboBoxEdit_Layout
            // 
            this.comboBoxEdit_Layout.Location = new System.Drawing.Point(12, 155);
            this.comboBoxEdit_Layout.Name = "comboBoxEdit_Layout";
            this.comboBoxEdit_Layout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Layout.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Layout.Size = new System.Drawing.Size(256, 20);
            this.comboBoxEdit_Layout.StyleController = this.layoutControl;
            this.comboBoxEdit_Layout.TabIndex = 7;
            // 
            // simpleButton_Mapear
            // 
            this.simpleButton_Mapear.Location = new System.Drawing.Point(272, 155);
            this.simpleButton_Mapear.Name = "simpleButton_Mapear";
            this.simpleButton_Mapear.Size = new System.Drawing.Size(86, 22);
            this.simpleButton_Mapear.StyleController = this.layoutControl;
            this.simpleButton_Mapear.TabIndex = 8;
            this.simpleButton_Mapear.Text = "Mapear...";
            // 
            // radioGroup_Destino
            // 
            this.radioGroup_Destino.EditValue = "O";
            this.radioGroup_Destino.Location = new System.Drawing.Point(362, 155);
            this.radioGroup_Destino.Name = "radioGroup_Destino";
            this.radioGroup_Destino.Properties.Columns = 2;
            this.radioGroup_Destino.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("O", "Orçamento"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("P", "Pedido de venda")});
            this.radioGroup_Destino.Size = new System.Drawing.Size(256, 22);
            this.radioGroup_Destino.StyleController = this.layoutControl;
            this.radioGroup_Destino.TabIndex = 9;
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.Location = new System.Drawing.Point(622, 155);
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Properties.MaxLength = 20;
            this.textEdit_Numero.Size = new System.Drawing.Size(156, 20);
            this.textEdit_Numero.StyleController = this.layoutControl;
            this.textEdit_Numero.TabIndex = 10;
            // 
            // gridControl_Previa
            // 
            this.gridControl_Previa.Location = new System.Drawing.Point(12, 181);
            this.gridControl_Previa.MainView = this.gridView_Previa;
            this.gridControl_Previa.Name = "gridControl_Previa";
            this.gridControl_Previa.Size = new System.Drawing.Size(1176, 430);
            this.gridControl_Previa.TabIndex = 11;
            this.gridControl_Previa.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Previa});
            // 
            // gridView_Previa
            // 
            this.gridView_Previa.GridControl = this.gridControl_Previa;
            this.gridView_Previa.Name = "gridView_Previa";
            this.gridView_Previa.OptionsView.ShowViewCaption = true;
            this.gridView_Previa.ViewCaption = "Itens do PDF: o nosso código vem da máscara do cliente, e a linha com erro fica de fora";
            // 
            // labelControl_Resumo
            // 
            this.labelControl_Resumo.AllowHtmlString = true;
            this.labelControl_Resumo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Resumo.Location = new System.Drawing.Point(12, 615);
            this.labelControl_Resumo.Name = "labelControl_Resumo";
            this.labelControl_Resumo.Size = new System.Drawing.Size(1176, 13);
            this.labelControl_Resumo.StyleController = this.layoutControl;
            this.labelControl_Resumo.TabIndex = 12;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Cliente,
            this.layoutControlGroup_PDF,
            this.layoutControlItem_Layout,
            this.layoutControlItem_Mapear,
            this.layoutControlItem_Destino,
            this.layoutControlItem_Numero,
            this.emptySpaceItem_Destino,
            this.layoutControlItem_Previa,
            this.layoutControlItem_Resumo});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1200, 640);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Cliente
            // 
            this.layoutControlGroup_Cliente.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Cliente,
            this.layoutControlItem_Sugestao});
            this.layoutControlGroup_Cliente.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Cliente.Name = "layoutControlGroup_Cliente";
            this.layoutControlGroup_Cliente.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Cliente.Size = new System.Drawing.Size(1180, 72);
            this.layoutControlGroup_Cliente.Text = "Cliente";
            // 
            // layoutControlItem_Cliente
            // 
            this.layoutControlItem_Cliente.Control = this.caltarixFiltro_Cliente;
            this.layoutControlItem_Cliente.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Cliente.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Cliente.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
            this.layoutControlItem_Cliente.Size = new System.Drawing.Size(1170, 24);
            this.layoutControlItem_Cliente.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Cliente.TextVisible = false;
            // 
            // layoutControlItem_Sugestao
            // 
            this.layoutControlItem_Sugestao.Control = this.labelControl_Sugestao;
            this.layoutControlItem_Sugestao.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Sugestao.Name = "layoutControlItem_Sugestao";
            this.layoutControlItem_Sugestao.Size = new System.Drawing.Size(1170, 17);
            this.layoutControlItem_Sugestao.TextVisible = false;
            // 
            // layoutControlGroup_PDF
            // 
            this.layoutControlGroup_PDF.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_PDF});
            this.layoutControlGroup_PDF.Location = new System.Drawing.Point(0, 72);
            this.layoutControlGroup_PDF.Name = "layoutControlGroup_PDF";
            this.layoutControlGroup_PDF.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_PDF.Size = new System.Drawing.Size(1180, 55);
            this.layoutControlGroup_PDF.Text = "Pedido do cliente em PDF";
            // 
            // layoutControlItem_PDF
            // 
            this.layoutControlItem_PDF.Control = this.buttonEdit_PDF;
            this.layoutControlItem_PDF.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_PDF.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_PDF.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem_PDF.Name = "layoutControlItem_PDF";
            this.layoutControlItem_PDF.Size = new System.Drawing.Size(1170, 24);
            this.layoutControlItem_PDF.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_PDF.TextVisible = false;
            // 
            // layoutControlItem_Layout
            // 
            this.layoutControlItem_Layout.Control = this.comboBoxEdit_Layout;
            this.layoutControlItem_Layout.Location = new System.Drawing.Point(0, 127);
            this.layoutControlItem_Layout.Name = "layoutControlItem_Layout";
            this.layoutControlItem_Layout.Size = new System.Drawing.Size(260, 42);
            this.layoutControlItem_Layout.Text = "Layout do cliente:";
            this.layoutControlItem_Layout.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Layout.TextSize = new System.Drawing.Size(88, 13);
            // 
            // layoutControlItem_Mapear
            // 
            this.layoutControlItem_Mapear.Control = this.simpleButton_Mapear;
            this.layoutControlItem_Mapear.Location = new System.Drawing.Point(260, 127);
            this.layoutControlItem_Mapear.Name = "layoutControlItem_Mapear";
            this.layoutControlItem_Mapear.Size = new System.Drawing.Size(90, 42);
            this.layoutControlItem_Mapear.Text = " ";
            this.layoutControlItem_Mapear.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Mapear.TextSize = new System.Drawing.Size(88, 13);
            // 
            // layoutControlItem_Destino
            // 
            this.layoutControlItem_Destino.Control = this.radioGroup_Destino;
            this.layoutControlItem_Destino.Location = new System.Drawing.Point(350, 127);
            this.layoutControlItem_Destino.Name = "layoutControlItem_Destino";
            this.layoutControlItem_Destino.Size = new System.Drawing.Size(260, 42);
            this.layoutControlItem_Destino.Text = "Incluir em:";
            this.layoutControlItem_Destino.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Destino.TextSize = new System.Drawing.Size(88, 13);
            // 
            // layoutControlItem_Numero
            // 
            this.layoutControlItem_Numero.Control = this.textEdit_Numero;
            this.layoutControlItem_Numero.Location = new System.Drawing.Point(610, 127);
            this.layoutControlItem_Numero.Name = "layoutControlItem_Numero";
            this.layoutControlItem_Numero.Size = new System.Drawing.Size(160, 42);
            this.layoutControlItem_Numero.Text = "Nº do documento:";
            this.layoutControlItem_Numero.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Numero.TextSize = new System.Drawing.Size(88, 13);
            // 
            // emptySpaceItem_Destino
            // 
            this.emptySpaceItem_Destino.Location = new System.Drawing.Point(770, 127);
            this.emptySpaceItem_Destino.Name = "emptySpaceItem_Destino";
            this.emptySpaceItem_Destino.Size = new System.Drawing.Size(410, 42);
            // 
            // layoutControlItem_Previa
            // 
            this.layoutControlItem_Previa.Control = this.gridControl_Previa;
            this.layoutControlItem_Previa.Location = new System.Drawing.Point(0, 169);
            this.layoutControlItem_Previa.Name = "layoutControlItem_Previa";
            this.layoutControlItem_Previa.Size = new System.Drawing.Size(1180, 434);
            this.layoutControlItem_Previa.TextVisible = false;
            // 
            // layoutControlItem_Resumo
            // 
            this.layoutControlItem_Resumo.Control = this.labelControl_Resumo;
            this.layoutControlItem_Resumo.Location = new System.Drawing.Point(0, 603);
            this.layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
            this.layoutControlItem_Resumo.Size = new System.Drawing.Size(1180, 17);
            this.layoutControlItem_Resumo.TextVisible = false;
            // 
            // frmImportacao_PDF
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 640);
            this.Controls.Add(this.layoutControl);
            this.Name = "frmImportacao_PDF";
            this.Text = "Pedido do Cliente em PDF";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_PDF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Layout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Destino.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Previa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Previa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sugestao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_PDF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_PDF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Layout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mapear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Destino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Destino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Previa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente;
        private DevExpress.XtraEditors.LabelControl labelControl_Sugestao;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_PDF;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Layout;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Mapear;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Destino;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraGrid.GridControl gridControl_Previa;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Previa;
        private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Cliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Sugestao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_PDF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_PDF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Layout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mapear;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Destino;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Destino;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Previa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resumo;
    }
}
