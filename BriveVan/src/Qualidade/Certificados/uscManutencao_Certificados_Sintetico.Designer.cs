namespace BriveVan.Qualidade.Certificados
{
    partial class uscManutencao_Certificados_Sintetico
    {
        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container uscMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Principal;
        private global::DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private global::DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo_Emissao;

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
            this.uscMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.evranoOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new global::DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.caltarixPeriodo_Emissao = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();

            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();

            // 
            // uscMenu_Navegacao_Filtro_Container_Principal
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl1);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(877, 92);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(976, 96);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = ((short)(3));
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(877, 92);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.uscMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.Name = "uscMenu_Navegacao_Filtro_Container_Principal";
            this.uscMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(976, 96);
            this.uscMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;

            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.evranoOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 96);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(976, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // evranoOpcoesGridView_Principal
            // 
            this.evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Principal.Location = new System.Drawing.Point(607, 2);
            this.evranoOpcoesGridView_Principal.Name = "evranoOpcoesGridView_Principal";
            this.evranoOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.evranoOpcoesGridView_Principal.TabIndex = 0;

            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 132);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(976, 400);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});

            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;

            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "ID";
            this.gridColumn1.FieldName = "cerq_id";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 60;

            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Doc Vinculado";
            this.gridColumn2.FieldName = "Tipo_Documento";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 100;

            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Nº Doc Vinculado";
            this.gridColumn3.FieldName = "Documento";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 100;

            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "Emissão";
            this.gridColumn4.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn4.FieldName = "cerq_regi_date";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 100;

            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Produto";
            this.gridColumn5.FieldName = "Codigo";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 175;

            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Descrição";
            this.gridColumn6.FieldName = "prod_desc";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 183;

            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.Caption = "UN";
            this.gridColumn7.FieldName = "prod_unit";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            this.gridColumn7.Width = 50;

            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Lote";
            this.gridColumn8.FieldName = "cerq_lote";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 7;
            this.gridColumn8.Width = 100;

            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn9.Caption = "Quantidade";
            this.gridColumn9.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn9.FieldName = "cerq_quantidade";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 8;
            this.gridColumn9.Width = 100;

            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.caltarixPeriodo_Emissao);
            this.groupControl1.Location = new System.Drawing.Point(4, 5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(218, 72);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Emissão do Certificado";
            // 
            // caltarixPeriodo_Emissao
            // 
            this.caltarixPeriodo_Emissao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo_Emissao.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo_Emissao.Location = new System.Drawing.Point(4, 22);
            this.caltarixPeriodo_Emissao.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo_Emissao.Name = "caltarixPeriodo_Emissao";
            this.caltarixPeriodo_Emissao.Size = new System.Drawing.Size(210, 43);
            this.caltarixPeriodo_Emissao.TabIndex = 0;

            // 
            // uscManutencao_Certificados_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.uscMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_Certificados_Sintetico";
            this.Size = new System.Drawing.Size(976, 532);

            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
