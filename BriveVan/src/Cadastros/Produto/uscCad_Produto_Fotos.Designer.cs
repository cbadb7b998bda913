using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Cadastros.Produto
{
    partial class uscCad_Produto_Fotos
    {
        #region Código gerado pelo Designer de Componentes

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
            this.tableLayoutPanel_Imagens = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl_Imagem_1 = new DevExpress.XtraEditors.GroupControl();
            this.pictureEdit_Imagem_1 = new DevExpress.XtraEditors.PictureEdit();
            this.panelControl_Botoes_1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Remover_1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Editar_1 = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_Imagem_2 = new DevExpress.XtraEditors.GroupControl();
            this.pictureEdit_Imagem_2 = new DevExpress.XtraEditors.PictureEdit();
            this.panelControl_Botoes_2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Remover_2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Editar_2 = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel_Imagens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Imagem_1)).BeginInit();
            this.groupControl_Imagem_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Imagem_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes_1)).BeginInit();
            this.panelControl_Botoes_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Imagem_2)).BeginInit();
            this.groupControl_Imagem_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Imagem_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes_2)).BeginInit();
            this.panelControl_Botoes_2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_Imagens
            // 
            this.tableLayoutPanel_Imagens.ColumnCount = 2;
            this.tableLayoutPanel_Imagens.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_Imagens.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_Imagens.Controls.Add(this.groupControl_Imagem_1, 0, 0);
            this.tableLayoutPanel_Imagens.Controls.Add(this.groupControl_Imagem_2, 1, 0);
            this.tableLayoutPanel_Imagens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Imagens.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Imagens.Name = "tableLayoutPanel_Imagens";
            this.tableLayoutPanel_Imagens.RowCount = 1;
            this.tableLayoutPanel_Imagens.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Imagens.Size = new System.Drawing.Size(800, 450);
            this.tableLayoutPanel_Imagens.TabIndex = 0;
            // 
            // groupControl_Imagem_1
            // 
            this.groupControl_Imagem_1.Controls.Add(this.pictureEdit_Imagem_1);
            this.groupControl_Imagem_1.Controls.Add(this.panelControl_Botoes_1);
            this.groupControl_Imagem_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Imagem_1.Location = new System.Drawing.Point(3, 3);
            this.groupControl_Imagem_1.Name = "groupControl_Imagem_1";
            this.groupControl_Imagem_1.Size = new System.Drawing.Size(394, 444);
            this.groupControl_Imagem_1.TabIndex = 0;
            this.groupControl_Imagem_1.Text = "Imagem 1";
            // 
            // pictureEdit_Imagem_1
            // 
            this.pictureEdit_Imagem_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit_Imagem_1.Location = new System.Drawing.Point(2, 57);
            this.pictureEdit_Imagem_1.Name = "pictureEdit_Imagem_1";
            this.pictureEdit_Imagem_1.Properties.ReadOnly = true;
            this.pictureEdit_Imagem_1.Properties.ShowMenu = false;
            this.pictureEdit_Imagem_1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit_Imagem_1.Size = new System.Drawing.Size(390, 385);
            this.pictureEdit_Imagem_1.TabIndex = 1;
            this.pictureEdit_Imagem_1.TabStop = false;
            // 
            // panelControl_Botoes_1
            // 
            this.panelControl_Botoes_1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Botoes_1.Controls.Add(this.simpleButton_Remover_1);
            this.panelControl_Botoes_1.Controls.Add(this.simpleButton_Editar_1);
            this.panelControl_Botoes_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Botoes_1.Location = new System.Drawing.Point(2, 23);
            this.panelControl_Botoes_1.Name = "panelControl_Botoes_1";
            this.panelControl_Botoes_1.Size = new System.Drawing.Size(390, 34);
            this.panelControl_Botoes_1.TabIndex = 0;
            // 
            // simpleButton_Remover_1
            // 
            this.simpleButton_Remover_1.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Remover_1.Location = new System.Drawing.Point(95, 0);
            this.simpleButton_Remover_1.Name = "simpleButton_Remover_1";
            this.simpleButton_Remover_1.Size = new System.Drawing.Size(95, 34);
            this.simpleButton_Remover_1.TabIndex = 1;
            this.simpleButton_Remover_1.Text = "Remover";
            // 
            // simpleButton_Editar_1
            // 
            this.simpleButton_Editar_1.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Editar_1.Location = new System.Drawing.Point(0, 0);
            this.simpleButton_Editar_1.Name = "simpleButton_Editar_1";
            this.simpleButton_Editar_1.Size = new System.Drawing.Size(95, 34);
            this.simpleButton_Editar_1.TabIndex = 0;
            this.simpleButton_Editar_1.Text = "Editar";
            // 
            // groupControl_Imagem_2
            // 
            this.groupControl_Imagem_2.Controls.Add(this.pictureEdit_Imagem_2);
            this.groupControl_Imagem_2.Controls.Add(this.panelControl_Botoes_2);
            this.groupControl_Imagem_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Imagem_2.Location = new System.Drawing.Point(403, 3);
            this.groupControl_Imagem_2.Name = "groupControl_Imagem_2";
            this.groupControl_Imagem_2.Size = new System.Drawing.Size(394, 444);
            this.groupControl_Imagem_2.TabIndex = 1;
            this.groupControl_Imagem_2.Text = "Imagem 2";
            // 
            // pictureEdit_Imagem_2
            // 
            this.pictureEdit_Imagem_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit_Imagem_2.Location = new System.Drawing.Point(2, 57);
            this.pictureEdit_Imagem_2.Name = "pictureEdit_Imagem_2";
            this.pictureEdit_Imagem_2.Properties.ReadOnly = true;
            this.pictureEdit_Imagem_2.Properties.ShowMenu = false;
            this.pictureEdit_Imagem_2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit_Imagem_2.Size = new System.Drawing.Size(390, 385);
            this.pictureEdit_Imagem_2.TabIndex = 1;
            this.pictureEdit_Imagem_2.TabStop = false;
            // 
            // panelControl_Botoes_2
            // 
            this.panelControl_Botoes_2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Botoes_2.Controls.Add(this.simpleButton_Remover_2);
            this.panelControl_Botoes_2.Controls.Add(this.simpleButton_Editar_2);
            this.panelControl_Botoes_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Botoes_2.Location = new System.Drawing.Point(2, 23);
            this.panelControl_Botoes_2.Name = "panelControl_Botoes_2";
            this.panelControl_Botoes_2.Size = new System.Drawing.Size(390, 34);
            this.panelControl_Botoes_2.TabIndex = 0;
            // 
            // simpleButton_Remover_2
            // 
            this.simpleButton_Remover_2.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Remover_2.Location = new System.Drawing.Point(95, 0);
            this.simpleButton_Remover_2.Name = "simpleButton_Remover_2";
            this.simpleButton_Remover_2.Size = new System.Drawing.Size(95, 34);
            this.simpleButton_Remover_2.TabIndex = 1;
            this.simpleButton_Remover_2.Text = "Remover";
            // 
            // simpleButton_Editar_2
            // 
            this.simpleButton_Editar_2.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Editar_2.Location = new System.Drawing.Point(0, 0);
            this.simpleButton_Editar_2.Name = "simpleButton_Editar_2";
            this.simpleButton_Editar_2.Size = new System.Drawing.Size(95, 34);
            this.simpleButton_Editar_2.TabIndex = 0;
            this.simpleButton_Editar_2.Text = "Editar";
            // 
            // uscCad_Produto_Fotos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel_Imagens);
            this.Name = "uscCad_Produto_Fotos";
            this.Size = new System.Drawing.Size(800, 450);
            this.tableLayoutPanel_Imagens.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Imagem_1)).EndInit();
            this.groupControl_Imagem_1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Imagem_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes_1)).EndInit();
            this.panelControl_Botoes_1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Imagem_2)).EndInit();
            this.groupControl_Imagem_2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Imagem_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes_2)).EndInit();
            this.panelControl_Botoes_2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private TableLayoutPanel tableLayoutPanel_Imagens;
        private GroupControl groupControl_Imagem_1;
        private PictureEdit pictureEdit_Imagem_1;
        private PanelControl panelControl_Botoes_1;
        private SimpleButton simpleButton_Remover_1;
        private SimpleButton simpleButton_Editar_1;
        private GroupControl groupControl_Imagem_2;
        private PictureEdit pictureEdit_Imagem_2;
        private PanelControl panelControl_Botoes_2;
        private SimpleButton simpleButton_Remover_2;
        private SimpleButton simpleButton_Editar_2;
    }
}
