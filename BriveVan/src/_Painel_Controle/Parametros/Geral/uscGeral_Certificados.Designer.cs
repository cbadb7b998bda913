namespace BriveVan._Painel_Controle.Parametros.Geral
{
    partial class uscGeral_Certificados
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Instrucao = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Filiais_Sem_Certificado = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Incluir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Testar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Ativar_Desativar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Atualizar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Exportar_Cadeia = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Certificados = new DevExpress.XtraGrid.GridControl();
            this.gridView_Certificados = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CNPJ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titular = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Validade_Inicio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Validade_Fim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dias_Restantes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filiais = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emissor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Inclusao_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Inclusao_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ativo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Em_Uso = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Instrucao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Filiais_Sem_Certificado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Incluir = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Testar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ativar_Desativar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Atualizar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Exportar_Cadeia = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Botoes = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Certificados = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Certificados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Certificados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filiais_Sem_Certificado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Incluir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Testar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ativar_Desativar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atualizar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exportar_Cadeia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Botoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Certificados)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.labelControl_Instrucao);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Filiais_Sem_Certificado);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Incluir);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Testar);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Ativar_Desativar);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Atualizar);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Exportar_Cadeia);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Certificados);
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
            this.labelControl_Instrucao.Text = "Certificados digitais A1 usados pelo sistema, como na integração por API com o Ban" +
    "co do Brasil. Cada certificado vale para as filiais com o mesmo CNPJ. Para renov" +
    "ar, inclua o certificado novo: o antigo fica na lista e as filiais passam a usar" +
    " o que vence por último.";
            // 
            // labelControl_Filiais_Sem_Certificado
            // 
            this.labelControl_Filiais_Sem_Certificado.Appearance.Options.UseTextOptions = true;
            this.labelControl_Filiais_Sem_Certificado.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Filiais_Sem_Certificado.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Filiais_Sem_Certificado.Location = new System.Drawing.Point(4, 47);
            this.labelControl_Filiais_Sem_Certificado.Name = "labelControl_Filiais_Sem_Certificado";
            this.labelControl_Filiais_Sem_Certificado.Size = new System.Drawing.Size(892, 26);
            this.labelControl_Filiais_Sem_Certificado.StyleController = this.layoutControl_Principal;
            this.labelControl_Filiais_Sem_Certificado.TabIndex = 1;
            // 
            // simpleButton_Incluir
            // 
            this.simpleButton_Incluir.Location = new System.Drawing.Point(4, 77);
            this.simpleButton_Incluir.Name = "simpleButton_Incluir";
            this.simpleButton_Incluir.Size = new System.Drawing.Size(116, 22);
            this.simpleButton_Incluir.StyleController = this.layoutControl_Principal;
            this.simpleButton_Incluir.TabIndex = 2;
            this.simpleButton_Incluir.Text = "Incluir";
            // 
            // simpleButton_Testar
            // 
            this.simpleButton_Testar.Location = new System.Drawing.Point(124, 77);
            this.simpleButton_Testar.Name = "simpleButton_Testar";
            this.simpleButton_Testar.Size = new System.Drawing.Size(116, 22);
            this.simpleButton_Testar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Testar.TabIndex = 3;
            this.simpleButton_Testar.Text = "Testar";
            // 
            // simpleButton_Ativar_Desativar
            // 
            this.simpleButton_Ativar_Desativar.Location = new System.Drawing.Point(244, 77);
            this.simpleButton_Ativar_Desativar.Name = "simpleButton_Ativar_Desativar";
            this.simpleButton_Ativar_Desativar.Size = new System.Drawing.Size(116, 22);
            this.simpleButton_Ativar_Desativar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Ativar_Desativar.TabIndex = 4;
            this.simpleButton_Ativar_Desativar.Text = "Desativar";
            // 
            // simpleButton_Atualizar
            // 
            this.simpleButton_Atualizar.Location = new System.Drawing.Point(364, 77);
            this.simpleButton_Atualizar.Name = "simpleButton_Atualizar";
            this.simpleButton_Atualizar.Size = new System.Drawing.Size(116, 22);
            this.simpleButton_Atualizar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Atualizar.TabIndex = 5;
            this.simpleButton_Atualizar.Text = "Atualizar";
            // 
            // simpleButton_Exportar_Cadeia
            // 
            this.simpleButton_Exportar_Cadeia.Location = new System.Drawing.Point(484, 77);
            this.simpleButton_Exportar_Cadeia.Name = "simpleButton_Exportar_Cadeia";
            this.simpleButton_Exportar_Cadeia.Size = new System.Drawing.Size(176, 22);
            this.simpleButton_Exportar_Cadeia.StyleController = this.layoutControl_Principal;
            this.simpleButton_Exportar_Cadeia.TabIndex = 9;
            this.simpleButton_Exportar_Cadeia.Text = "Exportar Cadeia para o Banco";
            // 
            // gridControl_Certificados
            // 
            this.gridControl_Certificados.Location = new System.Drawing.Point(4, 103);
            this.gridControl_Certificados.MainView = this.gridView_Certificados;
            this.gridControl_Certificados.Name = "gridControl_Certificados";
            this.gridControl_Certificados.Size = new System.Drawing.Size(892, 493);
            this.gridControl_Certificados.TabIndex = 6;
            this.gridControl_Certificados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Certificados});
            // 
            // gridView_Certificados
            // 
            this.gridView_Certificados.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_ID,
            this.gridColumn_CNPJ,
            this.gridColumn_Titular,
            this.gridColumn_Situacao,
            this.gridColumn_Validade_Inicio,
            this.gridColumn_Validade_Fim,
            this.gridColumn_Dias_Restantes,
            this.gridColumn_Filiais,
            this.gridColumn_Emissor,
            this.gridColumn_Observacao,
            this.gridColumn_Inclusao_Data,
            this.gridColumn_Inclusao_Usuario,
            this.gridColumn_Ativo,
            this.gridColumn_Em_Uso});
            this.gridView_Certificados.GridControl = this.gridControl_Certificados;
            this.gridView_Certificados.Name = "gridView_Certificados";
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.Caption = "Código";
            this.gridColumn_ID.FieldName = "GridCol_ID";
            this.gridColumn_ID.Name = "gridColumn_ID";
            this.gridColumn_ID.OptionsColumn.FixedWidth = true;
            this.gridColumn_ID.Visible = true;
            this.gridColumn_ID.VisibleIndex = 0;
            this.gridColumn_ID.Width = 55;
            // 
            // gridColumn_CNPJ
            // 
            this.gridColumn_CNPJ.Caption = "CNPJ";
            this.gridColumn_CNPJ.FieldName = "GridCol_CNPJ";
            this.gridColumn_CNPJ.Name = "gridColumn_CNPJ";
            this.gridColumn_CNPJ.OptionsColumn.FixedWidth = true;
            this.gridColumn_CNPJ.Visible = true;
            this.gridColumn_CNPJ.VisibleIndex = 1;
            this.gridColumn_CNPJ.Width = 120;
            // 
            // gridColumn_Titular
            // 
            this.gridColumn_Titular.Caption = "Titular";
            this.gridColumn_Titular.FieldName = "GridCol_Titular";
            this.gridColumn_Titular.Name = "gridColumn_Titular";
            this.gridColumn_Titular.Visible = true;
            this.gridColumn_Titular.VisibleIndex = 2;
            this.gridColumn_Titular.Width = 240;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "GridCol_Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 3;
            this.gridColumn_Situacao.Width = 95;
            // 
            // gridColumn_Validade_Inicio
            // 
            this.gridColumn_Validade_Inicio.Caption = "Válido de";
            this.gridColumn_Validade_Inicio.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Validade_Inicio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Validade_Inicio.FieldName = "GridCol_Validade_Inicio";
            this.gridColumn_Validade_Inicio.Name = "gridColumn_Validade_Inicio";
            this.gridColumn_Validade_Inicio.OptionsColumn.FixedWidth = true;
            this.gridColumn_Validade_Inicio.Visible = true;
            this.gridColumn_Validade_Inicio.VisibleIndex = 4;
            this.gridColumn_Validade_Inicio.Width = 80;
            // 
            // gridColumn_Validade_Fim
            // 
            this.gridColumn_Validade_Fim.Caption = "Válido até";
            this.gridColumn_Validade_Fim.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Validade_Fim.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Validade_Fim.FieldName = "GridCol_Validade_Fim";
            this.gridColumn_Validade_Fim.Name = "gridColumn_Validade_Fim";
            this.gridColumn_Validade_Fim.OptionsColumn.FixedWidth = true;
            this.gridColumn_Validade_Fim.Visible = true;
            this.gridColumn_Validade_Fim.VisibleIndex = 5;
            this.gridColumn_Validade_Fim.Width = 80;
            // 
            // gridColumn_Dias_Restantes
            // 
            this.gridColumn_Dias_Restantes.Caption = "Dias restantes";
            this.gridColumn_Dias_Restantes.FieldName = "GridCol_Dias_Restantes";
            this.gridColumn_Dias_Restantes.Name = "gridColumn_Dias_Restantes";
            this.gridColumn_Dias_Restantes.OptionsColumn.FixedWidth = true;
            this.gridColumn_Dias_Restantes.Visible = true;
            this.gridColumn_Dias_Restantes.VisibleIndex = 6;
            this.gridColumn_Dias_Restantes.Width = 70;
            // 
            // gridColumn_Filiais
            // 
            this.gridColumn_Filiais.Caption = "Filiais atendidas";
            this.gridColumn_Filiais.FieldName = "GridCol_Filiais";
            this.gridColumn_Filiais.Name = "gridColumn_Filiais";
            this.gridColumn_Filiais.Visible = true;
            this.gridColumn_Filiais.VisibleIndex = 7;
            this.gridColumn_Filiais.Width = 220;
            // 
            // gridColumn_Emissor
            // 
            this.gridColumn_Emissor.Caption = "Emissor";
            this.gridColumn_Emissor.FieldName = "GridCol_Emissor";
            this.gridColumn_Emissor.Name = "gridColumn_Emissor";
            this.gridColumn_Emissor.Visible = true;
            this.gridColumn_Emissor.VisibleIndex = 8;
            this.gridColumn_Emissor.Width = 160;
            // 
            // gridColumn_Observacao
            // 
            this.gridColumn_Observacao.Caption = "Observação";
            this.gridColumn_Observacao.FieldName = "GridCol_Observacao";
            this.gridColumn_Observacao.Name = "gridColumn_Observacao";
            this.gridColumn_Observacao.Visible = true;
            this.gridColumn_Observacao.VisibleIndex = 9;
            this.gridColumn_Observacao.Width = 160;
            // 
            // gridColumn_Inclusao_Data
            // 
            this.gridColumn_Inclusao_Data.Caption = "Incluído em";
            this.gridColumn_Inclusao_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Inclusao_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Inclusao_Data.FieldName = "GridCol_Inclusao_Data";
            this.gridColumn_Inclusao_Data.Name = "gridColumn_Inclusao_Data";
            this.gridColumn_Inclusao_Data.OptionsColumn.FixedWidth = true;
            this.gridColumn_Inclusao_Data.Visible = true;
            this.gridColumn_Inclusao_Data.VisibleIndex = 10;
            this.gridColumn_Inclusao_Data.Width = 105;
            // 
            // gridColumn_Inclusao_Usuario
            // 
            this.gridColumn_Inclusao_Usuario.Caption = "Incluído por";
            this.gridColumn_Inclusao_Usuario.FieldName = "GridCol_Inclusao_Usuario";
            this.gridColumn_Inclusao_Usuario.Name = "gridColumn_Inclusao_Usuario";
            this.gridColumn_Inclusao_Usuario.Visible = true;
            this.gridColumn_Inclusao_Usuario.VisibleIndex = 11;
            this.gridColumn_Inclusao_Usuario.Width = 120;
            // 
            // gridColumn_Ativo
            // 
            this.gridColumn_Ativo.Caption = "Ativo";
            this.gridColumn_Ativo.FieldName = "GridCol_Ativo";
            this.gridColumn_Ativo.Name = "gridColumn_Ativo";
            // 
            // gridColumn_Em_Uso
            // 
            this.gridColumn_Em_Uso.Caption = "Em uso";
            this.gridColumn_Em_Uso.FieldName = "GridCol_Em_Uso";
            this.gridColumn_Em_Uso.Name = "gridColumn_Em_Uso";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Instrucao,
            this.layoutControlItem_Filiais_Sem_Certificado,
            this.layoutControlItem_Incluir,
            this.layoutControlItem_Testar,
            this.layoutControlItem_Ativar_Desativar,
            this.layoutControlItem_Atualizar,
            this.layoutControlItem_Exportar_Cadeia,
            this.emptySpaceItem_Botoes,
            this.layoutControlItem_Certificados});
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
            this.layoutControlItem_Instrucao.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Instrucao.TextVisible = false;
            // 
            // layoutControlItem_Filiais_Sem_Certificado
            // 
            this.layoutControlItem_Filiais_Sem_Certificado.Control = this.labelControl_Filiais_Sem_Certificado;
            this.layoutControlItem_Filiais_Sem_Certificado.Location = new System.Drawing.Point(0, 43);
            this.layoutControlItem_Filiais_Sem_Certificado.Name = "layoutControlItem_Filiais_Sem_Certificado";
            this.layoutControlItem_Filiais_Sem_Certificado.Size = new System.Drawing.Size(896, 30);
            this.layoutControlItem_Filiais_Sem_Certificado.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Filiais_Sem_Certificado.TextVisible = false;
            // 
            // layoutControlItem_Incluir
            // 
            this.layoutControlItem_Incluir.Control = this.simpleButton_Incluir;
            this.layoutControlItem_Incluir.Location = new System.Drawing.Point(0, 73);
            this.layoutControlItem_Incluir.Name = "layoutControlItem_Incluir";
            this.layoutControlItem_Incluir.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Incluir.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Incluir.TextVisible = false;
            // 
            // layoutControlItem_Testar
            // 
            this.layoutControlItem_Testar.Control = this.simpleButton_Testar;
            this.layoutControlItem_Testar.Location = new System.Drawing.Point(120, 73);
            this.layoutControlItem_Testar.Name = "layoutControlItem_Testar";
            this.layoutControlItem_Testar.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Testar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Testar.TextVisible = false;
            // 
            // layoutControlItem_Ativar_Desativar
            // 
            this.layoutControlItem_Ativar_Desativar.Control = this.simpleButton_Ativar_Desativar;
            this.layoutControlItem_Ativar_Desativar.Location = new System.Drawing.Point(240, 73);
            this.layoutControlItem_Ativar_Desativar.Name = "layoutControlItem_Ativar_Desativar";
            this.layoutControlItem_Ativar_Desativar.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Ativar_Desativar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Ativar_Desativar.TextVisible = false;
            // 
            // layoutControlItem_Atualizar
            // 
            this.layoutControlItem_Atualizar.Control = this.simpleButton_Atualizar;
            this.layoutControlItem_Atualizar.Location = new System.Drawing.Point(360, 73);
            this.layoutControlItem_Atualizar.Name = "layoutControlItem_Atualizar";
            this.layoutControlItem_Atualizar.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Atualizar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Atualizar.TextVisible = false;
            // 
            // layoutControlItem_Exportar_Cadeia
            // 
            this.layoutControlItem_Exportar_Cadeia.Control = this.simpleButton_Exportar_Cadeia;
            this.layoutControlItem_Exportar_Cadeia.Location = new System.Drawing.Point(480, 73);
            this.layoutControlItem_Exportar_Cadeia.Name = "layoutControlItem_Exportar_Cadeia";
            this.layoutControlItem_Exportar_Cadeia.Size = new System.Drawing.Size(180, 26);
            this.layoutControlItem_Exportar_Cadeia.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Exportar_Cadeia.TextVisible = false;
            // 
            // emptySpaceItem_Botoes
            // 
            this.emptySpaceItem_Botoes.Location = new System.Drawing.Point(660, 73);
            this.emptySpaceItem_Botoes.Name = "emptySpaceItem_Botoes";
            this.emptySpaceItem_Botoes.Size = new System.Drawing.Size(236, 26);
            // 
            // layoutControlItem_Certificados
            // 
            this.layoutControlItem_Certificados.Control = this.gridControl_Certificados;
            this.layoutControlItem_Certificados.Location = new System.Drawing.Point(0, 99);
            this.layoutControlItem_Certificados.Name = "layoutControlItem_Certificados";
            this.layoutControlItem_Certificados.Size = new System.Drawing.Size(896, 497);
            this.layoutControlItem_Certificados.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Certificados.TextVisible = false;
            // 
            // uscGeral_Certificados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscGeral_Certificados";
            this.Size = new System.Drawing.Size(900, 600);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Certificados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Certificados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filiais_Sem_Certificado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Incluir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Testar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ativar_Desativar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atualizar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exportar_Cadeia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Botoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Certificados)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl_Instrucao;
        private DevExpress.XtraEditors.LabelControl labelControl_Filiais_Sem_Certificado;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Incluir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Testar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Ativar_Desativar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Exportar_Cadeia;
        private DevExpress.XtraGrid.GridControl gridControl_Certificados;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Certificados;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CNPJ;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titular;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Validade_Inicio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Validade_Fim;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dias_Restantes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filiais;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Inclusao_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Inclusao_Usuario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ativo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Em_Uso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Instrucao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filiais_Sem_Certificado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Incluir;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Testar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ativar_Desativar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Atualizar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Exportar_Cadeia;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Botoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Certificados;
    }
}
