namespace BriveVan.Utilitario.Gerador_Produto.Configurador
{
    partial class uscGerador_Regra_Condicoes
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl_Orientacao = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControl_Condicoes = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Lista = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Opcoes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Opcoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Opcao_Atributo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Opcao_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Opcao_TAG = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Modos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Modos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Modo_Atributo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Modo_Exceto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage_Numericos = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Numericos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Numericos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Numerico_Atributo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Numerico_Minimo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Numerico_Maximo = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Condicoes)).BeginInit();
            this.xtraTabControl_Condicoes.SuspendLayout();
            this.xtraTabPage_Lista.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Opcoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Opcoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Modos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Modos)).BeginInit();
            this.xtraTabPage_Numericos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Numericos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Numericos)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_Orientacao
            // 
            this.labelControl_Orientacao.Appearance.Options.UseTextOptions = true;
            this.labelControl_Orientacao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Orientacao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Orientacao.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Orientacao.Location = new System.Drawing.Point(0, 0);
            this.labelControl_Orientacao.Name = "labelControl_Orientacao";
            this.labelControl_Orientacao.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl_Orientacao.Size = new System.Drawing.Size(880, 42);
            this.labelControl_Orientacao.TabIndex = 0;
            // 
            // xtraTabControl_Condicoes
            // 
            this.xtraTabControl_Condicoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Condicoes.Location = new System.Drawing.Point(0, 42);
            this.xtraTabControl_Condicoes.Name = "xtraTabControl_Condicoes";
            this.xtraTabControl_Condicoes.SelectedTabPage = this.xtraTabPage_Lista;
            this.xtraTabControl_Condicoes.Size = new System.Drawing.Size(880, 258);
            this.xtraTabControl_Condicoes.TabIndex = 1;
            this.xtraTabControl_Condicoes.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.xtraTabPage_Lista, this.xtraTabPage_Numericos });
            // 
            // xtraTabPage_Lista
            // 
            this.xtraTabPage_Lista.Controls.Add(this.gridControl_Opcoes);
            this.xtraTabPage_Lista.Controls.Add(this.gridControl_Modos);
            this.xtraTabPage_Lista.Name = "xtraTabPage_Lista";
            this.xtraTabPage_Lista.Size = new System.Drawing.Size(878, 233);
            this.xtraTabPage_Lista.Text = "Atributos de Lista";
            // 
            // gridControl_Opcoes
            // 
            this.gridControl_Opcoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Opcoes.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Opcoes.MainView = this.gridView_Opcoes;
            this.gridControl_Opcoes.Name = "gridControl_Opcoes";
            this.gridControl_Opcoes.Size = new System.Drawing.Size(878, 233);
            this.gridControl_Opcoes.TabIndex = 0;
            this.gridControl_Opcoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Opcoes });
            // 
            // gridView_Opcoes
            // 
            this.gridView_Opcoes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Opcao_Atributo,
            this.gridColumn_Opcao_Valor,
            this.gridColumn_Opcao_TAG});
            this.gridView_Opcoes.GridControl = this.gridControl_Opcoes;
            this.gridView_Opcoes.Name = "gridView_Opcoes";
            this.gridView_Opcoes.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Opcao_Atributo
            // 
            this.gridColumn_Opcao_Atributo.Caption = "Atributo";
            this.gridColumn_Opcao_Atributo.FieldName = "atributo";
            this.gridColumn_Opcao_Atributo.Name = "gridColumn_Opcao_Atributo";
            this.gridColumn_Opcao_Atributo.OptionsColumn.AllowEdit = false;
            this.gridColumn_Opcao_Atributo.OptionsColumn.ReadOnly = true;
            this.gridColumn_Opcao_Atributo.Visible = true;
            this.gridColumn_Opcao_Atributo.VisibleIndex = 0;
            this.gridColumn_Opcao_Atributo.Width = 200;
            // 
            // gridColumn_Opcao_Valor
            // 
            this.gridColumn_Opcao_Valor.Caption = "Valor";
            this.gridColumn_Opcao_Valor.FieldName = "gratv_descricao";
            this.gridColumn_Opcao_Valor.Name = "gridColumn_Opcao_Valor";
            this.gridColumn_Opcao_Valor.OptionsColumn.AllowEdit = false;
            this.gridColumn_Opcao_Valor.OptionsColumn.ReadOnly = true;
            this.gridColumn_Opcao_Valor.Visible = true;
            this.gridColumn_Opcao_Valor.VisibleIndex = 1;
            this.gridColumn_Opcao_Valor.Width = 600;
            // 
            // gridColumn_Opcao_TAG
            // 
            this.gridColumn_Opcao_TAG.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Opcao_TAG.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Opcao_TAG.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Opcao_TAG.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Opcao_TAG.Caption = "TAG";
            this.gridColumn_Opcao_TAG.FieldName = "gratv_tag";
            this.gridColumn_Opcao_TAG.Name = "gridColumn_Opcao_TAG";
            this.gridColumn_Opcao_TAG.OptionsColumn.AllowEdit = false;
            this.gridColumn_Opcao_TAG.OptionsColumn.ReadOnly = true;
            this.gridColumn_Opcao_TAG.ToolTip = "Identificador da opção no atributo. Distingue opções cadastradas com o mesmo texto" +
    ".";
            this.gridColumn_Opcao_TAG.Visible = true;
            this.gridColumn_Opcao_TAG.VisibleIndex = 2;
            this.gridColumn_Opcao_TAG.Width = 50;
            // 
            // gridControl_Modos
            // 
            this.gridControl_Modos.Dock = System.Windows.Forms.DockStyle.Right;
            this.gridControl_Modos.Location = new System.Drawing.Point(558, 0);
            this.gridControl_Modos.MainView = this.gridView_Modos;
            this.gridControl_Modos.Name = "gridControl_Modos";
            this.gridControl_Modos.Size = new System.Drawing.Size(320, 233);
            this.gridControl_Modos.TabIndex = 1;
            this.gridControl_Modos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Modos });
            this.gridControl_Modos.Visible = false;
            // 
            // gridView_Modos
            // 
            this.gridView_Modos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Modo_Atributo,
            this.gridColumn_Modo_Exceto});
            this.gridView_Modos.GridControl = this.gridControl_Modos;
            this.gridView_Modos.Name = "gridView_Modos";
            this.gridView_Modos.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Modo_Atributo
            // 
            this.gridColumn_Modo_Atributo.Caption = "Atributo marcado";
            this.gridColumn_Modo_Atributo.FieldName = "atributo";
            this.gridColumn_Modo_Atributo.Name = "gridColumn_Modo_Atributo";
            this.gridColumn_Modo_Atributo.OptionsColumn.AllowEdit = false;
            this.gridColumn_Modo_Atributo.OptionsColumn.ReadOnly = true;
            this.gridColumn_Modo_Atributo.Visible = true;
            this.gridColumn_Modo_Atributo.VisibleIndex = 0;
            this.gridColumn_Modo_Atributo.Width = 200;
            // 
            // gridColumn_Modo_Exceto
            // 
            this.gridColumn_Modo_Exceto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Modo_Exceto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Modo_Exceto.Caption = "Não for";
            this.gridColumn_Modo_Exceto.FieldName = "exceto";
            this.gridColumn_Modo_Exceto.Name = "gridColumn_Modo_Exceto";
            this.gridColumn_Modo_Exceto.ToolTip = "Marcado, a regra vale quando a resposta NÃO é nenhum dos valores marcados neste atr" +
    "ibuto (por exemplo, \"não for N/A\" vale para qualquer outra opção, inclusive as cad" +
    "astradas depois).";
            this.gridColumn_Modo_Exceto.Visible = true;
            this.gridColumn_Modo_Exceto.VisibleIndex = 1;
            this.gridColumn_Modo_Exceto.Width = 90;
            // 
            // xtraTabPage_Numericos
            // 
            this.xtraTabPage_Numericos.Controls.Add(this.gridControl_Numericos);
            this.xtraTabPage_Numericos.Name = "xtraTabPage_Numericos";
            this.xtraTabPage_Numericos.Size = new System.Drawing.Size(878, 233);
            this.xtraTabPage_Numericos.Text = "Atributos Numéricos";
            // 
            // gridControl_Numericos
            // 
            this.gridControl_Numericos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Numericos.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Numericos.MainView = this.gridView_Numericos;
            this.gridControl_Numericos.Name = "gridControl_Numericos";
            this.gridControl_Numericos.Size = new System.Drawing.Size(878, 233);
            this.gridControl_Numericos.TabIndex = 0;
            this.gridControl_Numericos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Numericos });
            // 
            // gridView_Numericos
            // 
            this.gridView_Numericos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Numerico_Atributo,
            this.gridColumn_Numerico_Minimo,
            this.gridColumn_Numerico_Maximo});
            this.gridView_Numericos.GridControl = this.gridControl_Numericos;
            this.gridView_Numericos.Name = "gridView_Numericos";
            this.gridView_Numericos.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Numerico_Atributo
            // 
            this.gridColumn_Numerico_Atributo.Caption = "Atributo";
            this.gridColumn_Numerico_Atributo.FieldName = "atributo";
            this.gridColumn_Numerico_Atributo.Name = "gridColumn_Numerico_Atributo";
            this.gridColumn_Numerico_Atributo.OptionsColumn.AllowEdit = false;
            this.gridColumn_Numerico_Atributo.OptionsColumn.ReadOnly = true;
            this.gridColumn_Numerico_Atributo.Visible = true;
            this.gridColumn_Numerico_Atributo.VisibleIndex = 0;
            this.gridColumn_Numerico_Atributo.Width = 260;
            // 
            // gridColumn_Numerico_Minimo
            // 
            this.gridColumn_Numerico_Minimo.Caption = "Mínimo (a partir de)";
            this.gridColumn_Numerico_Minimo.DisplayFormat.FormatString = "#,##0.##########";
            this.gridColumn_Numerico_Minimo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Numerico_Minimo.FieldName = "valor_minimo";
            this.gridColumn_Numerico_Minimo.Name = "gridColumn_Numerico_Minimo";
            this.gridColumn_Numerico_Minimo.ToolTip = "Vazio: sem limite inferior. Para apagar, selecione a célula e tecle Delete.";
            this.gridColumn_Numerico_Minimo.Visible = true;
            this.gridColumn_Numerico_Minimo.VisibleIndex = 1;
            this.gridColumn_Numerico_Minimo.Width = 160;
            // 
            // gridColumn_Numerico_Maximo
            // 
            this.gridColumn_Numerico_Maximo.Caption = "Máximo (até)";
            this.gridColumn_Numerico_Maximo.DisplayFormat.FormatString = "#,##0.##########";
            this.gridColumn_Numerico_Maximo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Numerico_Maximo.FieldName = "valor_maximo";
            this.gridColumn_Numerico_Maximo.Name = "gridColumn_Numerico_Maximo";
            this.gridColumn_Numerico_Maximo.ToolTip = "Vazio: sem limite superior. Para apagar, selecione a célula e tecle Delete.";
            this.gridColumn_Numerico_Maximo.Visible = true;
            this.gridColumn_Numerico_Maximo.VisibleIndex = 2;
            this.gridColumn_Numerico_Maximo.Width = 160;
            // 
            // uscGerador_Regra_Condicoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl_Condicoes);
            this.Controls.Add(this.labelControl_Orientacao);
            this.Name = "uscGerador_Regra_Condicoes";
            this.Size = new System.Drawing.Size(880, 300);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Condicoes)).EndInit();
            this.xtraTabControl_Condicoes.ResumeLayout(false);
            this.xtraTabPage_Lista.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Opcoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Opcoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Modos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Modos)).EndInit();
            this.xtraTabPage_Numericos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Numericos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Numericos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Orientacao;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Condicoes;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Lista;
        private DevExpress.XtraGrid.GridControl gridControl_Opcoes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Opcoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Opcao_Atributo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Opcao_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Opcao_TAG;
        private DevExpress.XtraGrid.GridControl gridControl_Modos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Modos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Modo_Atributo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Modo_Exceto;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Numericos;
        private DevExpress.XtraGrid.GridControl gridControl_Numericos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Numericos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numerico_Atributo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numerico_Minimo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numerico_Maximo;
    }
}
