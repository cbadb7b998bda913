using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXAnalytics
{
    partial class CALTARIXAnalytics_searchLookUpEdit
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
            this.searchLookUpEdit_Filtro = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Filtro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // searchLookUpEdit_Filtro
            // 
            this.searchLookUpEdit_Filtro.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchLookUpEdit_Filtro.Location = new System.Drawing.Point(0, 0);
            this.searchLookUpEdit_Filtro.Margin = new System.Windows.Forms.Padding(2);
            this.searchLookUpEdit_Filtro.Name = "searchLookUpEdit_Filtro";
            this.searchLookUpEdit_Filtro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Filtro.Properties.NullText = "[Todas]";
            this.searchLookUpEdit_Filtro.Properties.PopupView = this.gridView1;
            this.searchLookUpEdit_Filtro.Size = new System.Drawing.Size(361, 20);
            this.searchLookUpEdit_Filtro.TabIndex = 3;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // _CALTARIXFiltro_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.searchLookUpEdit_Filtro);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "_CALTARIXFiltro_searchLookUpEdit";
            this.Size = new System.Drawing.Size(361, 75);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Filtro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Filtro;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    }
}
