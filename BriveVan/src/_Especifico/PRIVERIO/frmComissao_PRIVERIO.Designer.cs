namespace BriveVan._Especifico.PRIVERIO
{
    partial class frmComissao_PRIVERIO
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Comissao;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl panelControl_Cabecalho;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ValorRecebido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ValorComissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Apurar;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Comissao;        
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Sel;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Gerar_Financeiro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit uscFiltro_Vendedor_Consulta;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;


        private void InitializeComponent()
        {
            ribbonControl_Comissao = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_Apurar = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Gerar_Financeiro = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            panelControl_Cabecalho = new DevExpress.XtraEditors.PanelControl();
            uscFiltro_Vendedor_Consulta = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            evranoPeriodo_Comissao = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemCheckEdit_Sel = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_ValorRecebido = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_ValorComissao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Comissao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Cabecalho).BeginInit();
            panelControl_Cabecalho.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Consulta).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Consulta).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit_Sel).BeginInit();
            SuspendLayout();
            // 
            // ribbonControl_Comissao
            // 
            ribbonControl_Comissao.ApplicationIcon = Properties.Resources.Atmos_1_24x24;
            ribbonControl_Comissao.ExpandCollapseItem.Id = 0;
            ribbonControl_Comissao.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl_Comissao.ExpandCollapseItem, barButtonItem_Apurar, barButtonItem_Gerar_Financeiro });
            ribbonControl_Comissao.Location = new System.Drawing.Point(0, 0);
            ribbonControl_Comissao.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            ribbonControl_Comissao.MaxItemId = 3;
            ribbonControl_Comissao.Name = "ribbonControl_Comissao";
            ribbonControl_Comissao.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbonControl_Comissao.Size = new System.Drawing.Size(813, 143);
            ribbonControl_Comissao.StatusBar = ribbonStatusBar;
            // 
            // barButtonItem_Apurar
            // 
            barButtonItem_Apurar.Caption = "Apurar Comissão";
            barButtonItem_Apurar.Id = 1;
            barButtonItem_Apurar.Name = "barButtonItem_Apurar";
            // 
            // barButtonItem_Gerar_Financeiro
            // 
            barButtonItem_Gerar_Financeiro.Caption = "Gerar Financeiro";
            barButtonItem_Gerar_Financeiro.Id = 2;
            barButtonItem_Gerar_Financeiro.Name = "barButtonItem_Gerar_Financeiro";
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Comissão";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.AllowTextClipping = false;
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Apurar);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Gerar_Financeiro);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "Comissão";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new System.Drawing.Point(0, 448);
            ribbonStatusBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbonControl_Comissao;
            ribbonStatusBar.Size = new System.Drawing.Size(813, 31);
            // 
            // panelControl_Cabecalho
            // 
            panelControl_Cabecalho.Controls.Add(uscFiltro_Vendedor_Consulta);
            panelControl_Cabecalho.Controls.Add(evranoPeriodo_Comissao);
            panelControl_Cabecalho.Controls.Add(labelControl1);
            panelControl_Cabecalho.Controls.Add(labelControl2);
            panelControl_Cabecalho.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl_Cabecalho.Location = new System.Drawing.Point(0, 143);
            panelControl_Cabecalho.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            panelControl_Cabecalho.Name = "panelControl_Cabecalho";
            panelControl_Cabecalho.Size = new System.Drawing.Size(813, 32);
            panelControl_Cabecalho.TabIndex = 5;
            // 
            // uscFiltro_Vendedor_Consulta
            // 
            uscFiltro_Vendedor_Consulta.Location = new System.Drawing.Point(346, 6);
            uscFiltro_Vendedor_Consulta.Margin = new System.Windows.Forms.Padding(2);
            uscFiltro_Vendedor_Consulta.Name = "uscFiltro_Vendedor_Consulta";
            uscFiltro_Vendedor_Consulta.Size = new System.Drawing.Size(413, 20);
            uscFiltro_Vendedor_Consulta.TabIndex = 17;
            uscFiltro_Vendedor_Consulta.CALTARIX_Vendedor = null;
            // 
            // evranoPeriodo_Comissao
            // 
            evranoPeriodo_Comissao.CALTARIX_Data_Final = new System.DateTime(2013, 12, 16, 23, 59, 59, 0);
            evranoPeriodo_Comissao.CALTARIX_Data_Inicial = new System.DateTime(2013, 12, 16, 0, 0, 0, 0);
            evranoPeriodo_Comissao.Location = new System.Drawing.Point(56, 6);
            evranoPeriodo_Comissao.Margin = new System.Windows.Forms.Padding(2);
            evranoPeriodo_Comissao.Name = "evranoPeriodo_Comissao";
            evranoPeriodo_Comissao.Size = new System.Drawing.Size(201, 20);
            evranoPeriodo_Comissao.TabIndex = 16;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(290, 10);
            labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(50, 13);
            labelControl1.TabIndex = 12;
            labelControl1.Text = "Vendedor:";
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(9, 10);
            labelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(40, 13);
            labelControl2.TabIndex = 12;
            labelControl2.Text = "Período:";
            // 
            // gridControl_Consulta
            // 
            gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Consulta.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridControl_Consulta.Location = new System.Drawing.Point(0, 175);
            gridControl_Consulta.MainView = gridView_Consulta;
            gridControl_Consulta.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridControl_Consulta.Name = "gridControl_Consulta";
            gridControl_Consulta.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemCheckEdit_Sel });
            gridControl_Consulta.Size = new System.Drawing.Size(813, 273);
            gridControl_Consulta.TabIndex = 10;
            gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Consulta });
            // 
            // gridView_Consulta
            // 
            gridView_Consulta.Appearance.HeaderPanel.Options.UseTextOptions = true;
            gridView_Consulta.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn7, gridColumn1, gridColumn2, gridColumn16, gridColumn3, gridColumn4, gridColumn5, gridColumn6, gridColumn_ValorRecebido, gridColumn8, gridColumn9, gridColumn10, gridColumn11, gridColumn_ValorComissao, gridColumn13, gridColumn14, gridColumn12, gridColumn15 });
            gridView_Consulta.GridControl = gridControl_Consulta;
            gridView_Consulta.GroupCount = 1;
            gridView_Consulta.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Recebido", gridColumn_ValorRecebido, "{0:C}"), new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Comissao", gridColumn_ValorComissao, "{0:C}") });
            gridView_Consulta.Name = "gridView_Consulta";
            gridView_Consulta.OptionsBehavior.AutoExpandAllGroups = true;
            gridView_Consulta.OptionsView.ShowAutoFilterRow = true;
            gridView_Consulta.OptionsView.ShowFooter = true;
            gridView_Consulta.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(gridColumn1, DevExpress.Data.ColumnSortOrder.Ascending) });
            // 
            // gridColumn7
            // 
            gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn7.Caption = "Sel";
            gridColumn7.ColumnEdit = repositoryItemCheckEdit_Sel;
            gridColumn7.FieldName = "Sel";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 0;
            gridColumn7.Width = 41;
            // 
            // repositoryItemCheckEdit_Sel
            // 
            repositoryItemCheckEdit_Sel.AutoHeight = false;
            repositoryItemCheckEdit_Sel.Name = "repositoryItemCheckEdit_Sel";
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Vendedor";
            gridColumn1.FieldName = "Vendedor";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 1;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "OC";
            gridColumn2.FieldName = "OC";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn16
            // 
            gridColumn16.Caption = "Cliente";
            gridColumn16.FieldName = "cust_alia";
            gridColumn16.Name = "gridColumn16";
            gridColumn16.Visible = true;
            gridColumn16.VisibleIndex = 3;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Documento";
            gridColumn3.FieldName = "Documento";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Vencimento";
            gridColumn4.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn4.FieldName = "Vencimento";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 4;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Data Liberação";
            gridColumn5.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn5.FieldName = "Data_Liberacao";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 5;
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = "Data Pagto";
            gridColumn6.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn6.FieldName = "Data_Pagto";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 6;
            // 
            // gridColumn_ValorRecebido
            // 
            gridColumn_ValorRecebido.Caption = "Valor Recebido";
            gridColumn_ValorRecebido.DisplayFormat.FormatString = "c";
            gridColumn_ValorRecebido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_ValorRecebido.FieldName = "Valor_Recebido";
            gridColumn_ValorRecebido.Name = "gridColumn_ValorRecebido";
            gridColumn_ValorRecebido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Recebido", "{0:C}") });
            gridColumn_ValorRecebido.Visible = true;
            gridColumn_ValorRecebido.VisibleIndex = 7;
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = "Frete";
            gridColumn8.DisplayFormat.FormatString = "c";
            gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn8.FieldName = "Frete";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 8;
            // 
            // gridColumn9
            // 
            gridColumn9.Caption = "ICMS-ST";
            gridColumn9.DisplayFormat.FormatString = "c";
            gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn9.FieldName = "ICMS_ST";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.Visible = true;
            gridColumn9.VisibleIndex = 9;
            // 
            // gridColumn10
            // 
            gridColumn10.Caption = "Base Comissão";
            gridColumn10.DisplayFormat.FormatString = "c";
            gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn10.FieldName = "Base_Comissao";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.Visible = true;
            gridColumn10.VisibleIndex = 10;
            // 
            // gridColumn11
            // 
            gridColumn11.Caption = "%Comiss";
            gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn11.FieldName = "cdmc_aliquota";
            gridColumn11.Name = "gridColumn11";
            gridColumn11.Visible = true;
            gridColumn11.VisibleIndex = 11;
            // 
            // gridColumn_ValorComissao
            // 
            gridColumn_ValorComissao.Caption = "Valor da Comissão";
            gridColumn_ValorComissao.DisplayFormat.FormatString = "c";
            gridColumn_ValorComissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_ValorComissao.FieldName = "Valor_Comissao";
            gridColumn_ValorComissao.Name = "gridColumn_ValorComissao";
            gridColumn_ValorComissao.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Comissao", "{0:C}") });
            gridColumn_ValorComissao.Visible = true;
            gridColumn_ValorComissao.VisibleIndex = 12;
            // 
            // gridColumn13
            // 
            gridColumn13.Caption = "Vencto Pagamento";
            gridColumn13.FieldName = "Vencto_Pagamento";
            gridColumn13.Name = "gridColumn13";
            gridColumn13.Visible = true;
            gridColumn13.VisibleIndex = 13;
            // 
            // gridColumn14
            // 
            gridColumn14.Caption = "Doc Pagamento";
            gridColumn14.FieldName = "Doc_Pagto";
            gridColumn14.Name = "gridColumn14";
            gridColumn14.Visible = true;
            gridColumn14.VisibleIndex = 14;
            // 
            // gridColumn12
            // 
            gridColumn12.Caption = "cdmc_pkey";
            gridColumn12.FieldName = "cdmc_pkey";
            gridColumn12.Name = "gridColumn12";
            // 
            // gridColumn15
            // 
            gridColumn15.Caption = "cdmc_topa_fkey";
            gridColumn15.FieldName = "cdmc_topa_fkey";
            gridColumn15.Name = "gridColumn15";
            // 
            // frmComissao_PRIVERIO
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(813, 479);
            Controls.Add(gridControl_Consulta);
            Controls.Add(panelControl_Cabecalho);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbonControl_Comissao);
            Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            Name = "frmComissao_PRIVERIO";
            Ribbon = ribbonControl_Comissao;
            StatusBar = ribbonStatusBar;
            Text = "Comissão Indústria Modelo";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Load += frmComissao_PRIVERIO_Load;
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Comissao).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Cabecalho).EndInit();
            panelControl_Cabecalho.ResumeLayout(false);
            panelControl_Cabecalho.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Consulta).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Consulta).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit_Sel).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
