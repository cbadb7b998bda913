/*
 * Builds the general header panel of a sales order. It covers branch, issue date, customer,
 * sellers, type, channel, export currency and read-only tax and total fields. The constructor
 * stores the edit flag and fills the lookups from the database through Inicializar_Componentes. It
 * then attaches the branch, customer, button and export handlers and, only when editable, calls
 * Ligar_Edicao. The fields myPedido, myCarregando and myEditavel are shared by the handlers and
 * decide when a change is pushed into the order through Aplicar. In edit mode, required fields are
 * registered for validation; otherwise almost every control is locked.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Global;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda {
    public partial class uscPedido_Venda_Geral : DevExpress.XtraEditors.XtraUserControl {

        public event EventHandler CALTARIX_Itens_Recalculados;
        /// <summary>
        /// Order this panel works on; it stays null until assigned, so every handler that calls
        /// Aplicar checks it first.
        /// </summary>
        Negocios.Vendas.Pedidos.Pedido_Venda myPedido = null;
        /// <summary>
        /// While true, the export checkbox handler does not change the order's currency, so values
        /// set by code are not written back as user edits.
        /// </summary>
        bool myCarregando = false;
        /// <summary>
        /// Fixed at construction; it chooses between validation setup and full locking, and gates
        /// every handler that changes the order.
        /// </summary>
        bool myEditavel = false;

        private System.ComponentModel.IContainer components;

        public uscPedido_Venda_Geral(bool bEditavel) {
            // Must be set before Inicializar_Componentes, which branches on this flag.
            myEditavel = bEditavel;
            InitializeComponent();
            Inicializar_Componentes();

            // Attached after Inicializar_Componentes, so setting Filial during initialization does
            // not run this handler; the series and movement type loads are called directly there
            // instead.
            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) => {
                Carregar_Serie();
                Carregar_Tipo_Movimento();
                Trocar_Filial();
            };

            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) => {
                Carregar_Cliente();
            };
            // The customer stays loaded only in edit mode.
            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Manter_Carregado = myEditavel;
            // Restricts the customer search with the WHERE complement built for the Pedido
            // document kind.
            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Complemento_WHERE_Busca = Negocios.Vendas.Venda_Documento<Negocios.Vendas.Pedidos.Pedido_Venda_Item>.Busca_Cliente_Complemento_WHERE(Negocios.Vendas.Restricao_Vendedor.eDocumento.Pedido);

            simpleButton_Cliente_Novo.Click += (s, e) => {
                Util.Navegacao_Rapida.Abrir_Cadastro_Cliente();
            };
            simpleButton_Cliente_Detalhar.Click += (s, e) => {
                Util.Navegacao_Rapida.Abrir_Cadastro_Cliente_Do_Documento(caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID);
                // After the customer record has been opened, an editable order reloads its
                // customer data through Aplicar.
                if (myEditavel && myPedido != null)
                    Aplicar(() => { return myPedido.Recarregar_Cliente(null); }, false);
            };
            simpleButton_Central.Click += (s, e) => {
                Util.Navegacao_Rapida.Abrir_Central_Informacoes_Cliente(caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID, true, true);
            };
            simpleButton_Limite.Click += (s, e) => {
                Util.Navegacao_Rapida.Abrir_Controle_Credito(caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID, true);
            };

            checkEdit_Exportacao.CheckedChanged += (s, e) => {
                Ajustar_Exportacao();
                // Acts only outside loading, in edit mode, when the box is now unchecked and an
                // order exists; for example myCarregando false and myEditavel true gives !(false
                // || false), which is true.
                if (!(myCarregando || !myEditavel) && !checkEdit_Exportacao.Checked && myPedido != null) {
                    // Currency is cleared with an empty code and 0m only if the order has it
                    // switched on, so unchecking an order without currency does nothing to it.
                    if (myPedido.Moeda_Ligada)
                        Aplicar(() => { return myPedido.Definir_Moeda(string.Empty, 0m, null); }, true);
                }
            };

            // Runs last, after every control is loaded and every handler above is attached.
            if (myEditavel)
                Ligar_Edicao();
        }

        /// <summary>
        /// One connection serves all lookup loads and is closed in finally only when still open. On
        /// error, the exception goes to Processar_Erro and execution continues with the formatting
        /// below, so the panel is still built without its data.
        /// </summary>
        void Inicializar_Componentes() {
            CALTARIX.ConexaoSqlClient myCon = null;
            try {
                myCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(myCon);
                // Preselects the logged-in branch; the branch change handler is not attached yet,
                // so no reload runs here.
                caltarixFiltro_Filial_searchLookUpEdit.Filial = Util.Logon.Filial_Atual;

                dateEdit_Emissao.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                // The default issue date comes from the database server rather than the local
                // clock.
                dateEdit_Emissao.DateTime = myCon.Pegar_Data_Servidor();

                /* Bloqueio de data retroativa */
                if (BriveVan.Objetos.clsParametro.Pegar(myCon, "SELO_SEBU_BLOCK_EMISSAO").Valor == "1") {
                    // Only the parameter value "1" locks the date; any other value leaves it
                    // editable.
                    dateEdit_Emissao.Properties.ReadOnly = true;
                    dateEdit_Emissao.TabStop = false;
                }

                // All four seller lookups load every seller and offer no "all" option, so each
                // must hold a single seller.
                caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Carregar(myCon, CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Todos);

                caltarixFiltro_Vendedor_searchLookUpEdit_02.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Vendedor_searchLookUpEdit_02.CALTARIX_Carregar(myCon, CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Todos);

                caltarixFiltro_Vendedor_searchLookUpEdit_03.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Vendedor_searchLookUpEdit_03.CALTARIX_Carregar(myCon, CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Todos);

                caltarixFiltro_Vendedor_searchLookUpEdit_04.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Vendedor_searchLookUpEdit_04.CALTARIX_Carregar(myCon, CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Todos);

                comboBoxEdit_Tipo.CALTARIX_Carregar_Tipo_Pedido_Venda(myCon, true);
                comboBoxEdit_Canal.CALTARIX_Carregar_Canal_de_Captacao(myCon, true);

                comboBoxEdit_Moeda.CALTARIX_Carregar_Moeda(myCon, false);
                // The currency is never typed here; it only changes through the order.
                comboBoxEdit_Moeda.ReadOnly = true;
                // Called directly because the checkbox handler that normally does this is not
                // attached yet.
                Ajustar_Exportacao();

                // Direct calls stand in for the branch change handler, which is attached only
                // after this method returns.
                Carregar_Serie();
                Carregar_Tipo_Movimento();
            } catch (Exception ex) {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            } finally {
                if (myCon != null && myCon.Estado_Conexao == ConnectionState.Open)
                    myCon.Fechar();
            }

            // Set outside the try block, so this still applies when the database loads fail.
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            // The customer shortcuts start disabled. Their click handlers read CALTARIX_Cliente.ID,
            // which needs a loaded customer.
            simpleButton_Cliente_Detalhar.Enabled = false;
            simpleButton_Central.Enabled = false;
            simpleButton_Limite.Enabled = false;

            // The exchange rate shows four decimals; the money fields below show two.
            textEdit_EX_Cotacao.CALTARIX_Ajustar_Campo_Numerico(true, "#,##0.0000");
            textEdit_EX_DA.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_EX_Frete.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_EX_Seguro.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            textEdit_ICMS_BC.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_ICMS_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_ICMS_ST_BC.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_ICMS_ST_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_IPI_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Frete.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Desconto.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_DA.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Seguro.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            textEdit_Total_Produtos.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Total_Servicos.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Total_Geral.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            textEdit_IBS_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_CBS_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            textEdit_DIFAL_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_ISS_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_ISS_Retido_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Total_Moeda.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            // Computed totals are skipped by the Tab key.
            foreach (DevExpress.XtraEditors.TextEdit caltarixCampo in Campos_Totais())
                caltarixCampo.TabStop = false;
            textEdit_Orcamento_Origem.TabStop = false;

            // DIFAL, IBS and CBS are shown but, as the tooltips state, are not part of the total.
            textEdit_DIFAL_Valor.ToolTip = "Diferencial de alíquota do ICMS (ICMS e FCP da partilha) na venda a não contribuinte de outra UF. Não integra o total.";
            textEdit_IBS_Valor.ToolTip = "IBS da reforma tributária. Em 2026 não integra o total.";
            textEdit_CBS_Valor.ToolTip = "CBS da reforma tributária. Em 2026 não integra o total.";
            textEdit_ICMS_ST_Valor.ToolTip = "ICMS-ST com o FCP-ST somado.";
            textEdit_ISS_Retido_Valor.ToolTip = "ISSQN retido pelo cliente. Sai do valor das duplicatas.";
            dateEdit_Faturamento_Programado.ToolTip = "Data a partir da qual o pedido pode ser faturado. Vazio fatura quando estiver liberado.";

            simpleButton_Resumo_Tributos.Click += (s, e) => { Abrir_Resumo_Tributos(); };

            // In edit mode, six required controls are registered under their layout labels and
            // validated once. The observations memo stays read-only even here, and the early
            // return skips the locking below.
            if (myEditavel) {
                caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Emissao, this.layoutControlItem_Emissao.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, this.layoutControlItem_Filial.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single, this.layoutControlItem_Cliente.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, this.layoutControlItem_Tipo_Movimento.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Serie, this.layoutControlItem_Serie.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Controle_SearchLookUpEdit, this.layoutControlItem_Vendedor_01.Text);

                caltarixValidacao.CALTARIX_Executar_Validacao();

                memoEdit_Observacoes.Properties.ReadOnly = true;
                memoEdit_Observacoes.TabStop = false;
                return;
            }

            // Read-only mode locks every control family.
            this.CALTARIX_Bloquear_Controles_TextEdit(true);
            this.CALTARIX_Bloquear_Controles_MemoEdit(true);
            this.CALTARIX_Bloquear_Controles_DateEdit(true);
            this.CALTARIX_Bloquear_Controles_SimpleButton(true);
            this.CALTARIX_Bloquear_Controles_ComboBoxEdit(true);
            this.CALTARIX_Bloquear_Controles_SearchLookUpEdit(true);
            this.CALTARIX_Bloquear_Controles_CheckEdit(true);
            this.CALTARIX_Bloquear_Controles_RadioGroup(true);
            this.CALTARIX_Bloquear_Controles_Persistencia(true);
            // The tax summary button is re-enabled after the lock so a read-only order can still
            // open it.
            simpleButton_Resumo_Tributos.Enabled = true;
        }
    }
}
