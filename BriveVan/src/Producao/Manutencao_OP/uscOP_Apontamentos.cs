/*
 * Hosts two child views, one per tab: appointments summarized by route and all appointments. Both
 * views are loaded at the same time from either a programming record or a production order.
 * Whenever either child raises its refresh event, the grids of both children are refreshed.
 */
using BriveVan.Objetos;
using System;
using System.Threading.Tasks;

namespace BriveVan.Producao.Manutencao_OP
{
    public partial class uscOP_Apontamentos : DevExpress.XtraEditors.XtraUserControl
    {
        private uscOP_Apontamentos_Rota myUscOP_Apontamentos_Rota;
        private uscOP_Apontamentos_Analitico myUscOP_Apontamentos_Analitico;
        private bool myEditavel = false;
        public bool CALTARIX_Carregado { get; set; }


        public uscOP_Apontamentos(bool Editavel)
        {
            myEditavel = Editavel;
            // Must run before Inicializar_Componentes, because the tab pages that receive the
            // child views are created here.
            InitializeComponent();
            Inicializar_Componentes();
        }

        public async void Carregar(clsOrdem_Producao_Programacao programacao)
        {
            // Both loads run concurrently, and WhenAll completes only after both finish. Because
            // the method is async void, an exception from either load does not reach the caller.
            await Task.WhenAll
            (
                myUscOP_Apontamentos_Rota.Carregar(programacao),
                myUscOP_Apontamentos_Analitico.Carregar(programacao)
            );
        }

        /// <summary>
        /// Only this overload sets CALTARIX_Carregado. Being async void, callers cannot await the
        /// loads finishing.
        /// </summary>
        public async void Carregar(clsOrdem_Producao ordem_producao)
        {
            this.CALTARIX_Carregado = true;

            await Task.WhenAll
            (
                myUscOP_Apontamentos_Rota.Carregar(ordem_producao),
                myUscOP_Apontamentos_Analitico.Carregar(ordem_producao)
            );
        }

        /// <summary>
        /// Refreshes both grids even when only one child asked for it, so the two tabs stay
        /// consistent.
        /// </summary>
        private async Task Atualizar_Grids()
        {
            await Task.WhenAll
            (
                myUscOP_Apontamentos_Analitico.Atualizar_Grid(),
                myUscOP_Apontamentos_Rota.Atualizar_Grid()
            );
        }

        private void Inicializar_Componentes()
        {
            myUscOP_Apontamentos_Rota = new uscOP_Apontamentos_Rota(this.myEditavel);
            this.myUscOP_Apontamentos_Rota.Dock = System.Windows.Forms.DockStyle.Fill;
            // The route view passes on its Editavel flag. If its refresh event fires, the analytic
            // grid is refreshed as well as its own.
            this.myUscOP_Apontamentos_Rota.CALTARIX_Atualizar_Grid += async (_, ee) => { await this.Atualizar_Grids(); };
            this.xtraTabPage_Rota.Controls.Add(this.myUscOP_Apontamentos_Rota);

            // The analytic view gets the same flag, so both views are editable only when
            // Editavel is true.
            myUscOP_Apontamentos_Analitico = new uscOP_Apontamentos_Analitico(this.myEditavel);
            this.myUscOP_Apontamentos_Analitico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myUscOP_Apontamentos_Analitico.CALTARIX_Atualizar_Grid += async (_, ee) => { await this.Atualizar_Grids(); };
            this.xtraTabPage_Apontamentos.Controls.Add(this.myUscOP_Apontamentos_Analitico);
        }
    }
}
