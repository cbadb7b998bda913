using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Materiais.Manutencao_Tipos_Fornecedor
{
    partial class uscManutencao_Tipo_Fornecedor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            uscMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            gridControl_Tipo_Fornecedor = new DevExpress.XtraGrid.GridControl();
            gridView_Tipo_Fornecedor = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            panelControl_Tipo_Fornecedor = new DevExpress.XtraEditors.PanelControl();
            evranoOpcoesGridView_Principal = new Componentes.CALTARIXOpcoesGridView();
            ((System.ComponentModel.ISupportInitialize)uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).BeginInit();
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            uscMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Tipo_Fornecedor).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Tipo_Fornecedor).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Tipo_Fornecedor).BeginInit();
            panelControl_Tipo_Fornecedor.SuspendLayout();
            SuspendLayout();
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal
            // 
            uscMenu_Navegacao_Filtro_Container_Principal.Dock = DockStyle.Top;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new Point(0, 0);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new Size(627, 92);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = DockStyle.Fill;
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new Point(0, 0);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new Size(726, 96);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = DockStyle.Fill;
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new Point(2, 2);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new Size(627, 92);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            uscMenu_Navegacao_Filtro_Container_Principal.Location = new Point(0, 0);
            uscMenu_Navegacao_Filtro_Container_Principal.Name = "uscMenu_Navegacao_Filtro_Container_Principal";
            uscMenu_Navegacao_Filtro_Container_Principal.Size = new Size(726, 96);
            uscMenu_Navegacao_Filtro_Container_Principal.TabIndex = 0;
            // 
            // gridControl_Tipo_Fornecedor
            // 
            gridControl_Tipo_Fornecedor.Dock = DockStyle.Fill;
            gridControl_Tipo_Fornecedor.Location = new Point(0, 132);
            gridControl_Tipo_Fornecedor.MainView = gridView_Tipo_Fornecedor;
            gridControl_Tipo_Fornecedor.Name = "gridControl_Tipo_Fornecedor";
            gridControl_Tipo_Fornecedor.Size = new Size(726, 271);
            gridControl_Tipo_Fornecedor.TabIndex = 1;
            gridControl_Tipo_Fornecedor.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Tipo_Fornecedor });
            // 
            // gridView_Tipo_Fornecedor
            // 
            gridView_Tipo_Fornecedor.Appearance.FooterPanel.Options.UseTextOptions = true;
            gridView_Tipo_Fornecedor.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridView_Tipo_Fornecedor.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn6, gridColumn7, gridColumn8, gridColumn9, gridColumn10, gridColumn11, gridColumn12 });
            gridView_Tipo_Fornecedor.GridControl = gridControl_Tipo_Fornecedor;
            gridView_Tipo_Fornecedor.Name = "gridView_Tipo_Fornecedor";
            gridView_Tipo_Fornecedor.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridColumn1.Caption = "Código";
            gridColumn1.FieldName = "dity_code";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 60;
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridColumn2.Caption = "Nome";
            gridColumn2.FieldName = "dity_desc";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "fact_Nome", "{0} Registros encontrados") });
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 20;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.Caption = "CNPJ / CPF";
            gridColumn3.FieldName = "dity_obrg_cnpj_cpf";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.Caption = "IE / RG";
            gridColumn4.FieldName = "dity_obrg_ie_rg";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn5.Caption = "Endereco";
            gridColumn5.FieldName = "dity_obrg_adrr";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.FixedWidth = true;
            gridColumn5.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 4;
            // 
            // gridColumn6
            // 
            gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.Caption = "Cidade";
            gridColumn6.FieldName = "dity_obrg_city";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.OptionsColumn.FixedWidth = true;
            gridColumn6.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 5;
            // 
            // gridColumn7
            // 
            gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn7.Caption = "Estado";
            gridColumn7.FieldName = "dity_obrg_stat";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.OptionsColumn.FixedWidth = true;
            gridColumn7.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 6;
            // 
            // gridColumn8
            // 
            gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn8.Caption = "Telefone";
            gridColumn8.FieldName = "dity_obrg_phon";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.OptionsColumn.FixedWidth = true;
            gridColumn8.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 7;
            // 
            // gridColumn9
            // 
            gridColumn9.AppearanceCell.Options.UseTextOptions = true;
            gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn9.Caption = "Ramo";
            gridColumn9.FieldName = "dity_obrg_ramo";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.OptionsColumn.FixedWidth = true;
            gridColumn9.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            gridColumn9.Visible = true;
            gridColumn9.VisibleIndex = 8;
            // 
            // gridColumn10
            // 
            gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn10.Caption = "Data Nascimento";
            gridColumn10.FieldName = "dity_obrg_data_nasc";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.OptionsColumn.FixedWidth = true;
            gridColumn10.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            gridColumn10.Visible = true;
            gridColumn10.VisibleIndex = 9;
            // 
            // gridColumn11
            // 
            gridColumn11.AppearanceCell.Options.UseTextOptions = true;
            gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn11.Caption = "E-Mail Comercial";
            gridColumn11.FieldName = "dity_obrg_email_comerc";
            gridColumn11.Name = "gridColumn11";
            gridColumn11.OptionsColumn.FixedWidth = true;
            gridColumn11.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            gridColumn11.Visible = true;
            gridColumn11.VisibleIndex = 10;
            // 
            // gridColumn12
            // 
            gridColumn12.AppearanceCell.Options.UseTextOptions = true;
            gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn12.Caption = "E-Mail NFe";
            gridColumn12.FieldName = "dity_obrg_email_nfe";
            gridColumn12.Name = "gridColumn12";
            gridColumn12.OptionsColumn.FixedWidth = true;
            gridColumn12.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            gridColumn12.Visible = true;
            gridColumn12.VisibleIndex = 11;
            // 
            // panelControl_Tipo_Fornecedor
            // 
            panelControl_Tipo_Fornecedor.Controls.Add(evranoOpcoesGridView_Principal);
            panelControl_Tipo_Fornecedor.Dock = DockStyle.Top;
            panelControl_Tipo_Fornecedor.Location = new Point(0, 96);
            panelControl_Tipo_Fornecedor.Name = "panelControl_Tipo_Fornecedor";
            panelControl_Tipo_Fornecedor.Size = new Size(726, 36);
            panelControl_Tipo_Fornecedor.TabIndex = 2;
            // 
            // evranoOpcoesGridView_Principal
            // 
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            evranoOpcoesGridView_Principal.Dock = DockStyle.Right;
            evranoOpcoesGridView_Principal.Location = new Point(406, 2);
            evranoOpcoesGridView_Principal.Name = "evranoOpcoesGridView_Principal";
            evranoOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            evranoOpcoesGridView_Principal.Size = new Size(318, 32);
            evranoOpcoesGridView_Principal.TabIndex = 0;
            evranoOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            // 
            // uscManutencao_Tipo_Fornecedor
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Tipo_Fornecedor);
            Controls.Add(panelControl_Tipo_Fornecedor);
            Controls.Add(uscMenu_Navegacao_Filtro_Container_Principal);
            Name = "uscManutencao_Tipo_Fornecedor";
            Size = new Size(726, 403);
            Load += uscManutencao_Tipo_Fornecedor_Load;
            ((System.ComponentModel.ISupportInitialize)uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel).EndInit();
            ((System.ComponentModel.ISupportInitialize)uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).EndInit();
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            uscMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Tipo_Fornecedor).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Tipo_Fornecedor).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Tipo_Fornecedor).EndInit();
            panelControl_Tipo_Fornecedor.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private Componentes.CALTARIXMenu_Navegacao_Filtro_Container uscMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Tipo_Fornecedor;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Tipo_Fornecedor;
        private DevExpress.XtraEditors.PanelControl panelControl_Tipo_Fornecedor;
        private Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Principal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
    }
}
