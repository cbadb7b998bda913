/*
 * Hosts a uscApontamento_OP_Novo control that fills the form and wires the Ok button to Salvar.
 * When a key is passed in, the control loads that key's route the first time the form is shown.
 * Salvar closes the form with DialogResult.OK only when saving succeeds; otherwise it hands the
 * exception to Erros.Processar_Erro and the form stays open.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Util;

namespace BriveVan.Producao.Manutencao_Apontamentos
{
    public partial class frmApontamento_OP_Novo : XtraForm
    {
        uscApontamento_OP_Novo myUscApontamento_OP_Novo = new uscApontamento_OP_Novo();
        public frmApontamento_OP_Novo()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        public frmApontamento_OP_Novo(string sFlcr_pkey)
        {
            InitializeComponent();
            Inicializar_Componentes();

            // Shown fires only on the first display, so the route loads once, with sFlcr_pkey
            // captured by the lambda.
            Shown += (s, e) =>
            {
                this.CALTARIX_Trabalho_Iniciar();
                myUscApontamento_OP_Novo.Carregar_Rota_OP(sFlcr_pkey);
                this.CALTARIX_Trabalho_Descansar();
            };
        }

        void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Salvar, false);

            myUscApontamento_OP_Novo.Dock = DockStyle.Fill;
            Controls.Add(myUscApontamento_OP_Novo);
        }

        void Salvar()
        {
            if (!myUscApontamento_OP_Novo.Validar())
            {
                return;
            }

            this.CALTARIX_Trabalho_Iniciar();
            // Salvar reports failure by returning the exception instead of throwing it, and a null
            // result means success.
            Exception erros = myUscApontamento_OP_Novo.Salvar();
            if (erros != null)
            {
                this.CALTARIX_Trabalho_Descansar();
                Erros.Processar_Erro(erros, null);
            }
            else
            {
                this.CALTARIX_Trabalho_Descansar();
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
