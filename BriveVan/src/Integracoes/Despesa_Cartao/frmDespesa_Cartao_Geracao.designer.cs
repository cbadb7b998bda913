using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;


namespace BriveVan.Integracoes.Despesa_Cartao
{
    partial class frmDespesa_Cartao_Geracao
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Data;
        private DevExpress.XtraGrid.GridControl gridControl_Previa;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Previa;
        private GridColumn gridColumn_Documento;
        private GridColumn gridColumn_Descricao;
        private GridColumn gridColumn_Data;
        private GridColumn gridColumn_Valor_Despesa;
        private GridColumn gridColumn_Valor;
        private GridColumn gridColumn_Fornecedor;
        private GridColumn gridColumn_Plano;
        private GridColumn gridColumn_Centro_Custo;
        private GridColumn gridColumn_Conta;
        private BriveVan.Componentes.CALTARIXCaptcha.CALTARIXCaptcha caltarixCaptcha;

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

        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            comboBoxEdit_Data = new DevExpress.XtraEditors.ComboBoxEdit();
            caltarixFiltro_Historico = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit();
            gridControl_Previa = new DevExpress.XtraGrid.GridControl();
            gridView_Previa = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor_Despesa = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Fornecedor = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Plano = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Centro_Custo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
            caltarixCaptcha = new BriveVan.Componentes.CALTARIXCaptcha.CALTARIXCaptcha();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Resumo = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Opcao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Historico = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Previa = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Captcha = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Data.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Previa).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Previa).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Resumo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Opcao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Historico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Previa).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Captcha).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(labelControl_Resumo);
            layoutControl1.Controls.Add(comboBoxEdit_Data);
            layoutControl1.Controls.Add(caltarixFiltro_Historico);
            layoutControl1.Controls.Add(gridControl_Previa);
            layoutControl1.Controls.Add(caltarixCaptcha);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(1100, 640);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // labelControl_Resumo
            // 
            labelControl_Resumo.Location = new System.Drawing.Point(12, 12);
            labelControl_Resumo.Name = "labelControl_Resumo";
            labelControl_Resumo.Size = new System.Drawing.Size(38, 13);
            labelControl_Resumo.StyleController = layoutControl1;
            labelControl_Resumo.TabIndex = 0;
            labelControl_Resumo.Text = "Resumo";
            // 
            // comboBoxEdit_Data
            // 
            comboBoxEdit_Data.Location = new System.Drawing.Point(96, 29);
            comboBoxEdit_Data.Name = "comboBoxEdit_Data";
            comboBoxEdit_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Data.Size = new System.Drawing.Size(992, 20);
            comboBoxEdit_Data.StyleController = layoutControl1;
            comboBoxEdit_Data.TabIndex = 1;
            // 
            // caltarixFiltro_Historico
            // 
            caltarixFiltro_Historico.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Historico.Historico_Bancario = null;
            caltarixFiltro_Historico.Location = new System.Drawing.Point(119, 53);
            caltarixFiltro_Historico.Name = "caltarixFiltro_Historico";
            caltarixFiltro_Historico.Size = new System.Drawing.Size(969, 20);
            caltarixFiltro_Historico.TabIndex = 5;
            // 
            // gridControl_Previa
            // 
            gridControl_Previa.Location = new System.Drawing.Point(12, 93);
            gridControl_Previa.MainView = gridView_Previa;
            gridControl_Previa.Name = "gridControl_Previa";
            gridControl_Previa.Size = new System.Drawing.Size(1076, 403);
            gridControl_Previa.TabIndex = 3;
            gridControl_Previa.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Previa });
            // 
            // gridView_Previa
            // 
            gridView_Previa.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Documento, gridColumn_Descricao, gridColumn_Data, gridColumn_Valor_Despesa, gridColumn_Valor, gridColumn_Fornecedor, gridColumn_Plano, gridColumn_Centro_Custo, gridColumn_Conta });
            gridView_Previa.GridControl = gridControl_Previa;
            gridView_Previa.Name = "gridView_Previa";
            // 
            // gridColumn_Documento
            // 
            gridColumn_Documento.Caption = "Documento";
            gridColumn_Documento.FieldName = "Documento";
            gridColumn_Documento.Name = "gridColumn_Documento";
            gridColumn_Documento.Visible = true;
            gridColumn_Documento.VisibleIndex = 0;
            gridColumn_Documento.Width = 100;
            // 
            // gridColumn_Descricao
            // 
            gridColumn_Descricao.Caption = "Descrição";
            gridColumn_Descricao.FieldName = "Descricao";
            gridColumn_Descricao.Name = "gridColumn_Descricao";
            gridColumn_Descricao.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Descricao", "{0} título(s)") });
            gridColumn_Descricao.Visible = true;
            gridColumn_Descricao.VisibleIndex = 1;
            gridColumn_Descricao.Width = 250;
            // 
            // gridColumn_Data
            // 
            gridColumn_Data.Caption = "Data do Título";
            gridColumn_Data.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Data.FieldName = "Data_Titulo";
            gridColumn_Data.Name = "gridColumn_Data";
            gridColumn_Data.Visible = true;
            gridColumn_Data.VisibleIndex = 2;
            gridColumn_Data.Width = 110;
            // 
            // gridColumn_Valor_Despesa
            // 
            gridColumn_Valor_Despesa.Caption = "Valor da Despesa";
            gridColumn_Valor_Despesa.DisplayFormat.FormatString = "n2";
            gridColumn_Valor_Despesa.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor_Despesa.FieldName = "Valor_Despesa";
            gridColumn_Valor_Despesa.Name = "gridColumn_Valor_Despesa";
            gridColumn_Valor_Despesa.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Despesa", "{0:n2}") });
            gridColumn_Valor_Despesa.Visible = true;
            gridColumn_Valor_Despesa.VisibleIndex = 3;
            gridColumn_Valor_Despesa.Width = 100;
            // 
            // gridColumn_Valor
            // 
            gridColumn_Valor.Caption = "Valor do Título";
            gridColumn_Valor.DisplayFormat.FormatString = "n2";
            gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor.FieldName = "Valor";
            gridColumn_Valor.Name = "gridColumn_Valor";
            gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor", "{0:n2}") });
            gridColumn_Valor.Visible = true;
            gridColumn_Valor.VisibleIndex = 4;
            gridColumn_Valor.Width = 100;
            // 
            // gridColumn_Fornecedor
            // 
            gridColumn_Fornecedor.Caption = "Fornecedor";
            gridColumn_Fornecedor.FieldName = "Fornecedor";
            gridColumn_Fornecedor.Name = "gridColumn_Fornecedor";
            gridColumn_Fornecedor.Visible = true;
            gridColumn_Fornecedor.VisibleIndex = 5;
            gridColumn_Fornecedor.Width = 150;
            // 
            // gridColumn_Plano
            // 
            gridColumn_Plano.Caption = "Plano de Contas";
            gridColumn_Plano.FieldName = "Plano_Contas";
            gridColumn_Plano.Name = "gridColumn_Plano";
            gridColumn_Plano.Visible = true;
            gridColumn_Plano.VisibleIndex = 6;
            gridColumn_Plano.Width = 150;
            // 
            // gridColumn_Centro_Custo
            // 
            gridColumn_Centro_Custo.Caption = "Centro de Custo";
            gridColumn_Centro_Custo.FieldName = "Centro_Custo";
            gridColumn_Centro_Custo.Name = "gridColumn_Centro_Custo";
            gridColumn_Centro_Custo.Visible = true;
            gridColumn_Centro_Custo.VisibleIndex = 7;
            gridColumn_Centro_Custo.Width = 130;
            // 
            // gridColumn_Conta
            // 
            gridColumn_Conta.Caption = "Conta Corrente";
            gridColumn_Conta.FieldName = "Conta_Corrente";
            gridColumn_Conta.Name = "gridColumn_Conta";
            gridColumn_Conta.Visible = true;
            gridColumn_Conta.VisibleIndex = 8;
            gridColumn_Conta.Width = 110;
            // 
            // caltarixCaptcha
            // 
            caltarixCaptcha.Location = new System.Drawing.Point(12, 500);
            caltarixCaptcha.Name = "caltarixCaptcha";
            caltarixCaptcha.Size = new System.Drawing.Size(1076, 128);
            caltarixCaptcha.TabIndex = 4;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Resumo, layoutControlItem_Opcao, layoutControlItem_Historico, layoutControlItem_Previa, layoutControlItem_Captcha });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(1100, 640);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Resumo
            // 
            layoutControlItem_Resumo.Control = labelControl_Resumo;
            layoutControlItem_Resumo.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
            layoutControlItem_Resumo.Size = new System.Drawing.Size(1080, 17);
            layoutControlItem_Resumo.TextVisible = false;
            // 
            // layoutControlItem_Opcao
            // 
            layoutControlItem_Opcao.Control = comboBoxEdit_Data;
            layoutControlItem_Opcao.Location = new System.Drawing.Point(0, 17);
            layoutControlItem_Opcao.Name = "layoutControlItem_Opcao";
            layoutControlItem_Opcao.Size = new System.Drawing.Size(1080, 24);
            layoutControlItem_Opcao.Text = "Data dos títulos:";
            layoutControlItem_Opcao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Opcao.TextSize = new System.Drawing.Size(79, 13);
            layoutControlItem_Opcao.TextToControlDistance = 5;
            // 
            // layoutControlItem_Historico
            // 
            layoutControlItem_Historico.Control = caltarixFiltro_Historico;
            layoutControlItem_Historico.Location = new System.Drawing.Point(0, 41);
            layoutControlItem_Historico.MaxSize = new System.Drawing.Size(0, 24);
            layoutControlItem_Historico.MinSize = new System.Drawing.Size(200, 24);
            layoutControlItem_Historico.Name = "layoutControlItem_Historico";
            layoutControlItem_Historico.Size = new System.Drawing.Size(1080, 24);
            layoutControlItem_Historico.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Historico.Text = "Histórico da baixa:";
            layoutControlItem_Historico.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Historico.TextSize = new System.Drawing.Size(102, 13);
            layoutControlItem_Historico.TextToControlDistance = 5;
            // 
            // layoutControlItem_Previa
            // 
            layoutControlItem_Previa.Control = gridControl_Previa;
            layoutControlItem_Previa.Location = new System.Drawing.Point(0, 65);
            layoutControlItem_Previa.Name = "layoutControlItem_Previa";
            layoutControlItem_Previa.Size = new System.Drawing.Size(1080, 423);
            layoutControlItem_Previa.Text = "Prévia (os títulos que serão gerados):";
            layoutControlItem_Previa.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem_Previa.TextSize = new System.Drawing.Size(181, 13);
            // 
            // layoutControlItem_Captcha
            // 
            layoutControlItem_Captcha.Control = caltarixCaptcha;
            layoutControlItem_Captcha.Location = new System.Drawing.Point(0, 488);
            layoutControlItem_Captcha.MaxSize = new System.Drawing.Size(0, 132);
            layoutControlItem_Captcha.MinSize = new System.Drawing.Size(104, 132);
            layoutControlItem_Captcha.Name = "layoutControlItem_Captcha";
            layoutControlItem_Captcha.Size = new System.Drawing.Size(1080, 132);
            layoutControlItem_Captcha.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Captcha.TextVisible = false;
            // 
            // frmDespesa_Cartao_Geracao
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1100, 640);
            Controls.Add(layoutControl1);
            Name = "frmDespesa_Cartao_Geracao";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Gerar Títulos das Despesas de Cartão";
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Data.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Previa).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Previa).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Resumo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Opcao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Historico).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Previa).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Captcha).EndInit();
            ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resumo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Opcao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit caltarixFiltro_Historico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Previa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Captcha;
    }
}
