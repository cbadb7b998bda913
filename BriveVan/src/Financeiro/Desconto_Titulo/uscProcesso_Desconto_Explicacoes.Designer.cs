using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BriveVan.Financeiro.Desconto_Titulo
{
    partial class uscProcesso_Desconto_Explicacoes
    {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.LabelControl labelControl_Introducao;

        private DevExpress.XtraEditors.LabelControl labelControl_Situacoes;
        private DevExpress.XtraGrid.GridControl gridControl_Situacoes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Situacoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacoes_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacoes_Significado;

        private DevExpress.XtraEditors.LabelControl labelControl_Acoes;
        private DevExpress.XtraGrid.GridControl gridControl_Acoes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Acoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Acoes_Acao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Acoes_Vale_Para;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Acoes_O_Que_Faz;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Acoes_Confirmacao;

        private DevExpress.XtraEditors.LabelControl labelControl_Rodape;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Forms Designer

        private void InitializeComponent()
        {
            this.labelControl_Introducao = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Situacoes = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Situacoes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Situacoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Situacoes_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacoes_Significado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl_Acoes = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Acoes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Acoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Acoes_Acao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Acoes_Vale_Para = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Acoes_O_Que_Faz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Acoes_Confirmacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl_Rodape = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Situacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Situacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Acoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Acoes)).BeginInit();
            this.SuspendLayout();
            //
            // labelControl_Introducao
            //
            this.labelControl_Introducao.AllowHtmlString = true;
            this.labelControl_Introducao.Appearance.Options.UseTextOptions = true;
            this.labelControl_Introducao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Introducao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Introducao.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Introducao.Location = new System.Drawing.Point(10, 10);
            this.labelControl_Introducao.Name = "labelControl_Introducao";
            this.labelControl_Introducao.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.labelControl_Introducao.Size = new System.Drawing.Size(900, 80);
            this.labelControl_Introducao.TabIndex = 0;
            this.labelControl_Introducao.Text = "Introdução";
            //
            // labelControl_Situacoes
            //
            this.labelControl_Situacoes.AllowHtmlString = true;
            this.labelControl_Situacoes.Appearance.Options.UseTextOptions = true;
            this.labelControl_Situacoes.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Situacoes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Situacoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Situacoes.Location = new System.Drawing.Point(10, 90);
            this.labelControl_Situacoes.Name = "labelControl_Situacoes";
            this.labelControl_Situacoes.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.labelControl_Situacoes.Size = new System.Drawing.Size(900, 28);
            this.labelControl_Situacoes.TabIndex = 0;
            this.labelControl_Situacoes.Text = "<b>Situações de um título no processo</b>";
            //
            // gridControl_Situacoes
            //
            this.gridControl_Situacoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControl_Situacoes.Location = new System.Drawing.Point(10, 118);
            this.gridControl_Situacoes.MainView = this.gridView_Situacoes;
            this.gridControl_Situacoes.Name = "gridControl_Situacoes";
            this.gridControl_Situacoes.Size = new System.Drawing.Size(900, 150);
            this.gridControl_Situacoes.TabIndex = 1;
            this.gridControl_Situacoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Situacoes});
            //
            // gridView_Situacoes
            //
            this.gridView_Situacoes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Situacoes_Situacao,
            this.gridColumn_Situacoes_Significado});
            this.gridView_Situacoes.GridControl = this.gridControl_Situacoes;
            this.gridView_Situacoes.Name = "gridView_Situacoes";
            this.gridView_Situacoes.OptionsView.ShowFooter = true;
            //
            // gridColumn_Situacoes_Situacao
            //
            this.gridColumn_Situacoes_Situacao.Caption = "Situação";
            this.gridColumn_Situacoes_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacoes_Situacao.Name = "gridColumn_Situacoes_Situacao";
            this.gridColumn_Situacoes_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacoes_Situacao.Visible = true;
            this.gridColumn_Situacoes_Situacao.VisibleIndex = 0;
            this.gridColumn_Situacoes_Situacao.Width = 170;
            //
            // gridColumn_Situacoes_Significado
            //
            this.gridColumn_Situacoes_Significado.Caption = "O que significa";
            this.gridColumn_Situacoes_Significado.FieldName = "Significado";
            this.gridColumn_Situacoes_Significado.Name = "gridColumn_Situacoes_Significado";
            this.gridColumn_Situacoes_Significado.Visible = true;
            this.gridColumn_Situacoes_Significado.VisibleIndex = 1;
            this.gridColumn_Situacoes_Significado.Width = 700;
            //
            // labelControl_Acoes
            //
            this.labelControl_Acoes.AllowHtmlString = true;
            this.labelControl_Acoes.Appearance.Options.UseTextOptions = true;
            this.labelControl_Acoes.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Acoes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Acoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Acoes.Location = new System.Drawing.Point(10, 268);
            this.labelControl_Acoes.Name = "labelControl_Acoes";
            this.labelControl_Acoes.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.labelControl_Acoes.Size = new System.Drawing.Size(900, 28);
            this.labelControl_Acoes.TabIndex = 0;
            this.labelControl_Acoes.Text = "<b>Ações sobre os títulos</b>";
            //
            // gridControl_Acoes
            //
            this.gridControl_Acoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControl_Acoes.Location = new System.Drawing.Point(10, 296);
            this.gridControl_Acoes.MainView = this.gridView_Acoes;
            this.gridControl_Acoes.Name = "gridControl_Acoes";
            this.gridControl_Acoes.Size = new System.Drawing.Size(900, 180);
            this.gridControl_Acoes.TabIndex = 2;
            this.gridControl_Acoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Acoes});
            //
            // gridView_Acoes
            //
            this.gridView_Acoes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Acoes_Acao,
            this.gridColumn_Acoes_Vale_Para,
            this.gridColumn_Acoes_O_Que_Faz,
            this.gridColumn_Acoes_Confirmacao});
            this.gridView_Acoes.GridControl = this.gridControl_Acoes;
            this.gridView_Acoes.Name = "gridView_Acoes";
            this.gridView_Acoes.OptionsView.ShowFooter = true;
            //
            // gridColumn_Acoes_Acao
            //
            this.gridColumn_Acoes_Acao.Caption = "Ação";
            this.gridColumn_Acoes_Acao.FieldName = "Acao";
            this.gridColumn_Acoes_Acao.Name = "gridColumn_Acoes_Acao";
            this.gridColumn_Acoes_Acao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Acoes_Acao.Visible = true;
            this.gridColumn_Acoes_Acao.VisibleIndex = 0;
            this.gridColumn_Acoes_Acao.Width = 150;
            //
            // gridColumn_Acoes_Vale_Para
            //
            this.gridColumn_Acoes_Vale_Para.Caption = "Vale para";
            this.gridColumn_Acoes_Vale_Para.FieldName = "Vale_Para";
            this.gridColumn_Acoes_Vale_Para.Name = "gridColumn_Acoes_Vale_Para";
            this.gridColumn_Acoes_Vale_Para.OptionsColumn.FixedWidth = true;
            this.gridColumn_Acoes_Vale_Para.Visible = true;
            this.gridColumn_Acoes_Vale_Para.VisibleIndex = 1;
            this.gridColumn_Acoes_Vale_Para.Width = 160;
            //
            // gridColumn_Acoes_O_Que_Faz
            //
            this.gridColumn_Acoes_O_Que_Faz.Caption = "O que faz";
            this.gridColumn_Acoes_O_Que_Faz.FieldName = "O_Que_Faz";
            this.gridColumn_Acoes_O_Que_Faz.Name = "gridColumn_Acoes_O_Que_Faz";
            this.gridColumn_Acoes_O_Que_Faz.Visible = true;
            this.gridColumn_Acoes_O_Que_Faz.VisibleIndex = 2;
            this.gridColumn_Acoes_O_Que_Faz.Width = 460;
            //
            // gridColumn_Acoes_Confirmacao
            //
            this.gridColumn_Acoes_Confirmacao.Caption = "Confirmação";
            this.gridColumn_Acoes_Confirmacao.FieldName = "Confirmacao";
            this.gridColumn_Acoes_Confirmacao.Name = "gridColumn_Acoes_Confirmacao";
            this.gridColumn_Acoes_Confirmacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Acoes_Confirmacao.Visible = true;
            this.gridColumn_Acoes_Confirmacao.VisibleIndex = 3;
            this.gridColumn_Acoes_Confirmacao.Width = 110;
            //
            // labelControl_Rodape
            //
            this.labelControl_Rodape.AllowHtmlString = true;
            this.labelControl_Rodape.Appearance.Options.UseTextOptions = true;
            this.labelControl_Rodape.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Rodape.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Rodape.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Rodape.Location = new System.Drawing.Point(10, 476);
            this.labelControl_Rodape.Name = "labelControl_Rodape";
            this.labelControl_Rodape.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.labelControl_Rodape.Size = new System.Drawing.Size(900, 80);
            this.labelControl_Rodape.TabIndex = 0;
            this.labelControl_Rodape.Text = "Rodapé";
            //
            // uscProcesso_Desconto_Explicacoes
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.labelControl_Rodape);
            this.Controls.Add(this.gridControl_Acoes);
            this.Controls.Add(this.labelControl_Acoes);
            this.Controls.Add(this.gridControl_Situacoes);
            this.Controls.Add(this.labelControl_Situacoes);
            this.Controls.Add(this.labelControl_Introducao);
            this.Name = "uscProcesso_Desconto_Explicacoes";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(920, 570);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Situacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Situacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Acoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Acoes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
