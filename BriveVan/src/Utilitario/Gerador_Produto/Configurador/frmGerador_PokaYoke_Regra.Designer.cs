namespace BriveVan.Utilitario.Gerador_Produto.Configurador
{
    partial class frmGerador_PokaYoke_Regra
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelControl_Topo = new DevExpress.XtraEditors.PanelControl();
            this.textEdit_Observacoes = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Observacoes = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup_Acao = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl_Acao = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Atributo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Atributo = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Valores = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Valores = new DevExpress.XtraGrid.GridControl();
            this.gridView_Valores = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Valor_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_TAG = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Faixas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Faixas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Faixa_Minimo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Faixa_Maximo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl_Valores_Orientacao = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Quando = new DevExpress.XtraEditors.GroupControl();
            this.uscGerador_Regra_Condicoes = new uscGerador_Regra_Condicoes();
            this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).BeginInit();
            this.panelControl_Topo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Acao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Atributo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Valores)).BeginInit();
            this.groupControl_Valores.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Valores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Valores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Faixas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Faixas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Quando)).BeginInit();
            this.groupControl_Quando.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl_Topo
            // 
            this.panelControl_Topo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Topo.Controls.Add(this.textEdit_Observacoes);
            this.panelControl_Topo.Controls.Add(this.labelControl_Observacoes);
            this.panelControl_Topo.Controls.Add(this.radioGroup_Acao);
            this.panelControl_Topo.Controls.Add(this.labelControl_Acao);
            this.panelControl_Topo.Controls.Add(this.comboBoxEdit_Atributo);
            this.panelControl_Topo.Controls.Add(this.labelControl_Atributo);
            this.panelControl_Topo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Topo.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Topo.Name = "panelControl_Topo";
            this.panelControl_Topo.Size = new System.Drawing.Size(900, 118);
            this.panelControl_Topo.TabIndex = 0;
            // 
            // textEdit_Observacoes
            // 
            this.textEdit_Observacoes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Observacoes.Location = new System.Drawing.Point(110, 90);
            this.textEdit_Observacoes.Name = "textEdit_Observacoes";
            this.textEdit_Observacoes.Properties.MaxLength = 1000;
            this.textEdit_Observacoes.Size = new System.Drawing.Size(778, 20);
            this.textEdit_Observacoes.TabIndex = 5;
            // 
            // labelControl_Observacoes
            // 
            this.labelControl_Observacoes.Location = new System.Drawing.Point(12, 93);
            this.labelControl_Observacoes.Name = "labelControl_Observacoes";
            this.labelControl_Observacoes.Size = new System.Drawing.Size(63, 13);
            this.labelControl_Observacoes.TabIndex = 4;
            this.labelControl_Observacoes.Text = "Observações";
            // 
            // radioGroup_Acao
            // 
            this.radioGroup_Acao.Location = new System.Drawing.Point(110, 38);
            this.radioGroup_Acao.Name = "radioGroup_Acao";
            this.radioGroup_Acao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Só permite os valores marcados (os outros saem da lista)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Não permite os valores marcados (os outros continuam na lista)")});
            this.radioGroup_Acao.Size = new System.Drawing.Size(460, 46);
            this.radioGroup_Acao.TabIndex = 3;
            // 
            // labelControl_Acao
            // 
            this.labelControl_Acao.Location = new System.Drawing.Point(12, 41);
            this.labelControl_Acao.Name = "labelControl_Acao";
            this.labelControl_Acao.Size = new System.Drawing.Size(66, 13);
            this.labelControl_Acao.TabIndex = 2;
            this.labelControl_Acao.Text = "O que a regra faz";
            // 
            // comboBoxEdit_Atributo
            // 
            this.comboBoxEdit_Atributo.Location = new System.Drawing.Point(110, 12);
            this.comboBoxEdit_Atributo.Name = "comboBoxEdit_Atributo";
            this.comboBoxEdit_Atributo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Atributo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Atributo.Size = new System.Drawing.Size(460, 20);
            this.comboBoxEdit_Atributo.TabIndex = 1;
            // 
            // labelControl_Atributo
            // 
            this.labelControl_Atributo.Location = new System.Drawing.Point(12, 15);
            this.labelControl_Atributo.Name = "labelControl_Atributo";
            this.labelControl_Atributo.Size = new System.Drawing.Size(42, 13);
            this.labelControl_Atributo.TabIndex = 0;
            this.labelControl_Atributo.Text = "Atributo";
            // 
            // groupControl_Valores
            // 
            this.groupControl_Valores.Controls.Add(this.gridControl_Valores);
            this.groupControl_Valores.Controls.Add(this.gridControl_Faixas);
            this.groupControl_Valores.Controls.Add(this.labelControl_Valores_Orientacao);
            this.groupControl_Valores.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl_Valores.Location = new System.Drawing.Point(0, 118);
            this.groupControl_Valores.Name = "groupControl_Valores";
            this.groupControl_Valores.Size = new System.Drawing.Size(900, 230);
            this.groupControl_Valores.TabIndex = 1;
            this.groupControl_Valores.Text = "Valores";
            // 
            // gridControl_Valores
            // 
            this.gridControl_Valores.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Valores.Location = new System.Drawing.Point(2, 57);
            this.gridControl_Valores.MainView = this.gridView_Valores;
            this.gridControl_Valores.Name = "gridControl_Valores";
            this.gridControl_Valores.Size = new System.Drawing.Size(896, 171);
            this.gridControl_Valores.TabIndex = 1;
            this.gridControl_Valores.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Valores});
            // 
            // gridView_Valores
            // 
            this.gridView_Valores.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Valor_Descricao,
            this.gridColumn_Valor_TAG});
            this.gridView_Valores.GridControl = this.gridControl_Valores;
            this.gridView_Valores.Name = "gridView_Valores";
            this.gridView_Valores.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Valor_Descricao
            // 
            this.gridColumn_Valor_Descricao.Caption = "Valor";
            this.gridColumn_Valor_Descricao.FieldName = "gratv_descricao";
            this.gridColumn_Valor_Descricao.Name = "gridColumn_Valor_Descricao";
            this.gridColumn_Valor_Descricao.OptionsColumn.AllowEdit = false;
            this.gridColumn_Valor_Descricao.OptionsColumn.ReadOnly = true;
            this.gridColumn_Valor_Descricao.Visible = true;
            this.gridColumn_Valor_Descricao.VisibleIndex = 0;
            this.gridColumn_Valor_Descricao.Width = 760;
            // 
            // gridColumn_Valor_TAG
            // 
            this.gridColumn_Valor_TAG.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_TAG.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Valor_TAG.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_TAG.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Valor_TAG.Caption = "TAG";
            this.gridColumn_Valor_TAG.FieldName = "gratv_tag";
            this.gridColumn_Valor_TAG.Name = "gridColumn_Valor_TAG";
            this.gridColumn_Valor_TAG.OptionsColumn.AllowEdit = false;
            this.gridColumn_Valor_TAG.OptionsColumn.ReadOnly = true;
            this.gridColumn_Valor_TAG.ToolTip = "Identificador da opção no atributo. Distingue opções cadastradas com o mesmo texto.";
            this.gridColumn_Valor_TAG.Visible = true;
            this.gridColumn_Valor_TAG.VisibleIndex = 1;
            this.gridColumn_Valor_TAG.Width = 50;
            // 
            // gridControl_Faixas
            // 
            this.gridControl_Faixas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Faixas.Location = new System.Drawing.Point(2, 57);
            this.gridControl_Faixas.MainView = this.gridView_Faixas;
            this.gridControl_Faixas.Name = "gridControl_Faixas";
            this.gridControl_Faixas.Size = new System.Drawing.Size(896, 171);
            this.gridControl_Faixas.TabIndex = 2;
            this.gridControl_Faixas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Faixas});
            this.gridControl_Faixas.Visible = false;
            // 
            // gridView_Faixas
            // 
            this.gridView_Faixas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Faixa_Minimo,
            this.gridColumn_Faixa_Maximo});
            this.gridView_Faixas.GridControl = this.gridControl_Faixas;
            this.gridView_Faixas.Name = "gridView_Faixas";
            this.gridView_Faixas.OptionsView.ColumnAutoWidth = false;
            this.gridView_Faixas.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            // 
            // gridColumn_Faixa_Minimo
            // 
            this.gridColumn_Faixa_Minimo.Caption = "Mínimo (a partir de)";
            this.gridColumn_Faixa_Minimo.DisplayFormat.FormatString = "#,##0.##########";
            this.gridColumn_Faixa_Minimo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Faixa_Minimo.FieldName = "valor_minimo";
            this.gridColumn_Faixa_Minimo.Name = "gridColumn_Faixa_Minimo";
            this.gridColumn_Faixa_Minimo.ToolTip = "Vazio: sem limite inferior. Para um valor exato, informe o mesmo número no mínimo e no máximo.";
            this.gridColumn_Faixa_Minimo.Visible = true;
            this.gridColumn_Faixa_Minimo.VisibleIndex = 0;
            this.gridColumn_Faixa_Minimo.Width = 180;
            // 
            // gridColumn_Faixa_Maximo
            // 
            this.gridColumn_Faixa_Maximo.Caption = "Máximo (até)";
            this.gridColumn_Faixa_Maximo.DisplayFormat.FormatString = "#,##0.##########";
            this.gridColumn_Faixa_Maximo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Faixa_Maximo.FieldName = "valor_maximo";
            this.gridColumn_Faixa_Maximo.Name = "gridColumn_Faixa_Maximo";
            this.gridColumn_Faixa_Maximo.ToolTip = "Vazio: sem limite superior. Para um valor exato, informe o mesmo número no mínimo e no máximo.";
            this.gridColumn_Faixa_Maximo.Visible = true;
            this.gridColumn_Faixa_Maximo.VisibleIndex = 1;
            this.gridColumn_Faixa_Maximo.Width = 180;
            // 
            // labelControl_Valores_Orientacao
            // 
            this.labelControl_Valores_Orientacao.Appearance.Options.UseTextOptions = true;
            this.labelControl_Valores_Orientacao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Valores_Orientacao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Valores_Orientacao.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Valores_Orientacao.Location = new System.Drawing.Point(2, 23);
            this.labelControl_Valores_Orientacao.Name = "labelControl_Valores_Orientacao";
            this.labelControl_Valores_Orientacao.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl_Valores_Orientacao.Size = new System.Drawing.Size(896, 34);
            this.labelControl_Valores_Orientacao.TabIndex = 0;
            // 
            // groupControl_Quando
            // 
            this.groupControl_Quando.Controls.Add(this.uscGerador_Regra_Condicoes);
            this.groupControl_Quando.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Quando.Location = new System.Drawing.Point(0, 348);
            this.groupControl_Quando.Name = "groupControl_Quando";
            this.groupControl_Quando.Size = new System.Drawing.Size(900, 284);
            this.groupControl_Quando.TabIndex = 2;
            this.groupControl_Quando.Text = "Quando (respostas anteriores que fazem a regra valer)";
            // 
            // uscGerador_Regra_Condicoes
            // 
            this.uscGerador_Regra_Condicoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscGerador_Regra_Condicoes.Location = new System.Drawing.Point(2, 23);
            this.uscGerador_Regra_Condicoes.Name = "uscGerador_Regra_Condicoes";
            this.uscGerador_Regra_Condicoes.Size = new System.Drawing.Size(896, 259);
            this.uscGerador_Regra_Condicoes.TabIndex = 0;
            // 
            // labelControl_Resumo
            // 
            this.labelControl_Resumo.Appearance.Options.UseTextOptions = true;
            this.labelControl_Resumo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Resumo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Resumo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Resumo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelControl_Resumo.Location = new System.Drawing.Point(0, 632);
            this.labelControl_Resumo.Name = "labelControl_Resumo";
            this.labelControl_Resumo.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.labelControl_Resumo.Size = new System.Drawing.Size(900, 58);
            this.labelControl_Resumo.TabIndex = 3;
            // 
            // frmGerador_PokaYoke_Regra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 690);
            this.Controls.Add(this.groupControl_Quando);
            this.Controls.Add(this.labelControl_Resumo);
            this.Controls.Add(this.groupControl_Valores);
            this.Controls.Add(this.panelControl_Topo);
            this.Name = "frmGerador_PokaYoke_Regra";
            this.Text = "Regra de Poka-Yoke";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).EndInit();
            this.panelControl_Topo.ResumeLayout(false);
            this.panelControl_Topo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Acao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Atributo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Valores)).EndInit();
            this.groupControl_Valores.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Valores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Valores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Faixas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Faixas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Quando)).EndInit();
            this.groupControl_Quando.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Topo;
        private DevExpress.XtraEditors.TextEdit textEdit_Observacoes;
        private DevExpress.XtraEditors.LabelControl labelControl_Observacoes;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Acao;
        private DevExpress.XtraEditors.LabelControl labelControl_Acao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Atributo;
        private DevExpress.XtraEditors.LabelControl labelControl_Atributo;
        private DevExpress.XtraEditors.GroupControl groupControl_Valores;
        private DevExpress.XtraGrid.GridControl gridControl_Valores;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Valores;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_TAG;
        private DevExpress.XtraGrid.GridControl gridControl_Faixas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Faixas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Faixa_Minimo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Faixa_Maximo;
        private DevExpress.XtraEditors.LabelControl labelControl_Valores_Orientacao;
        private DevExpress.XtraEditors.GroupControl groupControl_Quando;
        private uscGerador_Regra_Condicoes uscGerador_Regra_Condicoes;
        private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
    }
}
