namespace BriveVan._Painel_Controle
{
    partial class uscManutencao_Usuarios_Grupos_Grid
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

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            evranoOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            ((System.ComponentModel.ISupportInitialize)gridControl_Consulta).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Consulta).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPictureEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            SuspendLayout();
            // 
            // gridControl_Consulta
            // 
            gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Consulta.Location = new System.Drawing.Point(0, 34);
            gridControl_Consulta.MainView = gridView_Consulta;
            gridControl_Consulta.Name = "gridControl_Consulta";
            gridControl_Consulta.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemPictureEdit1 });
            gridControl_Consulta.Size = new System.Drawing.Size(1075, 691);
            gridControl_Consulta.TabIndex = 0;
            gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Consulta });
            // 
            // gridView_Consulta
            // 
            gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn6, gridColumn4, gridColumn1, gridColumn2, gridColumn3, gridColumn8, gridColumn5, gridColumn7 });
            gridView_Consulta.GridControl = gridControl_Consulta;
            gridView_Consulta.Name = "gridView_Consulta";
            gridView_Consulta.OptionsBehavior.Editable = false;
            gridView_Consulta.OptionsFind.AlwaysVisible = true;
            gridView_Consulta.OptionsFind.Behavior = DevExpress.XtraEditors.FindPanelBehavior.Filter;
            gridView_Consulta.OptionsFind.FindDelay = 500;
            gridView_Consulta.OptionsView.ShowAutoFilterRow = true;
            gridView_Consulta.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gridView_Consulta.OptionsView.ShowFooter = true;
            // 
            // gridColumn6
            // 
            gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.Caption = "#";
            gridColumn6.ColumnEdit = repositoryItemPictureEdit1;
            gridColumn6.FieldName = "Icone";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 0;
            gridColumn6.Width = 28;
            // 
            // repositoryItemPictureEdit1
            // 
            repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Situação";
            gridColumn4.FieldName = "Situacao";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 1;
            gridColumn4.Width = 81;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Usuário ou Grupo";
            gridColumn1.FieldName = "Alia";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 2;
            gridColumn1.Width = 143;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Tipo";
            gridColumn2.FieldName = "Tipo";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 3;
            gridColumn2.Width = 87;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Colaborador";
            gridColumn3.FieldName = "Descricao";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 4;
            gridColumn3.Width = 554;
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = "Departamento";
            gridColumn8.FieldName = "Departamento";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 5;
            gridColumn8.Width = 180;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "ID";
            gridColumn5.FieldName = "ID";
            gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn7
            // 
            gridColumn7.Caption = "ID_Composto";
            gridColumn7.FieldName = "ID_Composto";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.OptionsColumn.ShowInCustomizationForm = false;
            gridColumn7.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(evranoOpcoesGridView_Principal);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(1075, 34);
            panelControl1.TabIndex = 4;
            // 
            // evranoOpcoesGridView_Principal
            // 
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            evranoOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            evranoOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            evranoOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            evranoOpcoesGridView_Principal.Location = new System.Drawing.Point(706, 2);
            evranoOpcoesGridView_Principal.Name = "evranoOpcoesGridView_Principal";
            evranoOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            evranoOpcoesGridView_Principal.TabIndex = 0;
            // 
            // uscManutencao_Usuarios_Grupos_Grid
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl_Consulta);
            Controls.Add(panelControl1);
            Name = "uscManutencao_Usuarios_Grupos_Grid";
            Size = new System.Drawing.Size(1075, 725);
            ((System.ComponentModel.ISupportInitialize)gridControl_Consulta).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Consulta).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPictureEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Principal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
    }
}
