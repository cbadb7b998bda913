namespace BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Orcamento
{
    public partial class uscOrcamento_Geral_AZ : DevExpress.XtraEditors.XtraUserControl
    {
        #region Código gerado pelo Windows Form Designer
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscOrcamento_Geral_AZ));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton_Resumo_Tributos = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Total_Produtos = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Total_Servicos = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Total_Geral = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Desconto = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ICMS_ST_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ICMS_ST_BC = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_DA = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Frete = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IPI_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Seguro = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ICMS_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ICMS_BC = new DevExpress.XtraEditors.TextEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Total_Moeda = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Total_Moeda = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_EX_Seguro = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_EX_Seguro = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_EX_Frete = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_EX_DA = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_EX_Cotacao = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Moeda = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_EX_DA = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_EX_Cotacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_EX_Frete = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Exportacao = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_Probabilidade = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Previsao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.svgImageBox2 = new DevExpress.XtraEditors.SvgImageBox();
            this.svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
            this.comboBoxEdit_Canal = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Tipo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.memoEdit_Contato = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButton_Cliente_Detalhar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Limite = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Central = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cliente_Novo = new DevExpress.XtraEditors.SimpleButton();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.dateEdit_Emissao = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Solicitacao = new DevExpress.XtraEditors.DateEdit();
            this.comboBoxEdit_Contato_Cliente = new DevExpress.XtraEditors.ComboBoxEdit();
            this.caltarixFiltro_Cliente_Final_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
            this.comboBoxEdit_Serie = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_DIFAL_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ISS_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ISS_Retido_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IBS_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CBS_Valor = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Serie = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Emissao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cliente_Final = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Solicitacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Contato_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Contato_Cliente = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixSessaoDetalhe_Alteracao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            this.caltarixSessaoDetalhe_Criacao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            this.caltarixFiltro_Vendedor_searchLookUpEdit_Emitente = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            this.caltarixFiltro_Vendedor_searchLookUpEdit_03 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            this.caltarixFiltro_Vendedor_searchLookUpEdit_02 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            this.caltarixFiltro_Vendedor_searchLookUpEdit_01 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            this.caltarixFiltro_Cliente_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
            this.caltarixFiltro_Filial_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
            this.layoutControlItem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Vendedor_01 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Emitente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Filial = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Produtos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Servicos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Geral.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_ST_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_ST_BC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Frete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Seguro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_BC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Moeda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_EX_Seguro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Moeda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_EX_DA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_EX_Cotacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_EX_Frete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exportacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Probabilidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Previsao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Canal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Contato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Solicitacao.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Solicitacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Contato_Cliente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DIFAL_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ISS_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ISS_Retido_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IBS_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CBS_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Serie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente_Final)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Solicitacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contato_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Contato_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor_01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emitente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButton_Resumo_Tributos);
            this.layoutControl1.Controls.Add(this.textEdit_Total_Produtos);
            this.layoutControl1.Controls.Add(this.textEdit_Total_Servicos);
            this.layoutControl1.Controls.Add(this.textEdit_Total_Geral);
            this.layoutControl1.Controls.Add(this.textEdit_Desconto);
            this.layoutControl1.Controls.Add(this.textEdit_ICMS_ST_Valor);
            this.layoutControl1.Controls.Add(this.textEdit_ICMS_ST_BC);
            this.layoutControl1.Controls.Add(this.textEdit_DA);
            this.layoutControl1.Controls.Add(this.textEdit_Frete);
            this.layoutControl1.Controls.Add(this.textEdit_IPI_Valor);
            this.layoutControl1.Controls.Add(this.textEdit_Seguro);
            this.layoutControl1.Controls.Add(this.textEdit_ICMS_Valor);
            this.layoutControl1.Controls.Add(this.textEdit_ICMS_BC);
            this.layoutControl1.Controls.Add(this.panelControl1);
            this.layoutControl1.Controls.Add(this.caltarixSessaoDetalhe_Alteracao);
            this.layoutControl1.Controls.Add(this.caltarixSessaoDetalhe_Criacao);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Probabilidade);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Previsao);
            this.layoutControl1.Controls.Add(this.svgImageBox2);
            this.layoutControl1.Controls.Add(this.svgImageBox1);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Canal);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Tipo);
            this.layoutControl1.Controls.Add(this.memoEdit_Contato);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Vendedor_searchLookUpEdit_Emitente);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Vendedor_searchLookUpEdit_03);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Vendedor_searchLookUpEdit_02);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Vendedor_searchLookUpEdit_01);
            this.layoutControl1.Controls.Add(this.simpleButton_Cliente_Detalhar);
            this.layoutControl1.Controls.Add(this.simpleButton_Central);
            this.layoutControl1.Controls.Add(this.simpleButton_Limite);
            this.layoutControl1.Controls.Add(this.simpleButton_Cliente_Novo);
            this.layoutControl1.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Cliente_Persistencia_Single);
            this.layoutControl1.Controls.Add(this.dateEdit_Emissao);
            this.layoutControl1.Controls.Add(this.dateEdit_Solicitacao);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Contato_Cliente);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Cliente_Final_Persistencia_Single);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Serie);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Filial_searchLookUpEdit);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit);
            this.layoutControl1.Controls.Add(this.textEdit_Codigo);
            this.layoutControl1.Controls.Add(this.textEdit_DIFAL_Valor);
            this.layoutControl1.Controls.Add(this.textEdit_ISS_Valor);
            this.layoutControl1.Controls.Add(this.textEdit_ISS_Retido_Valor);
            this.layoutControl1.Controls.Add(this.textEdit_IBS_Valor);
            this.layoutControl1.Controls.Add(this.textEdit_CBS_Valor);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(358, -578, 767, 513);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1047, 594);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButton_Resumo_Tributos
            // 
            this.simpleButton_Resumo_Tributos.Location = new System.Drawing.Point(781, 510);
            this.simpleButton_Resumo_Tributos.Name = "simpleButton_Resumo_Tributos";
            this.simpleButton_Resumo_Tributos.Size = new System.Drawing.Size(53, 31);
            this.simpleButton_Resumo_Tributos.StyleController = this.layoutControl1;
            this.simpleButton_Resumo_Tributos.TabIndex = 207;
            this.simpleButton_Resumo_Tributos.Text = "Resumo\r\nTributos";
            // 
            // textEdit_Total_Produtos
            // 
            this.textEdit_Total_Produtos.Location = new System.Drawing.Point(934, 479);
            this.textEdit_Total_Produtos.Name = "textEdit_Total_Produtos";
            this.textEdit_Total_Produtos.Properties.ReadOnly = true;
            this.textEdit_Total_Produtos.Size = new System.Drawing.Size(104, 20);
            this.textEdit_Total_Produtos.StyleController = this.layoutControl1;
            this.textEdit_Total_Produtos.TabIndex = 206;
            // 
            // textEdit_Total_Servicos
            // 
            this.textEdit_Total_Servicos.Location = new System.Drawing.Point(848, 479);
            this.textEdit_Total_Servicos.Name = "textEdit_Total_Servicos";
            this.textEdit_Total_Servicos.Properties.ReadOnly = true;
            this.textEdit_Total_Servicos.Size = new System.Drawing.Size(82, 20);
            this.textEdit_Total_Servicos.StyleController = this.layoutControl1;
            this.textEdit_Total_Servicos.TabIndex = 205;
            // 
            // textEdit_Total_Geral
            // 
            this.textEdit_Total_Geral.EditValue = "00000000000";
            this.textEdit_Total_Geral.Location = new System.Drawing.Point(892, 515);
            this.textEdit_Total_Geral.Name = "textEdit_Total_Geral";
            this.textEdit_Total_Geral.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.textEdit_Total_Geral.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Total_Geral.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total_Geral.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Total_Geral.Properties.ReadOnly = true;
            this.textEdit_Total_Geral.Size = new System.Drawing.Size(146, 22);
            this.textEdit_Total_Geral.StyleController = this.layoutControl1;
            this.textEdit_Total_Geral.TabIndex = 204;
            // 
            // textEdit_Desconto
            // 
            this.textEdit_Desconto.Location = new System.Drawing.Point(324, 521);
            this.textEdit_Desconto.Name = "textEdit_Desconto";
            this.textEdit_Desconto.Size = new System.Drawing.Size(131, 20);
            this.textEdit_Desconto.StyleController = this.layoutControl1;
            this.textEdit_Desconto.TabIndex = 203;
            // 
            // textEdit_ICMS_ST_Valor
            // 
            this.textEdit_ICMS_ST_Valor.Location = new System.Drawing.Point(324, 479);
            this.textEdit_ICMS_ST_Valor.Name = "textEdit_ICMS_ST_Valor";
            this.textEdit_ICMS_ST_Valor.Properties.ReadOnly = true;
            this.textEdit_ICMS_ST_Valor.Size = new System.Drawing.Size(131, 20);
            this.textEdit_ICMS_ST_Valor.StyleController = this.layoutControl1;
            this.textEdit_ICMS_ST_Valor.TabIndex = 202;
            // 
            // textEdit_ICMS_ST_BC
            // 
            this.textEdit_ICMS_ST_BC.Location = new System.Drawing.Point(216, 479);
            this.textEdit_ICMS_ST_BC.Name = "textEdit_ICMS_ST_BC";
            this.textEdit_ICMS_ST_BC.Properties.ReadOnly = true;
            this.textEdit_ICMS_ST_BC.Size = new System.Drawing.Size(104, 20);
            this.textEdit_ICMS_ST_BC.StyleController = this.layoutControl1;
            this.textEdit_ICMS_ST_BC.TabIndex = 201;
            // 
            // textEdit_DA
            // 
            this.textEdit_DA.Location = new System.Drawing.Point(216, 521);
            this.textEdit_DA.Name = "textEdit_DA";
            this.textEdit_DA.Size = new System.Drawing.Size(104, 20);
            this.textEdit_DA.StyleController = this.layoutControl1;
            this.textEdit_DA.TabIndex = 200;
            // 
            // textEdit_Frete
            // 
            this.textEdit_Frete.Location = new System.Drawing.Point(9, 521);
            this.textEdit_Frete.Name = "textEdit_Frete";
            this.textEdit_Frete.Size = new System.Drawing.Size(101, 20);
            this.textEdit_Frete.StyleController = this.layoutControl1;
            this.textEdit_Frete.TabIndex = 199;
            // 
            // textEdit_IPI_Valor
            // 
            this.textEdit_IPI_Valor.Location = new System.Drawing.Point(459, 521);
            this.textEdit_IPI_Valor.Name = "textEdit_IPI_Valor";
            this.textEdit_IPI_Valor.Properties.ReadOnly = true;
            this.textEdit_IPI_Valor.Size = new System.Drawing.Size(96, 20);
            this.textEdit_IPI_Valor.StyleController = this.layoutControl1;
            this.textEdit_IPI_Valor.TabIndex = 198;
            // 
            // textEdit_Seguro
            // 
            this.textEdit_Seguro.Location = new System.Drawing.Point(114, 521);
            this.textEdit_Seguro.Name = "textEdit_Seguro";
            this.textEdit_Seguro.Size = new System.Drawing.Size(98, 20);
            this.textEdit_Seguro.StyleController = this.layoutControl1;
            this.textEdit_Seguro.TabIndex = 197;
            // 
            // textEdit_ICMS_Valor
            // 
            this.textEdit_ICMS_Valor.Location = new System.Drawing.Point(114, 479);
            this.textEdit_ICMS_Valor.Name = "textEdit_ICMS_Valor";
            this.textEdit_ICMS_Valor.Properties.ReadOnly = true;
            this.textEdit_ICMS_Valor.Size = new System.Drawing.Size(98, 20);
            this.textEdit_ICMS_Valor.StyleController = this.layoutControl1;
            this.textEdit_ICMS_Valor.TabIndex = 196;
            // 
            // textEdit_ICMS_BC
            // 
            this.textEdit_ICMS_BC.Location = new System.Drawing.Point(9, 479);
            this.textEdit_ICMS_BC.Name = "textEdit_ICMS_BC";
            this.textEdit_ICMS_BC.Properties.ReadOnly = true;
            this.textEdit_ICMS_BC.Size = new System.Drawing.Size(101, 20);
            this.textEdit_ICMS_BC.StyleController = this.layoutControl1;
            this.textEdit_ICMS_BC.TabIndex = 195;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl1.Controls.Add(this.labelControl_Total_Moeda);
            this.panelControl1.Controls.Add(this.textEdit_Total_Moeda);
            this.panelControl1.Controls.Add(this.labelControl_EX_Seguro);
            this.panelControl1.Controls.Add(this.textEdit_EX_Seguro);
            this.panelControl1.Controls.Add(this.labelControl_EX_Frete);
            this.panelControl1.Controls.Add(this.labelControl_EX_DA);
            this.panelControl1.Controls.Add(this.labelControl_EX_Cotacao);
            this.panelControl1.Controls.Add(this.comboBoxEdit_Moeda);
            this.panelControl1.Controls.Add(this.textEdit_EX_DA);
            this.panelControl1.Controls.Add(this.textEdit_EX_Cotacao);
            this.panelControl1.Controls.Add(this.textEdit_EX_Frete);
            this.panelControl1.Controls.Add(this.checkEdit_Exportacao);
            this.panelControl1.Location = new System.Drawing.Point(9, 429);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1029, 28);
            this.panelControl1.TabIndex = 194;
            // 
            // labelControl_Total_Moeda
            // 
            this.labelControl_Total_Moeda.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_Total_Moeda.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Total_Moeda.Appearance.Options.UseFont = true;
            this.labelControl_Total_Moeda.Appearance.Options.UseTextOptions = true;
            this.labelControl_Total_Moeda.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Total_Moeda.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Total_Moeda.Location = new System.Drawing.Point(833, 8);
            this.labelControl_Total_Moeda.Name = "labelControl_Total_Moeda";
            this.labelControl_Total_Moeda.Size = new System.Drawing.Size(87, 13);
            this.labelControl_Total_Moeda.TabIndex = 206;
            this.labelControl_Total_Moeda.Text = "TOTAL:";
            // 
            // textEdit_Total_Moeda
            // 
            this.textEdit_Total_Moeda.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Total_Moeda.EditValue = "00000000000";
            this.textEdit_Total_Moeda.Location = new System.Drawing.Point(925, 3);
            this.textEdit_Total_Moeda.Name = "textEdit_Total_Moeda";
            this.textEdit_Total_Moeda.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.textEdit_Total_Moeda.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Total_Moeda.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total_Moeda.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Total_Moeda.Properties.ReadOnly = true;
            this.textEdit_Total_Moeda.Size = new System.Drawing.Size(99, 22);
            this.textEdit_Total_Moeda.StyleController = this.layoutControl1;
            this.textEdit_Total_Moeda.TabIndex = 205;
            // 
            // labelControl_EX_Seguro
            // 
            this.labelControl_EX_Seguro.Location = new System.Drawing.Point(710, 7);
            this.labelControl_EX_Seguro.Name = "labelControl_EX_Seguro";
            this.labelControl_EX_Seguro.Size = new System.Drawing.Size(38, 13);
            this.labelControl_EX_Seguro.TabIndex = 9;
            this.labelControl_EX_Seguro.Text = "Seguro:";
            // 
            // textEdit_EX_Seguro
            // 
            this.textEdit_EX_Seguro.Location = new System.Drawing.Point(753, 4);
            this.textEdit_EX_Seguro.Name = "textEdit_EX_Seguro";
            this.textEdit_EX_Seguro.Size = new System.Drawing.Size(73, 20);
            this.textEdit_EX_Seguro.TabIndex = 5;
            // 
            // labelControl_EX_Frete
            // 
            this.labelControl_EX_Frete.Location = new System.Drawing.Point(600, 7);
            this.labelControl_EX_Frete.Name = "labelControl_EX_Frete";
            this.labelControl_EX_Frete.Size = new System.Drawing.Size(30, 13);
            this.labelControl_EX_Frete.TabIndex = 7;
            this.labelControl_EX_Frete.Text = "Frete:";
            // 
            // labelControl_EX_DA
            // 
            this.labelControl_EX_DA.Location = new System.Drawing.Point(412, 7);
            this.labelControl_EX_DA.Name = "labelControl_EX_DA";
            this.labelControl_EX_DA.Size = new System.Drawing.Size(104, 13);
            this.labelControl_EX_DA.TabIndex = 6;
            this.labelControl_EX_DA.Text = "Despesas Acessórias:";
            // 
            // labelControl_EX_Cotacao
            // 
            this.labelControl_EX_Cotacao.Location = new System.Drawing.Point(300, 7);
            this.labelControl_EX_Cotacao.Name = "labelControl_EX_Cotacao";
            this.labelControl_EX_Cotacao.Size = new System.Drawing.Size(44, 13);
            this.labelControl_EX_Cotacao.TabIndex = 5;
            this.labelControl_EX_Cotacao.Text = "Cotação:";
            // 
            // comboBoxEdit_Moeda
            // 
            this.comboBoxEdit_Moeda.Location = new System.Drawing.Point(196, 4);
            this.comboBoxEdit_Moeda.Name = "comboBoxEdit_Moeda";
            this.comboBoxEdit_Moeda.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Moeda.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEdit_Moeda.TabIndex = 1;
            // 
            // textEdit_EX_DA
            // 
            this.textEdit_EX_DA.Location = new System.Drawing.Point(520, 4);
            this.textEdit_EX_DA.Name = "textEdit_EX_DA";
            this.textEdit_EX_DA.Size = new System.Drawing.Size(75, 20);
            this.textEdit_EX_DA.TabIndex = 3;
            // 
            // textEdit_EX_Cotacao
            // 
            this.textEdit_EX_Cotacao.Location = new System.Drawing.Point(348, 4);
            this.textEdit_EX_Cotacao.Name = "textEdit_EX_Cotacao";
            this.textEdit_EX_Cotacao.Size = new System.Drawing.Size(58, 20);
            this.textEdit_EX_Cotacao.TabIndex = 2;
            // 
            // textEdit_EX_Frete
            // 
            this.textEdit_EX_Frete.Location = new System.Drawing.Point(634, 4);
            this.textEdit_EX_Frete.Name = "textEdit_EX_Frete";
            this.textEdit_EX_Frete.Size = new System.Drawing.Size(71, 20);
            this.textEdit_EX_Frete.TabIndex = 4;
            // 
            // checkEdit_Exportacao
            // 
            this.checkEdit_Exportacao.Location = new System.Drawing.Point(5, 5);
            this.checkEdit_Exportacao.Name = "checkEdit_Exportacao";
            this.checkEdit_Exportacao.Properties.Caption = "Orçamento em Moeda Estrangeira:";
            this.checkEdit_Exportacao.Size = new System.Drawing.Size(194, 20);
            this.checkEdit_Exportacao.TabIndex = 0;
            // 
            // comboBoxEdit_Probabilidade
            // 
            this.comboBoxEdit_Probabilidade.Location = new System.Drawing.Point(765, 370);
            this.comboBoxEdit_Probabilidade.Name = "comboBoxEdit_Probabilidade";
            this.comboBoxEdit_Probabilidade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Probabilidade.Size = new System.Drawing.Size(273, 20);
            this.comboBoxEdit_Probabilidade.StyleController = this.layoutControl1;
            this.comboBoxEdit_Probabilidade.TabIndex = 191;
            // 
            // comboBoxEdit_Previsao
            // 
            this.comboBoxEdit_Previsao.Location = new System.Drawing.Point(765, 346);
            this.comboBoxEdit_Previsao.Name = "comboBoxEdit_Previsao";
            this.comboBoxEdit_Previsao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Previsao.Size = new System.Drawing.Size(273, 20);
            this.comboBoxEdit_Previsao.StyleController = this.layoutControl1;
            this.comboBoxEdit_Previsao.TabIndex = 190;
            // 
            // svgImageBox2
            // 
            this.svgImageBox2.Location = new System.Drawing.Point(535, 346);
            this.svgImageBox2.Name = "svgImageBox2";
            this.svgImageBox2.Size = new System.Drawing.Size(69, 44);
            this.svgImageBox2.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox2.SvgImage")));
            this.svgImageBox2.TabIndex = 189;
            this.svgImageBox2.Text = "svgImageBox2";
            // 
            // svgImageBox1
            // 
            this.svgImageBox1.Location = new System.Drawing.Point(9, 346);
            this.svgImageBox1.Name = "svgImageBox1";
            this.svgImageBox1.Size = new System.Drawing.Size(74, 44);
            this.svgImageBox1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox1.SvgImage")));
            this.svgImageBox1.TabIndex = 188;
            this.svgImageBox1.Text = "svgImageBox1";
            // 
            // comboBoxEdit_Canal
            // 
            this.comboBoxEdit_Canal.Location = new System.Drawing.Point(192, 370);
            this.comboBoxEdit_Canal.Name = "comboBoxEdit_Canal";
            this.comboBoxEdit_Canal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Canal.Size = new System.Drawing.Size(339, 20);
            this.comboBoxEdit_Canal.StyleController = this.layoutControl1;
            this.comboBoxEdit_Canal.TabIndex = 185;
            // 
            // comboBoxEdit_Tipo
            // 
            this.comboBoxEdit_Tipo.Location = new System.Drawing.Point(192, 346);
            this.comboBoxEdit_Tipo.Name = "comboBoxEdit_Tipo";
            this.comboBoxEdit_Tipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo.Size = new System.Drawing.Size(339, 20);
            this.comboBoxEdit_Tipo.StyleController = this.layoutControl1;
            this.comboBoxEdit_Tipo.TabIndex = 184;
            // 
            // memoEdit_Contato
            // 
            this.memoEdit_Contato.Location = new System.Drawing.Point(82, 254);
            this.memoEdit_Contato.Name = "memoEdit_Contato";
            this.memoEdit_Contato.Size = new System.Drawing.Size(956, 88);
            this.memoEdit_Contato.StyleController = this.layoutControl1;
            this.memoEdit_Contato.TabIndex = 183;
            // 
            // simpleButton_Cliente_Detalhar
            // 
            this.simpleButton_Cliente_Detalhar.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Cliente_Detalhar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Cliente_Detalhar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Cliente_Detalhar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Cliente_Detalhar.ImageOptions.SvgImage")));
            this.simpleButton_Cliente_Detalhar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Cliente_Detalhar.Location = new System.Drawing.Point(932, 101);
            this.simpleButton_Cliente_Detalhar.Name = "simpleButton_Cliente_Detalhar";
            this.simpleButton_Cliente_Detalhar.Size = new System.Drawing.Size(106, 31);
            this.simpleButton_Cliente_Detalhar.StyleController = this.layoutControl1;
            this.simpleButton_Cliente_Detalhar.TabIndex = 137;
            this.simpleButton_Cliente_Detalhar.Text = "Detalhar\r\nCliente";
            // 
            // simpleButton_Limite
            // 
            this.simpleButton_Limite.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Limite.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Limite.ImageOptions.SvgImage")));
            this.simpleButton_Limite.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Limite.Location = new System.Drawing.Point(932, 136);
            this.simpleButton_Limite.Name = "simpleButton_Limite";
            this.simpleButton_Limite.Size = new System.Drawing.Size(106, 31);
            this.simpleButton_Limite.StyleController = this.layoutControl1;
            this.simpleButton_Limite.TabIndex = 208;
            this.simpleButton_Limite.Text = "Limite de\r\nCrédito";
            // 
            // simpleButton_Central
            // 
            this.simpleButton_Central.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Central.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Central.ImageOptions.SvgImage")));
            this.simpleButton_Central.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Central.Location = new System.Drawing.Point(822, 136);
            this.simpleButton_Central.Name = "simpleButton_Central";
            this.simpleButton_Central.Size = new System.Drawing.Size(106, 31);
            this.simpleButton_Central.StyleController = this.layoutControl1;
            this.simpleButton_Central.TabIndex = 209;
            this.simpleButton_Central.Text = "Central de\r\nInformações";
            // 
            // simpleButton_Cliente_Novo
            // 
            this.simpleButton_Cliente_Novo.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Cliente_Novo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Cliente_Novo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Cliente_Novo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Cliente_Novo.ImageOptions.SvgImage")));
            this.simpleButton_Cliente_Novo.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Cliente_Novo.Location = new System.Drawing.Point(822, 101);
            this.simpleButton_Cliente_Novo.Name = "simpleButton_Cliente_Novo";
            this.simpleButton_Cliente_Novo.Size = new System.Drawing.Size(106, 31);
            this.simpleButton_Cliente_Novo.StyleController = this.layoutControl1;
            this.simpleButton_Cliente_Novo.TabIndex = 136;
            this.simpleButton_Cliente_Novo.Text = "Novo Cliente";
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(82, 125);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.memoEdit_Observacoes.Properties.Appearance.Options.UseForeColor = true;
            this.memoEdit_Observacoes.Properties.ReadOnly = true;
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(726, 42);
            this.memoEdit_Observacoes.StyleController = this.layoutControl1;
            this.memoEdit_Observacoes.TabIndex = 135;
            // 
            // dateEdit_Emissao
            // 
            this.dateEdit_Emissao.EditValue = null;
            this.dateEdit_Emissao.Location = new System.Drawing.Point(945, 2);
            this.dateEdit_Emissao.Name = "dateEdit_Emissao";
            this.dateEdit_Emissao.Properties.Appearance.Options.UseTextOptions = true;
            this.dateEdit_Emissao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dateEdit_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_Emissao.StyleController = this.layoutControl1;
            this.dateEdit_Emissao.TabIndex = 133;
            // 
            // dateEdit_Solicitacao
            // 
            this.dateEdit_Solicitacao.EditValue = null;
            this.dateEdit_Solicitacao.Location = new System.Drawing.Point(945, 50);
            this.dateEdit_Solicitacao.Name = "dateEdit_Solicitacao";
            this.dateEdit_Solicitacao.Properties.Appearance.Options.UseTextOptions = true;
            this.dateEdit_Solicitacao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dateEdit_Solicitacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Solicitacao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Solicitacao.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_Solicitacao.StyleController = this.layoutControl1;
            this.dateEdit_Solicitacao.TabIndex = 301;
            // 
            // comboBoxEdit_Contato_Cliente
            // 
            this.comboBoxEdit_Contato_Cliente.Location = new System.Drawing.Point(850, 246);
            this.comboBoxEdit_Contato_Cliente.Name = "comboBoxEdit_Contato_Cliente";
            this.comboBoxEdit_Contato_Cliente.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Contato_Cliente.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Contato_Cliente.Size = new System.Drawing.Size(185, 20);
            this.comboBoxEdit_Contato_Cliente.StyleController = this.layoutControl1;
            this.comboBoxEdit_Contato_Cliente.TabIndex = 302;
            // 
            // caltarixFiltro_Cliente_Final_Persistencia_Single
            // 
            this.caltarixFiltro_Cliente_Final_Persistencia_Single.CALTARIX_Cliente = null;
            this.caltarixFiltro_Cliente_Final_Persistencia_Single.Location = new System.Drawing.Point(273, 50);
            this.caltarixFiltro_Cliente_Final_Persistencia_Single.Name = "caltarixFiltro_Cliente_Final_Persistencia_Single";
            this.caltarixFiltro_Cliente_Final_Persistencia_Single.Size = new System.Drawing.Size(619, 20);
            this.caltarixFiltro_Cliente_Final_Persistencia_Single.TabIndex = 300;
            // 
            // comboBoxEdit_Serie
            // 
            this.comboBoxEdit_Serie.Location = new System.Drawing.Point(840, 26);
            this.comboBoxEdit_Serie.Name = "comboBoxEdit_Serie";
            this.comboBoxEdit_Serie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Serie.Size = new System.Drawing.Size(205, 20);
            this.comboBoxEdit_Serie.StyleController = this.layoutControl1;
            this.comboBoxEdit_Serie.TabIndex = 132;
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.EditValue = "0000000000";
            this.textEdit_Codigo.Location = new System.Drawing.Point(9, 30);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F);
            this.textEdit_Codigo.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Codigo.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Codigo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Codigo.Properties.MaxLength = 10;
            this.textEdit_Codigo.Size = new System.Drawing.Size(141, 32);
            this.textEdit_Codigo.StyleController = this.layoutControl1;
            this.textEdit_Codigo.TabIndex = 5;
            // 
            // textEdit_DIFAL_Valor
            // 
            this.textEdit_DIFAL_Valor.Location = new System.Drawing.Point(459, 479);
            this.textEdit_DIFAL_Valor.Name = "textEdit_DIFAL_Valor";
            this.textEdit_DIFAL_Valor.Properties.ReadOnly = true;
            this.textEdit_DIFAL_Valor.Size = new System.Drawing.Size(96, 20);
            this.textEdit_DIFAL_Valor.StyleController = this.layoutControl1;
            this.textEdit_DIFAL_Valor.TabIndex = 198;
            // 
            // textEdit_ISS_Valor
            // 
            this.textEdit_ISS_Valor.Location = new System.Drawing.Point(569, 479);
            this.textEdit_ISS_Valor.Name = "textEdit_ISS_Valor";
            this.textEdit_ISS_Valor.Properties.ReadOnly = true;
            this.textEdit_ISS_Valor.Size = new System.Drawing.Size(88, 20);
            this.textEdit_ISS_Valor.StyleController = this.layoutControl1;
            this.textEdit_ISS_Valor.TabIndex = 198;
            // 
            // textEdit_ISS_Retido_Valor
            // 
            this.textEdit_ISS_Retido_Valor.Location = new System.Drawing.Point(569, 521);
            this.textEdit_ISS_Retido_Valor.Name = "textEdit_ISS_Retido_Valor";
            this.textEdit_ISS_Retido_Valor.Properties.ReadOnly = true;
            this.textEdit_ISS_Retido_Valor.Size = new System.Drawing.Size(88, 20);
            this.textEdit_ISS_Retido_Valor.StyleController = this.layoutControl1;
            this.textEdit_ISS_Retido_Valor.TabIndex = 198;
            // 
            // textEdit_IBS_Valor
            // 
            this.textEdit_IBS_Valor.Location = new System.Drawing.Point(671, 479);
            this.textEdit_IBS_Valor.Name = "textEdit_IBS_Valor";
            this.textEdit_IBS_Valor.Properties.ReadOnly = true;
            this.textEdit_IBS_Valor.Size = new System.Drawing.Size(96, 20);
            this.textEdit_IBS_Valor.StyleController = this.layoutControl1;
            this.textEdit_IBS_Valor.TabIndex = 198;
            // 
            // textEdit_CBS_Valor
            // 
            this.textEdit_CBS_Valor.Location = new System.Drawing.Point(671, 521);
            this.textEdit_CBS_Valor.Name = "textEdit_CBS_Valor";
            this.textEdit_CBS_Valor.Properties.ReadOnly = true;
            this.textEdit_CBS_Valor.Size = new System.Drawing.Size(96, 20);
            this.textEdit_CBS_Valor.StyleController = this.layoutControl1;
            this.textEdit_CBS_Valor.TabIndex = 198;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem4,
            this.layoutControlGroup1,
            this.layoutControlGroup3,
            this.layoutControlItem_Tipo_Movimento,
            this.layoutControlItem_Filial,
            this.layoutControlItem_Serie,
            this.layoutControlItem_Emissao,
            this.layoutControlItem_Cliente_Final,
            this.layoutControlItem_Solicitacao,
            this.layoutControlGroup2,
            this.layoutControlGroup4,
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1047, 594);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.Location = new System.Drawing.Point(159, 0);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(10, 71);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup1.Size = new System.Drawing.Size(159, 71);
            this.layoutControlGroup1.Text = "Número";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Codigo;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(145, 36);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(145, 36);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(145, 36);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Cliente,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem_Vendedor_01,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem_Emitente,
            this.emptySpaceItem2,
            this.layoutControlItem37,
            this.layoutControlItem36});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 71);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup3.Size = new System.Drawing.Size(1047, 153);
            this.layoutControlGroup3.Text = "Informações da Venda";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem7.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.layoutControlItem7.Control = this.memoEdit_Observacoes;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(803, 46);
            this.layoutControlItem7.Text = "Observações cadastrais:";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(68, 20);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.simpleButton_Cliente_Novo;
            this.layoutControlItem8.Location = new System.Drawing.Point(813, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(110, 35);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(110, 35);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(110, 35);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.simpleButton_Cliente_Detalhar;
            this.layoutControlItem9.Location = new System.Drawing.Point(923, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(110, 35);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(110, 35);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(110, 35);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.simpleButton_Limite;
            this.layoutControlItem36.Location = new System.Drawing.Point(923, 35);
            this.layoutControlItem36.MaxSize = new System.Drawing.Size(110, 35);
            this.layoutControlItem36.MinSize = new System.Drawing.Size(110, 35);
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Size = new System.Drawing.Size(110, 35);
            this.layoutControlItem36.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem36.TextVisible = false;
            // 
            // layoutControlItem37
            // 
            this.layoutControlItem37.Control = this.simpleButton_Central;
            this.layoutControlItem37.Location = new System.Drawing.Point(813, 35);
            this.layoutControlItem37.MaxSize = new System.Drawing.Size(143, 35);
            this.layoutControlItem37.MinSize = new System.Drawing.Size(110, 35);
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Size = new System.Drawing.Size(110, 35);
            this.layoutControlItem37.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem37.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(803, 0);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(10, 70);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem_Serie
            // 
            this.layoutControlItem_Serie.Control = this.comboBoxEdit_Serie;
            this.layoutControlItem_Serie.Location = new System.Drawing.Point(805, 24);
            this.layoutControlItem_Serie.MaxSize = new System.Drawing.Size(242, 24);
            this.layoutControlItem_Serie.MinSize = new System.Drawing.Size(242, 24);
            this.layoutControlItem_Serie.Name = "layoutControlItem_Serie";
            this.layoutControlItem_Serie.Size = new System.Drawing.Size(242, 24);
            this.layoutControlItem_Serie.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Serie.Text = "Série:";
            this.layoutControlItem_Serie.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Serie.TextSize = new System.Drawing.Size(28, 13);
            this.layoutControlItem_Serie.TextToControlDistance = 5;
            // 
            // layoutControlItem_Emissao
            // 
            this.layoutControlItem_Emissao.Control = this.dateEdit_Emissao;
            this.layoutControlItem_Emissao.Location = new System.Drawing.Point(896, 0);
            this.layoutControlItem_Emissao.MaxSize = new System.Drawing.Size(151, 0);
            this.layoutControlItem_Emissao.MinSize = new System.Drawing.Size(151, 24);
            this.layoutControlItem_Emissao.Name = "layoutControlItem_Emissao";
            this.layoutControlItem_Emissao.Size = new System.Drawing.Size(151, 24);
            this.layoutControlItem_Emissao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Emissao.Text = "Emissão:";
            this.layoutControlItem_Emissao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Emissao.TextSize = new System.Drawing.Size(42, 13);
            this.layoutControlItem_Emissao.TextToControlDistance = 5;
            // 
            // layoutControlItem_Cliente_Final
            // 
            this.layoutControlItem_Cliente_Final.Control = this.caltarixFiltro_Cliente_Final_Persistencia_Single;
            this.layoutControlItem_Cliente_Final.Location = new System.Drawing.Point(169, 48);
            this.layoutControlItem_Cliente_Final.Name = "layoutControlItem_Cliente_Final";
            this.layoutControlItem_Cliente_Final.Size = new System.Drawing.Size(727, 23);
            this.layoutControlItem_Cliente_Final.Text = "Cliente Final:";
            this.layoutControlItem_Cliente_Final.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Cliente_Final.TextSize = new System.Drawing.Size(97, 13);
            this.layoutControlItem_Cliente_Final.TextToControlDistance = 5;
            // 
            // layoutControlItem_Solicitacao
            // 
            this.layoutControlItem_Solicitacao.Control = this.dateEdit_Solicitacao;
            this.layoutControlItem_Solicitacao.Location = new System.Drawing.Point(896, 48);
            this.layoutControlItem_Solicitacao.MaxSize = new System.Drawing.Size(151, 0);
            this.layoutControlItem_Solicitacao.MinSize = new System.Drawing.Size(151, 23);
            this.layoutControlItem_Solicitacao.Name = "layoutControlItem_Solicitacao";
            this.layoutControlItem_Solicitacao.Size = new System.Drawing.Size(151, 23);
            this.layoutControlItem_Solicitacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Solicitacao.Text = "Solicitação:";
            this.layoutControlItem_Solicitacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Solicitacao.TextSize = new System.Drawing.Size(42, 13);
            this.layoutControlItem_Solicitacao.TextToControlDistance = 5;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem14,
            this.layoutControlItem_Contato_Cliente,
            this.emptySpaceItem_Contato_Cliente,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 224);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup2.Size = new System.Drawing.Size(1047, 175);
            this.layoutControlGroup2.Text = "CRM";
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.memoEdit_Contato;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(87, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(733, 92);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Text = "Contato:";
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(68, 20);
            this.layoutControlItem14.TextToControlDistance = 5;
            // 
            // layoutControlItem_Contato_Cliente
            // 
            this.layoutControlItem_Contato_Cliente.Control = this.comboBoxEdit_Contato_Cliente;
            this.layoutControlItem_Contato_Cliente.Location = new System.Drawing.Point(733, 0);
            this.layoutControlItem_Contato_Cliente.Name = "layoutControlItem_Contato_Cliente";
            this.layoutControlItem_Contato_Cliente.Size = new System.Drawing.Size(300, 24);
            this.layoutControlItem_Contato_Cliente.Text = "Contatos do Cliente:";
            this.layoutControlItem_Contato_Cliente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Contato_Cliente.TextSize = new System.Drawing.Size(105, 13);
            this.layoutControlItem_Contato_Cliente.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Contato_Cliente
            // 
            this.emptySpaceItem_Contato_Cliente.Location = new System.Drawing.Point(733, 24);
            this.emptySpaceItem_Contato_Cliente.Name = "emptySpaceItem_Contato_Cliente";
            this.emptySpaceItem_Contato_Cliente.Size = new System.Drawing.Size(300, 68);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.comboBoxEdit_Tipo;
            this.layoutControlItem15.Location = new System.Drawing.Point(78, 92);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(448, 24);
            this.layoutControlItem15.Text = "Tipo de Pedido:";
            this.layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(100, 20);
            this.layoutControlItem15.TextToControlDistance = 5;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.comboBoxEdit_Canal;
            this.layoutControlItem16.Location = new System.Drawing.Point(78, 116);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(448, 24);
            this.layoutControlItem16.Text = "Canal de Captação:";
            this.layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(100, 20);
            this.layoutControlItem16.TextToControlDistance = 5;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.svgImageBox1;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 92);
            this.layoutControlItem19.MaxSize = new System.Drawing.Size(78, 0);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(78, 4);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(78, 48);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.svgImageBox2;
            this.layoutControlItem20.Location = new System.Drawing.Point(526, 92);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(73, 0);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(73, 4);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(73, 48);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.comboBoxEdit_Previsao;
            this.layoutControlItem2.Location = new System.Drawing.Point(599, 92);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(434, 24);
            this.layoutControlItem2.Text = "Previsão de Fechamento:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(145, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.comboBoxEdit_Probabilidade;
            this.layoutControlItem3.Location = new System.Drawing.Point(599, 116);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(434, 24);
            this.layoutControlItem3.Text = "Probabilidade de Fechamento:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(145, 13);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem10,
            this.layoutControlItem17,
            this.layoutControlItem24,
            this.layoutControlItem25,
            this.layoutControlItem22,
            this.layoutControlItem18,
            this.layoutControlItem23,
            this.layoutControlItem26,
            this.layoutControlItem28,
            this.layoutControlItem29,
            this.layoutControlItem27,
            this.emptySpaceItem6,
            this.layoutControlItem21,
            this.layoutControlItem30,
            this.layoutControlItem31,
            this.emptySpaceItem5,
            this.emptySpaceItem1,
            this.emptySpaceItem7,
            this.layoutControlItem32,
            this.layoutControlItem33,
            this.layoutControlItem34,
            this.layoutControlItem35,
            this.emptySpaceItem8,
            this.emptySpaceItem9});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 399);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup4.Size = new System.Drawing.Size(1047, 151);
            this.layoutControlGroup4.Text = "Impostos e Totais";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.panelControl1;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(5, 32);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(1033, 32);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textEdit_ICMS_BC;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(105, 42);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(105, 42);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(105, 42);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "BC ICMS:";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(45, 13);
            this.layoutControlItem10.TextToControlDistance = 5;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.textEdit_ICMS_Valor;
            this.layoutControlItem17.Location = new System.Drawing.Point(105, 32);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(102, 42);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(102, 42);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(102, 42);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.Text = "ICMS:";
            this.layoutControlItem17.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem17.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(29, 13);
            this.layoutControlItem17.TextToControlDistance = 5;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.textEdit_ICMS_ST_BC;
            this.layoutControlItem24.Location = new System.Drawing.Point(207, 32);
            this.layoutControlItem24.MaxSize = new System.Drawing.Size(108, 42);
            this.layoutControlItem24.MinSize = new System.Drawing.Size(108, 42);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(108, 42);
            this.layoutControlItem24.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem24.Text = "BC ICMS-ST:";
            this.layoutControlItem24.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem24.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem24.TextSize = new System.Drawing.Size(61, 13);
            this.layoutControlItem24.TextToControlDistance = 5;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.textEdit_ICMS_ST_Valor;
            this.layoutControlItem25.Location = new System.Drawing.Point(315, 32);
            this.layoutControlItem25.MaxSize = new System.Drawing.Size(135, 42);
            this.layoutControlItem25.MinSize = new System.Drawing.Size(135, 42);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(135, 42);
            this.layoutControlItem25.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem25.Text = "ICMS-ST + FCP-ST:";
            this.layoutControlItem25.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem25.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem25.TextSize = new System.Drawing.Size(94, 13);
            this.layoutControlItem25.TextToControlDistance = 5;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.textEdit_Frete;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem22.MaxSize = new System.Drawing.Size(105, 42);
            this.layoutControlItem22.MinSize = new System.Drawing.Size(105, 42);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(105, 42);
            this.layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem22.Text = "Frete:";
            this.layoutControlItem22.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem22.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem22.TextSize = new System.Drawing.Size(30, 13);
            this.layoutControlItem22.TextToControlDistance = 5;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.textEdit_Seguro;
            this.layoutControlItem18.Location = new System.Drawing.Point(105, 74);
            this.layoutControlItem18.MaxSize = new System.Drawing.Size(102, 42);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(102, 42);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(102, 42);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.Text = "Seguro:";
            this.layoutControlItem18.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem18.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(38, 13);
            this.layoutControlItem18.TextToControlDistance = 5;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.textEdit_DA;
            this.layoutControlItem23.Location = new System.Drawing.Point(207, 74);
            this.layoutControlItem23.MaxSize = new System.Drawing.Size(108, 42);
            this.layoutControlItem23.MinSize = new System.Drawing.Size(108, 42);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(108, 42);
            this.layoutControlItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem23.Text = "Desp. Acessórias:";
            this.layoutControlItem23.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem23.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem23.TextSize = new System.Drawing.Size(86, 13);
            this.layoutControlItem23.TextToControlDistance = 5;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.textEdit_Desconto;
            this.layoutControlItem26.Location = new System.Drawing.Point(315, 74);
            this.layoutControlItem26.MaxSize = new System.Drawing.Size(135, 42);
            this.layoutControlItem26.MinSize = new System.Drawing.Size(135, 42);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(135, 42);
            this.layoutControlItem26.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem26.Text = "Desconto:";
            this.layoutControlItem26.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem26.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem26.TextSize = new System.Drawing.Size(49, 13);
            this.layoutControlItem26.TextToControlDistance = 5;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.textEdit_Total_Servicos;
            this.layoutControlItem28.Location = new System.Drawing.Point(839, 32);
            this.layoutControlItem28.MaxSize = new System.Drawing.Size(86, 0);
            this.layoutControlItem28.MinSize = new System.Drawing.Size(86, 42);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(86, 44);
            this.layoutControlItem28.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem28.Text = "Serviços:";
            this.layoutControlItem28.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem28.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem28.TextSize = new System.Drawing.Size(44, 13);
            this.layoutControlItem28.TextToControlDistance = 5;
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.textEdit_Total_Produtos;
            this.layoutControlItem29.Location = new System.Drawing.Point(925, 32);
            this.layoutControlItem29.MinSize = new System.Drawing.Size(98, 42);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(108, 44);
            this.layoutControlItem29.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem29.Text = "Produtos:";
            this.layoutControlItem29.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem29.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem29.TextSize = new System.Drawing.Size(47, 13);
            this.layoutControlItem29.TextToControlDistance = 5;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem27.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem27.Control = this.textEdit_Total_Geral;
            this.layoutControlItem27.Location = new System.Drawing.Point(839, 86);
            this.layoutControlItem27.MaxSize = new System.Drawing.Size(194, 0);
            this.layoutControlItem27.MinSize = new System.Drawing.Size(194, 26);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(194, 30);
            this.layoutControlItem27.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem27.Text = "TOTAL:";
            this.layoutControlItem27.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem27.TextSize = new System.Drawing.Size(39, 13);
            this.layoutControlItem27.TextToControlDistance = 5;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.Location = new System.Drawing.Point(550, 32);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(10, 84);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(10, 84);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(10, 84);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.textEdit_IPI_Valor;
            this.layoutControlItem21.Location = new System.Drawing.Point(450, 74);
            this.layoutControlItem21.MaxSize = new System.Drawing.Size(100, 42);
            this.layoutControlItem21.MinSize = new System.Drawing.Size(100, 42);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(100, 42);
            this.layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem21.Text = "IPI:";
            this.layoutControlItem21.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem21.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem21.TextSize = new System.Drawing.Size(18, 13);
            this.layoutControlItem21.TextToControlDistance = 5;
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.textEdit_DIFAL_Valor;
            this.layoutControlItem30.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem30.CustomizationFormText = "Valor IPI:";
            this.layoutControlItem30.Location = new System.Drawing.Point(450, 32);
            this.layoutControlItem30.MaxSize = new System.Drawing.Size(100, 0);
            this.layoutControlItem30.MinSize = new System.Drawing.Size(100, 42);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(100, 42);
            this.layoutControlItem30.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem30.Text = "DIFAL NC:";
            this.layoutControlItem30.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem30.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem30.TextSize = new System.Drawing.Size(50, 13);
            this.layoutControlItem30.TextToControlDistance = 5;
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.textEdit_ISS_Valor;
            this.layoutControlItem31.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem31.CustomizationFormText = "Valor IPI:";
            this.layoutControlItem31.Location = new System.Drawing.Point(560, 32);
            this.layoutControlItem31.MaxSize = new System.Drawing.Size(92, 42);
            this.layoutControlItem31.MinSize = new System.Drawing.Size(92, 42);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(92, 42);
            this.layoutControlItem31.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem31.Text = "ISS:";
            this.layoutControlItem31.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem31.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem31.TextSize = new System.Drawing.Size(20, 13);
            this.layoutControlItem31.TextToControlDistance = 5;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.Location = new System.Drawing.Point(829, 32);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(10, 84);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(652, 32);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(10, 84);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 84);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(10, 84);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.Location = new System.Drawing.Point(762, 32);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(10, 84);
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.textEdit_ISS_Retido_Valor;
            this.layoutControlItem32.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem32.CustomizationFormText = "Valor IPI:";
            this.layoutControlItem32.Location = new System.Drawing.Point(560, 74);
            this.layoutControlItem32.MaxSize = new System.Drawing.Size(92, 42);
            this.layoutControlItem32.MinSize = new System.Drawing.Size(92, 42);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(92, 42);
            this.layoutControlItem32.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem32.Text = "ISS Retido:";
            this.layoutControlItem32.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem32.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem32.TextSize = new System.Drawing.Size(54, 13);
            this.layoutControlItem32.TextToControlDistance = 5;
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.textEdit_IBS_Valor;
            this.layoutControlItem33.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem33.CustomizationFormText = "Valor IPI:";
            this.layoutControlItem33.Location = new System.Drawing.Point(662, 32);
            this.layoutControlItem33.MaxSize = new System.Drawing.Size(100, 42);
            this.layoutControlItem33.MinSize = new System.Drawing.Size(100, 42);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(100, 42);
            this.layoutControlItem33.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem33.Text = "IBS (UF + Mun):";
            this.layoutControlItem33.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem33.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem33.TextSize = new System.Drawing.Size(78, 13);
            this.layoutControlItem33.TextToControlDistance = 5;
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.textEdit_CBS_Valor;
            this.layoutControlItem34.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem34.CustomizationFormText = "Valor IPI:";
            this.layoutControlItem34.Location = new System.Drawing.Point(662, 74);
            this.layoutControlItem34.MaxSize = new System.Drawing.Size(100, 42);
            this.layoutControlItem34.MinSize = new System.Drawing.Size(100, 42);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new System.Drawing.Size(100, 42);
            this.layoutControlItem34.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem34.Text = "CBS:";
            this.layoutControlItem34.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem34.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem34.TextSize = new System.Drawing.Size(23, 13);
            this.layoutControlItem34.TextToControlDistance = 5;
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.simpleButton_Resumo_Tributos;
            this.layoutControlItem35.Location = new System.Drawing.Point(772, 81);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(57, 35);
            this.layoutControlItem35.TextVisible = false;
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.Location = new System.Drawing.Point(839, 76);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(194, 10);
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.Location = new System.Drawing.Point(772, 32);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(57, 49);
            // 
            // caltarixSessaoDetalhe_Alteracao
            // 
            this.caltarixSessaoDetalhe_Alteracao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.caltarixSessaoDetalhe_Alteracao.CALTARIX_Data = new System.DateTime(((long)(0)));
            this.caltarixSessaoDetalhe_Alteracao.CALTARIX_Sessao = null;
            this.caltarixSessaoDetalhe_Alteracao.Location = new System.Drawing.Point(481, 570);
            this.caltarixSessaoDetalhe_Alteracao.Name = "caltarixSessaoDetalhe_Alteracao";
            this.caltarixSessaoDetalhe_Alteracao.Size = new System.Drawing.Size(564, 20);
            this.caltarixSessaoDetalhe_Alteracao.TabIndex = 193;
            // 
            // caltarixSessaoDetalhe_Criacao
            // 
            this.caltarixSessaoDetalhe_Criacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.caltarixSessaoDetalhe_Criacao.CALTARIX_Data = new System.DateTime(((long)(0)));
            this.caltarixSessaoDetalhe_Criacao.CALTARIX_Sessao = null;
            this.caltarixSessaoDetalhe_Criacao.Location = new System.Drawing.Point(2, 570);
            this.caltarixSessaoDetalhe_Criacao.Name = "caltarixSessaoDetalhe_Criacao";
            this.caltarixSessaoDetalhe_Criacao.Size = new System.Drawing.Size(475, 20);
            this.caltarixSessaoDetalhe_Criacao.TabIndex = 192;
            // 
            // caltarixFiltro_Vendedor_searchLookUpEdit_Emitente
            // 
            this.caltarixFiltro_Vendedor_searchLookUpEdit_Emitente.CALTARIX_Vendedor = null;
            this.caltarixFiltro_Vendedor_searchLookUpEdit_Emitente.Location = new System.Drawing.Point(547, 195);
            this.caltarixFiltro_Vendedor_searchLookUpEdit_Emitente.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Vendedor_searchLookUpEdit_Emitente.Name = "caltarixFiltro_Vendedor_searchLookUpEdit_Emitente";
            this.caltarixFiltro_Vendedor_searchLookUpEdit_Emitente.Size = new System.Drawing.Size(491, 20);
            this.caltarixFiltro_Vendedor_searchLookUpEdit_Emitente.TabIndex = 182;
            // 
            // caltarixFiltro_Vendedor_searchLookUpEdit_03
            // 
            this.caltarixFiltro_Vendedor_searchLookUpEdit_03.CALTARIX_Vendedor = null;
            this.caltarixFiltro_Vendedor_searchLookUpEdit_03.Location = new System.Drawing.Point(547, 171);
            this.caltarixFiltro_Vendedor_searchLookUpEdit_03.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Vendedor_searchLookUpEdit_03.Name = "caltarixFiltro_Vendedor_searchLookUpEdit_03";
            this.caltarixFiltro_Vendedor_searchLookUpEdit_03.Size = new System.Drawing.Size(491, 20);
            this.caltarixFiltro_Vendedor_searchLookUpEdit_03.TabIndex = 181;
            // 
            // caltarixFiltro_Vendedor_searchLookUpEdit_02
            // 
            this.caltarixFiltro_Vendedor_searchLookUpEdit_02.CALTARIX_Vendedor = null;
            this.caltarixFiltro_Vendedor_searchLookUpEdit_02.Location = new System.Drawing.Point(82, 195);
            this.caltarixFiltro_Vendedor_searchLookUpEdit_02.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Vendedor_searchLookUpEdit_02.Name = "caltarixFiltro_Vendedor_searchLookUpEdit_02";
            this.caltarixFiltro_Vendedor_searchLookUpEdit_02.Size = new System.Drawing.Size(397, 20);
            this.caltarixFiltro_Vendedor_searchLookUpEdit_02.TabIndex = 180;
            // 
            // caltarixFiltro_Vendedor_searchLookUpEdit_01
            // 
            this.caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Vendedor = null;
            this.caltarixFiltro_Vendedor_searchLookUpEdit_01.Location = new System.Drawing.Point(82, 171);
            this.caltarixFiltro_Vendedor_searchLookUpEdit_01.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Vendedor_searchLookUpEdit_01.Name = "caltarixFiltro_Vendedor_searchLookUpEdit_01";
            this.caltarixFiltro_Vendedor_searchLookUpEdit_01.Size = new System.Drawing.Size(397, 20);
            this.caltarixFiltro_Vendedor_searchLookUpEdit_01.TabIndex = 179;
            // 
            // caltarixFiltro_Cliente_Persistencia_Single
            // 
            this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente = null;
            this.caltarixFiltro_Cliente_Persistencia_Single.Location = new System.Drawing.Point(82, 101);
            this.caltarixFiltro_Cliente_Persistencia_Single.Name = "caltarixFiltro_Cliente_Persistencia_Single";
            this.caltarixFiltro_Cliente_Persistencia_Single.Size = new System.Drawing.Size(726, 20);
            this.caltarixFiltro_Cliente_Persistencia_Single.TabIndex = 134;
            // 
            // caltarixFiltro_Filial_searchLookUpEdit
            // 
            this.caltarixFiltro_Filial_searchLookUpEdit.Filial = null;
            this.caltarixFiltro_Filial_searchLookUpEdit.Location = new System.Drawing.Point(273, 2);
            this.caltarixFiltro_Filial_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial_searchLookUpEdit.Name = "caltarixFiltro_Filial_searchLookUpEdit";
            this.caltarixFiltro_Filial_searchLookUpEdit.Size = new System.Drawing.Size(621, 20);
            this.caltarixFiltro_Filial_searchLookUpEdit.TabIndex = 131;
            // 
            // caltarixFiltro_Tipo_Movimento_searchLookUpEdit
            // 
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Opcao_Selecionada = BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Nao_Selecionado;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Buscar = true;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = null;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Location = new System.Drawing.Point(273, 26);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Name = "caltarixFiltro_Tipo_Movimento_searchLookUpEdit";
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Size = new System.Drawing.Size(530, 20);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.TabIndex = 130;
            // 
            // layoutControlItem_Cliente
            // 
            this.layoutControlItem_Cliente.Control = this.caltarixFiltro_Cliente_Persistencia_Single;
            this.layoutControlItem_Cliente.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Cliente.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Cliente.MinSize = new System.Drawing.Size(177, 24);
            this.layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
            this.layoutControlItem_Cliente.Size = new System.Drawing.Size(803, 24);
            this.layoutControlItem_Cliente.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Cliente.Text = "Cliente:";
            this.layoutControlItem_Cliente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Cliente.TextSize = new System.Drawing.Size(68, 20);
            this.layoutControlItem_Cliente.TextToControlDistance = 5;
            // 
            // layoutControlItem_Vendedor_01
            // 
            this.layoutControlItem_Vendedor_01.Control = this.caltarixFiltro_Vendedor_searchLookUpEdit_01;
            this.layoutControlItem_Vendedor_01.Location = new System.Drawing.Point(0, 70);
            this.layoutControlItem_Vendedor_01.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Vendedor_01.MinSize = new System.Drawing.Size(177, 24);
            this.layoutControlItem_Vendedor_01.Name = "layoutControlItem_Vendedor_01";
            this.layoutControlItem_Vendedor_01.Size = new System.Drawing.Size(474, 24);
            this.layoutControlItem_Vendedor_01.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Vendedor_01.Text = "Vendedor 1:";
            this.layoutControlItem_Vendedor_01.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Vendedor_01.TextSize = new System.Drawing.Size(68, 20);
            this.layoutControlItem_Vendedor_01.TextToControlDistance = 5;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.caltarixFiltro_Vendedor_searchLookUpEdit_02;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 94);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(177, 24);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(474, 24);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "Vendedor 2:";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(68, 20);
            this.layoutControlItem11.TextToControlDistance = 5;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.caltarixFiltro_Vendedor_searchLookUpEdit_03;
            this.layoutControlItem12.Location = new System.Drawing.Point(474, 70);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(559, 24);
            this.layoutControlItem12.Text = "Vendedor 3:";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(59, 13);
            this.layoutControlItem12.TextToControlDistance = 5;
            // 
            // layoutControlItem_Emitente
            // 
            this.layoutControlItem_Emitente.Control = this.caltarixFiltro_Vendedor_searchLookUpEdit_Emitente;
            this.layoutControlItem_Emitente.Location = new System.Drawing.Point(474, 94);
            this.layoutControlItem_Emitente.Name = "layoutControlItem_Emitente";
            this.layoutControlItem_Emitente.Size = new System.Drawing.Size(559, 24);
            this.layoutControlItem_Emitente.Text = "Emitido por:";
            this.layoutControlItem_Emitente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Emitente.TextSize = new System.Drawing.Size(59, 13);
            this.layoutControlItem_Emitente.TextToControlDistance = 5;
            // 
            // layoutControlItem_Tipo_Movimento
            // 
            this.layoutControlItem_Tipo_Movimento.Control = this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit;
            this.layoutControlItem_Tipo_Movimento.Location = new System.Drawing.Point(169, 24);
            this.layoutControlItem_Tipo_Movimento.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Tipo_Movimento.MinSize = new System.Drawing.Size(209, 24);
            this.layoutControlItem_Tipo_Movimento.Name = "layoutControlItem_Tipo_Movimento";
            this.layoutControlItem_Tipo_Movimento.Size = new System.Drawing.Size(636, 24);
            this.layoutControlItem_Tipo_Movimento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Tipo_Movimento.Text = "Tipo de Movimento:";
            this.layoutControlItem_Tipo_Movimento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Tipo_Movimento.TextSize = new System.Drawing.Size(97, 13);
            this.layoutControlItem_Tipo_Movimento.TextToControlDistance = 5;
            // 
            // layoutControlItem_Filial
            // 
            this.layoutControlItem_Filial.Control = this.caltarixFiltro_Filial_searchLookUpEdit;
            this.layoutControlItem_Filial.Location = new System.Drawing.Point(169, 0);
            this.layoutControlItem_Filial.Name = "layoutControlItem_Filial";
            this.layoutControlItem_Filial.Size = new System.Drawing.Size(727, 24);
            this.layoutControlItem_Filial.Text = "Filial:";
            this.layoutControlItem_Filial.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Filial.TextSize = new System.Drawing.Size(97, 13);
            this.layoutControlItem_Filial.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem4.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem4.Control = this.caltarixSessaoDetalhe_Criacao;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 550);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 44);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(97, 44);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(479, 44);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Criação:";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(45, 13);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem5.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem5.Control = this.caltarixSessaoDetalhe_Alteracao;
            this.layoutControlItem5.Location = new System.Drawing.Point(479, 550);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(568, 44);
            this.layoutControlItem5.Text = "Última Alteração:";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(98, 13);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // uscOrcamento_Geral_AZ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscOrcamento_Geral_AZ";
            this.Size = new System.Drawing.Size(1047, 594);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Produtos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Servicos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Geral.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_ST_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_ST_BC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Frete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Seguro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_BC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Moeda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_EX_Seguro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Moeda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_EX_DA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_EX_Cotacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_EX_Frete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exportacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Probabilidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Previsao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Canal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Contato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Solicitacao.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Solicitacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Contato_Cliente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DIFAL_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ISS_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ISS_Retido_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IBS_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CBS_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Serie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente_Final)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Solicitacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contato_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Contato_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor_01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emitente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
