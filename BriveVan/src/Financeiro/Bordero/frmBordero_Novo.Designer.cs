using System.Windows.Forms;

namespace BriveVan.Financeiro.Bordero
{
    partial class frmBordero_Novo
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBordero_Novo));
            gridControl_Bordero = new DevExpress.XtraGrid.GridControl();
            gridView_Bordero = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Beneficiario = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor_Liquido = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor_Liberado = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemTextEdit_Valor_Liberado = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            panelControl_Observacoes = new DevExpress.XtraEditors.PanelControl();
            memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            labelControl_Observacoes = new DevExpress.XtraEditors.LabelControl();
            labelControl_Alerta = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)gridControl_Bordero).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Bordero).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit_Valor_Liberado).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Observacoes).BeginInit();
            panelControl_Observacoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).BeginInit();
            SuspendLayout();
            // 
            // gridControl_Bordero
            // 
            gridControl_Bordero.Dock = DockStyle.Fill;
            gridControl_Bordero.Location = new System.Drawing.Point(0, 30);
            gridControl_Bordero.MainView = gridView_Bordero;
            gridControl_Bordero.Name = "gridControl_Bordero";
            gridControl_Bordero.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemTextEdit_Valor_Liberado });
            gridControl_Bordero.Size = new System.Drawing.Size(929, 350);
            gridControl_Bordero.TabIndex = 0;
            gridControl_Bordero.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Bordero });
            // 
            // gridView_Bordero
            // 
            gridView_Bordero.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Documento, gridColumn_Vencimento, gridColumn_Beneficiario, gridColumn_Valor_Liquido, gridColumn_Valor_Liberado });
            gridView_Bordero.GridControl = gridControl_Bordero;
            gridView_Bordero.Name = "gridView_Bordero";
            gridView_Bordero.OptionsView.AutoCalcPreviewLineCount = true;
            gridView_Bordero.OptionsView.ShowFooter = true;
            gridView_Bordero.OptionsView.ShowPreview = true;
            gridView_Bordero.PreviewFieldName = "GridCol_Conflito";
            // 
            // gridColumn_Documento
            // 
            gridColumn_Documento.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Documento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Documento.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Documento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Documento.Caption = "Documento";
            gridColumn_Documento.FieldName = "GridCol_Documento";
            gridColumn_Documento.Name = "gridColumn_Documento";
            gridColumn_Documento.OptionsColumn.AllowEdit = false;
            gridColumn_Documento.OptionsColumn.FixedWidth = true;
            gridColumn_Documento.Visible = true;
            gridColumn_Documento.VisibleIndex = 0;
            gridColumn_Documento.Width = 120;
            // 
            // gridColumn_Vencimento
            // 
            gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Vencimento.Caption = "Vencimento";
            gridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Vencimento.FieldName = "GridCol_Vencimento";
            gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            gridColumn_Vencimento.OptionsColumn.AllowEdit = false;
            gridColumn_Vencimento.OptionsColumn.FixedWidth = true;
            gridColumn_Vencimento.Visible = true;
            gridColumn_Vencimento.VisibleIndex = 1;
            gridColumn_Vencimento.Width = 90;
            // 
            // gridColumn_Beneficiario
            // 
            gridColumn_Beneficiario.Caption = "Beneficiário";
            gridColumn_Beneficiario.FieldName = "GridCol_Beneficiario";
            gridColumn_Beneficiario.Name = "gridColumn_Beneficiario";
            gridColumn_Beneficiario.OptionsColumn.AllowEdit = false;
            gridColumn_Beneficiario.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Beneficiario", "{0} títulos no borderô...") });
            gridColumn_Beneficiario.Visible = true;
            gridColumn_Beneficiario.VisibleIndex = 2;
            gridColumn_Beneficiario.Width = 300;
            // 
            // gridColumn_Valor_Liquido
            // 
            gridColumn_Valor_Liquido.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor_Liquido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_Liquido.Caption = "Valor Líquido";
            gridColumn_Valor_Liquido.DisplayFormat.FormatString = "{0:C2}";
            gridColumn_Valor_Liquido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor_Liquido.FieldName = "GridCol_Valor_Liquido";
            gridColumn_Valor_Liquido.Name = "gridColumn_Valor_Liquido";
            gridColumn_Valor_Liquido.OptionsColumn.AllowEdit = false;
            gridColumn_Valor_Liquido.OptionsColumn.FixedWidth = true;
            gridColumn_Valor_Liquido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Footer, "GridCol_Valor_Liquido", "{0:C2}") });
            gridColumn_Valor_Liquido.Visible = true;
            gridColumn_Valor_Liquido.VisibleIndex = 3;
            gridColumn_Valor_Liquido.Width = 120;
            // 
            // gridColumn_Valor_Liberado
            // 
            gridColumn_Valor_Liberado.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor_Liberado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_Liberado.Caption = "Valor a Liquidar";
            gridColumn_Valor_Liberado.ColumnEdit = repositoryItemTextEdit_Valor_Liberado;
            gridColumn_Valor_Liberado.DisplayFormat.FormatString = "{0:C2}";
            gridColumn_Valor_Liberado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor_Liberado.FieldName = "GridCol_Valor_Liberado";
            gridColumn_Valor_Liberado.Name = "gridColumn_Valor_Liberado";
            gridColumn_Valor_Liberado.OptionsColumn.FixedWidth = true;
            gridColumn_Valor_Liberado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Footer, "GridCol_Valor_Liberado", "{0:C2}") });
            gridColumn_Valor_Liberado.Visible = true;
            gridColumn_Valor_Liberado.VisibleIndex = 4;
            gridColumn_Valor_Liberado.Width = 120;
            // 
            // repositoryItemTextEdit_Valor_Liberado
            // 
            repositoryItemTextEdit_Valor_Liberado.Appearance.Options.UseTextOptions = true;
            repositoryItemTextEdit_Valor_Liberado.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            repositoryItemTextEdit_Valor_Liberado.AutoHeight = false;
            repositoryItemTextEdit_Valor_Liberado.Mask.BeepOnError = true;
            repositoryItemTextEdit_Valor_Liberado.Mask.EditMask = "n2";
            repositoryItemTextEdit_Valor_Liberado.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemTextEdit_Valor_Liberado.Mask.UseMaskAsDisplayFormat = true;
            repositoryItemTextEdit_Valor_Liberado.Name = "repositoryItemTextEdit_Valor_Liberado";
            // 
            // panelControl_Observacoes
            // 
            panelControl_Observacoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Observacoes.Controls.Add(memoEdit_Observacoes);
            panelControl_Observacoes.Controls.Add(labelControl_Observacoes);
            panelControl_Observacoes.Dock = DockStyle.Bottom;
            panelControl_Observacoes.Location = new System.Drawing.Point(0, 380);
            panelControl_Observacoes.Name = "panelControl_Observacoes";
            panelControl_Observacoes.Size = new System.Drawing.Size(929, 84);
            panelControl_Observacoes.TabIndex = 1;
            // 
            // memoEdit_Observacoes
            // 
            memoEdit_Observacoes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            memoEdit_Observacoes.Location = new System.Drawing.Point(4, 22);
            memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            memoEdit_Observacoes.Size = new System.Drawing.Size(921, 58);
            memoEdit_Observacoes.TabIndex = 0;
            // 
            // labelControl_Observacoes
            // 
            labelControl_Observacoes.Location = new System.Drawing.Point(4, 4);
            labelControl_Observacoes.Name = "labelControl_Observacoes";
            labelControl_Observacoes.Size = new System.Drawing.Size(63, 13);
            labelControl_Observacoes.TabIndex = 1;
            labelControl_Observacoes.Text = "Observações";
            // 
            // labelControl_Alerta
            // 
            labelControl_Alerta.Appearance.BackColor = System.Drawing.SystemColors.Info;
            labelControl_Alerta.Appearance.Options.UseBackColor = true;
            labelControl_Alerta.Appearance.Options.UseTextOptions = true;
            labelControl_Alerta.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelControl_Alerta.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Alerta.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            labelControl_Alerta.Dock = DockStyle.Top;
            labelControl_Alerta.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            labelControl_Alerta.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("labelControl1.ImageOptions.SvgImage");
            labelControl_Alerta.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            labelControl_Alerta.Location = new System.Drawing.Point(0, 0);
            labelControl_Alerta.Name = "labelControl_Alerta";
            labelControl_Alerta.Size = new System.Drawing.Size(929, 30);
            labelControl_Alerta.TabIndex = 20;
            labelControl_Alerta.Text = "ATENÇÃO! Existem alertas em um ou mais títulos que precisam ser observados antes de prosseguir.";
            // 
            // frmBordero_Novo
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(929, 464);
            Controls.Add(gridControl_Bordero);
            Controls.Add(labelControl_Alerta);
            Controls.Add(panelControl_Observacoes);
            Name = "frmBordero_Novo";
            Text = "Novo Borderô de Pagamento";
            ((System.ComponentModel.ISupportInitialize)gridControl_Bordero).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Bordero).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit_Valor_Liberado).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Observacoes).EndInit();
            panelControl_Observacoes.ResumeLayout(false);
            panelControl_Observacoes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl_Bordero;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Bordero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Beneficiario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Liquido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Liberado;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Valor_Liberado;
        private DevExpress.XtraEditors.PanelControl panelControl_Observacoes;
        private DevExpress.XtraEditors.LabelControl labelControl_Observacoes;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.LabelControl labelControl_Alerta;
    }
}
