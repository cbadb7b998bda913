namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNF_Propria_Item_Devolvidos
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_pDevol;
        private DevExpress.XtraEditors.TextEdit textEdit_Tag_pDevol;
        private DevExpress.XtraEditors.LabelControl labelControl_Limite;
        private DevExpress.XtraEditors.TextEdit textEdit_vIPIDevol;
        private DevExpress.XtraEditors.TextEdit textEdit_Tag_vIPIDevol;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Titulo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_pDevol;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tag_pDevol;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Limite;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_vIPIDevol;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tag_vIPIDevol;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Direita;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Abaixo;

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
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            textEdit_pDevol = new DevExpress.XtraEditors.TextEdit();
            textEdit_Tag_pDevol = new DevExpress.XtraEditors.TextEdit();
            labelControl_Limite = new DevExpress.XtraEditors.LabelControl();
            textEdit_vIPIDevol = new DevExpress.XtraEditors.TextEdit();
            textEdit_Tag_vIPIDevol = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup_Titulo = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_pDevol = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Tag_pDevol = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Limite = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_vIPIDevol = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Tag_vIPIDevol = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Direita = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem_Abaixo = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_pDevol.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Tag_pDevol.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_vIPIDevol.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Tag_vIPIDevol.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Titulo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_pDevol).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tag_pDevol).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Limite).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_vIPIDevol).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tag_vIPIDevol).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Direita).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Abaixo).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(textEdit_pDevol);
            layoutControl1.Controls.Add(textEdit_Tag_pDevol);
            layoutControl1.Controls.Add(labelControl_Limite);
            layoutControl1.Controls.Add(textEdit_vIPIDevol);
            layoutControl1.Controls.Add(textEdit_Tag_vIPIDevol);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(800, 150);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            //
            // textEdit_pDevol
            //
            textEdit_pDevol.Location = new System.Drawing.Point(7, 25);
            textEdit_pDevol.Name = "textEdit_pDevol";
            textEdit_pDevol.Size = new System.Drawing.Size(236, 20);
            textEdit_pDevol.StyleController = layoutControl1;
            textEdit_pDevol.TabIndex = 4;
            //
            // textEdit_Tag_pDevol
            //
            textEdit_Tag_pDevol.EditValue = "<pDevol>";
            textEdit_Tag_pDevol.Location = new System.Drawing.Point(247, 25);
            textEdit_Tag_pDevol.Name = "textEdit_Tag_pDevol";
            textEdit_Tag_pDevol.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Tag_pDevol.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit_Tag_pDevol.Properties.ReadOnly = true;
            textEdit_Tag_pDevol.Size = new System.Drawing.Size(76, 20);
            textEdit_Tag_pDevol.StyleController = layoutControl1;
            textEdit_Tag_pDevol.TabIndex = 5;
            textEdit_Tag_pDevol.TabStop = false;
            //
            // labelControl_Limite
            //
            labelControl_Limite.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl_Limite.Location = new System.Drawing.Point(327, 25);
            labelControl_Limite.Name = "labelControl_Limite";
            labelControl_Limite.Size = new System.Drawing.Size(466, 20);
            labelControl_Limite.StyleController = layoutControl1;
            labelControl_Limite.TabIndex = 6;
            labelControl_Limite.Text = "O valor máximo deste percentual é 100%, no caso de devolução total da mercadoria.";
            //
            // textEdit_vIPIDevol
            //
            textEdit_vIPIDevol.Location = new System.Drawing.Point(7, 49);
            textEdit_vIPIDevol.Name = "textEdit_vIPIDevol";
            textEdit_vIPIDevol.Size = new System.Drawing.Size(236, 20);
            textEdit_vIPIDevol.StyleController = layoutControl1;
            textEdit_vIPIDevol.TabIndex = 7;
            //
            // textEdit_Tag_vIPIDevol
            //
            textEdit_Tag_vIPIDevol.EditValue = "<vIPIDevol>";
            textEdit_Tag_vIPIDevol.Location = new System.Drawing.Point(247, 49);
            textEdit_Tag_vIPIDevol.Name = "textEdit_Tag_vIPIDevol";
            textEdit_Tag_vIPIDevol.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Tag_vIPIDevol.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit_Tag_vIPIDevol.Properties.ReadOnly = true;
            textEdit_Tag_vIPIDevol.Size = new System.Drawing.Size(76, 20);
            textEdit_Tag_vIPIDevol.StyleController = layoutControl1;
            textEdit_Tag_vIPIDevol.TabIndex = 8;
            textEdit_Tag_vIPIDevol.TabStop = false;
            //
            // Root
            //
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup_Titulo });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(800, 150);
            Root.TextVisible = false;
            //
            // layoutControlGroup_Titulo
            //
            layoutControlGroup_Titulo.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            layoutControlGroup_Titulo.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup_Titulo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_pDevol, layoutControlItem_Tag_pDevol, layoutControlItem_Limite, layoutControlItem_vIPIDevol, layoutControlItem_Tag_vIPIDevol, emptySpaceItem_Direita, emptySpaceItem_Abaixo });
            layoutControlGroup_Titulo.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Titulo.Name = "layoutControlGroup_Titulo";
            layoutControlGroup_Titulo.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup_Titulo.Size = new System.Drawing.Size(800, 150);
            layoutControlGroup_Titulo.Text = "Grupo UA - Tributos Devolvidos";
            //
            // layoutControlItem_pDevol
            //
            layoutControlItem_pDevol.Control = textEdit_pDevol;
            layoutControlItem_pDevol.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_pDevol.MaxSize = new System.Drawing.Size(240, 24);
            layoutControlItem_pDevol.MinSize = new System.Drawing.Size(240, 24);
            layoutControlItem_pDevol.Name = "layoutControlItem_pDevol";
            layoutControlItem_pDevol.Size = new System.Drawing.Size(240, 24);
            layoutControlItem_pDevol.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_pDevol.Text = "Percentual Devolvido:";
            //
            // layoutControlItem_Tag_pDevol
            //
            layoutControlItem_Tag_pDevol.Control = textEdit_Tag_pDevol;
            layoutControlItem_Tag_pDevol.Location = new System.Drawing.Point(240, 0);
            layoutControlItem_Tag_pDevol.MaxSize = new System.Drawing.Size(80, 24);
            layoutControlItem_Tag_pDevol.MinSize = new System.Drawing.Size(80, 24);
            layoutControlItem_Tag_pDevol.Name = "layoutControlItem_Tag_pDevol";
            layoutControlItem_Tag_pDevol.Size = new System.Drawing.Size(80, 24);
            layoutControlItem_Tag_pDevol.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Tag_pDevol.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Tag_pDevol.TextVisible = false;
            //
            // layoutControlItem_Limite
            //
            layoutControlItem_Limite.Control = labelControl_Limite;
            layoutControlItem_Limite.Location = new System.Drawing.Point(320, 0);
            layoutControlItem_Limite.Name = "layoutControlItem_Limite";
            layoutControlItem_Limite.Size = new System.Drawing.Size(470, 24);
            layoutControlItem_Limite.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Limite.TextVisible = false;
            //
            // layoutControlItem_vIPIDevol
            //
            layoutControlItem_vIPIDevol.Control = textEdit_vIPIDevol;
            layoutControlItem_vIPIDevol.Location = new System.Drawing.Point(0, 24);
            layoutControlItem_vIPIDevol.MaxSize = new System.Drawing.Size(240, 24);
            layoutControlItem_vIPIDevol.MinSize = new System.Drawing.Size(240, 24);
            layoutControlItem_vIPIDevol.Name = "layoutControlItem_vIPIDevol";
            layoutControlItem_vIPIDevol.Size = new System.Drawing.Size(240, 24);
            layoutControlItem_vIPIDevol.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_vIPIDevol.Text = "Valor do IPI Devolvido:";
            //
            // layoutControlItem_Tag_vIPIDevol
            //
            layoutControlItem_Tag_vIPIDevol.Control = textEdit_Tag_vIPIDevol;
            layoutControlItem_Tag_vIPIDevol.Location = new System.Drawing.Point(240, 24);
            layoutControlItem_Tag_vIPIDevol.MaxSize = new System.Drawing.Size(80, 24);
            layoutControlItem_Tag_vIPIDevol.MinSize = new System.Drawing.Size(80, 24);
            layoutControlItem_Tag_vIPIDevol.Name = "layoutControlItem_Tag_vIPIDevol";
            layoutControlItem_Tag_vIPIDevol.Size = new System.Drawing.Size(80, 24);
            layoutControlItem_Tag_vIPIDevol.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Tag_vIPIDevol.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Tag_vIPIDevol.TextVisible = false;
            //
            // emptySpaceItem_Direita
            //
            emptySpaceItem_Direita.Location = new System.Drawing.Point(320, 24);
            emptySpaceItem_Direita.Name = "emptySpaceItem_Direita";
            emptySpaceItem_Direita.Size = new System.Drawing.Size(470, 24);
            //
            // emptySpaceItem_Abaixo
            //
            emptySpaceItem_Abaixo.Location = new System.Drawing.Point(0, 48);
            emptySpaceItem_Abaixo.Name = "emptySpaceItem_Abaixo";
            emptySpaceItem_Abaixo.Size = new System.Drawing.Size(790, 74);
            //
            // uscNF_Propria_Item_Devolvidos
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscNF_Propria_Item_Devolvidos";
            Size = new System.Drawing.Size(800, 150);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_pDevol.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Tag_pDevol.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_vIPIDevol.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Tag_vIPIDevol.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Titulo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_pDevol).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tag_pDevol).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Limite).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_vIPIDevol).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tag_vIPIDevol).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Direita).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Abaixo).EndInit();
            ResumeLayout(false);
        }
    }
}
