/*
 * Collects the correction text for an electronic invoice correction letter and shows a live
 * character counter. The text is passed through Preparar_Texto_CCe both when Correcao is read and
 * in Conferir. The host calls Carregar to preload the last correction and the number of letters
 * already filed. It then calls Conferir before using Correcao.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Eventos_NFe;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    /// <summary>
    /// Tela de informar a correção da Carta de Correção (CC-e) da nota fiscal própria.
    /// </summary>
    public class uscNota_Fiscal_Propria_NFe_CCe : XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Correcao;
        private DevExpress.XtraEditors.LabelControl labelControl_Contador;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Correcao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Contador;

        public string Correcao
        {
            get
            {
                string sCorrecao;
                // The prepared text is returned even when Preparar_Texto_CCe reports an error;
                // only Conferir surfaces that error.
                Preparar_Texto_CCe(memoEdit_Correcao.Text, out sCorrecao);
                return sCorrecao;
            }
        }

        public uscNota_Fiscal_Propria_NFe_CCe()
        {
            InitializeComponent();
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)memoEdit_Correcao.Properties).MaxLength = 1000;
            memoEdit_Correcao.EditValueChanged += (s, e) => Mostrar_Contador();
        }

        public void Carregar(string sUltima_Correcao, int iCartas)
        {
            memoEdit_Correcao.Text = sUltima_Correcao ?? string.Empty;
            Mostrar_Contador();
            if (iCartas > 0)
            {
                // This suffix lasts only until the next edit, because Mostrar_Contador rewrites
                // the whole label on every change.
                labelControl_Contador.Text += string.Format("   Cartas já registradas nesta nota: {0} de 20.", iCartas);
            }
        }

        private void Mostrar_Contador()
        {
            // Counts the text after Preparar_Texto_CCe, not the raw memo text.
            labelControl_Contador.Text = string.Format("{0} de {1} caracteres.", Correcao.Length, 1000);
        }

        public string Conferir()
        {
            string sCorrecao;
            Exception ret = Preparar_Texto_CCe(memoEdit_Correcao.Text, out sCorrecao);
            if (ret != null) return ret.Message;
            return string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            memoEdit_Correcao = new DevExpress.XtraEditors.MemoEdit();
            labelControl_Contador = new DevExpress.XtraEditors.LabelControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Correcao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Contador = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Correcao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Correcao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Contador).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(memoEdit_Correcao);
            layoutControl1.Controls.Add(labelControl_Contador);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(640, 260);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // memoEdit_Correcao
            // 
            memoEdit_Correcao.Location = new Point(2, 18);
            memoEdit_Correcao.Name = "memoEdit_Correcao";
            memoEdit_Correcao.Size = new Size(636, 216);
            memoEdit_Correcao.StyleController = layoutControl1;
            memoEdit_Correcao.TabIndex = 4;
            // 
            // labelControl_Contador
            // 
            labelControl_Contador.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl_Contador.Location = new Point(2, 238);
            labelControl_Contador.Name = "labelControl_Contador";
            labelControl_Contador.Size = new Size(636, 20);
            labelControl_Contador.StyleController = layoutControl1;
            labelControl_Contador.TabIndex = 5;
            labelControl_Contador.Text = " ";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Correcao, layoutControlItem_Contador });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(640, 260);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Correcao
            // 
            layoutControlItem_Correcao.Control = memoEdit_Correcao;
            layoutControlItem_Correcao.Location = new Point(0, 0);
            layoutControlItem_Correcao.Name = "layoutControlItem_Correcao";
            layoutControlItem_Correcao.Size = new Size(640, 236);
            layoutControlItem_Correcao.Text = "Correção (de 15 a 1000 caracteres):";
            layoutControlItem_Correcao.TextLocation = DevExpress.Utils.Locations.Top;
            // 
            // layoutControlItem_Contador
            // 
            layoutControlItem_Contador.Control = labelControl_Contador;
            layoutControlItem_Contador.Location = new Point(0, 236);
            layoutControlItem_Contador.Name = "layoutControlItem_Contador";
            layoutControlItem_Contador.Size = new Size(640, 24);
            layoutControlItem_Contador.TextSize = new Size(0, 0);
            layoutControlItem_Contador.TextVisible = false;
            // 
            // uscNota_Fiscal_Propria_NFe_CCe
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscNota_Fiscal_Propria_NFe_CCe";
            Size = new Size(640, 260);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)memoEdit_Correcao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Correcao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Contador).EndInit();
            ResumeLayout(false);
        }
    }
}
