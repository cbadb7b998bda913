namespace BriveVan._Painel_Controle.Restricao_Asalreraa
{
    partial class frmRestricao_Asalreraa_Alcadas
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

        #region Código gerado pelo Designer do Windows Forms

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de códigos.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRestricao_Asalreraa_Alcadas));
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Excluir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Alterar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Incluir = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Instrucoes = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Alcadas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Alcadas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Teto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Alterado_Por = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Alteracao = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Alcadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Alcadas)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Excluir);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Alterar);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Incluir);
            this.panelControl_Botoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Botoes.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Size = new System.Drawing.Size(684, 36);
            this.panelControl_Botoes.TabIndex = 0;
            // 
            // simpleButton_Excluir
            // 
            this.simpleButton_Excluir.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Excluir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Excluir.ImageOptions.SvgImage")));
            this.simpleButton_Excluir.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Excluir.Location = new System.Drawing.Point(202, 2);
            this.simpleButton_Excluir.Name = "simpleButton_Excluir";
            this.simpleButton_Excluir.Size = new System.Drawing.Size(100, 32);
            this.simpleButton_Excluir.TabIndex = 2;
            this.simpleButton_Excluir.Text = "Excluir";
            // 
            // simpleButton_Alterar
            // 
            this.simpleButton_Alterar.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Alterar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Alterar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Alterar.ImageOptions.SvgImage")));
            this.simpleButton_Alterar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Alterar.Location = new System.Drawing.Point(102, 2);
            this.simpleButton_Alterar.Name = "simpleButton_Alterar";
            this.simpleButton_Alterar.Size = new System.Drawing.Size(100, 32);
            this.simpleButton_Alterar.TabIndex = 1;
            this.simpleButton_Alterar.Text = "Alterar";
            // 
            // simpleButton_Incluir
            // 
            this.simpleButton_Incluir.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Incluir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Incluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Incluir.ImageOptions.SvgImage")));
            this.simpleButton_Incluir.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Incluir.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Incluir.Name = "simpleButton_Incluir";
            this.simpleButton_Incluir.Size = new System.Drawing.Size(100, 32);
            this.simpleButton_Incluir.TabIndex = 0;
            this.simpleButton_Incluir.Text = "Incluir";
            // 
            // labelControl_Instrucoes
            // 
            this.labelControl_Instrucoes.Appearance.Options.UseTextOptions = true;
            this.labelControl_Instrucoes.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Instrucoes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Instrucoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Instrucoes.Location = new System.Drawing.Point(0, 36);
            this.labelControl_Instrucoes.Name = "labelControl_Instrucoes";
            this.labelControl_Instrucoes.Padding = new System.Windows.Forms.Padding(8, 6, 8, 6);
            this.labelControl_Instrucoes.Size = new System.Drawing.Size(684, 25);
            this.labelControl_Instrucoes.TabIndex = 3;
            this.labelControl_Instrucoes.Text = "{0}";
            // 
            // gridControl_Alcadas
            // 
            this.gridControl_Alcadas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Alcadas.Location = new System.Drawing.Point(0, 61);
            this.gridControl_Alcadas.MainView = this.gridView_Alcadas;
            this.gridControl_Alcadas.Name = "gridControl_Alcadas";
            this.gridControl_Alcadas.Size = new System.Drawing.Size(684, 300);
            this.gridControl_Alcadas.TabIndex = 1;
            this.gridControl_Alcadas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Alcadas});
            // 
            // gridView_Alcadas
            // 
            this.gridView_Alcadas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Usuario,
            this.gridColumn_Teto,
            this.gridColumn_Alterado_Por,
            this.gridColumn_Data_Alteracao});
            this.gridView_Alcadas.GridControl = this.gridControl_Alcadas;
            this.gridView_Alcadas.Name = "gridView_Alcadas";
            // 
            // gridColumn_Usuario
            // 
            this.gridColumn_Usuario.Caption = "Usuário";
            this.gridColumn_Usuario.FieldName = "Usuario";
            this.gridColumn_Usuario.Name = "gridColumn_Usuario";
            this.gridColumn_Usuario.Visible = true;
            this.gridColumn_Usuario.VisibleIndex = 0;
            this.gridColumn_Usuario.Width = 220;
            // 
            // gridColumn_Teto
            // 
            this.gridColumn_Teto.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Teto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Teto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Teto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Teto.Caption = "Teto";
            this.gridColumn_Teto.FieldName = "Teto";
            this.gridColumn_Teto.Name = "gridColumn_Teto";
            this.gridColumn_Teto.Visible = true;
            this.gridColumn_Teto.VisibleIndex = 1;
            this.gridColumn_Teto.Width = 120;
            // 
            // gridColumn_Alterado_Por
            // 
            this.gridColumn_Alterado_Por.Caption = "Alterado por";
            this.gridColumn_Alterado_Por.FieldName = "Alterado_Por";
            this.gridColumn_Alterado_Por.Name = "gridColumn_Alterado_Por";
            this.gridColumn_Alterado_Por.Visible = true;
            this.gridColumn_Alterado_Por.VisibleIndex = 2;
            this.gridColumn_Alterado_Por.Width = 160;
            // 
            // gridColumn_Data_Alteracao
            // 
            this.gridColumn_Data_Alteracao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Alteracao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Alteracao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Alteracao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Alteracao.Caption = "Em";
            this.gridColumn_Data_Alteracao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Data_Alteracao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Alteracao.FieldName = "cpdal_data_alteracao";
            this.gridColumn_Data_Alteracao.Name = "gridColumn_Data_Alteracao";
            this.gridColumn_Data_Alteracao.Visible = true;
            this.gridColumn_Data_Alteracao.VisibleIndex = 3;
            this.gridColumn_Data_Alteracao.Width = 110;
            // 
            // frmRestricao_Asalreraa_Alcadas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 361);
            this.Controls.Add(this.gridControl_Alcadas);
            this.Controls.Add(this.labelControl_Instrucoes);
            this.Controls.Add(this.panelControl_Botoes);
            this.Name = "frmRestricao_Asalreraa_Alcadas";
            this.Text = "Alçadas de Liberação";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Alcadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Alcadas)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Incluir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Alterar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Excluir;
        private DevExpress.XtraEditors.LabelControl labelControl_Instrucoes;
        private DevExpress.XtraGrid.GridControl gridControl_Alcadas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Alcadas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Usuario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Teto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Alterado_Por;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Alteracao;
    }
}
