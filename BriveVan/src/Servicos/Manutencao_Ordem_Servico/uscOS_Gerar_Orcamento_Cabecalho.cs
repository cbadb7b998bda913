/*
 * Binds the header fields of a proposal (branch, movement type, salesperson, order type, series
 * and freight type) to lookup and combo editors. Inicializar must run first: it loads the lists
 * that do not depend on the branch and hooks the branch-change handler. Carregar then pushes a
 * proposal's IDs into the editors, and Descarregar reads the selections back into a proposal. A
 * branch change reloads the series list and the movement-type list filtered by that branch,
 * keeping the current movement type when it can. The myCarregando flag stops that reload while
 * Carregar sets the branch, so Carregar can run it once explicitly afterwards.
 */
using BriveVan.Componentes.Extensoes;
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Componentes.Filtros;

namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    public partial class uscOS_Gerar_Orcamento_Cabecalho : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Sentinel key meaning "no choice". Carregar selects it for an empty ID, and _Chave turns
        /// it back into an empty string.
        /// </summary>
        private const string cntVAZIO = "-1";

        public uscOS_Gerar_Orcamento_Cabecalho() { InitializeComponent(); }

        /// <summary>
        /// True only while Carregar assigns the branch, so the EditValueChanged handler skips its
        /// reload.
        /// </summary>
        private bool myCarregando;

        #region Metodos
        public void Inicializar(CALTARIX.ConexaoSqlClient objConexao)
        {
            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(objConexao);

            // The movement-type list is filtered to budget types but not loaded here. It is loaded
            // in Carregar_Listas_Filial once a branch is known.
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Tipo = Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Para_Orcamento;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;

            caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Carregar(objConexao, CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Apenas_Ativos);

            comboBoxEdit_Tipo_Pedido.CALTARIX_Carregar_Tipo_Pedido_Venda(objConexao, true, "<NÃO DEFINIDO>");
            comboBoxEdit_Frete.CALTARIX_Carregar_SPED_Tipo_Frete(objConexao, true, "<NÃO DEFINIDO>");

            // Any branch change made outside Carregar reloads the lists that depend on the branch.
            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                if (myCarregando) return;
                Carregar_Listas_Filial();
            };
        }

        /// <summary>
        /// Opens its own connection from the logon string rather than the one passed to
        /// Inicializar, and closes it in finally if it is still open. Errors go to
        /// Util.Erros.Processar_Erro instead of propagating.
        /// </summary>
        private void Carregar_Listas_Filial()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                var filial = caltarixFiltro_Filial_searchLookUpEdit.Filial;


                comboBoxEdit_Serie.Properties.Items.Clear();
                comboBoxEdit_Serie.CALTARIX_Carregar_Serie_Fiscal(objConexao, filial, true, "<NÃO DEFINIDO>");

                // The current movement type is captured before the reload so it can be reselected
                // afterwards. With no branch, the lookup is cleared instead.
                var tipoMovimento = caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento;
                if (filial == null || filial.ID.IsNullOrWhiteSpace())
                    caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Limpar();
                else
                {
                    caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Filial = filial;
                    caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Carregar(objConexao, true);
                    if (tipoMovimento != null)
                        caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = tipoMovimento;
                }
            }

            catch (Exception ex) { Util.Erros.Processar_Erro(ex); }
            finally { if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar(); }
        }

        /// <summary>
        /// Order matters: the branch is set first, then the lists are reloaded, then movement type
        /// and series are set, because those lists depend on the branch. An empty ID leaves its
        /// lookup unchanged. Order type and freight fall back to cntVAZIO, and freight treats
        /// int.MinValue as empty, so int.MinValue becomes "-1" and 3 becomes "3".
        /// </summary>
        public void Carregar(Negocios.Vendas.Orcamento.Orcamento_Gerar_OS proposta)
        {
            myCarregando = true;
            if (!proposta.Filial_ID.IsNullOrWhiteSpace())
                caltarixFiltro_Filial_searchLookUpEdit.Filial = new clsFilial { ID = proposta.Filial_ID };
            myCarregando = false;

            Carregar_Listas_Filial();

            if (!proposta.Tipo_Movimento_ID.IsNullOrWhiteSpace())
                caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = new clsTipo_Movimento { Pkey = proposta.Tipo_Movimento_ID };

            if (!proposta.Vendedor_ID.IsNullOrWhiteSpace())
                caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Vendedor = new clsVendedor { ID = proposta.Vendedor_ID };

            comboBoxEdit_Tipo_Pedido.CALTARIX_Posicionar_Item(proposta.Tipo_Pedido_Venda_ID.IsNullOrWhiteSpace() ? cntVAZIO : proposta.Tipo_Pedido_Venda_ID);

            if (!proposta.Serie_ID.IsNullOrWhiteSpace())
                comboBoxEdit_Serie.CALTARIX_Posicionar_Item(proposta.Serie_ID);

            comboBoxEdit_Frete.CALTARIX_Posicionar_Item(proposta.Tipo_Frete_ID == int.MinValue ? cntVAZIO : proposta.Tipo_Frete_ID.ToString());
        }

        /// <summary>
        /// A missing selection becomes string.Empty. Freight becomes int.MinValue whenever its key
        /// does not parse, including the empty string returned by _Chave.
        /// </summary>
        public void Descarregar(Negocios.Vendas.Orcamento.Orcamento_Gerar_OS proposta)
        {
            var filial = caltarixFiltro_Filial_searchLookUpEdit.Filial;
            proposta.Filial_ID = filial == null ? string.Empty : filial.ID.Trim();

            var tipoMovimento = caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento;
            proposta.Tipo_Movimento_ID = tipoMovimento == null ? string.Empty : tipoMovimento.Pkey.Trim();

            var vendedor = caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Vendedor;
            proposta.Vendedor_ID = vendedor == null ? string.Empty : vendedor.ID.Trim();

            proposta.Tipo_Pedido_Venda_ID = _Chave(comboBoxEdit_Tipo_Pedido);
            proposta.Serie_ID = _Chave(comboBoxEdit_Serie);
            proposta.Tipo_Frete_ID = int.TryParse(_Chave(comboBoxEdit_Frete), out int frete) ? frete : int.MinValue;
        }

        /// <summary>
        /// Returns the selected item's trimmed key, or an empty string when nothing is selected or
        /// the cntVAZIO item is chosen.
        /// </summary>
        private static string _Chave(ComboBoxEdit combo)
        {
            var item = combo.CALTARIX_Pegar_Item();
            if (item != null && item.Chave != cntVAZIO)
                    return item.Chave.Trim();
            return string.Empty;
        }
        #endregion
    }
}
