namespace BriveVan.Financeiro.Baixa
{
    partial class frmBaixa_Titulo_Individual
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
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Beneficiario = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Vencimento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor_Emissao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Acrescimos = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Descontos = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor_Liquido = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Movimento_Financeiro = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dateEdit_Data_Movimento = new DevExpress.XtraEditors.DateEdit();
            this.comboBoxEdit_Tipo_Pagamento = new DevExpress.XtraEditors.ComboBoxEdit();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.checkEdit_Recibo = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Percentual_Liquido = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor_Movimentado = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Liquido_Final = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Conta_Bancaria = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
            this.caltarixFiltro_Historico_Bancario = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit();
            this.memoEdit_Historico_Extrato = new DevExpress.XtraEditors.MemoEdit();
            this.dateEdit_Data_Extrato = new DevExpress.XtraEditors.DateEdit();
            this.checkEdit_Compensado = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroup_Forma_Pagamento = new DevExpress.XtraEditors.RadioGroup();
            this.simpleButton_Cheques = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Obs_Cheques = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Usar_Adiantamento = new DevExpress.XtraEditors.CheckEdit();
            this.caltarixFiltro_Vale_Credito = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Vale_Credito_Persistencia_Single();
            this.checkEdit_Exibir_Contas_Credito = new DevExpress.XtraEditors.CheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Titulo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Beneficiario = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Vencimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_Emissao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Acrescimos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Descontos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_Liquido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Movimento = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Movimento_Financeiro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_Pagamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Recibo = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Recibo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Valor = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Percentual_Liquido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_Movimentado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Liquido_Final = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Banco = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Conta_Bancaria = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Historico_Bancario = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Historico_Extrato = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_Extrato = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Compensado = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Compensado = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Forma_Pagamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Selecao_Cheques = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Obs_Cheques = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Usar_Adiantamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Vale_Credito = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Exibir_Contas_Credito = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Beneficiario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Vencimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Acrescimos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descontos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Liquido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Movimento_Financeiro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Movimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Movimento.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Pagamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Recibo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Percentual_Liquido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Movimentado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Liquido_Final.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Historico_Extrato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Extrato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Extrato.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Compensado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Forma_Pagamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Obs_Cheques.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Usar_Adiantamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exibir_Contas_Credito.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Titulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Beneficiario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vencimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Emissao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acrescimos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descontos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Liquido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimento_Financeiro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Pagamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Recibo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Recibo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Percentual_Liquido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Movimentado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Liquido_Final)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Banco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Bancaria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Bancario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Compensado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Compensado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Forma_Pagamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Selecao_Cheques)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Obs_Cheques)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Usar_Adiantamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vale_Credito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exibir_Contas_Credito)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.textEdit_Beneficiario);
            this.layoutControl_Main.Controls.Add(this.textEdit_Documento);
            this.layoutControl_Main.Controls.Add(this.textEdit_Vencimento);
            this.layoutControl_Main.Controls.Add(this.textEdit_Valor_Emissao);
            this.layoutControl_Main.Controls.Add(this.textEdit_Acrescimos);
            this.layoutControl_Main.Controls.Add(this.textEdit_Descontos);
            this.layoutControl_Main.Controls.Add(this.textEdit_Valor_Liquido);
            this.layoutControl_Main.Controls.Add(this.comboBoxEdit_Movimento_Financeiro);
            this.layoutControl_Main.Controls.Add(this.dateEdit_Data_Movimento);
            this.layoutControl_Main.Controls.Add(this.comboBoxEdit_Tipo_Pagamento);
            this.layoutControl_Main.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl_Main.Controls.Add(this.checkEdit_Recibo);
            this.layoutControl_Main.Controls.Add(this.textEdit_Percentual_Liquido);
            this.layoutControl_Main.Controls.Add(this.textEdit_Valor_Movimentado);
            this.layoutControl_Main.Controls.Add(this.textEdit_Liquido_Final);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Conta_Bancaria);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Historico_Bancario);
            this.layoutControl_Main.Controls.Add(this.memoEdit_Historico_Extrato);
            this.layoutControl_Main.Controls.Add(this.dateEdit_Data_Extrato);
            this.layoutControl_Main.Controls.Add(this.checkEdit_Compensado);
            this.layoutControl_Main.Controls.Add(this.radioGroup_Forma_Pagamento);
            this.layoutControl_Main.Controls.Add(this.simpleButton_Cheques);
            this.layoutControl_Main.Controls.Add(this.textEdit_Obs_Cheques);
            this.layoutControl_Main.Controls.Add(this.checkEdit_Usar_Adiantamento);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Vale_Credito);
            this.layoutControl_Main.Controls.Add(this.checkEdit_Exibir_Contas_Credito);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(429, 73, 650, 441);
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(760, 583);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";
            // 
            // textEdit_Beneficiario
            // 
            this.textEdit_Beneficiario.Location = new System.Drawing.Point(128, 31);
            this.textEdit_Beneficiario.Name = "textEdit_Beneficiario";
            this.textEdit_Beneficiario.Properties.ReadOnly = true;
            this.textEdit_Beneficiario.Size = new System.Drawing.Size(622, 20);
            this.textEdit_Beneficiario.StyleController = this.layoutControl_Main;
            this.textEdit_Beneficiario.TabIndex = 20;
            this.textEdit_Beneficiario.TabStop = false;
            // 
            // textEdit_Documento
            // 
            this.textEdit_Documento.Location = new System.Drawing.Point(128, 55);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.ReadOnly = true;
            this.textEdit_Documento.Size = new System.Drawing.Size(250, 20);
            this.textEdit_Documento.StyleController = this.layoutControl_Main;
            this.textEdit_Documento.TabIndex = 21;
            this.textEdit_Documento.TabStop = false;
            // 
            // textEdit_Vencimento
            // 
            this.textEdit_Vencimento.Location = new System.Drawing.Point(500, 55);
            this.textEdit_Vencimento.Name = "textEdit_Vencimento";
            this.textEdit_Vencimento.Properties.ReadOnly = true;
            this.textEdit_Vencimento.Size = new System.Drawing.Size(250, 20);
            this.textEdit_Vencimento.StyleController = this.layoutControl_Main;
            this.textEdit_Vencimento.TabIndex = 22;
            this.textEdit_Vencimento.TabStop = false;
            // 
            // textEdit_Valor_Emissao
            // 
            this.textEdit_Valor_Emissao.Location = new System.Drawing.Point(128, 79);
            this.textEdit_Valor_Emissao.Name = "textEdit_Valor_Emissao";
            this.textEdit_Valor_Emissao.Properties.ReadOnly = true;
            this.textEdit_Valor_Emissao.Size = new System.Drawing.Size(250, 20);
            this.textEdit_Valor_Emissao.StyleController = this.layoutControl_Main;
            this.textEdit_Valor_Emissao.TabIndex = 23;
            this.textEdit_Valor_Emissao.TabStop = false;
            // 
            // textEdit_Acrescimos
            // 
            this.textEdit_Acrescimos.Location = new System.Drawing.Point(500, 79);
            this.textEdit_Acrescimos.Name = "textEdit_Acrescimos";
            this.textEdit_Acrescimos.Properties.ReadOnly = true;
            this.textEdit_Acrescimos.Size = new System.Drawing.Size(250, 20);
            this.textEdit_Acrescimos.StyleController = this.layoutControl_Main;
            this.textEdit_Acrescimos.TabIndex = 24;
            this.textEdit_Acrescimos.TabStop = false;
            // 
            // textEdit_Descontos
            // 
            this.textEdit_Descontos.Location = new System.Drawing.Point(128, 103);
            this.textEdit_Descontos.Name = "textEdit_Descontos";
            this.textEdit_Descontos.Properties.ReadOnly = true;
            this.textEdit_Descontos.Size = new System.Drawing.Size(250, 20);
            this.textEdit_Descontos.StyleController = this.layoutControl_Main;
            this.textEdit_Descontos.TabIndex = 25;
            this.textEdit_Descontos.TabStop = false;
            // 
            // textEdit_Valor_Liquido
            // 
            this.textEdit_Valor_Liquido.Location = new System.Drawing.Point(500, 103);
            this.textEdit_Valor_Liquido.Name = "textEdit_Valor_Liquido";
            this.textEdit_Valor_Liquido.Properties.ReadOnly = true;
            this.textEdit_Valor_Liquido.Size = new System.Drawing.Size(250, 20);
            this.textEdit_Valor_Liquido.StyleController = this.layoutControl_Main;
            this.textEdit_Valor_Liquido.TabIndex = 26;
            this.textEdit_Valor_Liquido.TabStop = false;
            // 
            // comboBoxEdit_Movimento_Financeiro
            // 
            this.comboBoxEdit_Movimento_Financeiro.Location = new System.Drawing.Point(128, 154);
            this.comboBoxEdit_Movimento_Financeiro.Name = "comboBoxEdit_Movimento_Financeiro";
            this.comboBoxEdit_Movimento_Financeiro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Movimento_Financeiro.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Movimento_Financeiro.Size = new System.Drawing.Size(622, 20);
            this.comboBoxEdit_Movimento_Financeiro.StyleController = this.layoutControl_Main;
            this.comboBoxEdit_Movimento_Financeiro.TabIndex = 0;
            // 
            // dateEdit_Data_Movimento
            // 
            this.dateEdit_Data_Movimento.EditValue = null;
            this.dateEdit_Data_Movimento.Location = new System.Drawing.Point(128, 178);
            this.dateEdit_Data_Movimento.Name = "dateEdit_Data_Movimento";
            this.dateEdit_Data_Movimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Movimento.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Movimento.Size = new System.Drawing.Size(99, 20);
            this.dateEdit_Data_Movimento.StyleController = this.layoutControl_Main;
            this.dateEdit_Data_Movimento.TabIndex = 1;
            // 
            // comboBoxEdit_Tipo_Pagamento
            // 
            this.comboBoxEdit_Tipo_Pagamento.Location = new System.Drawing.Point(332, 178);
            this.comboBoxEdit_Tipo_Pagamento.Name = "comboBoxEdit_Tipo_Pagamento";
            this.comboBoxEdit_Tipo_Pagamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Pagamento.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Tipo_Pagamento.Size = new System.Drawing.Size(418, 20);
            this.comboBoxEdit_Tipo_Pagamento.StyleController = this.layoutControl_Main;
            this.comboBoxEdit_Tipo_Pagamento.TabIndex = 2;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(128, 202);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(622, 62);
            this.memoEdit_Observacoes.StyleController = this.layoutControl_Main;
            this.memoEdit_Observacoes.TabIndex = 3;
            // 
            // checkEdit_Recibo
            // 
            this.checkEdit_Recibo.Enabled = false;
            this.checkEdit_Recibo.Location = new System.Drawing.Point(130, 268);
            this.checkEdit_Recibo.Name = "checkEdit_Recibo";
            this.checkEdit_Recibo.Properties.Caption = "Emitir recibo do valor movimentado";
            this.checkEdit_Recibo.Size = new System.Drawing.Size(620, 20);
            this.checkEdit_Recibo.StyleController = this.layoutControl_Main;
            this.checkEdit_Recibo.TabIndex = 4;
            // 
            // textEdit_Percentual_Liquido
            // 
            this.textEdit_Percentual_Liquido.Location = new System.Drawing.Point(354, 319);
            this.textEdit_Percentual_Liquido.Name = "textEdit_Percentual_Liquido";
            this.textEdit_Percentual_Liquido.Size = new System.Drawing.Size(138, 20);
            this.textEdit_Percentual_Liquido.StyleController = this.layoutControl_Main;
            this.textEdit_Percentual_Liquido.TabIndex = 6;
            // 
            // textEdit_Valor_Movimentado
            // 
            this.textEdit_Valor_Movimentado.Location = new System.Drawing.Point(615, 319);
            this.textEdit_Valor_Movimentado.Name = "textEdit_Valor_Movimentado";
            this.textEdit_Valor_Movimentado.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Valor_Movimentado.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Valor_Movimentado.Size = new System.Drawing.Size(135, 20);
            this.textEdit_Valor_Movimentado.StyleController = this.layoutControl_Main;
            this.textEdit_Valor_Movimentado.TabIndex = 5;
            // 
            // textEdit_Liquido_Final
            // 
            this.textEdit_Liquido_Final.Location = new System.Drawing.Point(128, 319);
            this.textEdit_Liquido_Final.Name = "textEdit_Liquido_Final";
            this.textEdit_Liquido_Final.Size = new System.Drawing.Size(130, 20);
            this.textEdit_Liquido_Final.StyleController = this.layoutControl_Main;
            this.textEdit_Liquido_Final.TabIndex = 7;
            // 
            // caltarixFiltro_Conta_Bancaria
            // 
            this.caltarixFiltro_Conta_Bancaria.Conta_Bancaria = null;
            this.caltarixFiltro_Conta_Bancaria.Location = new System.Drawing.Point(128, 394);
            this.caltarixFiltro_Conta_Bancaria.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Conta_Bancaria.Name = "caltarixFiltro_Conta_Bancaria";
            this.caltarixFiltro_Conta_Bancaria.Size = new System.Drawing.Size(462, 20);
            this.caltarixFiltro_Conta_Bancaria.TabIndex = 9;
            // 
            // caltarixFiltro_Historico_Bancario
            // 
            this.caltarixFiltro_Historico_Bancario.Historico_Bancario = null;
            this.caltarixFiltro_Historico_Bancario.Location = new System.Drawing.Point(128, 418);
            this.caltarixFiltro_Historico_Bancario.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Historico_Bancario.Name = "caltarixFiltro_Historico_Bancario";
            this.caltarixFiltro_Historico_Bancario.Size = new System.Drawing.Size(622, 20);
            this.caltarixFiltro_Historico_Bancario.TabIndex = 10;
            // 
            // memoEdit_Historico_Extrato
            // 
            this.memoEdit_Historico_Extrato.Location = new System.Drawing.Point(128, 442);
            this.memoEdit_Historico_Extrato.Name = "memoEdit_Historico_Extrato";
            this.memoEdit_Historico_Extrato.Properties.MaxLength = 255;
            this.memoEdit_Historico_Extrato.Size = new System.Drawing.Size(622, 57);
            this.memoEdit_Historico_Extrato.StyleController = this.layoutControl_Main;
            this.memoEdit_Historico_Extrato.TabIndex = 11;
            // 
            // dateEdit_Data_Extrato
            // 
            this.dateEdit_Data_Extrato.EditValue = null;
            this.dateEdit_Data_Extrato.Location = new System.Drawing.Point(128, 503);
            this.dateEdit_Data_Extrato.Name = "dateEdit_Data_Extrato";
            this.dateEdit_Data_Extrato.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Extrato.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Extrato.Size = new System.Drawing.Size(106, 20);
            this.dateEdit_Data_Extrato.StyleController = this.layoutControl_Main;
            this.dateEdit_Data_Extrato.TabIndex = 12;
            // 
            // checkEdit_Compensado
            // 
            this.checkEdit_Compensado.Location = new System.Drawing.Point(238, 503);
            this.checkEdit_Compensado.Name = "checkEdit_Compensado";
            this.checkEdit_Compensado.Properties.Caption = "Movimento já compensado (conciliação OK)";
            this.checkEdit_Compensado.Size = new System.Drawing.Size(324, 20);
            this.checkEdit_Compensado.StyleController = this.layoutControl_Main;
            this.checkEdit_Compensado.TabIndex = 13;
            // 
            // radioGroup_Forma_Pagamento
            // 
            this.radioGroup_Forma_Pagamento.EditValue = cntForma_Especie;
            this.radioGroup_Forma_Pagamento.Enabled = false;
            this.radioGroup_Forma_Pagamento.Location = new System.Drawing.Point(128, 527);
            this.radioGroup_Forma_Pagamento.Name = "radioGroup_Forma_Pagamento";
            this.radioGroup_Forma_Pagamento.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_Forma_Pagamento.Properties.Columns = 2;
            this.radioGroup_Forma_Pagamento.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Forma_Pagamento.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(cntForma_Especie, "Em espécie"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(cntForma_Cheque, "Cheque(s)")});
            this.radioGroup_Forma_Pagamento.Size = new System.Drawing.Size(169, 22);
            this.radioGroup_Forma_Pagamento.StyleController = this.layoutControl_Main;
            this.radioGroup_Forma_Pagamento.TabIndex = 14;
            // 
            // simpleButton_Cheques
            // 
            this.simpleButton_Cheques.Enabled = false;
            this.simpleButton_Cheques.Location = new System.Drawing.Point(301, 527);
            this.simpleButton_Cheques.Name = "simpleButton_Cheques";
            this.simpleButton_Cheques.Size = new System.Drawing.Size(196, 22);
            this.simpleButton_Cheques.StyleController = this.layoutControl_Main;
            this.simpleButton_Cheques.TabIndex = 15;
            this.simpleButton_Cheques.Text = "0 cheque(s) selecionado(s)...";
            // 
            // textEdit_Obs_Cheques
            // 
            this.textEdit_Obs_Cheques.Enabled = false;
            this.textEdit_Obs_Cheques.Location = new System.Drawing.Point(591, 527);
            this.textEdit_Obs_Cheques.Name = "textEdit_Obs_Cheques";
            this.textEdit_Obs_Cheques.Properties.MaxLength = 120;
            this.textEdit_Obs_Cheques.Size = new System.Drawing.Size(159, 20);
            this.textEdit_Obs_Cheques.StyleController = this.layoutControl_Main;
            this.textEdit_Obs_Cheques.TabIndex = 16;
            // 
            // checkEdit_Usar_Adiantamento
            // 
            this.checkEdit_Usar_Adiantamento.Location = new System.Drawing.Point(128, 370);
            this.checkEdit_Usar_Adiantamento.Name = "checkEdit_Usar_Adiantamento";
            this.checkEdit_Usar_Adiantamento.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.checkEdit_Usar_Adiantamento.Properties.Appearance.Options.UseFont = true;
            this.checkEdit_Usar_Adiantamento.Properties.Caption = "Pagar com adiantamento do fornecedor";
            this.checkEdit_Usar_Adiantamento.Size = new System.Drawing.Size(622, 20);
            this.checkEdit_Usar_Adiantamento.StyleController = this.layoutControl_Main;
            this.checkEdit_Usar_Adiantamento.TabIndex = 8;
            // 
            // caltarixFiltro_Vale_Credito
            // 
            this.caltarixFiltro_Vale_Credito.Location = new System.Drawing.Point(116, 344);
            this.caltarixFiltro_Vale_Credito.Name = "caltarixFiltro_Vale_Credito";
            this.caltarixFiltro_Vale_Credito.Size = new System.Drawing.Size(637, 20);
            this.caltarixFiltro_Vale_Credito.TabIndex = 7;
            // 
            // checkEdit_Exibir_Contas_Credito
            // 
            this.checkEdit_Exibir_Contas_Credito.Location = new System.Drawing.Point(594, 394);
            this.checkEdit_Exibir_Contas_Credito.Name = "checkEdit_Exibir_Contas_Credito";
            this.checkEdit_Exibir_Contas_Credito.Properties.Caption = "Exibir contas de crédito";
            this.checkEdit_Exibir_Contas_Credito.Size = new System.Drawing.Size(156, 20);
            this.checkEdit_Exibir_Contas_Credito.StyleController = this.layoutControl_Main;
            this.checkEdit_Exibir_Contas_Credito.TabIndex = 9;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Titulo,
            this.layoutControlGroup_Movimento,
            this.layoutControlGroup_Valor,
            this.layoutControlItem_Vale_Credito,
            this.layoutControlGroup_Banco});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(760, 583);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Titulo
            // 
            this.layoutControlGroup_Titulo.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Titulo.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Titulo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Beneficiario,
            this.layoutControlItem_Documento,
            this.layoutControlItem_Vencimento,
            this.layoutControlItem_Valor_Emissao,
            this.layoutControlItem_Acrescimos,
            this.layoutControlItem_Descontos,
            this.layoutControlItem_Valor_Liquido});
            this.layoutControlGroup_Titulo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Titulo.Name = "layoutControlGroup_Titulo";
            this.layoutControlGroup_Titulo.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Titulo.Size = new System.Drawing.Size(750, 123);
            this.layoutControlGroup_Titulo.Text = "Título Movimentado";
            // 
            // layoutControlItem_Beneficiario
            // 
            this.layoutControlItem_Beneficiario.Control = this.textEdit_Beneficiario;
            this.layoutControlItem_Beneficiario.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Beneficiario.Name = "layoutControlItem_Beneficiario";
            this.layoutControlItem_Beneficiario.Size = new System.Drawing.Size(744, 24);
            this.layoutControlItem_Beneficiario.Text = "Beneficiário:";
            this.layoutControlItem_Beneficiario.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Documento
            // 
            this.layoutControlItem_Documento.Control = this.textEdit_Documento;
            this.layoutControlItem_Documento.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
            this.layoutControlItem_Documento.Size = new System.Drawing.Size(372, 24);
            this.layoutControlItem_Documento.Text = "Documento:";
            this.layoutControlItem_Documento.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Vencimento
            // 
            this.layoutControlItem_Vencimento.Control = this.textEdit_Vencimento;
            this.layoutControlItem_Vencimento.Location = new System.Drawing.Point(372, 24);
            this.layoutControlItem_Vencimento.Name = "layoutControlItem_Vencimento";
            this.layoutControlItem_Vencimento.Size = new System.Drawing.Size(372, 24);
            this.layoutControlItem_Vencimento.Text = "Vencimento:";
            this.layoutControlItem_Vencimento.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Valor_Emissao
            // 
            this.layoutControlItem_Valor_Emissao.Control = this.textEdit_Valor_Emissao;
            this.layoutControlItem_Valor_Emissao.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Valor_Emissao.Name = "layoutControlItem_Valor_Emissao";
            this.layoutControlItem_Valor_Emissao.Size = new System.Drawing.Size(372, 24);
            this.layoutControlItem_Valor_Emissao.Text = "Valor de emissão:";
            this.layoutControlItem_Valor_Emissao.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Acrescimos
            // 
            this.layoutControlItem_Acrescimos.Control = this.textEdit_Acrescimos;
            this.layoutControlItem_Acrescimos.Location = new System.Drawing.Point(372, 48);
            this.layoutControlItem_Acrescimos.Name = "layoutControlItem_Acrescimos";
            this.layoutControlItem_Acrescimos.Size = new System.Drawing.Size(372, 24);
            this.layoutControlItem_Acrescimos.Text = "Acréscimos:";
            this.layoutControlItem_Acrescimos.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Descontos
            // 
            this.layoutControlItem_Descontos.Control = this.textEdit_Descontos;
            this.layoutControlItem_Descontos.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Descontos.Name = "layoutControlItem_Descontos";
            this.layoutControlItem_Descontos.Size = new System.Drawing.Size(372, 24);
            this.layoutControlItem_Descontos.Text = "Descontos:";
            this.layoutControlItem_Descontos.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Valor_Liquido
            // 
            this.layoutControlItem_Valor_Liquido.Control = this.textEdit_Valor_Liquido;
            this.layoutControlItem_Valor_Liquido.Location = new System.Drawing.Point(372, 72);
            this.layoutControlItem_Valor_Liquido.Name = "layoutControlItem_Valor_Liquido";
            this.layoutControlItem_Valor_Liquido.Size = new System.Drawing.Size(372, 24);
            this.layoutControlItem_Valor_Liquido.Text = "Valor líquido:";
            this.layoutControlItem_Valor_Liquido.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlGroup_Movimento
            // 
            this.layoutControlGroup_Movimento.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Movimento.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Movimento.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Movimento_Financeiro,
            this.layoutControlItem_Data_Movimento,
            this.layoutControlItem_Tipo_Pagamento,
            this.layoutControlItem_Observacoes,
            this.emptySpaceItem_Recibo,
            this.layoutControlItem_Recibo});
            this.layoutControlGroup_Movimento.Location = new System.Drawing.Point(0, 123);
            this.layoutControlGroup_Movimento.Name = "layoutControlGroup_Movimento";
            this.layoutControlGroup_Movimento.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Movimento.Size = new System.Drawing.Size(750, 165);
            this.layoutControlGroup_Movimento.Text = "Dados do Movimento";
            // 
            // layoutControlItem_Movimento_Financeiro
            // 
            this.layoutControlItem_Movimento_Financeiro.Control = this.comboBoxEdit_Movimento_Financeiro;
            this.layoutControlItem_Movimento_Financeiro.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Movimento_Financeiro.Name = "layoutControlItem_Movimento_Financeiro";
            this.layoutControlItem_Movimento_Financeiro.Size = new System.Drawing.Size(744, 24);
            this.layoutControlItem_Movimento_Financeiro.Text = "Movimento financeiro:";
            this.layoutControlItem_Movimento_Financeiro.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Data_Movimento
            // 
            this.layoutControlItem_Data_Movimento.Control = this.dateEdit_Data_Movimento;
            this.layoutControlItem_Data_Movimento.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Data_Movimento.MaxSize = new System.Drawing.Size(221, 24);
            this.layoutControlItem_Data_Movimento.MinSize = new System.Drawing.Size(221, 24);
            this.layoutControlItem_Data_Movimento.Name = "layoutControlItem_Data_Movimento";
            this.layoutControlItem_Data_Movimento.Size = new System.Drawing.Size(221, 24);
            this.layoutControlItem_Data_Movimento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_Movimento.Text = "Data do movimento:";
            this.layoutControlItem_Data_Movimento.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Tipo_Pagamento
            // 
            this.layoutControlItem_Tipo_Pagamento.Control = this.comboBoxEdit_Tipo_Pagamento;
            this.layoutControlItem_Tipo_Pagamento.Location = new System.Drawing.Point(221, 24);
            this.layoutControlItem_Tipo_Pagamento.Name = "layoutControlItem_Tipo_Pagamento";
            this.layoutControlItem_Tipo_Pagamento.Size = new System.Drawing.Size(523, 24);
            this.layoutControlItem_Tipo_Pagamento.Text = "Tipo de pagamento:";
            this.layoutControlItem_Tipo_Pagamento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Tipo_Pagamento.TextSize = new System.Drawing.Size(96, 13);
            this.layoutControlItem_Tipo_Pagamento.TextToControlDistance = 5;
            // 
            // layoutControlItem_Observacoes
            // 
            this.layoutControlItem_Observacoes.Control = this.memoEdit_Observacoes;
            this.layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            this.layoutControlItem_Observacoes.Size = new System.Drawing.Size(744, 66);
            this.layoutControlItem_Observacoes.Text = "Observações:";
            this.layoutControlItem_Observacoes.TextSize = new System.Drawing.Size(106, 13);
            // 
            // emptySpaceItem_Recibo
            // 
            this.emptySpaceItem_Recibo.Location = new System.Drawing.Point(0, 114);
            this.emptySpaceItem_Recibo.MaxSize = new System.Drawing.Size(120, 0);
            this.emptySpaceItem_Recibo.MinSize = new System.Drawing.Size(120, 10);
            this.emptySpaceItem_Recibo.Name = "emptySpaceItem_Recibo";
            this.emptySpaceItem_Recibo.Size = new System.Drawing.Size(120, 24);
            this.emptySpaceItem_Recibo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem_Recibo
            // 
            this.layoutControlItem_Recibo.Control = this.checkEdit_Recibo;
            this.layoutControlItem_Recibo.Location = new System.Drawing.Point(120, 114);
            this.layoutControlItem_Recibo.Name = "layoutControlItem_Recibo";
            this.layoutControlItem_Recibo.Size = new System.Drawing.Size(624, 24);
            this.layoutControlItem_Recibo.TextVisible = false;
            // 
            // layoutControlGroup_Valor
            // 
            this.layoutControlGroup_Valor.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Valor.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Valor.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Percentual_Liquido,
            this.layoutControlItem_Valor_Movimentado,
            this.layoutControlItem_Liquido_Final});
            this.layoutControlGroup_Valor.Location = new System.Drawing.Point(0, 288);
            this.layoutControlGroup_Valor.Name = "layoutControlGroup_Valor";
            this.layoutControlGroup_Valor.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Valor.Size = new System.Drawing.Size(750, 51);
            this.layoutControlGroup_Valor.Text = "Valor Movimentado";
            // 
            // layoutControlItem_Percentual_Liquido
            // 
            this.layoutControlItem_Percentual_Liquido.Control = this.textEdit_Percentual_Liquido;
            this.layoutControlItem_Percentual_Liquido.Location = new System.Drawing.Point(252, 0);
            this.layoutControlItem_Percentual_Liquido.Name = "layoutControlItem_Percentual_Liquido";
            this.layoutControlItem_Percentual_Liquido.Size = new System.Drawing.Size(234, 24);
            this.layoutControlItem_Percentual_Liquido.Text = "% sobre o líquido:";
            this.layoutControlItem_Percentual_Liquido.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Percentual_Liquido.TextSize = new System.Drawing.Size(87, 13);
            this.layoutControlItem_Percentual_Liquido.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor_Movimentado
            // 
            this.layoutControlItem_Valor_Movimentado.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem_Valor_Movimentado.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem_Valor_Movimentado.Control = this.textEdit_Valor_Movimentado;
            this.layoutControlItem_Valor_Movimentado.Location = new System.Drawing.Point(486, 0);
            this.layoutControlItem_Valor_Movimentado.Name = "layoutControlItem_Valor_Movimentado";
            this.layoutControlItem_Valor_Movimentado.Size = new System.Drawing.Size(258, 24);
            this.layoutControlItem_Valor_Movimentado.Text = "Valor movimentado:";
            this.layoutControlItem_Valor_Movimentado.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Valor_Movimentado.TextSize = new System.Drawing.Size(114, 13);
            this.layoutControlItem_Valor_Movimentado.TextToControlDistance = 5;
            // 
            // layoutControlItem_Liquido_Final
            // 
            this.layoutControlItem_Liquido_Final.Control = this.textEdit_Liquido_Final;
            this.layoutControlItem_Liquido_Final.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Liquido_Final.Name = "layoutControlItem_Liquido_Final";
            this.layoutControlItem_Liquido_Final.Size = new System.Drawing.Size(252, 24);
            this.layoutControlItem_Liquido_Final.Text = "Líquido final:";
            this.layoutControlItem_Liquido_Final.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlGroup_Banco
            // 
            this.layoutControlGroup_Banco.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Banco.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Banco.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Usar_Adiantamento,
            this.layoutControlItem_Conta_Bancaria,
            this.layoutControlItem_Exibir_Contas_Credito,
            this.layoutControlItem_Historico_Bancario,
            this.layoutControlItem_Historico_Extrato,
            this.layoutControlItem_Data_Extrato,
            this.layoutControlItem_Compensado,
            this.emptySpaceItem_Compensado,
            this.layoutControlItem_Forma_Pagamento,
            this.layoutControlItem_Selecao_Cheques,
            this.layoutControlItem_Obs_Cheques});
            this.layoutControlGroup_Banco.Location = new System.Drawing.Point(0, 363);
            this.layoutControlGroup_Banco.Name = "layoutControlGroup_Banco";
            this.layoutControlGroup_Banco.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Banco.Size = new System.Drawing.Size(750, 210);
            this.layoutControlGroup_Banco.Text = "Movimento Bancário";
            // 
            // layoutControlItem_Vale_Credito
            // 
            this.layoutControlItem_Vale_Credito.Control = this.caltarixFiltro_Vale_Credito;
            this.layoutControlItem_Vale_Credito.Location = new System.Drawing.Point(0, 339);
            this.layoutControlItem_Vale_Credito.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Vale_Credito.MinSize = new System.Drawing.Size(300, 24);
            this.layoutControlItem_Vale_Credito.Name = "layoutControlItem_Vale_Credito";
            this.layoutControlItem_Vale_Credito.Size = new System.Drawing.Size(750, 24);
            this.layoutControlItem_Vale_Credito.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Vale_Credito.Text = "Vale crédito:";
            this.layoutControlItem_Vale_Credito.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Conta_Bancaria
            // 
            this.layoutControlItem_Conta_Bancaria.Control = this.caltarixFiltro_Conta_Bancaria;
            this.layoutControlItem_Conta_Bancaria.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Conta_Bancaria.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Conta_Bancaria.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Conta_Bancaria.Name = "layoutControlItem_Conta_Bancaria";
            this.layoutControlItem_Conta_Bancaria.Size = new System.Drawing.Size(584, 24);
            this.layoutControlItem_Conta_Bancaria.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Conta_Bancaria.Text = "Conta bancária:";
            this.layoutControlItem_Conta_Bancaria.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Exibir_Contas_Credito
            // 
            this.layoutControlItem_Exibir_Contas_Credito.Control = this.checkEdit_Exibir_Contas_Credito;
            this.layoutControlItem_Exibir_Contas_Credito.Location = new System.Drawing.Point(584, 24);
            this.layoutControlItem_Exibir_Contas_Credito.MaxSize = new System.Drawing.Size(160, 24);
            this.layoutControlItem_Exibir_Contas_Credito.MinSize = new System.Drawing.Size(160, 24);
            this.layoutControlItem_Exibir_Contas_Credito.Name = "layoutControlItem_Exibir_Contas_Credito";
            this.layoutControlItem_Exibir_Contas_Credito.Size = new System.Drawing.Size(160, 24);
            this.layoutControlItem_Exibir_Contas_Credito.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Exibir_Contas_Credito.TextVisible = false;
            // 
            // layoutControlItem_Historico_Bancario
            // 
            this.layoutControlItem_Historico_Bancario.Control = this.caltarixFiltro_Historico_Bancario;
            this.layoutControlItem_Historico_Bancario.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Historico_Bancario.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Historico_Bancario.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Historico_Bancario.Name = "layoutControlItem_Historico_Bancario";
            this.layoutControlItem_Historico_Bancario.Size = new System.Drawing.Size(744, 24);
            this.layoutControlItem_Historico_Bancario.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Historico_Bancario.Text = "Histórico bancário:";
            this.layoutControlItem_Historico_Bancario.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Historico_Extrato
            // 
            this.layoutControlItem_Historico_Extrato.Control = this.memoEdit_Historico_Extrato;
            this.layoutControlItem_Historico_Extrato.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Historico_Extrato.MaxSize = new System.Drawing.Size(0, 61);
            this.layoutControlItem_Historico_Extrato.MinSize = new System.Drawing.Size(132, 61);
            this.layoutControlItem_Historico_Extrato.Name = "layoutControlItem_Historico_Extrato";
            this.layoutControlItem_Historico_Extrato.Size = new System.Drawing.Size(744, 61);
            this.layoutControlItem_Historico_Extrato.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Historico_Extrato.Text = "Histórico no extrato:";
            this.layoutControlItem_Historico_Extrato.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Data_Extrato
            // 
            this.layoutControlItem_Data_Extrato.Control = this.dateEdit_Data_Extrato;
            this.layoutControlItem_Data_Extrato.Location = new System.Drawing.Point(0, 133);
            this.layoutControlItem_Data_Extrato.MaxSize = new System.Drawing.Size(228, 0);
            this.layoutControlItem_Data_Extrato.MinSize = new System.Drawing.Size(228, 24);
            this.layoutControlItem_Data_Extrato.Name = "layoutControlItem_Data_Extrato";
            this.layoutControlItem_Data_Extrato.Size = new System.Drawing.Size(228, 24);
            this.layoutControlItem_Data_Extrato.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_Extrato.Text = "Data no extrato:";
            this.layoutControlItem_Data_Extrato.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Compensado
            // 
            this.layoutControlItem_Compensado.Control = this.checkEdit_Compensado;
            this.layoutControlItem_Compensado.Location = new System.Drawing.Point(228, 133);
            this.layoutControlItem_Compensado.Name = "layoutControlItem_Compensado";
            this.layoutControlItem_Compensado.Size = new System.Drawing.Size(328, 24);
            this.layoutControlItem_Compensado.TextVisible = false;
            // 
            // emptySpaceItem_Compensado
            // 
            this.emptySpaceItem_Compensado.Location = new System.Drawing.Point(556, 133);
            this.emptySpaceItem_Compensado.Name = "emptySpaceItem_Compensado";
            this.emptySpaceItem_Compensado.Size = new System.Drawing.Size(188, 24);
            // 
            // layoutControlItem_Forma_Pagamento
            // 
            this.layoutControlItem_Forma_Pagamento.Control = this.radioGroup_Forma_Pagamento;
            this.layoutControlItem_Forma_Pagamento.Location = new System.Drawing.Point(0, 157);
            this.layoutControlItem_Forma_Pagamento.MaxSize = new System.Drawing.Size(291, 26);
            this.layoutControlItem_Forma_Pagamento.MinSize = new System.Drawing.Size(291, 26);
            this.layoutControlItem_Forma_Pagamento.Name = "layoutControlItem_Forma_Pagamento";
            this.layoutControlItem_Forma_Pagamento.Size = new System.Drawing.Size(291, 26);
            this.layoutControlItem_Forma_Pagamento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Forma_Pagamento.Text = "Forma:";
            this.layoutControlItem_Forma_Pagamento.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Selecao_Cheques
            // 
            this.layoutControlItem_Selecao_Cheques.Control = this.simpleButton_Cheques;
            this.layoutControlItem_Selecao_Cheques.Location = new System.Drawing.Point(291, 157);
            this.layoutControlItem_Selecao_Cheques.MaxSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Selecao_Cheques.MinSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Selecao_Cheques.Name = "layoutControlItem_Selecao_Cheques";
            this.layoutControlItem_Selecao_Cheques.Size = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Selecao_Cheques.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Selecao_Cheques.TextVisible = false;
            // 
            // layoutControlItem_Obs_Cheques
            // 
            this.layoutControlItem_Obs_Cheques.Control = this.textEdit_Obs_Cheques;
            this.layoutControlItem_Obs_Cheques.Location = new System.Drawing.Point(491, 157);
            this.layoutControlItem_Obs_Cheques.Name = "layoutControlItem_Obs_Cheques";
            this.layoutControlItem_Obs_Cheques.Size = new System.Drawing.Size(253, 26);
            this.layoutControlItem_Obs_Cheques.Text = "Obs. de cheques:";
            this.layoutControlItem_Obs_Cheques.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Obs_Cheques.TextSize = new System.Drawing.Size(85, 13);
            this.layoutControlItem_Obs_Cheques.TextToControlDistance = 5;
            // 
            // layoutControlItem_Usar_Adiantamento
            // 
            this.layoutControlItem_Usar_Adiantamento.Control = this.checkEdit_Usar_Adiantamento;
            this.layoutControlItem_Usar_Adiantamento.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Usar_Adiantamento.Name = "layoutControlItem_Usar_Adiantamento";
            this.layoutControlItem_Usar_Adiantamento.Size = new System.Drawing.Size(744, 24);
            this.layoutControlItem_Usar_Adiantamento.Text = "Adiantamento:";
            this.layoutControlItem_Usar_Adiantamento.TextSize = new System.Drawing.Size(106, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmBaixa_Titulo_Individual
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 583);
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "frmBaixa_Titulo_Individual";
            this.Text = "Movimentação de Título";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Beneficiario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Vencimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Acrescimos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descontos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Liquido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Movimento_Financeiro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Movimento.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Movimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Pagamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Recibo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Percentual_Liquido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Movimentado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Liquido_Final.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Historico_Extrato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Extrato.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Extrato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Compensado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Forma_Pagamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Obs_Cheques.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Usar_Adiantamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exibir_Contas_Credito.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Titulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Beneficiario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vencimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Emissao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acrescimos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descontos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Liquido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimento_Financeiro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Pagamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Recibo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Recibo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Percentual_Liquido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Movimentado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Liquido_Final)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Banco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Bancaria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Bancario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Compensado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Compensado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Forma_Pagamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Selecao_Cheques)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Obs_Cheques)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Usar_Adiantamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vale_Credito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exibir_Contas_Credito)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Beneficiario;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraEditors.TextEdit textEdit_Vencimento;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Emissao;
        private DevExpress.XtraEditors.TextEdit textEdit_Acrescimos;
        private DevExpress.XtraEditors.TextEdit textEdit_Descontos;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Liquido;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Movimento_Financeiro;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Movimento;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Pagamento;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Recibo;
        private DevExpress.XtraEditors.TextEdit textEdit_Percentual_Liquido;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Movimentado;
        private DevExpress.XtraEditors.TextEdit textEdit_Liquido_Final;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Conta_Bancaria;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit caltarixFiltro_Historico_Bancario;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Historico_Extrato;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Extrato;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Compensado;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Forma_Pagamento;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cheques;
        private DevExpress.XtraEditors.TextEdit textEdit_Obs_Cheques;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Usar_Adiantamento;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Exibir_Contas_Credito;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Titulo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Beneficiario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vencimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Emissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Acrescimos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Descontos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Liquido;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Movimento_Financeiro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Pagamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Recibo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Recibo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Percentual_Liquido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Movimentado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Liquido_Final;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Banco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta_Bancaria;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico_Bancario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico_Extrato;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_Extrato;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Compensado;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Compensado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Forma_Pagamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Selecao_Cheques;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Obs_Cheques;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Usar_Adiantamento;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Vale_Credito_Persistencia_Single caltarixFiltro_Vale_Credito;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vale_Credito;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Exibir_Contas_Credito;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
    }
}
