
namespace ValroZa.Updater
{
    partial class frmUpdater_Importacao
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
            DevExpress.XtraGrid.GridFormatRule formatRule = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.labelControl_Arquivo = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Lotes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Lotes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Importar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit_Importar = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn_Lote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Linha = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Trecho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tamanho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aviso = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Importar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Lotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Lotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Importar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl_Arquivo
            // 
            this.labelControl_Arquivo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Arquivo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Arquivo.Location = new System.Drawing.Point(0, 0);
            this.labelControl_Arquivo.Name = "labelControl_Arquivo";
            this.labelControl_Arquivo.Padding = new System.Windows.Forms.Padding(12, 10, 12, 10);
            this.labelControl_Arquivo.Size = new System.Drawing.Size(900, 33);
            this.labelControl_Arquivo.TabIndex = 0;
            this.labelControl_Arquivo.Text = "Arquivo";
            // 
            // gridControl_Lotes
            // 
            this.gridControl_Lotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Lotes.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Lotes.MainView = this.gridView_Lotes;
            this.gridControl_Lotes.Name = "gridControl_Lotes";
            this.gridControl_Lotes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit_Importar});
            this.gridControl_Lotes.Size = new System.Drawing.Size(900, 477);
            this.gridControl_Lotes.TabIndex = 0;
            this.gridControl_Lotes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Lotes});
            // 
            // gridView_Lotes
            // 
            this.gridView_Lotes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Importar,
            this.gridColumn_Lote,
            this.gridColumn_Linha,
            this.gridColumn_Trecho,
            this.gridColumn_Tamanho,
            this.gridColumn_Aviso});
            formatRule.Column = this.gridColumn_Aviso;
            formatRule.ColumnApplyTo = this.gridColumn_Aviso;
            formatRule.Name = "Format_Aviso";
            formatConditionRuleExpression.Expression = "[Aviso] <> \'\'";
            formatConditionRuleExpression.PredefinedName = "Yellow Fill, Yellow Text";
            formatRule.Rule = formatConditionRuleExpression;
            this.gridView_Lotes.FormatRules.Add(formatRule);
            this.gridView_Lotes.GridControl = this.gridControl_Lotes;
            this.gridView_Lotes.Name = "gridView_Lotes";
            this.gridView_Lotes.OptionsCustomization.AllowSort = false;
            this.gridView_Lotes.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Importar
            // 
            this.gridColumn_Importar.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Importar.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Importar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Importar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Importar.Caption = "Importar";
            this.gridColumn_Importar.ColumnEdit = this.repositoryItemCheckEdit_Importar;
            this.gridColumn_Importar.FieldName = "Importar";
            this.gridColumn_Importar.Name = "gridColumn_Importar";
            this.gridColumn_Importar.OptionsColumn.FixedWidth = true;
            this.gridColumn_Importar.Visible = true;
            this.gridColumn_Importar.VisibleIndex = 0;
            this.gridColumn_Importar.Width = 60;
            // 
            // repositoryItemCheckEdit_Importar
            // 
            this.repositoryItemCheckEdit_Importar.AutoHeight = false;
            this.repositoryItemCheckEdit_Importar.Name = "repositoryItemCheckEdit_Importar";
            // 
            // gridColumn_Lote
            // 
            this.gridColumn_Lote.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Lote.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Lote.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Lote.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Lote.Caption = "Lote";
            this.gridColumn_Lote.FieldName = "Lote";
            this.gridColumn_Lote.Name = "gridColumn_Lote";
            this.gridColumn_Lote.OptionsColumn.AllowEdit = false;
            this.gridColumn_Lote.OptionsColumn.FixedWidth = true;
            this.gridColumn_Lote.Visible = true;
            this.gridColumn_Lote.VisibleIndex = 1;
            this.gridColumn_Lote.Width = 50;
            // 
            // gridColumn_Linha
            // 
            this.gridColumn_Linha.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Linha.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Linha.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Linha.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Linha.Caption = "Linha";
            this.gridColumn_Linha.FieldName = "Linha";
            this.gridColumn_Linha.Name = "gridColumn_Linha";
            this.gridColumn_Linha.OptionsColumn.AllowEdit = false;
            this.gridColumn_Linha.OptionsColumn.FixedWidth = true;
            this.gridColumn_Linha.Visible = true;
            this.gridColumn_Linha.VisibleIndex = 2;
            this.gridColumn_Linha.Width = 60;
            // 
            // gridColumn_Trecho
            // 
            this.gridColumn_Trecho.Caption = "Trecho do SQL";
            this.gridColumn_Trecho.FieldName = "Trecho";
            this.gridColumn_Trecho.Name = "gridColumn_Trecho";
            this.gridColumn_Trecho.OptionsColumn.AllowEdit = false;
            this.gridColumn_Trecho.Visible = true;
            this.gridColumn_Trecho.VisibleIndex = 3;
            this.gridColumn_Trecho.Width = 400;
            // 
            // gridColumn_Tamanho
            // 
            this.gridColumn_Tamanho.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Tamanho.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Tamanho.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tamanho.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Tamanho.Caption = "Caracteres";
            this.gridColumn_Tamanho.FieldName = "Tamanho";
            this.gridColumn_Tamanho.Name = "gridColumn_Tamanho";
            this.gridColumn_Tamanho.OptionsColumn.AllowEdit = false;
            this.gridColumn_Tamanho.OptionsColumn.FixedWidth = true;
            this.gridColumn_Tamanho.Visible = true;
            this.gridColumn_Tamanho.VisibleIndex = 4;
            this.gridColumn_Tamanho.Width = 75;
            // 
            // gridColumn_Aviso
            // 
            this.gridColumn_Aviso.Caption = "Aviso";
            this.gridColumn_Aviso.FieldName = "Aviso";
            this.gridColumn_Aviso.Name = "gridColumn_Aviso";
            this.gridColumn_Aviso.OptionsColumn.AllowEdit = false;
            this.gridColumn_Aviso.Visible = true;
            this.gridColumn_Aviso.VisibleIndex = 5;
            this.gridColumn_Aviso.Width = 250;
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.Controls.Add(this.labelControl_Resumo);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Importar);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Cancelar);
            this.panelControl_Botoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Botoes.Location = new System.Drawing.Point(0, 510);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Size = new System.Drawing.Size(900, 50);
            this.panelControl_Botoes.TabIndex = 2;
            // 
            // labelControl_Resumo
            // 
            this.labelControl_Resumo.Location = new System.Drawing.Point(12, 18);
            this.labelControl_Resumo.Name = "labelControl_Resumo";
            this.labelControl_Resumo.Size = new System.Drawing.Size(40, 13);
            this.labelControl_Resumo.TabIndex = 0;
            this.labelControl_Resumo.Text = "Resumo";
            // 
            // simpleButton_Importar
            // 
            this.simpleButton_Importar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Importar.Location = new System.Drawing.Point(684, 11);
            this.simpleButton_Importar.Name = "simpleButton_Importar";
            this.simpleButton_Importar.Size = new System.Drawing.Size(96, 28);
            this.simpleButton_Importar.TabIndex = 1;
            this.simpleButton_Importar.Text = "Importar";
            // 
            // simpleButton_Cancelar
            // 
            this.simpleButton_Cancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancelar.Location = new System.Drawing.Point(792, 11);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new System.Drawing.Size(96, 28);
            this.simpleButton_Cancelar.TabIndex = 2;
            this.simpleButton_Cancelar.Text = "Cancelar";
            // 
            // frmUpdater_Importacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancelar;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.gridControl_Lotes);
            this.Controls.Add(this.panelControl_Botoes);
            this.Controls.Add(this.labelControl_Arquivo);
            this.MinimizeBox = false;
            this.Name = "frmUpdater_Importacao";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pacotes do Updater - Importar SQL";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Lotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Lotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Importar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            this.panelControl_Botoes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Arquivo;
        private DevExpress.XtraGrid.GridControl gridControl_Lotes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Lotes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Importar;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Importar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Lote;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Linha;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Trecho;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tamanho;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aviso;
        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Importar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancelar;
    }
}
