namespace BriveVan.Cadastros.Financeiro.Manutencao_Tipo_Movimento_Financeiro {
    [global::System.ComponentModel.ToolboxItem(false)]
    public partial class uscManutencao_Tipo_Movimento_Financeiro_Sintetico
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Especial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Liquido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Nominal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Acrescimo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Abatimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quitacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Estorno = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Gera_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Classificacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Comissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ativo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1050, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(681, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(1050, 452);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Codigo,
            this.gridColumn_Descricao,
            this.gridColumn_Especial,
            this.gridColumn_Valor_Liquido,
            this.gridColumn_Valor_Nominal,
            this.gridColumn_Acrescimo,
            this.gridColumn_Abatimento,
            this.gridColumn_Quitacao,
            this.gridColumn_Estorno,
            this.gridColumn_Gera_Banco,
            this.gridColumn_Classificacao,
            this.gridColumn_Comissao,
            this.gridColumn_Ativo,
            this.gridColumn_ID});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 0;
            this.gridColumn_Codigo.Width = 60;
            // 
            // gridColumn_Descricao
            // 
            this.gridColumn_Descricao.Caption = "Descrição";
            this.gridColumn_Descricao.FieldName = "Descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 1;
            this.gridColumn_Descricao.Width = 260;
            // 
            // gridColumn_Especial
            // 
            this.gridColumn_Especial.Caption = "Movimento especial";
            this.gridColumn_Especial.FieldName = "Especial";
            this.gridColumn_Especial.Name = "gridColumn_Especial";
            this.gridColumn_Especial.Visible = true;
            this.gridColumn_Especial.VisibleIndex = 2;
            this.gridColumn_Especial.Width = 170;
            // 
            // gridColumn_Valor_Liquido
            // 
            this.gridColumn_Valor_Liquido.Caption = "Valor Líquido";
            this.gridColumn_Valor_Liquido.FieldName = "Valor_Liquido";
            this.gridColumn_Valor_Liquido.Name = "gridColumn_Valor_Liquido";
            this.gridColumn_Valor_Liquido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Liquido.Visible = true;
            this.gridColumn_Valor_Liquido.VisibleIndex = 3;
            this.gridColumn_Valor_Liquido.Width = 90;
            // 
            // gridColumn_Valor_Nominal
            // 
            this.gridColumn_Valor_Nominal.Caption = "Valor Nominal";
            this.gridColumn_Valor_Nominal.FieldName = "Valor_Nominal";
            this.gridColumn_Valor_Nominal.Name = "gridColumn_Valor_Nominal";
            this.gridColumn_Valor_Nominal.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Nominal.Visible = true;
            this.gridColumn_Valor_Nominal.VisibleIndex = 4;
            this.gridColumn_Valor_Nominal.Width = 90;
            // 
            // gridColumn_Acrescimo
            // 
            this.gridColumn_Acrescimo.Caption = "Acréscimo";
            this.gridColumn_Acrescimo.FieldName = "Acrescimo";
            this.gridColumn_Acrescimo.Name = "gridColumn_Acrescimo";
            this.gridColumn_Acrescimo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Acrescimo.Visible = true;
            this.gridColumn_Acrescimo.VisibleIndex = 5;
            this.gridColumn_Acrescimo.Width = 85;
            // 
            // gridColumn_Abatimento
            // 
            this.gridColumn_Abatimento.Caption = "Abatimento";
            this.gridColumn_Abatimento.FieldName = "Abatimento";
            this.gridColumn_Abatimento.Name = "gridColumn_Abatimento";
            this.gridColumn_Abatimento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Abatimento.Visible = true;
            this.gridColumn_Abatimento.VisibleIndex = 6;
            this.gridColumn_Abatimento.Width = 85;
            // 
            // gridColumn_Quitacao
            // 
            this.gridColumn_Quitacao.Caption = "Quitação";
            this.gridColumn_Quitacao.FieldName = "Quitacao";
            this.gridColumn_Quitacao.Name = "gridColumn_Quitacao";
            this.gridColumn_Quitacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Quitacao.Visible = true;
            this.gridColumn_Quitacao.VisibleIndex = 7;
            this.gridColumn_Quitacao.Width = 75;
            // 
            // gridColumn_Estorno
            // 
            this.gridColumn_Estorno.Caption = "Estorno";
            this.gridColumn_Estorno.FieldName = "Estorno";
            this.gridColumn_Estorno.Name = "gridColumn_Estorno";
            this.gridColumn_Estorno.OptionsColumn.FixedWidth = true;
            this.gridColumn_Estorno.Visible = true;
            this.gridColumn_Estorno.VisibleIndex = 8;
            this.gridColumn_Estorno.Width = 75;
            // 
            // gridColumn_Gera_Banco
            // 
            this.gridColumn_Gera_Banco.Caption = "Gera banco";
            this.gridColumn_Gera_Banco.FieldName = "Gera_Banco";
            this.gridColumn_Gera_Banco.Name = "gridColumn_Gera_Banco";
            this.gridColumn_Gera_Banco.OptionsColumn.FixedWidth = true;
            this.gridColumn_Gera_Banco.Visible = true;
            this.gridColumn_Gera_Banco.VisibleIndex = 9;
            this.gridColumn_Gera_Banco.Width = 75;
            // 
            // gridColumn_Classificacao
            // 
            this.gridColumn_Classificacao.Caption = "Juros, multa ou desconto";
            this.gridColumn_Classificacao.FieldName = "Classificacao";
            this.gridColumn_Classificacao.Name = "gridColumn_Classificacao";
            this.gridColumn_Classificacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Classificacao.Visible = true;
            this.gridColumn_Classificacao.VisibleIndex = 10;
            this.gridColumn_Classificacao.Width = 150;
            // 
            // gridColumn_Comissao
            // 
            this.gridColumn_Comissao.Caption = "Comissão";
            this.gridColumn_Comissao.FieldName = "Comissao";
            this.gridColumn_Comissao.Name = "gridColumn_Comissao";
            this.gridColumn_Comissao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Comissao.Visible = true;
            this.gridColumn_Comissao.VisibleIndex = 11;
            this.gridColumn_Comissao.Width = 75;
            // 
            // gridColumn_Ativo
            // 
            this.gridColumn_Ativo.Caption = "Ativo";
            this.gridColumn_Ativo.FieldName = "Ativo";
            this.gridColumn_Ativo.Name = "gridColumn_Ativo";
            this.gridColumn_Ativo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ativo.Visible = true;
            this.gridColumn_Ativo.VisibleIndex = 12;
            this.gridColumn_Ativo.Width = 55;
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.Caption = "Chave";
            this.gridColumn_ID.FieldName = "mofi_pkey";
            this.gridColumn_ID.Name = "gridColumn_ID";
            //
            // uscManutencao_Tipo_Movimento_Financeiro_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Tipo_Movimento_Financeiro_Sintetico";
            this.Size = new System.Drawing.Size(1050, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Especial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Liquido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Nominal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Acrescimo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Abatimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quitacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Estorno;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Gera_Banco;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Classificacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Comissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ativo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
    }
}
