namespace BriveVan.Producao.Manutencao_OP
{
    partial class uscManutencao_OP_Filtro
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_OP_Filtro));
            this.caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.layoutControl_Filtros = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_Produto = new DevExpress.XtraEditors.PanelControl();
            this.radioGroup_Item = new DevExpress.XtraEditors.RadioGroup();
            this.checkButton_Produto_Item_Componente = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Produto_Item_Fabricado = new DevExpress.XtraEditors.CheckButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.checkButton_Produto_Nao_Exibir = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Produto_Exibir = new DevExpress.XtraEditors.CheckButton();
            this.panelControl_Item_Descricao = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_Descricao_Parcial = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Descricao_Parcial = new DevExpress.XtraEditors.TextEdit();
            this.panelControl_Item_Cadastro = new DevExpress.XtraEditors.PanelControl();
            this.caltarixFiltro_Produto_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            this.checkEdit_Grade = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroup_Programacao = new DevExpress.XtraEditors.RadioGroup();
            this.comboBoxEdit_Posicao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Tipo_OP = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Pedido_Cliente = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nosso_Pedido = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_OP = new DevExpress.XtraEditors.TextEdit();
            this.checkButton_Periodo_Previsao = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Periodo_Conclusao = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Periodo_Emissao = new DevExpress.XtraEditors.CheckButton();
            this.caltarixPeriodo_OP = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup_Periodo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_OP = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Rota = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Classificacao = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Apenas_Em_Quarentena = new DevExpress.XtraEditors.CheckEdit();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.caltarixErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro(this.components);
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.emptySpaceItem_Separador = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixPeriodo_Apontamento = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.checkEdit_Somente_Aberto_Coletor = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup_Apontamento = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Apontamento_Periodo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Apontamento_Coletor = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Apontamento = new DevExpress.XtraLayout.EmptySpaceItem();
            this.checkButton_Programacao_Emissao = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Programacao_Conclusao = new DevExpress.XtraEditors.CheckButton();
            this.caltarixPeriodo_Programacao = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.layoutControlGroup_Programacao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Programacao_Emissao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Programacao_Conclusao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Programacao_Periodo = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Filtros)).BeginInit();
            this.layoutControl_Filtros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Produto)).BeginInit();
            this.panelControl_Produto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Item.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Item_Descricao)).BeginInit();
            this.panelControl_Item_Descricao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Descricao_Parcial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao_Parcial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Item_Cadastro)).BeginInit();
            this.panelControl_Item_Cadastro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Grade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Programacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Posicao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_OP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido_Cliente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nosso_Pedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Periodo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_OP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Rota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Classificacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Apenas_Em_Quarentena.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Separador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Somente_Aberto_Coletor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Apontamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Apontamento_Periodo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Apontamento_Coletor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Apontamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Programacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Programacao_Emissao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Programacao_Conclusao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Programacao_Periodo)).BeginInit();
            this.SuspendLayout();
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            resources.ApplyResources(this.caltarixMenu_Navegacao_Filtro_Container_Principal, "caltarixMenu_Navegacao_Filtro_Container_Principal");
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.layoutControl_Filtros);
            resources.ApplyResources(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel, "caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel");
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            resources.ApplyResources(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo, "caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo");
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            resources.ApplyResources(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl, "caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl");
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            // 
            // layoutControl_Filtros
            // 
            this.layoutControl_Filtros.Controls.Add(this.panelControl_Produto);
            this.layoutControl_Filtros.Controls.Add(this.radioGroup_Programacao);
            this.layoutControl_Filtros.Controls.Add(this.comboBoxEdit_Posicao);
            this.layoutControl_Filtros.Controls.Add(this.comboBoxEdit_Tipo_OP);
            this.layoutControl_Filtros.Controls.Add(this.textEdit_Pedido_Cliente);
            this.layoutControl_Filtros.Controls.Add(this.textEdit_Nosso_Pedido);
            this.layoutControl_Filtros.Controls.Add(this.textEdit_OP);
            this.layoutControl_Filtros.Controls.Add(this.checkButton_Periodo_Previsao);
            this.layoutControl_Filtros.Controls.Add(this.checkButton_Periodo_Conclusao);
            this.layoutControl_Filtros.Controls.Add(this.checkButton_Periodo_Emissao);
            this.layoutControl_Filtros.Controls.Add(this.caltarixPeriodo_OP);
            this.layoutControl_Filtros.Controls.Add(this.caltarixPeriodo_Apontamento);
            this.layoutControl_Filtros.Controls.Add(this.checkEdit_Somente_Aberto_Coletor);
            this.layoutControl_Filtros.Controls.Add(this.checkButton_Programacao_Emissao);
            this.layoutControl_Filtros.Controls.Add(this.checkButton_Programacao_Conclusao);
            this.layoutControl_Filtros.Controls.Add(this.caltarixPeriodo_Programacao);
            resources.ApplyResources(this.layoutControl_Filtros, "layoutControl_Filtros");
            this.layoutControl_Filtros.Name = "layoutControl_Filtros";
            this.layoutControl_Filtros.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(355, 1388, 650, 400);
            this.layoutControl_Filtros.Root = this.Root;
            // 
            // panelControl_Produto
            // 
            this.panelControl_Produto.Controls.Add(this.radioGroup_Item);
            this.panelControl_Produto.Controls.Add(this.checkButton_Produto_Item_Componente);
            this.panelControl_Produto.Controls.Add(this.checkButton_Produto_Item_Fabricado);
            this.panelControl_Produto.Controls.Add(this.labelControl3);
            this.panelControl_Produto.Controls.Add(this.checkButton_Produto_Nao_Exibir);
            this.panelControl_Produto.Controls.Add(this.checkButton_Produto_Exibir);
            this.panelControl_Produto.Controls.Add(this.panelControl_Item_Descricao);
            this.panelControl_Produto.Controls.Add(this.panelControl_Item_Cadastro);
            resources.ApplyResources(this.panelControl_Produto, "panelControl_Produto");
            this.panelControl_Produto.Name = "panelControl_Produto";
            // 
            // radioGroup_Item
            // 
            resources.ApplyResources(this.radioGroup_Item, "radioGroup_Item");
            this.radioGroup_Item.Name = "radioGroup_Item";
            this.radioGroup_Item.Properties.Columns = 1;
            this.radioGroup_Item.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup_Item.Properties.Items"), resources.GetString("radioGroup_Item.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup_Item.Properties.Items2"), resources.GetString("radioGroup_Item.Properties.Items3"))});
            // 
            // checkButton_Produto_Item_Componente
            // 
            this.checkButton_Produto_Item_Componente.GroupIndex = 2;
            resources.ApplyResources(this.checkButton_Produto_Item_Componente, "checkButton_Produto_Item_Componente");
            this.checkButton_Produto_Item_Componente.Name = "checkButton_Produto_Item_Componente";
            this.checkButton_Produto_Item_Componente.StyleController = this.layoutControl_Filtros;
            this.checkButton_Produto_Item_Componente.TabStop = false;
            // 
            // checkButton_Produto_Item_Fabricado
            // 
            this.checkButton_Produto_Item_Fabricado.Checked = true;
            this.checkButton_Produto_Item_Fabricado.GroupIndex = 2;
            resources.ApplyResources(this.checkButton_Produto_Item_Fabricado, "checkButton_Produto_Item_Fabricado");
            this.checkButton_Produto_Item_Fabricado.Name = "checkButton_Produto_Item_Fabricado";
            this.checkButton_Produto_Item_Fabricado.StyleController = this.layoutControl_Filtros;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // checkButton_Produto_Nao_Exibir
            // 
            this.checkButton_Produto_Nao_Exibir.GroupIndex = 1;
            resources.ApplyResources(this.checkButton_Produto_Nao_Exibir, "checkButton_Produto_Nao_Exibir");
            this.checkButton_Produto_Nao_Exibir.Name = "checkButton_Produto_Nao_Exibir";
            this.checkButton_Produto_Nao_Exibir.StyleController = this.layoutControl_Filtros;
            this.checkButton_Produto_Nao_Exibir.TabStop = false;
            // 
            // checkButton_Produto_Exibir
            // 
            this.checkButton_Produto_Exibir.Checked = true;
            this.checkButton_Produto_Exibir.GroupIndex = 1;
            resources.ApplyResources(this.checkButton_Produto_Exibir, "checkButton_Produto_Exibir");
            this.checkButton_Produto_Exibir.Name = "checkButton_Produto_Exibir";
            this.checkButton_Produto_Exibir.StyleController = this.layoutControl_Filtros;
            // 
            // panelControl_Item_Descricao
            // 
            this.panelControl_Item_Descricao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Item_Descricao.Controls.Add(this.simpleButton_Remover);
            this.panelControl_Item_Descricao.Controls.Add(this.simpleButton_Adicionar);
            this.panelControl_Item_Descricao.Controls.Add(this.comboBoxEdit_Descricao_Parcial);
            this.panelControl_Item_Descricao.Controls.Add(this.textEdit_Descricao_Parcial);
            resources.ApplyResources(this.panelControl_Item_Descricao, "panelControl_Item_Descricao");
            this.panelControl_Item_Descricao.Name = "panelControl_Item_Descricao";
            // 
            // simpleButton_Remover
            // 
            resources.ApplyResources(this.simpleButton_Remover, "simpleButton_Remover");
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            // 
            // simpleButton_Adicionar
            // 
            resources.ApplyResources(this.simpleButton_Adicionar, "simpleButton_Adicionar");
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            // 
            // comboBoxEdit_Descricao_Parcial
            // 
            resources.ApplyResources(this.comboBoxEdit_Descricao_Parcial, "comboBoxEdit_Descricao_Parcial");
            this.comboBoxEdit_Descricao_Parcial.Name = "comboBoxEdit_Descricao_Parcial";
            this.comboBoxEdit_Descricao_Parcial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Descricao_Parcial.Properties.Buttons"))))});
            // 
            // textEdit_Descricao_Parcial
            // 
            resources.ApplyResources(this.textEdit_Descricao_Parcial, "textEdit_Descricao_Parcial");
            this.textEdit_Descricao_Parcial.Name = "textEdit_Descricao_Parcial";
            // 
            // panelControl_Item_Cadastro
            // 
            this.panelControl_Item_Cadastro.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Item_Cadastro.Controls.Add(this.caltarixFiltro_Produto_Persistencia_Single);
            this.panelControl_Item_Cadastro.Controls.Add(this.checkEdit_Grade);
            resources.ApplyResources(this.panelControl_Item_Cadastro, "panelControl_Item_Cadastro");
            this.panelControl_Item_Cadastro.Name = "panelControl_Item_Cadastro";
            // 
            // caltarixFiltro_Produto_Persistencia_Single
            // 
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto = null;
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_ReadOnly = false;
            resources.ApplyResources(this.caltarixFiltro_Produto_Persistencia_Single, "caltarixFiltro_Produto_Persistencia_Single");
            this.caltarixFiltro_Produto_Persistencia_Single.Name = "caltarixFiltro_Produto_Persistencia_Single";
            // 
            // checkEdit_Grade
            // 
            resources.ApplyResources(this.checkEdit_Grade, "checkEdit_Grade");
            this.checkEdit_Grade.Name = "checkEdit_Grade";
            this.checkEdit_Grade.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEdit_Grade.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEdit_Grade.Properties.Caption = resources.GetString("checkEdit_Grade.Properties.Caption");
            // 
            // radioGroup_Programacao
            // 
            resources.ApplyResources(this.radioGroup_Programacao, "radioGroup_Programacao");
            this.radioGroup_Programacao.Name = "radioGroup_Programacao";
            this.radioGroup_Programacao.Properties.Columns = 1;
            this.radioGroup_Programacao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup_Programacao.Properties.Items"), resources.GetString("radioGroup_Programacao.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup_Programacao.Properties.Items2"), resources.GetString("radioGroup_Programacao.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup_Programacao.Properties.Items4"), resources.GetString("radioGroup_Programacao.Properties.Items5")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup_Programacao.Properties.Items6"), resources.GetString("radioGroup_Programacao.Properties.Items7"))});
            this.radioGroup_Programacao.Properties.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.radioGroup_Programacao.StyleController = this.layoutControl_Filtros;
            // 
            // comboBoxEdit_Posicao
            // 
            resources.ApplyResources(this.comboBoxEdit_Posicao, "comboBoxEdit_Posicao");
            this.comboBoxEdit_Posicao.Name = "comboBoxEdit_Posicao";
            this.comboBoxEdit_Posicao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Posicao.Properties.Buttons"))))});
            this.comboBoxEdit_Posicao.StyleController = this.layoutControl_Filtros;
            // 
            // comboBoxEdit_Tipo_OP
            // 
            resources.ApplyResources(this.comboBoxEdit_Tipo_OP, "comboBoxEdit_Tipo_OP");
            this.comboBoxEdit_Tipo_OP.Name = "comboBoxEdit_Tipo_OP";
            this.comboBoxEdit_Tipo_OP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Tipo_OP.Properties.Buttons"))))});
            this.comboBoxEdit_Tipo_OP.StyleController = this.layoutControl_Filtros;
            // 
            // textEdit_Pedido_Cliente
            // 
            resources.ApplyResources(this.textEdit_Pedido_Cliente, "textEdit_Pedido_Cliente");
            this.textEdit_Pedido_Cliente.Name = "textEdit_Pedido_Cliente";
            this.textEdit_Pedido_Cliente.StyleController = this.layoutControl_Filtros;
            // 
            // textEdit_Nosso_Pedido
            // 
            resources.ApplyResources(this.textEdit_Nosso_Pedido, "textEdit_Nosso_Pedido");
            this.textEdit_Nosso_Pedido.Name = "textEdit_Nosso_Pedido";
            this.textEdit_Nosso_Pedido.StyleController = this.layoutControl_Filtros;
            // 
            // textEdit_OP
            // 
            resources.ApplyResources(this.textEdit_OP, "textEdit_OP");
            this.textEdit_OP.Name = "textEdit_OP";
            this.textEdit_OP.StyleController = this.layoutControl_Filtros;
            // 
            // checkButton_Periodo_Previsao
            // 
            this.checkButton_Periodo_Previsao.GroupIndex = 0;
            resources.ApplyResources(this.checkButton_Periodo_Previsao, "checkButton_Periodo_Previsao");
            this.checkButton_Periodo_Previsao.Name = "checkButton_Periodo_Previsao";
            this.checkButton_Periodo_Previsao.StyleController = this.layoutControl_Filtros;
            this.checkButton_Periodo_Previsao.TabStop = false;
            // 
            // checkButton_Periodo_Conclusao
            // 
            this.checkButton_Periodo_Conclusao.GroupIndex = 0;
            resources.ApplyResources(this.checkButton_Periodo_Conclusao, "checkButton_Periodo_Conclusao");
            this.checkButton_Periodo_Conclusao.Name = "checkButton_Periodo_Conclusao";
            this.checkButton_Periodo_Conclusao.StyleController = this.layoutControl_Filtros;
            this.checkButton_Periodo_Conclusao.TabStop = false;
            // 
            // checkButton_Periodo_Emissao
            // 
            this.checkButton_Periodo_Emissao.Checked = true;
            this.checkButton_Periodo_Emissao.GroupIndex = 0;
            resources.ApplyResources(this.checkButton_Periodo_Emissao, "checkButton_Periodo_Emissao");
            this.checkButton_Periodo_Emissao.Name = "checkButton_Periodo_Emissao";
            this.checkButton_Periodo_Emissao.StyleController = this.layoutControl_Filtros;
            // 
            // caltarixPeriodo_OP
            // 
            this.caltarixPeriodo_OP.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo_OP.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo_OP.CALTARIX_Exibir_Atalho = true;
            resources.ApplyResources(this.caltarixPeriodo_OP, "caltarixPeriodo_OP");
            this.caltarixPeriodo_OP.Name = "caltarixPeriodo_OP";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this.layoutControlGroup_Periodo,
            this.layoutControlGroup_OP,
            this.layoutControlGroup2,
            this.layoutControlGroup1,
            this.layoutControlGroup3,
            this.layoutControlGroup4,
            this.emptySpaceItem5,
            this.layoutControlGroup5,
            this.layoutControlItem11,
            this.emptySpaceItem_Separador,
            this.layoutControlGroup_Apontamento,
            this.emptySpaceItem_Apontamento,
            this.layoutControlGroup_Programacao});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1009, 448);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(226, 138);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(783, 310);
            // 
            // layoutControlGroup_Periodo
            // 
            resources.ApplyResources(this.layoutControlGroup_Periodo, "layoutControlGroup_Periodo");
            this.layoutControlGroup_Periodo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.layoutControlItem2});
            this.layoutControlGroup_Periodo.Location = new System.Drawing.Point(0, 49);
            this.layoutControlGroup_Periodo.Name = "layoutControlGroup_Periodo";
            this.layoutControlGroup_Periodo.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Periodo.Size = new System.Drawing.Size(226, 75);
            this.layoutControlGroup_Periodo.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup_Periodo.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.caltarixPeriodo_OP;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(222, 45);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(222, 45);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(222, 45);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkButton_Periodo_Previsao;
            this.layoutControlItem4.Location = new System.Drawing.Point(143, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(52, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(79, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkButton_Periodo_Conclusao;
            this.layoutControlItem3.Location = new System.Drawing.Point(71, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(72, 26);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(72, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(72, 26);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkButton_Periodo_Emissao;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(71, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(71, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(71, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup_OP
            // 
            this.layoutControlGroup_OP.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.layoutControlGroup_OP.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_OP.Name = "layoutControlGroup_OP";
            this.layoutControlGroup_OP.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_OP.Size = new System.Drawing.Size(137, 49);
            this.layoutControlGroup_OP.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            resources.ApplyResources(this.layoutControlGroup_OP, "layoutControlGroup_OP");
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEdit_OP;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(133, 0);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(133, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(133, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6});
            this.layoutControlGroup2.Location = new System.Drawing.Point(137, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(112, 49);
            this.layoutControlGroup2.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEdit_Nosso_Pedido;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(108, 24);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(108, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(108, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7});
            this.layoutControlGroup1.Location = new System.Drawing.Point(249, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(132, 49);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEdit_Pedido_Cliente;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(128, 24);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(128, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(128, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8});
            this.layoutControlGroup3.Location = new System.Drawing.Point(381, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(207, 49);
            this.layoutControlGroup3.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            resources.ApplyResources(this.layoutControlGroup3, "layoutControlGroup3");
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.comboBoxEdit_Tipo_OP;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(203, 0);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(203, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(203, 24);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9});
            this.layoutControlGroup4.Location = new System.Drawing.Point(588, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(236, 49);
            this.layoutControlGroup4.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            resources.ApplyResources(this.layoutControlGroup4, "layoutControlGroup4");
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.comboBoxEdit_Posicao;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(232, 24);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(232, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(232, 24);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.Location = new System.Drawing.Point(999, 0);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(10, 124);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10});
            this.layoutControlGroup5.Location = new System.Drawing.Point(824, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.Size = new System.Drawing.Size(175, 124);
            this.layoutControlGroup5.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            resources.ApplyResources(this.layoutControlGroup5, "layoutControlGroup5");
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.radioGroup_Programacao;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(171, 99);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(171, 99);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(171, 99);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.panelControl_Produto;
            this.layoutControlItem11.Location = new System.Drawing.Point(226, 49);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(598, 75);
            this.layoutControlItem11.TextVisible = false;
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.labelControl2);
            this.panelControl_Opcoes_Grid.Controls.Add(this.comboBoxEdit_Rota);
            this.panelControl_Opcoes_Grid.Controls.Add(this.labelControl1);
            this.panelControl_Opcoes_Grid.Controls.Add(this.textEdit_Classificacao);
            this.panelControl_Opcoes_Grid.Controls.Add(this.checkEdit_Apenas_Em_Quarentena);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            resources.ApplyResources(this.panelControl_Opcoes_Grid, "panelControl_Opcoes_Grid");
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // comboBoxEdit_Rota
            // 
            resources.ApplyResources(this.comboBoxEdit_Rota, "comboBoxEdit_Rota");
            this.comboBoxEdit_Rota.Name = "comboBoxEdit_Rota";
            this.comboBoxEdit_Rota.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Rota.Properties.Buttons"))))});
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // textEdit_Classificacao
            // 
            resources.ApplyResources(this.textEdit_Classificacao, "textEdit_Classificacao");
            this.textEdit_Classificacao.Name = "textEdit_Classificacao";
            // 
            // checkEdit_Apenas_Em_Quarentena
            // 
            resources.ApplyResources(this.checkEdit_Apenas_Em_Quarentena, "checkEdit_Apenas_Em_Quarentena");
            this.checkEdit_Apenas_Em_Quarentena.Name = "checkEdit_Apenas_Em_Quarentena";
            this.checkEdit_Apenas_Em_Quarentena.Properties.Caption = resources.GetString("checkEdit_Apenas_Em_Quarentena.Properties.Caption");
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            resources.ApplyResources(this.caltarixOpcoesGridView_Principal, "caltarixOpcoesGridView_Principal");
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("setdetaillevel", "image://svgimages/spreadsheet/setdetaillevel.svg");
            this.svgImageCollection.Add("bo_audit_changehistory", "image://svgimages/business objects/bo_audit_changehistory.svg");
            // 
            // emptySpaceItem_Separador
            // 
            this.emptySpaceItem_Separador.Location = new System.Drawing.Point(0, 124);
            this.emptySpaceItem_Separador.MaxSize = new System.Drawing.Size(0, 14);
            this.emptySpaceItem_Separador.MinSize = new System.Drawing.Size(10, 14);
            this.emptySpaceItem_Separador.Name = "emptySpaceItem_Separador";
            this.emptySpaceItem_Separador.Size = new System.Drawing.Size(1009, 14);
            this.emptySpaceItem_Separador.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // caltarixPeriodo_Apontamento
            // 
            this.caltarixPeriodo_Apontamento.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo_Apontamento.Location = new System.Drawing.Point(4, 163);
            this.caltarixPeriodo_Apontamento.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.caltarixPeriodo_Apontamento.Name = "caltarixPeriodo_Apontamento";
            this.caltarixPeriodo_Apontamento.Size = new System.Drawing.Size(218, 41);
            this.caltarixPeriodo_Apontamento.TabIndex = 20;
            // 
            // checkEdit_Somente_Aberto_Coletor
            // 
            this.checkEdit_Somente_Aberto_Coletor.Location = new System.Drawing.Point(4, 208);
            this.checkEdit_Somente_Aberto_Coletor.Name = "checkEdit_Somente_Aberto_Coletor";
            this.checkEdit_Somente_Aberto_Coletor.Properties.Caption = "Só os abertos no coletor";
            this.checkEdit_Somente_Aberto_Coletor.Size = new System.Drawing.Size(218, 20);
            this.checkEdit_Somente_Aberto_Coletor.StyleController = this.layoutControl_Filtros;
            this.checkEdit_Somente_Aberto_Coletor.TabIndex = 21;
            this.checkEdit_Somente_Aberto_Coletor.ToolTip = "Exibe somente apontamentos com tempo iniciado no coletor e ainda sem data e hora de conclusão.";
            // 
            // layoutControlGroup_Apontamento
            // 
            this.layoutControlGroup_Apontamento.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Apontamento_Periodo,
            this.layoutControlItem_Apontamento_Coletor});
            this.layoutControlGroup_Apontamento.Location = new System.Drawing.Point(0, 138);
            this.layoutControlGroup_Apontamento.Name = "layoutControlGroup_Apontamento";
            this.layoutControlGroup_Apontamento.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Apontamento.Size = new System.Drawing.Size(226, 94);
            this.layoutControlGroup_Apontamento.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup_Apontamento.Text = "Apontamento - Período";
            // 
            // layoutControlItem_Apontamento_Periodo
            // 
            this.layoutControlItem_Apontamento_Periodo.Control = this.caltarixPeriodo_Apontamento;
            this.layoutControlItem_Apontamento_Periodo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Apontamento_Periodo.MaxSize = new System.Drawing.Size(222, 45);
            this.layoutControlItem_Apontamento_Periodo.MinSize = new System.Drawing.Size(222, 45);
            this.layoutControlItem_Apontamento_Periodo.Name = "layoutControlItem_Apontamento_Periodo";
            this.layoutControlItem_Apontamento_Periodo.Size = new System.Drawing.Size(222, 45);
            this.layoutControlItem_Apontamento_Periodo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Apontamento_Periodo.TextVisible = false;
            // 
            // layoutControlItem_Apontamento_Coletor
            // 
            this.layoutControlItem_Apontamento_Coletor.Control = this.checkEdit_Somente_Aberto_Coletor;
            this.layoutControlItem_Apontamento_Coletor.Location = new System.Drawing.Point(0, 45);
            this.layoutControlItem_Apontamento_Coletor.MaxSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Apontamento_Coletor.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Apontamento_Coletor.Name = "layoutControlItem_Apontamento_Coletor";
            this.layoutControlItem_Apontamento_Coletor.Size = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Apontamento_Coletor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Apontamento_Coletor.TextVisible = false;
            // 
            // emptySpaceItem_Apontamento
            // 
            this.emptySpaceItem_Apontamento.Location = new System.Drawing.Point(0, 328);
            this.emptySpaceItem_Apontamento.Name = "emptySpaceItem_Apontamento";
            this.emptySpaceItem_Apontamento.Size = new System.Drawing.Size(226, 120);
            // 
            // checkButton_Programacao_Emissao
            // 
            this.checkButton_Programacao_Emissao.Checked = true;
            this.checkButton_Programacao_Emissao.GroupIndex = 3;
            this.checkButton_Programacao_Emissao.Location = new System.Drawing.Point(4, 257);
            this.checkButton_Programacao_Emissao.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.checkButton_Programacao_Emissao.Name = "checkButton_Programacao_Emissao";
            this.checkButton_Programacao_Emissao.Size = new System.Drawing.Size(67, 22);
            this.checkButton_Programacao_Emissao.StyleController = this.layoutControl_Filtros;
            this.checkButton_Programacao_Emissao.TabIndex = 22;
            this.checkButton_Programacao_Emissao.Text = "Emissão";
            // 
            // checkButton_Programacao_Conclusao
            // 
            this.checkButton_Programacao_Conclusao.GroupIndex = 3;
            this.checkButton_Programacao_Conclusao.Location = new System.Drawing.Point(75, 257);
            this.checkButton_Programacao_Conclusao.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.checkButton_Programacao_Conclusao.Name = "checkButton_Programacao_Conclusao";
            this.checkButton_Programacao_Conclusao.Size = new System.Drawing.Size(68, 22);
            this.checkButton_Programacao_Conclusao.StyleController = this.layoutControl_Filtros;
            this.checkButton_Programacao_Conclusao.TabIndex = 23;
            this.checkButton_Programacao_Conclusao.TabStop = false;
            this.checkButton_Programacao_Conclusao.Text = "Conclusão";
            // 
            // caltarixPeriodo_Programacao
            // 
            this.caltarixPeriodo_Programacao.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo_Programacao.Location = new System.Drawing.Point(4, 283);
            this.caltarixPeriodo_Programacao.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.caltarixPeriodo_Programacao.Name = "caltarixPeriodo_Programacao";
            this.caltarixPeriodo_Programacao.Size = new System.Drawing.Size(218, 41);
            this.caltarixPeriodo_Programacao.TabIndex = 24;
            // 
            // layoutControlGroup_Programacao
            // 
            this.layoutControlGroup_Programacao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Programacao_Emissao,
            this.layoutControlItem_Programacao_Conclusao,
            this.layoutControlItem_Programacao_Periodo});
            this.layoutControlGroup_Programacao.Location = new System.Drawing.Point(0, 232);
            this.layoutControlGroup_Programacao.Name = "layoutControlGroup_Programacao";
            this.layoutControlGroup_Programacao.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Programacao.Size = new System.Drawing.Size(226, 96);
            this.layoutControlGroup_Programacao.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup_Programacao.Text = "Programação - Período";
            // 
            // layoutControlItem_Programacao_Emissao
            // 
            this.layoutControlItem_Programacao_Emissao.Control = this.checkButton_Programacao_Emissao;
            this.layoutControlItem_Programacao_Emissao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Programacao_Emissao.MaxSize = new System.Drawing.Size(71, 26);
            this.layoutControlItem_Programacao_Emissao.MinSize = new System.Drawing.Size(71, 26);
            this.layoutControlItem_Programacao_Emissao.Name = "layoutControlItem_Programacao_Emissao";
            this.layoutControlItem_Programacao_Emissao.Size = new System.Drawing.Size(71, 26);
            this.layoutControlItem_Programacao_Emissao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Programacao_Emissao.TextVisible = false;
            // 
            // layoutControlItem_Programacao_Conclusao
            // 
            this.layoutControlItem_Programacao_Conclusao.Control = this.checkButton_Programacao_Conclusao;
            this.layoutControlItem_Programacao_Conclusao.Location = new System.Drawing.Point(71, 0);
            this.layoutControlItem_Programacao_Conclusao.MinSize = new System.Drawing.Size(72, 26);
            this.layoutControlItem_Programacao_Conclusao.Name = "layoutControlItem_Programacao_Conclusao";
            this.layoutControlItem_Programacao_Conclusao.Size = new System.Drawing.Size(151, 26);
            this.layoutControlItem_Programacao_Conclusao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Programacao_Conclusao.TextVisible = false;
            // 
            // layoutControlItem_Programacao_Periodo
            // 
            this.layoutControlItem_Programacao_Periodo.Control = this.caltarixPeriodo_Programacao;
            this.layoutControlItem_Programacao_Periodo.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Programacao_Periodo.MaxSize = new System.Drawing.Size(222, 45);
            this.layoutControlItem_Programacao_Periodo.MinSize = new System.Drawing.Size(222, 45);
            this.layoutControlItem_Programacao_Periodo.Name = "layoutControlItem_Programacao_Periodo";
            this.layoutControlItem_Programacao_Periodo.Size = new System.Drawing.Size(222, 45);
            this.layoutControlItem_Programacao_Periodo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Programacao_Periodo.TextVisible = false;
            // 
            // uscManutencao_OP_Filtro
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_OP_Filtro";
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Filtros)).EndInit();
            this.layoutControl_Filtros.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Produto)).EndInit();
            this.panelControl_Produto.ResumeLayout(false);
            this.panelControl_Produto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Item.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Item_Descricao)).EndInit();
            this.panelControl_Item_Descricao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Descricao_Parcial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao_Parcial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Item_Cadastro)).EndInit();
            this.panelControl_Item_Cadastro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Grade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Programacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Posicao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_OP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido_Cliente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nosso_Pedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Periodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_OP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            this.panelControl_Opcoes_Grid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Rota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Classificacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Apenas_Em_Quarentena.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Separador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Somente_Aberto_Coletor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Apontamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Apontamento_Periodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Apontamento_Coletor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Apontamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Programacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Programacao_Emissao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Programacao_Conclusao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Programacao_Periodo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Filtros;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.CheckButton checkButton_Periodo_Conclusao;
        private DevExpress.XtraEditors.CheckButton checkButton_Periodo_Emissao;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo_OP;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Periodo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private BriveVan.Componentes.CALTARIXErro.caltarixErro caltarixErro;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraEditors.CheckButton checkButton_Periodo_Previsao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.TextEdit textEdit_OP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit textEdit_Nosso_Pedido;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_OP;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.TextEdit textEdit_Pedido_Cliente;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_OP;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Posicao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Programacao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Rota;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Classificacao;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Apenas_Em_Quarentena;
        private DevExpress.XtraEditors.PanelControl panelControl_Produto;
        private DevExpress.XtraEditors.CheckButton checkButton_Produto_Nao_Exibir;
        private DevExpress.XtraEditors.CheckButton checkButton_Produto_Exibir;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckButton checkButton_Produto_Item_Componente;
        private DevExpress.XtraEditors.CheckButton checkButton_Produto_Item_Fabricado;
        private DevExpress.XtraEditors.PanelControl panelControl_Item_Descricao;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Item;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao_Parcial;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Descricao_Parcial;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.PanelControl panelControl_Item_Cadastro;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Grade;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Persistencia_Single;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Separador;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo_Apontamento;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Somente_Aberto_Coletor;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Apontamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Apontamento_Periodo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Apontamento_Coletor;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Apontamento;
        private DevExpress.XtraEditors.CheckButton checkButton_Programacao_Emissao;
        private DevExpress.XtraEditors.CheckButton checkButton_Programacao_Conclusao;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo_Programacao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Programacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Programacao_Emissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Programacao_Conclusao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Programacao_Periodo;
    }
}
