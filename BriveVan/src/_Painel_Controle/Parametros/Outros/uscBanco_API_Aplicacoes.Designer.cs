namespace BriveVan._Painel_Controle.Parametros.Outros {
    partial class uscBanco_API_Aplicacoes {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent() {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Instrucao = new DevExpress.XtraEditors.LabelControl();
            this.caltarixFiltro_Filial = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.simpleButton_Incluir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Alterar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Ativar_Desativar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Atualizar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Aplicacoes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Aplicacoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Numero_Portal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ambiente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produtos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Client_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Segredo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Chave = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ativa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Alteracao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Instrucao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Filial = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Incluir = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Alterar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ativar_Desativar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Atualizar = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Botoes = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Aplicacoes = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Aplicacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Aplicacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Incluir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Alterar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ativar_Desativar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atualizar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Botoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aplicacoes)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.labelControl_Instrucao);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Filial);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Incluir);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Alterar);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Ativar_Desativar);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Atualizar);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Aplicacoes);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(900, 600);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // labelControl_Instrucao
            // 
            this.labelControl_Instrucao.Appearance.Options.UseTextOptions = true;
            this.labelControl_Instrucao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Instrucao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Instrucao.Location = new System.Drawing.Point(4, 4);
            this.labelControl_Instrucao.Name = "labelControl_Instrucao";
            this.labelControl_Instrucao.Size = new System.Drawing.Size(892, 39);
            this.labelControl_Instrucao.StyleController = this.layoutControl_Principal;
            this.labelControl_Instrucao.TabIndex = 0;
            this.labelControl_Instrucao.Text = "Cada aplicação é uma aplicação da empresa no portal de API do banco, com as creden" +
    "ciais dela e os produtos que atende (pagamento, extrato, DDA). A filial pode ter" +
    " várias por banco, mas cada produto fica numa só aplicação ativa. O certificado " +
    "digital é o da filial e vale para todas.";
            // 
            // caltarixFiltro_Filial
            // 
            this.caltarixFiltro_Filial.Filial = null;
            this.caltarixFiltro_Filial.Location = new System.Drawing.Point(33, 47);
            this.caltarixFiltro_Filial.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial.Name = "caltarixFiltro_Filial";
            this.caltarixFiltro_Filial.Size = new System.Drawing.Size(863, 20);
            this.caltarixFiltro_Filial.TabIndex = 1;
            // 
            // simpleButton_Incluir
            // 
            this.simpleButton_Incluir.Location = new System.Drawing.Point(4, 72);
            this.simpleButton_Incluir.Name = "simpleButton_Incluir";
            this.simpleButton_Incluir.Size = new System.Drawing.Size(116, 22);
            this.simpleButton_Incluir.StyleController = this.layoutControl_Principal;
            this.simpleButton_Incluir.TabIndex = 2;
            this.simpleButton_Incluir.Text = "Incluir";
            // 
            // simpleButton_Alterar
            // 
            this.simpleButton_Alterar.Location = new System.Drawing.Point(124, 72);
            this.simpleButton_Alterar.Name = "simpleButton_Alterar";
            this.simpleButton_Alterar.Size = new System.Drawing.Size(116, 22);
            this.simpleButton_Alterar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Alterar.TabIndex = 3;
            this.simpleButton_Alterar.Text = "Alterar";
            // 
            // simpleButton_Ativar_Desativar
            // 
            this.simpleButton_Ativar_Desativar.Location = new System.Drawing.Point(244, 72);
            this.simpleButton_Ativar_Desativar.Name = "simpleButton_Ativar_Desativar";
            this.simpleButton_Ativar_Desativar.Size = new System.Drawing.Size(116, 22);
            this.simpleButton_Ativar_Desativar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Ativar_Desativar.TabIndex = 4;
            this.simpleButton_Ativar_Desativar.Text = "Desativar";
            // 
            // simpleButton_Atualizar
            // 
            this.simpleButton_Atualizar.Location = new System.Drawing.Point(364, 72);
            this.simpleButton_Atualizar.Name = "simpleButton_Atualizar";
            this.simpleButton_Atualizar.Size = new System.Drawing.Size(116, 22);
            this.simpleButton_Atualizar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Atualizar.TabIndex = 5;
            this.simpleButton_Atualizar.Text = "Atualizar";
            // 
            // gridControl_Aplicacoes
            // 
            this.gridControl_Aplicacoes.Location = new System.Drawing.Point(4, 98);
            this.gridControl_Aplicacoes.MainView = this.gridView_Aplicacoes;
            this.gridControl_Aplicacoes.Name = "gridControl_Aplicacoes";
            this.gridControl_Aplicacoes.Size = new System.Drawing.Size(892, 498);
            this.gridControl_Aplicacoes.TabIndex = 6;
            this.gridControl_Aplicacoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Aplicacoes});
            // 
            // gridView_Aplicacoes
            // 
            this.gridView_Aplicacoes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_ID,
            this.gridColumn_Banco,
            this.gridColumn_Nome,
            this.gridColumn_Numero_Portal,
            this.gridColumn_Ambiente,
            this.gridColumn_Produtos,
            this.gridColumn_Client_ID,
            this.gridColumn_Segredo,
            this.gridColumn_Chave,
            this.gridColumn_Ativa,
            this.gridColumn_Alteracao});
            this.gridView_Aplicacoes.GridControl = this.gridControl_Aplicacoes;
            this.gridView_Aplicacoes.Name = "gridView_Aplicacoes";
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "GridCol_ID";
            this.gridColumn_ID.Name = "gridColumn_ID";
            // 
            // gridColumn_Banco
            // 
            this.gridColumn_Banco.Caption = "Banco";
            this.gridColumn_Banco.FieldName = "GridCol_Banco";
            this.gridColumn_Banco.Name = "gridColumn_Banco";
            this.gridColumn_Banco.OptionsColumn.FixedWidth = true;
            this.gridColumn_Banco.Visible = true;
            this.gridColumn_Banco.VisibleIndex = 0;
            this.gridColumn_Banco.Width = 50;
            // 
            // gridColumn_Nome
            // 
            this.gridColumn_Nome.Caption = "Aplicação";
            this.gridColumn_Nome.FieldName = "GridCol_Nome";
            this.gridColumn_Nome.Name = "gridColumn_Nome";
            this.gridColumn_Nome.Visible = true;
            this.gridColumn_Nome.VisibleIndex = 1;
            this.gridColumn_Nome.Width = 180;
            // 
            // gridColumn_Numero_Portal
            // 
            this.gridColumn_Numero_Portal.Caption = "Nº no portal";
            this.gridColumn_Numero_Portal.FieldName = "GridCol_Numero_Portal";
            this.gridColumn_Numero_Portal.Name = "gridColumn_Numero_Portal";
            this.gridColumn_Numero_Portal.OptionsColumn.FixedWidth = true;
            this.gridColumn_Numero_Portal.Visible = true;
            this.gridColumn_Numero_Portal.VisibleIndex = 2;
            this.gridColumn_Numero_Portal.Width = 80;
            // 
            // gridColumn_Ambiente
            // 
            this.gridColumn_Ambiente.Caption = "Ambiente";
            this.gridColumn_Ambiente.FieldName = "GridCol_Ambiente";
            this.gridColumn_Ambiente.Name = "gridColumn_Ambiente";
            this.gridColumn_Ambiente.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ambiente.Visible = true;
            this.gridColumn_Ambiente.VisibleIndex = 3;
            this.gridColumn_Ambiente.Width = 85;
            // 
            // gridColumn_Produtos
            // 
            this.gridColumn_Produtos.Caption = "Produtos";
            this.gridColumn_Produtos.FieldName = "GridCol_Produtos";
            this.gridColumn_Produtos.Name = "gridColumn_Produtos";
            this.gridColumn_Produtos.Visible = true;
            this.gridColumn_Produtos.VisibleIndex = 4;
            this.gridColumn_Produtos.Width = 160;
            // 
            // gridColumn_Client_ID
            // 
            this.gridColumn_Client_ID.Caption = "Client ID";
            this.gridColumn_Client_ID.FieldName = "GridCol_Client_ID";
            this.gridColumn_Client_ID.Name = "gridColumn_Client_ID";
            this.gridColumn_Client_ID.Visible = true;
            this.gridColumn_Client_ID.VisibleIndex = 5;
            this.gridColumn_Client_ID.Width = 160;
            // 
            // gridColumn_Segredo
            // 
            this.gridColumn_Segredo.Caption = "Client Secret gravado";
            this.gridColumn_Segredo.FieldName = "GridCol_Segredo";
            this.gridColumn_Segredo.Name = "gridColumn_Segredo";
            this.gridColumn_Segredo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Segredo.Visible = true;
            this.gridColumn_Segredo.VisibleIndex = 6;
            this.gridColumn_Segredo.Width = 70;
            // 
            // gridColumn_Chave
            // 
            this.gridColumn_Chave.Caption = "Chave do aplicativo";
            this.gridColumn_Chave.FieldName = "GridCol_Chave";
            this.gridColumn_Chave.Name = "gridColumn_Chave";
            this.gridColumn_Chave.Visible = true;
            this.gridColumn_Chave.VisibleIndex = 7;
            this.gridColumn_Chave.Width = 160;
            // 
            // gridColumn_Ativa
            // 
            this.gridColumn_Ativa.Caption = "Ativa";
            this.gridColumn_Ativa.FieldName = "GridCol_Ativa";
            this.gridColumn_Ativa.Name = "gridColumn_Ativa";
            this.gridColumn_Ativa.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ativa.Visible = true;
            this.gridColumn_Ativa.VisibleIndex = 8;
            this.gridColumn_Ativa.Width = 50;
            // 
            // gridColumn_Alteracao
            // 
            this.gridColumn_Alteracao.Caption = "Alterada em";
            this.gridColumn_Alteracao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Alteracao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Alteracao.FieldName = "GridCol_Alteracao";
            this.gridColumn_Alteracao.Name = "gridColumn_Alteracao";
            this.gridColumn_Alteracao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Alteracao.Visible = true;
            this.gridColumn_Alteracao.VisibleIndex = 9;
            this.gridColumn_Alteracao.Width = 110;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Instrucao,
            this.layoutControlItem_Filial,
            this.layoutControlItem_Incluir,
            this.layoutControlItem_Alterar,
            this.layoutControlItem_Ativar_Desativar,
            this.layoutControlItem_Atualizar,
            this.emptySpaceItem_Botoes,
            this.layoutControlItem_Aplicacoes});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(900, 600);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Instrucao
            // 
            this.layoutControlItem_Instrucao.Control = this.labelControl_Instrucao;
            this.layoutControlItem_Instrucao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Instrucao.Name = "layoutControlItem_Instrucao";
            this.layoutControlItem_Instrucao.Size = new System.Drawing.Size(896, 43);
            this.layoutControlItem_Instrucao.TextVisible = false;
            // 
            // layoutControlItem_Filial
            // 
            this.layoutControlItem_Filial.Control = this.caltarixFiltro_Filial;
            this.layoutControlItem_Filial.Location = new System.Drawing.Point(0, 43);
            this.layoutControlItem_Filial.Name = "layoutControlItem_Filial";
            this.layoutControlItem_Filial.Size = new System.Drawing.Size(896, 25);
            this.layoutControlItem_Filial.Text = "Filial:";
            this.layoutControlItem_Filial.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Filial.TextSize = new System.Drawing.Size(24, 13);
            this.layoutControlItem_Filial.TextToControlDistance = 5;
            // 
            // layoutControlItem_Incluir
            // 
            this.layoutControlItem_Incluir.Control = this.simpleButton_Incluir;
            this.layoutControlItem_Incluir.Location = new System.Drawing.Point(0, 68);
            this.layoutControlItem_Incluir.Name = "layoutControlItem_Incluir";
            this.layoutControlItem_Incluir.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Incluir.TextVisible = false;
            // 
            // layoutControlItem_Alterar
            // 
            this.layoutControlItem_Alterar.Control = this.simpleButton_Alterar;
            this.layoutControlItem_Alterar.Location = new System.Drawing.Point(120, 68);
            this.layoutControlItem_Alterar.Name = "layoutControlItem_Alterar";
            this.layoutControlItem_Alterar.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Alterar.TextVisible = false;
            // 
            // layoutControlItem_Ativar_Desativar
            // 
            this.layoutControlItem_Ativar_Desativar.Control = this.simpleButton_Ativar_Desativar;
            this.layoutControlItem_Ativar_Desativar.Location = new System.Drawing.Point(240, 68);
            this.layoutControlItem_Ativar_Desativar.Name = "layoutControlItem_Ativar_Desativar";
            this.layoutControlItem_Ativar_Desativar.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Ativar_Desativar.TextVisible = false;
            // 
            // layoutControlItem_Atualizar
            // 
            this.layoutControlItem_Atualizar.Control = this.simpleButton_Atualizar;
            this.layoutControlItem_Atualizar.Location = new System.Drawing.Point(360, 68);
            this.layoutControlItem_Atualizar.Name = "layoutControlItem_Atualizar";
            this.layoutControlItem_Atualizar.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Atualizar.TextVisible = false;
            // 
            // emptySpaceItem_Botoes
            // 
            this.emptySpaceItem_Botoes.Location = new System.Drawing.Point(480, 68);
            this.emptySpaceItem_Botoes.Name = "emptySpaceItem_Botoes";
            this.emptySpaceItem_Botoes.Size = new System.Drawing.Size(416, 26);
            // 
            // layoutControlItem_Aplicacoes
            // 
            this.layoutControlItem_Aplicacoes.Control = this.gridControl_Aplicacoes;
            this.layoutControlItem_Aplicacoes.Location = new System.Drawing.Point(0, 94);
            this.layoutControlItem_Aplicacoes.Name = "layoutControlItem_Aplicacoes";
            this.layoutControlItem_Aplicacoes.Size = new System.Drawing.Size(896, 502);
            this.layoutControlItem_Aplicacoes.TextVisible = false;
            // 
            // uscBanco_API_Aplicacoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscBanco_API_Aplicacoes";
            this.Size = new System.Drawing.Size(900, 600);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Aplicacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Aplicacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Incluir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Alterar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ativar_Desativar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atualizar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Botoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aplicacoes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl_Instrucao;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Incluir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Alterar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Ativar_Desativar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar;
        private DevExpress.XtraGrid.GridControl gridControl_Aplicacoes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Aplicacoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Banco;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero_Portal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ambiente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produtos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Client_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Segredo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Chave;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ativa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Alteracao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Instrucao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Incluir;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Alterar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ativar_Desativar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Atualizar;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Botoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aplicacoes;
    }
}
