namespace BriveVan.Utilitario.Repositorio.Manutencao
{
    partial class frmRepositorio_Etiqueta
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepositorio_Etiqueta));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.memoEdit_Descricao_Espanhol = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_Descricao_Ingles = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_Descricao = new DevExpress.XtraEditors.MemoEdit();
            this.colorPickEdit_Cor = new DevExpress.XtraEditors.ColorPickEdit();
            this.checkEdit_Cor = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Nome_Espanhol = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nome_Ingles = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Nome = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Nome_Ingles = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Nome_Espanhol = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Check_Cor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cor = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Cor = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup_Descricao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Descricao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Descricao_Ingles = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Descricao_Espanhol = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.labelControl_Sistema = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao_Espanhol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao_Ingles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit_Cor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Cor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_Espanhol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_Ingles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Nome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome_Ingles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome_Espanhol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_Cor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Cor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Descricao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao_Ingles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao_Espanhol)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Descricao_Espanhol);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Descricao_Ingles);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Descricao);
            this.layoutControl_Principal.Controls.Add(this.colorPickEdit_Cor);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Cor);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome_Espanhol);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome_Ingles);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 30);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(224, 549, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(789, 521);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // memoEdit_Descricao_Espanhol
            // 
            this.memoEdit_Descricao_Espanhol.Location = new System.Drawing.Point(86, 396);
            this.memoEdit_Descricao_Espanhol.Name = "memoEdit_Descricao_Espanhol";
            this.memoEdit_Descricao_Espanhol.Properties.MaxLength = 254;
            this.memoEdit_Descricao_Espanhol.Size = new System.Drawing.Size(682, 104);
            this.memoEdit_Descricao_Espanhol.StyleController = this.layoutControl_Principal;
            this.memoEdit_Descricao_Espanhol.TabIndex = 7;
            // 
            // memoEdit_Descricao_Ingles
            // 
            this.memoEdit_Descricao_Ingles.Location = new System.Drawing.Point(86, 290);
            this.memoEdit_Descricao_Ingles.Name = "memoEdit_Descricao_Ingles";
            this.memoEdit_Descricao_Ingles.Properties.MaxLength = 254;
            this.memoEdit_Descricao_Ingles.Size = new System.Drawing.Size(682, 102);
            this.memoEdit_Descricao_Ingles.StyleController = this.layoutControl_Principal;
            this.memoEdit_Descricao_Ingles.TabIndex = 6;
            // 
            // memoEdit_Descricao
            // 
            this.memoEdit_Descricao.Location = new System.Drawing.Point(86, 183);
            this.memoEdit_Descricao.Name = "memoEdit_Descricao";
            this.memoEdit_Descricao.Properties.MaxLength = 254;
            this.memoEdit_Descricao.Size = new System.Drawing.Size(682, 103);
            this.memoEdit_Descricao.StyleController = this.layoutControl_Principal;
            this.memoEdit_Descricao.TabIndex = 5;
            // 
            // colorPickEdit_Cor
            // 
            this.colorPickEdit_Cor.EditValue = System.Drawing.Color.Empty;
            this.colorPickEdit_Cor.Location = new System.Drawing.Point(171, 114);
            this.colorPickEdit_Cor.Name = "colorPickEdit_Cor";
            this.colorPickEdit_Cor.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEdit_Cor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEdit_Cor.Size = new System.Drawing.Size(176, 20);
            this.colorPickEdit_Cor.StyleController = this.layoutControl_Principal;
            this.colorPickEdit_Cor.TabIndex = 4;
            // 
            // checkEdit_Cor
            // 
            this.checkEdit_Cor.Location = new System.Drawing.Point(21, 114);
            this.checkEdit_Cor.Name = "checkEdit_Cor";
            this.checkEdit_Cor.Properties.Caption = "Definir cor da etiqueta";
            this.checkEdit_Cor.Size = new System.Drawing.Size(146, 20);
            this.checkEdit_Cor.StyleController = this.layoutControl_Principal;
            this.checkEdit_Cor.TabIndex = 3;
            // 
            // textEdit_Nome_Espanhol
            // 
            this.textEdit_Nome_Espanhol.Location = new System.Drawing.Point(86, 90);
            this.textEdit_Nome_Espanhol.Name = "textEdit_Nome_Espanhol";
            this.textEdit_Nome_Espanhol.Properties.MaxLength = 60;
            this.textEdit_Nome_Espanhol.Size = new System.Drawing.Size(682, 20);
            this.textEdit_Nome_Espanhol.StyleController = this.layoutControl_Principal;
            this.textEdit_Nome_Espanhol.TabIndex = 2;
            // 
            // textEdit_Nome_Ingles
            // 
            this.textEdit_Nome_Ingles.Location = new System.Drawing.Point(86, 66);
            this.textEdit_Nome_Ingles.Name = "textEdit_Nome_Ingles";
            this.textEdit_Nome_Ingles.Properties.MaxLength = 60;
            this.textEdit_Nome_Ingles.Size = new System.Drawing.Size(682, 20);
            this.textEdit_Nome_Ingles.StyleController = this.layoutControl_Principal;
            this.textEdit_Nome_Ingles.TabIndex = 1;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(86, 42);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Properties.MaxLength = 60;
            this.textEdit_Nome.Size = new System.Drawing.Size(682, 20);
            this.textEdit_Nome.StyleController = this.layoutControl_Principal;
            this.textEdit_Nome.TabIndex = 0;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Nome,
            this.layoutControlGroup_Descricao});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 7, 7, 7);
            this.Root.Size = new System.Drawing.Size(789, 521);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Nome
            // 
            this.layoutControlGroup_Nome.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Nome,
            this.layoutControlItem_Nome_Ingles,
            this.layoutControlItem_Nome_Espanhol,
            this.layoutControlItem_Check_Cor,
            this.layoutControlItem_Cor,
            this.emptySpaceItem_Cor});
            this.layoutControlGroup_Nome.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Nome.Name = "layoutControlGroup_Nome";
            this.layoutControlGroup_Nome.Size = new System.Drawing.Size(775, 141);
            this.layoutControlGroup_Nome.Text = "Etiqueta:";
            // 
            // layoutControlItem_Nome
            // 
            this.layoutControlItem_Nome.Control = this.textEdit_Nome;
            this.layoutControlItem_Nome.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Nome.Name = "layoutControlItem_Nome";
            this.layoutControlItem_Nome.Size = new System.Drawing.Size(751, 24);
            this.layoutControlItem_Nome.Text = "Português:";
            this.layoutControlItem_Nome.TextSize = new System.Drawing.Size(53, 13);
            // 
            // layoutControlItem_Nome_Ingles
            // 
            this.layoutControlItem_Nome_Ingles.Control = this.textEdit_Nome_Ingles;
            this.layoutControlItem_Nome_Ingles.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Nome_Ingles.Name = "layoutControlItem_Nome_Ingles";
            this.layoutControlItem_Nome_Ingles.Size = new System.Drawing.Size(751, 24);
            this.layoutControlItem_Nome_Ingles.Text = "Inglês:";
            this.layoutControlItem_Nome_Ingles.TextSize = new System.Drawing.Size(53, 13);
            // 
            // layoutControlItem_Nome_Espanhol
            // 
            this.layoutControlItem_Nome_Espanhol.Control = this.textEdit_Nome_Espanhol;
            this.layoutControlItem_Nome_Espanhol.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Nome_Espanhol.Name = "layoutControlItem_Nome_Espanhol";
            this.layoutControlItem_Nome_Espanhol.Size = new System.Drawing.Size(751, 24);
            this.layoutControlItem_Nome_Espanhol.Text = "Espanhol:";
            this.layoutControlItem_Nome_Espanhol.TextSize = new System.Drawing.Size(53, 13);
            // 
            // layoutControlItem_Check_Cor
            // 
            this.layoutControlItem_Check_Cor.Control = this.checkEdit_Cor;
            this.layoutControlItem_Check_Cor.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Check_Cor.MaxSize = new System.Drawing.Size(150, 23);
            this.layoutControlItem_Check_Cor.MinSize = new System.Drawing.Size(150, 23);
            this.layoutControlItem_Check_Cor.Name = "layoutControlItem_Check_Cor";
            this.layoutControlItem_Check_Cor.Size = new System.Drawing.Size(150, 24);
            this.layoutControlItem_Check_Cor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Check_Cor.TextVisible = false;
            // 
            // layoutControlItem_Cor
            // 
            this.layoutControlItem_Cor.Control = this.colorPickEdit_Cor;
            this.layoutControlItem_Cor.Location = new System.Drawing.Point(150, 72);
            this.layoutControlItem_Cor.MaxSize = new System.Drawing.Size(180, 24);
            this.layoutControlItem_Cor.MinSize = new System.Drawing.Size(180, 24);
            this.layoutControlItem_Cor.Name = "layoutControlItem_Cor";
            this.layoutControlItem_Cor.Size = new System.Drawing.Size(180, 24);
            this.layoutControlItem_Cor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Cor.TextVisible = false;
            // 
            // emptySpaceItem_Cor
            // 
            this.emptySpaceItem_Cor.Location = new System.Drawing.Point(330, 72);
            this.emptySpaceItem_Cor.Name = "emptySpaceItem_Cor";
            this.emptySpaceItem_Cor.Size = new System.Drawing.Size(421, 24);
            // 
            // layoutControlGroup_Descricao
            // 
            this.layoutControlGroup_Descricao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Descricao,
            this.layoutControlItem_Descricao_Ingles,
            this.layoutControlItem_Descricao_Espanhol});
            this.layoutControlGroup_Descricao.Location = new System.Drawing.Point(0, 141);
            this.layoutControlGroup_Descricao.Name = "layoutControlGroup_Descricao";
            this.layoutControlGroup_Descricao.Size = new System.Drawing.Size(775, 366);
            this.layoutControlGroup_Descricao.Text = "Descrição:";
            // 
            // layoutControlItem_Descricao
            // 
            this.layoutControlItem_Descricao.Control = this.memoEdit_Descricao;
            this.layoutControlItem_Descricao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Descricao.Name = "layoutControlItem_Descricao";
            this.layoutControlItem_Descricao.Size = new System.Drawing.Size(751, 107);
            this.layoutControlItem_Descricao.Text = "Português:";
            this.layoutControlItem_Descricao.TextSize = new System.Drawing.Size(53, 13);
            // 
            // layoutControlItem_Descricao_Ingles
            // 
            this.layoutControlItem_Descricao_Ingles.Control = this.memoEdit_Descricao_Ingles;
            this.layoutControlItem_Descricao_Ingles.Location = new System.Drawing.Point(0, 107);
            this.layoutControlItem_Descricao_Ingles.Name = "layoutControlItem_Descricao_Ingles";
            this.layoutControlItem_Descricao_Ingles.Size = new System.Drawing.Size(751, 106);
            this.layoutControlItem_Descricao_Ingles.Text = "Inglês:";
            this.layoutControlItem_Descricao_Ingles.TextSize = new System.Drawing.Size(53, 13);
            // 
            // layoutControlItem_Descricao_Espanhol
            // 
            this.layoutControlItem_Descricao_Espanhol.Control = this.memoEdit_Descricao_Espanhol;
            this.layoutControlItem_Descricao_Espanhol.Location = new System.Drawing.Point(0, 213);
            this.layoutControlItem_Descricao_Espanhol.Name = "layoutControlItem_Descricao_Espanhol";
            this.layoutControlItem_Descricao_Espanhol.Size = new System.Drawing.Size(751, 108);
            this.layoutControlItem_Descricao_Espanhol.Text = "Espanhol:";
            this.layoutControlItem_Descricao_Espanhol.TextSize = new System.Drawing.Size(53, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // labelControl_Sistema
            // 
            this.labelControl_Sistema.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl_Sistema.Appearance.Options.UseBackColor = true;
            this.labelControl_Sistema.Appearance.Options.UseTextOptions = true;
            this.labelControl_Sistema.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Sistema.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Sistema.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Sistema.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Sistema.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl_Sistema.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl2.ImageOptions.SvgImage")));
            this.labelControl_Sistema.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl_Sistema.Location = new System.Drawing.Point(0, 0);
            this.labelControl_Sistema.Name = "labelControl_Sistema";
            this.labelControl_Sistema.Size = new System.Drawing.Size(789, 30);
            this.labelControl_Sistema.TabIndex = 21;
            this.labelControl_Sistema.Text = "Etiqueta de sistema: o nome em português é lido pelo ERP e não pode ser alterado. As traduções, a descrição e a cor continuam editáveis.";
            // 
            // frmRepositorio_Etiqueta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(789, 551);
            this.Controls.Add(this.layoutControl_Principal);
            this.Controls.Add(this.labelControl_Sistema);
            this.Name = "frmRepositorio_Etiqueta";
            this.Text = "Etiqueta de Arquivo";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao_Espanhol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao_Ingles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit_Cor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Cor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_Espanhol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_Ingles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Nome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome_Ingles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome_Espanhol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_Cor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Cor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Descricao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao_Ingles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao_Espanhol)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome_Ingles;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome_Espanhol;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Cor;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEdit_Cor;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Descricao;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Descricao_Ingles;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Descricao_Espanhol;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome_Ingles;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome_Espanhol;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Check_Cor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cor;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Cor;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Descricao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Descricao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Descricao_Ingles;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Descricao_Espanhol;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.LabelControl labelControl_Sistema;
    }
}
