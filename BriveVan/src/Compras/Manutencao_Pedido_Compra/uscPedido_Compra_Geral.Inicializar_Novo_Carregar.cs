/*
 * Sets up and fills the header panel of a purchase order editor. Inicializar_Componentes loads the
 * lookup lists from the database and applies parameter-driven defaults; then, depending on
 * myEditavel, it either registers required-field validation or locks the controls. Novo and
 * Carregar take an order and attach Itens_PropertyChanged to its item collection, so each item
 * notification recomputes freight, expense proration and the header totals. Novo fills defaults
 * for a new order, Duplicar resets the number and issue date for a copy, and Carregar runs
 * _Carregar with myCarregando set. Field changes reach listeners through CALTARIX_AlterouCampo.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout.Utils;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Componentes;
using BriveVan.Componentes.Filtros;
using BriveVan.Componentes.CALTARIXCentroCustoReceita;
using BriveVan.Componentes.Extensoes;
using BriveVan.Consultas.Filtros;
using BriveVan.Negocios;
using BriveVan.Negocios.Compras;
using BriveVan.Negocios.Compras.Pedido_Compra;
using BriveVan.Negocios.Fiscal.Tipo_Movimento;
using CALTARIX.Dominio;
using CALTARIX.Extensions;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    public partial class uscPedido_Compra_Geral : XtraUserControl
    {
        #region ===================================================== INICIALIZAR / INICIALIZAR_COMPONENTES

        /// <summary>
        /// Must run after myEditavel is set, since the final branch depends on it. One connection
        /// serves every lookup and parameter read and is closed before the almoxarifado adjustment
        /// and the validation setup.
        /// </summary>
        private void Inicializar_Componentes() {
            simpleLabelItem_Aviso_Criticidade.Visibility = LayoutVisibility.Never;
            simpleButton_Copiar_Dados.Enabled = false;
            simpleButton_Fornecedor_Detalhes.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Detalhar);
            simpleButton_Fornecedor_Detalhes.Enabled = false;

            ConexaoSqlClient cnx = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // Filial
            caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Carregar(cnx);
            // The branch starts as the logged-in user's current branch, with no "all" option
            // offered.
            caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial = Util.Logon.Filial_Atual;

            caltarixFiltro_Filial_searchLookUpEdit_Filial_Faturamento.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Filial_searchLookUpEdit_Filial_Faturamento.CALTARIX_Carregar(cnx);
            // The billing branch list is loaded but hidden; Novo can fill it from the order.
            layoutControlItem_Filial_Faturamento.Visibility = LayoutVisibility.Never;

            // Moeda
            comboBoxEdit_Moeda.CALTARIX_Carregar_Moeda(cnx, false, string.Empty, clsMoeda.eCarregarTodosOpt.Todos);
            comboBoxEdit_Moeda.ReadOnly = true;

            // Tipo Pedido Compra
            comboBoxEdit_Tipo_Pedido_Compra.CALTARIX_Carregar_Tipo_Pedido_Compra(cnx, true, "<NÃO DEFINIDO>");

            // Comprador
            caltarixFiltro_Comprador_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Comprador_searchLookUpEdit.CALTARIX_Carregar(cnx);

            // Condição Pagto
            caltarixFiltro_Condicao_Pagto_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Condicao_Pagto_searchLookUpEdit.CALTARIX_Carregar(cnx, CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit.eModo.Apenas_Compra, false);

            // Plano Contas
            caltarixFiltro_Plano_Contas_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Plano_Contas_searchLookUpEdit.CALTARIX_Carregar(cnx, CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar);

            // Carteira do Título
            comboBoxEdit_Carteira_Titulos.CALTARIX_Carregar_Carteira_Titulo(cnx, true, string.Empty);

            // Tipo de Movimento
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Buscar = true;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Movimento_Disponivel_Pedido_Compra = Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Carregar(cnx, false);

            // Almoxarifado
            caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Carregar(cnx, null);

            // The parameter value has its braces stripped before use, so "{X1}" becomes "X1". A
            // blank or whitespace-only result leaves the almoxarifado unselected; otherwise a new
            // clsAlmoxarifado carrying only that Pkey is selected.
            string almox = clsParametro.Pegar(cnx, "BUYO_ALMX_DEFAULT", "").Valor;
            almox = almox.Replace("{", "").Replace("}", "");
            if (!almox.IsNullOrWhiteSpace())
                caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = new clsAlmoxarifado(null) { Pkey = almox };

            // Sufixo
            List<string> sufixos = clsPedido_Compra.Pegar_Sufixos(cnx);
            // Suffixes are appended to the list as returned, without clearing it first, so running
            // this again would add them a second time.
            foreach (string sufixo in sufixos) {
                comboBoxEdit_Sufixo.Properties.Items.Add(sufixo);
            }
            // Every change of suffix is forwarded to CALTARIX_AlterouCampo with the suffix text.
            comboBoxEdit_Sufixo.EditValueChanged += (s, e) => {
                AlterouCampo_EventArgs args = new AlterouCampo_EventArgs(AlterouCampo_EventArgs.eCampo.Sufixo);
                args.Sufixo = comboBoxEdit_Sufixo.Text;
                CALTARIX_AlterouCampo?.Invoke(this, args);
            };

            // Emissão
            dateEdit_Emissao.DateTime = cnx.Pegar_Data_Servidor();
            string param_DocendEDIT = clsParametro.Pegar(cnx, "BUYO_ALLOW_EDIT_EMISSAO", "").Valor;
            // The issue date stays editable only when the parameter is exactly "1"; any other
            // value, including the empty default, makes it read-only.
            dateEdit_Emissao.ReadOnly = param_DocendEDIT == "1" ? false : true;

            // Comprador responsavel (carrega com o funcionário logado)
            caltarixFiltro_Comprador_searchLookUpEdit.Funcionario = Util.Logon.Usuario_Logado.Funcionario;

            // Campos Numéricos
            textEdit_Total_Produtos.CALTARIX_Ajustar_Campo_Numerico(true);
            // Products, IPI, ICMS ST and grand total are read-only because Itens_PropertyChanged
            // computes them; freight, expenses, insurance and discount stay editable.
            textEdit_Total_Produtos.ReadOnly = true;
            textEdit_IPI.CALTARIX_Ajustar_Campo_Numerico(true);
            textEdit_IPI.ReadOnly = true;
            textEdit_ICMS_ST.CALTARIX_Ajustar_Campo_Numerico(true);
            textEdit_ICMS_ST.ReadOnly = true;
            textEdit_Frete.CALTARIX_Ajustar_Campo_Numerico(true);
            textEdit_Despesas_Acessorias.CALTARIX_Ajustar_Campo_Numerico(true);
            textEdit_Seguro.CALTARIX_Ajustar_Campo_Numerico(true);
            textEdit_Desconto.CALTARIX_Ajustar_Campo_Numerico(true);
            textEdit_Total.CALTARIX_Ajustar_Campo_Numerico(true);
            textEdit_Total.ReadOnly = true;

            // Cotação
            textEdit_Cotacao.EditValue = 0M;
            // The exchange rate starts at zero, shows four decimals and cannot be typed in.
            textEdit_Cotacao.CALTARIX_Ajustar_Campo_Numerico(true, "N4");
            textEdit_Cotacao.ReadOnly = true;

            // Read once here and kept in a field; Itens_PropertyChanged uses it to decide whether
            // freight is derived from a percentage.
            myERP_CPRS_FRETE_DIST_CARR = clsParametro.Pegar(cnx, "ERP_CPRS_FRETE_DIST_CARR", "0").Valor.ToString() == "1";

            // Only decides whether the contact becomes a required field below.
            bool param_ERP_CPRS_CONTATO_OBRIG = clsParametro.Pegar(cnx, "ERP_CPRS_CONTATO_OBRIG", "0").Valor.ToString() == "1";

            cnx.Fechar();

            // Executa os eventos EditValueChanged
            Ajustar_Almoxarifado_Por_Filial();

            // In edit mode each required control is registered with its layout caption as the
            // display name, and contact is added only when the parameter asks for it.
            if (myEditavel) {
                // Validação de Campos Obrigatórios
                caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Emissao, layoutControlItem_Emissao.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Controle_SearchLookUpEdit, layoutControlItem_Filial.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single, layoutControlItem_Fornecedor.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Comprador_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, layoutControlItem_Comprador.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Condicao_Pagto_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, layoutControlItem_Cond_Pagto.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(uscFiltro_Transportadora_Persistencia_Simples.Controle_Persistencia_Simples, layoutControlItem_Transportadora.Text);
                if (param_ERP_CPRS_CONTATO_OBRIG)
                    caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Contato, layoutControlItem_Contato.Text);

                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Plano_Contas_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, layoutControlItem_PLano_Contas.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixCentroCustoReceita.CALTARIX_Controle_ComboBoxEdit, layoutControlItem_Centro_Custo.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, layoutControlItem_Tipo_Movimento.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Almoxarifado_searchLookUpEdit.Controle_SearchLookUpEdit, layoutControlItem_Almoxarifado.Text);
                // Runs the validator after every control has been registered.
                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            } else {
                // In read-only mode the copy button is hidden and text edits, buttons, combos,
                // lookups, checkboxes, radio groups and persistence controls are all locked.
                this.simpleButton_Copiar_Dados.Visible = false;
                this.CALTARIX_Bloquear_Controles_TextEdit(true);
                this.CALTARIX_Bloquear_Controles_SimpleButton(true);
                this.CALTARIX_Bloquear_Controles_ComboBoxEdit(true);
                this.CALTARIX_Bloquear_Controles_SearchLookUpEdit(true);
                this.CALTARIX_Bloquear_Controles_CheckEdit(true);
                this.CALTARIX_Bloquear_Controles_RadioGroup(true);
                this.CALTARIX_Bloquear_Controles_Persistencia(true);
            }
        }

        #endregion

        #region ===================================================== PROPRIEDADES

        #endregion

        #region ===================================================== EVENTOS

        #region ===================================================== EVENTOS / CALTARIX_AlterouCampo
        /// <summary>
        /// Raises CALTARIX_AlterouCampo for the branch field with the branch currently selected, so
        /// callers can push it to listeners on demand.
        /// </summary>
        public void Invoke_CALTARIX_CarregouFilial() {
            AlterouCampo_EventArgs args = new AlterouCampo_EventArgs(AlterouCampo_EventArgs.eCampo.Filial);
            args.Filial = caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial;
            CALTARIX_AlterouCampo?.Invoke(this, args);
        }
        /// <summary>
        /// Raises CALTARIX_AlterouCampo for the issue date with the value currently in the editor.
        /// </summary>
        public void Invoke_CALTARIX_AlterouEmissao() {
            AlterouCampo_EventArgs args = new AlterouCampo_EventArgs(AlterouCampo_EventArgs.eCampo.Emissao);
            args.Emissao = dateEdit_Emissao.DateTime;
            CALTARIX_AlterouCampo?.Invoke(this, args);
        }
        #endregion

        #region ===================================================== EVENTOS / PEDIDO_COMPRA_ITENS_PROPERTYCHANGED

        /// <summary>
        /// Recomputes the header from the item list on each item-collection notification. The
        /// products total is summed first, because both the freight percentage and the grand total
        /// use it.
        /// </summary>
        public void Itens_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            decimal total = myPedido_Compra.Itens.Itens.Sum(item => item.GridCol_Total_Produto);
            // Freight is recalculated only for an "Itens" notification and only when the
            // freight-distribution parameter was "1" at initialization.
            if (e.PropertyName == "Itens") {
                if (myERP_CPRS_FRETE_DIST_CARR) {
                    ConexaoSqlClient cnx = null;
                    try {
                        cnx = new ConexaoSqlClient(Util.Logon.String_Conexao);
                        decimal param_frete_perc = 0M;
                        if (uscFiltro_Transportadora_Persistencia_Simples.Transportadora != null) {
                            // The carrier's freight percentage is read first, with single quotes
                            // in its ID doubled inside the SQL literal.
                            param_frete_perc = Convert.ToDecimal((cnx.Pegar_Campo("SELECT carr_buyo_frete_perc FROM Carrier WHERE carr_pkey = '" + Convert.ToString((object)uscFiltro_Transportadora_Persistencia_Simples.Transportadora.ID).Replace("'", "''") + "'")).ToString());
                            if (param_frete_perc > 0M) {
                                // Example: products 333.33 at 1.5% gives 4.99995, which rounds
                                // away from zero to 5.00.
                                this.textEdit_Frete.EditValue = Math.Round((total * param_frete_perc) / 100, 2, MidpointRounding.AwayFromZero);
                            }
                        }
                        // The supplier's percentage is consulted only when there is no carrier or
                        // the carrier's percentage was zero. A positive percentage from either
                        // source overwrites the freight field; otherwise the typed freight is
                        // kept.
                        if (param_frete_perc == 0) {
                            if (caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor != null) {
                                param_frete_perc = Convert.ToDecimal((cnx.Pegar_Campo("SELECT dist_buyo_frete_perc FROM Distributor WHERE dist_pkey = '" + Convert.ToString((object)caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor.ID).Replace("'", "''") + "'")).ToString());
                                if (param_frete_perc > 0M) {
                                    this.textEdit_Frete.EditValue = Math.Round((total * param_frete_perc) / 100, 2, MidpointRounding.AwayFromZero);
                                }
                            }
                        }
                    } catch (Exception ex) {
                        // Errors are reported and not rethrown, so the totals below are still
                        // recalculated with whatever freight is in the field.
                        Util.Erros.Processar_Erro(ex);
                    } finally {
                        // Closes only a connection that was created and is still open, which
                        // covers failures during construction or a query.
                        if (cnx != null && cnx.Estado_Conexao == ConnectionState.Open)
                            cnx.Fechar();
                    }
                }
            }
            // Expenses are prorated for every notification except the one named by
            // cntEventoNotificacaoAtualizarRateios, which only refreshes the totals.
            if (e.PropertyName != cntEventoNotificacaoAtualizarRateios)
                Ratear_Despesas();
            decimal icms_st = myPedido_Compra.Itens.Itens.Sum(item => item.GridCol_ICMS_ST_Valor);
            decimal ipi = myPedido_Compra.Itens.Itens.Sum(item => item.GridCol_IPI_Valor);
            // Convert.ToDecimal turns a null EditValue into 0, so empty header fields add nothing.
            decimal frete = Convert.ToDecimal(textEdit_Frete.EditValue);
            decimal despesas = Convert.ToDecimal(textEdit_Despesas_Acessorias.EditValue);
            decimal seguro = Convert.ToDecimal(textEdit_Seguro.EditValue);
            decimal desconto = Convert.ToDecimal(textEdit_Desconto.EditValue);
            // Example: products 1000, ICMS ST 50, IPI 100, freight 30, expenses 10, insurance 5
            // and discount 20 give 1175.
            decimal total_cabecalho = (total + icms_st + ipi + frete + despesas + seguro) - desconto;

            // Total dos produtos
            textEdit_Total_Produtos.EditValue = total;

            // Total ICMS ST
            textEdit_ICMS_ST.EditValue = icms_st;

            // Total IPI
            textEdit_IPI.EditValue = ipi;

            // Total Pedido Compra
            textEdit_Total.EditValue = total_cabecalho;
        }
        #endregion

        #endregion

        #region ===================================================== METODOS

        /// <summary>
        /// Sets the date and explicitly raises the issue-date change, unlike the direct date
        /// assignments in Inicializar_Componentes and Duplicar.
        /// </summary>
        public void Definir_Data_Emissao(DateTime data) {
            dateEdit_Emissao.DateTime = data;
            Invoke_CALTARIX_AlterouEmissao();
        }

        /// <summary>
        /// The item handler is attached before any field is filled, so later changes to the item
        /// list update the totals.
        /// </summary>
        public void Novo(Pedido_Compra pedido_compra) {
            myPedido_Compra = pedido_compra;
            myPedido_Compra.Itens.PropertyChanged += Itens_PropertyChanged;

            // This connection is used only to read the document-number parameter and is closed
            // right after.
            ConexaoSqlClient cnx = new ConexaoSqlClient(Util.Logon.String_Conexao);
            textEdit_Codigo.Text = string.Empty;

            string param_DocEDIT = clsParametro.Pegar(cnx, "BUYO_ALLOW_DOC_EDIT", "").Valor;
            // The order number starts empty and can be typed only when the parameter is exactly
            // "1".
            textEdit_Codigo.ReadOnly = param_DocEDIT == "1" ? false : true;
            cnx.Fechar();

            // Adds the default cost center with no branch given; the customization branch below
            // clears it and adds the branch's default instead.
            caltarixCentroCustoReceita.CALTARIX_Adicionar_CC_Padrao(null);

            // A new order starts with CIF freight.
            radioGroup_Tipo_Frete.EditValue = "CIF";

            Pedido_Compra_Cabecalho cab = myPedido_Compra.Cabecalho;

            // Only the non-null values in the order's header replace what Inicializar_Componentes
            // selected.
            if (cab.Pedido.Condicao_Pagamento != null)
                caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Condicao_Pagamento = cab.Pedido.Condicao_Pagamento;

            if (cab.Pedido.Conta_Fluxo_Caixa != null)
                caltarixFiltro_Plano_Contas_searchLookUpEdit.Conta_Fluxo_Caixa = cab.Pedido.Conta_Fluxo_Caixa;

            if (cab.Pedido.Transportadora != null)
                uscFiltro_Transportadora_Persistencia_Simples.Transportadora = cab.Pedido.Transportadora;

            if (cab.Pedido.Fornecedor != null) {
                caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor = cab.Pedido.Fornecedor;
            }

            // For this one customization ID, values prefilled from the order are also locked, so
            // the user cannot change supplier, branch, billing branch, order type or movement type
            // that came with it.
            if (Util.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI") {
                if(cab.Pedido.Fornecedor != null) {
                    caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = true;
                }
                if (cab.Pedido.Filial != null) {
                    caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial = cab.Pedido.Filial;
                    caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;
                    caltarixCentroCustoReceita.CALTARIX_Limpar();
                    caltarixCentroCustoReceita.CALTARIX_Adicionar_CC_Padrao(cab.Pedido.Filial);
                }
                if (cab.Pedido.Filial_Faturamento != null) {
                    // The billing-branch checkbox is checked whenever the order brings a billing
                    // branch.
                    checkEdit_Fat_Filial.Checked = true;
                    caltarixFiltro_Filial_searchLookUpEdit_Filial_Faturamento.Filial = cab.Pedido.Filial_Faturamento;
                    caltarixFiltro_Filial_searchLookUpEdit_Filial_Faturamento.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;
                }
                if (cab.Pedido.Tipo_Pedido_Compra != null) {
                    comboBoxEdit_Tipo_Pedido_Compra.CALTARIX_Posicionar_Item(cab.Pedido.Tipo_Pedido_Compra.ID, -1);
                    comboBoxEdit_Tipo_Pedido_Compra.ReadOnly = true;
                }
                if (cab.Pedido.Tipo_Movimento != null) {
                    caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = cab.Pedido.Tipo_Movimento;
                    caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;
                }
            }

            // The requisition cost-center proration item is hidden unless at least one item has a
            // non-blank requisition key. The loop stops at the first such item.
            layoutControlItem_Rateio_CC_Requisicao.Visibility = LayoutVisibility.Never;
            if (pedido_compra.Itens.Itens.Count > 0) {
                foreach(Pedido_Compra_Item item in pedido_compra.Itens.Itens) {
                    if (!item.Item.Vincular_Requisicao_requ_pkey.IsNullOrWhiteSpace()) {
                        layoutControlItem_Rateio_CC_Requisicao.Visibility = LayoutVisibility.Always;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Prepares the loaded order to be saved as a copy. It clears the number and applies the
        /// same edit parameter as Novo, shows the suffix and makes it editable, and resets the
        /// issue date to the server date under the same read-only rule as Inicializar_Componentes.
        /// </summary>
        public void Duplicar() {
            ConexaoSqlClient cnx = new ConexaoSqlClient(Util.Logon.String_Conexao);
            textEdit_Codigo.Text = string.Empty;

            string param_DocEDIT = clsParametro.Pegar(cnx, "BUYO_ALLOW_DOC_EDIT", "").Valor;
            textEdit_Codigo.ReadOnly = param_DocEDIT == "1" ? false : true;

            layoutControlItem_Sufixo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            comboBoxEdit_Sufixo.ReadOnly = false;

            dateEdit_Emissao.DateTime = cnx.Pegar_Data_Servidor();
            string param_DocendEDIT = clsParametro.Pegar(cnx, "BUYO_ALLOW_EDIT_EMISSAO", "").Valor;
            dateEdit_Emissao.ReadOnly = param_DocendEDIT == "1" ? false : true;
            cnx.Fechar();
        }

        /// <summary>
        /// Returns the exception instead of throwing it, and returns null on success. myCarregando
        /// is true while _Carregar fills the controls.
        /// </summary>
        public Exception Carregar(Pedido_Compra pedido_compra) {
            try {
                myPedido_Compra = pedido_compra;
                myPedido_Compra.Itens.PropertyChanged += Itens_PropertyChanged;
                myCarregando = true;
                _Carregar();
                myCarregando = false;
                // Called with null sender and arguments after loading, so the handler applies the
                // loaded checkbox state with myCarregando already false.
                CheckEdit_Importado_CheckedChanged(null, null);

                return null;
            } catch (Exception ex) {
                return ex;
            }
        }

        #endregion
    }
}
