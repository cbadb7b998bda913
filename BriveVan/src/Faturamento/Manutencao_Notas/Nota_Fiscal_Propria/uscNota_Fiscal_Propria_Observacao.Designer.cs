namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNota_Fiscal_Propria_Observacao
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Component Designer

        /// <summary> 
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscNota_Fiscal_Propria_Observacao));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Historico_Fiscal = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit();
            this.simpleButton_Aplicar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Somar = new DevExpress.XtraEditors.SimpleButton();
            this.memoEdit_Texto = new DevExpress.XtraEditors.MemoEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Titulo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Historico = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Aplicar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Somar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Texto = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Texto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Titulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aplicar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Somar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Historico_Fiscal);
            this.layoutControl1.Controls.Add(this.simpleButton_Aplicar);
            this.layoutControl1.Controls.Add(this.simpleButton_Somar);
            this.layoutControl1.Controls.Add(this.memoEdit_Texto);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(800, 130);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // caltarixFiltro_Historico_Fiscal
            // 
            this.caltarixFiltro_Historico_Fiscal.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Historico_Fiscal.Location = new System.Drawing.Point(7, 28);
            this.caltarixFiltro_Historico_Fiscal.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Historico_Fiscal.Name = "caltarixFiltro_Historico_Fiscal";
            this.caltarixFiltro_Historico_Fiscal.Size = new System.Drawing.Size(566, 22);
            this.caltarixFiltro_Historico_Fiscal.TabIndex = 4;
            // 
            // simpleButton_Aplicar
            // 
            this.simpleButton_Aplicar.Enabled = false;
            this.simpleButton_Aplicar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter; this.simpleButton_Aplicar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Aplicar.ImageOptions.SvgImage")));
            this.simpleButton_Aplicar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Aplicar.Location = new System.Drawing.Point(577, 28);
            this.simpleButton_Aplicar.Name = "simpleButton_Aplicar";
            this.simpleButton_Aplicar.Size = new System.Drawing.Size(106, 22);
            this.simpleButton_Aplicar.StyleController = this.layoutControl1;
            this.simpleButton_Aplicar.TabIndex = 5;
            this.simpleButton_Aplicar.Text = "Aplicar Histórico";
            // 
            // simpleButton_Somar
            // 
            this.simpleButton_Somar.Enabled = false;
            this.simpleButton_Somar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter; this.simpleButton_Somar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Somar.ImageOptions.SvgImage")));
            this.simpleButton_Somar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Somar.Location = new System.Drawing.Point(687, 28);
            this.simpleButton_Somar.Name = "simpleButton_Somar";
            this.simpleButton_Somar.Size = new System.Drawing.Size(106, 22);
            this.simpleButton_Somar.StyleController = this.layoutControl1;
            this.simpleButton_Somar.TabIndex = 6;
            this.simpleButton_Somar.Text = "Somar Histórico";
            // 
            // memoEdit_Texto
            // 
            this.memoEdit_Texto.Location = new System.Drawing.Point(7, 54);
            this.memoEdit_Texto.Name = "memoEdit_Texto";
            this.memoEdit_Texto.Properties.ReadOnly = true;
            this.memoEdit_Texto.Size = new System.Drawing.Size(786, 69);
            this.memoEdit_Texto.StyleController = this.layoutControl1;
            this.memoEdit_Texto.TabIndex = 7;
            this.memoEdit_Texto.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Titulo});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(800, 130);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Titulo
            // 
            this.layoutControlGroup_Titulo.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Titulo.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Titulo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Historico,
            this.layoutControlItem_Aplicar,
            this.layoutControlItem_Somar,
            this.layoutControlItem_Texto});
            this.layoutControlGroup_Titulo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Titulo.Name = "layoutControlGroup_Titulo";
            this.layoutControlGroup_Titulo.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Titulo.Size = new System.Drawing.Size(800, 130);
            this.layoutControlGroup_Titulo.Text = "Observações";
            // 
            // layoutControlItem_Historico
            // 
            this.layoutControlItem_Historico.Control = this.caltarixFiltro_Historico_Fiscal;
            this.layoutControlItem_Historico.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Historico.Name = "layoutControlItem_Historico";
            this.layoutControlItem_Historico.Size = new System.Drawing.Size(570, 26);
            this.layoutControlItem_Historico.TextVisible = false;
            // 
            // layoutControlItem_Aplicar
            // 
            this.layoutControlItem_Aplicar.Control = this.simpleButton_Aplicar;
            this.layoutControlItem_Aplicar.Location = new System.Drawing.Point(570, 0);
            this.layoutControlItem_Aplicar.MaxSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Aplicar.MinSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Aplicar.Name = "layoutControlItem_Aplicar";
            this.layoutControlItem_Aplicar.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Aplicar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Aplicar.TextVisible = false;
            // 
            // layoutControlItem_Somar
            // 
            this.layoutControlItem_Somar.Control = this.simpleButton_Somar;
            this.layoutControlItem_Somar.Location = new System.Drawing.Point(680, 0);
            this.layoutControlItem_Somar.MaxSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Somar.MinSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Somar.Name = "layoutControlItem_Somar";
            this.layoutControlItem_Somar.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Somar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Somar.TextVisible = false;
            // 
            // layoutControlItem_Texto
            // 
            this.layoutControlItem_Texto.Control = this.memoEdit_Texto;
            this.layoutControlItem_Texto.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Texto.Name = "layoutControlItem_Texto";
            this.layoutControlItem_Texto.Size = new System.Drawing.Size(790, 73);
            this.layoutControlItem_Texto.TextVisible = false;
            // 
            // uscNota_Fiscal_Propria_Observacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Observacao";
            this.Size = new System.Drawing.Size(800, 130);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Texto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Titulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aplicar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Somar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit caltarixFiltro_Historico_Fiscal;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Aplicar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Somar;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Texto;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Titulo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aplicar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Somar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto;
    }
}
