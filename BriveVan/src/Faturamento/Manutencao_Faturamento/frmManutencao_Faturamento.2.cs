/*
 * Hosts three user controls on tabs (pending orders, approved requests, invoices) and rebuilds the
 * single ribbon page for whichever tab is selected. When an order is released or a request
 * invoiced, the form reloads the invoice grid for the new ID and switches to that tab. When a
 * release is cancelled from the invoice tab, it reloads the orders grid and switches back. Flags
 * mark these event-driven switches so that the tab-change handler does not replace the filtered
 * reload with a full one.
 */
using System;
using System.Threading.Tasks;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTab;
using Util;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    public partial class frmManutencao_Faturamento : RibbonForm
    {
        private uscManutencao_Faturamento_Pedidos myUscManutencao_Faturamento_Pedidos;

        private uscManutencao_Faturamento_Solicitacoes myUscManutencao_Faturamento_Solicitacoes;

        private uscManutencao_Faturamento_Notas myUscManutencao_Faturamento_Notas;

        /// <summary>
        /// Set only while the Pedido_Liberado handler switches to the NF tab, so the
        /// SelectedPageChanged pass into Ajustar_Abas skips its unfiltered reload.
        /// </summary>
        private bool myOnCALTARIX_Pedido_Liberado = false;

        private bool myOnCALTARIX_Pedido_Cancelado_Liberacao = false;

        /// <summary>
        /// Same role as myOnCALTARIX_Pedido_Liberado, for the Solicitacao_Faturado handler.
        /// </summary>
        private bool myOnCALTARIX_Solicitacao_Faturada = false;

        public frmManutencao_Faturamento()
        {
            InitializeComponent();
            // Must run before the handlers below are attached, since both use the user controls it
            // creates.
            Inicializar_Componentes();

            Load += async (s, e) =>
            {
                // The designer selects the Pedidos tab first, so this pass builds that tab's
                // ribbon. The Pedidos grid is loaded here because Ajustar_Abas never reloads it.
                await Ajustar_Abas();
                await myUscManutencao_Faturamento_Pedidos.Atualizar_Grid();
            };
            xtraTabControl_Opcoes.SelectedPageChanged += async (s, e) =>
            {
                await Ajustar_Abas();
            };
        }

        /// <summary>
        /// Clears the shared ribbon page, lets the selected tab's control add its own items, then
        /// merges the ribbon and reselects the page.
        /// </summary>
        private async Task Ajustar_Abas()
        {
            ribbonPage_Principal.CALTARIX_Limpar_Ribbon("##");
            if (xtraTabControl_Opcoes.SelectedTabPage == xtraTabPage_Pedidos)
            {
                myUscManutencao_Faturamento_Pedidos.Criar_Ribbon(ribbonPage_Principal);
            }
            else if (xtraTabControl_Opcoes.SelectedTabPage == xtraTabPage_Solicitacoes)
            {     
                myUscManutencao_Faturamento_Solicitacoes.Criar_Ribbon(ribbonPage_Principal);            
                await myUscManutencao_Faturamento_Solicitacoes.Atualizar_Grid();
            }
            else if (xtraTabControl_Opcoes.SelectedTabPage == xtraTabPage_NF)
            {
                myUscManutencao_Faturamento_Notas.Criar_Ribbon(ribbonPage_Principal);

                // After a release or invoicing event the grid was already reloaded for the new ID,
                // and a full reload here would overwrite that result.
                if (myOnCALTARIX_Pedido_Liberado == false && myOnCALTARIX_Solicitacao_Faturada == false)
                {
                    await myUscManutencao_Faturamento_Notas.Atualizar_Grid();
                }
            }

            FormularioMDI.Atualizar_Merge(ribbon);
            ribbon.SelectedPage = ribbonPage_Principal;
        }

        private void Inicializar_Componentes()
        {
            myUscManutencao_Faturamento_Pedidos = new uscManutencao_Faturamento_Pedidos(this);
            myUscManutencao_Faturamento_Pedidos.Dock = System.Windows.Forms.DockStyle.Fill;
            myUscManutencao_Faturamento_Pedidos.Carregar();
            // The lambda runs later, so the Notas control can be created further down. This event
            // must not fire before that assignment.
            myUscManutencao_Faturamento_Pedidos.CALTARIX_Pedido_Liberado += async (s, e) =>
            {
                // Raised before the tab switch so the SelectedPageChanged pass sees it, and
                // cleared right after that pass.
                myOnCALTARIX_Pedido_Liberado = true;
                await myUscManutencao_Faturamento_Notas.Atualizar_Grid(e.Selo_ID_Liberado);
                xtraTabControl_Opcoes.SelectedTabPage = xtraTabPage_NF;
                myOnCALTARIX_Pedido_Liberado = false;
                Trabalho.Descansar();
            };
            xtraTabPage_Pedidos.Controls.Add(myUscManutencao_Faturamento_Pedidos);

            myUscManutencao_Faturamento_Solicitacoes = new uscManutencao_Faturamento_Solicitacoes(this);
            myUscManutencao_Faturamento_Solicitacoes.Dock = System.Windows.Forms.DockStyle.Fill;
            myUscManutencao_Faturamento_Solicitacoes.Carregar();
            myUscManutencao_Faturamento_Solicitacoes.CALTARIX_Solicitacao_Faturado += async (s, e) =>
            {
                myOnCALTARIX_Solicitacao_Faturada = true;
                await myUscManutencao_Faturamento_Notas.Atualizar_Grid(e.Fiou_ID_Gerado);
                xtraTabControl_Opcoes.SelectedTabPage = xtraTabPage_NF;
                myOnCALTARIX_Solicitacao_Faturada = false;
                Trabalho.Descansar();
            };
            xtraTabPage_Solicitacoes.Controls.Add(myUscManutencao_Faturamento_Solicitacoes);

            myUscManutencao_Faturamento_Notas = new uscManutencao_Faturamento_Notas(this);
            myUscManutencao_Faturamento_Notas.Dock = System.Windows.Forms.DockStyle.Fill;
            myUscManutencao_Faturamento_Notas.Carregar();
            myUscManutencao_Faturamento_Notas.CALTARIX_Pedido_Cancelado_Liberacao += async (s, e) =>
            {
                // No flag is needed here: the Pedidos branch of Ajustar_Abas never reloads its
                // grid, so this filtered result survives the tab switch.
                await myUscManutencao_Faturamento_Pedidos.Atualizar_Grid(e.Selo_ID);
                xtraTabControl_Opcoes.SelectedTabPage = xtraTabPage_Pedidos;
                Trabalho.Descansar();
            };
            myUscManutencao_Faturamento_Notas.CALTARIX_Pedido_Faturado += async (s, e) =>
            {
                // Stays on the NF tab and only reloads its grid for the generated ID.
                await myUscManutencao_Faturamento_Notas.Atualizar_Grid(e.Fiou_ID_Gerado);
                Trabalho.Descansar();
            };
            xtraTabPage_NF.Controls.Add(myUscManutencao_Faturamento_Notas);
        }
    }
}
