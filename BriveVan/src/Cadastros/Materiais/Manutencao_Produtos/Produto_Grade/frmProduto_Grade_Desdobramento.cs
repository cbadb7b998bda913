/*
 * Shows the split editor for one grade in a modal dialog and reports whether the user confirmed
 * it. Exibir builds the form, hands the grade to both the form and the hosted editor control, then
 * blocks in ShowDialog. The confirm action runs Confirmar, which commits any open grid edit and
 * asks the grade to check itself. It closes with OK only when that check returns no error.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using static BriveVan.Util;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Negocios.Comum.Produto;

namespace BriveVan.Cadastros.Materiais.Manutencao_Produtos.Produto_Grade
{
    public class frmProduto_Grade_Desdobramento : XtraForm
    {
        private Negocios.Comum.Produto.Produto_Grade myGrade;
        private IContainer components = null;
        private PanelControl panelControl_Desdobramento;
        /// <summary>
        /// Created with the form, so it exists before the constructor docks it into the panel and
        /// before Exibir loads the grade into it.
        /// </summary>
        private uscProduto_Grade_Desdobramento myDesdobramento = new uscProduto_Grade_Desdobramento();

        public frmProduto_Grade_Desdobramento()
        {
            InitializeComponent();
            // Passes Confirmar as the confirm button's action, so closing with OK always goes
            // through its checks.
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Ok, Confirmar, false);
            ExtXtraForm.CALTARIX_Ajustar_Icone(this, CALTARIX.Resources.Icones_SVG.Atmos);
            StartPosition = FormStartPosition.CenterParent;

            myDesdobramento.Dock = DockStyle.Fill;
            panelControl_Desdobramento.Controls.Add(myDesdobramento);
        }

        /// <summary>
        /// Returns true only when Confirmar closed the dialog with OK. Any other way of closing
        /// returns false.
        /// </summary>
        public static bool Exibir(Negocios.Comum.Produto.Produto_Grade grade)
        {
            // The using block disposes the form after ShowDialog returns, since a form shown
            // modally is hidden, not disposed, when it closes.
            using (var _frm = new frmProduto_Grade_Desdobramento())
            {
                // Must be set before ShowDialog, because Confirmar reads it.
                _frm.myGrade = grade;
                _frm.myDesdobramento.Carregar(grade);
                return _frm.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// Runs as the confirm action. The dialog closes only when the split passes Conferir, and
        /// errors keep it open for correction.
        /// </summary>
        private void Confirmar()
        {
            try
            {
                // Commits the grid edit that is still open, so Conferir checks the value the user
                // just typed.
                myDesdobramento.Descarregar();

                var _erro = myGrade.Conferir();
                if (_erro != null)
                {
                    Erros.Processar_Erro(_erro, null);
                    // Leaving DialogResult unset keeps the dialog open.
                    return;
                }

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelControl_Desdobramento = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Desdobramento)).BeginInit();
            this.SuspendLayout();
            //
            // panelControl_Desdobramento
            //
            this.panelControl_Desdobramento.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Desdobramento.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Desdobramento.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Desdobramento.Name = "panelControl_Desdobramento";
            this.panelControl_Desdobramento.Size = new System.Drawing.Size(800, 500);
            this.panelControl_Desdobramento.TabIndex = 0;
            //
            // frmProduto_Grade_Desdobramento
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.panelControl_Desdobramento);
            this.Name = "frmProduto_Grade_Desdobramento";
            this.Text = "Desdobramento de Grade";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Desdobramento)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
