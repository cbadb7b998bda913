/*
 * Dialog that hosts the batch posting control, built from a list of keys. Its OK button calls
 * Salvar, which first asks the control to validate and keeps the dialog open if that fails.
 * Otherwise it runs the control's save inside a busy state, shows any returned error and stays
 * open, or closes with DialogResult.OK on success.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;

namespace BriveVan.Producao.Manutencao_OP
{
    public class frmOP_Apontamentos_Rota_Geral_Apont_Lote : XtraForm
    {
        uscOP_Apontamentos_Rota_Geral_Apont_Lote myUscOP_Apontamentos_Rota_Geral_Apont_Lote;
        List<string> myList_Flcr_Pkey;
        private System.ComponentModel.IContainer components = null;

        public frmOP_Apontamentos_Rota_Geral_Apont_Lote(List<string> listFlcr_pkey)
        {
            // The key list must be stored before Inicializar_Componentes, which passes it to the
            // control it creates.
            this.myList_Flcr_Pkey = listFlcr_pkey;
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // The OK button is bound to Salvar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, new Action(this.Salvar), false);

            myUscOP_Apontamentos_Rota_Geral_Apont_Lote = new uscOP_Apontamentos_Rota_Geral_Apont_Lote(this.myList_Flcr_Pkey);
            myUscOP_Apontamentos_Rota_Geral_Apont_Lote.Dock = System.Windows.Forms.DockStyle.Fill;
            // The control is added after InitializeComponent has set the form size, and it fills
            // the whole form.
            this.Controls.Add(myUscOP_Apontamentos_Rota_Geral_Apont_Lote);
        }

        private void Salvar()
        {
            if (!myUscOP_Apontamentos_Rota_Geral_Apont_Lote.Validar())
            {
                return;
            }

            Util.Trabalho.Iniciar(true);
            Exception objErro = myUscOP_Apontamentos_Rota_Geral_Apont_Lote.Salvar();
            if (objErro != null)
            {
                // The busy state ends on both paths, before the error is shown or the dialog
                // closes.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(objErro);
                return;
            }
            Util.Trabalho.Descansar();

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();

        }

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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(675, 128);
            this.Name = "frmOP_Apontamentos_Rota_Geral_Apont_Lote";
            this.Text = "Apontamento Múltiplo Baseado em Rota";
            this.ResumeLayout(false);
        }
    }
}
