namespace BriveVan._Painel_Controle.Parametros.Outros
{
    partial class frmBanco_Brasil_Lote_Teste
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBanco_Brasil_Lote_Teste));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Instrucao = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Agencia = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Conta = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Contrato = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Extrato = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Gravar_Massa = new DevExpress.XtraEditors.SimpleButton();
            this.memoEdit_Boletos = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_Pix = new DevExpress.XtraEditors.MemoEdit();
            this.comboBoxEdit_Forma = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelControl_Acoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Limpar_Registro = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Copiar_Registro = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Consultar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Liberar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Enviar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Montar_Json = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Proximos_Numeros = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Json = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_Registro = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_Instrucoes = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_Consideracoes = new DevExpress.XtraEditors.MemoEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup_Principal = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup_Teste = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Instrucao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Agencia = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Conta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Contrato = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Extrato = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Gravar_Massa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Boletos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pix = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Forma = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Acoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Json = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Registro = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Numero = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup_Instrucoes = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Instrucoes_Texto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Consideracoes = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Consideracoes_Texto = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Agencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Contrato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Extrato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Boletos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Pix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Forma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes)).BeginInit();
            this.panelControl_Acoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Json.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Registro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Instrucoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Consideracoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Teste)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Agencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Gravar_Massa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Boletos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Forma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Json)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Registro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Numero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Instrucoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucoes_Texto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Consideracoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Consideracoes_Texto)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.labelControl_Instrucao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Agencia);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Conta);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Contrato);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Extrato);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Gravar_Massa);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Boletos);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Pix);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Forma);
            this.layoutControl_Principal.Controls.Add(this.panelControl_Acoes);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Numero);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Json);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Registro);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Instrucoes);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Consideracoes);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1020, 644);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl_Principal";
            // 
            // labelControl_Instrucao
            // 
            this.labelControl_Instrucao.Appearance.Options.UseTextOptions = true;
            this.labelControl_Instrucao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Instrucao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Instrucao.Location = new System.Drawing.Point(24, 47);
            this.labelControl_Instrucao.Name = "labelControl_Instrucao";
            this.labelControl_Instrucao.Size = new System.Drawing.Size(972, 26);
            this.labelControl_Instrucao.StyleController = this.layoutControl_Principal;
            this.labelControl_Instrucao.TabIndex = 0;
            this.labelControl_Instrucao.Text = resources.GetString("labelControl_Instrucao.Text");
            // 
            // textEdit_Agencia
            // 
            this.textEdit_Agencia.Location = new System.Drawing.Point(114, 77);
            this.textEdit_Agencia.Name = "textEdit_Agencia";
            this.textEdit_Agencia.Properties.MaxLength = 10;
            this.textEdit_Agencia.Size = new System.Drawing.Size(183, 20);
            this.textEdit_Agencia.StyleController = this.layoutControl_Principal;
            this.textEdit_Agencia.TabIndex = 1;
            // 
            // textEdit_Conta
            // 
            this.textEdit_Conta.Location = new System.Drawing.Point(382, 77);
            this.textEdit_Conta.Name = "textEdit_Conta";
            this.textEdit_Conta.Properties.MaxLength = 20;
            this.textEdit_Conta.Size = new System.Drawing.Size(192, 20);
            this.textEdit_Conta.StyleController = this.layoutControl_Principal;
            this.textEdit_Conta.TabIndex = 2;
            // 
            // textEdit_Contrato
            // 
            this.textEdit_Contrato.Location = new System.Drawing.Point(675, 77);
            this.textEdit_Contrato.Name = "textEdit_Contrato";
            this.textEdit_Contrato.Properties.MaxLength = 20;
            this.textEdit_Contrato.Size = new System.Drawing.Size(141, 20);
            this.textEdit_Contrato.StyleController = this.layoutControl_Principal;
            this.textEdit_Contrato.TabIndex = 3;
            // 
            // textEdit_Extrato
            // 
            this.textEdit_Extrato.Name = "textEdit_Extrato";
            this.textEdit_Extrato.Properties.MaxLength = 40;
            this.textEdit_Extrato.StyleController = this.layoutControl_Principal;
            this.textEdit_Extrato.TabIndex = 32;
            // 
            // simpleButton_Gravar_Massa
            // 
            this.simpleButton_Gravar_Massa.Location = new System.Drawing.Point(820, 77);
            this.simpleButton_Gravar_Massa.Name = "simpleButton_Gravar_Massa";
            this.simpleButton_Gravar_Massa.Size = new System.Drawing.Size(176, 22);
            this.simpleButton_Gravar_Massa.StyleController = this.layoutControl_Principal;
            this.simpleButton_Gravar_Massa.TabIndex = 8;
            this.simpleButton_Gravar_Massa.Text = "Gravar Massa de Teste";
            // 
            // memoEdit_Boletos
            // 
            this.memoEdit_Boletos.Location = new System.Drawing.Point(24, 119);
            this.memoEdit_Boletos.Name = "memoEdit_Boletos";
            this.memoEdit_Boletos.Properties.Appearance.Font = new System.Drawing.Font("Consolas", 9F);
            this.memoEdit_Boletos.Properties.Appearance.Options.UseFont = true;
            this.memoEdit_Boletos.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.memoEdit_Boletos.Properties.WordWrap = false;
            this.memoEdit_Boletos.Size = new System.Drawing.Size(484, 76);
            this.memoEdit_Boletos.StyleController = this.layoutControl_Principal;
            this.memoEdit_Boletos.TabIndex = 5;
            // 
            // memoEdit_Pix
            // 
            this.memoEdit_Pix.Location = new System.Drawing.Point(512, 119);
            this.memoEdit_Pix.Name = "memoEdit_Pix";
            this.memoEdit_Pix.Properties.Appearance.Font = new System.Drawing.Font("Consolas", 9F);
            this.memoEdit_Pix.Properties.Appearance.Options.UseFont = true;
            this.memoEdit_Pix.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.memoEdit_Pix.Properties.WordWrap = false;
            this.memoEdit_Pix.Size = new System.Drawing.Size(484, 76);
            this.memoEdit_Pix.StyleController = this.layoutControl_Principal;
            this.memoEdit_Pix.TabIndex = 10;
            // 
            // comboBoxEdit_Forma
            // 
            this.comboBoxEdit_Forma.Location = new System.Drawing.Point(420, 232);
            this.comboBoxEdit_Forma.Name = "comboBoxEdit_Forma";
            this.comboBoxEdit_Forma.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Forma.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Forma.Size = new System.Drawing.Size(188, 20);
            this.comboBoxEdit_Forma.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Forma.TabIndex = 11;
            // 
            // panelControl_Acoes
            // 
            this.panelControl_Acoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Acoes.Controls.Add(this.simpleButton_Limpar_Registro);
            this.panelControl_Acoes.Controls.Add(this.simpleButton_Copiar_Registro);
            this.panelControl_Acoes.Controls.Add(this.simpleButton_Cancelar);
            this.panelControl_Acoes.Controls.Add(this.simpleButton_Consultar);
            this.panelControl_Acoes.Controls.Add(this.simpleButton_Liberar);
            this.panelControl_Acoes.Controls.Add(this.simpleButton_Enviar);
            this.panelControl_Acoes.Controls.Add(this.simpleButton_Montar_Json);
            this.panelControl_Acoes.Controls.Add(this.simpleButton_Proximos_Numeros);
            this.panelControl_Acoes.Location = new System.Drawing.Point(24, 199);
            this.panelControl_Acoes.Name = "panelControl_Acoes";
            this.panelControl_Acoes.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.panelControl_Acoes.Size = new System.Drawing.Size(972, 29);
            this.panelControl_Acoes.TabIndex = 9;
            // 
            // simpleButton_Limpar_Registro
            // 
            this.simpleButton_Limpar_Registro.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Limpar_Registro.Location = new System.Drawing.Point(876, 2);
            this.simpleButton_Limpar_Registro.Name = "simpleButton_Limpar_Registro";
            this.simpleButton_Limpar_Registro.Size = new System.Drawing.Size(96, 25);
            this.simpleButton_Limpar_Registro.TabIndex = 7;
            this.simpleButton_Limpar_Registro.Text = "Limpar Registro";
            // 
            // simpleButton_Copiar_Registro
            // 
            this.simpleButton_Copiar_Registro.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Copiar_Registro.Location = new System.Drawing.Point(780, 2);
            this.simpleButton_Copiar_Registro.Name = "simpleButton_Copiar_Registro";
            this.simpleButton_Copiar_Registro.Size = new System.Drawing.Size(96, 25);
            this.simpleButton_Copiar_Registro.TabIndex = 6;
            this.simpleButton_Copiar_Registro.Text = "Copiar Registro";
            // 
            // simpleButton_Cancelar
            // 
            this.simpleButton_Cancelar.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Cancelar.Location = new System.Drawing.Point(650, 2);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new System.Drawing.Size(130, 25);
            this.simpleButton_Cancelar.TabIndex = 5;
            this.simpleButton_Cancelar.Text = "Cancelar Lote";
            // 
            // simpleButton_Consultar
            // 
            this.simpleButton_Consultar.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Consultar.Location = new System.Drawing.Point(520, 2);
            this.simpleButton_Consultar.Name = "simpleButton_Consultar";
            this.simpleButton_Consultar.Size = new System.Drawing.Size(130, 25);
            this.simpleButton_Consultar.TabIndex = 4;
            this.simpleButton_Consultar.Text = "5 - Consultar";
            // 
            // simpleButton_Liberar
            // 
            this.simpleButton_Liberar.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Liberar.Location = new System.Drawing.Point(390, 2);
            this.simpleButton_Liberar.Name = "simpleButton_Liberar";
            this.simpleButton_Liberar.Size = new System.Drawing.Size(130, 25);
            this.simpleButton_Liberar.TabIndex = 3;
            this.simpleButton_Liberar.Text = "4 - Liberar";
            // 
            // simpleButton_Enviar
            // 
            this.simpleButton_Enviar.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Enviar.Location = new System.Drawing.Point(260, 2);
            this.simpleButton_Enviar.Name = "simpleButton_Enviar";
            this.simpleButton_Enviar.Size = new System.Drawing.Size(130, 25);
            this.simpleButton_Enviar.TabIndex = 2;
            this.simpleButton_Enviar.Text = "3 - Enviar Lote";
            // 
            // simpleButton_Montar_Json
            // 
            this.simpleButton_Montar_Json.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Montar_Json.Location = new System.Drawing.Point(130, 2);
            this.simpleButton_Montar_Json.Name = "simpleButton_Montar_Json";
            this.simpleButton_Montar_Json.Size = new System.Drawing.Size(130, 25);
            this.simpleButton_Montar_Json.TabIndex = 1;
            this.simpleButton_Montar_Json.Text = "2 - Montar JSON";
            // 
            // simpleButton_Proximos_Numeros
            // 
            this.simpleButton_Proximos_Numeros.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Proximos_Numeros.Location = new System.Drawing.Point(0, 2);
            this.simpleButton_Proximos_Numeros.Name = "simpleButton_Proximos_Numeros";
            this.simpleButton_Proximos_Numeros.Size = new System.Drawing.Size(130, 25);
            this.simpleButton_Proximos_Numeros.TabIndex = 0;
            this.simpleButton_Proximos_Numeros.Text = "1 - Próximos Números";
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.Location = new System.Drawing.Point(136, 232);
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Properties.MaxLength = 7;
            this.textEdit_Numero.Size = new System.Drawing.Size(196, 20);
            this.textEdit_Numero.StyleController = this.layoutControl_Principal;
            this.textEdit_Numero.TabIndex = 4;
            // 
            // memoEdit_Json
            // 
            this.memoEdit_Json.Location = new System.Drawing.Point(24, 274);
            this.memoEdit_Json.Name = "memoEdit_Json";
            this.memoEdit_Json.Properties.Appearance.Font = new System.Drawing.Font("Consolas", 9F);
            this.memoEdit_Json.Properties.Appearance.Options.UseFont = true;
            this.memoEdit_Json.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.memoEdit_Json.Properties.WordWrap = false;
            this.memoEdit_Json.Size = new System.Drawing.Size(972, 112);
            this.memoEdit_Json.StyleController = this.layoutControl_Principal;
            this.memoEdit_Json.TabIndex = 6;
            // 
            // memoEdit_Registro
            // 
            this.memoEdit_Registro.Location = new System.Drawing.Point(24, 408);
            this.memoEdit_Registro.Name = "memoEdit_Registro";
            this.memoEdit_Registro.Properties.Appearance.Font = new System.Drawing.Font("Consolas", 9F);
            this.memoEdit_Registro.Properties.Appearance.Options.UseFont = true;
            this.memoEdit_Registro.Properties.ReadOnly = true;
            this.memoEdit_Registro.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.memoEdit_Registro.Properties.WordWrap = false;
            this.memoEdit_Registro.Size = new System.Drawing.Size(972, 212);
            this.memoEdit_Registro.StyleController = this.layoutControl_Principal;
            this.memoEdit_Registro.TabIndex = 7;
            // 
            // memoEdit_Instrucoes
            // 
            this.memoEdit_Instrucoes.EditValue = resources.GetString("memoEdit_Instrucoes.EditValue");
            this.memoEdit_Instrucoes.Location = new System.Drawing.Point(24, 47);
            this.memoEdit_Instrucoes.Name = "memoEdit_Instrucoes";
            this.memoEdit_Instrucoes.Properties.ReadOnly = true;
            this.memoEdit_Instrucoes.Size = new System.Drawing.Size(972, 573);
            this.memoEdit_Instrucoes.StyleController = this.layoutControl_Principal;
            this.memoEdit_Instrucoes.TabIndex = 30;
            this.memoEdit_Instrucoes.TabStop = false;
            // 
            // memoEdit_Consideracoes
            // 
            this.memoEdit_Consideracoes.EditValue = resources.GetString("memoEdit_Consideracoes.EditValue");
            this.memoEdit_Consideracoes.Location = new System.Drawing.Point(24, 47);
            this.memoEdit_Consideracoes.Name = "memoEdit_Consideracoes";
            this.memoEdit_Consideracoes.Properties.ReadOnly = true;
            this.memoEdit_Consideracoes.Size = new System.Drawing.Size(972, 573);
            this.memoEdit_Consideracoes.StyleController = this.layoutControl_Principal;
            this.memoEdit_Consideracoes.TabIndex = 31;
            this.memoEdit_Consideracoes.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup_Principal});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1020, 644);
            this.Root.TextVisible = false;
            // 
            // tabbedControlGroup_Principal
            // 
            this.tabbedControlGroup_Principal.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup_Principal.Name = "tabbedControlGroup_Principal";
            this.tabbedControlGroup_Principal.SelectedTabPage = this.layoutControlGroup_Teste;
            this.tabbedControlGroup_Principal.Size = new System.Drawing.Size(1000, 624);
            this.tabbedControlGroup_Principal.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Teste,
            this.layoutControlGroup_Instrucoes,
            this.layoutControlGroup_Consideracoes});
            // 
            // layoutControlGroup_Teste
            // 
            this.layoutControlGroup_Teste.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Instrucao,
            this.layoutControlItem_Agencia,
            this.layoutControlItem_Conta,
            this.layoutControlItem_Contrato,
            this.layoutControlItem_Extrato,
            this.layoutControlItem_Gravar_Massa,
            this.layoutControlItem_Boletos,
            this.layoutControlItem_Pix,
            this.layoutControlItem_Forma,
            this.layoutControlItem_Acoes,
            this.layoutControlItem_Numero,
            this.layoutControlItem_Json,
            this.layoutControlItem_Registro,
            this.emptySpaceItem_Numero});
            this.layoutControlGroup_Teste.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Teste.Name = "layoutControlGroup_Teste";
            this.layoutControlGroup_Teste.Size = new System.Drawing.Size(976, 577);
            this.layoutControlGroup_Teste.Text = "Teste";
            // 
            // layoutControlItem_Instrucao
            // 
            this.layoutControlItem_Instrucao.Control = this.labelControl_Instrucao;
            this.layoutControlItem_Instrucao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Instrucao.Name = "layoutControlItem_Instrucao";
            this.layoutControlItem_Instrucao.Size = new System.Drawing.Size(976, 30);
            this.layoutControlItem_Instrucao.TextVisible = false;
            // 
            // layoutControlItem_Agencia
            // 
            this.layoutControlItem_Agencia.Control = this.textEdit_Agencia;
            this.layoutControlItem_Agencia.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem_Agencia.Name = "layoutControlItem_Agencia";
            this.layoutControlItem_Agencia.Size = new System.Drawing.Size(180, 26);
            this.layoutControlItem_Agencia.Text = "Agência de teste:";
            this.layoutControlItem_Agencia.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Agencia.TextSize = new System.Drawing.Size(85, 13);
            this.layoutControlItem_Agencia.TextToControlDistance = 5;
            // 
            // layoutControlItem_Conta
            // 
            this.layoutControlItem_Conta.Control = this.textEdit_Conta;
            this.layoutControlItem_Conta.Location = new System.Drawing.Point(180, 30);
            this.layoutControlItem_Conta.Name = "layoutControlItem_Conta";
            this.layoutControlItem_Conta.Size = new System.Drawing.Size(180, 26);
            this.layoutControlItem_Conta.Text = "Conta de teste:";
            this.layoutControlItem_Conta.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Conta.TextSize = new System.Drawing.Size(76, 13);
            this.layoutControlItem_Conta.TextToControlDistance = 5;
            // 
            // layoutControlItem_Contrato
            // 
            this.layoutControlItem_Contrato.Control = this.textEdit_Contrato;
            this.layoutControlItem_Contrato.Location = new System.Drawing.Point(360, 30);
            this.layoutControlItem_Contrato.Name = "layoutControlItem_Contrato";
            this.layoutControlItem_Contrato.Size = new System.Drawing.Size(176, 26);
            this.layoutControlItem_Contrato.Text = "Convênio de teste:";
            this.layoutControlItem_Contrato.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Contrato.TextSize = new System.Drawing.Size(92, 13);
            this.layoutControlItem_Contrato.TextToControlDistance = 5;
            // 
            // layoutControlItem_Extrato
            // 
            this.layoutControlItem_Extrato.Control = this.textEdit_Extrato;
            this.layoutControlItem_Extrato.Location = new System.Drawing.Point(536, 30);
            this.layoutControlItem_Extrato.Name = "layoutControlItem_Extrato";
            this.layoutControlItem_Extrato.Size = new System.Drawing.Size(260, 26);
            this.layoutControlItem_Extrato.Text = "Extrato (MCI;agência;conta):";
            this.layoutControlItem_Extrato.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Extrato.TextSize = new System.Drawing.Size(138, 13);
            this.layoutControlItem_Extrato.TextToControlDistance = 5;
            // 
            // layoutControlItem_Gravar_Massa
            // 
            this.layoutControlItem_Gravar_Massa.Control = this.simpleButton_Gravar_Massa;
            this.layoutControlItem_Gravar_Massa.Location = new System.Drawing.Point(796, 30);
            this.layoutControlItem_Gravar_Massa.MaxSize = new System.Drawing.Size(180, 26);
            this.layoutControlItem_Gravar_Massa.MinSize = new System.Drawing.Size(180, 26);
            this.layoutControlItem_Gravar_Massa.Name = "layoutControlItem_Gravar_Massa";
            this.layoutControlItem_Gravar_Massa.Size = new System.Drawing.Size(180, 26);
            this.layoutControlItem_Gravar_Massa.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Gravar_Massa.TextVisible = false;
            // 
            // layoutControlItem_Boletos
            // 
            this.layoutControlItem_Boletos.Control = this.memoEdit_Boletos;
            this.layoutControlItem_Boletos.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem_Boletos.Name = "layoutControlItem_Boletos";
            this.layoutControlItem_Boletos.Size = new System.Drawing.Size(488, 96);
            this.layoutControlItem_Boletos.Text = "Boletos de teste (código de barras;valor;tipo;documento):";
            this.layoutControlItem_Boletos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Boletos.TextSize = new System.Drawing.Size(280, 13);
            // 
            // layoutControlItem_Pix
            // 
            this.layoutControlItem_Pix.Control = this.memoEdit_Pix;
            this.layoutControlItem_Pix.Location = new System.Drawing.Point(488, 56);
            this.layoutControlItem_Pix.Name = "layoutControlItem_Pix";
            this.layoutControlItem_Pix.Size = new System.Drawing.Size(488, 96);
            this.layoutControlItem_Pix.Text = "Pix de teste (tipo;valor;chave;documento;banco;agência;conta):";
            this.layoutControlItem_Pix.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Pix.TextSize = new System.Drawing.Size(280, 13);
            // 
            // layoutControlItem_Forma
            // 
            this.layoutControlItem_Forma.Control = this.comboBoxEdit_Forma;
            this.layoutControlItem_Forma.Location = new System.Drawing.Point(312, 185);
            this.layoutControlItem_Forma.Name = "layoutControlItem_Forma";
            this.layoutControlItem_Forma.Size = new System.Drawing.Size(284, 24);
            this.layoutControlItem_Forma.Text = "Forma do lote:";
            this.layoutControlItem_Forma.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Forma.TextSize = new System.Drawing.Size(71, 13);
            this.layoutControlItem_Forma.TextToControlDistance = 5;
            // 
            // layoutControlItem_Acoes
            // 
            this.layoutControlItem_Acoes.Control = this.panelControl_Acoes;
            this.layoutControlItem_Acoes.Location = new System.Drawing.Point(0, 152);
            this.layoutControlItem_Acoes.Name = "layoutControlItem_Acoes";
            this.layoutControlItem_Acoes.Size = new System.Drawing.Size(976, 33);
            this.layoutControlItem_Acoes.TextVisible = false;
            // 
            // layoutControlItem_Numero
            // 
            this.layoutControlItem_Numero.Control = this.textEdit_Numero;
            this.layoutControlItem_Numero.Location = new System.Drawing.Point(0, 185);
            this.layoutControlItem_Numero.Name = "layoutControlItem_Numero";
            this.layoutControlItem_Numero.Size = new System.Drawing.Size(312, 24);
            this.layoutControlItem_Numero.Text = "Número da requisição:";
            this.layoutControlItem_Numero.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Numero.TextSize = new System.Drawing.Size(107, 13);
            this.layoutControlItem_Numero.TextToControlDistance = 5;
            // 
            // layoutControlItem_Json
            // 
            this.layoutControlItem_Json.Control = this.memoEdit_Json;
            this.layoutControlItem_Json.Location = new System.Drawing.Point(0, 209);
            this.layoutControlItem_Json.Name = "layoutControlItem_Json";
            this.layoutControlItem_Json.Size = new System.Drawing.Size(976, 134);
            this.layoutControlItem_Json.Text = "JSON a enviar (pode ser editado):";
            this.layoutControlItem_Json.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Json.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Json.TextSize = new System.Drawing.Size(164, 13);
            this.layoutControlItem_Json.TextToControlDistance = 5;
            // 
            // layoutControlItem_Registro
            // 
            this.layoutControlItem_Registro.Control = this.memoEdit_Registro;
            this.layoutControlItem_Registro.Location = new System.Drawing.Point(0, 343);
            this.layoutControlItem_Registro.Name = "layoutControlItem_Registro";
            this.layoutControlItem_Registro.Size = new System.Drawing.Size(976, 234);
            this.layoutControlItem_Registro.Text = "Registro técnico (sem segredos):";
            this.layoutControlItem_Registro.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Registro.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Registro.TextSize = new System.Drawing.Size(158, 13);
            this.layoutControlItem_Registro.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Numero
            // 
            this.emptySpaceItem_Numero.Location = new System.Drawing.Point(596, 185);
            this.emptySpaceItem_Numero.Name = "emptySpaceItem_Numero";
            this.emptySpaceItem_Numero.Size = new System.Drawing.Size(380, 24);
            // 
            // layoutControlGroup_Instrucoes
            // 
            this.layoutControlGroup_Instrucoes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Instrucoes_Texto});
            this.layoutControlGroup_Instrucoes.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Instrucoes.Name = "layoutControlGroup_Instrucoes";
            this.layoutControlGroup_Instrucoes.Size = new System.Drawing.Size(976, 577);
            this.layoutControlGroup_Instrucoes.Text = "Instruções";
            // 
            // layoutControlItem_Instrucoes_Texto
            // 
            this.layoutControlItem_Instrucoes_Texto.Control = this.memoEdit_Instrucoes;
            this.layoutControlItem_Instrucoes_Texto.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Instrucoes_Texto.Name = "layoutControlItem_Instrucoes_Texto";
            this.layoutControlItem_Instrucoes_Texto.Size = new System.Drawing.Size(976, 577);
            this.layoutControlItem_Instrucoes_Texto.TextVisible = false;
            // 
            // layoutControlGroup_Consideracoes
            // 
            this.layoutControlGroup_Consideracoes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Consideracoes_Texto});
            this.layoutControlGroup_Consideracoes.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Consideracoes.Name = "layoutControlGroup_Consideracoes";
            this.layoutControlGroup_Consideracoes.Size = new System.Drawing.Size(976, 577);
            this.layoutControlGroup_Consideracoes.Text = "Considerações";
            // 
            // layoutControlItem_Consideracoes_Texto
            // 
            this.layoutControlItem_Consideracoes_Texto.Control = this.memoEdit_Consideracoes;
            this.layoutControlItem_Consideracoes_Texto.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Consideracoes_Texto.Name = "layoutControlItem_Consideracoes_Texto";
            this.layoutControlItem_Consideracoes_Texto.Size = new System.Drawing.Size(976, 577);
            this.layoutControlItem_Consideracoes_Texto.TextVisible = false;
            // 
            // frmBanco_Brasil_Lote_Teste
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1020, 644);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmBanco_Brasil_Lote_Teste";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lote de Teste - Homologação";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Agencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Contrato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Extrato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Boletos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Pix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Forma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes)).EndInit();
            this.panelControl_Acoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Json.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Registro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Instrucoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Consideracoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Teste)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Agencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Gravar_Massa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Boletos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Forma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Json)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Registro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Numero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Instrucoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucoes_Texto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Consideracoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Consideracoes_Texto)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Extrato;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Extrato;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Instrucoes;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Consideracoes;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Consideracoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Consideracoes_Texto;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Teste;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Instrucoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Instrucoes_Texto;
        private DevExpress.XtraEditors.LabelControl labelControl_Instrucao;
        private DevExpress.XtraEditors.TextEdit textEdit_Agencia;
        private DevExpress.XtraEditors.TextEdit textEdit_Conta;
        private DevExpress.XtraEditors.TextEdit textEdit_Contrato;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Gravar_Massa;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Boletos;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Pix;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Forma;
        private DevExpress.XtraEditors.PanelControl panelControl_Acoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Proximos_Numeros;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Montar_Json;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Enviar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Liberar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Consultar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancelar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar_Registro;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Limpar_Registro;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Json;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Registro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Instrucao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Agencia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Contrato;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Gravar_Massa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Boletos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pix;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Forma;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Acoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Json;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Registro;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Numero;
    }
}
