using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;

namespace BriveVan.Vendas.Fluxo_Vendas.Orcamento
{
    /// <summary>
    /// "Duplicatas" tab of frmOrcamento (and frmOrcamento_AZ): the quote's installments
    /// (uscVenda_Duplicatas) and its cash-flow account, as uscPedido_Venda_Duplicatas does for an
    /// order (a quote has no titles yet).
    /// </summary>
    public class uscOrcamento_Duplicatas : XtraUserControl
    {
        private Negocios.Vendas.Orcamento.Orcamento myOrcamento;
        private readonly bool myEditavel;

        private readonly uscVenda_Duplicatas myDuplicatas;
        private readonly CALTARIXFiltro_Plano_Contas_searchLookUpEdit caltarixFiltro_Plano_Contas_searchLookUpEdit = new CALTARIXFiltro_Plano_Contas_searchLookUpEdit();

        public uscOrcamento_Duplicatas(bool bEditavel)
        {
            myEditavel = bEditavel;

            PanelControl oConta = new PanelControl { Dock = DockStyle.Top, Height = 30 };
            caltarixFiltro_Plano_Contas_searchLookUpEdit.Dock = DockStyle.Fill;
            oConta.Controls.Add(caltarixFiltro_Plano_Contas_searchLookUpEdit);
            oConta.Controls.Add(new LabelControl { Text = "Plano de Contas", Dock = DockStyle.Left, Width = 110 });

            // The nested instalment control gets the edit flag through Carregar.
            myDuplicatas = new uscVenda_Duplicatas() { Dock = DockStyle.Fill };
            this.Controls.Add(myDuplicatas);
            this.Controls.Add(oConta);

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            CALTARIX.ConexaoSqlClient cn = null;
            try
            {
                cn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                string id = BriveVan.Objetos.clsParametro.Pegar(cn, "CASH_FLOW_DEFAULT", "0").Valor;

                // A single analytic account must be picked, so "all" is not offered.
                this.caltarixFiltro_Plano_Contas_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                this.caltarixFiltro_Plano_Contas_searchLookUpEdit.CALTARIX_Carregar(cn, CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar_e_Receber);

                // Starts on the account of the CASH_FLOW_DEFAULT parameter until a quote with its own
                // account is loaded.
                this.caltarixFiltro_Plano_Contas_searchLookUpEdit.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(null) { ID = id };
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (cn != null && cn.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    cn.Fechar();
                }
            }

            if (!myEditavel)
            {
                this.caltarixFiltro_Plano_Contas_searchLookUpEdit.Enabled = false;
            }
        }

        /// <summary>
        /// A new quote (or a copy): shows its installments; the account stays on the default while
        /// the quote has none.
        /// </summary>
        public void Novo(Negocios.Vendas.Orcamento.Orcamento orcamento)
        {
            myOrcamento = orcamento;
            this.myDuplicatas.Carregar(myOrcamento, myEditavel);
            clsConta_Fluxo_Caixa oConta = myOrcamento.Cabecalho.Orcamento.Conta_Fluxo_Caixa;
            if (oConta != null && !string.IsNullOrWhiteSpace(myOrcamento.Cabecalho.Orcamento.Conta_Fluxo_Caixa_ID))
            {
                this.caltarixFiltro_Plano_Contas_searchLookUpEdit.Conta_Fluxo_Caixa = oConta;
            }
        }

        /// <summary>
        /// Returns the failure instead of throwing, and null on success.
        /// </summary>
        public Exception Carregar(Negocios.Vendas.Orcamento.Orcamento orcamento)
        {
            try
            {
                myOrcamento = orcamento;
                this.myDuplicatas.Carregar(myOrcamento, myEditavel);
                this.caltarixFiltro_Plano_Contas_searchLookUpEdit.Conta_Fluxo_Caixa = myOrcamento.Cabecalho.Orcamento.Conta_Fluxo_Caixa;
            }
            catch (Exception ex)
            {
                return ex;
            }
            return null;
        }

        /// <summary>
        /// Does nothing until a quote is loaded.
        /// </summary>
        public void Itens_Alterados()
        {
            if (myOrcamento == null)
            {
                return;
            }
            this.myDuplicatas.Refazer();
        }

        public void Aplicar()
        {
            // A read-only screen never writes the account back to the quote.
            if (myOrcamento == null || myEditavel == false)
            {
                return;
            }
            myOrcamento.Definir_Plano_Contas(this.caltarixFiltro_Plano_Contas_searchLookUpEdit.Conta_Fluxo_Caixa);
        }
    }
}
