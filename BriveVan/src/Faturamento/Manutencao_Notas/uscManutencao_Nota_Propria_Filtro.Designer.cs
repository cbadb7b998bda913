namespace BriveVan.Faturamento.Manutencao_Notas
{
    partial class uscManutencao_Nota_Propria_Filtro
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

        #region Código gerado pelo Projetista de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.uscMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.layoutControl_Pricipal = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Grupo_Tipo_Movimento_searchLookUpEdit();
            this.caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Usuario_searchLookUpEdit();
            this.comboBoxEdit_UF = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Situacao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Serie = new DevExpress.XtraEditors.ComboBoxEdit();
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
            this.uscFiltro_Filial_searchLookUpEdit_Filial = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.textEdit_Vale_Origem = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Pedido_Origem = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Numero_Nota = new DevExpress.XtraEditors.TextEdit();
            this.radioGroup_Data = new DevExpress.XtraEditors.RadioGroup();
            this.radioGroup_Vendedor = new DevExpress.XtraEditors.RadioGroup();
            this.uscFiltro_Vendedor_Persistencia_Combo_Vendedor = new BriveVan._Componentes.uscFiltro_Vendedor_Persistencia_Combo();
            this.radioGroup_Destinatario = new DevExpress.XtraEditors.RadioGroup();
            this.caltarixPeriodo_Emissao = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.caltarixPersistencia_Combo_Destinatario = new CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Combo();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Pricipal)).BeginInit();
            this.layoutControl_Pricipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Vale_Origem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido_Origem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero_Nota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Vendedor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Destinatario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.layoutControl_Pricipal);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(967, 532);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(1083, 365);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(984, 361);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.uscMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.Name = "uscMenu_Navegacao_Filtro_Container_Principal";
            this.uscMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(1083, 365);
            this.uscMenu_Navegacao_Filtro_Container_Principal.TabIndex = 3;
            // 
            // layoutControl_Pricipal
            // 
            this.layoutControl_Pricipal.Controls.Add(this.caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit);
            this.layoutControl_Pricipal.Controls.Add(this.caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador);
            this.layoutControl_Pricipal.Controls.Add(this.comboBoxEdit_UF);
            this.layoutControl_Pricipal.Controls.Add(this.comboBoxEdit_Situacao);
            this.layoutControl_Pricipal.Controls.Add(this.comboBoxEdit_Serie);
            this.layoutControl_Pricipal.Controls.Add(this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento);
            this.layoutControl_Pricipal.Controls.Add(this.uscFiltro_Filial_searchLookUpEdit_Filial);
            this.layoutControl_Pricipal.Controls.Add(this.textEdit_Vale_Origem);
            this.layoutControl_Pricipal.Controls.Add(this.textEdit_Pedido_Origem);
            this.layoutControl_Pricipal.Controls.Add(this.textEdit_Numero_Nota);
            this.layoutControl_Pricipal.Controls.Add(this.radioGroup_Data);
            this.layoutControl_Pricipal.Controls.Add(this.radioGroup_Vendedor);
            this.layoutControl_Pricipal.Controls.Add(this.uscFiltro_Vendedor_Persistencia_Combo_Vendedor);
            this.layoutControl_Pricipal.Controls.Add(this.radioGroup_Destinatario);
            this.layoutControl_Pricipal.Controls.Add(this.caltarixPeriodo_Emissao);
            this.layoutControl_Pricipal.Controls.Add(this.caltarixPersistencia_Combo_Destinatario);
            this.layoutControl_Pricipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Pricipal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Pricipal.Name = "layoutControl_Pricipal";
            this.layoutControl_Pricipal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(394, 316, 650, 400);
            this.layoutControl_Pricipal.Root = this.Root;
            this.layoutControl_Pricipal.Size = new System.Drawing.Size(967, 532);
            this.layoutControl_Pricipal.TabIndex = 5;
            this.layoutControl_Pricipal.Text = "layoutControl1";
            // 
            // caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit
            // 
            this.caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit.Grupo = "";
            this.caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit.Location = new System.Drawing.Point(128, 232);
            this.caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit.Name = "caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit";
            this.caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit.Size = new System.Drawing.Size(266, 20);
            this.caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit.TabIndex = 46;
            // 
            // caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador
            // 
            this.caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador.Location = new System.Drawing.Point(128, 283);
            this.caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador.Name = "caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador";
            this.caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador.Size = new System.Drawing.Size(265, 20);
            this.caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador.TabIndex = 45;
            this.caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador.Usuario = null;
            // 
            // comboBoxEdit_UF
            // 
            this.comboBoxEdit_UF.Location = new System.Drawing.Point(485, 129);
            this.comboBoxEdit_UF.Name = "comboBoxEdit_UF";
            this.comboBoxEdit_UF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_UF.Size = new System.Drawing.Size(228, 20);
            this.comboBoxEdit_UF.StyleController = this.layoutControl_Pricipal;
            this.comboBoxEdit_UF.TabIndex = 44;
            // 
            // comboBoxEdit_Situacao
            // 
            this.comboBoxEdit_Situacao.Location = new System.Drawing.Point(485, 76);
            this.comboBoxEdit_Situacao.Name = "comboBoxEdit_Situacao";
            this.comboBoxEdit_Situacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Situacao.Size = new System.Drawing.Size(228, 20);
            this.comboBoxEdit_Situacao.StyleController = this.layoutControl_Pricipal;
            this.comboBoxEdit_Situacao.TabIndex = 43;
            // 
            // comboBoxEdit_Serie
            // 
            this.comboBoxEdit_Serie.Location = new System.Drawing.Point(485, 100);
            this.comboBoxEdit_Serie.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxEdit_Serie.Name = "comboBoxEdit_Serie";
            this.comboBoxEdit_Serie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Serie.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Serie.Size = new System.Drawing.Size(228, 20);
            this.comboBoxEdit_Serie.TabIndex = 42;
            // 
            // uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento
            // 
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.CALTARIX_Permitir_Opcao_Todos = true;
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.CALTARIX_Tipo_Movimento = null;
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.Location = new System.Drawing.Point(485, 52);
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.Margin = new System.Windows.Forms.Padding(2);
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.Name = "uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento";
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.Size = new System.Drawing.Size(228, 20);
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.TabIndex = 41;
            // 
            // uscFiltro_Filial_searchLookUpEdit_Filial
            // 
            this.uscFiltro_Filial_searchLookUpEdit_Filial.Filial = null;
            this.uscFiltro_Filial_searchLookUpEdit_Filial.Location = new System.Drawing.Point(448, 2);
            this.uscFiltro_Filial_searchLookUpEdit_Filial.Margin = new System.Windows.Forms.Padding(2);
            this.uscFiltro_Filial_searchLookUpEdit_Filial.Name = "uscFiltro_Filial_searchLookUpEdit_Filial";
            this.uscFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Permitir_Opcao_Todos = true;
            this.uscFiltro_Filial_searchLookUpEdit_Filial.Size = new System.Drawing.Size(484, 20);
            this.uscFiltro_Filial_searchLookUpEdit_Filial.TabIndex = 40;
            // 
            // textEdit_Vale_Origem
            // 
            this.textEdit_Vale_Origem.Location = new System.Drawing.Point(596, 153);
            this.textEdit_Vale_Origem.Name = "textEdit_Vale_Origem";
            this.textEdit_Vale_Origem.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Vale_Origem.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Vale_Origem.Size = new System.Drawing.Size(117, 20);
            this.textEdit_Vale_Origem.StyleController = this.layoutControl_Pricipal;
            this.textEdit_Vale_Origem.TabIndex = 39;
            // 
            // textEdit_Pedido_Origem
            // 
            this.textEdit_Pedido_Origem.Location = new System.Drawing.Point(817, 158);
            this.textEdit_Pedido_Origem.Name = "textEdit_Pedido_Origem";
            this.textEdit_Pedido_Origem.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Pedido_Origem.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Pedido_Origem.Size = new System.Drawing.Size(115, 20);
            this.textEdit_Pedido_Origem.StyleController = this.layoutControl_Pricipal;
            this.textEdit_Pedido_Origem.TabIndex = 38;
            // 
            // textEdit_Numero_Nota
            // 
            this.textEdit_Numero_Nota.Location = new System.Drawing.Point(817, 134);
            this.textEdit_Numero_Nota.Name = "textEdit_Numero_Nota";
            this.textEdit_Numero_Nota.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Numero_Nota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Numero_Nota.Size = new System.Drawing.Size(115, 20);
            this.textEdit_Numero_Nota.StyleController = this.layoutControl_Pricipal;
            this.textEdit_Numero_Nota.TabIndex = 37;
            // 
            // radioGroup_Data
            // 
            this.radioGroup_Data.EditValue = "EMISSAO";
            this.radioGroup_Data.Location = new System.Drawing.Point(725, 50);
            this.radioGroup_Data.Name = "radioGroup_Data";
            this.radioGroup_Data.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Left;
            this.radioGroup_Data.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("EMISSAO", "Emissão"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("SAIDA", "Saída"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("SAIDA_REAL", "Saída Real")});
            this.radioGroup_Data.Size = new System.Drawing.Size(204, 26);
            this.radioGroup_Data.StyleController = this.layoutControl_Pricipal;
            this.radioGroup_Data.TabIndex = 32;
            // 
            // radioGroup_Vendedor
            // 
            this.radioGroup_Vendedor.EditValue = "NOTA";
            this.radioGroup_Vendedor.Location = new System.Drawing.Point(5, 102);
            this.radioGroup_Vendedor.Name = "radioGroup_Vendedor";
            this.radioGroup_Vendedor.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Left;
            this.radioGroup_Vendedor.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("NOTA", "Atrelado à Nota Fiscal"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CADASTRO", "Atrelado do Cadastro do Cliente")});
            this.radioGroup_Vendedor.Size = new System.Drawing.Size(403, 25);
            this.radioGroup_Vendedor.StyleController = this.layoutControl_Pricipal;
            this.radioGroup_Vendedor.TabIndex = 30;
            // 
            // uscFiltro_Vendedor_Persistencia_Combo_Vendedor
            // 
            this.uscFiltro_Vendedor_Persistencia_Combo_Vendedor.CALTARIX_Permitir_Inativos = false;
            this.uscFiltro_Vendedor_Persistencia_Combo_Vendedor.Location = new System.Drawing.Point(5, 131);
            this.uscFiltro_Vendedor_Persistencia_Combo_Vendedor.Name = "uscFiltro_Vendedor_Persistencia_Combo_Vendedor";
            this.uscFiltro_Vendedor_Persistencia_Combo_Vendedor.Size = new System.Drawing.Size(403, 43);
            this.uscFiltro_Vendedor_Persistencia_Combo_Vendedor.TabIndex = 29;
            // 
            // radioGroup_Destinatario
            // 
            this.radioGroup_Destinatario.EditValue = "CLIENTE";
            this.radioGroup_Destinatario.Location = new System.Drawing.Point(5, 26);
            this.radioGroup_Destinatario.Name = "radioGroup_Destinatario";
            this.radioGroup_Destinatario.Properties.Columns = 1;
            this.radioGroup_Destinatario.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Left;
            this.radioGroup_Destinatario.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CLIENTE", "Cliente"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Fornecedor", "Fornecedor")});
            this.radioGroup_Destinatario.Size = new System.Drawing.Size(91, 45);
            this.radioGroup_Destinatario.StyleController = this.layoutControl_Pricipal;
            this.radioGroup_Destinatario.TabIndex = 5;
            // 
            // caltarixPeriodo_Emissao
            // 
            this.caltarixPeriodo_Emissao.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo_Emissao.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo_Emissao.Location = new System.Drawing.Point(725, 80);
            this.caltarixPeriodo_Emissao.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo_Emissao.Name = "caltarixPeriodo_Emissao";
            this.caltarixPeriodo_Emissao.Size = new System.Drawing.Size(204, 43);
            this.caltarixPeriodo_Emissao.TabIndex = 1;
            // 
            // caltarixPersistencia_Combo_Destinatario
            // 
            this.caltarixPersistencia_Combo_Destinatario.CALTARIX_Codigo_MaxLength = 0;
            this.caltarixPersistencia_Combo_Destinatario.CALTARIX_Codigo_Size = 8;
            this.caltarixPersistencia_Combo_Destinatario.Location = new System.Drawing.Point(100, 26);
            this.caltarixPersistencia_Combo_Destinatario.Name = "caltarixPersistencia_Combo_Destinatario";
            this.caltarixPersistencia_Combo_Destinatario.Size = new System.Drawing.Size(308, 43);
            this.caltarixPersistencia_Combo_Destinatario.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup2,
            this.emptySpaceItem1,
            this.layoutControlGroup3,
            this.emptySpaceItem3,
            this.layoutControlGroup4,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.emptySpaceItem6,
            this.layoutControlGroup5,
            this.layoutControlGroup6,
            this.layoutControlItem15});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(967, 532);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlGroup1.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(413, 76);
            this.layoutControlGroup1.Text = "Destinatário";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.caltarixPersistencia_Combo_Destinatario;
            this.layoutControlItem1.Location = new System.Drawing.Point(95, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(312, 49);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(312, 49);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(312, 49);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.radioGroup_Destinatario;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(95, 0);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(95, 38);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(95, 49);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlGroup2.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 76);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(413, 104);
            this.layoutControlGroup2.Text = "Vendedor 1";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.uscFiltro_Vendedor_Persistencia_Combo_Vendedor;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 29);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 48);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(104, 48);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(407, 48);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.radioGroup_Vendedor;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 29);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(150, 29);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(407, 29);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(934, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(33, 180);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlGroup3.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem16,
            this.layoutControlItem6,
            this.layoutControlItem17,
            this.layoutControlItem8,
            this.layoutControlItem14,
            this.emptySpaceItem8});
            this.layoutControlGroup3.Location = new System.Drawing.Point(413, 24);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup3.Size = new System.Drawing.Size(307, 156);
            this.layoutControlGroup3.Text = "Filtros Diversos";
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(297, 24);
            this.layoutControlItem16.Text = "Movimento:";
            this.layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem16.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.comboBoxEdit_Serie;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(297, 29);
            this.layoutControlItem6.Text = "Série:";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.comboBoxEdit_Situacao;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(297, 24);
            this.layoutControlItem17.Text = "Situação:";
            this.layoutControlItem17.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem17.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.comboBoxEdit_UF;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 77);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(297, 24);
            this.layoutControlItem8.Text = "UF Destino:";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 308);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(967, 224);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlGroup4.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem7});
            this.layoutControlGroup4.Location = new System.Drawing.Point(720, 24);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(214, 108);
            this.layoutControlGroup4.Text = "Período";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.caltarixPeriodo_Emissao;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(208, 51);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.radioGroup_Data;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(208, 0);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(208, 30);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(208, 30);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.textEdit_Numero_Nota;
            this.layoutControlItem12.Location = new System.Drawing.Point(720, 132);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(214, 24);
            this.layoutControlItem12.Text = "Nota Específica:";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(90, 13);
            this.layoutControlItem12.TextToControlDistance = 5;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.textEdit_Pedido_Origem;
            this.layoutControlItem13.Location = new System.Drawing.Point(720, 156);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(214, 24);
            this.layoutControlItem13.Text = "Pedido de Origem:";
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(90, 13);
            this.layoutControlItem13.TextToControlDistance = 5;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.textEdit_Vale_Origem;
            this.layoutControlItem14.Location = new System.Drawing.Point(95, 101);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(202, 24);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(202, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(202, 24);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Text = "Vale de Origem:";
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(76, 13);
            this.layoutControlItem14.TextToControlDistance = 5;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 180);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(0, 26);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(10, 26);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(967, 26);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItem15.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem15.Control = this.uscFiltro_Filial_searchLookUpEdit_Filial;
            this.layoutControlItem15.CustomizationFormText = "Filial Atual:";
            this.layoutControlItem15.Location = new System.Drawing.Point(413, 0);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(521, 24);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(521, 24);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(521, 24);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.Text = "Filial:";
            this.layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(28, 13);
            this.layoutControlItem15.TextToControlDistance = 5;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.emptySpaceItem5});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 257);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.Size = new System.Drawing.Size(967, 51);
            this.layoutControlGroup5.Text = "Filtros do Pedido de Venda de Origem";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(392, 24);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(392, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(392, 24);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Usuário Criador:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(111, 13);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.Location = new System.Drawing.Point(392, 0);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(569, 24);
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.emptySpaceItem7});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 206);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup6.Size = new System.Drawing.Size(967, 51);
            this.layoutControlGroup6.Text = "Mais Filtros";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(393, 24);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(393, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(393, 24);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "Grupo Tipo Movimento:";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(111, 13);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.Location = new System.Drawing.Point(393, 0);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(568, 24);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.Location = new System.Drawing.Point(0, 101);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(95, 24);
            // 
            // uscManutencao_Nota_Propria_Filtro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.uscMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_Nota_Propria_Filtro";
            this.Size = new System.Drawing.Size(1083, 365);
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Pricipal)).EndInit();
            this.layoutControl_Pricipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Vale_Origem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido_Origem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero_Nota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Vendedor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Destinatario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container uscMenu_Navegacao_Filtro_Container_Principal;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo_Emissao;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Pricipal;
        private CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Combo caltarixPersistencia_Combo_Destinatario;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Destinatario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Vendedor;
        private BriveVan._Componentes.uscFiltro_Vendedor_Persistencia_Combo uscFiltro_Vendedor_Persistencia_Combo_Vendedor;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Data;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit textEdit_Vale_Origem;
        private DevExpress.XtraEditors.TextEdit textEdit_Pedido_Origem;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero_Nota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit uscFiltro_Filial_searchLookUpEdit_Filial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Situacao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Serie;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_UF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Usuario_searchLookUpEdit caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Grupo_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
    }
}
