/*
 * Hosts a user control built from a list of keys and saves through it. The constructor stores the
 * keys, builds the designer layout, then creates the control docked to fill the form. Saving
 * validates the control first, runs its save, and closes the form with DialogResult.OK only when
 * no exception comes back.
 */
using System;
using BriveVan.Componentes.Extensoes;



namespace BriveVan.Producao.Manutencao_OP
{
    public partial class frmOP_Apontamentos_Rota_Geral_Apont_Lote : DevExpress.XtraEditors.XtraForm
    {
        private System.Collections.Generic.List<string> myList_Flcr_Pkey;
        private uscOP_Apontamentos_Rota_Geral_Apont_Lote myUscOP_Apontamentos_Rota_Geral_Apont_Lote;

        public frmOP_Apontamentos_Rota_Geral_Apont_Lote(System.Collections.Generic.List<string> listFlcr_pkey)
        {
            // Must be set before Inicializar_Componentes runs, because that method passes this
            // list to the user control's constructor.
            myList_Flcr_Pkey = listFlcr_pkey;
            this.InitializeComponent();
            this.Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Salvar, Salvar);

            myUscOP_Apontamentos_Rota_Geral_Apont_Lote = new uscOP_Apontamentos_Rota_Geral_Apont_Lote(myList_Flcr_Pkey);
            myUscOP_Apontamentos_Rota_Geral_Apont_Lote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(myUscOP_Apontamentos_Rota_Geral_Apont_Lote);
        }

        private void Salvar()
        {
            // Failed validation returns before Iniciar, so no work state is started that would
            // need ending.
            if (!myUscOP_Apontamentos_Rota_Geral_Apont_Lote.Validar()) return;

            Util.Trabalho.Iniciar(true);

            // Errors come back as a return value rather than being thrown, and Descansar runs in
            // both branches so the work state started above is always ended.
            Exception myException = myUscOP_Apontamentos_Rota_Geral_Apont_Lote.Salvar();

            if (myException != null)
            {
                Util.Trabalho.Descansar();
                // On error the form is not closed, so the user can correct the entries and save
                // again.
                Util.Erros.Processar_Erro(myException, null);
            }
            else
            {
                Util.Trabalho.Descansar();
                // Setting DialogResult before Close lets a caller using ShowDialog tell a
                // successful save from any other way of closing the form.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }
    }
}
