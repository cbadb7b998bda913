/*
 * Shows, read-only, the automatic observation texts of an own invoice: the transparency-law note
 * and the interstate ICMS (DIFAL) note. Carregar copies both strings from the invoice object into
 * the two text boxes, which the designer layout stacks in two 24-pixel rows and which are skipped
 * when tabbing.
 */
using BriveVan.Objetos;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public class uscNota_Fiscal_Propria_Observacoes_Automaticas : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Lei_Transparencia;
        private DevExpress.XtraEditors.TextEdit textEdit_DIFAL;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Lei_Transparencia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_DIFAL;

        private System.ComponentModel.IContainer components = null;

        public uscNota_Fiscal_Propria_Observacoes_Automaticas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null invoice throws before either box changes; each call overwrites both texts.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            textEdit_Lei_Transparencia.Text = objNota_Fiscal_Propria.Observacoes_Lei_Transparencia;
            textEdit_DIFAL.Text = objNota_Fiscal_Propria.Observacoes_DIFAL;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Begin/EndInit and Suspend/ResumeLayout bracket the property setup so layout is computed
        /// once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            textEdit_Lei_Transparencia = new DevExpress.XtraEditors.TextEdit();
            textEdit_DIFAL = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Lei_Transparencia = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_DIFAL = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)textEdit_Lei_Transparencia.Properties).BeginInit();
            ((ISupportInitialize)textEdit_DIFAL.Properties).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem_Lei_Transparencia).BeginInit();
            ((ISupportInitialize)layoutControlItem_DIFAL).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(textEdit_Lei_Transparencia);
            layoutControl1.Controls.Add(textEdit_DIFAL);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(800, 48);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Lei_Transparencia
            // 
            textEdit_Lei_Transparencia.Location = new Point(2, 2);
            textEdit_Lei_Transparencia.Name = "textEdit_Lei_Transparencia";
            textEdit_Lei_Transparencia.Properties.ReadOnly = true;
            textEdit_Lei_Transparencia.Size = new Size(796, 20);
            textEdit_Lei_Transparencia.StyleController = layoutControl1;
            textEdit_Lei_Transparencia.TabIndex = 4;
            textEdit_Lei_Transparencia.TabStop = false;
            // 
            // textEdit_DIFAL
            // 
            textEdit_DIFAL.Location = new Point(2, 26);
            textEdit_DIFAL.Name = "textEdit_DIFAL";
            textEdit_DIFAL.Properties.ReadOnly = true;
            textEdit_DIFAL.Size = new Size(796, 20);
            textEdit_DIFAL.StyleController = layoutControl1;
            textEdit_DIFAL.TabIndex = 5;
            textEdit_DIFAL.TabStop = false;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem_Lei_Transparencia,
                layoutControlItem_DIFAL});
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(800, 48);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Lei_Transparencia
            // 
            layoutControlItem_Lei_Transparencia.Control = textEdit_Lei_Transparencia;
            layoutControlItem_Lei_Transparencia.Location = new Point(0, 0);
            layoutControlItem_Lei_Transparencia.Name = "layoutControlItem_Lei_Transparencia";
            layoutControlItem_Lei_Transparencia.Size = new Size(800, 24);
            layoutControlItem_Lei_Transparencia.Text = "Observações Lei da Transparência (Lei 12.741/12):";
            // 
            // layoutControlItem_DIFAL
            // 
            layoutControlItem_DIFAL.Control = textEdit_DIFAL;
            layoutControlItem_DIFAL.Location = new Point(0, 24);
            layoutControlItem_DIFAL.Name = "layoutControlItem_DIFAL";
            layoutControlItem_DIFAL.Size = new Size(800, 24);
            layoutControlItem_DIFAL.Text = "Observações de ICMS Interestadual (DIFAL):";
            // 
            // uscNota_Fiscal_Propria_Observacoes_Automaticas
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscNota_Fiscal_Propria_Observacoes_Automaticas";
            Size = new Size(800, 48);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)textEdit_Lei_Transparencia.Properties).EndInit();
            ((ISupportInitialize)textEdit_DIFAL.Properties).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem_Lei_Transparencia).EndInit();
            ((ISupportInitialize)layoutControlItem_DIFAL).EndInit();
            ResumeLayout(false);
        }
    }
}
