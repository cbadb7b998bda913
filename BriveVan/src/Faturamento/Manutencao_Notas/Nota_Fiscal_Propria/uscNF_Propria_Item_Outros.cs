/*
 * Shows and edits three extra fields of an invoice item: an FCI number, a referenced DFe access
 * key and a referenced item number. Each editable box sits beside a read-only box that shows a
 * fixed tag label. Carregar fills the boxes from an item object, Atualizar_Dados copies their
 * trimmed text into a save data object, and Bloquear switches editing on or off for the three
 * editable boxes. The constructor sets input limits only after InitializeComponent, because the
 * editors do not exist before that call.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

using UserControl = DevExpress.XtraEditors.XtraUserControl;
#endregion

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public class uscNF_Propria_Item_Outros : UserControl
    {
        #region Private components

        private IContainer components = null;

        private LayoutControl layoutControl1;

        private TextEdit textEdit_FCI;
        private TextEdit textEdit_Tag_FCI;
        private TextEdit textEdit_DFe_Ref_Chave;
        private TextEdit textEdit_Tag_DFe_Ref_Chave;
        private TextEdit textEdit_DFe_Ref_nItem;
        private TextEdit textEdit_Tag_DFe_Ref_nItem;

        private LayoutControlGroup Root;
        private LayoutControlGroup layoutControlGroup_FCI;
        private LayoutControlItem layoutControlItem_FCI;
        private LayoutControlItem layoutControlItem_Tag_FCI;
        private EmptySpaceItem emptySpaceItem_FCI;
        private LayoutControlGroup layoutControlGroup_DFe_Referenciado;
        private LayoutControlItem layoutControlItem_DFe_Ref_Chave;
        private LayoutControlItem layoutControlItem_Tag_DFe_Ref_Chave;
        private EmptySpaceItem emptySpaceItem_DFe_Ref_Chave;
        private LayoutControlItem layoutControlItem_DFe_Ref_nItem;
        private LayoutControlItem layoutControlItem_Tag_DFe_Ref_nItem;
        private EmptySpaceItem emptySpaceItem_DFe_Ref_nItem;
        private EmptySpaceItem emptySpaceItem_Abaixo;
        #endregion

        public uscNF_Propria_Item_Outros()
        {
            InitializeComponent();

            // 36 is the length of a Guid in "D" format (32 hex digits plus 4 hyphens), which is
            // the format Carregar writes, so a loaded value always fits.
            textEdit_FCI.Properties.MaxLength = 36;
            textEdit_FCI.Properties.CharacterCasing = CharacterCasing.Upper;

            textEdit_DFe_Ref_Chave.Properties.CharacterCasing = CharacterCasing.Upper;
            // Three characters caps the typed item number at 999, but no numeric mask is set, so
            // any three characters are accepted.
            textEdit_DFe_Ref_nItem.Properties.MaxLength = 3;
        }

        public void Atualizar_Dados(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Gravacao.Dados objDados)
        {
            // A null Text becomes an empty string, so the data object never receives null; the
            // values stay strings and are not parsed here.
            objDados.Numero_FCI = (textEdit_FCI.Text ?? string.Empty).Trim();
            objDados.DFe_Referenciado_Chave = (textEdit_DFe_Ref_Chave.Text ?? string.Empty).Trim();
            objDados.DFe_Referenciado_nItem = (textEdit_DFe_Ref_nItem.Text ?? string.Empty).Trim();

        }

        public void Bloquear(bool bBloquear)
        {
            // The tag boxes are left out because the designer already makes them read-only and
            // removes them from the tab order.
            TextEdit[] aControles = new TextEdit[] { textEdit_FCI, textEdit_DFe_Ref_Chave, textEdit_DFe_Ref_nItem };

            foreach (TextEdit objControle in aControles)
            {
                objControle.Properties.ReadOnly = bBloquear;
                // While locked, the box is also skipped by the Tab key.
                objControle.TabStop = !bBloquear;
            }
        }

        /// <summary>
        /// Carrega os dados do item informado para a interface visual.
        /// </summary>
        /// <param name="objItem"></param>
        public void Carregar(BriveVan.Objetos.clsNota_Fiscal_Propria_Item objItem)
        {
            // Guid.Empty means no FCI and shows as a blank box; any other Guid shows as 36
            // upper-case characters.
            textEdit_FCI.Text = objItem.Numero_FCI == Guid.Empty ? string.Empty : objItem.Numero_FCI.ToString("D").ToUpper();
            textEdit_DFe_Ref_Chave.Text = objItem.DFe_Referenciado_Chave_Acesso;
            // int.MinValue marks a missing item number and shows as blank; for example, 5 shows as
            // "5".
            textEdit_DFe_Ref_nItem.Text = objItem.DFe_Referenciado_nItem == int.MinValue ? string.Empty : objItem.DFe_Referenciado_nItem.ToString();
        }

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
            layoutControl1 = new LayoutControl();
            textEdit_FCI = new TextEdit();
            textEdit_Tag_FCI = new TextEdit();
            textEdit_DFe_Ref_Chave = new TextEdit();
            textEdit_Tag_DFe_Ref_Chave = new TextEdit();
            textEdit_DFe_Ref_nItem = new TextEdit();
            textEdit_Tag_DFe_Ref_nItem = new TextEdit();
            Root = new LayoutControlGroup();
            layoutControlGroup_FCI = new LayoutControlGroup();
            layoutControlItem_FCI = new LayoutControlItem();
            layoutControlItem_Tag_FCI = new LayoutControlItem();
            emptySpaceItem_FCI = new EmptySpaceItem();
            layoutControlGroup_DFe_Referenciado = new LayoutControlGroup();
            layoutControlItem_DFe_Ref_Chave = new LayoutControlItem();
            layoutControlItem_Tag_DFe_Ref_Chave = new LayoutControlItem();
            emptySpaceItem_DFe_Ref_Chave = new EmptySpaceItem();
            layoutControlItem_DFe_Ref_nItem = new LayoutControlItem();
            layoutControlItem_Tag_DFe_Ref_nItem = new LayoutControlItem();
            emptySpaceItem_DFe_Ref_nItem = new EmptySpaceItem();
            emptySpaceItem_Abaixo = new EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_FCI.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Tag_FCI.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_DFe_Ref_Chave.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Tag_DFe_Ref_Chave.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_DFe_Ref_nItem.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Tag_DFe_Ref_nItem.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_FCI).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_FCI).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tag_FCI).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_FCI).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_DFe_Referenciado).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_DFe_Ref_Chave).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tag_DFe_Ref_Chave).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_DFe_Ref_Chave).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_DFe_Ref_nItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tag_DFe_Ref_nItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_DFe_Ref_nItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Abaixo).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(textEdit_FCI);
            layoutControl1.Controls.Add(textEdit_Tag_FCI);
            layoutControl1.Controls.Add(textEdit_DFe_Ref_Chave);
            layoutControl1.Controls.Add(textEdit_Tag_DFe_Ref_Chave);
            layoutControl1.Controls.Add(textEdit_DFe_Ref_nItem);
            layoutControl1.Controls.Add(textEdit_Tag_DFe_Ref_nItem);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(800, 150);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_FCI
            // 
            textEdit_FCI.Location = new Point(7, 25);
            textEdit_FCI.Name = "textEdit_FCI";
            textEdit_FCI.Size = new Size(416, 20);
            textEdit_FCI.StyleController = layoutControl1;
            textEdit_FCI.TabIndex = 4;
            // 
            // textEdit_Tag_FCI
            // 
            textEdit_Tag_FCI.EditValue = "<nFCI>";
            textEdit_Tag_FCI.Location = new Point(427, 25);
            textEdit_Tag_FCI.Name = "textEdit_Tag_FCI";
            textEdit_Tag_FCI.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Tag_FCI.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Tag_FCI.Properties.ReadOnly = true;
            textEdit_Tag_FCI.Size = new Size(86, 20);
            textEdit_Tag_FCI.StyleController = layoutControl1;
            textEdit_Tag_FCI.TabIndex = 5;
            textEdit_Tag_FCI.TabStop = false;
            // 
            // textEdit_DFe_Ref_Chave
            // 
            textEdit_DFe_Ref_Chave.Location = new Point(7, 77);
            textEdit_DFe_Ref_Chave.Name = "textEdit_DFe_Ref_Chave";
            textEdit_DFe_Ref_Chave.Size = new Size(416, 20);
            textEdit_DFe_Ref_Chave.StyleController = layoutControl1;
            textEdit_DFe_Ref_Chave.TabIndex = 6;
            // 
            // textEdit_Tag_DFe_Ref_Chave
            // 
            textEdit_Tag_DFe_Ref_Chave.EditValue = "<chaveAcesso>";
            textEdit_Tag_DFe_Ref_Chave.Location = new Point(427, 77);
            textEdit_Tag_DFe_Ref_Chave.Name = "textEdit_Tag_DFe_Ref_Chave";
            textEdit_Tag_DFe_Ref_Chave.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Tag_DFe_Ref_Chave.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Tag_DFe_Ref_Chave.Properties.ReadOnly = true;
            textEdit_Tag_DFe_Ref_Chave.Size = new Size(86, 20);
            textEdit_Tag_DFe_Ref_Chave.StyleController = layoutControl1;
            textEdit_Tag_DFe_Ref_Chave.TabIndex = 7;
            textEdit_Tag_DFe_Ref_Chave.TabStop = false;
            // 
            // textEdit_DFe_Ref_nItem
            // 
            textEdit_DFe_Ref_nItem.Location = new Point(7, 101);
            textEdit_DFe_Ref_nItem.Name = "textEdit_DFe_Ref_nItem";
            textEdit_DFe_Ref_nItem.Size = new Size(416, 20);
            textEdit_DFe_Ref_nItem.StyleController = layoutControl1;
            textEdit_DFe_Ref_nItem.TabIndex = 8;
            // 
            // textEdit_Tag_DFe_Ref_nItem
            // 
            textEdit_Tag_DFe_Ref_nItem.EditValue = "<nItem>";
            textEdit_Tag_DFe_Ref_nItem.Location = new Point(427, 101);
            textEdit_Tag_DFe_Ref_nItem.Name = "textEdit_Tag_DFe_Ref_nItem";
            textEdit_Tag_DFe_Ref_nItem.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Tag_DFe_Ref_nItem.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Tag_DFe_Ref_nItem.Properties.ReadOnly = true;
            textEdit_Tag_DFe_Ref_nItem.Size = new Size(86, 20);
            textEdit_Tag_DFe_Ref_nItem.StyleController = layoutControl1;
            textEdit_Tag_DFe_Ref_nItem.TabIndex = 9;
            textEdit_Tag_DFe_Ref_nItem.TabStop = false;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlGroup_FCI, layoutControlGroup_DFe_Referenciado, emptySpaceItem_Abaixo });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(800, 150);
            Root.TextVisible = false;
            // 
            // layoutControlGroup_FCI
            // 
            layoutControlGroup_FCI.AppearanceGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point);
            layoutControlGroup_FCI.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup_FCI.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_FCI, layoutControlItem_Tag_FCI, emptySpaceItem_FCI });
            layoutControlGroup_FCI.Location = new Point(0, 0);
            layoutControlGroup_FCI.Name = "layoutControlGroup_FCI";
            layoutControlGroup_FCI.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup_FCI.Size = new Size(800, 52);
            layoutControlGroup_FCI.Text = "FCI - Resolução do Senado Federal 13/2012";
            // 
            // layoutControlItem_FCI
            // 
            layoutControlItem_FCI.Control = textEdit_FCI;
            layoutControlItem_FCI.Location = new Point(0, 0);
            layoutControlItem_FCI.MaxSize = new Size(420, 24);
            layoutControlItem_FCI.MinSize = new Size(420, 24);
            layoutControlItem_FCI.Name = "layoutControlItem_FCI";
            layoutControlItem_FCI.Size = new Size(420, 24);
            layoutControlItem_FCI.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_FCI.Text = "Número da FCI:";
            // 
            // layoutControlItem_Tag_FCI
            // 
            layoutControlItem_Tag_FCI.Control = textEdit_Tag_FCI;
            layoutControlItem_Tag_FCI.Location = new Point(420, 0);
            layoutControlItem_Tag_FCI.MaxSize = new Size(90, 24);
            layoutControlItem_Tag_FCI.MinSize = new Size(90, 24);
            layoutControlItem_Tag_FCI.Name = "layoutControlItem_Tag_FCI";
            layoutControlItem_Tag_FCI.Size = new Size(90, 24);
            layoutControlItem_Tag_FCI.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Tag_FCI.TextSize = new Size(0, 0);
            layoutControlItem_Tag_FCI.TextVisible = false;
            // 
            // emptySpaceItem_FCI
            // 
            emptySpaceItem_FCI.Location = new Point(510, 0);
            emptySpaceItem_FCI.Name = "emptySpaceItem_FCI";
            emptySpaceItem_FCI.Size = new Size(280, 24);
            // 
            // layoutControlGroup_DFe_Referenciado
            // 
            layoutControlGroup_DFe_Referenciado.AppearanceGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point);
            layoutControlGroup_DFe_Referenciado.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup_DFe_Referenciado.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_DFe_Ref_Chave, layoutControlItem_Tag_DFe_Ref_Chave, emptySpaceItem_DFe_Ref_Chave, layoutControlItem_DFe_Ref_nItem, layoutControlItem_Tag_DFe_Ref_nItem, emptySpaceItem_DFe_Ref_nItem });
            layoutControlGroup_DFe_Referenciado.Location = new Point(0, 52);
            layoutControlGroup_DFe_Referenciado.Name = "layoutControlGroup_DFe_Referenciado";
            layoutControlGroup_DFe_Referenciado.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup_DFe_Referenciado.Size = new Size(800, 76);
            layoutControlGroup_DFe_Referenciado.Text = "DFe Referenciado";
            // 
            // layoutControlItem_DFe_Ref_Chave
            // 
            layoutControlItem_DFe_Ref_Chave.Control = textEdit_DFe_Ref_Chave;
            layoutControlItem_DFe_Ref_Chave.Location = new Point(0, 0);
            layoutControlItem_DFe_Ref_Chave.MaxSize = new Size(420, 24);
            layoutControlItem_DFe_Ref_Chave.MinSize = new Size(420, 24);
            layoutControlItem_DFe_Ref_Chave.Name = "layoutControlItem_DFe_Ref_Chave";
            layoutControlItem_DFe_Ref_Chave.Size = new Size(420, 24);
            layoutControlItem_DFe_Ref_Chave.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_DFe_Ref_Chave.Text = "Chave de Acesso:";
            // 
            // layoutControlItem_Tag_DFe_Ref_Chave
            // 
            layoutControlItem_Tag_DFe_Ref_Chave.Control = textEdit_Tag_DFe_Ref_Chave;
            layoutControlItem_Tag_DFe_Ref_Chave.Location = new Point(420, 0);
            layoutControlItem_Tag_DFe_Ref_Chave.MaxSize = new Size(90, 24);
            layoutControlItem_Tag_DFe_Ref_Chave.MinSize = new Size(90, 24);
            layoutControlItem_Tag_DFe_Ref_Chave.Name = "layoutControlItem_Tag_DFe_Ref_Chave";
            layoutControlItem_Tag_DFe_Ref_Chave.Size = new Size(90, 24);
            layoutControlItem_Tag_DFe_Ref_Chave.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Tag_DFe_Ref_Chave.TextSize = new Size(0, 0);
            layoutControlItem_Tag_DFe_Ref_Chave.TextVisible = false;
            // 
            // emptySpaceItem_DFe_Ref_Chave
            // 
            emptySpaceItem_DFe_Ref_Chave.Location = new Point(510, 0);
            emptySpaceItem_DFe_Ref_Chave.Name = "emptySpaceItem_DFe_Ref_Chave";
            emptySpaceItem_DFe_Ref_Chave.Size = new Size(280, 24);
            // 
            // layoutControlItem_DFe_Ref_nItem
            // 
            layoutControlItem_DFe_Ref_nItem.Control = textEdit_DFe_Ref_nItem;
            layoutControlItem_DFe_Ref_nItem.Location = new Point(0, 24);
            layoutControlItem_DFe_Ref_nItem.MaxSize = new Size(420, 24);
            layoutControlItem_DFe_Ref_nItem.MinSize = new Size(420, 24);
            layoutControlItem_DFe_Ref_nItem.Name = "layoutControlItem_DFe_Ref_nItem";
            layoutControlItem_DFe_Ref_nItem.Size = new Size(420, 24);
            layoutControlItem_DFe_Ref_nItem.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_DFe_Ref_nItem.Text = "Nº do Item:";
            // 
            // layoutControlItem_Tag_DFe_Ref_nItem
            // 
            layoutControlItem_Tag_DFe_Ref_nItem.Control = textEdit_Tag_DFe_Ref_nItem;
            layoutControlItem_Tag_DFe_Ref_nItem.Location = new Point(420, 24);
            layoutControlItem_Tag_DFe_Ref_nItem.MaxSize = new Size(90, 24);
            layoutControlItem_Tag_DFe_Ref_nItem.MinSize = new Size(90, 24);
            layoutControlItem_Tag_DFe_Ref_nItem.Name = "layoutControlItem_Tag_DFe_Ref_nItem";
            layoutControlItem_Tag_DFe_Ref_nItem.Size = new Size(90, 24);
            layoutControlItem_Tag_DFe_Ref_nItem.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Tag_DFe_Ref_nItem.TextSize = new Size(0, 0);
            layoutControlItem_Tag_DFe_Ref_nItem.TextVisible = false;
            // 
            // emptySpaceItem_DFe_Ref_nItem
            // 
            emptySpaceItem_DFe_Ref_nItem.Location = new Point(510, 24);
            emptySpaceItem_DFe_Ref_nItem.Name = "emptySpaceItem_DFe_Ref_nItem";
            emptySpaceItem_DFe_Ref_nItem.Size = new Size(280, 24);
            // 
            // emptySpaceItem_Abaixo
            // 
            emptySpaceItem_Abaixo.Location = new Point(0, 128);
            emptySpaceItem_Abaixo.Name = "emptySpaceItem_Abaixo";
            emptySpaceItem_Abaixo.Size = new Size(800, 22);
            // 
            // uscNF_Propria_Item_Outros
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscNF_Propria_Item_Outros";
            Size = new Size(800, 150);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_FCI.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Tag_FCI.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_DFe_Ref_Chave.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Tag_DFe_Ref_Chave.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_DFe_Ref_nItem.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Tag_DFe_Ref_nItem.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_FCI).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_FCI).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tag_FCI).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_FCI).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_DFe_Referenciado).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_DFe_Ref_Chave).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tag_DFe_Ref_Chave).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_DFe_Ref_Chave).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_DFe_Ref_nItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tag_DFe_Ref_nItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_DFe_Ref_nItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Abaixo).EndInit();
            ResumeLayout(false);
        }


        #endregion
    }
}
