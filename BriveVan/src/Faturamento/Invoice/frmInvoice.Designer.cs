namespace BriveVan.Faturamento.Invoice
{
    partial class frmInvoice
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInvoice));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.caltarixFiltro_Contato_searchLookUpEdit_Cobranca = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Contato_searchLookUpEdit();
            this.caltarixFiltro_Contato_searchLookUpEdit_Entrega = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Contato_searchLookUpEdit();
            this.textEdit_Obs_Pagamento = new DevExpress.XtraEditors.TextEdit();
            this.caltarixTextEditNumero_Valor_Embalagem = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.textEdit_ID = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Destinatario = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.xtraUserControl_Cobranca = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Entrega = new DevExpress.XtraEditors.XtraUserControl();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_Emissao = new DevExpress.XtraEditors.DateEdit();
            this.comboBoxEdit_Tipo_Transporte = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Local_Partida = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Observacoes_Internas = new DevExpress.XtraEditors.MemoEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup2 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Obs_Pagamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Destinatario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Transporte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Local_Partida.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes_Internas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.gridControl_Itens);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Contato_searchLookUpEdit_Cobranca);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Contato_searchLookUpEdit_Entrega);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Obs_Pagamento);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_Valor_Embalagem);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ID);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Destinatario);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Cobranca);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Entrega);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Numero);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Emissao);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Tipo_Transporte);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Local_Partida);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Observacoes_Internas);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1115, 385, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(936, 490);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(7, 133);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(922, 350);
            this.gridControl_Itens.TabIndex = 23;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn28,
            this.gridColumn1,
            this.gridColumn4,
            this.gridColumn2,
            this.gridColumn3});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ColumnAutoWidth = false;
            this.gridView_Itens.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn9.Caption = "Item";
            this.gridColumn9.FieldName = "seli_orde";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 0;
            this.gridColumn9.Width = 42;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Código";
            this.gridColumn10.FieldName = "Codigo";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.FixedWidth = true;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 1;
            this.gridColumn10.Width = 83;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Descrição";
            this.gridColumn11.FieldName = "prod_desc";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.FixedWidth = true;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 2;
            this.gridColumn11.Width = 250;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn12.Caption = "UN";
            this.gridColumn12.FieldName = "prod_unit";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.FixedWidth = true;
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 3;
            this.gridColumn12.Width = 35;
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn13.Caption = "Quantidade";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn13.FieldName = "solbi_qtde";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.OptionsColumn.FixedWidth = true;
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 4;
            this.gridColumn13.Width = 68;
            // 
            // gridColumn28
            // 
            this.gridColumn28.Caption = "Apelido";
            this.gridColumn28.FieldName = "seli_prod_alia";
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.OptionsColumn.FixedWidth = true;
            this.gridColumn28.Visible = true;
            this.gridColumn28.VisibleIndex = 5;
            this.gridColumn28.Width = 285;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Serviço (Desp Acess)";
            this.gridColumn1.FieldName = "seli_invoice_servico_desp_acc";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 6;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Serviço (Frete)";
            this.gridColumn4.FieldName = "seli_invoice_servico_frete";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 7;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Serviço";
            this.gridColumn2.FieldName = "prod_service";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Seli_ID";
            this.gridColumn3.FieldName = "seli_pkey";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // caltarixFiltro_Contato_searchLookUpEdit_Cobranca
            // 
            this.caltarixFiltro_Contato_searchLookUpEdit_Cobranca.Contato = null;
            this.caltarixFiltro_Contato_searchLookUpEdit_Cobranca.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixFiltro_Contato_searchLookUpEdit_Cobranca.CALTARIX_Exibir_Botao_Novo = false;
            this.caltarixFiltro_Contato_searchLookUpEdit_Cobranca.Location = new System.Drawing.Point(12, 186);
            this.caltarixFiltro_Contato_searchLookUpEdit_Cobranca.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Contato_searchLookUpEdit_Cobranca.Name = "caltarixFiltro_Contato_searchLookUpEdit_Cobranca";
            this.caltarixFiltro_Contato_searchLookUpEdit_Cobranca.Size = new System.Drawing.Size(912, 20);
            this.caltarixFiltro_Contato_searchLookUpEdit_Cobranca.TabIndex = 22;
            // 
            // caltarixFiltro_Contato_searchLookUpEdit_Entrega
            // 
            this.caltarixFiltro_Contato_searchLookUpEdit_Entrega.Contato = null;
            this.caltarixFiltro_Contato_searchLookUpEdit_Entrega.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixFiltro_Contato_searchLookUpEdit_Entrega.CALTARIX_Exibir_Botao_Novo = false;
            this.caltarixFiltro_Contato_searchLookUpEdit_Entrega.Location = new System.Drawing.Point(12, 186);
            this.caltarixFiltro_Contato_searchLookUpEdit_Entrega.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Contato_searchLookUpEdit_Entrega.Name = "caltarixFiltro_Contato_searchLookUpEdit_Entrega";
            this.caltarixFiltro_Contato_searchLookUpEdit_Entrega.Size = new System.Drawing.Size(912, 20);
            this.caltarixFiltro_Contato_searchLookUpEdit_Entrega.TabIndex = 21;
            // 
            // textEdit_Obs_Pagamento
            // 
            this.textEdit_Obs_Pagamento.Location = new System.Drawing.Point(133, 320);
            this.textEdit_Obs_Pagamento.Name = "textEdit_Obs_Pagamento";
            this.textEdit_Obs_Pagamento.Size = new System.Drawing.Size(793, 20);
            this.textEdit_Obs_Pagamento.StyleController = this.layoutControl_Principal;
            this.textEdit_Obs_Pagamento.TabIndex = 18;
            // 
            // caltarixTextEditNumero_Valor_Embalagem
            // 
            this.caltarixTextEditNumero_Valor_Embalagem.Location = new System.Drawing.Point(814, 52);
            this.caltarixTextEditNumero_Valor_Embalagem.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Valor_Embalagem.Name = "caltarixTextEditNumero_Valor_Embalagem";
            this.caltarixTextEditNumero_Valor_Embalagem.Size = new System.Drawing.Size(118, 20);
            this.caltarixTextEditNumero_Valor_Embalagem.TabIndex = 17;
            this.caltarixTextEditNumero_Valor_Embalagem.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // textEdit_ID
            // 
            this.textEdit_ID.Location = new System.Drawing.Point(791, 4);
            this.textEdit_ID.Name = "textEdit_ID";
            this.textEdit_ID.Properties.ReadOnly = true;
            this.textEdit_ID.Size = new System.Drawing.Size(141, 20);
            this.textEdit_ID.StyleController = this.layoutControl_Principal;
            this.textEdit_ID.TabIndex = 16;
            // 
            // textEdit_Destinatario
            // 
            this.textEdit_Destinatario.Location = new System.Drawing.Point(127, 76);
            this.textEdit_Destinatario.Name = "textEdit_Destinatario";
            this.textEdit_Destinatario.Size = new System.Drawing.Size(805, 20);
            this.textEdit_Destinatario.StyleController = this.layoutControl_Principal;
            this.textEdit_Destinatario.TabIndex = 15;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(133, 344);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(793, 82);
            this.memoEdit_Observacoes.StyleController = this.layoutControl_Principal;
            this.memoEdit_Observacoes.TabIndex = 14;
            // 
            // xtraUserControl_Cobranca
            // 
            this.xtraUserControl_Cobranca.Location = new System.Drawing.Point(12, 210);
            this.xtraUserControl_Cobranca.Name = "xtraUserControl_Cobranca";
            this.xtraUserControl_Cobranca.Size = new System.Drawing.Size(912, 77);
            this.xtraUserControl_Cobranca.TabIndex = 11;
            // 
            // xtraUserControl_Entrega
            // 
            this.xtraUserControl_Entrega.Location = new System.Drawing.Point(12, 210);
            this.xtraUserControl_Entrega.Name = "xtraUserControl_Entrega";
            this.xtraUserControl_Entrega.Size = new System.Drawing.Size(912, 77);
            this.xtraUserControl_Entrega.TabIndex = 10;
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.Location = new System.Drawing.Point(127, 4);
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Properties.MaxLength = 10;
            this.textEdit_Numero.Size = new System.Drawing.Size(142, 20);
            this.textEdit_Numero.StyleController = this.layoutControl_Principal;
            this.textEdit_Numero.TabIndex = 9;
            // 
            // dateEdit_Emissao
            // 
            this.dateEdit_Emissao.EditValue = null;
            this.dateEdit_Emissao.Location = new System.Drawing.Point(320, 4);
            this.dateEdit_Emissao.Name = "dateEdit_Emissao";
            this.dateEdit_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Size = new System.Drawing.Size(134, 20);
            this.dateEdit_Emissao.StyleController = this.layoutControl_Principal;
            this.dateEdit_Emissao.TabIndex = 8;
            // 
            // comboBoxEdit_Tipo_Transporte
            // 
            this.comboBoxEdit_Tipo_Transporte.Location = new System.Drawing.Point(127, 28);
            this.comboBoxEdit_Tipo_Transporte.Name = "comboBoxEdit_Tipo_Transporte";
            this.comboBoxEdit_Tipo_Transporte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Transporte.Size = new System.Drawing.Size(805, 20);
            this.comboBoxEdit_Tipo_Transporte.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Tipo_Transporte.TabIndex = 7;
            // 
            // textEdit_Local_Partida
            // 
            this.textEdit_Local_Partida.Location = new System.Drawing.Point(127, 52);
            this.textEdit_Local_Partida.Name = "textEdit_Local_Partida";
            this.textEdit_Local_Partida.Size = new System.Drawing.Size(560, 20);
            this.textEdit_Local_Partida.StyleController = this.layoutControl_Principal;
            this.textEdit_Local_Partida.TabIndex = 6;
            // 
            // memoEdit_Observacoes_Internas
            // 
            this.memoEdit_Observacoes_Internas.Location = new System.Drawing.Point(133, 430);
            this.memoEdit_Observacoes_Internas.Name = "memoEdit_Observacoes_Internas";
            this.memoEdit_Observacoes_Internas.Size = new System.Drawing.Size(793, 50);
            this.memoEdit_Observacoes_Internas.StyleController = this.layoutControl_Principal;
            this.memoEdit_Observacoes_Internas.TabIndex = 14;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.emptySpaceItem2,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem10,
            this.tabbedControlGroup2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(936, 490);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Local_Partida;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(687, 24);
            this.layoutControlItem1.Text = "Local de Partida:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.comboBoxEdit_Tipo_Transporte;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(932, 24);
            this.layoutControlItem2.Text = "Tipo de Transporte:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.dateEdit_Emissao;
            this.layoutControlItem3.Location = new System.Drawing.Point(269, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(185, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(185, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(185, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Emissão:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(42, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_Numero;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(269, 24);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(269, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(269, 24);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Número:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(111, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(454, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(313, 24);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEdit_ID;
            this.layoutControlItem7.Location = new System.Drawing.Point(767, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(165, 24);
            this.layoutControlItem7.Text = "ID:";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(15, 13);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.caltarixTextEditNumero_Valor_Embalagem;
            this.layoutControlItem8.Location = new System.Drawing.Point(687, 48);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(245, 24);
            this.layoutControlItem8.Text = "Valor Embalagem:";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textEdit_Destinatario;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(932, 24);
            this.layoutControlItem10.Text = "Destinatário:";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(111, 13);
            // 
            // tabbedControlGroup2
            // 
            this.tabbedControlGroup2.Location = new System.Drawing.Point(0, 96);
            this.tabbedControlGroup2.Name = "tabbedControlGroup2";
            this.tabbedControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup2.SelectedTabPage = this.layoutControlGroup4;
            this.tabbedControlGroup2.Size = new System.Drawing.Size(932, 390);
            this.tabbedControlGroup2.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup4,
            this.layoutControlGroup5});
            this.tabbedControlGroup2.Text = "Itens";
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup4.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup4.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.tabbedControlGroup1});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(926, 354);
            this.layoutControlGroup4.Text = "Geral";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.layoutControlItem11,
            this.layoutControlItem15});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 163);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(926, 191);
            this.layoutControlGroup3.Text = "Observações";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.memoEdit_Observacoes;
            this.layoutControlItem9.CustomizationFormText = "Observações Gerais:";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(920, 86);
            this.layoutControlItem9.Text = "Observações Gerais:";
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.textEdit_Obs_Pagamento;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(920, 24);
            this.layoutControlItem11.Text = "Obs de Pagamento:";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.memoEdit_Observacoes_Internas;
            this.layoutControlItem15.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem15.CustomizationFormText = "Observações Internas";
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 110);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(920, 54);
            this.layoutControlItem15.Text = "Observações Internas:";
            this.layoutControlItem15.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(111, 13);
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup1;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(926, 163);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup2});
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup1.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup1.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem12});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(916, 123);
            this.layoutControlGroup1.Text = "Endereço de Entrega";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.xtraUserControl_Entrega;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 81);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(5, 81);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(916, 81);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.caltarixFiltro_Contato_searchLookUpEdit_Entrega;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(145, 42);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(916, 42);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "Contato no Local de Entrega:";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem12.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(141, 13);
            this.layoutControlItem12.TextToControlDistance = 5;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup2.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup2.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem13});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(916, 123);
            this.layoutControlGroup2.Text = "Endereço de Cobrança";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.xtraUserControl_Cobranca;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(916, 81);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.caltarixFiltro_Contato_searchLookUpEdit_Cobranca;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(153, 42);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(916, 42);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "Contato no Local de Cobrança:";
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem13.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(149, 13);
            this.layoutControlItem13.TextToControlDistance = 5;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup5.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup5.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem14});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(926, 354);
            this.layoutControlGroup5.Text = "Itens";
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.gridControl_Itens;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(926, 354);
            this.layoutControlItem14.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmInvoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(936, 490);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmInvoice";
            this.Text = "Invoice";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Obs_Pagamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Destinatario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Transporte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Local_Partida.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes_Internas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Local_Partida;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Transporte;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.DateEdit dateEdit_Emissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Cobranca;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Entrega;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.TextEdit textEdit_Destinatario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.TextEdit textEdit_ID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Valor_Embalagem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.TextEdit textEdit_Obs_Pagamento;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Contato_searchLookUpEdit caltarixFiltro_Contato_searchLookUpEdit_Cobranca;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Contato_searchLookUpEdit caltarixFiltro_Contato_searchLookUpEdit_Entrega;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes_Internas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
    }
}
