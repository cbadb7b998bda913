namespace BriveVan.Cadastros.Financeiro.Manutencao_Bandeira_Cartao
{
    partial class frmBandeira_Cartao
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
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Codigo_NFe = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_CNPJ = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Telefone = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Site = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Email = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Codigo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Descricao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Codigo_NFe = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CNPJ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Telefone = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Site = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Email = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Codigo_NFe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CNPJ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Site.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo_NFe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CNPJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Telefone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Site)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Email)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_Codigo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Descricao);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Codigo_NFe);
            this.layoutControl_Principal.Controls.Add(this.textEdit_CNPJ);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Telefone);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Site);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Email);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(424, 277, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(560, 180);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(94, 4);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.ReadOnly = true;
            this.textEdit_Codigo.Size = new System.Drawing.Size(184, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl_Principal;
            this.textEdit_Codigo.TabIndex = 0;
            this.textEdit_Codigo.TabStop = false;
            // 
            // textEdit_Descricao
            // 
            this.textEdit_Descricao.Location = new System.Drawing.Point(94, 28);
            this.textEdit_Descricao.Name = "textEdit_Descricao";
            this.textEdit_Descricao.Properties.MaxLength = 120;
            this.textEdit_Descricao.Size = new System.Drawing.Size(462, 20);
            this.textEdit_Descricao.StyleController = this.layoutControl_Principal;
            this.textEdit_Descricao.TabIndex = 1;
            // 
            // comboBoxEdit_Codigo_NFe
            // 
            this.comboBoxEdit_Codigo_NFe.Location = new System.Drawing.Point(94, 52);
            this.comboBoxEdit_Codigo_NFe.Name = "comboBoxEdit_Codigo_NFe";
            this.comboBoxEdit_Codigo_NFe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Codigo_NFe.Size = new System.Drawing.Size(462, 20);
            this.comboBoxEdit_Codigo_NFe.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Codigo_NFe.TabIndex = 2;
            // 
            // textEdit_CNPJ
            // 
            this.textEdit_CNPJ.Location = new System.Drawing.Point(94, 76);
            this.textEdit_CNPJ.Name = "textEdit_CNPJ";
            this.textEdit_CNPJ.Properties.MaxLength = 20;
            this.textEdit_CNPJ.Size = new System.Drawing.Size(184, 20);
            this.textEdit_CNPJ.StyleController = this.layoutControl_Principal;
            this.textEdit_CNPJ.TabIndex = 3;
            // 
            // textEdit_Telefone
            // 
            this.textEdit_Telefone.Location = new System.Drawing.Point(333, 76);
            this.textEdit_Telefone.Name = "textEdit_Telefone";
            this.textEdit_Telefone.Properties.MaxLength = 20;
            this.textEdit_Telefone.Size = new System.Drawing.Size(223, 20);
            this.textEdit_Telefone.StyleController = this.layoutControl_Principal;
            this.textEdit_Telefone.TabIndex = 4;
            // 
            // textEdit_Site
            // 
            this.textEdit_Site.Location = new System.Drawing.Point(94, 100);
            this.textEdit_Site.Name = "textEdit_Site";
            this.textEdit_Site.Properties.MaxLength = 50;
            this.textEdit_Site.Size = new System.Drawing.Size(462, 20);
            this.textEdit_Site.StyleController = this.layoutControl_Principal;
            this.textEdit_Site.TabIndex = 5;
            // 
            // textEdit_Email
            // 
            this.textEdit_Email.Location = new System.Drawing.Point(94, 124);
            this.textEdit_Email.Name = "textEdit_Email";
            this.textEdit_Email.Properties.MaxLength = 50;
            this.textEdit_Email.Size = new System.Drawing.Size(462, 20);
            this.textEdit_Email.StyleController = this.layoutControl_Principal;
            this.textEdit_Email.TabIndex = 6;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Codigo,
            this.emptySpaceItem1,
            this.layoutControlItem_Descricao,
            this.layoutControlItem_Codigo_NFe,
            this.layoutControlItem_CNPJ,
            this.layoutControlItem_Telefone,
            this.layoutControlItem_Site,
            this.layoutControlItem_Email,
            this.emptySpaceItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(560, 180);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Codigo
            // 
            this.layoutControlItem_Codigo.Control = this.textEdit_Codigo;
            this.layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
            this.layoutControlItem_Codigo.Size = new System.Drawing.Size(278, 24);
            this.layoutControlItem_Codigo.Text = "Código:";
            this.layoutControlItem_Codigo.TextSize = new System.Drawing.Size(78, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(278, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(278, 24);
            // 
            // layoutControlItem_Descricao
            // 
            this.layoutControlItem_Descricao.Control = this.textEdit_Descricao;
            this.layoutControlItem_Descricao.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Descricao.Name = "layoutControlItem_Descricao";
            this.layoutControlItem_Descricao.Size = new System.Drawing.Size(556, 24);
            this.layoutControlItem_Descricao.Text = "Bandeira:";
            this.layoutControlItem_Descricao.TextSize = new System.Drawing.Size(78, 13);
            // 
            // layoutControlItem_Codigo_NFe
            // 
            this.layoutControlItem_Codigo_NFe.Control = this.comboBoxEdit_Codigo_NFe;
            this.layoutControlItem_Codigo_NFe.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Codigo_NFe.Name = "layoutControlItem_Codigo_NFe";
            this.layoutControlItem_Codigo_NFe.Size = new System.Drawing.Size(556, 24);
            this.layoutControlItem_Codigo_NFe.Text = "Código na NF-e:";
            this.layoutControlItem_Codigo_NFe.TextSize = new System.Drawing.Size(78, 13);
            // 
            // layoutControlItem_CNPJ
            // 
            this.layoutControlItem_CNPJ.Control = this.textEdit_CNPJ;
            this.layoutControlItem_CNPJ.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_CNPJ.Name = "layoutControlItem_CNPJ";
            this.layoutControlItem_CNPJ.Size = new System.Drawing.Size(278, 24);
            this.layoutControlItem_CNPJ.Text = "CNPJ:";
            this.layoutControlItem_CNPJ.TextSize = new System.Drawing.Size(78, 13);
            // 
            // layoutControlItem_Telefone
            // 
            this.layoutControlItem_Telefone.Control = this.textEdit_Telefone;
            this.layoutControlItem_Telefone.Location = new System.Drawing.Point(278, 72);
            this.layoutControlItem_Telefone.Name = "layoutControlItem_Telefone";
            this.layoutControlItem_Telefone.Size = new System.Drawing.Size(278, 24);
            this.layoutControlItem_Telefone.Text = "Telefone:";
            this.layoutControlItem_Telefone.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Telefone.TextSize = new System.Drawing.Size(46, 13);
            this.layoutControlItem_Telefone.TextToControlDistance = 5;
            // 
            // layoutControlItem_Site
            // 
            this.layoutControlItem_Site.Control = this.textEdit_Site;
            this.layoutControlItem_Site.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Site.Name = "layoutControlItem_Site";
            this.layoutControlItem_Site.Size = new System.Drawing.Size(556, 24);
            this.layoutControlItem_Site.Text = "Site:";
            this.layoutControlItem_Site.TextSize = new System.Drawing.Size(78, 13);
            // 
            // layoutControlItem_Email
            // 
            this.layoutControlItem_Email.Control = this.textEdit_Email;
            this.layoutControlItem_Email.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_Email.Name = "layoutControlItem_Email";
            this.layoutControlItem_Email.Size = new System.Drawing.Size(556, 24);
            this.layoutControlItem_Email.Text = "E-mail:";
            this.layoutControlItem_Email.TextSize = new System.Drawing.Size(78, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 144);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(556, 32);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmBandeira_Cartao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 180);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmBandeira_Cartao";
            this.Text = "Bandeira de Cartão";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Codigo_NFe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CNPJ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Site.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo_NFe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CNPJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Telefone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Site)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Email)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Codigo_NFe;
        private DevExpress.XtraEditors.TextEdit textEdit_CNPJ;
        private DevExpress.XtraEditors.TextEdit textEdit_Telefone;
        private DevExpress.XtraEditors.TextEdit textEdit_Site;
        private DevExpress.XtraEditors.TextEdit textEdit_Email;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Descricao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo_NFe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CNPJ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Telefone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Site;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Email;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private Componentes.CALTARIXValidacao caltarixValidacao;
    }
}
