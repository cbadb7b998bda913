/*
 * Edits the general header of a purchase order: branch and billing branch, issue date, supplier
 * and its contacts, buyer, payment terms, carrier, freight type, accounts, cost centers, import
 * currency and the totals. The constructor wires control events to handlers that either adjust
 * other controls on the form or notify the host through CALTARIX_AlterouCampo and
 * CALTARIX_SufixoChanged. Loading a supplier fills payment terms, carrier, freight and contacts
 * from the supplier record, and unloading it clears them. Handlers that need the database open
 * their own connection for that event and close it afterwards. The flags myCarregando and
 * myAjustando_Importacao make the suffix and import handlers skip their work while they are set,
 * so changes made in code do not raise notifications again.
 */
using System;
using CALTARIX.Extensions;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using BriveVan.Componentes.Extensoes;
namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    public partial class uscPedido_Compra_Geral : DevExpress.XtraEditors.XtraUserControl
    {
        private const string cntEventoNotificacaoAtualizarRateios = "Itens_Atualizar_Rateios";
        private BriveVan.Negocios.Compras.Pedido_Compra.Pedido_Compra myPedido_Compra; //NÃO TIRAR !
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Sufixo;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Sufixo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.DateEdit dateEdit_Emissao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Emissao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit_Filial;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filial;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit_Filial_Faturamento;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Fat_Filial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filial_Faturamento;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single caltarixFiltro_Fornecedor_Persistencia_Single;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fornecedor;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Comprador_searchLookUpEdit caltarixFiltro_Comprador_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Comprador;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit caltarixFiltro_Condicao_Pagto_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cond_Pagto;
        private BriveVan.Consultas.Filtros.uscFiltro_Transportadora_Persistencia_Simples uscFiltro_Transportadora_Persistencia_Simples;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Transportadora;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Contato;
        private DevExpress.XtraEditors.TextEdit textEdit_Tipo_Frete;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo_Frete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Frete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Contato;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Contato_Novo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit caltarixFiltro_Plano_Contas_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_PLano_Contas;
        private BriveVan.Componentes.CALTARIXCentroCustoReceita.CALTARIXCentroCustoReceita caltarixCentroCustoReceita;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Centro_Custo;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Dist_Memo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Carteira_Titulos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Tipo_Movimento_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Movimento;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Importado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Moeda;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Pedido_Compra;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Moeda;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Almoxarifado;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fornecedor_Detalhes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem12;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Produtos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit textEdit_Desconto;
        private DevExpress.XtraEditors.TextEdit textEdit_Seguro;
        private DevExpress.XtraEditors.TextEdit textEdit_Despesas_Acessorias;
        private DevExpress.XtraEditors.TextEdit textEdit_Frete;
        private DevExpress.XtraEditors.TextEdit textEdit_ICMS_ST;
        private DevExpress.XtraEditors.TextEdit textEdit_IPI;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.TextEdit textEdit_Total;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Aviso_Criticidade;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox1;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox3;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Frete_Base_IPI;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Ratear_Requisicao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Rateio_CC_Requisicao;
        private DevExpress.XtraEditors.TextEdit textEdit_Cotacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Impo_Cotacao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar_Dados;
        /// <summary>
        /// When true, the suffix Validated handler and the import handlers (quote rate focus loss,
        /// currency change, imported check change) return at once without notifying the host.
        /// </summary>
        private bool myCarregando = false;
        /// <summary>
        /// Assigned from the constructor argument before InitializeComponent and
        /// Inicializar_Componentes run.
        /// </summary>
        private bool myEditavel = false;
        private bool myERP_CPRS_FRETE_DIST_CARR = false;
        /// <summary>
        /// Guard against re-entry for the import notification. The Importado handler sets it before
        /// it changes the currency and quote rate controls, so their own handlers skip
        /// Ajustar_Importacao. Ajustar_Importacao then clears it after raising the event.
        /// </summary>
        private bool myAjustando_Importacao = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Raised after the suffix is validated, and only when the parameter for that suffix has a
        /// non-blank value. InfoString carries that parameter value.
        /// </summary>
        public event System.EventHandler<BriveVan.Objetos.GenericoEventArgs> CALTARIX_SufixoChanged;
        /// <summary>
        /// Each raise fills only the properties that match its eCampo value, such as Fornecedor,
        /// Tipo_Movimento or the Importado, Moeda and Cotacao_Moeda group.
        /// </summary>
        public event System.EventHandler<AlterouCampo_EventArgs> CALTARIX_AlterouCampo;

        /// <summary>
        /// General tab of a purchase order. Changes to branch, issue date, movement type, supplier
        /// and import data are passed to the parent form through CALTARIX_AlterouCampo and the
        /// other notifications wired up in this constructor.
        /// </summary>
        public uscPedido_Compra_Geral(bool bEditavel)
        {
            myEditavel = bEditavel;
            InitializeComponent();
            Inicializar_Componentes();
            // Expenses are spread again when the user leaves the freight, accessory expenses,
            // insurance or discount fields, not on each keystroke. Toggling freight in the IPI
            // base also spreads them again.
            textEdit_Frete.LostFocus += (s, e) => Ratear_Despesas();
            textEdit_Despesas_Acessorias.LostFocus += (s, e) => Ratear_Despesas();
            textEdit_Seguro.LostFocus += (s, e) => Ratear_Despesas();
            textEdit_Desconto.LostFocus += (s, e) => Ratear_Despesas();
            checkEdit_Frete_Base_IPI.CheckedChanged += (s, e) => Ratear_Despesas();
            caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                // The warehouse default is set before the host is told the branch changed.
                Ajustar_Almoxarifado_Por_Filial();
                Invoke_CALTARIX_CarregouFilial();
            };
            dateEdit_Emissao.EditValueChanged += (s, e) => Invoke_CALTARIX_AlterouEmissao();
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                // Passes the newly selected movement type to the host inside the change
                // notification.
                var myAlt = new AlterouCampo_EventArgs(AlterouCampo_EventArgs.eCampo.Tipo_Movimento);
                myAlt.Tipo_Movimento = caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento;
                CALTARIX_AlterouCampo?.Invoke(this, myAlt);
            };
            simpleButton_Fornecedor_Detalhes.Click += (s, e) =>
            {
                // Does nothing while no supplier is loaded. Otherwise it opens the supplier's
                // record by its ID.
                if (caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor != null) Util.Navegacao_Rapida.Abrir_Cadastro_Fornecedor(caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor.ID);
            };
            comboBoxEdit_Sufixo.Validating += (s, e) =>
            {
                // The length check uses the trimmed text, so leading and trailing spaces do not
                // count. Example: "ABC123" has length 6, so Cancel keeps focus on the field and a
                // warning is shown.
                if (comboBoxEdit_Sufixo.Text.Trim().Length > 5)
                {
                    e.Cancel = true;
                    Util.Mensagem.Exibir_Aviso("O sufixo deve possuir no máximo 5 caraceres.");
                }
                // Runs whether or not validation failed, so " AB " is stored as "AB".
                comboBoxEdit_Sufixo.Text = comboBoxEdit_Sufixo.Text.Trim();
            };
            comboBoxEdit_Sufixo.Validated += (s, e) =>
            {
                if (myCarregando) return;
                // The key is built from the suffix. Example: suffix "IMP" gives
                // "ERP_CPRS_SUFX_IMP". The default "" means an unknown suffix yields a blank
                // value, and no event is raised.
                var myChaveParametro = "ERP_CPRS_SUFX_" + comboBoxEdit_Sufixo.Text;
                var myBanco = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                var myParametro = BriveVan.Objetos.clsParametro.Pegar(myBanco, myChaveParametro, "").Valor;
                if (!myParametro.IsNullOrWhiteSpace())
                {
                    var myEvento = new BriveVan.Objetos.GenericoEventArgs();
                    myEvento.InfoString = myParametro;
                    CALTARIX_SufixoChanged?.Invoke(this, myEvento);
                }
                // This closes the connection on the normal path. The handler has no try/finally.
                myBanco.Fechar();
            };
            checkEdit_Fat_Filial.CheckedChanged += (s, e) =>
            {
                // The billing branch lookup is shown only while billing by another branch is
                // checked.
                if (checkEdit_Fat_Filial.Checked)
                {
                    this.layoutControlItem_Filial_Faturamento.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else
                {
                    this.layoutControlItem_Filial_Faturamento.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            };
            checkEdit_Importado.CheckedChanged += (s, e) => CheckEdit_Importado_CheckedChanged(s,e);
            textEdit_Cotacao.LostFocus += (s, e) => {
                // The quote rate is reported when the field loses focus, unless data is loading or
                // an import adjustment is already running.
                if (myCarregando || myAjustando_Importacao) return;
                Ajustar_Importacao();
            };
            comboBoxEdit_Moeda.SelectedIndexChanged += (s, e) => {
                if (myCarregando || myAjustando_Importacao) return;
                Ajustar_Importacao();
            };
            caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += CALTARIXPersistencia_Fornecedor_Carregou;
            caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregar += CALTARIXPersistencia_Fornecedor_Descarregar;
            radioGroup_Tipo_Frete.EditValueChanged += (s, e) =>
            {
                // CIF and FOB fill the description themselves and lock it. Any other option, such
                // as OUTRO, clears the description, unlocks it and focuses it so the user can type
                // the freight terms.
                if (radioGroup_Tipo_Frete.EditValue.ToString() == "CIF")
                {
                    textEdit_Tipo_Frete.ReadOnly = true;
                    textEdit_Tipo_Frete.Text = "CIF";
                }
                else if (radioGroup_Tipo_Frete.EditValue.ToString() == "FOB")
                {
                    textEdit_Tipo_Frete.ReadOnly = true;
                    textEdit_Tipo_Frete.Text = "FOB";
                }
                else
                {
                    textEdit_Tipo_Frete.ReadOnly = false;
                    textEdit_Tipo_Frete.Text = string.Empty;
                    textEdit_Tipo_Frete.Focus();
                }
            };
            simpleButton_Ratear_Requisicao.Click += (s, e) =>
            {
                // Answering No leaves the cost center distribution untouched.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma rateio (ponderado por valor) conforme distribuição informada nas requisições de compra?") == DialogResult.No) return;
                Ratear_CC_Por_Requisicao_Compras();
            };
            simpleButton_Copiar_Dados.Click += (s, e) =>
            {
                // The copy dialog receives the current supplier, which may be null.
                var myForm = new frmPedido_Compra_Copiar(caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor);
                if (myForm.ShowDialog() == DialogResult.OK)
                {
                    // Paired with Util.Trabalho.Descansar in the catch and finally blocks below.
                    Util.Trabalho.Iniciar(true);
                    CALTARIX.ConexaoSqlClient myBanco = null;
                    try
                    {
                        myBanco = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                        var myOrigem = new BriveVan.Objetos.clsPedido_Compra(Util.Sessao.Sessao_Atual, myBanco);
                        // The source order is the one chosen in the dialog. It is loaded in full
                        // before the selected parts are copied.
                        myOrigem.ID = myForm.CALTARIX_UserControl_Copiar.Buoi_ID;
                        myOrigem.Carregar();

                        if (myForm.CALTARIX_UserControl_Copiar.Copiar_Centro_Custo)
                        {
                            // The cost centers are replaced, not merged: the current distribution
                            // is cleared before the source's is added.
                            caltarixCentroCustoReceita.CALTARIX_Limpar();
                            caltarixCentroCustoReceita.CALTARIX_Adicionar(myOrigem.Centros_Custo_Rateio);
                        }
                        if (myForm.CALTARIX_UserControl_Copiar.Copiar_Condicao_Pagto)
                        {
                            caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Condicao_Pagamento = myOrigem.Condicao_Pagamento;
                        }
                        if (myForm.CALTARIX_UserControl_Copiar.Copiar_Tipo_Movimento)
                        {
                            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = myOrigem.Tipo_Movimento;
                        }
                        if (myForm.CALTARIX_UserControl_Copiar.Copiar_Plano_Contas)
                        {
                            caltarixFiltro_Plano_Contas_searchLookUpEdit.Conta_Fluxo_Caixa = myOrigem.Conta_Fluxo_Caixa;
                        }
                        if (myForm.CALTARIX_UserControl_Copiar.Copiar_Tipo_Frete)
                        {
                            // Every freight type other than CIF or FOB, including Outro, is shown
                            // as "OUTRO".
                            if(myOrigem.Tipo_Frete == BriveVan.Objetos.clsPedido_Compra.eTipo_Frete.CIF)
                                this.radioGroup_Tipo_Frete.EditValue = "CIF";
                            else if (myOrigem.Tipo_Frete == BriveVan.Objetos.clsPedido_Compra.eTipo_Frete.FOB)
                                this.radioGroup_Tipo_Frete.EditValue = "FOB";
                            else if (myOrigem.Tipo_Frete == BriveVan.Objetos.clsPedido_Compra.eTipo_Frete.Outro)
                                this.radioGroup_Tipo_Frete.EditValue = "OUTRO";
                            else
                                this.radioGroup_Tipo_Frete.EditValue = "OUTRO";
                            // Setting the radio group first fires its EditValueChanged handler,
                            // which writes "CIF", "FOB" or empty text. Assigning the source
                            // description afterwards restores the source order's own text.
                            this.textEdit_Tipo_Frete.Text = myOrigem.Tipo_Frete_Descricao;
                        }
                        if (myForm.CALTARIX_UserControl_Copiar.Copiar_Transportadora)
                        {
                            // Each copy option applies only its own field. Options left unchecked
                            // keep the current values.
                            uscFiltro_Transportadora_Persistencia_Simples.Transportadora = myOrigem.Transportadora;
                        }
                        if (myForm.CALTARIX_UserControl_Copiar.Copiar_Contato)
                        {
                            comboBoxEdit_Contato.Text = myOrigem.Contato;
                        }


                    }
                    catch (System.Exception ex)
                    {
                        Util.Trabalho.Descansar();
                        Util.Erros.Processar_Erro(ex);
                    }
                    finally
                    {
                        // The connection is closed only if it was opened and is still open, so a
                        // failure while creating it does not cause a second error here.
                        if (myBanco != null && myBanco.Estado_Conexao == ConnectionState.Open) myBanco.Fechar();
                        Util.Trabalho.Descansar();
                    }
                }
            };
        }

        /// <summary>
        /// Turns import mode on or off. Checking enables the currency and quote rate and adds both
        /// to validation. Unchecking locks them, clears the currency, sets the rate to 0 and
        /// removes both from validation. Either way the host is then notified through
        /// Ajustar_Importacao.
        /// </summary>
        private void CheckEdit_Importado_CheckedChanged(object sender, EventArgs e)
        {
            if (myCarregando || myAjustando_Importacao) return;
            // Set before the currency and rate controls are changed below, so their change and
            // focus handlers do nothing. Ajustar_Importacao resets it to false at the end.
            myAjustando_Importacao = true;
            if (checkEdit_Importado.Checked)
            {
                comboBoxEdit_Moeda.ReadOnly = false;
                // Picks the first currency only when none is selected and the list has at least
                // one item. An empty list leaves SelectedIndex at -1.
                if (comboBoxEdit_Moeda.SelectedIndex == -1 && comboBoxEdit_Moeda.Properties.Items.Count > 0) comboBoxEdit_Moeda.SelectedIndex = 0;
                textEdit_Cotacao.ReadOnly = false;
                // The currency and quote rate are checked by validation only while the order is
                // imported.
                caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Moeda);
                caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Cotacao);
            }
            else
            {
                comboBoxEdit_Moeda.ReadOnly = true;
                comboBoxEdit_Moeda.SelectedIndex = -1;
                textEdit_Cotacao.ReadOnly = true;
                // Clearing the rate to 0 matches the 0 that Ajustar_Importacao sends when no
                // currency is selected.
                textEdit_Cotacao.EditValue = 0m;
                caltarixValidacao.CALTARIX_Remover_Controle(comboBoxEdit_Moeda);
                caltarixValidacao.CALTARIX_Remover_Controle(textEdit_Cotacao);
            }
            // Validation runs again after the controls are added or removed, so the displayed
            // state matches the new set.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
            Ajustar_Importacao();
        }

        /// <summary>
        /// Sends the host the imported flag, currency and quote rate. The currency is rebuilt from
        /// the selected combo item's key and description. With no selection, currency is null and
        /// rate is 0. Example: imported unchecked gives SelectedIndex -1, so Moeda is null and
        /// Cotacao_Moeda is 0.
        /// </summary>
        private void Ajustar_Importacao()
        {
            // Held true while the event is raised, so changes the host makes to these controls in
            // its handler do not call back into this method.
            myAjustando_Importacao = true;
            var myAlt = new AlterouCampo_EventArgs(AlterouCampo_EventArgs.eCampo.Importado);
            myAlt.Importado = checkEdit_Importado.Checked;
            if (comboBoxEdit_Moeda.SelectedIndex >= 0)
            {
                myAlt.Moeda = new BriveVan.Objetos.clsMoeda(Util.Sessao.Sessao_Atual) { Pkey = comboBoxEdit_Moeda.CALTARIX_Pegar_Item().Chave, Descricao = comboBoxEdit_Moeda.CALTARIX_Pegar_Item().Descricao };
                // The rate comes from the editor's EditValue, converted to decimal.
                myAlt.Cotacao_Moeda = Convert.ToDecimal(textEdit_Cotacao.EditValue);
            }
            else
            {
                myAlt.Moeda = null;
                myAlt.Cotacao_Moeda = 0;
            }
            CALTARIX_AlterouCampo?.Invoke(this, myAlt);
            myAjustando_Importacao = false;
        }

        /// <summary>
        /// Runs when the supplier is cleared. It empties supplier-derived fields and the contact
        /// list, disables the details and copy buttons, validates again and tells the host the
        /// supplier is now null.
        /// </summary>
        private void CALTARIXPersistencia_Fornecedor_Descarregar(object sender, BriveVan.Componentes.CALTARIXPersistencia.CALTARIXPesistencia_Single_DescarregarEventArgs e)
        {
            memoEdit_Dist_Memo.Text = string.Empty;
            simpleButton_Fornecedor_Detalhes.Enabled = false;
            comboBoxEdit_Contato.Properties.Items.Clear();
            comboBoxEdit_Contato.Text = string.Empty;
            simpleButton_Copiar_Dados.Enabled = false;
            this.caltarixValidacao.CALTARIX_Executar_Validacao(false);

            var myAlt = new AlterouCampo_EventArgs(AlterouCampo_EventArgs.eCampo.Fornecedor);
            myAlt.Fornecedor = null;
            CALTARIX_AlterouCampo?.Invoke(this, myAlt);
        }

        /// <summary>
        /// Runs when a supplier is loaded. It loads the full supplier record and uses its defaults
        /// for payment terms, carrier, freight and freight in the IPI base. It then fills the
        /// contact list and enables the details and copy buttons.
        /// </summary>
        private void CALTARIXPersistencia_Fornecedor_Carregou(object sender, EventArgs e)
        {
            simpleButton_Fornecedor_Detalhes.Enabled = true;

            var myBanco = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            var myFornecedor = new BriveVan.Objetos.clsFornecedor(Util.Sessao.Sessao_Atual, myBanco);
            myFornecedor.ID = this.caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor.ID;
            myFornecedor.Carregar();

            var myAlt = new AlterouCampo_EventArgs(AlterouCampo_EventArgs.eCampo.Fornecedor);
            myAlt.Fornecedor = caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor;
            // The host is notified of the new supplier before the supplier's defaults are written
            // into the other controls.
            CALTARIX_AlterouCampo?.Invoke(this, myAlt);                   

            // A default replaces the current payment terms or carrier only when the supplier has
            // one. Null keeps what is on screen.
            if (myFornecedor.Condicao_Pagamento != null) caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Condicao_Pagamento = myFornecedor.Condicao_Pagamento;
            if (myFornecedor.Transportadora != null) uscFiltro_Transportadora_Persistencia_Simples.Transportadora = myFornecedor.Transportadora;
            // Freight is set only when the supplier has a non-blank freight type. Any value other
            // than CIF or FOB selects OUTRO, and the raw value is written as the description after
            // the radio handler has run.
            if (!myFornecedor.Tipo_Frete.IsNullOrWhiteSpace())
            {
                if (myFornecedor.Tipo_Frete == "CIF" || myFornecedor.Tipo_Frete == "FOB")
                {
                    radioGroup_Tipo_Frete.EditValue = myFornecedor.Tipo_Frete;
                }
                else
                {                    
                    radioGroup_Tipo_Frete.EditValue = "OUTRO";
                }
                textEdit_Tipo_Frete.Text = myFornecedor.Tipo_Frete;
            }
            // Unlike the other defaults, this one is always applied from the supplier, whether
            // true or false.
            checkEdit_Frete_Base_IPI.Checked = myFornecedor.Frete_na_Base_IPI;

            // Contacts come from the first table the stored procedure returns, keyed by the
            // supplier ID, with each row's cont_desc used as a list item.
            var mySP = new CALTARIX.Stored_Procedure("sp_uscPedido_Compra_Geral_Carregar_Contatos");
            mySP.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor.ID);
            myBanco.Carregar_Stored_Procedure(mySP);
            // BeginUpdate and EndUpdate group the clear and the adds into one list update.
            comboBoxEdit_Contato.Properties.BeginUpdate();
            comboBoxEdit_Contato.Properties.Items.Clear();
            foreach (DataRow myRow in mySP.Retorno_DataSet.Tables[0].Rows)
            {
                comboBoxEdit_Contato.Properties.Items.Add(myRow["cont_desc"].ToString());
            }
            comboBoxEdit_Contato.Properties.EndUpdate();
            // The first contact is selected when the supplier has any contacts. With none, no item
            // is selected.
            if (comboBoxEdit_Contato.Properties.Items.Count > 0) comboBoxEdit_Contato.SelectedIndex = 0;
            myBanco.Fechar();
            // Copying from another order is allowed only once a supplier is loaded. Unloading the
            // supplier disables it again.
            simpleButton_Copiar_Dados.Enabled = true;
            this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// When the parameter ERP_CPRS_ALMX_BY_SITE is nonzero, loads the selected branch and sets
        /// the warehouse lookup to that branch's default warehouse. The parameter defaults to "0"
        /// when it is missing. Convert.ToBoolean treats any nonzero int as true, so 1 or 2 turn
        /// this on and 0 turns it off.
        /// </summary>
        private void Ajustar_Almoxarifado_Por_Filial()
        {
            CALTARIX.ConexaoSqlClient myBanco = null;
            try
            {
                myBanco = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                int myAlmx_Trabalha_Filiais = BriveVan.Objetos.clsParametro.Pegar(myBanco, "ERP_CPRS_ALMX_BY_SITE", "0").Valor.CALTARIX_ToInt32();
                if (Convert.ToBoolean(myAlmx_Trabalha_Filiais))
                {
                    var myFilial = new BriveVan.Objetos.clsFilial(Util.Sessao.Sessao_Atual, myBanco);
                    myFilial.ID = caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial.ID;
                    // The warehouse is changed only when the branch record loads. Otherwise the
                    // current warehouse stays.
                    if (myFilial.Carregar())
                    {
                        if (myFilial != null) this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = new BriveVan.Objetos.clsAlmoxarifado { Pkey = myFilial.Almoxarifado_Padrao_ID };
                    }
                }
                // The connection is closed here on success, and finally closes it only if it is
                // still open. Any exception from the lookup is discarded, so the warehouse
                // selection stays as it was.
                myBanco.Fechar();
            }
            catch
            {

            }
            finally
            {
                if (myBanco != null && myBanco.Estado_Conexao == ConnectionState.Open) myBanco.Fechar();
            }
        }
    }
}
