using System.Windows.Forms;

using DevExpress.XtraEditors;

using BriveVan.Componentes.Filtros;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    partial class frmLancamento_Credito
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;

        private DevExpress.XtraLayout.LayoutControlGroup Root;

        private RadioGroup radioGroup_Tipo;

        private CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente;
        private CALTARIXFiltro_Fornecedor_Persistencia_Single caltarixFiltro_Fornecedor;

        private TextEdit textEdit_Saldo_Atual;

        private RadioGroup radioGroup_Operacao;

        private DateEdit dateEdit_Data;

        private TextEdit textEdit_Valor;

        private MemoEdit memoEdit_Historico;

        private CALTARIXFiltro_Historico_Bancario_searchLookUpEdit caltarixFiltro_Historico_Bancario;

        private TextEdit textEdit_Saldo_Final;

        private CheckEdit checkEdit_Entrada_Caixa;

        private CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Conta_Corrente;

        private CALTARIXFiltro_Historico_Bancario_searchLookUpEdit caltarixFiltro_Historico_Bancario_Caixa;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Credito;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fornecedor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Saldo_Atual;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Lancamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Operacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico_Bancario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Saldo_Final;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Caixa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Entrada_Caixa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta_Corrente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico_Bancario_Caixa;

        private SimpleButton simpleButton_Cheques;
        private DevExpress.XtraEditors.LabelControl labelControl_Cheques;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Botao_Cheques;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cheques;

        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;

        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;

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
            this.radioGroup_Tipo = new DevExpress.XtraEditors.RadioGroup();
            this.caltarixFiltro_Cliente = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
            this.caltarixFiltro_Fornecedor = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single();
            this.textEdit_Saldo_Atual = new DevExpress.XtraEditors.TextEdit();
            this.radioGroup_Operacao = new DevExpress.XtraEditors.RadioGroup();
            this.dateEdit_Data = new DevExpress.XtraEditors.DateEdit();
            this.textEdit_Valor = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Historico = new DevExpress.XtraEditors.MemoEdit();
            this.caltarixFiltro_Historico_Bancario = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit();
            this.textEdit_Saldo_Final = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Entrada_Caixa = new DevExpress.XtraEditors.CheckEdit();
            this.caltarixFiltro_Conta_Corrente = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
            this.caltarixFiltro_Historico_Bancario_Caixa = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit();
            this.simpleButton_Cheques = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Cheques = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Credito = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Tipo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Fornecedor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Saldo_Atual = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Lancamento = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Operacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Historico = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Historico_Bancario = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Saldo_Final = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Caixa = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Entrada_Caixa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Conta_Corrente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Historico_Bancario_Caixa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Botao_Cheques = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cheques = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Saldo_Atual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Operacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Historico.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Saldo_Final.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Entrada_Caixa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Credito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fornecedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo_Atual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Lancamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Operacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Bancario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo_Final)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Caixa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrada_Caixa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Corrente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Bancario_Caixa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Botao_Cheques)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cheques)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.radioGroup_Tipo);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Cliente);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Fornecedor);
            this.layoutControl_Main.Controls.Add(this.textEdit_Saldo_Atual);
            this.layoutControl_Main.Controls.Add(this.radioGroup_Operacao);
            this.layoutControl_Main.Controls.Add(this.dateEdit_Data);
            this.layoutControl_Main.Controls.Add(this.textEdit_Valor);
            this.layoutControl_Main.Controls.Add(this.memoEdit_Historico);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Historico_Bancario);
            this.layoutControl_Main.Controls.Add(this.textEdit_Saldo_Final);
            this.layoutControl_Main.Controls.Add(this.checkEdit_Entrada_Caixa);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Conta_Corrente);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Historico_Bancario_Caixa);
            this.layoutControl_Main.Controls.Add(this.simpleButton_Cheques);
            this.layoutControl_Main.Controls.Add(this.labelControl_Cheques);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(937, 284, 650, 400);
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(600, 546);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";
            // 
            // radioGroup_Tipo
            // 
            this.radioGroup_Tipo.EditValue = "CLIENTE";
            this.radioGroup_Tipo.Location = new System.Drawing.Point(24, 45);
            this.radioGroup_Tipo.Name = "radioGroup_Tipo";
            this.radioGroup_Tipo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_Tipo.Properties.Columns = 2;
            this.radioGroup_Tipo.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CLIENTE", "Cliente"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("FORNECEDOR", "Fornecedor")});
            this.radioGroup_Tipo.Size = new System.Drawing.Size(552, 32);
            this.radioGroup_Tipo.StyleController = this.layoutControl_Main;
            this.radioGroup_Tipo.TabIndex = 0;
            // 
            // caltarixFiltro_Cliente
            // 
            this.caltarixFiltro_Cliente.CALTARIX_Cliente = null;
            this.caltarixFiltro_Cliente.Location = new System.Drawing.Point(135, 81);
            this.caltarixFiltro_Cliente.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Cliente.Name = "caltarixFiltro_Cliente";
            this.caltarixFiltro_Cliente.Size = new System.Drawing.Size(441, 20);
            this.caltarixFiltro_Cliente.TabIndex = 1;
            // 
            // caltarixFiltro_Fornecedor
            // 
            this.caltarixFiltro_Fornecedor.CALTARIX_Fornecedor = null;
            this.caltarixFiltro_Fornecedor.Location = new System.Drawing.Point(135, 105);
            this.caltarixFiltro_Fornecedor.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Fornecedor.Name = "caltarixFiltro_Fornecedor";
            this.caltarixFiltro_Fornecedor.Size = new System.Drawing.Size(441, 20);
            this.caltarixFiltro_Fornecedor.TabIndex = 2;
            // 
            // textEdit_Saldo_Atual
            // 
            this.textEdit_Saldo_Atual.Location = new System.Drawing.Point(135, 129);
            this.textEdit_Saldo_Atual.Name = "textEdit_Saldo_Atual";
            this.textEdit_Saldo_Atual.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Saldo_Atual.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Saldo_Atual.Properties.ReadOnly = true;
            this.textEdit_Saldo_Atual.Size = new System.Drawing.Size(129, 20);
            this.textEdit_Saldo_Atual.StyleController = this.layoutControl_Main;
            this.textEdit_Saldo_Atual.TabIndex = 3;
            // 
            // radioGroup_Operacao
            // 
            this.radioGroup_Operacao.EditValue = "CREDITAR";
            this.radioGroup_Operacao.Location = new System.Drawing.Point(138, 198);
            this.radioGroup_Operacao.Name = "radioGroup_Operacao";
            this.radioGroup_Operacao.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_Operacao.Properties.Columns = 2;
            this.radioGroup_Operacao.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Operacao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CREDITAR", "(+) Creditar"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("DEBITAR", "(-) Debitar")});
            this.radioGroup_Operacao.Size = new System.Drawing.Size(438, 32);
            this.radioGroup_Operacao.StyleController = this.layoutControl_Main;
            this.radioGroup_Operacao.TabIndex = 4;
            // 
            // dateEdit_Data
            // 
            this.dateEdit_Data.EditValue = null;
            this.dateEdit_Data.Location = new System.Drawing.Point(135, 234);
            this.dateEdit_Data.Name = "dateEdit_Data";
            this.dateEdit_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data.Size = new System.Drawing.Size(129, 20);
            this.dateEdit_Data.StyleController = this.layoutControl_Main;
            this.dateEdit_Data.TabIndex = 5;
            // 
            // textEdit_Valor
            // 
            this.textEdit_Valor.Location = new System.Drawing.Point(135, 258);
            this.textEdit_Valor.Name = "textEdit_Valor";
            this.textEdit_Valor.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Valor.Size = new System.Drawing.Size(129, 20);
            this.textEdit_Valor.StyleController = this.layoutControl_Main;
            this.textEdit_Valor.TabIndex = 6;
            // 
            // memoEdit_Historico
            // 
            this.memoEdit_Historico.Location = new System.Drawing.Point(135, 282);
            this.memoEdit_Historico.Name = "memoEdit_Historico";
            this.memoEdit_Historico.Properties.MaxLength = 255;
            this.memoEdit_Historico.Size = new System.Drawing.Size(441, 49);
            this.memoEdit_Historico.StyleController = this.layoutControl_Main;
            this.memoEdit_Historico.TabIndex = 7;
            // 
            // caltarixFiltro_Historico_Bancario
            // 
            this.caltarixFiltro_Historico_Bancario.Historico_Bancario = null;
            this.caltarixFiltro_Historico_Bancario.Location = new System.Drawing.Point(135, 335);
            this.caltarixFiltro_Historico_Bancario.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Historico_Bancario.Name = "caltarixFiltro_Historico_Bancario";
            this.caltarixFiltro_Historico_Bancario.Size = new System.Drawing.Size(441, 20);
            this.caltarixFiltro_Historico_Bancario.TabIndex = 8;
            // 
            // textEdit_Saldo_Final
            // 
            this.textEdit_Saldo_Final.Location = new System.Drawing.Point(135, 359);
            this.textEdit_Saldo_Final.Name = "textEdit_Saldo_Final";
            this.textEdit_Saldo_Final.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Saldo_Final.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Saldo_Final.Properties.ReadOnly = true;
            this.textEdit_Saldo_Final.Size = new System.Drawing.Size(129, 20);
            this.textEdit_Saldo_Final.StyleController = this.layoutControl_Main;
            this.textEdit_Saldo_Final.TabIndex = 9;
            // 
            // checkEdit_Entrada_Caixa
            // 
            this.checkEdit_Entrada_Caixa.Location = new System.Drawing.Point(24, 428);
            this.checkEdit_Entrada_Caixa.Name = "checkEdit_Entrada_Caixa";
            this.checkEdit_Entrada_Caixa.Properties.Caption = "Registrar também a entrada do dinheiro numa conta corrente (adiantamento do cliente)";
            this.checkEdit_Entrada_Caixa.Size = new System.Drawing.Size(552, 20);
            this.checkEdit_Entrada_Caixa.StyleController = this.layoutControl_Main;
            this.checkEdit_Entrada_Caixa.TabIndex = 10;
            // 
            // caltarixFiltro_Conta_Corrente
            // 
            this.caltarixFiltro_Conta_Corrente.Conta_Bancaria = null;
            this.caltarixFiltro_Conta_Corrente.Location = new System.Drawing.Point(135, 452);
            this.caltarixFiltro_Conta_Corrente.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Conta_Corrente.Name = "caltarixFiltro_Conta_Corrente";
            this.caltarixFiltro_Conta_Corrente.Size = new System.Drawing.Size(441, 20);
            this.caltarixFiltro_Conta_Corrente.TabIndex = 11;
            // 
            // caltarixFiltro_Historico_Bancario_Caixa
            // 
            this.caltarixFiltro_Historico_Bancario_Caixa.Historico_Bancario = null;
            this.caltarixFiltro_Historico_Bancario_Caixa.Location = new System.Drawing.Point(135, 476);
            this.caltarixFiltro_Historico_Bancario_Caixa.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Historico_Bancario_Caixa.Name = "caltarixFiltro_Historico_Bancario_Caixa";
            this.caltarixFiltro_Historico_Bancario_Caixa.Size = new System.Drawing.Size(441, 20);
            this.caltarixFiltro_Historico_Bancario_Caixa.TabIndex = 12;
            // 
            // simpleButton_Cheques
            // 
            this.simpleButton_Cheques.Location = new System.Drawing.Point(24, 500);
            this.simpleButton_Cheques.Name = "simpleButton_Cheques";
            this.simpleButton_Cheques.Size = new System.Drawing.Size(156, 22);
            this.simpleButton_Cheques.StyleController = this.layoutControl_Main;
            this.simpleButton_Cheques.TabIndex = 13;
            this.simpleButton_Cheques.Text = "Escolher cheques...";
            // 
            // labelControl_Cheques
            // 
            this.labelControl_Cheques.Location = new System.Drawing.Point(184, 504);
            this.labelControl_Cheques.Name = "labelControl_Cheques";
            this.labelControl_Cheques.Size = new System.Drawing.Size(392, 13);
            this.labelControl_Cheques.StyleController = this.layoutControl_Main;
            this.labelControl_Cheques.TabIndex = 14;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Credito,
            this.layoutControlGroup_Lancamento,
            this.layoutControlGroup_Caixa});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(600, 546);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Credito
            // 
            this.layoutControlGroup_Credito.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Tipo,
            this.layoutControlItem_Cliente,
            this.layoutControlItem_Fornecedor,
            this.layoutControlItem_Saldo_Atual,
            this.emptySpaceItem3});
            this.layoutControlGroup_Credito.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Credito.Name = "layoutControlGroup_Credito";
            this.layoutControlGroup_Credito.Size = new System.Drawing.Size(580, 153);
            this.layoutControlGroup_Credito.Text = "Crédito de";
            // 
            // layoutControlItem_Tipo
            // 
            this.layoutControlItem_Tipo.Control = this.radioGroup_Tipo;
            this.layoutControlItem_Tipo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Tipo.Name = "layoutControlItem_Tipo";
            this.layoutControlItem_Tipo.Size = new System.Drawing.Size(556, 36);
            this.layoutControlItem_Tipo.TextVisible = false;
            // 
            // layoutControlItem_Cliente
            // 
            this.layoutControlItem_Cliente.Control = this.caltarixFiltro_Cliente;
            this.layoutControlItem_Cliente.Location = new System.Drawing.Point(0, 36);
            this.layoutControlItem_Cliente.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Cliente.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
            this.layoutControlItem_Cliente.Size = new System.Drawing.Size(556, 24);
            this.layoutControlItem_Cliente.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Cliente.Text = "Cliente:";
            this.layoutControlItem_Cliente.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem_Fornecedor
            // 
            this.layoutControlItem_Fornecedor.Control = this.caltarixFiltro_Fornecedor;
            this.layoutControlItem_Fornecedor.Location = new System.Drawing.Point(0, 60);
            this.layoutControlItem_Fornecedor.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Fornecedor.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Fornecedor.Name = "layoutControlItem_Fornecedor";
            this.layoutControlItem_Fornecedor.Size = new System.Drawing.Size(556, 24);
            this.layoutControlItem_Fornecedor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Fornecedor.Text = "Fornecedor:";
            this.layoutControlItem_Fornecedor.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem_Saldo_Atual
            // 
            this.layoutControlItem_Saldo_Atual.Control = this.textEdit_Saldo_Atual;
            this.layoutControlItem_Saldo_Atual.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem_Saldo_Atual.Name = "layoutControlItem_Saldo_Atual";
            this.layoutControlItem_Saldo_Atual.Size = new System.Drawing.Size(244, 24);
            this.layoutControlItem_Saldo_Atual.Text = "Saldo credor atual:";
            this.layoutControlItem_Saldo_Atual.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlGroup_Lancamento
            // 
            this.layoutControlGroup_Lancamento.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Operacao,
            this.layoutControlItem_Data,
            this.layoutControlItem_Valor,
            this.layoutControlItem_Historico,
            this.layoutControlItem_Historico_Bancario,
            this.layoutControlItem_Saldo_Final,
            this.emptySpaceItem4,
            this.emptySpaceItem5,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.layoutControlGroup_Lancamento.Location = new System.Drawing.Point(0, 153);
            this.layoutControlGroup_Lancamento.Name = "layoutControlGroup_Lancamento";
            this.layoutControlGroup_Lancamento.Size = new System.Drawing.Size(580, 230);
            this.layoutControlGroup_Lancamento.Text = "Lançamento";
            // 
            // layoutControlItem_Operacao
            // 
            this.layoutControlItem_Operacao.Control = this.radioGroup_Operacao;
            this.layoutControlItem_Operacao.Location = new System.Drawing.Point(114, 0);
            this.layoutControlItem_Operacao.Name = "layoutControlItem_Operacao";
            this.layoutControlItem_Operacao.Size = new System.Drawing.Size(442, 36);
            this.layoutControlItem_Operacao.TextVisible = false;
            // 
            // layoutControlItem_Data
            // 
            this.layoutControlItem_Data.Control = this.dateEdit_Data;
            this.layoutControlItem_Data.Location = new System.Drawing.Point(0, 36);
            this.layoutControlItem_Data.Name = "layoutControlItem_Data";
            this.layoutControlItem_Data.Size = new System.Drawing.Size(244, 24);
            this.layoutControlItem_Data.Text = "Data:";
            this.layoutControlItem_Data.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem_Valor
            // 
            this.layoutControlItem_Valor.Control = this.textEdit_Valor;
            this.layoutControlItem_Valor.Location = new System.Drawing.Point(0, 60);
            this.layoutControlItem_Valor.Name = "layoutControlItem_Valor";
            this.layoutControlItem_Valor.Size = new System.Drawing.Size(244, 24);
            this.layoutControlItem_Valor.Text = "Valor:";
            this.layoutControlItem_Valor.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem_Historico
            // 
            this.layoutControlItem_Historico.Control = this.memoEdit_Historico;
            this.layoutControlItem_Historico.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem_Historico.Name = "layoutControlItem_Historico";
            this.layoutControlItem_Historico.Size = new System.Drawing.Size(556, 53);
            this.layoutControlItem_Historico.Text = "Histórico no extrato:";
            this.layoutControlItem_Historico.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem_Historico_Bancario
            // 
            this.layoutControlItem_Historico_Bancario.Control = this.caltarixFiltro_Historico_Bancario;
            this.layoutControlItem_Historico_Bancario.Location = new System.Drawing.Point(0, 137);
            this.layoutControlItem_Historico_Bancario.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Historico_Bancario.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Historico_Bancario.Name = "layoutControlItem_Historico_Bancario";
            this.layoutControlItem_Historico_Bancario.Size = new System.Drawing.Size(556, 24);
            this.layoutControlItem_Historico_Bancario.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Historico_Bancario.Text = "Histórico bancário:";
            this.layoutControlItem_Historico_Bancario.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem_Saldo_Final
            // 
            this.layoutControlItem_Saldo_Final.Control = this.textEdit_Saldo_Final;
            this.layoutControlItem_Saldo_Final.Location = new System.Drawing.Point(0, 161);
            this.layoutControlItem_Saldo_Final.Name = "layoutControlItem_Saldo_Final";
            this.layoutControlItem_Saldo_Final.Size = new System.Drawing.Size(244, 24);
            this.layoutControlItem_Saldo_Final.Text = "Saldo credor final:";
            this.layoutControlItem_Saldo_Final.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlGroup_Caixa
            // 
            this.layoutControlGroup_Caixa.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Entrada_Caixa,
            this.layoutControlItem_Conta_Corrente,
            this.layoutControlItem_Historico_Bancario_Caixa,
            this.layoutControlItem_Botao_Cheques,
            this.layoutControlItem_Cheques});
            this.layoutControlGroup_Caixa.Location = new System.Drawing.Point(0, 383);
            this.layoutControlGroup_Caixa.Name = "layoutControlGroup_Caixa";
            this.layoutControlGroup_Caixa.Size = new System.Drawing.Size(580, 143);
            this.layoutControlGroup_Caixa.Text = "Entrada no Caixa";
            // 
            // layoutControlItem_Entrada_Caixa
            // 
            this.layoutControlItem_Entrada_Caixa.Control = this.checkEdit_Entrada_Caixa;
            this.layoutControlItem_Entrada_Caixa.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Entrada_Caixa.Name = "layoutControlItem_Entrada_Caixa";
            this.layoutControlItem_Entrada_Caixa.Size = new System.Drawing.Size(556, 24);
            this.layoutControlItem_Entrada_Caixa.TextVisible = false;
            // 
            // layoutControlItem_Conta_Corrente
            // 
            this.layoutControlItem_Conta_Corrente.Control = this.caltarixFiltro_Conta_Corrente;
            this.layoutControlItem_Conta_Corrente.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Conta_Corrente.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Conta_Corrente.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Conta_Corrente.Name = "layoutControlItem_Conta_Corrente";
            this.layoutControlItem_Conta_Corrente.Size = new System.Drawing.Size(556, 24);
            this.layoutControlItem_Conta_Corrente.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Conta_Corrente.Text = "Conta corrente:";
            this.layoutControlItem_Conta_Corrente.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem_Historico_Bancario_Caixa
            // 
            this.layoutControlItem_Historico_Bancario_Caixa.Control = this.caltarixFiltro_Historico_Bancario_Caixa;
            this.layoutControlItem_Historico_Bancario_Caixa.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Historico_Bancario_Caixa.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Historico_Bancario_Caixa.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Historico_Bancario_Caixa.Name = "layoutControlItem_Historico_Bancario_Caixa";
            this.layoutControlItem_Historico_Bancario_Caixa.Size = new System.Drawing.Size(556, 24);
            this.layoutControlItem_Historico_Bancario_Caixa.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Historico_Bancario_Caixa.Text = "Histórico bancário:";
            this.layoutControlItem_Historico_Bancario_Caixa.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem_Botao_Cheques
            // 
            this.layoutControlItem_Botao_Cheques.Control = this.simpleButton_Cheques;
            this.layoutControlItem_Botao_Cheques.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Botao_Cheques.MaxSize = new System.Drawing.Size(160, 26);
            this.layoutControlItem_Botao_Cheques.MinSize = new System.Drawing.Size(160, 26);
            this.layoutControlItem_Botao_Cheques.Name = "layoutControlItem_Botao_Cheques";
            this.layoutControlItem_Botao_Cheques.Size = new System.Drawing.Size(160, 26);
            this.layoutControlItem_Botao_Cheques.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Botao_Cheques.TextVisible = false;
            // 
            // layoutControlItem_Cheques
            // 
            this.layoutControlItem_Cheques.Control = this.labelControl_Cheques;
            this.layoutControlItem_Cheques.Location = new System.Drawing.Point(160, 72);
            this.layoutControlItem_Cheques.Name = "layoutControlItem_Cheques";
            this.layoutControlItem_Cheques.Size = new System.Drawing.Size(396, 26);
            this.layoutControlItem_Cheques.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(244, 36);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(312, 24);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(244, 60);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(312, 24);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(244, 84);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(312, 24);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(114, 0);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(114, 10);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(114, 36);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.Location = new System.Drawing.Point(244, 161);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(312, 24);
            // 
            // frmLancamento_Credito
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 546);
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "frmLancamento_Credito";
            this.Text = "Lançamento de Crédito";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Saldo_Atual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Operacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Historico.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Saldo_Final.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Entrada_Caixa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Credito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fornecedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo_Atual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Lancamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Operacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Bancario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo_Final)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Caixa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrada_Caixa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Corrente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Bancario_Caixa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Botao_Cheques)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cheques)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
