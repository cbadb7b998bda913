namespace BriveVan._Painel_Controle.Parametros.Faturamento
{
    partial class uscFaturamento_Geral
    {
        ////// Required designer variable.
        private System.ComponentModel.IContainer components = null;

        ////// Clean up any resources being used.
        ////// true if managed resources should be disposed; otherwise, false.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        ////// Required method for Designer support - do not modify 
        ////// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            layoutControl_Faturamento = new DevExpress.XtraLayout.LayoutControl();
            textEdit_ERP_FAT_UNINFE_SEND_TIME = new DevExpress.XtraEditors.TextEdit();
            comboBoxEdit_Fluxo_Situacao_Lib_Fat = new DevExpress.XtraEditors.ComboBoxEdit();
            checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_ERP_FAT_BLOCK_LIB_STD = new DevExpress.XtraEditors.CheckEdit();
            textEdit_ERP_FAT_MEMO_REDESPACHO_MASK = new DevExpress.XtraEditors.TextEdit();
            checkEdit_FAT_MEMO_REDESPACHO = new DevExpress.XtraEditors.CheckEdit();
            comboBoxEdit_Fluxo_Por_Geracao_Nota = new DevExpress.XtraEditors.ComboBoxEdit();
            checkEdit_ERP_FAT_NFE_ENTREGA_AUTO = new DevExpress.XtraEditors.CheckEdit();
            comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS = new DevExpress.XtraEditors.ComboBoxEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            checkEdit_RELEASE_SELO_VALIDATE = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(layoutControl_Faturamento)).BeginInit();
            layoutControl_Faturamento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_ERP_FAT_UNINFE_SEND_TIME.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit_Fluxo_Situacao_Lib_Fat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit_ERP_FAT_BLOCK_LIB_STD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit_FAT_MEMO_REDESPACHO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit_Fluxo_Por_Geracao_Nota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(simpleLabelItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit_RELEASE_SELO_VALIDATE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Faturamento
            // 
            layoutControl_Faturamento.Controls.Add(checkEdit_RELEASE_SELO_VALIDATE);
            layoutControl_Faturamento.Controls.Add(textEdit_ERP_FAT_UNINFE_SEND_TIME);
            layoutControl_Faturamento.Controls.Add(comboBoxEdit_Fluxo_Situacao_Lib_Fat);
            layoutControl_Faturamento.Controls.Add(checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO);
            layoutControl_Faturamento.Controls.Add(checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR);
            layoutControl_Faturamento.Controls.Add(checkEdit_ERP_FAT_BLOCK_LIB_STD);
            layoutControl_Faturamento.Controls.Add(textEdit_ERP_FAT_MEMO_REDESPACHO_MASK);
            layoutControl_Faturamento.Controls.Add(checkEdit_FAT_MEMO_REDESPACHO);
            layoutControl_Faturamento.Controls.Add(comboBoxEdit_Fluxo_Por_Geracao_Nota);
            layoutControl_Faturamento.Controls.Add(checkEdit_ERP_FAT_NFE_ENTREGA_AUTO);
            layoutControl_Faturamento.Controls.Add(comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS);
            layoutControl_Faturamento.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Faturamento.Location = new System.Drawing.Point(0, 0);
            layoutControl_Faturamento.Name = "layoutControl_Faturamento";
            layoutControl_Faturamento.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1090, 1220, 650, 400);
            layoutControl_Faturamento.Root = Root;
            layoutControl_Faturamento.Size = new System.Drawing.Size(998, 528);
            layoutControl_Faturamento.TabIndex = 0;
            layoutControl_Faturamento.Text = "layoutControl1";
            // 
            // textEdit_ERP_FAT_UNINFE_SEND_TIME
            // 
            textEdit_ERP_FAT_UNINFE_SEND_TIME.Location = new System.Drawing.Point(325, 179);
            textEdit_ERP_FAT_UNINFE_SEND_TIME.Name = "textEdit_ERP_FAT_UNINFE_SEND_TIME";
            textEdit_ERP_FAT_UNINFE_SEND_TIME.Size = new System.Drawing.Size(73, 20);
            textEdit_ERP_FAT_UNINFE_SEND_TIME.StyleController = layoutControl_Faturamento;
            textEdit_ERP_FAT_UNINFE_SEND_TIME.TabIndex = 27;
            // 
            // comboBoxEdit_Fluxo_Situacao_Lib_Fat
            // 
            comboBoxEdit_Fluxo_Situacao_Lib_Fat.Location = new System.Drawing.Point(428, 78);
            comboBoxEdit_Fluxo_Situacao_Lib_Fat.Name = "comboBoxEdit_Fluxo_Situacao_Lib_Fat";
            comboBoxEdit_Fluxo_Situacao_Lib_Fat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Fluxo_Situacao_Lib_Fat.Size = new System.Drawing.Size(561, 20);
            comboBoxEdit_Fluxo_Situacao_Lib_Fat.StyleController = layoutControl_Faturamento;
            comboBoxEdit_Fluxo_Situacao_Lib_Fat.TabIndex = 26;
            // 
            // checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO
            // 
            checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.Location = new System.Drawing.Point(7, 388);
            checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.Name = "checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO";
            checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.Properties.Caption = "Identificar recebimentos em cartão (tela para informar administradora, bandeira e número de autorização)";
            checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.Size = new System.Drawing.Size(984, 20);
            checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.StyleController = layoutControl_Faturamento;
            checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.TabIndex = 25;
            // 
            // checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR
            // 
            checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.Location = new System.Drawing.Point(4, 155);
            checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.Name = "checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR";
            checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.Properties.Caption = "Aplicar valor de frete proporcional ao total de produto faturado em notas fiscais parciais (faturamento parcial de pedido de venda)";
            checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.Size = new System.Drawing.Size(990, 20);
            checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.StyleController = layoutControl_Faturamento;
            checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.TabIndex = 24;
            // 
            // checkEdit_ERP_FAT_BLOCK_LIB_STD
            // 
            checkEdit_ERP_FAT_BLOCK_LIB_STD.Location = new System.Drawing.Point(4, 107);
            checkEdit_ERP_FAT_BLOCK_LIB_STD.Name = "checkEdit_ERP_FAT_BLOCK_LIB_STD";
            checkEdit_ERP_FAT_BLOCK_LIB_STD.Properties.Caption = "Bloquear liberação simplificada de pedido para faturamento (obriga o uso da Solicitação de Liberação)";
            checkEdit_ERP_FAT_BLOCK_LIB_STD.Size = new System.Drawing.Size(990, 20);
            checkEdit_ERP_FAT_BLOCK_LIB_STD.StyleController = layoutControl_Faturamento;
            checkEdit_ERP_FAT_BLOCK_LIB_STD.TabIndex = 23;
            // 
            // textEdit_ERP_FAT_MEMO_REDESPACHO_MASK
            // 
            textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.Location = new System.Drawing.Point(138, 308);
            textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.Name = "textEdit_ERP_FAT_MEMO_REDESPACHO_MASK";
            textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.Size = new System.Drawing.Size(851, 20);
            textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.StyleController = layoutControl_Faturamento;
            textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.TabIndex = 22;
            // 
            // checkEdit_FAT_MEMO_REDESPACHO
            // 
            checkEdit_FAT_MEMO_REDESPACHO.Location = new System.Drawing.Point(9, 284);
            checkEdit_FAT_MEMO_REDESPACHO.Name = "checkEdit_FAT_MEMO_REDESPACHO";
            checkEdit_FAT_MEMO_REDESPACHO.Properties.Caption = "Informar a transportadora de redespacho nas observações da nota fiscal";
            checkEdit_FAT_MEMO_REDESPACHO.Size = new System.Drawing.Size(980, 20);
            checkEdit_FAT_MEMO_REDESPACHO.StyleController = layoutControl_Faturamento;
            checkEdit_FAT_MEMO_REDESPACHO.TabIndex = 21;
            // 
            // comboBoxEdit_Fluxo_Por_Geracao_Nota
            // 
            comboBoxEdit_Fluxo_Por_Geracao_Nota.Location = new System.Drawing.Point(330, 30);
            comboBoxEdit_Fluxo_Por_Geracao_Nota.Name = "comboBoxEdit_Fluxo_Por_Geracao_Nota";
            comboBoxEdit_Fluxo_Por_Geracao_Nota.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Fluxo_Por_Geracao_Nota.Size = new System.Drawing.Size(659, 20);
            comboBoxEdit_Fluxo_Por_Geracao_Nota.StyleController = layoutControl_Faturamento;
            comboBoxEdit_Fluxo_Por_Geracao_Nota.TabIndex = 20;
            // 
            // checkEdit_ERP_FAT_NFE_ENTREGA_AUTO
            // 
            checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.Location = new System.Drawing.Point(9, 229);
            checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.Name = "checkEdit_ERP_FAT_NFE_ENTREGA_AUTO";
            checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.Properties.Caption = "Habilitar Endereço de Entrega automaticamente quando ele for diferente do Endereço Comercial";
            checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.Size = new System.Drawing.Size(980, 20);
            checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.StyleController = layoutControl_Faturamento;
            checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.TabIndex = 4;
            // 
            // comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS
            // 
            comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS.Location = new System.Drawing.Point(293, 54);
            comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS.Name = "comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS";
            comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS.Size = new System.Drawing.Size(696, 20);
            comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS.StyleController = layoutControl_Faturamento;
            comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS.TabIndex = 26;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem1, layoutControlGroup1, layoutControlGroup3, layoutControlItem5, layoutControlItem6, layoutControlGroup2, layoutControlGroup4, layoutControlItem10, simpleLabelItem2, layoutControlItem11 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            Root.Size = new System.Drawing.Size(998, 528);
            Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new System.Drawing.Point(0, 421);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(994, 103);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 199);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup1.Size = new System.Drawing.Size(994, 55);
            layoutControlGroup1.Text = "Nota Fiscal Eletrônica (NF-e)";
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = checkEdit_ERP_FAT_NFE_ENTREGA_AUTO;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(984, 24);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem2, layoutControlItem3, layoutControlItem4, simpleLabelItem1 });
            layoutControlGroup3.Location = new System.Drawing.Point(0, 254);
            layoutControlGroup3.Name = "layoutControlGroup3";
            layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup3.Size = new System.Drawing.Size(994, 106);
            layoutControlGroup3.Text = "Redespacho";
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.Location = new System.Drawing.Point(0, 65);
            emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 10);
            emptySpaceItem2.MinSize = new System.Drawing.Size(10, 10);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(984, 10);
            emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = checkEdit_FAT_MEMO_REDESPACHO;
            layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(984, 24);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = textEdit_ERP_FAT_MEMO_REDESPACHO_MASK;
            layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(984, 24);
            layoutControlItem4.Text = "Máscara de Identificação:";
            layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem4.TextSize = new System.Drawing.Size(124, 13);
            layoutControlItem4.TextToControlDistance = 5;
            // 
            // simpleLabelItem1
            // 
            simpleLabelItem1.AppearanceItemCaption.BackColor = System.Drawing.SystemColors.Info;
            simpleLabelItem1.AppearanceItemCaption.Options.UseBackColor = true;
            simpleLabelItem1.Location = new System.Drawing.Point(0, 48);
            simpleLabelItem1.Name = "simpleLabelItem1";
            simpleLabelItem1.Size = new System.Drawing.Size(984, 17);
            simpleLabelItem1.Text = "Fórmulas para Máscara de Identificação da Transportadora: @razaosocial | @endereco | @cnpj | @telefone";
            simpleLabelItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            simpleLabelItem1.TextSize = new System.Drawing.Size(519, 13);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = checkEdit_ERP_FAT_BLOCK_LIB_STD;
            layoutControlItem5.Location = new System.Drawing.Point(0, 103);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(994, 24);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR;
            layoutControlItem6.Location = new System.Drawing.Point(0, 151);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(994, 24);
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, layoutControlItem8, layoutControlItem9 });
            layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup2.Size = new System.Drawing.Size(994, 103);
            layoutControlGroup2.Text = "Procedures de Interceptação de Fluxo";
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = comboBoxEdit_Fluxo_Por_Geracao_Nota;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(984, 24);
            layoutControlItem2.Text = "Chamada APÓS geração de Nota Fiscal:";
            layoutControlItem2.TextSize = new System.Drawing.Size(309, 13);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = comboBoxEdit_Fluxo_Situacao_Lib_Fat;
            layoutControlItem8.CustomizationFormText = "Chamada ANTES da mudança manual de Status em uma Solicitação para Faturamento:";
            layoutControlItem8.Location = new System.Drawing.Point(0, 48);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(984, 24);
            layoutControlItem8.Text = "Chamada ANTES da mudança manual de Status em uma Solicitação para Faturamento:";
            layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem8.TextSize = new System.Drawing.Size(414, 13);
            layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS;
            layoutControlItem9.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem9.CustomizationFormText = "Chamada APÓS geração de Solicitação para Faturamento:";
            layoutControlItem9.Location = new System.Drawing.Point(0, 24);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(984, 24);
            layoutControlItem9.Text = "Chamada APÓS geração de Solicitação para Faturamento:";
            layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem9.TextSize = new System.Drawing.Size(279, 13);
            layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlGroup4
            // 
            layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem3, layoutControlItem7 });
            layoutControlGroup4.Location = new System.Drawing.Point(0, 360);
            layoutControlGroup4.Name = "layoutControlGroup4";
            layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup4.Size = new System.Drawing.Size(994, 61);
            layoutControlGroup4.Text = "Controle de Caixa";
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.Location = new System.Drawing.Point(0, 24);
            emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 10);
            emptySpaceItem3.MinSize = new System.Drawing.Size(10, 10);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(988, 10);
            emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO;
            layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(988, 24);
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = textEdit_ERP_FAT_UNINFE_SEND_TIME;
            layoutControlItem10.Location = new System.Drawing.Point(0, 175);
            layoutControlItem10.MaxSize = new System.Drawing.Size(398, 24);
            layoutControlItem10.MinSize = new System.Drawing.Size(398, 24);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(398, 24);
            layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem10.Text = " Tempo de espera durante transmissão do XML de NF-e / NFC-e:";
            layoutControlItem10.TextSize = new System.Drawing.Size(309, 13);
            // 
            // simpleLabelItem2
            // 
            simpleLabelItem2.Location = new System.Drawing.Point(398, 175);
            simpleLabelItem2.Name = "simpleLabelItem2";
            simpleLabelItem2.Size = new System.Drawing.Size(596, 24);
            simpleLabelItem2.Text = " segundos";
            simpleLabelItem2.TextSize = new System.Drawing.Size(309, 13);
            // 
            // checkEdit_RELEASE_SELO_VALIDATE
            // 
            checkEdit_RELEASE_SELO_VALIDATE.Location = new System.Drawing.Point(4, 131);
            checkEdit_RELEASE_SELO_VALIDATE.Name = "checkEdit_RELEASE_SELO_VALIDATE";
            checkEdit_RELEASE_SELO_VALIDATE.Properties.Caption = "Exige diretiva habilitada no usuário para permitir liberação simplificada de pedido para faturamento (DRTV_PERMITE_LIBERAR_PEDIDO)";
            checkEdit_RELEASE_SELO_VALIDATE.Size = new System.Drawing.Size(990, 20);
            checkEdit_RELEASE_SELO_VALIDATE.StyleController = layoutControl_Faturamento;
            checkEdit_RELEASE_SELO_VALIDATE.TabIndex = 28;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = checkEdit_RELEASE_SELO_VALIDATE;
            layoutControlItem11.Location = new System.Drawing.Point(0, 127);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(994, 24);
            layoutControlItem11.TextVisible = false;
            // 
            // uscFaturamento_Geral
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl_Faturamento);
            Name = "uscFaturamento_Geral";
            Size = new System.Drawing.Size(998, 528);
            ((System.ComponentModel.ISupportInitialize)(layoutControl_Faturamento)).EndInit();
            layoutControl_Faturamento.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(textEdit_ERP_FAT_UNINFE_SEND_TIME.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit_Fluxo_Situacao_Lib_Fat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit_ERP_FAT_CAIXA_IDENTIF_CARTAO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit_ERP_FAT_FRETE_PARCIAL_VALOR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit_ERP_FAT_BLOCK_LIB_STD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_ERP_FAT_MEMO_REDESPACHO_MASK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit_FAT_MEMO_REDESPACHO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit_Fluxo_Por_Geracao_Nota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit_ERP_FAT_NFE_ENTREGA_AUTO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit_ERP_FAT_SOLBP_FLUXO_DEPOIS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(simpleLabelItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit_RELEASE_SELO_VALIDATE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).EndInit();
            ResumeLayout(false);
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
    }
}
