/*
 * Hosts the entry fiscal book control as a full-window dialog for auditing and validating an
 * incoming invoice record. Callers load either a third-party invoice or a pre-DFe NFe, and the
 * control shows it. Salvar is handed to an extension method, which ties it to the save action.
 * Saving asks for confirmation if the book is not validated, reports any error, and closes with OK
 * only on success.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

using BriveVan.Objetos;
using BriveVan.Objetos.Pre_DFe.NFe;
 
using BriveVan.Componentes.Extensoes;
using System.Windows.Forms;

namespace BriveVan.Fiscal.Livro_Fiscal_Entrada
{
    public class frmLivro_Fiscal_Entrada : XtraForm
    {
        private uscLivro_Fiscal_Entrada myUsc_Livro_Fiscal_Entrada = new uscLivro_Fiscal_Entrada();
        private clsPre_DFe_NFe myPre_DFe_NFe;
        private clsNota_Fiscal_Terceiros myNF_Terceiros;
        private IContainer components;

        public frmLivro_Fiscal_Entrada()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, this.Salvar, false);
            this.myUsc_Livro_Fiscal_Entrada.Dock = DockStyle.Fill;
            this.Controls.Add(this.myUsc_Livro_Fiscal_Entrada);
            // Brings the docked control to the front so it fills the space above any other
            // controls.
            this.myUsc_Livro_Fiscal_Entrada.BringToFront();
        }

        public void Carregar_Nota_Fiscal_Terceiros(clsNota_Fiscal_Terceiros objNF_Terceiros)
        {
            // Clears any earlier pre-DFe so only the third-party invoice is held.
            this.myPre_DFe_NFe = null;
            this.myNF_Terceiros = objNF_Terceiros;
            myUsc_Livro_Fiscal_Entrada.Carregar_Nota_Fiscal_Terceiros(objNF_Terceiros);
        }
        
        public void Carregar_Pre_DFe(clsPre_DFe_NFe objPre_DFe_NFe)
        {
            this.myPre_DFe_NFe = objPre_DFe_NFe;
            myUsc_Livro_Fiscal_Entrada.Carregar_Pre_DFe(myPre_DFe_NFe);
        }

        private void Salvar()
        {
            if (!myUsc_Livro_Fiscal_Entrada.Livro.Validado)
            {
                // Answering No leaves the form open and saves nothing.
                if(Util.Mensagem.Exibir_Pergunta_Sim_Nao("ATENÇÃO! Você NÃO marcou esta nota como VALIDADA. Deseja assim mesmo salvar as alterações?") == DialogResult.No)
                {
                    return;
                }
            }

            // Errors come back as a returned Exception instead of being thrown; null means the
            // save succeeded.
            Exception erro = myUsc_Livro_Fiscal_Entrada.Livro.Salvar();

            if(erro != null)
            {
                Util.Erros.Processar_Erro(erro, null);
                // On error the form stays open so the user can correct the data and try again.
                return;
            }

            // Lets a caller using ShowDialog tell a saved book from a cancelled one.
            this.DialogResult = DialogResult.OK;
            this.Close();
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1275, 645);
            this.Name = "frmLivro_Fiscal_Entrada";
            this.Text = "SPED - Livro Fiscal de Entrada - Auditoria e Validação";
            this.ResumeLayout(false);
        }
    }
}
