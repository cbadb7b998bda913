namespace BriveVan.Cadastros.Producao.Manutencao_Tipos_OS_Interna
{
    partial class uscManutencao_Tipos_OS_Interna_Problemas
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
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Problemas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Problemas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Equipamentos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Exige_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Problemas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Problemas)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(860, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(491, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Problemas
            // 
            this.gridControl_Problemas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Problemas.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Problemas.MainView = this.gridView_Problemas;
            this.gridControl_Problemas.Name = "gridControl_Problemas";
            this.gridControl_Problemas.Size = new System.Drawing.Size(860, 254);
            this.gridControl_Problemas.TabIndex = 6;
            this.gridControl_Problemas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Problemas});
            // 
            // gridView_Problemas
            // 
            this.gridView_Problemas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Descricao,
            this.gridColumn_Tipos,
            this.gridColumn_Equipamentos,
            this.gridColumn_Exige_Descricao,
            this.gridColumn_Situacao});
            this.gridView_Problemas.GridControl = this.gridControl_Problemas;
            this.gridView_Problemas.Name = "gridView_Problemas";
            // 
            // gridColumn_Descricao
            // 
            this.gridColumn_Descricao.Caption = "Problema";
            this.gridColumn_Descricao.FieldName = "GridCol_Descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 0;
            this.gridColumn_Descricao.Width = 220;
            // 
            // gridColumn_Tipos
            // 
            this.gridColumn_Tipos.Caption = "Tipos de OS Interna";
            this.gridColumn_Tipos.FieldName = "GridCol_Tipos";
            this.gridColumn_Tipos.Name = "gridColumn_Tipos";
            this.gridColumn_Tipos.Visible = true;
            this.gridColumn_Tipos.VisibleIndex = 1;
            this.gridColumn_Tipos.Width = 220;
            // 
            // gridColumn_Equipamentos
            // 
            this.gridColumn_Equipamentos.Caption = "Equipamentos";
            this.gridColumn_Equipamentos.FieldName = "GridCol_Equipamentos";
            this.gridColumn_Equipamentos.Name = "gridColumn_Equipamentos";
            this.gridColumn_Equipamentos.Visible = true;
            this.gridColumn_Equipamentos.VisibleIndex = 2;
            this.gridColumn_Equipamentos.Width = 260;
            // 
            // gridColumn_Exige_Descricao
            // 
            this.gridColumn_Exige_Descricao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Exige_Descricao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Exige_Descricao.Caption = "Exige descrição";
            this.gridColumn_Exige_Descricao.FieldName = "GridCol_Exige_Descricao";
            this.gridColumn_Exige_Descricao.Name = "gridColumn_Exige_Descricao";
            this.gridColumn_Exige_Descricao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Exige_Descricao.Visible = true;
            this.gridColumn_Exige_Descricao.VisibleIndex = 3;
            this.gridColumn_Exige_Descricao.Width = 80;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "GridCol_Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 4;
            this.gridColumn_Situacao.Width = 80;
            // 
            // uscManutencao_Tipos_OS_Interna_Problemas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Problemas);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Tipos_OS_Interna_Problemas";
            this.Size = new System.Drawing.Size(860, 290);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Problemas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Problemas)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Problemas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Problemas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Equipamentos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Exige_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
    }
}
