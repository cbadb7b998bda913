namespace BriveVan.Fiscal.Mapa_Fiscal
{
    partial class frmMapa_Fiscal_Testar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMapa_Fiscal_Testar));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_CFOP = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IPI_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IPI_BC = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IPI_Aliq = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_ICMS_BC_Aliq = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CST_COFINS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CST_IPI = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CST_PIS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CST_ICMS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CST_Origem = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Filial_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.textEdit_Desconto = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Desp_Acess = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Seguro = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Frete = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_NCM = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ICMS_BC = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IVA = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ICMS_ST = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ICMS_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ICMS_Aliq = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_UF_Destino = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_UF_Origem = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Processar = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixFiltro_Cliente_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
            this.caltarixFiltro_Produto_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            this.textEdit_Total = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Unitario = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Quantidade = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.textEdit_ICMS_BC_ST = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dateEdit_Data_Emissao = new DevExpress.XtraEditors.DateEdit();
            this.checkEdit_Sem_Cliente = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_UF_Destino = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Contribuinte = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_Simples = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_SUFRAMA = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Retem_ISS = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_NCM_Cenario = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Origem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Fabricado = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Diferenciador = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Detalhamento = new DevExpress.XtraGrid.GridControl();
            this.gridView_Detalhamento = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Grupo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Campo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroup_Cenario = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Data_Emissao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Sem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_UF_Destino = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Contribuinte = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Simples = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_SUFRAMA = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Retem_ISS = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Cenario = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_NCM_Cenario = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Origem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Fabricado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Diferenciador = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Detalhamento = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Detalhamento = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CFOP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI_BC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI_Aliq.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_BC_Aliq.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CST_COFINS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CST_IPI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CST_PIS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CST_ICMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CST_Origem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desp_Acess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Seguro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Frete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NCM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_BC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IVA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_ST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Aliq.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UF_Destino.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UF_Origem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Unitario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_BC_ST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Emissao.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Sem_Cliente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF_Destino.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Contribuinte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Simples.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SUFRAMA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Retem_ISS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NCM_Cenario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Origem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Fabricado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Diferenciador.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Detalhamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Detalhamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Cenario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Emissao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sem_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF_Destino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contribuinte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Simples)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_SUFRAMA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Retem_ISS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Cenario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_NCM_Cenario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Origem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fabricado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Diferenciador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detalhamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Detalhamento)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridControl_Detalhamento);
            this.layoutControl1.Controls.Add(this.textEdit_Diferenciador);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Fabricado);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Origem);
            this.layoutControl1.Controls.Add(this.textEdit_NCM_Cenario);
            this.layoutControl1.Controls.Add(this.checkEdit_Retem_ISS);
            this.layoutControl1.Controls.Add(this.textEdit_SUFRAMA);
            this.layoutControl1.Controls.Add(this.checkEdit_Simples);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Contribuinte);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_UF_Destino);
            this.layoutControl1.Controls.Add(this.checkEdit_Sem_Cliente);
            this.layoutControl1.Controls.Add(this.dateEdit_Data_Emissao);
            this.layoutControl1.Controls.Add(this.textEdit_ICMS_BC_ST);
            this.layoutControl1.Controls.Add(this.textEdit_CFOP);
            this.layoutControl1.Controls.Add(this.textEdit_IPI_Valor);
            this.layoutControl1.Controls.Add(this.textEdit_IPI_BC);
            this.layoutControl1.Controls.Add(this.textEdit_IPI_Aliq);
            this.layoutControl1.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl1.Controls.Add(this.textEdit_ICMS_BC_Aliq);
            this.layoutControl1.Controls.Add(this.textEdit_CST_COFINS);
            this.layoutControl1.Controls.Add(this.textEdit_CST_IPI);
            this.layoutControl1.Controls.Add(this.textEdit_CST_PIS);
            this.layoutControl1.Controls.Add(this.textEdit_CST_ICMS);
            this.layoutControl1.Controls.Add(this.textEdit_CST_Origem);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Filial_searchLookUpEdit);
            this.layoutControl1.Controls.Add(this.textEdit_Desconto);
            this.layoutControl1.Controls.Add(this.textEdit_Desp_Acess);
            this.layoutControl1.Controls.Add(this.textEdit_Seguro);
            this.layoutControl1.Controls.Add(this.textEdit_Frete);
            this.layoutControl1.Controls.Add(this.textEdit_NCM);
            this.layoutControl1.Controls.Add(this.textEdit_ICMS_BC);
            this.layoutControl1.Controls.Add(this.textEdit_IVA);
            this.layoutControl1.Controls.Add(this.textEdit_ICMS_ST);
            this.layoutControl1.Controls.Add(this.textEdit_ICMS_Valor);
            this.layoutControl1.Controls.Add(this.textEdit_ICMS_Aliq);
            this.layoutControl1.Controls.Add(this.textEdit_UF_Destino);
            this.layoutControl1.Controls.Add(this.textEdit_UF_Origem);
            this.layoutControl1.Controls.Add(this.simpleButton_Processar);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Cliente_Persistencia_Single);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Produto_Persistencia_Single);
            this.layoutControl1.Controls.Add(this.textEdit_Total);
            this.layoutControl1.Controls.Add(this.textEdit_Unitario);
            this.layoutControl1.Controls.Add(this.textEdit_Quantidade);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1090, 77, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1264, 630);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_CFOP
            // 
            this.textEdit_CFOP.Location = new System.Drawing.Point(94, 253);
            this.textEdit_CFOP.Name = "textEdit_CFOP";
            this.textEdit_CFOP.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_CFOP.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_CFOP.Properties.ReadOnly = true;
            this.textEdit_CFOP.Size = new System.Drawing.Size(78, 20);
            this.textEdit_CFOP.StyleController = this.layoutControl1;
            this.textEdit_CFOP.TabIndex = 76;
            // 
            // textEdit_IPI_Valor
            // 
            this.textEdit_IPI_Valor.Location = new System.Drawing.Point(442, 229);
            this.textEdit_IPI_Valor.Name = "textEdit_IPI_Valor";
            this.textEdit_IPI_Valor.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_IPI_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_IPI_Valor.Properties.ReadOnly = true;
            this.textEdit_IPI_Valor.Size = new System.Drawing.Size(101, 20);
            this.textEdit_IPI_Valor.StyleController = this.layoutControl1;
            this.textEdit_IPI_Valor.TabIndex = 75;
            // 
            // textEdit_IPI_BC
            // 
            this.textEdit_IPI_BC.Location = new System.Drawing.Point(442, 205);
            this.textEdit_IPI_BC.Name = "textEdit_IPI_BC";
            this.textEdit_IPI_BC.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_IPI_BC.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_IPI_BC.Properties.ReadOnly = true;
            this.textEdit_IPI_BC.Size = new System.Drawing.Size(101, 20);
            this.textEdit_IPI_BC.StyleController = this.layoutControl1;
            this.textEdit_IPI_BC.TabIndex = 74;
            // 
            // textEdit_IPI_Aliq
            // 
            this.textEdit_IPI_Aliq.Location = new System.Drawing.Point(442, 181);
            this.textEdit_IPI_Aliq.Name = "textEdit_IPI_Aliq";
            this.textEdit_IPI_Aliq.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_IPI_Aliq.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_IPI_Aliq.Properties.ReadOnly = true;
            this.textEdit_IPI_Aliq.Size = new System.Drawing.Size(101, 20);
            this.textEdit_IPI_Aliq.StyleController = this.layoutControl1;
            this.textEdit_IPI_Aliq.TabIndex = 73;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(94, 369);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Properties.ReadOnly = true;
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(705, 137);
            this.memoEdit_Observacoes.StyleController = this.layoutControl1;
            this.memoEdit_Observacoes.TabIndex = 72;
            // 
            // textEdit_ICMS_BC_Aliq
            // 
            this.textEdit_ICMS_BC_Aliq.Location = new System.Drawing.Point(265, 205);
            this.textEdit_ICMS_BC_Aliq.Name = "textEdit_ICMS_BC_Aliq";
            this.textEdit_ICMS_BC_Aliq.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_ICMS_BC_Aliq.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_ICMS_BC_Aliq.Properties.ReadOnly = true;
            this.textEdit_ICMS_BC_Aliq.Size = new System.Drawing.Size(84, 20);
            this.textEdit_ICMS_BC_Aliq.StyleController = this.layoutControl1;
            this.textEdit_ICMS_BC_Aliq.TabIndex = 71;
            // 
            // textEdit_CST_COFINS
            // 
            this.textEdit_CST_COFINS.Location = new System.Drawing.Point(636, 181);
            this.textEdit_CST_COFINS.Name = "textEdit_CST_COFINS";
            this.textEdit_CST_COFINS.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_CST_COFINS.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_CST_COFINS.Properties.ReadOnly = true;
            this.textEdit_CST_COFINS.Size = new System.Drawing.Size(163, 20);
            this.textEdit_CST_COFINS.StyleController = this.layoutControl1;
            this.textEdit_CST_COFINS.TabIndex = 70;
            // 
            // textEdit_CST_IPI
            // 
            this.textEdit_CST_IPI.Location = new System.Drawing.Point(442, 253);
            this.textEdit_CST_IPI.Name = "textEdit_CST_IPI";
            this.textEdit_CST_IPI.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_CST_IPI.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_CST_IPI.Properties.ReadOnly = true;
            this.textEdit_CST_IPI.Size = new System.Drawing.Size(101, 20);
            this.textEdit_CST_IPI.StyleController = this.layoutControl1;
            this.textEdit_CST_IPI.TabIndex = 69;
            // 
            // textEdit_CST_PIS
            // 
            this.textEdit_CST_PIS.Location = new System.Drawing.Point(442, 277);
            this.textEdit_CST_PIS.Name = "textEdit_CST_PIS";
            this.textEdit_CST_PIS.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_CST_PIS.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_CST_PIS.Properties.ReadOnly = true;
            this.textEdit_CST_PIS.Size = new System.Drawing.Size(101, 20);
            this.textEdit_CST_PIS.StyleController = this.layoutControl1;
            this.textEdit_CST_PIS.TabIndex = 68;
            // 
            // textEdit_CST_ICMS
            // 
            this.textEdit_CST_ICMS.Location = new System.Drawing.Point(94, 301);
            this.textEdit_CST_ICMS.Name = "textEdit_CST_ICMS";
            this.textEdit_CST_ICMS.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_CST_ICMS.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_CST_ICMS.Properties.ReadOnly = true;
            this.textEdit_CST_ICMS.Size = new System.Drawing.Size(78, 20);
            this.textEdit_CST_ICMS.StyleController = this.layoutControl1;
            this.textEdit_CST_ICMS.TabIndex = 67;
            // 
            // textEdit_CST_Origem
            // 
            this.textEdit_CST_Origem.Location = new System.Drawing.Point(94, 277);
            this.textEdit_CST_Origem.Name = "textEdit_CST_Origem";
            this.textEdit_CST_Origem.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_CST_Origem.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_CST_Origem.Properties.ReadOnly = true;
            this.textEdit_CST_Origem.Size = new System.Drawing.Size(78, 20);
            this.textEdit_CST_Origem.StyleController = this.layoutControl1;
            this.textEdit_CST_Origem.TabIndex = 66;
            // 
            // caltarixFiltro_Filial_searchLookUpEdit
            // 
            this.caltarixFiltro_Filial_searchLookUpEdit.Filial = null;
            this.caltarixFiltro_Filial_searchLookUpEdit.Location = new System.Drawing.Point(86, 7);
            this.caltarixFiltro_Filial_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial_searchLookUpEdit.Name = "caltarixFiltro_Filial_searchLookUpEdit";
            this.caltarixFiltro_Filial_searchLookUpEdit.Size = new System.Drawing.Size(721, 20);
            this.caltarixFiltro_Filial_searchLookUpEdit.TabIndex = 63;
            // 
            // textEdit_Desconto
            // 
            this.textEdit_Desconto.Location = new System.Drawing.Point(592, 128);
            this.textEdit_Desconto.Name = "textEdit_Desconto";
            this.textEdit_Desconto.Size = new System.Drawing.Size(95, 20);
            this.textEdit_Desconto.StyleController = this.layoutControl1;
            this.textEdit_Desconto.TabIndex = 65;
            // 
            // textEdit_Desp_Acess
            // 
            this.textEdit_Desp_Acess.Location = new System.Drawing.Point(493, 128);
            this.textEdit_Desp_Acess.Name = "textEdit_Desp_Acess";
            this.textEdit_Desp_Acess.Size = new System.Drawing.Size(95, 20);
            this.textEdit_Desp_Acess.StyleController = this.layoutControl1;
            this.textEdit_Desp_Acess.TabIndex = 64;
            // 
            // textEdit_Seguro
            // 
            this.textEdit_Seguro.Location = new System.Drawing.Point(400, 128);
            this.textEdit_Seguro.Name = "textEdit_Seguro";
            this.textEdit_Seguro.Size = new System.Drawing.Size(89, 20);
            this.textEdit_Seguro.StyleController = this.layoutControl1;
            this.textEdit_Seguro.TabIndex = 63;
            // 
            // textEdit_Frete
            // 
            this.textEdit_Frete.Location = new System.Drawing.Point(309, 128);
            this.textEdit_Frete.Name = "textEdit_Frete";
            this.textEdit_Frete.Size = new System.Drawing.Size(87, 20);
            this.textEdit_Frete.StyleController = this.layoutControl1;
            this.textEdit_Frete.TabIndex = 62;
            // 
            // textEdit_NCM
            // 
            this.textEdit_NCM.Location = new System.Drawing.Point(94, 229);
            this.textEdit_NCM.Name = "textEdit_NCM";
            this.textEdit_NCM.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_NCM.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_NCM.Properties.ReadOnly = true;
            this.textEdit_NCM.Size = new System.Drawing.Size(78, 20);
            this.textEdit_NCM.StyleController = this.layoutControl1;
            this.textEdit_NCM.TabIndex = 61;
            // 
            // textEdit_ICMS_BC
            // 
            this.textEdit_ICMS_BC.Location = new System.Drawing.Point(265, 229);
            this.textEdit_ICMS_BC.Name = "textEdit_ICMS_BC";
            this.textEdit_ICMS_BC.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_ICMS_BC.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_ICMS_BC.Properties.ReadOnly = true;
            this.textEdit_ICMS_BC.Size = new System.Drawing.Size(84, 20);
            this.textEdit_ICMS_BC.StyleController = this.layoutControl1;
            this.textEdit_ICMS_BC.TabIndex = 60;
            // 
            // textEdit_IVA
            // 
            this.textEdit_IVA.Location = new System.Drawing.Point(265, 277);
            this.textEdit_IVA.Name = "textEdit_IVA";
            this.textEdit_IVA.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_IVA.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_IVA.Properties.ReadOnly = true;
            this.textEdit_IVA.Size = new System.Drawing.Size(84, 20);
            this.textEdit_IVA.StyleController = this.layoutControl1;
            this.textEdit_IVA.TabIndex = 59;
            // 
            // textEdit_ICMS_ST
            // 
            this.textEdit_ICMS_ST.Location = new System.Drawing.Point(265, 325);
            this.textEdit_ICMS_ST.Name = "textEdit_ICMS_ST";
            this.textEdit_ICMS_ST.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_ICMS_ST.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_ICMS_ST.Properties.ReadOnly = true;
            this.textEdit_ICMS_ST.Size = new System.Drawing.Size(84, 20);
            this.textEdit_ICMS_ST.StyleController = this.layoutControl1;
            this.textEdit_ICMS_ST.TabIndex = 58;
            // 
            // textEdit_ICMS_Valor
            // 
            this.textEdit_ICMS_Valor.Location = new System.Drawing.Point(265, 253);
            this.textEdit_ICMS_Valor.Name = "textEdit_ICMS_Valor";
            this.textEdit_ICMS_Valor.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_ICMS_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_ICMS_Valor.Properties.ReadOnly = true;
            this.textEdit_ICMS_Valor.Size = new System.Drawing.Size(84, 20);
            this.textEdit_ICMS_Valor.StyleController = this.layoutControl1;
            this.textEdit_ICMS_Valor.TabIndex = 57;
            // 
            // textEdit_ICMS_Aliq
            // 
            this.textEdit_ICMS_Aliq.Location = new System.Drawing.Point(265, 181);
            this.textEdit_ICMS_Aliq.Name = "textEdit_ICMS_Aliq";
            this.textEdit_ICMS_Aliq.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_ICMS_Aliq.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_ICMS_Aliq.Properties.ReadOnly = true;
            this.textEdit_ICMS_Aliq.Size = new System.Drawing.Size(84, 20);
            this.textEdit_ICMS_Aliq.StyleController = this.layoutControl1;
            this.textEdit_ICMS_Aliq.TabIndex = 56;
            // 
            // textEdit_UF_Destino
            // 
            this.textEdit_UF_Destino.Location = new System.Drawing.Point(94, 181);
            this.textEdit_UF_Destino.Name = "textEdit_UF_Destino";
            this.textEdit_UF_Destino.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_UF_Destino.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_UF_Destino.Properties.ReadOnly = true;
            this.textEdit_UF_Destino.Size = new System.Drawing.Size(78, 20);
            this.textEdit_UF_Destino.StyleController = this.layoutControl1;
            this.textEdit_UF_Destino.TabIndex = 55;
            // 
            // textEdit_UF_Origem
            // 
            this.textEdit_UF_Origem.Location = new System.Drawing.Point(94, 205);
            this.textEdit_UF_Origem.Name = "textEdit_UF_Origem";
            this.textEdit_UF_Origem.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_UF_Origem.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_UF_Origem.Properties.ReadOnly = true;
            this.textEdit_UF_Origem.Size = new System.Drawing.Size(78, 20);
            this.textEdit_UF_Origem.StyleController = this.layoutControl1;
            this.textEdit_UF_Origem.TabIndex = 54;
            // 
            // simpleButton_Processar
            // 
            this.simpleButton_Processar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Processar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Processar.ImageOptions.SvgImage")));
            this.simpleButton_Processar.Location = new System.Drawing.Point(691, 103);
            this.simpleButton_Processar.Name = "simpleButton_Processar";
            this.simpleButton_Processar.Size = new System.Drawing.Size(116, 45);
            this.simpleButton_Processar.StyleController = this.layoutControl1;
            this.simpleButton_Processar.TabIndex = 53;
            this.simpleButton_Processar.Text = "Processar";
            // 
            // caltarixFiltro_Cliente_Persistencia_Single
            // 
            this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente = null;
            this.caltarixFiltro_Cliente_Persistencia_Single.Location = new System.Drawing.Point(86, 55);
            this.caltarixFiltro_Cliente_Persistencia_Single.Name = "caltarixFiltro_Cliente_Persistencia_Single";
            this.caltarixFiltro_Cliente_Persistencia_Single.Size = new System.Drawing.Size(721, 20);
            this.caltarixFiltro_Cliente_Persistencia_Single.TabIndex = 52;
            // 
            // caltarixFiltro_Produto_Persistencia_Single
            // 
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto = null;
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Produto_Persistencia_Single.Location = new System.Drawing.Point(86, 79);
            this.caltarixFiltro_Produto_Persistencia_Single.Name = "caltarixFiltro_Produto_Persistencia_Single";
            this.caltarixFiltro_Produto_Persistencia_Single.Size = new System.Drawing.Size(721, 20);
            this.caltarixFiltro_Produto_Persistencia_Single.TabIndex = 51;
            // 
            // textEdit_Total
            // 
            this.textEdit_Total.Location = new System.Drawing.Point(199, 128);
            this.textEdit_Total.Name = "textEdit_Total";
            this.textEdit_Total.Properties.ReadOnly = true;
            this.textEdit_Total.Size = new System.Drawing.Size(106, 20);
            this.textEdit_Total.StyleController = this.layoutControl1;
            this.textEdit_Total.TabIndex = 50;
            // 
            // textEdit_Unitario
            // 
            this.textEdit_Unitario.Location = new System.Drawing.Point(86, 127);
            this.textEdit_Unitario.Name = "textEdit_Unitario";
            this.textEdit_Unitario.Size = new System.Drawing.Size(109, 20);
            this.textEdit_Unitario.StyleController = this.layoutControl1;
            this.textEdit_Unitario.TabIndex = 49;
            // 
            // textEdit_Quantidade
            // 
            this.textEdit_Quantidade.Location = new System.Drawing.Point(86, 103);
            this.textEdit_Quantidade.Name = "textEdit_Quantidade";
            this.textEdit_Quantidade.Size = new System.Drawing.Size(109, 20);
            this.textEdit_Quantidade.StyleController = this.layoutControl1;
            this.textEdit_Quantidade.TabIndex = 48;
            // 
            // caltarixFiltro_Tipo_Movimento_searchLookUpEdit
            // 
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Opcao_Selecionada = ((BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada)(0));
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Buscar = true;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = null;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Location = new System.Drawing.Point(86, 31);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Name = "caltarixFiltro_Tipo_Movimento_searchLookUpEdit";
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Size = new System.Drawing.Size(721, 20);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.TabIndex = 47;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlGroup1,
            this.layoutControlItem3,
            this.layoutControlItem7,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.layoutControlGroup_Cenario,
            this.layoutControlGroup_Detalhamento});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(1264, 630);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(210, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(804, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Movimento:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Quantidade;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(192, 24);
            this.layoutControlItem2.Text = "Quantidade:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_Total;
            this.layoutControlItem4.Location = new System.Drawing.Point(192, 96);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(110, 49);
            this.layoutControlItem4.Text = "Total do Produto:";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(50, 20);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.caltarixFiltro_Produto_Persistencia_Single;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(210, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(804, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Produto:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.caltarixFiltro_Cliente_Persistencia_Single;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(210, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(804, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Cliente:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.emptySpaceItem3,
            this.layoutControlItem23,
            this.layoutControlItem25,
            this.emptySpaceItem5,
            this.layoutControlItem9,
            this.emptySpaceItem6,
            this.emptySpaceItem7,
            this.layoutControlItem24,
            this.emptySpaceItem8,
            this.emptySpaceItem1,
            this.emptySpaceItem4,
            this.layoutControlItem27,
            this.layoutControlItem10,
            this.layoutControlItem26,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layoutControlItem14,
            this.layoutControlItem11,
            this.layoutControlItem13,
            this.layoutControlItem12,
            this.emptySpaceItem2,
            this.layoutControlItem28,
            this.layoutControlItem29,
            this.layoutControlItem30,
            this.layoutControlItem15,
            this.layoutControlItem31,
            this.layoutControlItem32});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 254);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(804, 366);
            this.layoutControlGroup1.Text = "Resultado";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEdit_UF_Origem;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(161, 24);
            this.layoutControlItem8.Text = "UF Origem:";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(67, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(171, 178);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(617, 10);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.textEdit_CST_PIS;
            this.layoutControlItem23.Location = new System.Drawing.Point(348, 96);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(184, 24);
            this.layoutControlItem23.Text = "CST PIS:";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.textEdit_CST_COFINS;
            this.layoutControlItem25.Location = new System.Drawing.Point(542, 0);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(246, 24);
            this.layoutControlItem25.Text = "CST COFINS:";
            this.layoutControlItem25.TextSize = new System.Drawing.Size(67, 13);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(161, 0);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(10, 188);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.textEdit_UF_Destino;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(161, 24);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(161, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(161, 24);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "UF Destino:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(67, 13);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(338, 0);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(10, 178);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(532, 0);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(10, 178);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.textEdit_CST_IPI;
            this.layoutControlItem24.Location = new System.Drawing.Point(348, 72);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(184, 24);
            this.layoutControlItem24.Text = "CST IPI:";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(67, 13);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.Location = new System.Drawing.Point(171, 168);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(167, 10);
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(348, 120);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(184, 58);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(542, 24);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(246, 154);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.memoEdit_Observacoes;
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 188);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(788, 141);
            this.layoutControlItem27.Text = "Observações:";
            this.layoutControlItem27.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textEdit_ICMS_Aliq;
            this.layoutControlItem10.Location = new System.Drawing.Point(171, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(167, 24);
            this.layoutControlItem10.Text = "%ICMS:";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.textEdit_ICMS_BC_Aliq;
            this.layoutControlItem26.Location = new System.Drawing.Point(171, 24);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(167, 24);
            this.layoutControlItem26.Text = "%ICMS BC:";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.textEdit_CST_Origem;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(161, 24);
            this.layoutControlItem21.Text = "CST Origem:";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.textEdit_CST_ICMS;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(161, 24);
            this.layoutControlItem22.Text = "CST ICMS:";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.textEdit_ICMS_BC;
            this.layoutControlItem14.Location = new System.Drawing.Point(171, 48);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(167, 24);
            this.layoutControlItem14.Text = "ICMS BC:";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.textEdit_ICMS_Valor;
            this.layoutControlItem11.Location = new System.Drawing.Point(171, 72);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(167, 24);
            this.layoutControlItem11.Text = "ICMS Valor:";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.textEdit_IVA;
            this.layoutControlItem13.Location = new System.Drawing.Point(171, 96);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(167, 24);
            this.layoutControlItem13.Text = "%IVA:";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.textEdit_ICMS_ST;
            this.layoutControlItem12.Location = new System.Drawing.Point(171, 144);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(167, 24);
            this.layoutControlItem12.Text = "ICMS-ST:";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(67, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 144);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(161, 44);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.textEdit_IPI_Aliq;
            this.layoutControlItem28.Location = new System.Drawing.Point(348, 0);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(184, 24);
            this.layoutControlItem28.Text = "%IPI:";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.textEdit_IPI_BC;
            this.layoutControlItem29.Location = new System.Drawing.Point(348, 24);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(184, 24);
            this.layoutControlItem29.Text = "IPI BC:";
            this.layoutControlItem29.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.textEdit_IPI_Valor;
            this.layoutControlItem30.Location = new System.Drawing.Point(348, 48);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(184, 24);
            this.layoutControlItem30.Text = "IPI Valor:";
            this.layoutControlItem30.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.textEdit_NCM;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(161, 24);
            this.layoutControlItem15.Text = "NCM:";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.textEdit_CFOP;
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(161, 24);
            this.layoutControlItem31.Text = "CFOP:";
            this.layoutControlItem31.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_Unitario;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(192, 25);
            this.layoutControlItem3.Text = "Unitário:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.simpleButton_Processar;
            this.layoutControlItem7.Location = new System.Drawing.Point(684, 96);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(120, 0);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(120, 1);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(120, 49);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.textEdit_Frete;
            this.layoutControlItem16.Location = new System.Drawing.Point(302, 96);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(91, 49);
            this.layoutControlItem16.Text = "Frete:";
            this.layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem16.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(50, 20);
            this.layoutControlItem16.TextToControlDistance = 5;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.textEdit_Seguro;
            this.layoutControlItem17.Location = new System.Drawing.Point(393, 96);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(93, 49);
            this.layoutControlItem17.Text = "Seguro:";
            this.layoutControlItem17.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem17.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(50, 20);
            this.layoutControlItem17.TextToControlDistance = 5;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.textEdit_Desp_Acess;
            this.layoutControlItem18.Location = new System.Drawing.Point(486, 96);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(99, 49);
            this.layoutControlItem18.Text = "Desp Acessórias:";
            this.layoutControlItem18.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem18.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(50, 20);
            this.layoutControlItem18.TextToControlDistance = 5;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.textEdit_Desconto;
            this.layoutControlItem19.Location = new System.Drawing.Point(585, 96);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(99, 49);
            this.layoutControlItem19.Text = "Desconto:";
            this.layoutControlItem19.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem19.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(50, 20);
            this.layoutControlItem19.TextToControlDistance = 5;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.caltarixFiltro_Filial_searchLookUpEdit;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(183, 24);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(804, 24);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.Text = "Filial:";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(67, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // textEdit_ICMS_BC_ST
            // 
            this.textEdit_ICMS_BC_ST.Location = new System.Drawing.Point(265, 301);
            this.textEdit_ICMS_BC_ST.Name = "textEdit_ICMS_BC_ST";
            this.textEdit_ICMS_BC_ST.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_ICMS_BC_ST.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_ICMS_BC_ST.Properties.ReadOnly = true;
            this.textEdit_ICMS_BC_ST.Size = new System.Drawing.Size(84, 20);
            this.textEdit_ICMS_BC_ST.StyleController = this.layoutControl1;
            this.textEdit_ICMS_BC_ST.TabIndex = 77;
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.textEdit_ICMS_BC_ST;
            this.layoutControlItem32.Location = new System.Drawing.Point(171, 120);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(167, 24);
            this.layoutControlItem32.Text = "BC ICMS-ST:";
            this.layoutControlItem32.TextSize = new System.Drawing.Size(67, 13);
            // 
            // dateEdit_Data_Emissao
            // 
            this.dateEdit_Data_Emissao.EditValue = null;
            this.dateEdit_Data_Emissao.Location = new System.Drawing.Point(87, 181);
            this.dateEdit_Data_Emissao.Name = "dateEdit_Data_Emissao";
            this.dateEdit_Data_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Emissao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Emissao.Size = new System.Drawing.Size(118, 20);
            this.dateEdit_Data_Emissao.StyleController = this.layoutControl1;
            this.dateEdit_Data_Emissao.TabIndex = 78;
            // 
            // checkEdit_Sem_Cliente
            // 
            this.checkEdit_Sem_Cliente.Location = new System.Drawing.Point(209, 181);
            this.checkEdit_Sem_Cliente.Name = "checkEdit_Sem_Cliente";
            this.checkEdit_Sem_Cliente.Properties.Caption = "Destinatário sem cliente";
            this.checkEdit_Sem_Cliente.Size = new System.Drawing.Size(193, 20);
            this.checkEdit_Sem_Cliente.StyleController = this.layoutControl1;
            this.checkEdit_Sem_Cliente.TabIndex = 79;
            // 
            // comboBoxEdit_UF_Destino
            // 
            this.comboBoxEdit_UF_Destino.Location = new System.Drawing.Point(478, 181);
            this.comboBoxEdit_UF_Destino.Name = "comboBoxEdit_UF_Destino";
            this.comboBoxEdit_UF_Destino.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_UF_Destino.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEdit_UF_Destino.StyleController = this.layoutControl1;
            this.comboBoxEdit_UF_Destino.TabIndex = 80;
            // 
            // comboBoxEdit_Contribuinte
            // 
            this.comboBoxEdit_Contribuinte.Location = new System.Drawing.Point(675, 181);
            this.comboBoxEdit_Contribuinte.Name = "comboBoxEdit_Contribuinte";
            this.comboBoxEdit_Contribuinte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Contribuinte.Size = new System.Drawing.Size(124, 20);
            this.comboBoxEdit_Contribuinte.StyleController = this.layoutControl1;
            this.comboBoxEdit_Contribuinte.TabIndex = 81;
            // 
            // checkEdit_Simples
            // 
            this.checkEdit_Simples.Location = new System.Drawing.Point(15, 205);
            this.checkEdit_Simples.Name = "checkEdit_Simples";
            this.checkEdit_Simples.Properties.Caption = "Destinatário do Simples Nacional";
            this.checkEdit_Simples.Size = new System.Drawing.Size(193, 20);
            this.checkEdit_Simples.StyleController = this.layoutControl1;
            this.checkEdit_Simples.TabIndex = 82;
            // 
            // textEdit_SUFRAMA
            // 
            this.textEdit_SUFRAMA.Location = new System.Drawing.Point(284, 205);
            this.textEdit_SUFRAMA.Name = "textEdit_SUFRAMA";
            this.textEdit_SUFRAMA.Size = new System.Drawing.Size(118, 20);
            this.textEdit_SUFRAMA.StyleController = this.layoutControl1;
            this.textEdit_SUFRAMA.TabIndex = 83;
            // 
            // checkEdit_Retem_ISS
            // 
            this.checkEdit_Retem_ISS.Location = new System.Drawing.Point(406, 205);
            this.checkEdit_Retem_ISS.Name = "checkEdit_Retem_ISS";
            this.checkEdit_Retem_ISS.Properties.Caption = "Retém ISS na fonte";
            this.checkEdit_Retem_ISS.Size = new System.Drawing.Size(193, 20);
            this.checkEdit_Retem_ISS.StyleController = this.layoutControl1;
            this.checkEdit_Retem_ISS.TabIndex = 84;
            // 
            // textEdit_NCM_Cenario
            // 
            this.textEdit_NCM_Cenario.Location = new System.Drawing.Point(87, 229);
            this.textEdit_NCM_Cenario.Name = "textEdit_NCM_Cenario";
            this.textEdit_NCM_Cenario.Size = new System.Drawing.Size(118, 20);
            this.textEdit_NCM_Cenario.StyleController = this.layoutControl1;
            this.textEdit_NCM_Cenario.TabIndex = 85;
            // 
            // comboBoxEdit_Origem
            // 
            this.comboBoxEdit_Origem.Location = new System.Drawing.Point(284, 229);
            this.comboBoxEdit_Origem.Name = "comboBoxEdit_Origem";
            this.comboBoxEdit_Origem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Origem.Size = new System.Drawing.Size(118, 20);
            this.comboBoxEdit_Origem.StyleController = this.layoutControl1;
            this.comboBoxEdit_Origem.TabIndex = 86;
            // 
            // comboBoxEdit_Fabricado
            // 
            this.comboBoxEdit_Fabricado.Location = new System.Drawing.Point(478, 229);
            this.comboBoxEdit_Fabricado.Name = "comboBoxEdit_Fabricado";
            this.comboBoxEdit_Fabricado.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Fabricado.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEdit_Fabricado.StyleController = this.layoutControl1;
            this.comboBoxEdit_Fabricado.TabIndex = 87;
            // 
            // textEdit_Diferenciador
            // 
            this.textEdit_Diferenciador.Location = new System.Drawing.Point(675, 229);
            this.textEdit_Diferenciador.Name = "textEdit_Diferenciador";
            this.textEdit_Diferenciador.Size = new System.Drawing.Size(124, 20);
            this.textEdit_Diferenciador.StyleController = this.layoutControl1;
            this.textEdit_Diferenciador.TabIndex = 88;
            // 
            // gridControl_Detalhamento
            // 
            this.gridControl_Detalhamento.Location = new System.Drawing.Point(819, 36);
            this.gridControl_Detalhamento.MainView = this.gridView_Detalhamento;
            this.gridControl_Detalhamento.Name = "gridControl_Detalhamento";
            this.gridControl_Detalhamento.Size = new System.Drawing.Size(430, 579);
            this.gridControl_Detalhamento.TabIndex = 89;
            this.gridControl_Detalhamento.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Detalhamento});
            // 
            // gridView_Detalhamento
            // 
            this.gridView_Detalhamento.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Grupo,
            this.gridColumn_Campo,
            this.gridColumn_Valor});
            this.gridView_Detalhamento.GridControl = this.gridControl_Detalhamento;
            this.gridView_Detalhamento.Name = "gridView_Detalhamento";
            // 
            // gridColumn_Grupo
            // 
            this.gridColumn_Grupo.Caption = "Tributo";
            this.gridColumn_Grupo.FieldName = "Grupo";
            this.gridColumn_Grupo.Name = "gridColumn_Grupo";
            this.gridColumn_Grupo.Visible = true;
            this.gridColumn_Grupo.VisibleIndex = 0;
            // 
            // gridColumn_Campo
            // 
            this.gridColumn_Campo.Caption = "Campo";
            this.gridColumn_Campo.FieldName = "Campo";
            this.gridColumn_Campo.Name = "gridColumn_Campo";
            this.gridColumn_Campo.Visible = true;
            this.gridColumn_Campo.VisibleIndex = 1;
            this.gridColumn_Campo.Width = 220;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.FieldName = "Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 2;
            this.gridColumn_Valor.Width = 190;
            // 
            // layoutControlGroup_Cenario
            // 
            this.layoutControlGroup_Cenario.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Data_Emissao,
            this.layoutControlItem_Sem_Cliente,
            this.layoutControlItem_UF_Destino,
            this.layoutControlItem_Contribuinte,
            this.layoutControlItem_Simples,
            this.layoutControlItem_SUFRAMA,
            this.layoutControlItem_Retem_ISS,
            this.emptySpaceItem_Cenario,
            this.layoutControlItem_NCM_Cenario,
            this.layoutControlItem_Origem,
            this.layoutControlItem_Fabricado,
            this.layoutControlItem_Diferenciador});
            this.layoutControlGroup_Cenario.Location = new System.Drawing.Point(0, 145);
            this.layoutControlGroup_Cenario.Name = "layoutControlGroup_Cenario";
            this.layoutControlGroup_Cenario.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup_Cenario.Size = new System.Drawing.Size(804, 109);
            this.layoutControlGroup_Cenario.Text = "Cenário (campos vazios usam o cadastro do cliente e do produto)";
            // 
            // layoutControlItem_Data_Emissao
            // 
            this.layoutControlItem_Data_Emissao.Control = this.dateEdit_Data_Emissao;
            this.layoutControlItem_Data_Emissao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Data_Emissao.Name = "layoutControlItem_Data_Emissao";
            this.layoutControlItem_Data_Emissao.Size = new System.Drawing.Size(197, 24);
            this.layoutControlItem_Data_Emissao.Text = "Emissão:";
            this.layoutControlItem_Data_Emissao.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem_Sem_Cliente
            // 
            this.layoutControlItem_Sem_Cliente.Control = this.checkEdit_Sem_Cliente;
            this.layoutControlItem_Sem_Cliente.Location = new System.Drawing.Point(197, 0);
            this.layoutControlItem_Sem_Cliente.Name = "layoutControlItem_Sem_Cliente";
            this.layoutControlItem_Sem_Cliente.Size = new System.Drawing.Size(197, 24);
            this.layoutControlItem_Sem_Cliente.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Sem_Cliente.TextVisible = false;
            // 
            // layoutControlItem_UF_Destino
            // 
            this.layoutControlItem_UF_Destino.Control = this.comboBoxEdit_UF_Destino;
            this.layoutControlItem_UF_Destino.Location = new System.Drawing.Point(394, 0);
            this.layoutControlItem_UF_Destino.Name = "layoutControlItem_UF_Destino";
            this.layoutControlItem_UF_Destino.Size = new System.Drawing.Size(197, 24);
            this.layoutControlItem_UF_Destino.Text = "UF Destino:";
            this.layoutControlItem_UF_Destino.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem_Contribuinte
            // 
            this.layoutControlItem_Contribuinte.Control = this.comboBoxEdit_Contribuinte;
            this.layoutControlItem_Contribuinte.Location = new System.Drawing.Point(591, 0);
            this.layoutControlItem_Contribuinte.Name = "layoutControlItem_Contribuinte";
            this.layoutControlItem_Contribuinte.Size = new System.Drawing.Size(197, 24);
            this.layoutControlItem_Contribuinte.Text = "ICMS:";
            this.layoutControlItem_Contribuinte.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem_Simples
            // 
            this.layoutControlItem_Simples.Control = this.checkEdit_Simples;
            this.layoutControlItem_Simples.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Simples.Name = "layoutControlItem_Simples";
            this.layoutControlItem_Simples.Size = new System.Drawing.Size(197, 24);
            this.layoutControlItem_Simples.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Simples.TextVisible = false;
            // 
            // layoutControlItem_SUFRAMA
            // 
            this.layoutControlItem_SUFRAMA.Control = this.textEdit_SUFRAMA;
            this.layoutControlItem_SUFRAMA.Location = new System.Drawing.Point(197, 24);
            this.layoutControlItem_SUFRAMA.Name = "layoutControlItem_SUFRAMA";
            this.layoutControlItem_SUFRAMA.Size = new System.Drawing.Size(197, 24);
            this.layoutControlItem_SUFRAMA.Text = "SUFRAMA:";
            this.layoutControlItem_SUFRAMA.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem_Retem_ISS
            // 
            this.layoutControlItem_Retem_ISS.Control = this.checkEdit_Retem_ISS;
            this.layoutControlItem_Retem_ISS.Location = new System.Drawing.Point(394, 24);
            this.layoutControlItem_Retem_ISS.Name = "layoutControlItem_Retem_ISS";
            this.layoutControlItem_Retem_ISS.Size = new System.Drawing.Size(197, 24);
            this.layoutControlItem_Retem_ISS.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Retem_ISS.TextVisible = false;
            // 
            // emptySpaceItem_Cenario
            // 
            this.emptySpaceItem_Cenario.AllowHotTrack = false;
            this.emptySpaceItem_Cenario.Location = new System.Drawing.Point(591, 24);
            this.emptySpaceItem_Cenario.Name = "emptySpaceItem_Cenario";
            this.emptySpaceItem_Cenario.Size = new System.Drawing.Size(197, 24);
            this.emptySpaceItem_Cenario.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_NCM_Cenario
            // 
            this.layoutControlItem_NCM_Cenario.Control = this.textEdit_NCM_Cenario;
            this.layoutControlItem_NCM_Cenario.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_NCM_Cenario.Name = "layoutControlItem_NCM_Cenario";
            this.layoutControlItem_NCM_Cenario.Size = new System.Drawing.Size(197, 24);
            this.layoutControlItem_NCM_Cenario.Text = "NCM:";
            this.layoutControlItem_NCM_Cenario.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem_Origem
            // 
            this.layoutControlItem_Origem.Control = this.comboBoxEdit_Origem;
            this.layoutControlItem_Origem.Location = new System.Drawing.Point(197, 48);
            this.layoutControlItem_Origem.Name = "layoutControlItem_Origem";
            this.layoutControlItem_Origem.Size = new System.Drawing.Size(197, 24);
            this.layoutControlItem_Origem.Text = "Origem:";
            this.layoutControlItem_Origem.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem_Fabricado
            // 
            this.layoutControlItem_Fabricado.Control = this.comboBoxEdit_Fabricado;
            this.layoutControlItem_Fabricado.Location = new System.Drawing.Point(394, 48);
            this.layoutControlItem_Fabricado.Name = "layoutControlItem_Fabricado";
            this.layoutControlItem_Fabricado.Size = new System.Drawing.Size(197, 24);
            this.layoutControlItem_Fabricado.Text = "Fabricado:";
            this.layoutControlItem_Fabricado.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem_Diferenciador
            // 
            this.layoutControlItem_Diferenciador.Control = this.textEdit_Diferenciador;
            this.layoutControlItem_Diferenciador.Location = new System.Drawing.Point(591, 48);
            this.layoutControlItem_Diferenciador.Name = "layoutControlItem_Diferenciador";
            this.layoutControlItem_Diferenciador.Size = new System.Drawing.Size(197, 24);
            this.layoutControlItem_Diferenciador.Text = "Dif. Fiscal:";
            this.layoutControlItem_Diferenciador.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlGroup_Detalhamento
            // 
            this.layoutControlGroup_Detalhamento.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Detalhamento});
            this.layoutControlGroup_Detalhamento.Location = new System.Drawing.Point(804, 0);
            this.layoutControlGroup_Detalhamento.Name = "layoutControlGroup_Detalhamento";
            this.layoutControlGroup_Detalhamento.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup_Detalhamento.Size = new System.Drawing.Size(450, 620);
            this.layoutControlGroup_Detalhamento.Text = "Detalhamento";
            // 
            // layoutControlItem_Detalhamento
            // 
            this.layoutControlItem_Detalhamento.Control = this.gridControl_Detalhamento;
            this.layoutControlItem_Detalhamento.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Detalhamento.Name = "layoutControlItem_Detalhamento";
            this.layoutControlItem_Detalhamento.Size = new System.Drawing.Size(434, 583);
            this.layoutControlItem_Detalhamento.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Detalhamento.TextVisible = false;
            // 
            // frmMapa_Fiscal_Testar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 630);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmMapa_Fiscal_Testar";
            this.Text = "Validação e Teste de Regra Fiscal";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CFOP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI_BC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI_Aliq.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_BC_Aliq.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CST_COFINS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CST_IPI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CST_PIS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CST_ICMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CST_Origem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desp_Acess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Seguro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Frete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NCM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_BC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IVA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_ST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Aliq.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UF_Destino.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UF_Origem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Unitario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_BC_ST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Emissao.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Sem_Cliente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF_Destino.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Contribuinte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Simples.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SUFRAMA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Retem_ISS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NCM_Cenario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Origem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Fabricado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Diferenciador.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Detalhamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Detalhamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Cenario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Emissao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sem_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF_Destino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contribuinte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Simples)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_SUFRAMA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Retem_ISS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Cenario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_NCM_Cenario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Origem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fabricado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Diferenciador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detalhamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Detalhamento)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Tipo_Movimento_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit textEdit_Quantidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit textEdit_Total;
        private DevExpress.XtraEditors.TextEdit textEdit_Unitario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente_Persistencia_Single;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Persistencia_Single;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Processar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEdit_IVA;
        private DevExpress.XtraEditors.TextEdit textEdit_ICMS_ST;
        private DevExpress.XtraEditors.TextEdit textEdit_ICMS_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_ICMS_Aliq;
        private DevExpress.XtraEditors.TextEdit textEdit_UF_Destino;
        private DevExpress.XtraEditors.TextEdit textEdit_UF_Origem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.TextEdit textEdit_ICMS_BC;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.TextEdit textEdit_NCM;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.TextEdit textEdit_Desconto;
        private DevExpress.XtraEditors.TextEdit textEdit_Desp_Acess;
        private DevExpress.XtraEditors.TextEdit textEdit_Seguro;
        private DevExpress.XtraEditors.TextEdit textEdit_Frete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.TextEdit textEdit_CST_ICMS;
        private DevExpress.XtraEditors.TextEdit textEdit_CST_Origem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.TextEdit textEdit_CST_COFINS;
        private DevExpress.XtraEditors.TextEdit textEdit_CST_IPI;
        private DevExpress.XtraEditors.TextEdit textEdit_CST_PIS;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraEditors.TextEdit textEdit_ICMS_BC_Aliq;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraEditors.TextEdit textEdit_IPI_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_IPI_BC;
        private DevExpress.XtraEditors.TextEdit textEdit_IPI_Aliq;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraEditors.TextEdit textEdit_CFOP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraEditors.TextEdit textEdit_ICMS_BC_ST;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Emissao;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Sem_Cliente;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_UF_Destino;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Contribuinte;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Simples;
        private DevExpress.XtraEditors.TextEdit textEdit_SUFRAMA;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Retem_ISS;
        private DevExpress.XtraEditors.TextEdit textEdit_NCM_Cenario;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Origem;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Fabricado;
        private DevExpress.XtraEditors.TextEdit textEdit_Diferenciador;
        private DevExpress.XtraGrid.GridControl gridControl_Detalhamento;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Detalhamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Grupo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Campo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Cenario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_Emissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Sem_Cliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_UF_Destino;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Contribuinte;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Simples;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_SUFRAMA;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Retem_ISS;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Cenario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_NCM_Cenario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Origem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fabricado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Diferenciador;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Detalhamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Detalhamento;
    }
}
