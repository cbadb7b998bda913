namespace BriveVan.Cadastros.Materiais.Manutencao_Fabricantes
{
    partial class frmFabricante
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Código gerado pelo Windows Form Designer
        private DevExpress.XtraLayout.LayoutControl layoutControl_Fabricante;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Email;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo1;
        private DevExpress.XtraEditors.TextEdit textEdit_Fantasia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo2;
        private DevExpress.XtraEditors.TextEdit textEdit_Telefone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo3;
        private DevExpress.XtraEditors.TextEdit textEdit_Fax;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo4;
        private DevExpress.XtraEditors.TextEdit textEdit_Internet;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo5;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo7;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo8;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Fabricante = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Email = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Fantasia = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Telefone = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Fax = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Internet = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Codigo2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Codigo3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Codigo4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Codigo5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Codigo1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new Componentes.CALTARIXValidacao(this.components);
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Codigo7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Codigo8 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Fabricante)).BeginInit();
            this.layoutControl_Fabricante.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fantasia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Internet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo8)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Fabricante
            // 
            this.layoutControl_Fabricante.Controls.Add(this.textEdit_Email);
            this.layoutControl_Fabricante.Controls.Add(this.textEdit_Fantasia);
            this.layoutControl_Fabricante.Controls.Add(this.textEdit_Telefone);
            this.layoutControl_Fabricante.Controls.Add(this.textEdit_Fax);
            this.layoutControl_Fabricante.Controls.Add(this.textEdit_Internet);
            this.layoutControl_Fabricante.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Fabricante.Controls.Add(this.textEdit_Codigo);
            this.layoutControl_Fabricante.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Fabricante.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Fabricante.Name = "layoutControl_Fabricante";
            this.layoutControl_Fabricante.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(512, 285, 650, 400);
            this.layoutControl_Fabricante.Root = this.Root;
            this.layoutControl_Fabricante.Size = new System.Drawing.Size(548, 165);
            this.layoutControl_Fabricante.TabIndex = 0;
            this.layoutControl_Fabricante.Text = "layoutControl1";
            // 
            // textEdit_Email
            // 
            this.textEdit_Email.Location = new System.Drawing.Point(75, 132);
            this.textEdit_Email.Name = "textEdit_Email";
            this.textEdit_Email.Properties.MaxLength = 50;
            this.textEdit_Email.Size = new System.Drawing.Size(461, 20);
            this.textEdit_Email.StyleController = this.layoutControl_Fabricante;
            this.textEdit_Email.TabIndex = 1;
            // 
            // textEdit_Fantasia
            // 
            this.textEdit_Fantasia.Location = new System.Drawing.Point(75, 60);
            this.textEdit_Fantasia.Name = "textEdit_Fantasia";
            this.textEdit_Fantasia.Properties.MaxLength = 60;
            this.textEdit_Fantasia.Size = new System.Drawing.Size(461, 20);
            this.textEdit_Fantasia.StyleController = this.layoutControl_Fabricante;
            this.textEdit_Fantasia.TabIndex = 1;
            // 
            // textEdit_Telefone
            // 
            this.textEdit_Telefone.Location = new System.Drawing.Point(75, 84);
            this.textEdit_Telefone.Name = "textEdit_Telefone";
            this.textEdit_Telefone.Properties.MaxLength = 20;
            this.textEdit_Telefone.Size = new System.Drawing.Size(197, 20);
            this.textEdit_Telefone.StyleController = this.layoutControl_Fabricante;
            this.textEdit_Telefone.TabIndex = 1;
            // 
            // textEdit_Fax
            // 
            this.textEdit_Fax.Location = new System.Drawing.Point(331, 84);
            this.textEdit_Fax.Name = "textEdit_Fax";
            this.textEdit_Fax.Properties.MaxLength = 20;
            this.textEdit_Fax.Size = new System.Drawing.Size(205, 20);
            this.textEdit_Fax.StyleController = this.layoutControl_Fabricante;
            this.textEdit_Fax.TabIndex = 1;
            // 
            // textEdit_Internet
            // 
            this.textEdit_Internet.Location = new System.Drawing.Point(75, 108);
            this.textEdit_Internet.Name = "textEdit_Internet";
            this.textEdit_Internet.Properties.MaxLength = 50;
            this.textEdit_Internet.Size = new System.Drawing.Size(461, 20);
            this.textEdit_Internet.StyleController = this.layoutControl_Fabricante;
            this.textEdit_Internet.TabIndex = 1;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this.layoutControlItem_Codigo2,
            this.layoutControlItem_Codigo3,
            this.layoutControlItem_Codigo4,
            this.layoutControlItem_Codigo5,
            this.layoutControlItem_Codigo1,
            this.layoutControlItem_Codigo7,
            this.layoutControlItem_Codigo8});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(548, 165);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(138, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(390, 24);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_Codigo2
            // 
            this.layoutControlItem_Codigo2.Control = this.textEdit_Fantasia;
            this.layoutControlItem_Codigo2.CustomizationFormText = "Fantasia:";
            this.layoutControlItem_Codigo2.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Codigo2.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Codigo2.MinSize = new System.Drawing.Size(119, 24);
            this.layoutControlItem_Codigo2.Name = "layoutControlItem_Codigo2";
            this.layoutControlItem_Codigo2.Size = new System.Drawing.Size(528, 24);
            this.layoutControlItem_Codigo2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Codigo2.Text = "Fantasia:";
            this.layoutControlItem_Codigo2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Codigo2.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem_Codigo2.TextToControlDistance = 3;
            // 
            // layoutControlItem_Codigo3
            // 
            this.layoutControlItem_Codigo3.Control = this.textEdit_Telefone;
            this.layoutControlItem_Codigo3.CustomizationFormText = "Telefone:";
            this.layoutControlItem_Codigo3.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Codigo3.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Codigo3.MinSize = new System.Drawing.Size(119, 24);
            this.layoutControlItem_Codigo3.Name = "layoutControlItem_Codigo3";
            this.layoutControlItem_Codigo3.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Codigo3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Codigo3.Text = "Telefone:";
            this.layoutControlItem_Codigo3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Codigo3.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem_Codigo3.TextToControlDistance = 3;
            // 
            // layoutControlItem_Codigo4
            // 
            this.layoutControlItem_Codigo4.Control = this.textEdit_Fax;
            this.layoutControlItem_Codigo4.CustomizationFormText = "Fax";
            this.layoutControlItem_Codigo4.Location = new System.Drawing.Point(264, 72);
            this.layoutControlItem_Codigo4.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Codigo4.MinSize = new System.Drawing.Size(119, 24);
            this.layoutControlItem_Codigo4.Name = "layoutControlItem_Codigo4";
            this.layoutControlItem_Codigo4.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Codigo4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Codigo4.Text = "Fax:";
            this.layoutControlItem_Codigo4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Codigo4.TextSize = new System.Drawing.Size(52, 13);
            this.layoutControlItem_Codigo4.TextToControlDistance = 3;
            // 
            // layoutControlItem_Codigo5
            // 
            this.layoutControlItem_Codigo5.Control = this.textEdit_Internet;
            this.layoutControlItem_Codigo5.CustomizationFormText = "Site:";
            this.layoutControlItem_Codigo5.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Codigo5.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Codigo5.MinSize = new System.Drawing.Size(119, 24);
            this.layoutControlItem_Codigo5.Name = "layoutControlItem_Codigo5";
            this.layoutControlItem_Codigo5.Size = new System.Drawing.Size(528, 24);
            this.layoutControlItem_Codigo5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Codigo5.Text = "Site:";
            this.layoutControlItem_Codigo5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Codigo5.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem_Codigo5.TextToControlDistance = 3;
            // 
            // layoutControlItem_Codigo1
            // 
            this.layoutControlItem_Codigo1.Control = this.textEdit_Email;
            this.layoutControlItem_Codigo1.CustomizationFormText = "E-Mail:";
            this.layoutControlItem_Codigo1.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_Codigo1.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Codigo1.MinSize = new System.Drawing.Size(119, 24);
            this.layoutControlItem_Codigo1.Name = "layoutControlItem_Codigo1";
            this.layoutControlItem_Codigo1.Size = new System.Drawing.Size(528, 25);
            this.layoutControlItem_Codigo1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Codigo1.Text = "E-Mail:";
            this.layoutControlItem_Codigo1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Codigo1.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem_Codigo1.TextToControlDistance = 3;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(75, 36);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Properties.MaxLength = 120;
            this.textEdit_Nome.Size = new System.Drawing.Size(461, 20);
            this.textEdit_Nome.StyleController = this.layoutControl_Fabricante;
            this.textEdit_Nome.TabIndex = 1;
            // 
            // layoutControlItem_Codigo7
            // 
            this.layoutControlItem_Codigo7.Control = this.textEdit_Nome;
            this.layoutControlItem_Codigo7.CustomizationFormText = "Nome:";
            this.layoutControlItem_Codigo7.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Codigo7.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Codigo7.MinSize = new System.Drawing.Size(119, 24);
            this.layoutControlItem_Codigo7.Name = "layoutControlItem_Codigo7";
            this.layoutControlItem_Codigo7.Size = new System.Drawing.Size(528, 24);
            this.layoutControlItem_Codigo7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Codigo7.Text = "Nome:";
            this.layoutControlItem_Codigo7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Codigo7.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem_Codigo7.TextToControlDistance = 3;
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(75, 12);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.MaxLength = 120;
            this.textEdit_Codigo.Properties.ReadOnly = true;
            this.textEdit_Codigo.Size = new System.Drawing.Size(71, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl_Fabricante;
            this.textEdit_Codigo.TabIndex = 1;
            this.textEdit_Codigo.TabStop = false;
            // 
            // layoutControlItem_Codigo8
            // 
            this.layoutControlItem_Codigo8.Control = this.textEdit_Codigo;
            this.layoutControlItem_Codigo8.CustomizationFormText = "Código";
            this.layoutControlItem_Codigo8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Codigo8.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Codigo8.MinSize = new System.Drawing.Size(119, 24);
            this.layoutControlItem_Codigo8.Name = "layoutControlItem_Codigo8";
            this.layoutControlItem_Codigo8.Size = new System.Drawing.Size(138, 24);
            this.layoutControlItem_Codigo8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Codigo8.Text = "Código:";
            this.layoutControlItem_Codigo8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Codigo8.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem_Codigo8.TextToControlDistance = 3;
            // 
            // frmFabricante
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 165);
            this.Controls.Add(this.layoutControl_Fabricante);
            this.Name = "frmFabricante";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cadastro de Fabricante";
            this.Load += new System.EventHandler(this.frmFabricante_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Fabricante)).EndInit();
            this.layoutControl_Fabricante.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fantasia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Internet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo8)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
