namespace BriveVan.Estoque.Requisicao_Consumo
{
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    /// <summary>
    /// Summary description for frmRequisicao_Consumo_Adicionar.
    /// </summary>
    partial class frmRequisicao_Consumo_Adicionar
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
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
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Consumo_searchLookUpEdit caltarixFiltro_Produto_Consumo_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private Componentes.CALTARIXValidacao caltarixValidacao;
        private Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private TextEdit textEdit_CodBar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private ComboBoxEdit comboBoxEdit_Tipo_CodBar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.caltarixTextEditNumero_Qtde = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_Total = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_Unitario = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.caltarixFiltro_Produto_Consumo_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Consumo_searchLookUpEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.textEdit_CodBar = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBoxEdit_Tipo_CodBar = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CodBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_CodBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.SuspendLayout();
            // 
            // caltarixTextEditNumero_Qtde
            // 
            this.caltarixTextEditNumero_Qtde.Location = new System.Drawing.Point(105, 79);
            this.caltarixTextEditNumero_Qtde.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Qtde.Name = "caltarixTextEditNumero_Qtde";
            this.caltarixTextEditNumero_Qtde.Size = new System.Drawing.Size(81, 20);
            this.caltarixTextEditNumero_Qtde.TabIndex = 2;
            this.caltarixTextEditNumero_Qtde.Valor = 0.00m;
            // 
            // caltarixTextEditNumero_Total
            // 
            this.caltarixTextEditNumero_Total.Location = new System.Drawing.Point(589, 79);
            this.caltarixTextEditNumero_Total.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Total.Name = "caltarixTextEditNumero_Total";
            this.caltarixTextEditNumero_Total.ReadOnly = true;
            this.caltarixTextEditNumero_Total.Size = new System.Drawing.Size(146, 20);
            this.caltarixTextEditNumero_Total.TabIndex = 4;
            this.caltarixTextEditNumero_Total.Valor = 0.00m;
            // 
            // caltarixTextEditNumero_Unitario
            // 
            this.caltarixTextEditNumero_Unitario.Location = new System.Drawing.Point(419, 79);
            this.caltarixTextEditNumero_Unitario.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Unitario.Name = "caltarixTextEditNumero_Unitario";
            this.caltarixTextEditNumero_Unitario.ReadOnly = true;
            this.caltarixTextEditNumero_Unitario.Size = new System.Drawing.Size(133, 20);
            this.caltarixTextEditNumero_Unitario.TabIndex = 3;
            this.caltarixTextEditNumero_Unitario.Valor = 0.00m;
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Tipo_CodBar);
            this.layoutControl_Principal.Controls.Add(this.textEdit_CodBar);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Almoxarifado_searchLookUpEdit);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Produto_Consumo_searchLookUpEdit);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_Total);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_Unitario);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_Qtde);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(742, 123);
            this.layoutControl_Principal.TabIndex = 21;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // caltarixFiltro_Almoxarifado_searchLookUpEdit
            // 
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = null;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Location = new System.Drawing.Point(105, 7);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Name = "caltarixFiltro_Almoxarifado_searchLookUpEdit";
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Size = new System.Drawing.Size(630, 20);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.TabIndex = 10;
            // 
            // caltarixFiltro_Produto_Consumo_searchLookUpEdit
            // 
            this.caltarixFiltro_Produto_Consumo_searchLookUpEdit.Location = new System.Drawing.Point(105, 55);
            this.caltarixFiltro_Produto_Consumo_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Produto_Consumo_searchLookUpEdit.Name = "caltarixFiltro_Produto_Consumo_searchLookUpEdit";
            this.caltarixFiltro_Produto_Consumo_searchLookUpEdit.Produto = null;
            this.caltarixFiltro_Produto_Consumo_searchLookUpEdit.Size = new System.Drawing.Size(630, 20);
            this.caltarixFiltro_Produto_Consumo_searchLookUpEdit.TabIndex = 6;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.emptySpaceItem2,
            this.layoutControlItem6,
            this.emptySpaceItem1,
            this.layoutControlItem2,
            this.layoutControlItem1,
            this.layoutControlItem7});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(742, 123);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.caltarixTextEditNumero_Qtde;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(183, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(183, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(183, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Quantidade:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.caltarixTextEditNumero_Unitario;
            this.layoutControlItem4.Location = new System.Drawing.Point(366, 72);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(183, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(183, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(183, 24);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Unitário:";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(41, 13);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.caltarixTextEditNumero_Total;
            this.layoutControlItem5.Location = new System.Drawing.Point(549, 72);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(183, 0);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(183, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(183, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Total:";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(28, 13);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 96);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(732, 17);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.caltarixFiltro_Produto_Consumo_searchLookUpEdit;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(183, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(732, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Produto:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(86, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(183, 72);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(183, 24);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.caltarixFiltro_Almoxarifado_searchLookUpEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(209, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(732, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Almoxarifados:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(86, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // textEdit_CodBar
            // 
            this.textEdit_CodBar.EditValue = "";
            this.textEdit_CodBar.Location = new System.Drawing.Point(373, 31);
            this.textEdit_CodBar.Name = "textEdit_CodBar";
            this.textEdit_CodBar.Properties.Appearance.Font = new System.Drawing.Font("Code 128", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.textEdit_CodBar.Properties.Appearance.Options.UseFont = true;
            this.textEdit_CodBar.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_CodBar.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_CodBar.Size = new System.Drawing.Size(362, 20);
            this.textEdit_CodBar.StyleController = this.layoutControl_Principal;
            this.textEdit_CodBar.TabIndex = 11;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_CodBar;
            this.layoutControlItem1.Location = new System.Drawing.Point(366, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(366, 24);
            this.layoutControlItem1.TextVisible = false;
            // 
            // comboBoxEdit_Tipo_CodBar
            // 
            this.comboBoxEdit_Tipo_CodBar.Location = new System.Drawing.Point(105, 31);
            this.comboBoxEdit_Tipo_CodBar.Name = "comboBoxEdit_Tipo_CodBar";
            this.comboBoxEdit_Tipo_CodBar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_CodBar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Tipo_CodBar.Size = new System.Drawing.Size(264, 20);
            this.comboBoxEdit_Tipo_CodBar.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Tipo_CodBar.TabIndex = 12;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.comboBoxEdit_Tipo_CodBar;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(366, 24);
            this.layoutControlItem7.Text = "Código de Barras:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(86, 13);
            // 
            // frmRequisicao_Consumo_Adicionar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 123);
            this.Controls.Add(this.layoutControl_Principal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmRequisicao_Consumo_Adicionar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Adicionar Item";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CodBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_CodBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
