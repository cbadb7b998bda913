/*
 * Loads three customer summaries for a period and branch and shows them on separate tabs. The tab
 * pages and their panels are built once in the constructor. CALTARIX_Aplicar_Contexto only stores
 * the dates and the branch. CALTARIX_Atualizar later reads them, opens one connection, and runs
 * the sales, billing and quotes loads in that order through a single Resumo_Movimentos. The panels
 * receive results only after all three loads return no error.
 */
using System;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Comum.Cliente;
using BriveVan.Objetos;

namespace BriveVan.Consultas.Central_Informacoes.Cliente
{
    /// <summary>
    /// "Resumos" view of the customer information centre: the sales, billing and quotes summaries of the customer
    /// for the chosen period and branch, each on its tab, loaded through Negocios.Comum.Cliente.Resumo_Movimentos
    /// (as uscInfo_Vendedor_Resumo does for a salesperson).
    /// </summary>
    public class uscInfo_Cliente_Resumo : DevExpress.XtraEditors.XtraUserControl, IInfo_Contexto
    {
        /// <summary>
        /// Set only in the constructor and passed to every summary load.
        /// </summary>
        private clsCliente myCliente;
        private DateTime myData_Inicial = DateTime.MinValue;
        private DateTime myData_Final = DateTime.MinValue;
        private clsFilial myFilial = null;
        /// <summary>
        /// The tab control and the three panels are created by field initializers, so they exist
        /// before the constructor body adds them to pages.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Resumos = new DevExpress.XtraTab.XtraTabControl { Dock = DockStyle.Fill, Name = "xtraTabControl_Resumos" };
        private uscInfo_Cliente_Resumo_Vendas myUscInfo_Cliente_Resumo_Vendas = new uscInfo_Cliente_Resumo_Vendas { Dock = DockStyle.Fill };
        private uscInfo_Cliente_Resumo_Faturamento myUscInfo_Cliente_Resumo_Faturamento = new uscInfo_Cliente_Resumo_Faturamento { Dock = DockStyle.Fill };
        private uscInfo_Cliente_Resumo_Orcamentos myUscInfo_Cliente_Resumo_Orcamentos = new uscInfo_Cliente_Resumo_Orcamentos { Dock = DockStyle.Fill };

        public bool CALTARIX_Usa_Periodo => true;

        public bool CALTARIX_Usa_Filial => true;

        public uscInfo_Cliente_Resumo(clsCliente cliente)
        {
            myCliente = cliente;
            // The array fixes the tab order as Vendas, Faturamento, Orçamentos; typing the panels
            // as Control lets one loop build every page.
            foreach (var (sTitulo, objPainel) in new (string, Control)[] { ("Vendas", myUscInfo_Cliente_Resumo_Vendas), ("Faturamento", myUscInfo_Cliente_Resumo_Faturamento), ("Orçamentos", myUscInfo_Cliente_Resumo_Orcamentos) })
            {
                var objPagina = new DevExpress.XtraTab.XtraTabPage { Text = sTitulo };
                objPagina.Controls.Add(objPainel);
                xtraTabControl_Resumos.TabPages.Add(objPagina);
            }
            // The tab control is added only after its pages are filled, and it fills the whole
            // panel through its Dock setting.
            Controls.Add(xtraTabControl_Resumos);
        }

        /// <summary>
        /// Only stores the context; CALTARIX_Atualizar loads.
        /// </summary>
        public void CALTARIX_Aplicar_Contexto(DateTime dtData_Inicial, DateTime dtData_Final, clsFilial objFilial)
        {
            myData_Inicial = dtData_Inicial;
            myData_Final = dtData_Final;
            myFilial = objFilial;
        }

        public void CALTARIX_Atualizar()
        {
            // The busy state covers this whole panel rather than a single grid, and the finally
            // block ends it on every path.
            this.CALTARIX_Trabalho_Iniciar();
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // One summary object, tied to the current session and this connection, is reused
                // for all three loads and holds every result read below.
                Resumo_Movimentos objResumo_Movimentos = new Resumo_Movimentos(Util.Sessao.Sessao_Atual, objConexao);
                // The first failure stops the rest, so no partial summary reaches the panels.
                Exception objErro = objResumo_Movimentos.Carregar_Vendas(myCliente, myData_Inicial, myData_Final, myFilial);
                if (objErro == null) objErro = objResumo_Movimentos.Carregar_Faturamento(myCliente, myData_Inicial, myData_Final, myFilial);
                if (objErro == null) objErro = objResumo_Movimentos.Carregar_Orcamentos(myCliente, myData_Inicial, myData_Final, myFilial);
                if (objErro != null)
                {
                    // The return still runs the finally block, so the connection is closed and the
                    // busy state ends, while the panels keep what they showed before.
                    new BriveVan.Componentes.CALTARIXErro.caltarixErro().CALTARIX_Processar_Erro(objErro, this);
                    return;
                }
                // Only the sales panel receives the query timestamp.
                myUscInfo_Cliente_Resumo_Vendas.Carregar(objResumo_Movimentos.Data_Hora_Consulta, objResumo_Movimentos.Resumo_Vendas_Periodo, objResumo_Movimentos.Resumo_Vendas_Historico);
                myUscInfo_Cliente_Resumo_Faturamento.Carregar(objResumo_Movimentos.Resumo_Faturamento_Periodo, objResumo_Movimentos.Resumo_Faturamento_Historico);
                myUscInfo_Cliente_Resumo_Orcamentos.Carregar(objResumo_Movimentos.Resumo_Orcamentos_Periodo, objResumo_Movimentos.Resumo_Orcamentos_Posicoes_Periodo, objResumo_Movimentos.Resumo_Orcamentos_Historico);
            }
            catch (Exception ex)
            {
                // Thrown exceptions go through the same error component as returned ones, with
                // this panel as the second argument.
                new BriveVan.Componentes.CALTARIXErro.caltarixErro().CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
                this.CALTARIX_Trabalho_Descansar();
            }
        }
    }
}
