namespace BriveVan._Painel_Controle.Parametros.Financeiro
{
    partial class uscFinanceiro_Geral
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

        private void InitializeComponent()
        {
            this.layoutControl_Princioal = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixPainelMensagem1 = new BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem();
            this.textEdit_ERP_FINANC_CARTEIRA_INADP_MAIL_CCO = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_ERP_FINANC_TOPA_DESC_DEFAULT = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_ERP_FINANC_TORE_DESC_DEFAULT = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Baixa = new DevExpress.XtraLayout.LayoutControlGroup();
            this.caltarixPainelMensagem_Baixa = new BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem();
            this.layoutControlItem_Baixa_Aviso = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixFiltro_Baixa_Filial = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.layoutControlItem_Baixa_Filial = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixFiltro_Baixa_Receber_Conta = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
            this.layoutControlItem_Baixa_Receber_Conta = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixFiltro_Baixa_Receber_Historico = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit();
            this.layoutControlItem_Baixa_Receber_Historico = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixFiltro_Baixa_Pagar_Conta = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
            this.layoutControlItem_Baixa_Pagar_Conta = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixFiltro_Baixa_Pagar_Historico = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit();
            this.layoutControlItem_Baixa_Pagar_Historico = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButton_Baixa_Limpar = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem_Baixa_Limpar = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Princioal)).BeginInit();
            this.layoutControl_Princioal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_FINANC_CARTEIRA_INADP_MAIL_CCO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_FINANC_TOPA_DESC_DEFAULT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_FINANC_TORE_DESC_DEFAULT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Baixa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_Aviso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_Filial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_Receber_Conta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_Receber_Historico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_Pagar_Conta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_Pagar_Historico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_Limpar)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Princioal
            // 
            this.layoutControl_Princioal.Controls.Add(this.simpleButton_Baixa_Limpar);
            this.layoutControl_Princioal.Controls.Add(this.caltarixFiltro_Baixa_Pagar_Historico);
            this.layoutControl_Princioal.Controls.Add(this.caltarixFiltro_Baixa_Pagar_Conta);
            this.layoutControl_Princioal.Controls.Add(this.caltarixFiltro_Baixa_Receber_Historico);
            this.layoutControl_Princioal.Controls.Add(this.caltarixFiltro_Baixa_Receber_Conta);
            this.layoutControl_Princioal.Controls.Add(this.caltarixFiltro_Baixa_Filial);
            this.layoutControl_Princioal.Controls.Add(this.caltarixPainelMensagem_Baixa);
            this.layoutControl_Princioal.Controls.Add(this.textEdit_ERP_FINANC_TORE_DESC_DEFAULT);
            this.layoutControl_Princioal.Controls.Add(this.textEdit_ERP_FINANC_TOPA_DESC_DEFAULT);
            this.layoutControl_Princioal.Controls.Add(this.caltarixPainelMensagem1);
            this.layoutControl_Princioal.Controls.Add(this.textEdit_ERP_FINANC_CARTEIRA_INADP_MAIL_CCO);
            this.layoutControl_Princioal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Princioal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Princioal.Name = "layoutControl_Princioal";
            this.layoutControl_Princioal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(697, 347, 799, 557);
            this.layoutControl_Princioal.Root = this.Root;
            this.layoutControl_Princioal.Size = new System.Drawing.Size(724, 687);
            this.layoutControl_Princioal.TabIndex = 0;
            this.layoutControl_Princioal.Text = "layoutControl1";
            // 
            // caltarixPainelMensagem1
            // 
            this.caltarixPainelMensagem1.BackColor = System.Drawing.SystemColors.Info;
            this.caltarixPainelMensagem1.CALTARIX_Mensagem = "Separe com ponto e vírgula (;) os endereços de e-mail que deverão receber em cópia oculta as mensagens geradas pela Carteira de Inadimplência";
            this.caltarixPainelMensagem1.CALTARIX_Mensagem_Fonte = new System.Drawing.Font("Tahoma", 8.25F);
            this.caltarixPainelMensagem1.CALTARIX_Mensagem_ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.caltarixPainelMensagem1.Location = new System.Drawing.Point(16, 85);
            this.caltarixPainelMensagem1.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPainelMensagem1.Name = "caltarixPainelMensagem1";
            this.caltarixPainelMensagem1.Size = new System.Drawing.Size(692, 37);
            this.caltarixPainelMensagem1.TabIndex = 10;
            // 
            // textEdit_ERP_FINANC_CARTEIRA_INADP_MAIL_CCO
            // 
            this.textEdit_ERP_FINANC_CARTEIRA_INADP_MAIL_CCO.Location = new System.Drawing.Point(97, 126);
            this.textEdit_ERP_FINANC_CARTEIRA_INADP_MAIL_CCO.Name = "textEdit_ERP_FINANC_CARTEIRA_INADP_MAIL_CCO";
            this.textEdit_ERP_FINANC_CARTEIRA_INADP_MAIL_CCO.Size = new System.Drawing.Size(611, 20);
            this.textEdit_ERP_FINANC_CARTEIRA_INADP_MAIL_CCO.StyleController = this.layoutControl_Princioal;
            this.textEdit_ERP_FINANC_CARTEIRA_INADP_MAIL_CCO.TabIndex = 9;
            // 
            // caltarixPainelMensagem_Baixa
            // 
            this.caltarixPainelMensagem_Baixa.BackColor = System.Drawing.SystemColors.Info;
            this.caltarixPainelMensagem_Baixa.CALTARIX_Mensagem = "Conta e histórico que a baixa de títulos já traz escolhidos para a filial do usuário. Vazio: a baixa só sugere quando há uma opção só.";
            this.caltarixPainelMensagem_Baixa.CALTARIX_Mensagem_Fonte = new System.Drawing.Font("Tahoma", 8.25F);
            this.caltarixPainelMensagem_Baixa.CALTARIX_Mensagem_ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.caltarixPainelMensagem_Baixa.Location = new System.Drawing.Point(16, 186);
            this.caltarixPainelMensagem_Baixa.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPainelMensagem_Baixa.Name = "caltarixPainelMensagem_Baixa";
            this.caltarixPainelMensagem_Baixa.Size = new System.Drawing.Size(692, 37);
            this.caltarixPainelMensagem_Baixa.TabIndex = 13;
            // 
            // caltarixFiltro_Baixa_Filial
            // 
            this.caltarixFiltro_Baixa_Filial.Filial = null;
            this.caltarixFiltro_Baixa_Filial.Location = new System.Drawing.Point(150, 227);
            this.caltarixFiltro_Baixa_Filial.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Baixa_Filial.Name = "caltarixFiltro_Baixa_Filial";
            this.caltarixFiltro_Baixa_Filial.Size = new System.Drawing.Size(558, 20);
            this.caltarixFiltro_Baixa_Filial.TabIndex = 14;
            // 
            // caltarixFiltro_Baixa_Receber_Conta
            // 
            this.caltarixFiltro_Baixa_Receber_Conta.Conta_Bancaria = null;
            this.caltarixFiltro_Baixa_Receber_Conta.Location = new System.Drawing.Point(150, 251);
            this.caltarixFiltro_Baixa_Receber_Conta.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Baixa_Receber_Conta.Name = "caltarixFiltro_Baixa_Receber_Conta";
            this.caltarixFiltro_Baixa_Receber_Conta.Size = new System.Drawing.Size(558, 20);
            this.caltarixFiltro_Baixa_Receber_Conta.TabIndex = 15;
            // 
            // caltarixFiltro_Baixa_Receber_Historico
            // 
            this.caltarixFiltro_Baixa_Receber_Historico.Historico_Bancario = null;
            this.caltarixFiltro_Baixa_Receber_Historico.Location = new System.Drawing.Point(150, 275);
            this.caltarixFiltro_Baixa_Receber_Historico.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Baixa_Receber_Historico.Name = "caltarixFiltro_Baixa_Receber_Historico";
            this.caltarixFiltro_Baixa_Receber_Historico.Size = new System.Drawing.Size(558, 20);
            this.caltarixFiltro_Baixa_Receber_Historico.TabIndex = 16;
            // 
            // caltarixFiltro_Baixa_Pagar_Conta
            // 
            this.caltarixFiltro_Baixa_Pagar_Conta.Conta_Bancaria = null;
            this.caltarixFiltro_Baixa_Pagar_Conta.Location = new System.Drawing.Point(150, 299);
            this.caltarixFiltro_Baixa_Pagar_Conta.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Baixa_Pagar_Conta.Name = "caltarixFiltro_Baixa_Pagar_Conta";
            this.caltarixFiltro_Baixa_Pagar_Conta.Size = new System.Drawing.Size(558, 20);
            this.caltarixFiltro_Baixa_Pagar_Conta.TabIndex = 17;
            // 
            // caltarixFiltro_Baixa_Pagar_Historico
            // 
            this.caltarixFiltro_Baixa_Pagar_Historico.Historico_Bancario = null;
            this.caltarixFiltro_Baixa_Pagar_Historico.Location = new System.Drawing.Point(150, 323);
            this.caltarixFiltro_Baixa_Pagar_Historico.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Baixa_Pagar_Historico.Name = "caltarixFiltro_Baixa_Pagar_Historico";
            this.caltarixFiltro_Baixa_Pagar_Historico.Size = new System.Drawing.Size(558, 20);
            this.caltarixFiltro_Baixa_Pagar_Historico.TabIndex = 18;
            // 
            // simpleButton_Baixa_Limpar
            // 
            this.simpleButton_Baixa_Limpar.Location = new System.Drawing.Point(16, 347);
            this.simpleButton_Baixa_Limpar.Name = "simpleButton_Baixa_Limpar";
            this.simpleButton_Baixa_Limpar.Size = new System.Drawing.Size(692, 22);
            this.simpleButton_Baixa_Limpar.StyleController = this.layoutControl_Princioal;
            this.simpleButton_Baixa_Limpar.TabIndex = 19;
            this.simpleButton_Baixa_Limpar.Text = "Limpar as sugestões da filial";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem3,
            this.layoutControlGroup1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlGroup_Baixa});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(724, 687);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 390);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(720, 293);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 48);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(720, 110);
            this.layoutControlGroup1.Text = "Carteira de Inadimplência - Envio de E-mail";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEdit_ERP_FINANC_CARTEIRA_INADP_MAIL_CCO;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 41);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(696, 24);
            this.layoutControlItem6.Text = "Enviar em CCO:";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(76, 13);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.caltarixPainelMensagem1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 41);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 41);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(696, 41);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // textEdit_ERP_FINANC_TOPA_DESC_DEFAULT
            // 
            this.textEdit_ERP_FINANC_TOPA_DESC_DEFAULT.Location = new System.Drawing.Point(262, 28);
            this.textEdit_ERP_FINANC_TOPA_DESC_DEFAULT.Name = "textEdit_ERP_FINANC_TOPA_DESC_DEFAULT";
            this.textEdit_ERP_FINANC_TOPA_DESC_DEFAULT.Size = new System.Drawing.Size(458, 20);
            this.textEdit_ERP_FINANC_TOPA_DESC_DEFAULT.StyleController = this.layoutControl_Princioal;
            this.textEdit_ERP_FINANC_TOPA_DESC_DEFAULT.TabIndex = 11;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_ERP_FINANC_TOPA_DESC_DEFAULT;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(720, 24);
            this.layoutControlItem2.Text = "Descrição Padrão na Geração de Títulos a Pagar:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(246, 13);
            // 
            // textEdit_ERP_FINANC_TORE_DESC_DEFAULT
            // 
            this.textEdit_ERP_FINANC_TORE_DESC_DEFAULT.Location = new System.Drawing.Point(262, 4);
            this.textEdit_ERP_FINANC_TORE_DESC_DEFAULT.Name = "textEdit_ERP_FINANC_TORE_DESC_DEFAULT";
            this.textEdit_ERP_FINANC_TORE_DESC_DEFAULT.Size = new System.Drawing.Size(458, 20);
            this.textEdit_ERP_FINANC_TORE_DESC_DEFAULT.StyleController = this.layoutControl_Princioal;
            this.textEdit_ERP_FINANC_TORE_DESC_DEFAULT.TabIndex = 12;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_ERP_FINANC_TORE_DESC_DEFAULT;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(720, 24);
            this.layoutControlItem3.Text = "Descrição Padrão na Geração de Títulos a Receber:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(246, 13);
            // 
            // layoutControlGroup_Baixa
            // 
            this.layoutControlGroup_Baixa.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Baixa_Aviso,
            this.layoutControlItem_Baixa_Filial,
            this.layoutControlItem_Baixa_Receber_Conta,
            this.layoutControlItem_Baixa_Receber_Historico,
            this.layoutControlItem_Baixa_Pagar_Conta,
            this.layoutControlItem_Baixa_Pagar_Historico,
            this.layoutControlItem_Baixa_Limpar});
            this.layoutControlGroup_Baixa.Location = new System.Drawing.Point(0, 158);
            this.layoutControlGroup_Baixa.Name = "layoutControlGroup_Baixa";
            this.layoutControlGroup_Baixa.Size = new System.Drawing.Size(720, 232);
            this.layoutControlGroup_Baixa.Text = "Baixa de Títulos - Conta e Histórico Sugeridos por Filial";
            // 
            // layoutControlItem_Baixa_Aviso
            // 
            this.layoutControlItem_Baixa_Aviso.Control = this.caltarixPainelMensagem_Baixa;
            this.layoutControlItem_Baixa_Aviso.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Baixa_Aviso.MaxSize = new System.Drawing.Size(0, 41);
            this.layoutControlItem_Baixa_Aviso.MinSize = new System.Drawing.Size(104, 41);
            this.layoutControlItem_Baixa_Aviso.Name = "layoutControlItem_Baixa_Aviso";
            this.layoutControlItem_Baixa_Aviso.Size = new System.Drawing.Size(696, 41);
            this.layoutControlItem_Baixa_Aviso.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Baixa_Aviso.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Baixa_Aviso.TextVisible = false;
            // 
            // layoutControlItem_Baixa_Filial
            // 
            this.layoutControlItem_Baixa_Filial.Control = this.caltarixFiltro_Baixa_Filial;
            this.layoutControlItem_Baixa_Filial.Location = new System.Drawing.Point(0, 41);
            this.layoutControlItem_Baixa_Filial.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Baixa_Filial.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Baixa_Filial.Name = "layoutControlItem_Baixa_Filial";
            this.layoutControlItem_Baixa_Filial.Size = new System.Drawing.Size(696, 24);
            this.layoutControlItem_Baixa_Filial.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Baixa_Filial.Text = "Filial:";
            this.layoutControlItem_Baixa_Filial.TextSize = new System.Drawing.Size(130, 13);
            // 
            // layoutControlItem_Baixa_Receber_Conta
            // 
            this.layoutControlItem_Baixa_Receber_Conta.Control = this.caltarixFiltro_Baixa_Receber_Conta;
            this.layoutControlItem_Baixa_Receber_Conta.Location = new System.Drawing.Point(0, 65);
            this.layoutControlItem_Baixa_Receber_Conta.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Baixa_Receber_Conta.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Baixa_Receber_Conta.Name = "layoutControlItem_Baixa_Receber_Conta";
            this.layoutControlItem_Baixa_Receber_Conta.Size = new System.Drawing.Size(696, 24);
            this.layoutControlItem_Baixa_Receber_Conta.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Baixa_Receber_Conta.Text = "Conta no recebimento:";
            this.layoutControlItem_Baixa_Receber_Conta.TextSize = new System.Drawing.Size(130, 13);
            // 
            // layoutControlItem_Baixa_Receber_Historico
            // 
            this.layoutControlItem_Baixa_Receber_Historico.Control = this.caltarixFiltro_Baixa_Receber_Historico;
            this.layoutControlItem_Baixa_Receber_Historico.Location = new System.Drawing.Point(0, 89);
            this.layoutControlItem_Baixa_Receber_Historico.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Baixa_Receber_Historico.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Baixa_Receber_Historico.Name = "layoutControlItem_Baixa_Receber_Historico";
            this.layoutControlItem_Baixa_Receber_Historico.Size = new System.Drawing.Size(696, 24);
            this.layoutControlItem_Baixa_Receber_Historico.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Baixa_Receber_Historico.Text = "Histórico no recebimento:";
            this.layoutControlItem_Baixa_Receber_Historico.TextSize = new System.Drawing.Size(130, 13);
            // 
            // layoutControlItem_Baixa_Pagar_Conta
            // 
            this.layoutControlItem_Baixa_Pagar_Conta.Control = this.caltarixFiltro_Baixa_Pagar_Conta;
            this.layoutControlItem_Baixa_Pagar_Conta.Location = new System.Drawing.Point(0, 113);
            this.layoutControlItem_Baixa_Pagar_Conta.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Baixa_Pagar_Conta.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Baixa_Pagar_Conta.Name = "layoutControlItem_Baixa_Pagar_Conta";
            this.layoutControlItem_Baixa_Pagar_Conta.Size = new System.Drawing.Size(696, 24);
            this.layoutControlItem_Baixa_Pagar_Conta.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Baixa_Pagar_Conta.Text = "Conta no pagamento:";
            this.layoutControlItem_Baixa_Pagar_Conta.TextSize = new System.Drawing.Size(130, 13);
            // 
            // layoutControlItem_Baixa_Pagar_Historico
            // 
            this.layoutControlItem_Baixa_Pagar_Historico.Control = this.caltarixFiltro_Baixa_Pagar_Historico;
            this.layoutControlItem_Baixa_Pagar_Historico.Location = new System.Drawing.Point(0, 137);
            this.layoutControlItem_Baixa_Pagar_Historico.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Baixa_Pagar_Historico.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Baixa_Pagar_Historico.Name = "layoutControlItem_Baixa_Pagar_Historico";
            this.layoutControlItem_Baixa_Pagar_Historico.Size = new System.Drawing.Size(696, 24);
            this.layoutControlItem_Baixa_Pagar_Historico.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Baixa_Pagar_Historico.Text = "Histórico no pagamento:";
            this.layoutControlItem_Baixa_Pagar_Historico.TextSize = new System.Drawing.Size(130, 13);
            // 
            // layoutControlItem_Baixa_Limpar
            // 
            this.layoutControlItem_Baixa_Limpar.Control = this.simpleButton_Baixa_Limpar;
            this.layoutControlItem_Baixa_Limpar.Location = new System.Drawing.Point(0, 161);
            this.layoutControlItem_Baixa_Limpar.Name = "layoutControlItem_Baixa_Limpar";
            this.layoutControlItem_Baixa_Limpar.Size = new System.Drawing.Size(696, 26);
            this.layoutControlItem_Baixa_Limpar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Baixa_Limpar.TextVisible = false;
            // 
            // uscFinanceiro_Geral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Princioal);
            this.Name = "uscFinanceiro_Geral";
            this.Size = new System.Drawing.Size(724, 687);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Princioal)).EndInit();
            this.layoutControl_Princioal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_FINANC_CARTEIRA_INADP_MAIL_CCO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_FINANC_TOPA_DESC_DEFAULT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_FINANC_TORE_DESC_DEFAULT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Baixa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_Aviso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_Filial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_Receber_Conta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_Receber_Historico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_Pagar_Conta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_Pagar_Historico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_Limpar)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl_Princioal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_FINANC_CARTEIRA_INADP_MAIL_CCO;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_FINANC_TORE_DESC_DEFAULT;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_FINANC_TOPA_DESC_DEFAULT;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Baixa;
        private BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem_Baixa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Baixa_Aviso;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Baixa_Filial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Baixa_Filial;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Baixa_Receber_Conta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Baixa_Receber_Conta;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit caltarixFiltro_Baixa_Receber_Historico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Baixa_Receber_Historico;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Baixa_Pagar_Conta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Baixa_Pagar_Conta;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit caltarixFiltro_Baixa_Pagar_Historico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Baixa_Pagar_Historico;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Baixa_Limpar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Baixa_Limpar;
    }
}
