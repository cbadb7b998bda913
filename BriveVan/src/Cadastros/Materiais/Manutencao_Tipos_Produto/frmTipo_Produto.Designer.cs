namespace BriveVan.Cadastros.Materiais.Manutencao_Tipos_Produto
{
    partial class frmTipo_Produto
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Tipo_Produto = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Codigo_Loja_Virtual = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Codigo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Codigo6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Codigo1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Tipo_Produto)).BeginInit();
            this.layoutControl_Tipo_Produto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo_Loja_Virtual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Tipo_Produto
            // 
            this.layoutControl_Tipo_Produto.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Tipo_Produto.Controls.Add(this.textEdit_Codigo);
            this.layoutControl_Tipo_Produto.Controls.Add(this.textEdit_Codigo_Loja_Virtual);
            this.layoutControl_Tipo_Produto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Tipo_Produto.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Tipo_Produto.Name = "layoutControl_Tipo_Produto";
            this.layoutControl_Tipo_Produto.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(688, 309, 650, 400);
            this.layoutControl_Tipo_Produto.Root = this.Root;
            this.layoutControl_Tipo_Produto.Size = new System.Drawing.Size(593, 147);
            this.layoutControl_Tipo_Produto.TabIndex = 0;
            this.layoutControl_Tipo_Produto.Text = "layoutControl1";
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(77, 36);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Properties.MaxLength = 100;
            this.textEdit_Nome.Size = new System.Drawing.Size(504, 20);
            this.textEdit_Nome.StyleController = this.layoutControl_Tipo_Produto;
            this.textEdit_Nome.TabIndex = 1;
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(77, 12);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.MaxLength = 120;
            this.textEdit_Codigo.Properties.ReadOnly = true;
            this.textEdit_Codigo.Size = new System.Drawing.Size(72, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl_Tipo_Produto;
            this.textEdit_Codigo.TabIndex = 1;
            this.textEdit_Codigo.TabStop = false;
            // 
            // textEdit_Codigo_Loja_Virtual
            // 
            this.textEdit_Codigo_Loja_Virtual.Location = new System.Drawing.Point(137, 93);
            this.textEdit_Codigo_Loja_Virtual.Name = "textEdit_Codigo_Loja_Virtual";
            this.textEdit_Codigo_Loja_Virtual.Properties.MaxLength = 20;
            this.textEdit_Codigo_Loja_Virtual.Size = new System.Drawing.Size(145, 20);
            this.textEdit_Codigo_Loja_Virtual.StyleController = this.layoutControl_Tipo_Produto;
            this.textEdit_Codigo_Loja_Virtual.TabIndex = 1;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Codigo,
            this.emptySpaceItem2,
            this.layoutControlItem_Codigo6,
            this.layoutControlGroup1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(593, 147);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Codigo
            // 
            this.layoutControlItem_Codigo.Control = this.textEdit_Nome;
            this.layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Codigo.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Codigo.MinSize = new System.Drawing.Size(119, 24);
            this.layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
            this.layoutControlItem_Codigo.Size = new System.Drawing.Size(573, 24);
            this.layoutControlItem_Codigo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Codigo.Text = "Nome:";
            this.layoutControlItem_Codigo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Codigo.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem_Codigo.TextToControlDistance = 5;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(141, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(432, 24);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_Codigo6
            // 
            this.layoutControlItem_Codigo6.Control = this.textEdit_Codigo;
            this.layoutControlItem_Codigo6.CustomizationFormText = "Código:";
            this.layoutControlItem_Codigo6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Codigo6.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Codigo6.MinSize = new System.Drawing.Size(119, 24);
            this.layoutControlItem_Codigo6.Name = "layoutControlItem_Codigo6";
            this.layoutControlItem_Codigo6.Size = new System.Drawing.Size(141, 24);
            this.layoutControlItem_Codigo6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Codigo6.Text = "Código";
            this.layoutControlItem_Codigo6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Codigo6.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem_Codigo6.TextToControlDistance = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup1.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Codigo1,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 48);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(573, 79);
            this.layoutControlGroup1.Text = "Integração com Loja Virtual";
            // 
            // layoutControlItem_Codigo1
            // 
            this.layoutControlItem_Codigo1.Control = this.textEdit_Codigo_Loja_Virtual;
            this.layoutControlItem_Codigo1.CustomizationFormText = "Nome:";
            this.layoutControlItem_Codigo1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Codigo1.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Codigo1.MinSize = new System.Drawing.Size(119, 24);
            this.layoutControlItem_Codigo1.Name = "layoutControlItem_Codigo1";
            this.layoutControlItem_Codigo1.Size = new System.Drawing.Size(262, 34);
            this.layoutControlItem_Codigo1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Codigo1.Text = "Código Loja Virtual 01:";
            this.layoutControlItem_Codigo1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Codigo1.TextSize = new System.Drawing.Size(108, 13);
            this.layoutControlItem_Codigo1.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(262, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(287, 34);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmTipo_Produto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 147);
            this.Controls.Add(this.layoutControl_Tipo_Produto);
            this.Name = "frmTipo_Produto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cadastro de Tipo de Produto";
            this.Load += new System.EventHandler(this.frmTipo_Produto_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Tipo_Produto)).EndInit();
            this.layoutControl_Tipo_Produto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo_Loja_Virtual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Tipo_Produto;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo6;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo_Loja_Virtual;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
