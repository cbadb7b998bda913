namespace BriveVan.Cadastros.Producao.Manutencao_Regras_Atribuicao_MP
{
    partial class frmRegras_Atribuicao_MP_Comparacao
    {
        private System.ComponentModel.IContainer components = null;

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
            this.panelControl_Filtro = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Atualizar = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_OP = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_OP = new DevExpress.XtraEditors.LabelControl();
            this.caltarixPeriodo_Data = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.gridControl_Divergencias = new DevExpress.XtraGrid.GridControl();
            this.gridView_Divergencias = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Origem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_OP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Programacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Sequencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ordem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Etapa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Legado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Novo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Erro = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Filtro)).BeginInit();
            this.panelControl_Filtro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Divergencias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Divergencias)).BeginInit();
            this.SuspendLayout();
            //
            // panelControl_Filtro
            //
            this.panelControl_Filtro.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Filtro.Controls.Add(this.simpleButton_Atualizar);
            this.panelControl_Filtro.Controls.Add(this.textEdit_OP);
            this.panelControl_Filtro.Controls.Add(this.labelControl_OP);
            this.panelControl_Filtro.Controls.Add(this.caltarixPeriodo_Data);
            this.panelControl_Filtro.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Filtro.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Filtro.Name = "panelControl_Filtro";
            this.panelControl_Filtro.Size = new System.Drawing.Size(1150, 56);
            this.panelControl_Filtro.TabIndex = 0;
            //
            // simpleButton_Atualizar
            //
            this.simpleButton_Atualizar.Location = new System.Drawing.Point(430, 22);
            this.simpleButton_Atualizar.Name = "simpleButton_Atualizar";
            this.simpleButton_Atualizar.Size = new System.Drawing.Size(90, 26);
            this.simpleButton_Atualizar.TabIndex = 3;
            this.simpleButton_Atualizar.Text = "Atualizar";
            //
            // textEdit_OP
            //
            this.textEdit_OP.Location = new System.Drawing.Point(290, 25);
            this.textEdit_OP.Name = "textEdit_OP";
            this.textEdit_OP.Size = new System.Drawing.Size(130, 20);
            this.textEdit_OP.TabIndex = 2;
            //
            // labelControl_OP
            //
            this.labelControl_OP.Location = new System.Drawing.Point(290, 8);
            this.labelControl_OP.Name = "labelControl_OP";
            this.labelControl_OP.Size = new System.Drawing.Size(110, 13);
            this.labelControl_OP.TabIndex = 1;
            this.labelControl_OP.Text = "OP (vazio = todas):";
            //
            // caltarixPeriodo_Data
            //
            this.caltarixPeriodo_Data.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo_Data.Location = new System.Drawing.Point(6, 6);
            this.caltarixPeriodo_Data.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo_Data.Name = "caltarixPeriodo_Data";
            this.caltarixPeriodo_Data.Size = new System.Drawing.Size(231, 43);
            this.caltarixPeriodo_Data.TabIndex = 0;
            //
            // gridControl_Divergencias
            //
            this.gridControl_Divergencias.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Divergencias.Location = new System.Drawing.Point(0, 56);
            this.gridControl_Divergencias.MainView = this.gridView_Divergencias;
            this.gridControl_Divergencias.Name = "gridControl_Divergencias";
            this.gridControl_Divergencias.Size = new System.Drawing.Size(1150, 544);
            this.gridControl_Divergencias.TabIndex = 1;
            this.gridControl_Divergencias.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Divergencias });
            //
            // gridView_Divergencias
            //
            this.gridView_Divergencias.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Data, this.gridColumn_Usuario, this.gridColumn_Origem, this.gridColumn_OP,
            this.gridColumn_Programacao, this.gridColumn_Sequencia, this.gridColumn_Ordem, this.gridColumn_Etapa,
            this.gridColumn_Codigo, this.gridColumn_Descricao, this.gridColumn_Qtde_Legado, this.gridColumn_Qtde_Novo,
            this.gridColumn_Erro});
            this.gridView_Divergencias.GridControl = this.gridControl_Divergencias;
            this.gridView_Divergencias.Name = "gridView_Divergencias";
            //
            // gridColumn_Data
            //
            this.gridColumn_Data.Caption = "Data";
            this.gridColumn_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data.FieldName = "GridCol_Data";
            this.gridColumn_Data.Name = "gridColumn_Data";
            this.gridColumn_Data.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data.Visible = true;
            this.gridColumn_Data.VisibleIndex = 0;
            this.gridColumn_Data.Width = 110;
            //
            // gridColumn_Usuario
            //
            this.gridColumn_Usuario.Caption = "Usuário";
            this.gridColumn_Usuario.FieldName = "GridCol_Usuario";
            this.gridColumn_Usuario.Name = "gridColumn_Usuario";
            this.gridColumn_Usuario.Visible = true;
            this.gridColumn_Usuario.VisibleIndex = 1;
            this.gridColumn_Usuario.Width = 90;
            //
            // gridColumn_Origem
            //
            this.gridColumn_Origem.Caption = "Origem";
            this.gridColumn_Origem.FieldName = "GridCol_Origem";
            this.gridColumn_Origem.Name = "gridColumn_Origem";
            this.gridColumn_Origem.Visible = true;
            this.gridColumn_Origem.VisibleIndex = 2;
            this.gridColumn_Origem.Width = 130;
            //
            // gridColumn_OP
            //
            this.gridColumn_OP.Caption = "OP";
            this.gridColumn_OP.FieldName = "GridCol_OP";
            this.gridColumn_OP.Name = "gridColumn_OP";
            this.gridColumn_OP.OptionsColumn.FixedWidth = true;
            this.gridColumn_OP.Visible = true;
            this.gridColumn_OP.VisibleIndex = 3;
            this.gridColumn_OP.Width = 85;
            //
            // gridColumn_Programacao
            //
            this.gridColumn_Programacao.Caption = "Programação";
            this.gridColumn_Programacao.FieldName = "GridCol_Programacao";
            this.gridColumn_Programacao.Name = "gridColumn_Programacao";
            this.gridColumn_Programacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Programacao.Visible = true;
            this.gridColumn_Programacao.VisibleIndex = 4;
            this.gridColumn_Programacao.Width = 85;
            //
            // gridColumn_Sequencia
            //
            this.gridColumn_Sequencia.Caption = "Seq.";
            this.gridColumn_Sequencia.FieldName = "GridCol_Sequencia";
            this.gridColumn_Sequencia.Name = "gridColumn_Sequencia";
            this.gridColumn_Sequencia.OptionsColumn.FixedWidth = true;
            this.gridColumn_Sequencia.Visible = true;
            this.gridColumn_Sequencia.VisibleIndex = 5;
            this.gridColumn_Sequencia.Width = 45;
            //
            // gridColumn_Ordem
            //
            this.gridColumn_Ordem.Caption = "Etapa nº";
            this.gridColumn_Ordem.FieldName = "GridCol_Ordem";
            this.gridColumn_Ordem.Name = "gridColumn_Ordem";
            this.gridColumn_Ordem.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ordem.Visible = true;
            this.gridColumn_Ordem.VisibleIndex = 6;
            this.gridColumn_Ordem.Width = 60;
            //
            // gridColumn_Etapa
            //
            this.gridColumn_Etapa.Caption = "Etapa";
            this.gridColumn_Etapa.FieldName = "GridCol_Etapa";
            this.gridColumn_Etapa.Name = "gridColumn_Etapa";
            this.gridColumn_Etapa.Visible = true;
            this.gridColumn_Etapa.VisibleIndex = 7;
            this.gridColumn_Etapa.Width = 150;
            //
            // gridColumn_Codigo
            //
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "GridCol_Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 8;
            this.gridColumn_Codigo.Width = 100;
            //
            // gridColumn_Descricao
            //
            this.gridColumn_Descricao.Caption = "Material";
            this.gridColumn_Descricao.FieldName = "GridCol_Descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 9;
            this.gridColumn_Descricao.Width = 200;
            //
            // gridColumn_Qtde_Legado
            //
            this.gridColumn_Qtde_Legado.Caption = "Legado gravou";
            this.gridColumn_Qtde_Legado.DisplayFormat.FormatString = "N3";
            this.gridColumn_Qtde_Legado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Legado.FieldName = "GridCol_Qtde_Legado";
            this.gridColumn_Qtde_Legado.Name = "gridColumn_Qtde_Legado";
            this.gridColumn_Qtde_Legado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde_Legado.Visible = true;
            this.gridColumn_Qtde_Legado.VisibleIndex = 10;
            this.gridColumn_Qtde_Legado.Width = 90;
            //
            // gridColumn_Qtde_Novo
            //
            this.gridColumn_Qtde_Novo.Caption = "Regras fariam";
            this.gridColumn_Qtde_Novo.DisplayFormat.FormatString = "N3";
            this.gridColumn_Qtde_Novo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Novo.FieldName = "GridCol_Qtde_Novo";
            this.gridColumn_Qtde_Novo.Name = "gridColumn_Qtde_Novo";
            this.gridColumn_Qtde_Novo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde_Novo.Visible = true;
            this.gridColumn_Qtde_Novo.VisibleIndex = 11;
            this.gridColumn_Qtde_Novo.Width = 90;
            //
            // gridColumn_Erro
            //
            this.gridColumn_Erro.Caption = "Falha do cálculo novo";
            this.gridColumn_Erro.FieldName = "GridCol_Erro";
            this.gridColumn_Erro.Name = "gridColumn_Erro";
            this.gridColumn_Erro.Visible = true;
            this.gridColumn_Erro.VisibleIndex = 12;
            this.gridColumn_Erro.Width = 200;
            //
            // frmRegras_Atribuicao_MP_Comparacao
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1150, 600);
            this.Controls.Add(this.gridControl_Divergencias);
            this.Controls.Add(this.panelControl_Filtro);
            this.Name = "frmRegras_Atribuicao_MP_Comparacao";
            this.Text = "Comparação com a Regra Fixa da AZ (transição)";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Filtro)).EndInit();
            this.panelControl_Filtro.ResumeLayout(false);
            this.panelControl_Filtro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Divergencias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Divergencias)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Filtro;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar;
        private DevExpress.XtraEditors.TextEdit textEdit_OP;
        private DevExpress.XtraEditors.LabelControl labelControl_OP;
        private Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo_Data;
        private DevExpress.XtraGrid.GridControl gridControl_Divergencias;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Divergencias;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Usuario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Origem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_OP;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Programacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Sequencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ordem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Etapa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Legado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Novo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Erro;
    }
}
