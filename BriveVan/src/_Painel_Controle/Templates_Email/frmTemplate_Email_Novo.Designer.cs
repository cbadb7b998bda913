using System.Windows.Forms;

namespace BriveVan._Painel_Controle.Templates_Email
{
    partial class frmTemplate_Email_Novo
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            checkEdit_Disponivel_PC = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Disponivel_NFe = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Disponivel_Financeiro = new DevExpress.XtraEditors.CheckEdit();
            memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            textEdit_Assunto = new DevExpress.XtraEditors.TextEdit();
            textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            caltarixEditor_RTF_HTML = new BriveVan.Componentes.CALTARIXEditor_RTF_HTML.CALTARIXEditor_RTF_HTML();
            textEdit_ID = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Disponivel_PC.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Disponivel_NFe.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Disponivel_Financeiro.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Assunto.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Nome.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ID.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Principal
            //
            layoutControl_Principal.Controls.Add(checkEdit_Disponivel_PC);
            layoutControl_Principal.Controls.Add(checkEdit_Disponivel_NFe);
            layoutControl_Principal.Controls.Add(checkEdit_Disponivel_Financeiro);
            layoutControl_Principal.Controls.Add(memoEdit_Observacoes);
            layoutControl_Principal.Controls.Add(textEdit_Assunto);
            layoutControl_Principal.Controls.Add(textEdit_Nome);
            layoutControl_Principal.Controls.Add(caltarixEditor_RTF_HTML);
            layoutControl_Principal.Controls.Add(textEdit_ID);
            layoutControl_Principal.Dock = DockStyle.Fill;
            layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new System.Drawing.Size(1056, 651);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl1";
            // 
            // checkEdit_Disponivel_PC
            //
            checkEdit_Disponivel_PC.Location = new System.Drawing.Point(806, 79);
            checkEdit_Disponivel_PC.Name = "checkEdit_Disponivel_PC";
            checkEdit_Disponivel_PC.Properties.Caption = "Disponível para Pedido de Compra";
            checkEdit_Disponivel_PC.Size = new System.Drawing.Size(240, 20);
            checkEdit_Disponivel_PC.StyleController = layoutControl_Principal;
            checkEdit_Disponivel_PC.TabIndex = 11;
            // 
            // checkEdit_Disponivel_NFe
            //
            checkEdit_Disponivel_NFe.Location = new System.Drawing.Point(806, 55);
            checkEdit_Disponivel_NFe.Name = "checkEdit_Disponivel_NFe";
            checkEdit_Disponivel_NFe.Properties.Caption = "Disponível para NF-e";
            checkEdit_Disponivel_NFe.Size = new System.Drawing.Size(240, 20);
            checkEdit_Disponivel_NFe.StyleController = layoutControl_Principal;
            checkEdit_Disponivel_NFe.TabIndex = 10;
            // 
            // checkEdit_Disponivel_Financeiro
            //
            checkEdit_Disponivel_Financeiro.Location = new System.Drawing.Point(806, 31);
            checkEdit_Disponivel_Financeiro.Name = "checkEdit_Disponivel_Financeiro";
            checkEdit_Disponivel_Financeiro.Properties.Caption = "Disponível no Mòdulo Financeiro";
            checkEdit_Disponivel_Financeiro.Size = new System.Drawing.Size(240, 20);
            checkEdit_Disponivel_Financeiro.StyleController = layoutControl_Principal;
            checkEdit_Disponivel_Financeiro.TabIndex = 9;
            // 
            // memoEdit_Observacoes
            //
            memoEdit_Observacoes.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            memoEdit_Observacoes.Location = new System.Drawing.Point(101, 77);
            memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            memoEdit_Observacoes.Size = new System.Drawing.Size(696, 69);
            memoEdit_Observacoes.StyleController = layoutControl_Principal;
            memoEdit_Observacoes.TabIndex = 8;
            // 
            // textEdit_Assunto
            //
            textEdit_Assunto.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textEdit_Assunto.Location = new System.Drawing.Point(101, 53);
            textEdit_Assunto.Name = "textEdit_Assunto";
            textEdit_Assunto.Size = new System.Drawing.Size(696, 20);
            textEdit_Assunto.StyleController = layoutControl_Principal;
            textEdit_Assunto.TabIndex = 7;
            // 
            // textEdit_Nome
            //
            textEdit_Nome.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textEdit_Nome.Location = new System.Drawing.Point(101, 29);
            textEdit_Nome.Name = "textEdit_Nome";
            textEdit_Nome.Size = new System.Drawing.Size(696, 20);
            textEdit_Nome.StyleController = layoutControl_Principal;
            textEdit_Nome.TabIndex = 6;
            // 
            // caltarixEditor_RTF_HTML
            //
            caltarixEditor_RTF_HTML.CALTARIX_Alterado = true;
            caltarixEditor_RTF_HTML.CALTARIX_HTML = "";
            caltarixEditor_RTF_HTML.CALTARIX_Texto = "";
            caltarixEditor_RTF_HTML.Location = new System.Drawing.Point(5, 150);
            caltarixEditor_RTF_HTML.Name = "caltarixEditor_RTF_HTML";
            caltarixEditor_RTF_HTML.Size = new System.Drawing.Size(1046, 496);
            caltarixEditor_RTF_HTML.TabIndex = 5;
            // 
            // textEdit_ID
            //
            textEdit_ID.Location = new System.Drawing.Point(101, 5);
            textEdit_ID.Name = "textEdit_ID";
            textEdit_ID.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_ID.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit_ID.Properties.ReadOnly = true;
            textEdit_ID.Size = new System.Drawing.Size(107, 20);
            textEdit_ID.StyleController = layoutControl_Principal;
            textEdit_ID.TabIndex = 4;
            // 
            // Root
            //
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, layoutControlItem5, layoutControlItem4, layoutControlItem3, layoutControlItem1, emptySpaceItem1, layoutControlGroup1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            Root.Size = new System.Drawing.Size(1056, 651);
            Root.TextVisible = false;
            // 
            // layoutControlItem2
            //
            layoutControlItem2.Control = caltarixEditor_RTF_HTML;
            layoutControlItem2.Location = new System.Drawing.Point(0, 145);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(1050, 500);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem5
            //
            layoutControlItem5.Control = memoEdit_Observacoes;
            layoutControlItem5.Location = new System.Drawing.Point(0, 72);
            layoutControlItem5.MaxSize = new System.Drawing.Size(0, 73);
            layoutControlItem5.MinSize = new System.Drawing.Size(119, 73);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(796, 73);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.Text = "Observações:";
            layoutControlItem5.TextSize = new System.Drawing.Size(93, 13);
            // 
            // layoutControlItem4
            //
            layoutControlItem4.Control = textEdit_Assunto;
            layoutControlItem4.Location = new System.Drawing.Point(0, 48);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(796, 24);
            layoutControlItem4.Text = "Assunto do Email:";
            layoutControlItem4.TextSize = new System.Drawing.Size(93, 13);
            // 
            // layoutControlItem3
            //
            layoutControlItem3.Control = textEdit_Nome;
            layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(796, 24);
            layoutControlItem3.Text = "Nome do Template:";
            layoutControlItem3.TextSize = new System.Drawing.Size(93, 13);
            // 
            // layoutControlItem1
            //
            layoutControlItem1.Control = textEdit_ID;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.MaxSize = new System.Drawing.Size(207, 24);
            layoutControlItem1.MinSize = new System.Drawing.Size(207, 24);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(207, 24);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.Text = "ID:";
            layoutControlItem1.TextSize = new System.Drawing.Size(93, 13);
            // 
            // emptySpaceItem1
            //
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(207, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(589, 24);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup1
            //
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem3, layoutControlItem6, layoutControlItem7, layoutControlItem8 });
            layoutControlGroup1.Location = new System.Drawing.Point(796, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup1.Size = new System.Drawing.Size(254, 145);
            layoutControlGroup1.Text = "Restrições Explícitas";
            // 
            // emptySpaceItem3
            //
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new System.Drawing.Point(0, 72);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(244, 42);
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem6
            //
            layoutControlItem6.Control = checkEdit_Disponivel_Financeiro;
            layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            layoutControlItem6.MaxSize = new System.Drawing.Size(244, 24);
            layoutControlItem6.MinSize = new System.Drawing.Size(244, 24);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(244, 24);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            //
            layoutControlItem7.Control = checkEdit_Disponivel_NFe;
            layoutControlItem7.Location = new System.Drawing.Point(0, 24);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(244, 24);
            layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            //
            layoutControlItem8.Control = checkEdit_Disponivel_PC;
            layoutControlItem8.Location = new System.Drawing.Point(0, 48);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(244, 24);
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // frmTemplate_Email_Novo
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1056, 651);
            Controls.Add(layoutControl_Principal);
            Name = "frmTemplate_Email_Novo";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Template de Email";
            WindowState = FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkEdit_Disponivel_PC.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Disponivel_NFe.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Disponivel_Financeiro.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Assunto.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Nome.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ID.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private Componentes.CALTARIXEditor_RTF_HTML.CALTARIXEditor_RTF_HTML caltarixEditor_RTF_HTML;
        private DevExpress.XtraEditors.TextEdit textEdit_ID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit textEdit_Assunto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Disponivel_PC;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Disponivel_NFe;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Disponivel_Financeiro;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    }
}
