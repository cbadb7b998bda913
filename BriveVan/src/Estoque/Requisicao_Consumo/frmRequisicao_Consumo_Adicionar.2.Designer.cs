namespace BriveVan.Estoque.Requisicao_Consumo
{
    partial class frmRequisicao_Consumo_Adicionar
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

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            caltarixTextEditNumero_Qtde = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            caltarixTextEditNumero_Total = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            caltarixTextEditNumero_Unitario = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            caltarixFiltro_Almoxarifado_searchLookUpEdit = new Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            caltarixFiltro_Produto_Consumo_searchLookUpEdit = new Componentes.Filtros.CALTARIXFiltro_Produto_Consumo_searchLookUpEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(components);
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            SuspendLayout();
            // 
            // caltarixTextEditNumero_Qtde
            // 
            caltarixTextEditNumero_Qtde.Location = new System.Drawing.Point(91, 55);
            caltarixTextEditNumero_Qtde.Margin = new System.Windows.Forms.Padding(2);
            caltarixTextEditNumero_Qtde.Name = "caltarixTextEditNumero_Qtde";
            caltarixTextEditNumero_Qtde.Size = new System.Drawing.Size(95, 20);
            caltarixTextEditNumero_Qtde.TabIndex = 2;
            caltarixTextEditNumero_Qtde.Valor = 0M;
            // 
            // caltarixTextEditNumero_Total
            // 
            caltarixTextEditNumero_Total.Location = new System.Drawing.Point(589, 55);
            caltarixTextEditNumero_Total.Margin = new System.Windows.Forms.Padding(2);
            caltarixTextEditNumero_Total.Name = "caltarixTextEditNumero_Total";
            caltarixTextEditNumero_Total.ReadOnly = true;
            caltarixTextEditNumero_Total.Size = new System.Drawing.Size(146, 20);
            caltarixTextEditNumero_Total.TabIndex = 4;
            caltarixTextEditNumero_Total.Valor = 0M;
            // 
            // caltarixTextEditNumero_Unitario
            // 
            caltarixTextEditNumero_Unitario.Location = new System.Drawing.Point(419, 55);
            caltarixTextEditNumero_Unitario.Margin = new System.Windows.Forms.Padding(2);
            caltarixTextEditNumero_Unitario.Name = "caltarixTextEditNumero_Unitario";
            caltarixTextEditNumero_Unitario.ReadOnly = true;
            caltarixTextEditNumero_Unitario.Size = new System.Drawing.Size(133, 20);
            caltarixTextEditNumero_Unitario.TabIndex = 3;
            caltarixTextEditNumero_Unitario.Valor = 0M;
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(caltarixFiltro_Almoxarifado_searchLookUpEdit);
            layoutControl_Principal.Controls.Add(caltarixFiltro_Produto_Consumo_searchLookUpEdit);
            layoutControl_Principal.Controls.Add(caltarixTextEditNumero_Total);
            layoutControl_Principal.Controls.Add(caltarixTextEditNumero_Unitario);
            layoutControl_Principal.Controls.Add(caltarixTextEditNumero_Qtde);
            layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new System.Drawing.Size(742, 94);
            layoutControl_Principal.TabIndex = 21;
            layoutControl_Principal.Text = "layoutControl1";
            // 
            // caltarixFiltro_Almoxarifado_searchLookUpEdit
            // 
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = null;
            caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Location = new System.Drawing.Point(91, 7);
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Name = "caltarixFiltro_Almoxarifado_searchLookUpEdit";
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Size = new System.Drawing.Size(644, 20);
            caltarixFiltro_Almoxarifado_searchLookUpEdit.TabIndex = 10;
            // 
            // caltarixFiltro_Produto_Consumo_searchLookUpEdit
            // 
            caltarixFiltro_Produto_Consumo_searchLookUpEdit.Location = new System.Drawing.Point(91, 31);
            caltarixFiltro_Produto_Consumo_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Produto_Consumo_searchLookUpEdit.Name = "caltarixFiltro_Produto_Consumo_searchLookUpEdit";
            caltarixFiltro_Produto_Consumo_searchLookUpEdit.Produto = null;
            caltarixFiltro_Produto_Consumo_searchLookUpEdit.Size = new System.Drawing.Size(644, 20);
            caltarixFiltro_Produto_Consumo_searchLookUpEdit.TabIndex = 6;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem3, layoutControlItem4, layoutControlItem5, emptySpaceItem2, layoutControlItem6, emptySpaceItem1, layoutControlItem2 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            Root.Size = new System.Drawing.Size(742, 94);
            Root.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = caltarixFiltro_Produto_Consumo_searchLookUpEdit;
            layoutControlItem6.Location = new System.Drawing.Point(0, 24);
            layoutControlItem6.MaxSize = new System.Drawing.Size(0, 24);
            layoutControlItem6.MinSize = new System.Drawing.Size(183, 24);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(732, 24);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.Text = "Produto:";
            layoutControlItem6.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = caltarixFiltro_Almoxarifado_searchLookUpEdit;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(732, 24);
            layoutControlItem2.Text = "Almoxarifados:";
            layoutControlItem2.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = caltarixTextEditNumero_Qtde;
            layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            layoutControlItem3.MaxSize = new System.Drawing.Size(183, 24);
            layoutControlItem3.MinSize = new System.Drawing.Size(183, 24);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(183, 24);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.Text = "Quantidade:";
            layoutControlItem3.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = caltarixTextEditNumero_Unitario;
            layoutControlItem4.Location = new System.Drawing.Point(366, 48);
            layoutControlItem4.MaxSize = new System.Drawing.Size(183, 0);
            layoutControlItem4.MinSize = new System.Drawing.Size(183, 24);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(183, 24);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.Text = "Unitário:";
            layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem4.TextSize = new System.Drawing.Size(41, 13);
            layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = caltarixTextEditNumero_Total;
            layoutControlItem5.Location = new System.Drawing.Point(549, 48);
            layoutControlItem5.MaxSize = new System.Drawing.Size(183, 0);
            layoutControlItem5.MinSize = new System.Drawing.Size(183, 24);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(183, 24);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.Text = "Total:";
            layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem5.TextSize = new System.Drawing.Size(28, 13);
            layoutControlItem5.TextToControlDistance = 5;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(0, 72);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(732, 12);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(183, 48);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(183, 24);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // caltarixValidacao
            // 
            caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmRequisicao_Consumo_Adicionar
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(742, 94);
            Controls.Add(layoutControl_Principal);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "frmRequisicao_Consumo_Adicionar";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Adicionar Item";
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Qtde;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Total;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Unitario;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private Componentes.Filtros.CALTARIXFiltro_Produto_Consumo_searchLookUpEdit caltarixFiltro_Produto_Consumo_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
