namespace BriveVan.Financeiro.Manutencao_Titulos
{
    partial class uscManutencao_Titulos_Filtro_Hibrido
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit();
            this.comboBoxEdit_Tipo_Variacao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Faixa_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Faixa_Variacao = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Renegociacao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Tipo_Pagamento = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Carteira = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelControl_Periodo = new DevExpress.XtraEditors.PanelControl();
            this.caltarixPeriodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.radioGroup_Periodo_Tipo = new DevExpress.XtraEditors.RadioGroup();
            this.caltarixFiltro_Filial_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.checkEdit_Posicao_Liquidado = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Posicao_Pendentes = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Posicao_Parcial = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Pagador = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Observacoes = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem13 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem14 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem16 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem19 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Periodo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Plano_Contas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_Variacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Faixa_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Faixa_Variacao = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Variacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Faixa_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Faixa_Variacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Renegociacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Pagamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Carteira.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Periodo)).BeginInit();
            this.panelControl_Periodo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Periodo_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Posicao_Liquidado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Posicao_Pendentes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Posicao_Parcial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pagador.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Periodo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Plano_Contas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Variacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Faixa_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Faixa_Variacao)).BeginInit();
            this.SuspendLayout();
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.layoutControl_Principal);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(1307, 435);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(1406, 439);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(1307, 435);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(1406, 439);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 3;
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Plano_Contas_searchLookUpEdit);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Tipo_Variacao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Faixa_Valor);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Faixa_Variacao);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Renegociacao);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Tipo_Pagamento);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Carteira);
            this.layoutControl_Principal.Controls.Add(this.panelControl_Periodo);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Filial_searchLookUpEdit);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Posicao_Liquidado);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Posicao_Pendentes);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Posicao_Parcial);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Pagador);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Observacoes);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Descricao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Documento);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(468, 592, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1307, 435);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // caltarixFiltro_Plano_Contas_searchLookUpEdit
            // 
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit.Conta_Fluxo_Caixa = null;
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit.Location = new System.Drawing.Point(90, 103);
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit.Name = "caltarixFiltro_Plano_Contas_searchLookUpEdit";
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit.Size = new System.Drawing.Size(208, 20);
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit.TabIndex = 209;
            // 
            // comboBoxEdit_Tipo_Variacao
            // 
            this.comboBoxEdit_Tipo_Variacao.Location = new System.Drawing.Point(335, 103);
            this.comboBoxEdit_Tipo_Variacao.Name = "comboBoxEdit_Tipo_Variacao";
            this.comboBoxEdit_Tipo_Variacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Variacao.Size = new System.Drawing.Size(91, 20);
            this.comboBoxEdit_Tipo_Variacao.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Tipo_Variacao.TabIndex = 210;
            // 
            // textEdit_Faixa_Valor
            // 
            this.textEdit_Faixa_Valor.Location = new System.Drawing.Point(430, 103);
            this.textEdit_Faixa_Valor.Name = "textEdit_Faixa_Valor";
            this.textEdit_Faixa_Valor.Size = new System.Drawing.Size(67, 20);
            this.textEdit_Faixa_Valor.StyleController = this.layoutControl_Principal;
            this.textEdit_Faixa_Valor.TabIndex = 211;
            // 
            // textEdit_Faixa_Variacao
            // 
            this.textEdit_Faixa_Variacao.Location = new System.Drawing.Point(570, 103);
            this.textEdit_Faixa_Variacao.Name = "textEdit_Faixa_Variacao";
            this.textEdit_Faixa_Variacao.Size = new System.Drawing.Size(58, 20);
            this.textEdit_Faixa_Variacao.StyleController = this.layoutControl_Principal;
            this.textEdit_Faixa_Variacao.TabIndex = 212;
            // 
            // comboBoxEdit_Renegociacao
            // 
            this.comboBoxEdit_Renegociacao.Location = new System.Drawing.Point(911, 92);
            this.comboBoxEdit_Renegociacao.Name = "comboBoxEdit_Renegociacao";
            this.comboBoxEdit_Renegociacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Renegociacao.Size = new System.Drawing.Size(293, 20);
            this.comboBoxEdit_Renegociacao.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Renegociacao.TabIndex = 208;
            // 
            // comboBoxEdit_Tipo_Pagamento
            // 
            this.comboBoxEdit_Tipo_Pagamento.Location = new System.Drawing.Point(1015, 50);
            this.comboBoxEdit_Tipo_Pagamento.Name = "comboBoxEdit_Tipo_Pagamento";
            this.comboBoxEdit_Tipo_Pagamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Pagamento.Size = new System.Drawing.Size(189, 20);
            this.comboBoxEdit_Tipo_Pagamento.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Tipo_Pagamento.TabIndex = 178;
            // 
            // comboBoxEdit_Carteira
            // 
            this.comboBoxEdit_Carteira.Location = new System.Drawing.Point(962, 26);
            this.comboBoxEdit_Carteira.Name = "comboBoxEdit_Carteira";
            this.comboBoxEdit_Carteira.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Carteira.Size = new System.Drawing.Size(242, 20);
            this.comboBoxEdit_Carteira.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Carteira.TabIndex = 177;
            // 
            // panelControl_Periodo
            // 
            this.panelControl_Periodo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Periodo.Controls.Add(this.caltarixPeriodo);
            this.panelControl_Periodo.Controls.Add(this.radioGroup_Periodo_Tipo);
            this.panelControl_Periodo.Location = new System.Drawing.Point(444, 26);
            this.panelControl_Periodo.Name = "panelControl_Periodo";
            this.panelControl_Periodo.Size = new System.Drawing.Size(222, 68);
            this.panelControl_Periodo.TabIndex = 43;
            // 
            // caltarixPeriodo
            // 
            this.caltarixPeriodo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.caltarixPeriodo.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo.Location = new System.Drawing.Point(4, 24);
            this.caltarixPeriodo.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo.Name = "caltarixPeriodo";
            this.caltarixPeriodo.Size = new System.Drawing.Size(214, 43);
            this.caltarixPeriodo.TabIndex = 13;
            // 
            // radioGroup_Periodo_Tipo
            // 
            this.radioGroup_Periodo_Tipo.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioGroup_Periodo_Tipo.EditValue = "Vencimento";
            this.radioGroup_Periodo_Tipo.Location = new System.Drawing.Point(0, 0);
            this.radioGroup_Periodo_Tipo.Name = "radioGroup_Periodo_Tipo";
            this.radioGroup_Periodo_Tipo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.radioGroup_Periodo_Tipo.Properties.Columns = 3;
            this.radioGroup_Periodo_Tipo.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Periodo_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Vencimento", "Vencimento"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Emissao", "Emissão"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Quitacao", "Quitação")});
            this.radioGroup_Periodo_Tipo.Properties.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.radioGroup_Periodo_Tipo.Size = new System.Drawing.Size(222, 21);
            this.radioGroup_Periodo_Tipo.StyleController = this.layoutControl_Principal;
            this.radioGroup_Periodo_Tipo.TabIndex = 12;
            // 
            // caltarixFiltro_Filial_searchLookUpEdit
            // 
            this.caltarixFiltro_Filial_searchLookUpEdit.Filial = null;
            this.caltarixFiltro_Filial_searchLookUpEdit.Location = new System.Drawing.Point(35, 2);
            this.caltarixFiltro_Filial_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial_searchLookUpEdit.Name = "caltarixFiltro_Filial_searchLookUpEdit";
            this.caltarixFiltro_Filial_searchLookUpEdit.Size = new System.Drawing.Size(402, 20);
            this.caltarixFiltro_Filial_searchLookUpEdit.TabIndex = 42;
            // 
            // checkEdit_Posicao_Liquidado
            // 
            this.checkEdit_Posicao_Liquidado.Location = new System.Drawing.Point(678, 65);
            this.checkEdit_Posicao_Liquidado.Name = "checkEdit_Posicao_Liquidado";
            this.checkEdit_Posicao_Liquidado.Properties.Caption = "Totalmente Liquidados / Quitados";
            this.checkEdit_Posicao_Liquidado.Size = new System.Drawing.Size(225, 20);
            this.checkEdit_Posicao_Liquidado.StyleController = this.layoutControl_Principal;
            this.checkEdit_Posicao_Liquidado.TabIndex = 17;
            // 
            // checkEdit_Posicao_Pendentes
            // 
            this.checkEdit_Posicao_Pendentes.Location = new System.Drawing.Point(678, 45);
            this.checkEdit_Posicao_Pendentes.Name = "checkEdit_Posicao_Pendentes";
            this.checkEdit_Posicao_Pendentes.Properties.Caption = "Totalmente Pendentes";
            this.checkEdit_Posicao_Pendentes.Size = new System.Drawing.Size(225, 20);
            this.checkEdit_Posicao_Pendentes.StyleController = this.layoutControl_Principal;
            this.checkEdit_Posicao_Pendentes.TabIndex = 16;
            // 
            // checkEdit_Posicao_Parcial
            // 
            this.checkEdit_Posicao_Parcial.Location = new System.Drawing.Point(678, 25);
            this.checkEdit_Posicao_Parcial.Name = "checkEdit_Posicao_Parcial";
            this.checkEdit_Posicao_Parcial.Properties.Caption = "Pendentes ou Liquidados PARCIALMENTE";
            this.checkEdit_Posicao_Parcial.Size = new System.Drawing.Size(225, 20);
            this.checkEdit_Posicao_Parcial.StyleController = this.layoutControl_Principal;
            this.checkEdit_Posicao_Parcial.TabIndex = 15;
            // 
            // textEdit_Pagador
            // 
            this.textEdit_Pagador.Location = new System.Drawing.Point(70, 75);
            this.textEdit_Pagador.Name = "textEdit_Pagador";
            this.textEdit_Pagador.Size = new System.Drawing.Size(153, 20);
            this.textEdit_Pagador.StyleController = this.layoutControl_Principal;
            this.textEdit_Pagador.TabIndex = 7;
            // 
            // textEdit_Observacoes
            // 
            this.textEdit_Observacoes.Location = new System.Drawing.Point(299, 75);
            this.textEdit_Observacoes.Name = "textEdit_Observacoes";
            this.textEdit_Observacoes.Size = new System.Drawing.Size(135, 20);
            this.textEdit_Observacoes.StyleController = this.layoutControl_Principal;
            this.textEdit_Observacoes.TabIndex = 6;
            // 
            // textEdit_Descricao
            // 
            this.textEdit_Descricao.Location = new System.Drawing.Point(299, 51);
            this.textEdit_Descricao.Name = "textEdit_Descricao";
            this.textEdit_Descricao.Size = new System.Drawing.Size(135, 20);
            this.textEdit_Descricao.StyleController = this.layoutControl_Principal;
            this.textEdit_Descricao.TabIndex = 5;
            // 
            // textEdit_Documento
            // 
            this.textEdit_Documento.Location = new System.Drawing.Point(70, 51);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Size = new System.Drawing.Size(153, 20);
            this.textEdit_Documento.StyleController = this.layoutControl_Principal;
            this.textEdit_Documento.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem3,
            this.emptySpaceItem13,
            this.emptySpaceItem14,
            this.emptySpaceItem16,
            this.layoutControlItem20,
            this.emptySpaceItem19,
            this.layoutControlGroup3,
            this.emptySpaceItem4,
            this.layoutControlGroup6,
            this.emptySpaceItem7,
            this.layoutControlGroup5,
            this.layoutControlGroup1,
            this.emptySpaceItem2,
            this.emptySpaceItem1,
            this.layoutControlItem_Plano_Contas,
            this.layoutControlItem_Tipo_Variacao,
            this.layoutControlItem_Faixa_Valor,
            this.layoutControlItem_Faixa_Variacao});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1307, 435);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(1209, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(98, 206);
            // 
            // emptySpaceItem13
            // 
            this.emptySpaceItem13.Location = new System.Drawing.Point(0, 206);
            this.emptySpaceItem13.Name = "emptySpaceItem13";
            this.emptySpaceItem13.Size = new System.Drawing.Size(1307, 29);
            // 
            // emptySpaceItem14
            // 
            this.emptySpaceItem14.Location = new System.Drawing.Point(0, 235);
            this.emptySpaceItem14.Name = "emptySpaceItem14";
            this.emptySpaceItem14.Size = new System.Drawing.Size(1307, 200);
            // 
            // emptySpaceItem16
            // 
            this.emptySpaceItem16.Location = new System.Drawing.Point(0, 135);
            this.emptySpaceItem16.Name = "emptySpaceItem16";
            this.emptySpaceItem16.Size = new System.Drawing.Size(367, 71);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem20.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem20.Control = this.caltarixFiltro_Filial_searchLookUpEdit;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(439, 0);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(439, 24);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(439, 24);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.Text = "Filial:";
            this.layoutControlItem20.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(28, 13);
            this.layoutControlItem20.TextToControlDistance = 5;
            // 
            // emptySpaceItem19
            // 
            this.emptySpaceItem19.Location = new System.Drawing.Point(367, 135);
            this.emptySpaceItem19.Name = "emptySpaceItem19";
            this.emptySpaceItem19.Size = new System.Drawing.Size(246, 71);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup3.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Periodo});
            this.layoutControlGroup3.Location = new System.Drawing.Point(439, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(232, 101);
            this.layoutControlGroup3.Text = "Período";
            // 
            // layoutControlItem_Periodo
            // 
            this.layoutControlItem_Periodo.Control = this.panelControl_Periodo;
            this.layoutControlItem_Periodo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Periodo.MaxSize = new System.Drawing.Size(226, 72);
            this.layoutControlItem_Periodo.MinSize = new System.Drawing.Size(226, 72);
            this.layoutControlItem_Periodo.Name = "layoutControlItem_Periodo";
            this.layoutControlItem_Periodo.Size = new System.Drawing.Size(226, 74);
            this.layoutControlItem_Periodo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Periodo.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.Location = new System.Drawing.Point(613, 135);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(293, 71);
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup6.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.emptySpaceItem8});
            this.layoutControlGroup6.Location = new System.Drawing.Point(671, 0);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this.layoutControlGroup6.Size = new System.Drawing.Size(235, 125);
            this.layoutControlGroup6.Text = "Posição dos Títulos";
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.checkEdit_Posicao_Parcial;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(227, 0);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(227, 21);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 1, 0);
            this.layoutControlItem12.Size = new System.Drawing.Size(227, 21);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.checkEdit_Posicao_Pendentes;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 21);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this.layoutControlItem13.Size = new System.Drawing.Size(227, 20);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.checkEdit_Posicao_Liquidado;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 41);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 1);
            this.layoutControlItem14.Size = new System.Drawing.Size(227, 21);
            this.layoutControlItem14.TextVisible = false;
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.Location = new System.Drawing.Point(0, 62);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(227, 36);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.Location = new System.Drawing.Point(906, 135);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(303, 71);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup5.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem10});
            this.layoutControlGroup5.Location = new System.Drawing.Point(906, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.Size = new System.Drawing.Size(303, 125);
            this.layoutControlGroup5.Text = "Filtros Diversos";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.comboBoxEdit_Carteira;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(297, 0);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(297, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(297, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = " Carteira:";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(46, 13);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.comboBoxEdit_Tipo_Pagamento;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(297, 24);
            this.layoutControlItem8.Text = " Tipo de Pagamento:";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(99, 13);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.comboBoxEdit_Renegociacao;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(297, 50);
            this.layoutControlItem10.Text = " Títulos renegociados, agrupados ou desdobrados";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(239, 13);
            this.layoutControlItem10.TextToControlDistance = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup1.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 24);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(439, 77);
            this.layoutControlGroup1.Text = "Texto Parcial (Contém)";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Documento;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(133, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(222, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = " Documento:";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Descricao;
            this.layoutControlItem2.Location = new System.Drawing.Point(222, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(211, 24);
            this.layoutControlItem2.Text = "Descrição:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(67, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_Pagador;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(222, 24);
            this.layoutControlItem4.Text = " Cli./Forn.:";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_Observacoes;
            this.layoutControlItem3.Location = new System.Drawing.Point(222, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(211, 24);
            this.layoutControlItem3.Text = "Observações:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(67, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem_Plano_Contas
            // 
            this.layoutControlItem_Plano_Contas.Control = this.caltarixFiltro_Plano_Contas_searchLookUpEdit;
            this.layoutControlItem_Plano_Contas.Location = new System.Drawing.Point(0, 101);
            this.layoutControlItem_Plano_Contas.Name = "layoutControlItem_Plano_Contas";
            this.layoutControlItem_Plano_Contas.Size = new System.Drawing.Size(300, 24);
            this.layoutControlItem_Plano_Contas.Text = " Plano de Contas:";
            this.layoutControlItem_Plano_Contas.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Plano_Contas.TextSize = new System.Drawing.Size(83, 13);
            this.layoutControlItem_Plano_Contas.TextToControlDistance = 5;
            // 
            // layoutControlItem_Tipo_Variacao
            // 
            this.layoutControlItem_Tipo_Variacao.Control = this.comboBoxEdit_Tipo_Variacao;
            this.layoutControlItem_Tipo_Variacao.Location = new System.Drawing.Point(300, 101);
            this.layoutControlItem_Tipo_Variacao.Name = "layoutControlItem_Tipo_Variacao";
            this.layoutControlItem_Tipo_Variacao.Size = new System.Drawing.Size(128, 24);
            this.layoutControlItem_Tipo_Variacao.Text = " Faixa:";
            this.layoutControlItem_Tipo_Variacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Tipo_Variacao.TextSize = new System.Drawing.Size(30, 13);
            this.layoutControlItem_Tipo_Variacao.TextToControlDistance = 5;
            // 
            // layoutControlItem_Faixa_Valor
            // 
            this.layoutControlItem_Faixa_Valor.Control = this.textEdit_Faixa_Valor;
            this.layoutControlItem_Faixa_Valor.Location = new System.Drawing.Point(428, 101);
            this.layoutControlItem_Faixa_Valor.Name = "layoutControlItem_Faixa_Valor";
            this.layoutControlItem_Faixa_Valor.Size = new System.Drawing.Size(71, 24);
            this.layoutControlItem_Faixa_Valor.TextVisible = false;
            // 
            // layoutControlItem_Faixa_Variacao
            // 
            this.layoutControlItem_Faixa_Variacao.Control = this.textEdit_Faixa_Variacao;
            this.layoutControlItem_Faixa_Variacao.Location = new System.Drawing.Point(499, 101);
            this.layoutControlItem_Faixa_Variacao.Name = "layoutControlItem_Faixa_Variacao";
            this.layoutControlItem_Faixa_Variacao.Size = new System.Drawing.Size(131, 24);
            this.layoutControlItem_Faixa_Variacao.Text = "Variação +/-:";
            this.layoutControlItem_Faixa_Variacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Faixa_Variacao.TextSize = new System.Drawing.Size(64, 13);
            this.layoutControlItem_Faixa_Variacao.TextToControlDistance = 5;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(630, 101);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(41, 24);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 125);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(1209, 10);
            // 
            // uscManutencao_Titulos_Filtro_Hibrido
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_Titulos_Filtro_Hibrido";
            this.Size = new System.Drawing.Size(1406, 439);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Variacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Faixa_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Faixa_Variacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Renegociacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Pagamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Carteira.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Periodo)).EndInit();
            this.panelControl_Periodo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Periodo_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Posicao_Liquidado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Posicao_Pendentes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Posicao_Parcial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pagador.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Periodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Plano_Contas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Variacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Faixa_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Faixa_Variacao)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.TextEdit textEdit_Pagador;
        private DevExpress.XtraEditors.TextEdit textEdit_Observacoes;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Posicao_Liquidado;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Posicao_Pendentes;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Posicao_Parcial;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.PanelControl panelControl_Periodo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Periodo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem14;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Periodo_Tipo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem16;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem19;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Pagamento;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Carteira;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Renegociacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit caltarixFiltro_Plano_Contas_searchLookUpEdit;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Variacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Faixa_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_Faixa_Variacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Plano_Contas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Variacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Faixa_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Faixa_Variacao;
    }
}
