/*
 * Shows a vendedor summary as six tabs, each hosting a child user control docked into a panel
 * built by the designer part of this class. Hosts pass dates and branch through
 * CALTARIX_Aplicar_Contexto, then call CALTARIX_Atualizar to load every tab. Sales, invoicing and
 * quote data are read together through one connection and one Resumo_Movimentos, while Metas,
 * Financeiro and Carteira load through their own controls. Whether the period and branch filters
 * apply depends on the selected tab, and tab changes raise CALTARIX_Requisitos_Alterados so the
 * host can ask again.
 */
using System;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Comum.Vendedor;
using BriveVan.Objetos;

namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
    public partial class uscInfo_Vendedor_Resumo : DevExpress.XtraEditors.XtraUserControl, IInfo_Contexto
    {
        public event EventHandler CALTARIX_Requisitos_Alterados;

        /// <summary>
        /// Set in the constructor and passed both to the three child controls that take it and to
        /// each Resumo_Movimentos load.
        /// </summary>
        private clsVendedor myVendedor;
        private uscInfo_Vendedor_Resumo_Metas myUscInfo_Vendedor_Resumo_Metas;
        private uscInfo_Vendedor_Resumo_Financeiro myUscInfo_Vendedor_Resumo_Financeiro;
        private uscInfo_Vendedor_Resumo_Carteira myUscInfo_Vendedor_Resumo_Carteira;

        /// <summary>
        /// Esta opção depende da aba selecionada!
        /// </summary>
        public bool CALTARIX_Usa_Periodo
        {
            // False only while the Metas tab is selected; every other tab uses the period, and
            // CALTARIX_Usa_Filial follows the same rule.
            get { return !Aba_Metas_Selecionada(); }
        }

        /// <summary>
        /// Esta opção depende da aba selecionada!
        /// </summary>
        public bool CALTARIX_Usa_Filial
        {
            get { return !Aba_Metas_Selecionada(); }
        }

        #region Contexto de Datas e Filial
        private DateTime myData_Inicial = DateTime.MinValue;
        private DateTime myData_Final = DateTime.MinValue;
        private clsFilial myFilial = null;
        /// <summary>
        /// These three children are built by field initializers without the vendedor; they receive
        /// data only through the Carregar calls in CALTARIX_Atualizar.
        /// </summary>
        private uscInfo_Vendedor_Resumo_Orcamentos myUscInfo_Vendedor_Resumo_Orcamentos = new uscInfo_Vendedor_Resumo_Orcamentos();
        private uscInfo_Vendedor_Resumo_Vendas myUscInfo_Vendedor_Resumo_Vendas = new uscInfo_Vendedor_Resumo_Vendas();
        private uscInfo_Vendedor_Resumo_Faturamento myUscInfo_Vendedor_Resumo_Faturamento = new uscInfo_Vendedor_Resumo_Faturamento();
        #endregion

        public uscInfo_Vendedor_Resumo(clsVendedor vendedor)
        {
            // Stored before the child controls below are built, since each of them is given
            // myVendedor and would otherwise get null.
            myVendedor = vendedor;
            InitializeComponent();
            myUscInfo_Vendedor_Resumo_Metas = new uscInfo_Vendedor_Resumo_Metas(myVendedor);
            myUscInfo_Vendedor_Resumo_Financeiro = new uscInfo_Vendedor_Resumo_Financeiro(myVendedor);
            myUscInfo_Vendedor_Resumo_Carteira = new uscInfo_Vendedor_Resumo_Carteira(myVendedor);
            Inicializar_Componentes();
        }

        /// <summary>
        /// Docks each child control to fill its panel, so each tab shows exactly one child that
        /// resizes with the panel.
        /// </summary>
        private void Inicializar_Componentes()
        {
            myUscInfo_Vendedor_Resumo_Orcamentos.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl_Orcamentos.Controls.Add(myUscInfo_Vendedor_Resumo_Orcamentos);

            myUscInfo_Vendedor_Resumo_Vendas.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl_Vendas.Controls.Add(myUscInfo_Vendedor_Resumo_Vendas);

            myUscInfo_Vendedor_Resumo_Faturamento.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl_Faturamento.Controls.Add(myUscInfo_Vendedor_Resumo_Faturamento);

            myUscInfo_Vendedor_Resumo_Metas.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl_Metas.Controls.Add(myUscInfo_Vendedor_Resumo_Metas);

            myUscInfo_Vendedor_Resumo_Financeiro.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl_Financeiro.Controls.Add(myUscInfo_Vendedor_Resumo_Financeiro);

            myUscInfo_Vendedor_Resumo_Carteira.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl_Carteira.Controls.Add(myUscInfo_Vendedor_Resumo_Carteira);

            // Hosts are told when the tab changes because CALTARIX_Usa_Periodo and
            // CALTARIX_Usa_Filial depend on the selected tab; they must query both again to show
            // or hide the period and branch filters.
            tabbedControlGroup1.SelectedPageChanged += (s, e) => CALTARIX_Requisitos_Alterados?.Invoke(this, EventArgs.Empty);
        }

        private bool Aba_Metas_Selecionada()
        {
            return tabbedControlGroup1.SelectedTabPage == layoutControlGroup_Metas;
        }

        /// <summary>
        /// Only stores the context; nothing loads until CALTARIX_Atualizar runs. Before the first
        /// call the dates are DateTime.MinValue and the branch is null.
        /// </summary>
        public void CALTARIX_Aplicar_Contexto(DateTime dtData_Inicial, DateTime dtData_Final, clsFilial objFilial)
        {
            myData_Inicial = dtData_Inicial;
            myData_Final = dtData_Final;
            myFilial = objFilial;
        }

        public void CALTARIX_Atualizar()
        {
            this.CALTARIX_Trabalho_Iniciar();
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(global::BriveVan.Util.Logon.String_Conexao);
                Resumo_Movimentos objResumo_Movimentos = new Resumo_Movimentos(BriveVan.Util.Sessao.Sessao_Atual, objConexao);
                // The three loads run in order, and each later one runs only if the earlier ones
                // returned no error, so the first error stops the rest.
                Exception objErro = objResumo_Movimentos.Carregar_Vendas(myVendedor, myData_Inicial, myData_Final, myFilial);
                if (objErro == null) objErro = objResumo_Movimentos.Carregar_Faturamento(myVendedor, myData_Inicial, myData_Final, myFilial);
                if (objErro == null) objErro = objResumo_Movimentos.Carregar_Orcamentos(myVendedor, myData_Inicial, myData_Final, myFilial);
                if (objErro != null)
                {
                    BriveVan.Componentes.CALTARIXErro.caltarixErro erro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                    erro.CALTARIX_Processar_Erro(objErro, this);
                    // Leaving here still runs the finally block, but skips the Metas, Financeiro
                    // and Carteira loads below; a thrown exception is caught instead, and those
                    // loads still run.
                    return;
                }
                myUscInfo_Vendedor_Resumo_Vendas.Carregar(objResumo_Movimentos.Resumo_Vendas);
                myUscInfo_Vendedor_Resumo_Faturamento.Carregar(objResumo_Movimentos.Resumo_Faturamento);
                myUscInfo_Vendedor_Resumo_Orcamentos.Carregar(objResumo_Movimentos.Resumo_Orcamentos, objResumo_Movimentos.Resumo_Orcamentos_Posicoes);
            }
            catch (Exception ex)
            {
                BriveVan.Componentes.CALTARIXErro.caltarixErro erro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                erro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // Closes the connection only when it reached the open state, and always ends the
                // busy state started at the top, even after an error.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
                this.CALTARIX_Trabalho_Descansar();
            }
            myUscInfo_Vendedor_Resumo_Metas.Carregar(null);
            // Financeiro and Carteira get the stored context first, then load on their own,
            // outside the shared connection and the busy state.
            myUscInfo_Vendedor_Resumo_Financeiro.CALTARIX_Aplicar_Contexto(myData_Inicial, myData_Final, myFilial);
            myUscInfo_Vendedor_Resumo_Financeiro.Carregar();
            myUscInfo_Vendedor_Resumo_Carteira.CALTARIX_Aplicar_Contexto(myData_Inicial, myData_Final, myFilial);
            myUscInfo_Vendedor_Resumo_Carteira.Carregar();
        }
    }
}
