namespace BriveVan._Painel_Controle.Parametros.Faturamento {
    partial class uscFaturamento_Geral {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent() {
            this.layoutControl_Faturamento = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_ERP_FAT_UNINFE_SEND_TIME = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Fluxo_Situacao_Lib_Fat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ERP_FAT_BLOCK_LIB_STD = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_ERP_FAT_MEMO_REDESPACHO_MASK = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_FAT_MEMO_REDESPACHO = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_Fluxo_Por_Geracao_Nota = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_ERP_FAT_NFE_ENTREGA_AUTO = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.checkEdit_RELEASE_SELO_VALIDATE = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit_SELLER_CLASSIFICAR_RECEBIMENTO = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_CASH_TROCO_OCULTO = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_CASH_LOCK_TROCO_INICIAL = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ERP_FAT_LOTE_AUTOMATICO = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ERP_FAT_FINANCEIRO_PARTICIPANTES = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ERP_FAT_ATMOS = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_SELLER_QUITAR_DUPLICATA_AV = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_SELLER_QUITAR_DUPLICATA_PRAZO = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_ERP_FAT_TITULO_PEDIDO_EXISTENTE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_SELLER_DESC_DEFAULT_TOPA = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup_Faturamento_Pedidos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem_Faturamento_Pedidos = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_SELLER_CLASSIFICAR_RECEBIMENTO = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CASH_TROCO_OCULTO = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CASH_LOCK_TROCO_INICIAL = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ERP_FAT_LOTE_AUTOMATICO = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ERP_FAT_FINANCEIRO_PARTICIPANTES = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ERP_FAT_ATMOS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_SELLER_QUITAR_DUPLICATA_AV = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_SELLER_QUITAR_DUPLICATA_PRAZO = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ERP_FAT_TITULO_PEDIDO_EXISTENTE = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_SELLER_DESC_DEFAULT_TOPA = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Faturamento)).BeginInit();
            this.layoutControl_Faturamento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_FAT_UNINFE_SEND_TIME.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Fluxo_Situacao_Lib_Fat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FAT_BLOCK_LIB_STD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_FAT_MEMO_REDESPACHO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Fluxo_Por_Geracao_Nota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RELEASE_SELO_VALIDATE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SELLER_CLASSIFICAR_RECEBIMENTO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CASH_TROCO_OCULTO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CASH_LOCK_TROCO_INICIAL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FAT_LOTE_AUTOMATICO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FAT_FINANCEIRO_PARTICIPANTES.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FAT_ATMOS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SELLER_QUITAR_DUPLICATA_AV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SELLER_QUITAR_DUPLICATA_PRAZO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ERP_FAT_TITULO_PEDIDO_EXISTENTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SELLER_DESC_DEFAULT_TOPA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Faturamento_Pedidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Faturamento_Pedidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_SELLER_CLASSIFICAR_RECEBIMENTO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CASH_TROCO_OCULTO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CASH_LOCK_TROCO_INICIAL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_FAT_LOTE_AUTOMATICO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_FAT_FINANCEIRO_PARTICIPANTES)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_FAT_ATMOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_SELLER_QUITAR_DUPLICATA_AV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_SELLER_QUITAR_DUPLICATA_PRAZO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_FAT_TITULO_PEDIDO_EXISTENTE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_SELLER_DESC_DEFAULT_TOPA)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Faturamento
            // 
            this.layoutControl_Faturamento.Controls.Add(this.checkEdit_RELEASE_SELO_VALIDATE);
            this.layoutControl_Faturamento.Controls.Add(this.textEdit_ERP_FAT_UNINFE_SEND_TIME);
            this.layoutControl_Faturamento.Controls.Add(this.comboBoxEdit_Fluxo_Situacao_Lib_Fat);
            this.layoutControl_Faturamento.Controls.Add(this.checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO);
            this.layoutControl_Faturamento.Controls.Add(this.checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR);
            this.layoutControl_Faturamento.Controls.Add(this.checkEdit_ERP_FAT_BLOCK_LIB_STD);
            this.layoutControl_Faturamento.Controls.Add(this.textEdit_ERP_FAT_MEMO_REDESPACHO_MASK);
            this.layoutControl_Faturamento.Controls.Add(this.checkEdit_FAT_MEMO_REDESPACHO);
            this.layoutControl_Faturamento.Controls.Add(this.comboBoxEdit_Fluxo_Por_Geracao_Nota);
            this.layoutControl_Faturamento.Controls.Add(this.checkEdit_ERP_FAT_NFE_ENTREGA_AUTO);
            this.layoutControl_Faturamento.Controls.Add(this.comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS);
            this.layoutControl_Faturamento.Controls.Add(this.checkEdit_SELLER_CLASSIFICAR_RECEBIMENTO);
            this.layoutControl_Faturamento.Controls.Add(this.checkEdit_CASH_TROCO_OCULTO);
            this.layoutControl_Faturamento.Controls.Add(this.checkEdit_CASH_LOCK_TROCO_INICIAL);
            this.layoutControl_Faturamento.Controls.Add(this.checkEdit_ERP_FAT_LOTE_AUTOMATICO);
            this.layoutControl_Faturamento.Controls.Add(this.checkEdit_ERP_FAT_FINANCEIRO_PARTICIPANTES);
            this.layoutControl_Faturamento.Controls.Add(this.checkEdit_ERP_FAT_ATMOS);
            this.layoutControl_Faturamento.Controls.Add(this.checkEdit_SELLER_QUITAR_DUPLICATA_AV);
            this.layoutControl_Faturamento.Controls.Add(this.checkEdit_SELLER_QUITAR_DUPLICATA_PRAZO);
            this.layoutControl_Faturamento.Controls.Add(this.comboBoxEdit_ERP_FAT_TITULO_PEDIDO_EXISTENTE);
            this.layoutControl_Faturamento.Controls.Add(this.textEdit_SELLER_DESC_DEFAULT_TOPA);
            this.layoutControl_Faturamento.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Faturamento.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Faturamento.Name = "layoutControl_Faturamento";
            this.layoutControl_Faturamento.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1090, 1220, 650, 400);
            this.layoutControl_Faturamento.Root = this.Root;
            this.layoutControl_Faturamento.Size = new System.Drawing.Size(998, 528);
            this.layoutControl_Faturamento.TabIndex = 0;
            this.layoutControl_Faturamento.Text = "layoutControl1";
            // 
            // textEdit_ERP_FAT_UNINFE_SEND_TIME
            // 
            this.textEdit_ERP_FAT_UNINFE_SEND_TIME.Location = new System.Drawing.Point(325, 179);
            this.textEdit_ERP_FAT_UNINFE_SEND_TIME.Name = "textEdit_ERP_FAT_UNINFE_SEND_TIME";
            this.textEdit_ERP_FAT_UNINFE_SEND_TIME.Size = new System.Drawing.Size(73, 20);
            this.textEdit_ERP_FAT_UNINFE_SEND_TIME.StyleController = this.layoutControl_Faturamento;
            this.textEdit_ERP_FAT_UNINFE_SEND_TIME.TabIndex = 27;
            // 
            // comboBoxEdit_Fluxo_Situacao_Lib_Fat
            // 
            this.comboBoxEdit_Fluxo_Situacao_Lib_Fat.Location = new System.Drawing.Point(428, 78);
            this.comboBoxEdit_Fluxo_Situacao_Lib_Fat.Name = "comboBoxEdit_Fluxo_Situacao_Lib_Fat";
            this.comboBoxEdit_Fluxo_Situacao_Lib_Fat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Fluxo_Situacao_Lib_Fat.Size = new System.Drawing.Size(561, 20);
            this.comboBoxEdit_Fluxo_Situacao_Lib_Fat.StyleController = this.layoutControl_Faturamento;
            this.comboBoxEdit_Fluxo_Situacao_Lib_Fat.TabIndex = 26;
            // 
            // checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO
            // 
            this.checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.Location = new System.Drawing.Point(7, 388);
            this.checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.Name = "checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO";
            this.checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.Properties.Caption = "Identificar recebimentos em cartão (tela para informar administradora, bandeira e" +
    " número de autorização)";
            this.checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.Size = new System.Drawing.Size(984, 20);
            this.checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.StyleController = this.layoutControl_Faturamento;
            this.checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.TabIndex = 25;
            // 
            // checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR
            // 
            this.checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.Location = new System.Drawing.Point(4, 155);
            this.checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.Name = "checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR";
            this.checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.Properties.Caption = "Aplicar valor de frete proporcional ao total de produto faturado em notas fiscai" +
    "s parciais (faturamento parcial de pedido de venda)";
            this.checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.Size = new System.Drawing.Size(990, 20);
            this.checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.StyleController = this.layoutControl_Faturamento;
            this.checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.TabIndex = 24;
            // 
            // checkEdit_ERP_FAT_BLOCK_LIB_STD
            // 
            this.checkEdit_ERP_FAT_BLOCK_LIB_STD.Location = new System.Drawing.Point(4, 107);
            this.checkEdit_ERP_FAT_BLOCK_LIB_STD.Name = "checkEdit_ERP_FAT_BLOCK_LIB_STD";
            this.checkEdit_ERP_FAT_BLOCK_LIB_STD.Properties.Caption = "Bloquear liberação simplificada de pedido para faturamento (obriga o uso da Solic" +
    "itação de Liberação)";
            this.checkEdit_ERP_FAT_BLOCK_LIB_STD.Size = new System.Drawing.Size(990, 20);
            this.checkEdit_ERP_FAT_BLOCK_LIB_STD.StyleController = this.layoutControl_Faturamento;
            this.checkEdit_ERP_FAT_BLOCK_LIB_STD.TabIndex = 23;
            // 
            // textEdit_ERP_FAT_MEMO_REDESPACHO_MASK
            // 
            this.textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.Location = new System.Drawing.Point(138, 308);
            this.textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.Name = "textEdit_ERP_FAT_MEMO_REDESPACHO_MASK";
            this.textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.Size = new System.Drawing.Size(851, 20);
            this.textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.StyleController = this.layoutControl_Faturamento;
            this.textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.TabIndex = 22;
            // 
            // checkEdit_FAT_MEMO_REDESPACHO
            // 
            this.checkEdit_FAT_MEMO_REDESPACHO.Location = new System.Drawing.Point(9, 284);
            this.checkEdit_FAT_MEMO_REDESPACHO.Name = "checkEdit_FAT_MEMO_REDESPACHO";
            this.checkEdit_FAT_MEMO_REDESPACHO.Properties.Caption = "Informar a transportadora de redespacho nas observações da nota fiscal";
            this.checkEdit_FAT_MEMO_REDESPACHO.Size = new System.Drawing.Size(980, 20);
            this.checkEdit_FAT_MEMO_REDESPACHO.StyleController = this.layoutControl_Faturamento;
            this.checkEdit_FAT_MEMO_REDESPACHO.TabIndex = 21;
            // 
            // comboBoxEdit_Fluxo_Por_Geracao_Nota
            // 
            this.comboBoxEdit_Fluxo_Por_Geracao_Nota.Location = new System.Drawing.Point(330, 30);
            this.comboBoxEdit_Fluxo_Por_Geracao_Nota.Name = "comboBoxEdit_Fluxo_Por_Geracao_Nota";
            this.comboBoxEdit_Fluxo_Por_Geracao_Nota.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Fluxo_Por_Geracao_Nota.Size = new System.Drawing.Size(659, 20);
            this.comboBoxEdit_Fluxo_Por_Geracao_Nota.StyleController = this.layoutControl_Faturamento;
            this.comboBoxEdit_Fluxo_Por_Geracao_Nota.TabIndex = 20;
            // 
            // checkEdit_ERP_FAT_NFE_ENTREGA_AUTO
            // 
            this.checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.Location = new System.Drawing.Point(9, 229);
            this.checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.Name = "checkEdit_ERP_FAT_NFE_ENTREGA_AUTO";
            this.checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.Properties.Caption = "Habilitar Endereço de Entrega automaticamente quando ele for diferente do Endere" +
    "ço Comercial";
            this.checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.Size = new System.Drawing.Size(980, 20);
            this.checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.StyleController = this.layoutControl_Faturamento;
            this.checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.TabIndex = 4;
            // 
            // comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS
            // 
            this.comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS.Location = new System.Drawing.Point(293, 54);
            this.comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS.Name = "comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS";
            this.comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS.Size = new System.Drawing.Size(696, 20);
            this.comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS.StyleController = this.layoutControl_Faturamento;
            this.comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS.TabIndex = 26;
            // 
            // checkEdit_SELLER_CLASSIFICAR_RECEBIMENTO
            // 
            this.checkEdit_SELLER_CLASSIFICAR_RECEBIMENTO.Location = new System.Drawing.Point(7, 412);
            this.checkEdit_SELLER_CLASSIFICAR_RECEBIMENTO.Name = "checkEdit_SELLER_CLASSIFICAR_RECEBIMENTO";
            this.checkEdit_SELLER_CLASSIFICAR_RECEBIMENTO.Properties.Caption = "Classificar o recebimento no caixa (o operador distribui o valor entre as forma" +
    "s de pagamento. Desligado, tudo entra em dinheiro)";
            this.checkEdit_SELLER_CLASSIFICAR_RECEBIMENTO.Size = new System.Drawing.Size(984, 20);
            this.checkEdit_SELLER_CLASSIFICAR_RECEBIMENTO.StyleController = this.layoutControl_Faturamento;
            this.checkEdit_SELLER_CLASSIFICAR_RECEBIMENTO.TabIndex = 29;
            // 
            // checkEdit_CASH_TROCO_OCULTO
            // 
            this.checkEdit_CASH_TROCO_OCULTO.Location = new System.Drawing.Point(7, 436);
            this.checkEdit_CASH_TROCO_OCULTO.Name = "checkEdit_CASH_TROCO_OCULTO";
            this.checkEdit_CASH_TROCO_OCULTO.Properties.Caption = "Troco inicial oculto na abertura do caixa (o saldo não aparece, o troco é digita" +
    "do livre e não gera lançamento na conta caixa)";
            this.checkEdit_CASH_TROCO_OCULTO.Size = new System.Drawing.Size(984, 20);
            this.checkEdit_CASH_TROCO_OCULTO.StyleController = this.layoutControl_Faturamento;
            this.checkEdit_CASH_TROCO_OCULTO.TabIndex = 30;
            // 
            // checkEdit_CASH_LOCK_TROCO_INICIAL
            // 
            this.checkEdit_CASH_LOCK_TROCO_INICIAL.Location = new System.Drawing.Point(7, 460);
            this.checkEdit_CASH_LOCK_TROCO_INICIAL.Name = "checkEdit_CASH_LOCK_TROCO_INICIAL";
            this.checkEdit_CASH_LOCK_TROCO_INICIAL.Properties.Caption = "Travar o troco inicial no saldo da conta caixa (sem efeito com o troco oculto)";
            this.checkEdit_CASH_LOCK_TROCO_INICIAL.Size = new System.Drawing.Size(984, 20);
            this.checkEdit_CASH_LOCK_TROCO_INICIAL.StyleController = this.layoutControl_Faturamento;
            this.checkEdit_CASH_LOCK_TROCO_INICIAL.TabIndex = 31;
            // 
            // checkEdit_ERP_FAT_LOTE_AUTOMATICO
            // 
            this.checkEdit_ERP_FAT_LOTE_AUTOMATICO.Location = new System.Drawing.Point(9, 522);
            this.checkEdit_ERP_FAT_LOTE_AUTOMATICO.Name = "checkEdit_ERP_FAT_LOTE_AUTOMATICO";
            this.checkEdit_ERP_FAT_LOTE_AUTOMATICO.Properties.Caption = "Distribuir pelos lotes com saldo, do mais antigo para o mais novo, o item fatura" +
    "do que baixa estoque e não tem lote escolhido";
            this.checkEdit_ERP_FAT_LOTE_AUTOMATICO.Size = new System.Drawing.Size(980, 20);
            this.checkEdit_ERP_FAT_LOTE_AUTOMATICO.StyleController = this.layoutControl_Faturamento;
            this.checkEdit_ERP_FAT_LOTE_AUTOMATICO.TabIndex = 32;
            // 
            // checkEdit_ERP_FAT_FINANCEIRO_PARTICIPANTES
            // 
            this.checkEdit_ERP_FAT_FINANCEIRO_PARTICIPANTES.Location = new System.Drawing.Point(9, 666);
            this.checkEdit_ERP_FAT_FINANCEIRO_PARTICIPANTES.Name = "checkEdit_ERP_FAT_FINANCEIRO_PARTICIPANTES";
            this.checkEdit_ERP_FAT_FINANCEIRO_PARTICIPANTES.Properties.Caption = "Gerar os títulos a pagar dos participantes do frete do pedido (FRETE OC) no fat" +
    "uramento pelo ATMOS";
            this.checkEdit_ERP_FAT_FINANCEIRO_PARTICIPANTES.Size = new System.Drawing.Size(980, 20);
            this.checkEdit_ERP_FAT_FINANCEIRO_PARTICIPANTES.StyleController = this.layoutControl_Faturamento;
            this.checkEdit_ERP_FAT_FINANCEIRO_PARTICIPANTES.TabIndex = 38;
            // 
            // checkEdit_ERP_FAT_ATMOS
            // 
            this.checkEdit_ERP_FAT_ATMOS.Location = new System.Drawing.Point(9, 642);
            this.checkEdit_ERP_FAT_ATMOS.Name = "checkEdit_ERP_FAT_ATMOS";
            this.checkEdit_ERP_FAT_ATMOS.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.checkEdit_ERP_FAT_ATMOS.Properties.Appearance.Options.UseFont = true;
            this.checkEdit_ERP_FAT_ATMOS.Properties.Caption = "Gerar as notas do Faturar de pedidos e de solicitações pelo ATMOS (parâmetro crí" +
    "tico. O que o ATMOS ainda não faz continua pelo sistema anterior)";
            this.checkEdit_ERP_FAT_ATMOS.Size = new System.Drawing.Size(980, 20);
            this.checkEdit_ERP_FAT_ATMOS.StyleController = this.layoutControl_Faturamento;
            this.checkEdit_ERP_FAT_ATMOS.TabIndex = 37;
            // 
            // checkEdit_SELLER_QUITAR_DUPLICATA_AV
            // 
            this.checkEdit_SELLER_QUITAR_DUPLICATA_AV.Location = new System.Drawing.Point(9, 570);
            this.checkEdit_SELLER_QUITAR_DUPLICATA_AV.Name = "checkEdit_SELLER_QUITAR_DUPLICATA_AV";
            this.checkEdit_SELLER_QUITAR_DUPLICATA_AV.Properties.Caption = "Baixar no faturamento as duplicatas à vista";
            this.checkEdit_SELLER_QUITAR_DUPLICATA_AV.Size = new System.Drawing.Size(980, 20);
            this.checkEdit_SELLER_QUITAR_DUPLICATA_AV.StyleController = this.layoutControl_Faturamento;
            this.checkEdit_SELLER_QUITAR_DUPLICATA_AV.TabIndex = 34;
            // 
            // checkEdit_SELLER_QUITAR_DUPLICATA_PRAZO
            // 
            this.checkEdit_SELLER_QUITAR_DUPLICATA_PRAZO.Location = new System.Drawing.Point(9, 594);
            this.checkEdit_SELLER_QUITAR_DUPLICATA_PRAZO.Name = "checkEdit_SELLER_QUITAR_DUPLICATA_PRAZO";
            this.checkEdit_SELLER_QUITAR_DUPLICATA_PRAZO.Properties.Caption = "Baixar no faturamento também as duplicatas a prazo (no recebimento pelo caixa, s" +
    "ó junto com as à vista)";
            this.checkEdit_SELLER_QUITAR_DUPLICATA_PRAZO.Size = new System.Drawing.Size(980, 20);
            this.checkEdit_SELLER_QUITAR_DUPLICATA_PRAZO.StyleController = this.layoutControl_Faturamento;
            this.checkEdit_SELLER_QUITAR_DUPLICATA_PRAZO.TabIndex = 35;
            // 
            // comboBoxEdit_ERP_FAT_TITULO_PEDIDO_EXISTENTE
            // 
            this.comboBoxEdit_ERP_FAT_TITULO_PEDIDO_EXISTENTE.Location = new System.Drawing.Point(350, 546);
            this.comboBoxEdit_ERP_FAT_TITULO_PEDIDO_EXISTENTE.Name = "comboBoxEdit_ERP_FAT_TITULO_PEDIDO_EXISTENTE";
            this.comboBoxEdit_ERP_FAT_TITULO_PEDIDO_EXISTENTE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_ERP_FAT_TITULO_PEDIDO_EXISTENTE.Size = new System.Drawing.Size(639, 20);
            this.comboBoxEdit_ERP_FAT_TITULO_PEDIDO_EXISTENTE.StyleController = this.layoutControl_Faturamento;
            this.comboBoxEdit_ERP_FAT_TITULO_PEDIDO_EXISTENTE.TabIndex = 33;
            // 
            // textEdit_SELLER_DESC_DEFAULT_TOPA
            // 
            this.textEdit_SELLER_DESC_DEFAULT_TOPA.Location = new System.Drawing.Point(250, 618);
            this.textEdit_SELLER_DESC_DEFAULT_TOPA.Name = "textEdit_SELLER_DESC_DEFAULT_TOPA";
            this.textEdit_SELLER_DESC_DEFAULT_TOPA.Size = new System.Drawing.Size(739, 20);
            this.textEdit_SELLER_DESC_DEFAULT_TOPA.StyleController = this.layoutControl_Faturamento;
            this.textEdit_SELLER_DESC_DEFAULT_TOPA.TabIndex = 36;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlGroup1,
            this.layoutControlGroup3,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlGroup2,
            this.layoutControlGroup4,
            this.layoutControlItem10,
            this.simpleLabelItem2,
            this.layoutControlItem11,
            this.layoutControlGroup_Faturamento_Pedidos});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(998, 528);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 678);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(994, 10);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 199);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(994, 55);
            this.layoutControlGroup1.Text = "Nota Fiscal Eletrônica (NF-e)";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.checkEdit_ERP_FAT_NFE_ENTREGA_AUTO;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(984, 24);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.simpleLabelItem1});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 254);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup3.Size = new System.Drawing.Size(994, 106);
            this.layoutControlGroup3.Text = "Redespacho";
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 65);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(984, 10);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkEdit_FAT_MEMO_REDESPACHO;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(984, 24);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_ERP_FAT_MEMO_REDESPACHO_MASK;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(984, 24);
            this.layoutControlItem4.Text = "Máscara de Identificação:";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(124, 13);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AppearanceItemCaption.BackColor = System.Drawing.SystemColors.Info;
            this.simpleLabelItem1.AppearanceItemCaption.Options.UseBackColor = true;
            this.simpleLabelItem1.Location = new System.Drawing.Point(0, 48);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(984, 17);
            this.simpleLabelItem1.Text = "Fórmulas para Máscara de Identificação da Transportadora: @razaosocial | @endere" +
    "co | @cnpj | @telefone";
            this.simpleLabelItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(519, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.checkEdit_ERP_FAT_BLOCK_LIB_STD;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 103);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(994, 24);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 151);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(994, 24);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem8,
            this.layoutControlItem9});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup2.Size = new System.Drawing.Size(994, 103);
            this.layoutControlGroup2.Text = "Procedures de Interceptação de Fluxo";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.comboBoxEdit_Fluxo_Por_Geracao_Nota;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(984, 24);
            this.layoutControlItem2.Text = "Chamada APÓS geração de Nota Fiscal:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(309, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.comboBoxEdit_Fluxo_Situacao_Lib_Fat;
            this.layoutControlItem8.CustomizationFormText = "Chamada ANTES da mudança manual de Status em uma Solicitação para Faturamento:";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(984, 24);
            this.layoutControlItem8.Text = "Chamada ANTES da mudança manual de Status em uma Solicitação para Faturamento:";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(414, 13);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS;
            this.layoutControlItem9.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem9.CustomizationFormText = "Chamada APÓS geração de Solicitação para Faturamento:";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(984, 24);
            this.layoutControlItem9.Text = "Chamada APÓS geração de Solicitação para Faturamento:";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(279, 13);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem3,
            this.layoutControlItem7,
            this.layoutControlItem_SELLER_CLASSIFICAR_RECEBIMENTO,
            this.layoutControlItem_CASH_TROCO_OCULTO,
            this.layoutControlItem_CASH_LOCK_TROCO_INICIAL});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 360);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(994, 133);
            this.layoutControlGroup4.Text = "Controle de Caixa";
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 96);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(988, 10);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(988, 24);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textEdit_ERP_FAT_UNINFE_SEND_TIME;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 175);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(398, 24);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(398, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(398, 24);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = " Tempo de espera durante transmissão do XML de NF-e / NFC-e:";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(309, 13);
            // 
            // simpleLabelItem2
            // 
            this.simpleLabelItem2.Location = new System.Drawing.Point(398, 175);
            this.simpleLabelItem2.Name = "simpleLabelItem2";
            this.simpleLabelItem2.Size = new System.Drawing.Size(596, 24);
            this.simpleLabelItem2.Text = " segundos";
            this.simpleLabelItem2.TextSize = new System.Drawing.Size(309, 13);
            // 
            // checkEdit_RELEASE_SELO_VALIDATE
            // 
            this.checkEdit_RELEASE_SELO_VALIDATE.Location = new System.Drawing.Point(4, 131);
            this.checkEdit_RELEASE_SELO_VALIDATE.Name = "checkEdit_RELEASE_SELO_VALIDATE";
            this.checkEdit_RELEASE_SELO_VALIDATE.Properties.Caption = "Exige diretiva habilitada no usuário para permitir liberação simplificada de ped" +
    "ido para faturamento (DRTV_PERMITE_LIBERAR_PEDIDO)";
            this.checkEdit_RELEASE_SELO_VALIDATE.Size = new System.Drawing.Size(990, 20);
            this.checkEdit_RELEASE_SELO_VALIDATE.StyleController = this.layoutControl_Faturamento;
            this.checkEdit_RELEASE_SELO_VALIDATE.TabIndex = 28;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.checkEdit_RELEASE_SELO_VALIDATE;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 127);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(994, 24);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem_SELLER_CLASSIFICAR_RECEBIMENTO
            // 
            this.layoutControlItem_SELLER_CLASSIFICAR_RECEBIMENTO.Control = this.checkEdit_SELLER_CLASSIFICAR_RECEBIMENTO;
            this.layoutControlItem_SELLER_CLASSIFICAR_RECEBIMENTO.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_SELLER_CLASSIFICAR_RECEBIMENTO.Name = "layoutControlItem_SELLER_CLASSIFICAR_RECEBIMENTO";
            this.layoutControlItem_SELLER_CLASSIFICAR_RECEBIMENTO.Size = new System.Drawing.Size(988, 24);
            this.layoutControlItem_SELLER_CLASSIFICAR_RECEBIMENTO.TextVisible = false;
            // 
            // layoutControlItem_CASH_TROCO_OCULTO
            // 
            this.layoutControlItem_CASH_TROCO_OCULTO.Control = this.checkEdit_CASH_TROCO_OCULTO;
            this.layoutControlItem_CASH_TROCO_OCULTO.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_CASH_TROCO_OCULTO.Name = "layoutControlItem_CASH_TROCO_OCULTO";
            this.layoutControlItem_CASH_TROCO_OCULTO.Size = new System.Drawing.Size(988, 24);
            this.layoutControlItem_CASH_TROCO_OCULTO.TextVisible = false;
            // 
            // layoutControlItem_CASH_LOCK_TROCO_INICIAL
            // 
            this.layoutControlItem_CASH_LOCK_TROCO_INICIAL.Control = this.checkEdit_CASH_LOCK_TROCO_INICIAL;
            this.layoutControlItem_CASH_LOCK_TROCO_INICIAL.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_CASH_LOCK_TROCO_INICIAL.Name = "layoutControlItem_CASH_LOCK_TROCO_INICIAL";
            this.layoutControlItem_CASH_LOCK_TROCO_INICIAL.Size = new System.Drawing.Size(988, 24);
            this.layoutControlItem_CASH_LOCK_TROCO_INICIAL.TextVisible = false;
            // 
            // layoutControlGroup_Faturamento_Pedidos
            // 
            this.layoutControlGroup_Faturamento_Pedidos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_ERP_FAT_LOTE_AUTOMATICO,
            this.layoutControlItem_ERP_FAT_TITULO_PEDIDO_EXISTENTE,
            this.layoutControlItem_SELLER_QUITAR_DUPLICATA_AV,
            this.layoutControlItem_SELLER_QUITAR_DUPLICATA_PRAZO,
            this.layoutControlItem_SELLER_DESC_DEFAULT_TOPA,
            this.layoutControlItem_ERP_FAT_ATMOS,
            this.layoutControlItem_ERP_FAT_FINANCEIRO_PARTICIPANTES,
            this.emptySpaceItem_Faturamento_Pedidos});
            this.layoutControlGroup_Faturamento_Pedidos.Location = new System.Drawing.Point(0, 493);
            this.layoutControlGroup_Faturamento_Pedidos.Name = "layoutControlGroup_Faturamento_Pedidos";
            this.layoutControlGroup_Faturamento_Pedidos.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Faturamento_Pedidos.Size = new System.Drawing.Size(994, 209);
            this.layoutControlGroup_Faturamento_Pedidos.Text = "Faturamento de Pedidos";
            // 
            // layoutControlItem_ERP_FAT_LOTE_AUTOMATICO
            // 
            this.layoutControlItem_ERP_FAT_LOTE_AUTOMATICO.Control = this.checkEdit_ERP_FAT_LOTE_AUTOMATICO;
            this.layoutControlItem_ERP_FAT_LOTE_AUTOMATICO.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_ERP_FAT_LOTE_AUTOMATICO.Name = "layoutControlItem_ERP_FAT_LOTE_AUTOMATICO";
            this.layoutControlItem_ERP_FAT_LOTE_AUTOMATICO.Size = new System.Drawing.Size(984, 24);
            this.layoutControlItem_ERP_FAT_LOTE_AUTOMATICO.TextVisible = false;
            // 
            // layoutControlItem_SELLER_QUITAR_DUPLICATA_AV
            // 
            this.layoutControlItem_SELLER_QUITAR_DUPLICATA_AV.Control = this.checkEdit_SELLER_QUITAR_DUPLICATA_AV;
            this.layoutControlItem_SELLER_QUITAR_DUPLICATA_AV.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_SELLER_QUITAR_DUPLICATA_AV.Name = "layoutControlItem_SELLER_QUITAR_DUPLICATA_AV";
            this.layoutControlItem_SELLER_QUITAR_DUPLICATA_AV.Size = new System.Drawing.Size(984, 24);
            this.layoutControlItem_SELLER_QUITAR_DUPLICATA_AV.TextVisible = false;
            // 
            // layoutControlItem_SELLER_QUITAR_DUPLICATA_PRAZO
            // 
            this.layoutControlItem_SELLER_QUITAR_DUPLICATA_PRAZO.Control = this.checkEdit_SELLER_QUITAR_DUPLICATA_PRAZO;
            this.layoutControlItem_SELLER_QUITAR_DUPLICATA_PRAZO.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_SELLER_QUITAR_DUPLICATA_PRAZO.Name = "layoutControlItem_SELLER_QUITAR_DUPLICATA_PRAZO";
            this.layoutControlItem_SELLER_QUITAR_DUPLICATA_PRAZO.Size = new System.Drawing.Size(984, 24);
            this.layoutControlItem_SELLER_QUITAR_DUPLICATA_PRAZO.TextVisible = false;
            // 
            // layoutControlItem_ERP_FAT_TITULO_PEDIDO_EXISTENTE
            // 
            this.layoutControlItem_ERP_FAT_TITULO_PEDIDO_EXISTENTE.Control = this.comboBoxEdit_ERP_FAT_TITULO_PEDIDO_EXISTENTE;
            this.layoutControlItem_ERP_FAT_TITULO_PEDIDO_EXISTENTE.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_ERP_FAT_TITULO_PEDIDO_EXISTENTE.Name = "layoutControlItem_ERP_FAT_TITULO_PEDIDO_EXISTENTE";
            this.layoutControlItem_ERP_FAT_TITULO_PEDIDO_EXISTENTE.Size = new System.Drawing.Size(984, 24);
            this.layoutControlItem_ERP_FAT_TITULO_PEDIDO_EXISTENTE.Text = "Títulos que o pedido já tem sem nota fiscal (nota de um pedido só):";
            this.layoutControlItem_ERP_FAT_TITULO_PEDIDO_EXISTENTE.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_ERP_FAT_TITULO_PEDIDO_EXISTENTE.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem_ERP_FAT_TITULO_PEDIDO_EXISTENTE.TextSize = new System.Drawing.Size(336, 13);
            this.layoutControlItem_ERP_FAT_TITULO_PEDIDO_EXISTENTE.TextToControlDistance = 5;
            // 
            // layoutControlItem_SELLER_DESC_DEFAULT_TOPA
            // 
            this.layoutControlItem_SELLER_DESC_DEFAULT_TOPA.Control = this.textEdit_SELLER_DESC_DEFAULT_TOPA;
            this.layoutControlItem_SELLER_DESC_DEFAULT_TOPA.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_SELLER_DESC_DEFAULT_TOPA.Name = "layoutControlItem_SELLER_DESC_DEFAULT_TOPA";
            this.layoutControlItem_SELLER_DESC_DEFAULT_TOPA.Size = new System.Drawing.Size(984, 24);
            this.layoutControlItem_SELLER_DESC_DEFAULT_TOPA.Text = "Descrição dos títulos gerados no faturamento:";
            this.layoutControlItem_SELLER_DESC_DEFAULT_TOPA.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_SELLER_DESC_DEFAULT_TOPA.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem_SELLER_DESC_DEFAULT_TOPA.TextSize = new System.Drawing.Size(236, 13);
            this.layoutControlItem_SELLER_DESC_DEFAULT_TOPA.TextToControlDistance = 5;
            // 
            // layoutControlItem_ERP_FAT_ATMOS
            // 
            this.layoutControlItem_ERP_FAT_ATMOS.Control = this.checkEdit_ERP_FAT_ATMOS;
            this.layoutControlItem_ERP_FAT_ATMOS.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_ERP_FAT_ATMOS.Name = "layoutControlItem_ERP_FAT_ATMOS";
            this.layoutControlItem_ERP_FAT_ATMOS.Size = new System.Drawing.Size(984, 24);
            this.layoutControlItem_ERP_FAT_ATMOS.TextVisible = false;
            // 
            // layoutControlItem_ERP_FAT_FINANCEIRO_PARTICIPANTES
            // 
            this.layoutControlItem_ERP_FAT_FINANCEIRO_PARTICIPANTES.Control = this.checkEdit_ERP_FAT_FINANCEIRO_PARTICIPANTES;
            this.layoutControlItem_ERP_FAT_FINANCEIRO_PARTICIPANTES.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem_ERP_FAT_FINANCEIRO_PARTICIPANTES.Name = "layoutControlItem_ERP_FAT_FINANCEIRO_PARTICIPANTES";
            this.layoutControlItem_ERP_FAT_FINANCEIRO_PARTICIPANTES.Size = new System.Drawing.Size(984, 24);
            this.layoutControlItem_ERP_FAT_FINANCEIRO_PARTICIPANTES.TextVisible = false;
            // 
            // emptySpaceItem_Faturamento_Pedidos
            // 
            this.emptySpaceItem_Faturamento_Pedidos.Location = new System.Drawing.Point(0, 168);
            this.emptySpaceItem_Faturamento_Pedidos.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem_Faturamento_Pedidos.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem_Faturamento_Pedidos.Name = "emptySpaceItem_Faturamento_Pedidos";
            this.emptySpaceItem_Faturamento_Pedidos.Size = new System.Drawing.Size(984, 10);
            this.emptySpaceItem_Faturamento_Pedidos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // uscFaturamento_Geral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Faturamento);
            this.Name = "uscFaturamento_Geral";
            this.Size = new System.Drawing.Size(998, 528);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Faturamento)).EndInit();
            this.layoutControl_Faturamento.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_FAT_UNINFE_SEND_TIME.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Fluxo_Situacao_Lib_Fat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FAT_BLOCK_LIB_STD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_FAT_MEMO_REDESPACHO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Fluxo_Por_Geracao_Nota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RELEASE_SELO_VALIDATE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SELLER_CLASSIFICAR_RECEBIMENTO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CASH_TROCO_OCULTO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CASH_LOCK_TROCO_INICIAL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FAT_LOTE_AUTOMATICO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FAT_FINANCEIRO_PARTICIPANTES.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FAT_ATMOS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SELLER_QUITAR_DUPLICATA_AV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SELLER_QUITAR_DUPLICATA_PRAZO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ERP_FAT_TITULO_PEDIDO_EXISTENTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SELLER_DESC_DEFAULT_TOPA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Faturamento_Pedidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Faturamento_Pedidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_SELLER_CLASSIFICAR_RECEBIMENTO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CASH_TROCO_OCULTO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CASH_LOCK_TROCO_INICIAL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_FAT_LOTE_AUTOMATICO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_FAT_FINANCEIRO_PARTICIPANTES)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_FAT_ATMOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_SELLER_QUITAR_DUPLICATA_AV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_SELLER_QUITAR_DUPLICATA_PRAZO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_FAT_TITULO_PEDIDO_EXISTENTE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_SELLER_DESC_DEFAULT_TOPA)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControl_Faturamento;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_FAT_NFE_ENTREGA_AUTO;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Fluxo_Por_Geracao_Nota;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_FAT_MEMO_REDESPACHO;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_FAT_MEMO_REDESPACHO_MASK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_FAT_BLOCK_LIB_STD;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Fluxo_Situacao_Lib_Fat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_FAT_UNINFE_SEND_TIME;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_RELEASE_SELO_VALIDATE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SELLER_CLASSIFICAR_RECEBIMENTO;
        private DevExpress.XtraEditors.CheckEdit checkEdit_CASH_TROCO_OCULTO;
        private DevExpress.XtraEditors.CheckEdit checkEdit_CASH_LOCK_TROCO_INICIAL;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_FAT_LOTE_AUTOMATICO;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_FAT_FINANCEIRO_PARTICIPANTES;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_FAT_ATMOS;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SELLER_QUITAR_DUPLICATA_AV;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SELLER_QUITAR_DUPLICATA_PRAZO;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ERP_FAT_TITULO_PEDIDO_EXISTENTE;
        private DevExpress.XtraEditors.TextEdit textEdit_SELLER_DESC_DEFAULT_TOPA;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Faturamento_Pedidos;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Faturamento_Pedidos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_SELLER_CLASSIFICAR_RECEBIMENTO;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CASH_TROCO_OCULTO;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CASH_LOCK_TROCO_INICIAL;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_FAT_LOTE_AUTOMATICO;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_FAT_FINANCEIRO_PARTICIPANTES;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_FAT_ATMOS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_SELLER_QUITAR_DUPLICATA_AV;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_SELLER_QUITAR_DUPLICATA_PRAZO;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_FAT_TITULO_PEDIDO_EXISTENTE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_SELLER_DESC_DEFAULT_TOPA;
    }
}
