/*
 * A sales-order user control that hosts a nested duplicatas editor, a default chart-of-accounts
 * picker and a read-only grid of generated titles. The constructor stores the edit flag, builds
 * the designer controls, then runs Inicializar_Componentes, which reads a default account
 * parameter, loads the picker, registers validation, locks controls when read-only, embeds the
 * uscVenda_Duplicatas child and styles the grid. Carregar must run first: Itens_Alterados and
 * Aplicar return early while myPedido is still null. Carregar reports failures by returning the
 * exception instead of throwing.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using CALTARIX;
using System.Collections.Generic;

using BriveVan.Negocios.Vendas.Pedidos;

using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
    public partial class uscPedido_Venda_Duplicatas : DevExpress.XtraEditors.XtraUserControl
    {
        private Negocios.Vendas.Pedidos.Pedido_Venda myPedido;
        /// <summary>
        /// Fixed at construction; when false, the controls are locked and Aplicar never writes to
        /// the order.
        /// </summary>
        private bool myEditavel;

        private uscVenda_Duplicatas myDuplicatas;
        
        /// <summary>
        /// Starts empty and is replaced through the out parameter in Carregar before being bound to
        /// the grid.
        /// </summary>
        private System.Collections.Generic.List<Negocios.Vendas.Pedidos.Pedido_Venda_Titulo> myTitulos = new System.Collections.Generic.List<Pedido_Venda_Titulo>();
        public uscPedido_Venda_Duplicatas(bool bEditavel)
        {
            myEditavel = bEditavel;

            InitializeComponent();
            // Must follow InitializeComponent, since it uses the designer-created fields.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            CALTARIX.ConexaoSqlClient cn = null;
            try
            {
                cn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                string id = BriveVan.Objetos.clsParametro.Pegar(cn, "CASH_FLOW_DEFAULT", "0").Valor;

                // Overrides the designer's true before the list is loaded.
                this.caltarixFiltro_Plano_Contas_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                this.caltarixFiltro_Plano_Contas_searchLookUpEdit.CALTARIX_Carregar(cn, BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar_e_Receber);

                // This preselection lasts only until Carregar sets the order's own account.
                this.caltarixFiltro_Plano_Contas_searchLookUpEdit.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(null) { ID = id };
            }
            catch (Exception ex)
            {
                // On failure the error is handed to Util.Erros and construction continues, so the
                // picker may lack its list or default.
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

            // O plano de contas deve sempre estar vazio ou com uma opção válida
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixFiltro_Plano_Contas_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, "");

            // Ajustar o estado do usercontrol em função da edição
            if (myEditavel == true)
            {
                this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
            }
            else
            {
                this.CALTARIX_Bloquear_Controles_TextEdit(true);
                this.CALTARIX_Bloquear_Controles_SimpleButton(true);
                this.CALTARIX_Bloquear_Controles_ComboBoxEdit(true);
                this.CALTARIX_Bloquear_Controles_SearchLookUpEdit(true);
                this.CALTARIX_Bloquear_Controles_CheckEdit(true);
                this.CALTARIX_Bloquear_Controles_RadioGroup(true);
                this.CALTARIX_Bloquear_Controles_Persistencia(true);
            }

            // Created after the locking step, so the Bloquear calls did not reach it; its edit
            // state comes from Carregar passing myEditavel.
            myDuplicatas = new uscVenda_Duplicatas() { Dock = DockStyle.Fill };
            this.xtraUserControl_Duplicatas.Controls.Add(myDuplicatas);

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Titulos, new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
            });
        }

        /// <summary>
        /// Returns null on success, otherwise the exception from Titulos or from any step.
        /// </summary>
        public System.Exception Carregar(Negocios.Vendas.Pedidos.Pedido_Venda pedido)
        {
            try
            {
                myPedido = pedido;

                this.myDuplicatas.Carregar(myPedido, myEditavel);
                this.caltarixFiltro_Plano_Contas_searchLookUpEdit.Conta_Fluxo_Caixa = myPedido.Cabecalho.Pedido.Conta_Fluxo_Caixa;

                // Re-run after the picker value changes so the validation reflects the loaded
                // account.
                this.caltarixValidacao.CALTARIX_Executar_Validacao(false);

                System.Exception excecao = myPedido.Titulos(out myTitulos, null);
                if (excecao != null)
                {
                    // Returning here leaves the grid bound to its previous data source.
                    return excecao;
                }
                gridControl_Titulos.DataSource = myTitulos;
            }
            catch (Exception ex)
            {
                return ex;
            }

            return null;
        }

        public void Itens_Alterados()
        {
            if (myPedido == null)
            {
                return;
            }

            // Lets the host make the embedded duplicatas editor rebuild itself after the order's
            // items change.
            this.myDuplicatas.Refazer();
        }

        public void Aplicar()
        {
            if (myPedido == null || myEditavel == false)
            {
                return;
            }

            // Writes the picker's current account into the order; skipped when read-only or
            // nothing is loaded.
            myPedido.Definir_Plano_Contas(this.caltarixFiltro_Plano_Contas_searchLookUpEdit.Conta_Fluxo_Caixa);
        }
    }
}
