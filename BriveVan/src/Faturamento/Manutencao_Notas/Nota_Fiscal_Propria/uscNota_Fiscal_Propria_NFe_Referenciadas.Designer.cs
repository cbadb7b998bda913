namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNota_Fiscal_Propria_NFe_Referenciadas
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscNota_Fiscal_Propria_NFe_Referenciadas));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Referenciadas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Referenciadas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Origem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Chave_Manual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nossa_Nota_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nota_Terceiros_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton_Referenciar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Limpar = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Referenciadas = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Botoes_Acima = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Referenciar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Limpar = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Botoes = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Referenciadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Referenciadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Referenciadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Botoes_Acima)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Referenciar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Limpar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Botoes)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridControl_Referenciadas);
            this.layoutControl1.Controls.Add(this.simpleButton_Referenciar);
            this.layoutControl1.Controls.Add(this.simpleButton_Limpar);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(994, 140);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridControl_Referenciadas
            // 
            this.gridControl_Referenciadas.Location = new System.Drawing.Point(2, 18);
            this.gridControl_Referenciadas.MainView = this.gridView_Referenciadas;
            this.gridControl_Referenciadas.Name = "gridControl_Referenciadas";
            this.gridControl_Referenciadas.Size = new System.Drawing.Size(880, 120);
            this.gridControl_Referenciadas.TabIndex = 4;
            this.gridControl_Referenciadas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Referenciadas});
            // 
            // gridView_Referenciadas
            // 
            this.gridView_Referenciadas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_ID,
            this.gridColumn_Origem,
            this.gridColumn_Numero,
            this.gridColumn_Emissao,
            this.gridColumn_Chave_Manual,
            this.gridColumn_Nossa_Nota_ID,
            this.gridColumn_Nota_Terceiros_ID});
            this.gridView_Referenciadas.GridControl = this.gridControl_Referenciadas;
            this.gridView_Referenciadas.Name = "gridView_Referenciadas";
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "GridCol_ID";
            this.gridColumn_ID.Name = "gridColumn_ID";
            this.gridColumn_ID.Width = 60;
            // 
            // gridColumn_Origem
            // 
            this.gridColumn_Origem.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Origem.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Origem.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Origem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Origem.Caption = "Origem";
            this.gridColumn_Origem.FieldName = "GridCol_Origem";
            this.gridColumn_Origem.Name = "gridColumn_Origem";
            this.gridColumn_Origem.Visible = true;
            this.gridColumn_Origem.VisibleIndex = 0;
            this.gridColumn_Origem.Width = 160;
            // 
            // gridColumn_Numero
            // 
            this.gridColumn_Numero.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Numero.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Numero.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Numero.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Numero.Caption = "Número";
            this.gridColumn_Numero.FieldName = "GridCol_Numero";
            this.gridColumn_Numero.Name = "gridColumn_Numero";
            this.gridColumn_Numero.Visible = true;
            this.gridColumn_Numero.VisibleIndex = 1;
            this.gridColumn_Numero.Width = 160;
            // 
            // gridColumn_Emissao
            // 
            this.gridColumn_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.Caption = "Emissão";
            this.gridColumn_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Emissao.FieldName = "GridCol_Emissao";
            this.gridColumn_Emissao.Name = "gridColumn_Emissao";
            this.gridColumn_Emissao.Visible = true;
            this.gridColumn_Emissao.VisibleIndex = 2;
            this.gridColumn_Emissao.Width = 120;
            // 
            // gridColumn_Chave_Manual
            // 
            this.gridColumn_Chave_Manual.Caption = "Chave de Acesso Informada";
            this.gridColumn_Chave_Manual.FieldName = "GridCol_Chave_Manual";
            this.gridColumn_Chave_Manual.Name = "gridColumn_Chave_Manual";
            this.gridColumn_Chave_Manual.Visible = true;
            this.gridColumn_Chave_Manual.VisibleIndex = 3;
            this.gridColumn_Chave_Manual.Width = 330;
            // 
            // gridColumn_Nossa_Nota_ID
            // 
            this.gridColumn_Nossa_Nota_ID.Caption = "Nossa Nota";
            this.gridColumn_Nossa_Nota_ID.FieldName = "GridCol_Nossa_Nota_ID";
            this.gridColumn_Nossa_Nota_ID.Name = "gridColumn_Nossa_Nota_ID";
            this.gridColumn_Nossa_Nota_ID.Width = 60;
            // 
            // gridColumn_Nota_Terceiros_ID
            // 
            this.gridColumn_Nota_Terceiros_ID.Caption = "Nota de Terceiros";
            this.gridColumn_Nota_Terceiros_ID.FieldName = "GridCol_Nota_Terceiros_ID";
            this.gridColumn_Nota_Terceiros_ID.Name = "gridColumn_Nota_Terceiros_ID";
            this.gridColumn_Nota_Terceiros_ID.Width = 60;
            // 
            // simpleButton_Referenciar
            // 
            this.simpleButton_Referenciar.Enabled = false;
            this.simpleButton_Referenciar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Referenciar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Referenciar.ImageOptions.SvgImage")));
            this.simpleButton_Referenciar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Referenciar.Location = new System.Drawing.Point(886, 18);
            this.simpleButton_Referenciar.Name = "simpleButton_Referenciar";
            this.simpleButton_Referenciar.Size = new System.Drawing.Size(106, 22);
            this.simpleButton_Referenciar.StyleController = this.layoutControl1;
            this.simpleButton_Referenciar.TabIndex = 5;
            this.simpleButton_Referenciar.Text = "Referenciar";
            // 
            // simpleButton_Limpar
            // 
            this.simpleButton_Limpar.Enabled = false;
            this.simpleButton_Limpar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Limpar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Limpar.ImageOptions.SvgImage")));
            this.simpleButton_Limpar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Limpar.Location = new System.Drawing.Point(886, 44);
            this.simpleButton_Limpar.Name = "simpleButton_Limpar";
            this.simpleButton_Limpar.Size = new System.Drawing.Size(106, 22);
            this.simpleButton_Limpar.StyleController = this.layoutControl1;
            this.simpleButton_Limpar.TabIndex = 6;
            this.simpleButton_Limpar.Text = "Limpar";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Referenciadas,
            this.emptySpaceItem_Botoes_Acima,
            this.layoutControlItem_Referenciar,
            this.layoutControlItem_Limpar,
            this.emptySpaceItem_Botoes});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(994, 140);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Referenciadas
            // 
            this.layoutControlItem_Referenciadas.Control = this.gridControl_Referenciadas;
            this.layoutControlItem_Referenciadas.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Referenciadas.Name = "layoutControlItem_Referenciadas";
            this.layoutControlItem_Referenciadas.Size = new System.Drawing.Size(884, 140);
            this.layoutControlItem_Referenciadas.Text = "Documento Referenciado:";
            this.layoutControlItem_Referenciadas.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Referenciadas.TextSize = new System.Drawing.Size(125, 13);
            // 
            // emptySpaceItem_Botoes_Acima
            // 
            this.emptySpaceItem_Botoes_Acima.Location = new System.Drawing.Point(884, 0);
            this.emptySpaceItem_Botoes_Acima.Name = "emptySpaceItem_Botoes_Acima";
            this.emptySpaceItem_Botoes_Acima.Size = new System.Drawing.Size(110, 16);
            // 
            // layoutControlItem_Referenciar
            // 
            this.layoutControlItem_Referenciar.Control = this.simpleButton_Referenciar;
            this.layoutControlItem_Referenciar.Location = new System.Drawing.Point(884, 16);
            this.layoutControlItem_Referenciar.MaxSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Referenciar.MinSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Referenciar.Name = "layoutControlItem_Referenciar";
            this.layoutControlItem_Referenciar.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Referenciar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Referenciar.TextVisible = false;
            // 
            // layoutControlItem_Limpar
            // 
            this.layoutControlItem_Limpar.Control = this.simpleButton_Limpar;
            this.layoutControlItem_Limpar.Location = new System.Drawing.Point(884, 42);
            this.layoutControlItem_Limpar.MaxSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Limpar.MinSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Limpar.Name = "layoutControlItem_Limpar";
            this.layoutControlItem_Limpar.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Limpar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Limpar.TextVisible = false;
            // 
            // emptySpaceItem_Botoes
            // 
            this.emptySpaceItem_Botoes.Location = new System.Drawing.Point(884, 68);
            this.emptySpaceItem_Botoes.Name = "emptySpaceItem_Botoes";
            this.emptySpaceItem_Botoes.Size = new System.Drawing.Size(110, 72);
            // 
            // uscNota_Fiscal_Propria_NFe_Referenciadas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_NFe_Referenciadas";
            this.Size = new System.Drawing.Size(994, 140);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Referenciadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Referenciadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Referenciadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Botoes_Acima)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Referenciar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Limpar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Botoes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Chave_Manual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nossa_Nota_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nota_Terceiros_ID;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Referenciadas;
        private DevExpress.XtraGrid.GridControl gridControl_Referenciadas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Referenciadas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Origem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Referenciar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Limpar;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Botoes_Acima;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Referenciar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Limpar;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Botoes;
    }
}
