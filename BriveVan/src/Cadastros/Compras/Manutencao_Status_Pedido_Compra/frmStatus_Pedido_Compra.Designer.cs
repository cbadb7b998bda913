using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Compras.Manutencao_Status_Pedido_Compra
{
    partial class frmStatus_Pedido_Compra
    {
        private LayoutControl layoutControl_Principal;
        private TextEdit textEdit_Descricao;
        private TextEdit textEdit_Codigo;
        private LayoutControlGroup Root;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem emptySpaceItem2;
        private Componentes.CALTARIXValidacao caltarixValidacao;

        /// Required designer variable.
        private System.ComponentModel.IContainer components = null;

        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            caltarixValidacao = new Componentes.CALTARIXValidacao(components);
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Descricao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Codigo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(textEdit_Descricao);
            layoutControl_Principal.Controls.Add(textEdit_Codigo);
            layoutControl_Principal.Dock = DockStyle.Fill;
            layoutControl_Principal.Location = new Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(424, 277, 650, 400);
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new Size(557, 64);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_Descricao
            // 
            textEdit_Descricao.Location = new Point(57, 28);
            textEdit_Descricao.Name = "textEdit_Descricao";
            textEdit_Descricao.Properties.MaxLength = 40;
            textEdit_Descricao.Size = new Size(496, 20);
            textEdit_Descricao.StyleController = layoutControl_Principal;
            textEdit_Descricao.TabIndex = 5;
            // 
            // textEdit_Codigo
            // 
            textEdit_Codigo.Location = new Point(57, 4);
            textEdit_Codigo.Name = "textEdit_Codigo";
            textEdit_Codigo.Properties.ReadOnly = true;
            textEdit_Codigo.Size = new Size(84, 20);
            textEdit_Codigo.StyleController = layoutControl_Principal;
            textEdit_Codigo.TabIndex = 4;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { emptySpaceItem1, layoutControlItem1, layoutControlItem2, emptySpaceItem2 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            Root.Size = new Size(557, 64);
            Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new Point(0, 48);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(553, 12);
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = textEdit_Codigo;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.MaxSize = new Size(141, 24);
            layoutControlItem1.MinSize = new Size(141, 24);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(141, 24);
            layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem1.Text = "Código:";
            layoutControlItem1.TextSize = new Size(50, 13);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = textEdit_Descricao;
            layoutControlItem2.Location = new Point(0, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(553, 24);
            layoutControlItem2.Text = "Descrição:";
            layoutControlItem2.TextSize = new Size(50, 13);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new Point(141, 0);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new Size(412, 24);
            emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // caltarixValidacao
            // 
            caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmfrmStatus_de_Pedido_de_Compra
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(557, 64);
            Controls.Add(layoutControl_Principal);
            Name = "frmfrmStatus_de_Pedido_de_Compra";
            Text = "Status de Pedido de Compra";
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_Descricao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Codigo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ResumeLayout(false);
        }
    }
}
