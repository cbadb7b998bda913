namespace BriveVan.Cadastros.Financeiro.Manutencao_Tipo_Movimento_Financeiro
{
    partial class frmTipo_Movimento_Financeiro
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Ativo = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.imageComboBoxEdit_Especial = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_Valor_Nominal = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_Valor_Liquido = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_Acrescimo = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_Abatimento = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.checkEdit_Quitacao = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Estorno = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Gera_Banco = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Imprime_Espelho = new DevExpress.XtraEditors.CheckEdit();
            this.imageComboBoxEdit_Classificacao = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_Comissao = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.textEdit_Valor_Default = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Observacao = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_Divergencias = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButton_Aplicar_Especial = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Codigo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ativo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Descricao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Especial = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Efeito = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Valor_Nominal = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_Liquido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Acrescimo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Abatimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Configuracao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Quitacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Estorno = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Gera_Banco = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Imprime_Espelho = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Classificacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Comissao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_Default = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Divergencias = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Aplicar_Especial = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ativo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Especial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Valor_Nominal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Valor_Liquido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Acrescimo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Abatimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Quitacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Estorno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Gera_Banco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Imprime_Espelho.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Classificacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Comissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Default.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Divergencias.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ativo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Especial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Efeito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Nominal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Liquido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acrescimo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Abatimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Configuracao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quitacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Estorno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Gera_Banco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Imprime_Espelho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Classificacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Comissao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Default)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Divergencias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aplicar_Especial)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_Codigo);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Ativo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Descricao);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Especial);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Valor_Nominal);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Valor_Liquido);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Acrescimo);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Abatimento);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Quitacao);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Estorno);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Gera_Banco);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Imprime_Espelho);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Classificacao);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Comissao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Valor_Default);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Observacao);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Divergencias);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Aplicar_Especial);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(424, 277, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(660, 576);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(136, 4);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.MaxLength = 4;
            this.textEdit_Codigo.Size = new System.Drawing.Size(196, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl_Principal;
            this.textEdit_Codigo.TabIndex = 0;
            // 
            // checkEdit_Ativo
            // 
            this.checkEdit_Ativo.Location = new System.Drawing.Point(336, 4);
            this.checkEdit_Ativo.Name = "checkEdit_Ativo";
            this.checkEdit_Ativo.Properties.Caption = "Ativo";
            this.checkEdit_Ativo.Size = new System.Drawing.Size(320, 20);
            this.checkEdit_Ativo.StyleController = this.layoutControl_Principal;
            this.checkEdit_Ativo.TabIndex = 1;
            // 
            // textEdit_Descricao
            // 
            this.textEdit_Descricao.Location = new System.Drawing.Point(136, 28);
            this.textEdit_Descricao.Name = "textEdit_Descricao";
            this.textEdit_Descricao.Properties.MaxLength = 120;
            this.textEdit_Descricao.Size = new System.Drawing.Size(520, 20);
            this.textEdit_Descricao.StyleController = this.layoutControl_Principal;
            this.textEdit_Descricao.TabIndex = 2;
            // 
            // imageComboBoxEdit_Especial
            // 
            this.imageComboBoxEdit_Especial.Location = new System.Drawing.Point(136, 52);
            this.imageComboBoxEdit_Especial.Name = "imageComboBoxEdit_Especial";
            this.imageComboBoxEdit_Especial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Especial.Size = new System.Drawing.Size(520, 20);
            this.imageComboBoxEdit_Especial.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Especial.TabIndex = 3;
            // 
            // imageComboBoxEdit_Valor_Nominal
            // 
            this.imageComboBoxEdit_Valor_Nominal.Location = new System.Drawing.Point(148, 109);
            this.imageComboBoxEdit_Valor_Nominal.Name = "imageComboBoxEdit_Valor_Nominal";
            this.imageComboBoxEdit_Valor_Nominal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Valor_Nominal.Size = new System.Drawing.Size(496, 20);
            this.imageComboBoxEdit_Valor_Nominal.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Valor_Nominal.TabIndex = 4;
            // 
            // imageComboBoxEdit_Valor_Liquido
            // 
            this.imageComboBoxEdit_Valor_Liquido.Location = new System.Drawing.Point(148, 133);
            this.imageComboBoxEdit_Valor_Liquido.Name = "imageComboBoxEdit_Valor_Liquido";
            this.imageComboBoxEdit_Valor_Liquido.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Valor_Liquido.Size = new System.Drawing.Size(496, 20);
            this.imageComboBoxEdit_Valor_Liquido.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Valor_Liquido.TabIndex = 5;
            // 
            // imageComboBoxEdit_Acrescimo
            // 
            this.imageComboBoxEdit_Acrescimo.Location = new System.Drawing.Point(148, 157);
            this.imageComboBoxEdit_Acrescimo.Name = "imageComboBoxEdit_Acrescimo";
            this.imageComboBoxEdit_Acrescimo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Acrescimo.Size = new System.Drawing.Size(496, 20);
            this.imageComboBoxEdit_Acrescimo.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Acrescimo.TabIndex = 6;
            // 
            // imageComboBoxEdit_Abatimento
            // 
            this.imageComboBoxEdit_Abatimento.Location = new System.Drawing.Point(148, 181);
            this.imageComboBoxEdit_Abatimento.Name = "imageComboBoxEdit_Abatimento";
            this.imageComboBoxEdit_Abatimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Abatimento.Size = new System.Drawing.Size(496, 20);
            this.imageComboBoxEdit_Abatimento.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Abatimento.TabIndex = 7;
            // 
            // checkEdit_Quitacao
            // 
            this.checkEdit_Quitacao.Location = new System.Drawing.Point(16, 235);
            this.checkEdit_Quitacao.Name = "checkEdit_Quitacao";
            this.checkEdit_Quitacao.Properties.Caption = "Quitação do título (conta como pagamento)";
            this.checkEdit_Quitacao.Size = new System.Drawing.Size(628, 20);
            this.checkEdit_Quitacao.StyleController = this.layoutControl_Principal;
            this.checkEdit_Quitacao.TabIndex = 8;
            // 
            // checkEdit_Estorno
            // 
            this.checkEdit_Estorno.Location = new System.Drawing.Point(16, 259);
            this.checkEdit_Estorno.Name = "checkEdit_Estorno";
            this.checkEdit_Estorno.Properties.Caption = "Estorno de quitação";
            this.checkEdit_Estorno.Size = new System.Drawing.Size(628, 20);
            this.checkEdit_Estorno.StyleController = this.layoutControl_Principal;
            this.checkEdit_Estorno.TabIndex = 9;
            // 
            // checkEdit_Gera_Banco
            // 
            this.checkEdit_Gera_Banco.Location = new System.Drawing.Point(16, 283);
            this.checkEdit_Gera_Banco.Name = "checkEdit_Gera_Banco";
            this.checkEdit_Gera_Banco.Properties.Caption = "Gera movimentação bancária";
            this.checkEdit_Gera_Banco.Size = new System.Drawing.Size(628, 20);
            this.checkEdit_Gera_Banco.StyleController = this.layoutControl_Principal;
            this.checkEdit_Gera_Banco.TabIndex = 10;
            // 
            // checkEdit_Imprime_Espelho
            // 
            this.checkEdit_Imprime_Espelho.Location = new System.Drawing.Point(16, 307);
            this.checkEdit_Imprime_Espelho.Name = "checkEdit_Imprime_Espelho";
            this.checkEdit_Imprime_Espelho.Properties.Caption = "Imprime o espelho da duplicata no ato de entrada";
            this.checkEdit_Imprime_Espelho.Size = new System.Drawing.Size(628, 20);
            this.checkEdit_Imprime_Espelho.StyleController = this.layoutControl_Principal;
            this.checkEdit_Imprime_Espelho.TabIndex = 11;
            // 
            // imageComboBoxEdit_Classificacao
            // 
            this.imageComboBoxEdit_Classificacao.Location = new System.Drawing.Point(148, 331);
            this.imageComboBoxEdit_Classificacao.Name = "imageComboBoxEdit_Classificacao";
            this.imageComboBoxEdit_Classificacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Classificacao.Size = new System.Drawing.Size(496, 20);
            this.imageComboBoxEdit_Classificacao.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Classificacao.TabIndex = 12;
            // 
            // imageComboBoxEdit_Comissao
            // 
            this.imageComboBoxEdit_Comissao.Location = new System.Drawing.Point(148, 355);
            this.imageComboBoxEdit_Comissao.Name = "imageComboBoxEdit_Comissao";
            this.imageComboBoxEdit_Comissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Comissao.Size = new System.Drawing.Size(496, 20);
            this.imageComboBoxEdit_Comissao.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Comissao.TabIndex = 13;
            // 
            // textEdit_Valor_Default
            // 
            this.textEdit_Valor_Default.Location = new System.Drawing.Point(148, 379);
            this.textEdit_Valor_Default.Name = "textEdit_Valor_Default";
            this.textEdit_Valor_Default.Size = new System.Drawing.Size(496, 20);
            this.textEdit_Valor_Default.StyleController = this.layoutControl_Principal;
            this.textEdit_Valor_Default.TabIndex = 14;
            // 
            // memoEdit_Observacao
            // 
            this.memoEdit_Observacao.Location = new System.Drawing.Point(136, 412);
            this.memoEdit_Observacao.Name = "memoEdit_Observacao";
            this.memoEdit_Observacao.Properties.MaxLength = 255;
            this.memoEdit_Observacao.Size = new System.Drawing.Size(520, 46);
            this.memoEdit_Observacao.StyleController = this.layoutControl_Principal;
            this.memoEdit_Observacao.TabIndex = 15;
            // 
            // memoEdit_Divergencias
            // 
            this.memoEdit_Divergencias.Location = new System.Drawing.Point(136, 462);
            this.memoEdit_Divergencias.Name = "memoEdit_Divergencias";
            this.memoEdit_Divergencias.Properties.ReadOnly = true;
            this.memoEdit_Divergencias.Size = new System.Drawing.Size(520, 66);
            this.memoEdit_Divergencias.StyleController = this.layoutControl_Principal;
            this.memoEdit_Divergencias.TabIndex = 16;
            this.memoEdit_Divergencias.TabStop = false;
            // 
            // simpleButton_Aplicar_Especial
            // 
            this.simpleButton_Aplicar_Especial.Location = new System.Drawing.Point(136, 532);
            this.simpleButton_Aplicar_Especial.Name = "simpleButton_Aplicar_Especial";
            this.simpleButton_Aplicar_Especial.Size = new System.Drawing.Size(520, 22);
            this.simpleButton_Aplicar_Especial.StyleController = this.layoutControl_Principal;
            this.simpleButton_Aplicar_Especial.TabIndex = 17;
            this.simpleButton_Aplicar_Especial.Text = "Aplicar a configuração do movimento especial";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Codigo,
            this.layoutControlItem_Ativo,
            this.layoutControlItem_Descricao,
            this.layoutControlItem_Especial,
            this.layoutControlGroup_Efeito,
            this.layoutControlGroup_Configuracao,
            this.layoutControlItem_Observacao,
            this.layoutControlItem_Divergencias,
            this.layoutControlItem_Aplicar_Especial});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(660, 576);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Codigo
            // 
            this.layoutControlItem_Codigo.Control = this.textEdit_Codigo;
            this.layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
            this.layoutControlItem_Codigo.Size = new System.Drawing.Size(332, 24);
            this.layoutControlItem_Codigo.Text = "Código:";
            this.layoutControlItem_Codigo.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItem_Ativo
            // 
            this.layoutControlItem_Ativo.Control = this.checkEdit_Ativo;
            this.layoutControlItem_Ativo.Location = new System.Drawing.Point(332, 0);
            this.layoutControlItem_Ativo.Name = "layoutControlItem_Ativo";
            this.layoutControlItem_Ativo.Size = new System.Drawing.Size(324, 24);
            this.layoutControlItem_Ativo.TextVisible = false;
            // 
            // layoutControlItem_Descricao
            // 
            this.layoutControlItem_Descricao.Control = this.textEdit_Descricao;
            this.layoutControlItem_Descricao.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Descricao.Name = "layoutControlItem_Descricao";
            this.layoutControlItem_Descricao.Size = new System.Drawing.Size(656, 24);
            this.layoutControlItem_Descricao.Text = "Descrição:";
            this.layoutControlItem_Descricao.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItem_Especial
            // 
            this.layoutControlItem_Especial.Control = this.imageComboBoxEdit_Especial;
            this.layoutControlItem_Especial.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Especial.Name = "layoutControlItem_Especial";
            this.layoutControlItem_Especial.Size = new System.Drawing.Size(656, 24);
            this.layoutControlItem_Especial.Text = "Movimento especial:";
            this.layoutControlItem_Especial.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlGroup_Efeito
            // 
            this.layoutControlGroup_Efeito.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Valor_Nominal,
            this.layoutControlItem_Valor_Liquido,
            this.layoutControlItem_Acrescimo,
            this.layoutControlItem_Abatimento});
            this.layoutControlGroup_Efeito.Location = new System.Drawing.Point(0, 72);
            this.layoutControlGroup_Efeito.Name = "layoutControlGroup_Efeito";
            this.layoutControlGroup_Efeito.Size = new System.Drawing.Size(656, 141);
            this.layoutControlGroup_Efeito.Text = "Efeito no título";
            // 
            // layoutControlItem_Valor_Nominal
            // 
            this.layoutControlItem_Valor_Nominal.Control = this.imageComboBoxEdit_Valor_Nominal;
            this.layoutControlItem_Valor_Nominal.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Valor_Nominal.Name = "layoutControlItem_Valor_Nominal";
            this.layoutControlItem_Valor_Nominal.Size = new System.Drawing.Size(632, 24);
            this.layoutControlItem_Valor_Nominal.Text = "Valor Nominal:";
            this.layoutControlItem_Valor_Nominal.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItem_Valor_Liquido
            // 
            this.layoutControlItem_Valor_Liquido.Control = this.imageComboBoxEdit_Valor_Liquido;
            this.layoutControlItem_Valor_Liquido.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Valor_Liquido.Name = "layoutControlItem_Valor_Liquido";
            this.layoutControlItem_Valor_Liquido.Size = new System.Drawing.Size(632, 24);
            this.layoutControlItem_Valor_Liquido.Text = "Valor Líquido:";
            this.layoutControlItem_Valor_Liquido.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItem_Acrescimo
            // 
            this.layoutControlItem_Acrescimo.Control = this.imageComboBoxEdit_Acrescimo;
            this.layoutControlItem_Acrescimo.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Acrescimo.Name = "layoutControlItem_Acrescimo";
            this.layoutControlItem_Acrescimo.Size = new System.Drawing.Size(632, 24);
            this.layoutControlItem_Acrescimo.Text = "Acréscimo:";
            this.layoutControlItem_Acrescimo.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItem_Abatimento
            // 
            this.layoutControlItem_Abatimento.Control = this.imageComboBoxEdit_Abatimento;
            this.layoutControlItem_Abatimento.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Abatimento.Name = "layoutControlItem_Abatimento";
            this.layoutControlItem_Abatimento.Size = new System.Drawing.Size(632, 24);
            this.layoutControlItem_Abatimento.Text = "Abatimento:";
            this.layoutControlItem_Abatimento.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlGroup_Configuracao
            // 
            this.layoutControlGroup_Configuracao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Quitacao,
            this.layoutControlItem_Estorno,
            this.layoutControlItem_Gera_Banco,
            this.layoutControlItem_Imprime_Espelho,
            this.layoutControlItem_Classificacao,
            this.layoutControlItem_Comissao,
            this.layoutControlItem_Valor_Default});
            this.layoutControlGroup_Configuracao.Location = new System.Drawing.Point(0, 213);
            this.layoutControlGroup_Configuracao.Name = "layoutControlGroup_Configuracao";
            this.layoutControlGroup_Configuracao.Size = new System.Drawing.Size(656, 213);
            this.layoutControlGroup_Configuracao.Text = "Configuração";
            // 
            // layoutControlItem_Quitacao
            // 
            this.layoutControlItem_Quitacao.Control = this.checkEdit_Quitacao;
            this.layoutControlItem_Quitacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Quitacao.Name = "layoutControlItem_Quitacao";
            this.layoutControlItem_Quitacao.Size = new System.Drawing.Size(632, 24);
            this.layoutControlItem_Quitacao.TextVisible = false;
            // 
            // layoutControlItem_Estorno
            // 
            this.layoutControlItem_Estorno.Control = this.checkEdit_Estorno;
            this.layoutControlItem_Estorno.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Estorno.Name = "layoutControlItem_Estorno";
            this.layoutControlItem_Estorno.Size = new System.Drawing.Size(632, 24);
            this.layoutControlItem_Estorno.TextVisible = false;
            // 
            // layoutControlItem_Gera_Banco
            // 
            this.layoutControlItem_Gera_Banco.Control = this.checkEdit_Gera_Banco;
            this.layoutControlItem_Gera_Banco.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Gera_Banco.Name = "layoutControlItem_Gera_Banco";
            this.layoutControlItem_Gera_Banco.Size = new System.Drawing.Size(632, 24);
            this.layoutControlItem_Gera_Banco.TextVisible = false;
            // 
            // layoutControlItem_Imprime_Espelho
            // 
            this.layoutControlItem_Imprime_Espelho.Control = this.checkEdit_Imprime_Espelho;
            this.layoutControlItem_Imprime_Espelho.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Imprime_Espelho.Name = "layoutControlItem_Imprime_Espelho";
            this.layoutControlItem_Imprime_Espelho.Size = new System.Drawing.Size(632, 24);
            this.layoutControlItem_Imprime_Espelho.TextVisible = false;
            // 
            // layoutControlItem_Classificacao
            // 
            this.layoutControlItem_Classificacao.Control = this.imageComboBoxEdit_Classificacao;
            this.layoutControlItem_Classificacao.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Classificacao.Name = "layoutControlItem_Classificacao";
            this.layoutControlItem_Classificacao.Size = new System.Drawing.Size(632, 24);
            this.layoutControlItem_Classificacao.Text = "Juros, multa ou desconto:";
            this.layoutControlItem_Classificacao.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItem_Comissao
            // 
            this.layoutControlItem_Comissao.Control = this.imageComboBoxEdit_Comissao;
            this.layoutControlItem_Comissao.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_Comissao.Name = "layoutControlItem_Comissao";
            this.layoutControlItem_Comissao.Size = new System.Drawing.Size(632, 24);
            this.layoutControlItem_Comissao.Text = "Comissão:";
            this.layoutControlItem_Comissao.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItem_Valor_Default
            // 
            this.layoutControlItem_Valor_Default.Control = this.textEdit_Valor_Default;
            this.layoutControlItem_Valor_Default.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem_Valor_Default.Name = "layoutControlItem_Valor_Default";
            this.layoutControlItem_Valor_Default.Size = new System.Drawing.Size(632, 24);
            this.layoutControlItem_Valor_Default.Text = "Valor default:";
            this.layoutControlItem_Valor_Default.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItem_Observacao
            // 
            this.layoutControlItem_Observacao.Control = this.memoEdit_Observacao;
            this.layoutControlItem_Observacao.Location = new System.Drawing.Point(0, 426);
            this.layoutControlItem_Observacao.Name = "layoutControlItem_Observacao";
            this.layoutControlItem_Observacao.Size = new System.Drawing.Size(656, 50);
            this.layoutControlItem_Observacao.Text = "Observação:";
            this.layoutControlItem_Observacao.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItem_Divergencias
            // 
            this.layoutControlItem_Divergencias.Control = this.memoEdit_Divergencias;
            this.layoutControlItem_Divergencias.Location = new System.Drawing.Point(0, 476);
            this.layoutControlItem_Divergencias.Name = "layoutControlItem_Divergencias";
            this.layoutControlItem_Divergencias.Size = new System.Drawing.Size(656, 70);
            this.layoutControlItem_Divergencias.Text = "Fora da regra:";
            this.layoutControlItem_Divergencias.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItem_Aplicar_Especial
            // 
            this.layoutControlItem_Aplicar_Especial.Control = this.simpleButton_Aplicar_Especial;
            this.layoutControlItem_Aplicar_Especial.Location = new System.Drawing.Point(0, 546);
            this.layoutControlItem_Aplicar_Especial.Name = "layoutControlItem_Aplicar_Especial";
            this.layoutControlItem_Aplicar_Especial.Size = new System.Drawing.Size(656, 26);
            this.layoutControlItem_Aplicar_Especial.Text = " ";
            this.layoutControlItem_Aplicar_Especial.TextSize = new System.Drawing.Size(120, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmTipo_Movimento_Financeiro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 576);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmTipo_Movimento_Financeiro";
            this.Text = "Tipo de Movimento Financeiro";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ativo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Especial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Valor_Nominal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Valor_Liquido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Acrescimo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Abatimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Quitacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Estorno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Gera_Banco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Imprime_Espelho.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Classificacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Comissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Default.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Divergencias.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ativo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Especial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Efeito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Nominal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Liquido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acrescimo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Abatimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Configuracao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quitacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Estorno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Gera_Banco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Imprime_Espelho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Classificacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Comissao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Default)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Divergencias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aplicar_Especial)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Ativo;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Especial;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Valor_Nominal;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Valor_Liquido;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Acrescimo;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Abatimento;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Quitacao;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Estorno;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Gera_Banco;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Imprime_Espelho;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Classificacao;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Comissao;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Default;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacao;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Divergencias;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Aplicar_Especial;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ativo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Descricao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Especial;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Efeito;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Nominal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Liquido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Acrescimo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Abatimento;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Configuracao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Quitacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Estorno;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Gera_Banco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Imprime_Espelho;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Classificacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Comissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Default;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Divergencias;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aplicar_Especial;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
    }
}
