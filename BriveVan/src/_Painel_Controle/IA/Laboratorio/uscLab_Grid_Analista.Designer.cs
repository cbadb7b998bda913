using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan._Painel_Controle.IA.Laboratorio
{
    partial class uscLab_Grid_Analista
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelControl_Topo = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_De = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_De = new DevExpress.XtraEditors.DateEdit();
            this.labelControl_Ate = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_Ate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl_Linhas = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Linhas = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Carregar = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_Liquidados = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl_Tamanho = new DevExpress.XtraEditors.LabelControl();
            this.splitContainerControl_Grid = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl_Titulos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Titulos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GridCol_Titulo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridCol_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridCol_Cidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridCol_UF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridCol_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridCol_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridCol_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridCol_Pago = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridCol_Saldo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridCol_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl_Resposta = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_Resposta = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl_Pergunta = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_Pergunta = new DevExpress.XtraEditors.MemoEdit();
            this.comboBoxEdit_Exemplos = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelControl_Perguntar = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Perguntar = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_Instrucao = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_Instrucao = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl_Instrucao = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Instrucao_Padrao = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).BeginInit();
            this.panelControl_Topo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_De.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Ate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Linhas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Liquidados.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Grid.Panel1)).BeginInit();
            this.splitContainerControl_Grid.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Grid.Panel2)).BeginInit();
            this.splitContainerControl_Grid.Panel2.SuspendLayout();
            this.splitContainerControl_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Resposta)).BeginInit();
            this.groupControl_Resposta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Resposta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Pergunta)).BeginInit();
            this.groupControl_Pergunta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Pergunta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Exemplos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Perguntar)).BeginInit();
            this.panelControl_Perguntar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Instrucao)).BeginInit();
            this.groupControl_Instrucao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Instrucao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Instrucao)).BeginInit();
            this.panelControl_Instrucao.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl_Topo
            // 
            this.panelControl_Topo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Topo.Controls.Add(this.labelControl_De);
            this.panelControl_Topo.Controls.Add(this.dateEdit_De);
            this.panelControl_Topo.Controls.Add(this.labelControl_Ate);
            this.panelControl_Topo.Controls.Add(this.dateEdit_Ate);
            this.panelControl_Topo.Controls.Add(this.labelControl_Linhas);
            this.panelControl_Topo.Controls.Add(this.comboBoxEdit_Linhas);
            this.panelControl_Topo.Controls.Add(this.simpleButton_Carregar);
            this.panelControl_Topo.Controls.Add(this.checkEdit_Liquidados);
            this.panelControl_Topo.Controls.Add(this.labelControl_Tamanho);
            this.panelControl_Topo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Topo.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Topo.Name = "panelControl_Topo";
            this.panelControl_Topo.Size = new System.Drawing.Size(980, 38);
            this.panelControl_Topo.TabIndex = 0;
            // 
            // labelControl_De
            // 
            this.labelControl_De.Location = new System.Drawing.Point(8, 11);
            this.labelControl_De.Name = "labelControl_De";
            this.labelControl_De.Size = new System.Drawing.Size(70, 13);
            this.labelControl_De.TabIndex = 0;
            this.labelControl_De.Text = "Vencimento de";
            // 
            // dateEdit_De
            // 
            this.dateEdit_De.EditValue = null;
            this.dateEdit_De.Location = new System.Drawing.Point(88, 8);
            this.dateEdit_De.Name = "dateEdit_De";
            this.dateEdit_De.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_De.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_De.TabIndex = 1;
            // 
            // labelControl_Ate
            // 
            this.labelControl_Ate.Location = new System.Drawing.Point(196, 11);
            this.labelControl_Ate.Name = "labelControl_Ate";
            this.labelControl_Ate.Size = new System.Drawing.Size(16, 13);
            this.labelControl_Ate.TabIndex = 2;
            this.labelControl_Ate.Text = "até";
            // 
            // dateEdit_Ate
            // 
            this.dateEdit_Ate.EditValue = null;
            this.dateEdit_Ate.Location = new System.Drawing.Point(218, 8);
            this.dateEdit_Ate.Name = "dateEdit_Ate";
            this.dateEdit_Ate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Ate.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_Ate.TabIndex = 3;
            // 
            // labelControl_Linhas
            // 
            this.labelControl_Linhas.Location = new System.Drawing.Point(332, 11);
            this.labelControl_Linhas.Name = "labelControl_Linhas";
            this.labelControl_Linhas.Size = new System.Drawing.Size(29, 13);
            this.labelControl_Linhas.TabIndex = 4;
            this.labelControl_Linhas.Text = "Linhas";
            // 
            // comboBoxEdit_Linhas
            // 
            this.comboBoxEdit_Linhas.Location = new System.Drawing.Point(368, 8);
            this.comboBoxEdit_Linhas.Name = "comboBoxEdit_Linhas";
            this.comboBoxEdit_Linhas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Linhas.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Linhas.Size = new System.Drawing.Size(80, 20);
            this.comboBoxEdit_Linhas.TabIndex = 5;
            // 
            // simpleButton_Carregar
            // 
            this.simpleButton_Carregar.Location = new System.Drawing.Point(456, 7);
            this.simpleButton_Carregar.Name = "simpleButton_Carregar";
            this.simpleButton_Carregar.Size = new System.Drawing.Size(120, 22);
            this.simpleButton_Carregar.TabIndex = 6;
            this.simpleButton_Carregar.Text = "Carregar títulos";
            // 
            // checkEdit_Liquidados
            // 
            this.checkEdit_Liquidados.Location = new System.Drawing.Point(584, 9);
            this.checkEdit_Liquidados.Name = "checkEdit_Liquidados";
            this.checkEdit_Liquidados.Properties.Caption = "Incluir liquidados";
            this.checkEdit_Liquidados.Size = new System.Drawing.Size(120, 20);
            this.checkEdit_Liquidados.TabIndex = 7;
            // 
            // labelControl_Tamanho
            // 
            this.labelControl_Tamanho.Location = new System.Drawing.Point(716, 11);
            this.labelControl_Tamanho.Name = "labelControl_Tamanho";
            this.labelControl_Tamanho.Size = new System.Drawing.Size(200, 13);
            this.labelControl_Tamanho.TabIndex = 8;
            this.labelControl_Tamanho.Text = "Nada para enviar. Carregue os títulos.";
            // 
            // splitContainerControl_Grid
            // 
            this.splitContainerControl_Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Grid.Location = new System.Drawing.Point(0, 38);
            this.splitContainerControl_Grid.Name = "splitContainerControl_Grid";
            // 
            // splitContainerControl_Grid.Panel1
            // 
            this.splitContainerControl_Grid.Panel1.Controls.Add(this.gridControl_Titulos);
            this.splitContainerControl_Grid.Panel1.Text = "Panel1";
            // 
            // splitContainerControl_Grid.Panel2
            // 
            this.splitContainerControl_Grid.Panel2.Controls.Add(this.groupControl_Resposta);
            this.splitContainerControl_Grid.Panel2.Controls.Add(this.groupControl_Pergunta);
            this.splitContainerControl_Grid.Panel2.Controls.Add(this.groupControl_Instrucao);
            this.splitContainerControl_Grid.Panel2.Text = "Panel2";
            this.splitContainerControl_Grid.Size = new System.Drawing.Size(980, 462);
            this.splitContainerControl_Grid.SplitterPosition = 560;
            this.splitContainerControl_Grid.TabIndex = 1;
            // 
            // gridControl_Titulos
            // 
            this.gridControl_Titulos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Titulos.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Titulos.MainView = this.gridView_Titulos;
            this.gridControl_Titulos.Name = "gridControl_Titulos";
            this.gridControl_Titulos.Size = new System.Drawing.Size(560, 462);
            this.gridControl_Titulos.TabIndex = 0;
            this.gridControl_Titulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Titulos});
            // 
            // gridView_Titulos
            // 
            this.gridView_Titulos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GridCol_Titulo,
            this.GridCol_Cliente,
            this.GridCol_Cidade,
            this.GridCol_UF,
            this.GridCol_Emissao,
            this.GridCol_Vencimento,
            this.GridCol_Valor,
            this.GridCol_Pago,
            this.GridCol_Saldo,
            this.GridCol_Situacao});
            this.gridView_Titulos.GridControl = this.gridControl_Titulos;
            this.gridView_Titulos.Name = "gridView_Titulos";
            this.gridView_Titulos.OptionsBehavior.Editable = false;
            this.gridView_Titulos.OptionsView.ColumnAutoWidth = false;
            this.gridView_Titulos.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Titulos.OptionsView.ShowFooter = true;
            this.gridView_Titulos.OptionsView.ShowGroupPanel = false;
            // 
            // GridCol_Titulo
            // 
            this.GridCol_Titulo.Caption = "Título";
            this.GridCol_Titulo.FieldName = "titulo";
            this.GridCol_Titulo.Name = "GridCol_Titulo";
            this.GridCol_Titulo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "titulo", "{0:n0} títulos")});
            this.GridCol_Titulo.Visible = true;
            this.GridCol_Titulo.VisibleIndex = 0;
            // 
            // GridCol_Cliente
            // 
            this.GridCol_Cliente.Caption = "Cliente";
            this.GridCol_Cliente.FieldName = "cliente";
            this.GridCol_Cliente.Name = "GridCol_Cliente";
            this.GridCol_Cliente.Visible = true;
            this.GridCol_Cliente.VisibleIndex = 1;
            // 
            // GridCol_Cidade
            // 
            this.GridCol_Cidade.Caption = "Cidade";
            this.GridCol_Cidade.FieldName = "cidade";
            this.GridCol_Cidade.Name = "GridCol_Cidade";
            this.GridCol_Cidade.Visible = true;
            this.GridCol_Cidade.VisibleIndex = 2;
            // 
            // GridCol_UF
            // 
            this.GridCol_UF.Caption = "UF";
            this.GridCol_UF.FieldName = "uf";
            this.GridCol_UF.Name = "GridCol_UF";
            this.GridCol_UF.Visible = true;
            this.GridCol_UF.VisibleIndex = 3;
            // 
            // GridCol_Emissao
            // 
            this.GridCol_Emissao.Caption = "Emissão";
            this.GridCol_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.GridCol_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GridCol_Emissao.FieldName = "emissao";
            this.GridCol_Emissao.Name = "GridCol_Emissao";
            this.GridCol_Emissao.Visible = true;
            this.GridCol_Emissao.VisibleIndex = 4;
            // 
            // GridCol_Vencimento
            // 
            this.GridCol_Vencimento.Caption = "Vencimento";
            this.GridCol_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.GridCol_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GridCol_Vencimento.FieldName = "vencimento";
            this.GridCol_Vencimento.Name = "GridCol_Vencimento";
            this.GridCol_Vencimento.Visible = true;
            this.GridCol_Vencimento.VisibleIndex = 5;
            // 
            // GridCol_Valor
            // 
            this.GridCol_Valor.Caption = "Valor";
            this.GridCol_Valor.DisplayFormat.FormatString = "n2";
            this.GridCol_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridCol_Valor.FieldName = "valor";
            this.GridCol_Valor.Name = "GridCol_Valor";
            this.GridCol_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "valor", "{0:n2}")});
            this.GridCol_Valor.Visible = true;
            this.GridCol_Valor.VisibleIndex = 6;
            // 
            // GridCol_Pago
            // 
            this.GridCol_Pago.Caption = "Pago";
            this.GridCol_Pago.DisplayFormat.FormatString = "n2";
            this.GridCol_Pago.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridCol_Pago.FieldName = "pago";
            this.GridCol_Pago.Name = "GridCol_Pago";
            this.GridCol_Pago.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "pago", "{0:n2}")});
            this.GridCol_Pago.Visible = true;
            this.GridCol_Pago.VisibleIndex = 7;
            // 
            // GridCol_Saldo
            // 
            this.GridCol_Saldo.Caption = "Saldo";
            this.GridCol_Saldo.DisplayFormat.FormatString = "n2";
            this.GridCol_Saldo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridCol_Saldo.FieldName = "saldo";
            this.GridCol_Saldo.Name = "GridCol_Saldo";
            this.GridCol_Saldo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "saldo", "{0:n2}")});
            this.GridCol_Saldo.Visible = true;
            this.GridCol_Saldo.VisibleIndex = 8;
            // 
            // GridCol_Situacao
            // 
            this.GridCol_Situacao.Caption = "Situação";
            this.GridCol_Situacao.FieldName = "situacao";
            this.GridCol_Situacao.Name = "GridCol_Situacao";
            this.GridCol_Situacao.Visible = true;
            this.GridCol_Situacao.VisibleIndex = 9;
            // 
            // groupControl_Resposta
            // 
            this.groupControl_Resposta.Controls.Add(this.memoEdit_Resposta);
            this.groupControl_Resposta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Resposta.Location = new System.Drawing.Point(0, 250);
            this.groupControl_Resposta.Name = "groupControl_Resposta";
            this.groupControl_Resposta.Size = new System.Drawing.Size(410, 212);
            this.groupControl_Resposta.TabIndex = 2;
            this.groupControl_Resposta.Text = "Resposta (com os totais reais do que foi enviado)";
            // 
            // memoEdit_Resposta
            // 
            this.memoEdit_Resposta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Resposta.Location = new System.Drawing.Point(2, 23);
            this.memoEdit_Resposta.Name = "memoEdit_Resposta";
            this.memoEdit_Resposta.Properties.ReadOnly = true;
            this.memoEdit_Resposta.Size = new System.Drawing.Size(406, 187);
            this.memoEdit_Resposta.TabIndex = 0;
            this.memoEdit_Resposta.TabStop = false;
            // 
            // groupControl_Pergunta
            // 
            this.groupControl_Pergunta.Controls.Add(this.memoEdit_Pergunta);
            this.groupControl_Pergunta.Controls.Add(this.panelControl_Perguntar);
            this.groupControl_Pergunta.Controls.Add(this.comboBoxEdit_Exemplos);
            this.groupControl_Pergunta.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl_Pergunta.Location = new System.Drawing.Point(0, 140);
            this.groupControl_Pergunta.Name = "groupControl_Pergunta";
            this.groupControl_Pergunta.Size = new System.Drawing.Size(410, 136);
            this.groupControl_Pergunta.TabIndex = 1;
            this.groupControl_Pergunta.Text = "Pergunta";
            // 
            // memoEdit_Pergunta
            // 
            this.memoEdit_Pergunta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Pergunta.Location = new System.Drawing.Point(2, 23);
            this.memoEdit_Pergunta.Name = "memoEdit_Pergunta";
            this.memoEdit_Pergunta.Size = new System.Drawing.Size(406, 55);
            this.memoEdit_Pergunta.TabIndex = 0;
            // 
            // comboBoxEdit_Exemplos
            // 
            this.comboBoxEdit_Exemplos.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxEdit_Exemplos.Name = "comboBoxEdit_Exemplos";
            this.comboBoxEdit_Exemplos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Exemplos.Properties.DropDownRows = 20;
            this.comboBoxEdit_Exemplos.Properties.NullText = "Exemplos: escolha uma pergunta pronta";
            this.comboBoxEdit_Exemplos.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Exemplos.TabIndex = 2;
            // 
            // panelControl_Perguntar
            // 
            this.panelControl_Perguntar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Perguntar.Controls.Add(this.simpleButton_Perguntar);
            this.panelControl_Perguntar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Perguntar.Location = new System.Drawing.Point(2, 78);
            this.panelControl_Perguntar.Name = "panelControl_Perguntar";
            this.panelControl_Perguntar.Size = new System.Drawing.Size(406, 30);
            this.panelControl_Perguntar.TabIndex = 1;
            // 
            // simpleButton_Perguntar
            // 
            this.simpleButton_Perguntar.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Perguntar.Location = new System.Drawing.Point(286, 0);
            this.simpleButton_Perguntar.Name = "simpleButton_Perguntar";
            this.simpleButton_Perguntar.Size = new System.Drawing.Size(120, 30);
            this.simpleButton_Perguntar.TabIndex = 0;
            this.simpleButton_Perguntar.Text = "Perguntar";
            // 
            // groupControl_Instrucao
            // 
            this.groupControl_Instrucao.Controls.Add(this.memoEdit_Instrucao);
            this.groupControl_Instrucao.Controls.Add(this.panelControl_Instrucao);
            this.groupControl_Instrucao.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl_Instrucao.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Instrucao.Name = "groupControl_Instrucao";
            this.groupControl_Instrucao.Size = new System.Drawing.Size(410, 140);
            this.groupControl_Instrucao.TabIndex = 0;
            this.groupControl_Instrucao.Text = "Instrução de sistema (editável para o experimento)";
            // 
            // memoEdit_Instrucao
            // 
            this.memoEdit_Instrucao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Instrucao.Location = new System.Drawing.Point(2, 23);
            this.memoEdit_Instrucao.Name = "memoEdit_Instrucao";
            this.memoEdit_Instrucao.Size = new System.Drawing.Size(406, 85);
            this.memoEdit_Instrucao.TabIndex = 0;
            // 
            // panelControl_Instrucao
            // 
            this.panelControl_Instrucao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Instrucao.Controls.Add(this.simpleButton_Instrucao_Padrao);
            this.panelControl_Instrucao.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Instrucao.Location = new System.Drawing.Point(2, 108);
            this.panelControl_Instrucao.Name = "panelControl_Instrucao";
            this.panelControl_Instrucao.Size = new System.Drawing.Size(406, 30);
            this.panelControl_Instrucao.TabIndex = 1;
            // 
            // simpleButton_Instrucao_Padrao
            // 
            this.simpleButton_Instrucao_Padrao.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Instrucao_Padrao.Location = new System.Drawing.Point(286, 0);
            this.simpleButton_Instrucao_Padrao.Name = "simpleButton_Instrucao_Padrao";
            this.simpleButton_Instrucao_Padrao.Size = new System.Drawing.Size(120, 30);
            this.simpleButton_Instrucao_Padrao.TabIndex = 0;
            this.simpleButton_Instrucao_Padrao.Text = "Voltar ao padrão";
            // 
            // uscLab_Grid_Analista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl_Grid);
            this.Controls.Add(this.panelControl_Topo);
            this.Name = "uscLab_Grid_Analista";
            this.Size = new System.Drawing.Size(980, 500);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).EndInit();
            this.panelControl_Topo.ResumeLayout(false);
            this.panelControl_Topo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_De.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Ate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Linhas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Liquidados.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Grid.Panel1)).EndInit();
            this.splitContainerControl_Grid.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Grid.Panel2)).EndInit();
            this.splitContainerControl_Grid.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Grid)).EndInit();
            this.splitContainerControl_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Resposta)).EndInit();
            this.groupControl_Resposta.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Resposta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Pergunta)).EndInit();
            this.groupControl_Pergunta.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Pergunta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Exemplos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Perguntar)).EndInit();
            this.panelControl_Perguntar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Instrucao)).EndInit();
            this.groupControl_Instrucao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Instrucao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Instrucao)).EndInit();
            this.panelControl_Instrucao.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControl_Topo;
        private DevExpress.XtraEditors.LabelControl labelControl_De;
        private DevExpress.XtraEditors.DateEdit dateEdit_De;
        private DevExpress.XtraEditors.LabelControl labelControl_Ate;
        private DevExpress.XtraEditors.DateEdit dateEdit_Ate;
        private DevExpress.XtraEditors.LabelControl labelControl_Linhas;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Linhas;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Carregar;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Liquidados;
        private DevExpress.XtraEditors.LabelControl labelControl_Tamanho;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Grid;
        private DevExpress.XtraGrid.GridControl gridControl_Titulos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Titulos;
        private DevExpress.XtraGrid.Columns.GridColumn GridCol_Titulo;
        private DevExpress.XtraGrid.Columns.GridColumn GridCol_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn GridCol_Cidade;
        private DevExpress.XtraGrid.Columns.GridColumn GridCol_UF;
        private DevExpress.XtraGrid.Columns.GridColumn GridCol_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn GridCol_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn GridCol_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn GridCol_Pago;
        private DevExpress.XtraGrid.Columns.GridColumn GridCol_Saldo;
        private DevExpress.XtraGrid.Columns.GridColumn GridCol_Situacao;
        private DevExpress.XtraEditors.GroupControl groupControl_Resposta;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Resposta;
        private DevExpress.XtraEditors.GroupControl groupControl_Pergunta;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Pergunta;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Exemplos;
        private DevExpress.XtraEditors.PanelControl panelControl_Perguntar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Perguntar;
        private DevExpress.XtraEditors.GroupControl groupControl_Instrucao;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Instrucao;
        private DevExpress.XtraEditors.PanelControl panelControl_Instrucao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Instrucao_Padrao;
    }
}
