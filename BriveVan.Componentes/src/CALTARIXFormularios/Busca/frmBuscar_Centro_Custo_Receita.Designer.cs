namespace BriveVan.Componentes.CALTARIXFormularios.Busca
{
    partial class frmBuscar_Centro_Custo_Receita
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
            treeList_Menu = new DevExpress.XtraTreeList.TreeList();
            treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)treeList_Menu).BeginInit();
            SuspendLayout();
            // 
            // treeList_Menu
            // 
            treeList_Menu.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            treeList_Menu.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn1, treeListColumn2 });
            treeList_Menu.Dock = System.Windows.Forms.DockStyle.Fill;
            treeList_Menu.Location = new System.Drawing.Point(4, 4);
            treeList_Menu.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            treeList_Menu.Name = "treeList_Menu";
            treeList_Menu.OptionsBehavior.Editable = false;
            treeList_Menu.OptionsFind.AllowIncrementalSearch = true;
            treeList_Menu.OptionsFind.ExpandNodesOnIncrementalSearch = true;
            treeList_Menu.OptionsView.ShowAutoFilterRow = true;
            treeList_Menu.OptionsView.ShowColumns = false;
            treeList_Menu.OptionsView.ShowIndicator = false;
            treeList_Menu.OptionsView.ShowPreview = true;
            treeList_Menu.Size = new System.Drawing.Size(546, 529);
            treeList_Menu.TabIndex = 26;
            // 
            // treeListColumn1
            // 
            treeListColumn1.Caption = "Centro Custo Receita";
            treeListColumn1.FieldName = "Centro Custo Receita";
            treeListColumn1.Name = "treeListColumn1";
            treeListColumn1.Visible = true;
            treeListColumn1.VisibleIndex = 0;
            // 
            // treeListColumn2
            // 
            treeListColumn2.Caption = "ID";
            treeListColumn2.FieldName = "ID";
            treeListColumn2.Name = "treeListColumn2";
            // 
            // frmBuscar_Centro_Custo_Receita
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(554, 537);
            ControlBox = false;
            Controls.Add(treeList_Menu);
            Name = "frmBuscar_Centro_Custo_Receita";
            Padding = new System.Windows.Forms.Padding(4);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Localizar Centro de Custo ou Receita";
            ((System.ComponentModel.ISupportInitialize)treeList_Menu).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private DevExpress.XtraTreeList.TreeList treeList_Menu;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
    }
}
