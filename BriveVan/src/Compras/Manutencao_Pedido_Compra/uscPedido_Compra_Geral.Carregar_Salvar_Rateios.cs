/*
 * Moves a purchase order header between the model object myPedido_Compra and this control's
 * editors, and spreads header-level freight, accessory expenses, insurance and discount over the
 * order's items in proportion to each item's product total. _Carregar fills the editors from
 * Cabecalho.Pedido and the item aggregates, then calls Ratear_Despesas and runs validation; Salvar
 * later reads the same editors back into the header. Ratear_Despesas takes its four amounts from
 * the text editors, not from the model, so those editors must hold the right values before it
 * runs. Ratear_CC_Por_Requisicao_Compras rebuilds the cost-center percentages from the splits of
 * the purchase requisitions linked to the items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX.Extensions;
using CALTARIX.Winforms;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Negocios.Compras.Pedido_Compra.Pedido_Compra_Item;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    public partial class uscPedido_Compra_Geral : DevExpress.XtraEditors.XtraUserControl
    {
        #region [ CALTARIX_Metodos ]

        /// <summary>
        /// Fills every header editor from myPedido_Compra, locks the fields that identify the
        /// order, and ends by spreading the expense values over the items and running validation.
        /// </summary>
        private void _Carregar()
        {
            BriveVan.Negocios.Compras.Pedido_Compra.Pedido_Compra_Cabecalho Cabecalho = myPedido_Compra.Cabecalho;

            // Number and suffix are shown read-only, and the suffix row is hidden from the layout,
            // so an existing order's identity cannot be changed here.
            textEdit_Codigo.Text = Cabecalho.Pedido.Numero;
            textEdit_Codigo.ReadOnly = true;
            comboBoxEdit_Sufixo.Text = Cabecalho.Pedido.Sufixo;
            comboBoxEdit_Sufixo.ReadOnly = true;
            layoutControlItem_Sufixo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            dateEdit_Emissao.DateTime = Cabecalho.Pedido.Data_Emissao;
            CALTARIX.ConexaoSqlClient _conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The emission date stays editable only when parameter BUYO_ALLOW_EDIT_EMISSAO holds
            // exactly "1"; any other value leaves the editor read-only. The connection is opened
            // just for this lookup and closed right after.
            dateEdit_Emissao.ReadOnly = (BriveVan.Objetos.clsParametro.Pegar(_conexao, "BUYO_ALLOW_EDIT_EMISSAO").Valor == "1") == false;
            _conexao.Fechar();

            caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial = Cabecalho.Pedido.Filial;
            // The issuing branch is set first and then its lookup is locked.
            caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;

            // The billing-branch checkbox is only turned on here; when the order has no billing
            // branch the checkbox and lookup are not touched.
            if (Cabecalho.Pedido.Filial_Faturamento != null)
            {
                checkEdit_Fat_Filial.Checked = true;
                caltarixFiltro_Filial_searchLookUpEdit_Filial_Faturamento.Filial = Cabecalho.Pedido.Filial_Faturamento;
            }

            checkEdit_Importado.Checked = Cabecalho.Pedido.Importado;

            // The currency is positioned only for imported orders; otherwise the combo keeps
            // whatever selection it already had.
            if (Cabecalho.Pedido.Importado)
                comboBoxEdit_Moeda.CALTARIX_Posicionar_Item(Cabecalho.Pedido.Moeda.Pkey);

            if (Cabecalho.Pedido.Tipo_Pedido_Compra != null)
                comboBoxEdit_Tipo_Pedido_Compra.CALTARIX_Posicionar_Item(Cabecalho.Pedido.Tipo_Pedido_Compra.ID);

            textEdit_Cotacao.EditValue = Cabecalho.Pedido.Cotacao_Moeda;

            caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor = Cabecalho.Pedido.Fornecedor;

            caltarixFiltro_Comprador_searchLookUpEdit.Funcionario = Cabecalho.Pedido.Comprador.Funcionario;
            caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Condicao_Pagamento = Cabecalho.Pedido.Condicao_Pagamento;
            uscFiltro_Transportadora_Persistencia_Simples.Transportadora = Cabecalho.Pedido.Transportadora;

            // Maps the enum to the radio values "CIF", "FOB" and "OUTRO"; any value outside the
            // three also shows as "OUTRO". Salvar maps the same strings back.
            if (Cabecalho.Pedido.Tipo_Frete == BriveVan.Objetos.clsPedido_Compra.eTipo_Frete.CIF)
                radioGroup_Tipo_Frete.EditValue = "CIF";
            else if (Cabecalho.Pedido.Tipo_Frete == BriveVan.Objetos.clsPedido_Compra.eTipo_Frete.FOB)
                radioGroup_Tipo_Frete.EditValue = "FOB";
            else if (Cabecalho.Pedido.Tipo_Frete == BriveVan.Objetos.clsPedido_Compra.eTipo_Frete.Outro)
                radioGroup_Tipo_Frete.EditValue = "OUTRO";
            else
                radioGroup_Tipo_Frete.EditValue = "OUTRO";

            textEdit_Tipo_Frete.Text = Cabecalho.Pedido.Tipo_Frete_Descricao;

            comboBoxEdit_Contato.Text = Cabecalho.Pedido.Contato;

            caltarixFiltro_Plano_Contas_searchLookUpEdit.Conta_Fluxo_Caixa = Cabecalho.Pedido.Conta_Fluxo_Caixa;

            // Cleared before adding so cost centers from an earlier load do not pile up with this
            // order's list.
            caltarixCentroCustoReceita.CALTARIX_Limpar();
            caltarixCentroCustoReceita.CALTARIX_Adicionar(Cabecalho.Pedido.Centros_Custo_Rateio);

            if (Cabecalho.Pedido.Carteira_Titutlo != null)
                comboBoxEdit_Carteira_Titulos.CALTARIX_Posicionar_Item(Cabecalho.Pedido.Carteira_Titutlo.ID);

            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = Cabecalho.Pedido.Tipo_Movimento;
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = Cabecalho.Pedido.Almoxarifado;

            textEdit_Frete.EditValue = myPedido_Compra.Cabecalho.Pedido.Valor_Frete;

            textEdit_Despesas_Acessorias.EditValue = myPedido_Compra.Cabecalho.Pedido.Valor_Despesas_Acessorias;

            textEdit_Seguro.EditValue = myPedido_Compra.Cabecalho.Pedido.Valor_Seguro;

            textEdit_Desconto.EditValue = myPedido_Compra.Cabecalho.Pedido.Valor_Desconto;

            // The totals come from the item collection's aggregates, while the four values above
            // come from the header.
            textEdit_Total_Produtos.EditValue = myPedido_Compra.Itens.Total_Produto;
            textEdit_IPI.EditValue = myPedido_Compra.Itens.Total_IPI;
            textEdit_ICMS_ST.EditValue = myPedido_Compra.Itens.Total_ICMS_ST;
            textEdit_Total.EditValue = myPedido_Compra.Itens.Total_Pedido;

            checkEdit_Frete_Base_IPI.Checked = myPedido_Compra.Cabecalho.Pedido.Frete_BC_IPI;

            // Must run after the freight, expense, insurance, discount editors and the IPI-base
            // checkbox are filled, because it reads them rather than the header.
            Ratear_Despesas();

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// For each of the four header amounts, every item but the last gets its rounded share,
        /// amount × item product total ÷ sum of product totals, and the last item gets the amount
        /// minus the shares already given, so the shares always add up to the header amount
        /// exactly. Example: freight 100 over three items of 10 each gives 33.33, 33.33 and 100 −
        /// 66.66 = 33.34. A single item takes the whole amount; an amount ≤ 0, or a product sum ≤
        /// 0, sets every item's share to zero.
        /// </summary>
        public void Ratear_Despesas()
        {
            // Convert.ToDecimal turns a null EditValue into 0, which then clears that kind of
            // share on all items.
            var Valor_Frete = System.Convert.ToDecimal(textEdit_Frete.EditValue);
            var Valor_Despesas_Acessorias = System.Convert.ToDecimal(textEdit_Despesas_Acessorias.EditValue);
            var Valor_Seguro = System.Convert.ToDecimal(textEdit_Seguro.EditValue);
            var Valor_Desconto = System.Convert.ToDecimal(textEdit_Desconto.EditValue);

            var Valor_Rateado_Frete = 0.0M;
            var Valor_Rateado_Despesas_Acessorias = 0.0M;
            var Valor_Rateado_Seguro = 0.0M;
            var Valor_Rateado_Desconto = 0.0M;

            // Computed once before the loop; it is the denominator for every proportional share.
            var Total_Valor_Produto = myPedido_Compra.Itens.Itens.Sum(item => item.GridCol_Total_Produto);

            // Declared outside the loop and never reset, so once any item's share changes, that
            // item and every later item are marked Alterado.
            var alterado = false;
            // One-based position, used to recognise the last item, which takes the rounding
            // remainder.
            var Numero_Item = 1;

            decimal Valor;
            foreach (BriveVan.Negocios.Compras.Pedido_Compra.Pedido_Compra_Item Item in myPedido_Compra.Itens.Itens)
            {
                // The freight-in-IPI-base flag is copied to each item before Recalcular_Item runs
                // below.
                Item.GridCol_Frete_Na_Base_IPI = checkEdit_Frete_Base_IPI.Checked;

                var valor_original = 0.0M;

                // Kept so the new freight share can be compared with the old one.
                valor_original = Item.GridCol_Valor_Frete_Rateado;
                if (Valor_Frete > 0 && Total_Valor_Produto > 0)
                {
                    // With one item there is nothing to split and no rounding, so the full amount
                    // is assigned directly.
                    if (myPedido_Compra.Itens.Itens.Count == 1)
                    {
                        Item.GridCol_Valor_Frete_Rateado = Valor_Frete;
                    }

                    else if (Numero_Item < myPedido_Compra.Itens.Itens.Count)
                    {
                        // Rounded to cents, halves away from zero. Example: product 20 of a 60
                        // total with freight 50 gives 16.666… → 16.67.
                        Valor = Math.Round((Item.GridCol_Total_Produto / Total_Valor_Produto) * Valor_Frete, 2, MidpointRounding.AwayFromZero);
                        Valor_Rateado_Frete += Valor;
                        Item.GridCol_Valor_Frete_Rateado = Valor;
                    }

                    else if (myPedido_Compra.Itens.Itens.Count > 1 && Numero_Item == myPedido_Compra.Itens.Itens.Count)
                    {
                        // The remainder can differ from this item's proportional share by the
                        // rounding error of all earlier items.
                        Item.GridCol_Valor_Frete_Rateado = Valor_Frete - Valor_Rateado_Frete;
                    }
                }
                else
                {
                    // Covers an amount of zero or less (a negative value also ends as zero shares)
                    // and an order whose product totals sum to zero.
                    Item.GridCol_Valor_Frete_Rateado = 0.0M;
                }

                // While the order is loading (myCarregando) a changed share does not set alterado,
                // so opening an order does not mark its items as changed.
                if (Item.GridCol_Valor_Frete_Rateado != valor_original && !this.myCarregando)
                {
                    alterado = true;
                }

                // Accessory expenses follow the same three cases as freight, with their own
                // accumulator.
                valor_original = Item.GridCol_Valor_Despesas_Acessorias_Rateada;

                if (Valor_Despesas_Acessorias > 0 && Total_Valor_Produto > 0)
                {
                    if (myPedido_Compra.Itens.Itens.Count == 1)
                    {
                        Item.GridCol_Valor_Despesas_Acessorias_Rateada = Valor_Despesas_Acessorias;
                    }

                    else if (Numero_Item < myPedido_Compra.Itens.Itens.Count)
                    {
                        Valor = Math.Round((Item.GridCol_Total_Produto / Total_Valor_Produto) * Valor_Despesas_Acessorias, 2, MidpointRounding.AwayFromZero);
                        Valor_Rateado_Despesas_Acessorias += Valor;
                        Item.GridCol_Valor_Despesas_Acessorias_Rateada = Valor;
                    }

                    else if (myPedido_Compra.Itens.Itens.Count > 1 && Numero_Item == myPedido_Compra.Itens.Itens.Count)
                    {
                        Item.GridCol_Valor_Despesas_Acessorias_Rateada = Valor_Despesas_Acessorias - Valor_Rateado_Despesas_Acessorias;
                    }
                }
                else
                {
                    Item.GridCol_Valor_Despesas_Acessorias_Rateada = 0.0M;
                }

                if (Item.GridCol_Valor_Despesas_Acessorias_Rateada != valor_original && !this.myCarregando)
                {
                    alterado = true;
                }

                // Insurance follows the same three cases, with its own accumulator.
                valor_original = Item.GridCol_Valor_Seguro_Rateado;
                if (Valor_Seguro > 0 && Total_Valor_Produto > 0)
                {
                    if (myPedido_Compra.Itens.Itens.Count == 1)
                    {
                        Item.GridCol_Valor_Seguro_Rateado = Valor_Seguro;
                    }
                    else if (Numero_Item < myPedido_Compra.Itens.Itens.Count)
                    {
                        Valor = Math.Round((Item.GridCol_Total_Produto / Total_Valor_Produto) * Valor_Seguro, 2, MidpointRounding.AwayFromZero);
                        Valor_Rateado_Seguro += Valor;
                        Item.GridCol_Valor_Seguro_Rateado = Valor;
                    }
                    else if (myPedido_Compra.Itens.Itens.Count > 1 && Numero_Item == myPedido_Compra.Itens.Itens.Count)
                    {
                        Item.GridCol_Valor_Seguro_Rateado = Valor_Seguro - Valor_Rateado_Seguro;
                    }
                }
                else
                {
                    Item.GridCol_Valor_Seguro_Rateado = 0.0M;
                }

                if (Item.GridCol_Valor_Seguro_Rateado != valor_original && !this.myCarregando)
                {
                    alterado = true;
                }

                // The discount follows the same three cases; it is spread as a positive amount,
                // and its sign is applied where the item is recalculated.
                valor_original = Item.GridCol_Valor_Desconto_Rateado;

                if (Valor_Desconto > 0 && Total_Valor_Produto > 0)
                {
                    if (myPedido_Compra.Itens.Itens.Count == 1)
                    {
                        Item.GridCol_Valor_Desconto_Rateado = Valor_Desconto;
                    }
                    else if (Numero_Item < myPedido_Compra.Itens.Itens.Count)
                    {
                        Valor = Math.Round((Item.GridCol_Total_Produto / Total_Valor_Produto) * Valor_Desconto, 2, MidpointRounding.AwayFromZero);
                        Valor_Rateado_Desconto += Valor;
                        Item.GridCol_Valor_Desconto_Rateado = Valor;
                    }
                    else if (myPedido_Compra.Itens.Itens.Count > 1 && Numero_Item == myPedido_Compra.Itens.Itens.Count)
                    {
                        Item.GridCol_Valor_Desconto_Rateado = Valor_Desconto - Valor_Rateado_Desconto;
                    }
                }
                else
                {
                    Item.GridCol_Valor_Desconto_Rateado = 0.0M;
                }

                if (Item.GridCol_Valor_Desconto_Rateado != valor_original && !this.myCarregando)
                {
                    alterado = true;
                }
                if (alterado)
                {
                    // Only ever sets Alterado here; an item already marked otherwise is not
                    // reverted.
                    Item.CRUD_Situacao = BriveVan.Negocios.Compras.Pedido_Compra.Pedido_Compra_Item.eCRUD_Situacao.Alterado;
                }

                // Runs for every item, changed or not, so the item's own totals reflect the new
                // shares.
                Item.Recalcular_Item(BriveVan.Negocios.Compras.Pedido_Compra.Pedido_Compra_Item.eRecalculo_Fonte.Rateio);

                Numero_Item++;
            }
            // One notification after the whole loop, rather than one for each item.
            myPedido_Compra.Itens.NotifyPropertyChanged(cntEventoNotificacaoAtualizarRateios);
        }

        /// <summary>
        /// Replaces the cost-center split shown in the control: the list is cleared, then the given
        /// split is added.
        /// </summary>
        public void Carregar_Centro_Custo(List<BriveVan.Objetos.clsCentro_Custo_Receita_Rateio> rateios)
        {
            caltarixCentroCustoReceita.CALTARIX_Limpar();
            caltarixCentroCustoReceita.CALTARIX_Adicionar(rateios);
        }

        /// <summary>
        /// Runs validation and hands the validator to objRestricoes, where the caller reads any
        /// failures.
        /// </summary>
        public void Validar(BriveVan._Util.Seguranca.clsRestricoes objRestricoes)
        {
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
            objRestricoes.Adicionar(caltarixValidacao);
        }

        /// <summary>
        /// Copies the editors back into myPedido_Compra.Cabecalho.Pedido. It only returns null; any
        /// failure is rethrown unchanged, so callers see errors as exceptions, not as the return
        /// value.
        /// </summary>
        public Exception Salvar()
        {
            try
            {
                // The number is trimmed; the suffix is stored as typed.
                myPedido_Compra.Cabecalho.Pedido.Numero = textEdit_Codigo.Text.Trim();
                myPedido_Compra.Cabecalho.Pedido.Sufixo = comboBoxEdit_Sufixo.Text;
                myPedido_Compra.Cabecalho.Pedido.Data_Emissao = dateEdit_Emissao.DateTime;
                myPedido_Compra.Cabecalho.Pedido.Filial = caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial;

                // A billing branch is kept only when the checkbox is on and a branch is chosen;
                // every other case clears it.
                if (checkEdit_Fat_Filial.Checked && caltarixFiltro_Filial_searchLookUpEdit_Filial_Faturamento.Filial != null)
                {
                    myPedido_Compra.Cabecalho.Pedido.Filial_Faturamento = caltarixFiltro_Filial_searchLookUpEdit_Filial_Faturamento.Filial;
                }
                else
                {
                    myPedido_Compra.Cabecalho.Pedido.Filial_Faturamento = null;
                }

                // The currency is saved whenever any entry is selected, whatever
                // checkEdit_Importado says; the quotation is kept only with a currency and is
                // reset to 0 without one.
                if (comboBoxEdit_Moeda.SelectedIndex != -1)
                {
                    myPedido_Compra.Cabecalho.Pedido.Moeda = new BriveVan.Objetos.clsMoeda(Util.Sessao.Sessao_Atual) { Pkey = comboBoxEdit_Moeda.CALTARIX_Pegar_Item().Chave };
                    myPedido_Compra.Cabecalho.Pedido.Cotacao_Moeda = Convert.ToDecimal(textEdit_Cotacao.EditValue);
                }
                else
                {
                    myPedido_Compra.Cabecalho.Pedido.Moeda = null;
                    myPedido_Compra.Cabecalho.Pedido.Cotacao_Moeda = 0;
                }

                // Index 0 is the "<NÃO DEFINIDO>" placeholder (key "-1"), saved as no type.
                if (comboBoxEdit_Tipo_Pedido_Compra.SelectedIndex > 0)
                    myPedido_Compra.Cabecalho.Pedido.Tipo_Pedido_Compra = new BriveVan.Objetos.clsTipo_Pedido_Compra(Util.Sessao.Sessao_Atual) { ID = comboBoxEdit_Tipo_Pedido_Compra.CALTARIX_Pegar_Item().Chave };
                else
                    myPedido_Compra.Cabecalho.Pedido.Tipo_Pedido_Compra = null;

                myPedido_Compra.Cabecalho.Pedido.Fornecedor = caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor;
                // Builds the buyer from the selected employee's ID, which is read directly, so an
                // employee must be selected.
                myPedido_Compra.Cabecalho.Pedido.Comprador = new BriveVan.Objetos.clsComprador(Util.Sessao.Sessao_Atual) { ID = caltarixFiltro_Comprador_searchLookUpEdit.Funcionario.ID };
                myPedido_Compra.Cabecalho.Pedido.Condicao_Pagamento = caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Condicao_Pagamento;
                myPedido_Compra.Cabecalho.Pedido.Transportadora = uscFiltro_Transportadora_Persistencia_Simples.Transportadora;

                // EditValue is converted with ToString, so the radio group must hold a value;
                // unknown strings are saved as Outro.
                if (radioGroup_Tipo_Frete.EditValue.ToString() == "CIF")
                    myPedido_Compra.Cabecalho.Pedido.Tipo_Frete = BriveVan.Objetos.clsPedido_Compra.eTipo_Frete.CIF;
                else if (radioGroup_Tipo_Frete.EditValue.ToString() == "FOB")
                    myPedido_Compra.Cabecalho.Pedido.Tipo_Frete = BriveVan.Objetos.clsPedido_Compra.eTipo_Frete.FOB;
                else if (radioGroup_Tipo_Frete.EditValue.ToString() == "OUTRO")
                    myPedido_Compra.Cabecalho.Pedido.Tipo_Frete = BriveVan.Objetos.clsPedido_Compra.eTipo_Frete.Outro;
                else
                    myPedido_Compra.Cabecalho.Pedido.Tipo_Frete = BriveVan.Objetos.clsPedido_Compra.eTipo_Frete.Outro;

                myPedido_Compra.Cabecalho.Pedido.Tipo_Frete_Descricao = textEdit_Tipo_Frete.Text;
                myPedido_Compra.Cabecalho.Pedido.Contato = comboBoxEdit_Contato.Text;
                myPedido_Compra.Cabecalho.Pedido.Conta_Fluxo_Caixa = caltarixFiltro_Plano_Contas_searchLookUpEdit.Conta_Fluxo_Caixa;
                // The cost-center split is read from the control, including any change made by
                // Ratear_CC_Por_Requisicao_Compras.
                myPedido_Compra.Cabecalho.Pedido.Centros_Custo_Rateio = caltarixCentroCustoReceita.CALTARIX_Pegar_Centros_Custo_Rateio();

                // Index 0 and −1 both save as no portfolio, matching how the order type treats its
                // first entry.
                if (comboBoxEdit_Carteira_Titulos.SelectedIndex <= 0)
                    myPedido_Compra.Cabecalho.Pedido.Carteira_Titutlo = null;
                else
                    myPedido_Compra.Cabecalho.Pedido.Carteira_Titutlo = new BriveVan.Objetos.clsCarteira_Titulo(Util.Sessao.Sessao_Atual) { ID = comboBoxEdit_Carteira_Titulos.CALTARIX_Pegar_Item().Chave };

                myPedido_Compra.Cabecalho.Pedido.Tipo_Movimento = caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento;
                myPedido_Compra.Cabecalho.Pedido.Almoxarifado = caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado;
                myPedido_Compra.Cabecalho.Pedido.Valor_Frete = Convert.ToDecimal(textEdit_Frete.EditValue);
                myPedido_Compra.Cabecalho.Pedido.Valor_Despesas_Acessorias = Convert.ToDecimal(textEdit_Despesas_Acessorias.EditValue);
                myPedido_Compra.Cabecalho.Pedido.Valor_Seguro = Convert.ToDecimal(textEdit_Seguro.EditValue);
                myPedido_Compra.Cabecalho.Pedido.Valor_Desconto = Convert.ToDecimal(textEdit_Desconto.EditValue);
                // The order total is taken as shown in the total editor, not recomputed from the
                // items.
                myPedido_Compra.Cabecalho.Pedido.Valor_Total = Convert.ToDecimal(textEdit_Total.EditValue);
                myPedido_Compra.Cabecalho.Pedido.Frete_BC_IPI = checkEdit_Frete_Base_IPI.Checked;


                return null;
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Rebuilds the cost-center percentages: for each item linked to a requisition, its full
        /// value is split by that requisition's cost-center percentages, amounts are summed per
        /// cost center, and each sum becomes a percentage of the order total.
        /// </summary>
        private void Ratear_CC_Por_Requisicao_Compras()
        {
            decimal total = Convert.ToDecimal(textEdit_Total.EditValue);
            // A total of zero or less would make the percentages below meaningless or divide by
            // zero, so the user is warned and the current list is left untouched.
            if (total <= 0)
            {
                Util.Mensagem.Exibir_Aviso("O pedido está com total zerado, impedindo o uso desta opção. Ajuste os totais primeiro e repita a operação.");
                return;
            }

            // Cleared before loading, so if an error is caught below, the list is left empty or
            // only partly refilled.
            caltarixCentroCustoReceita.CALTARIX_Limpar();

            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                var acumuladosPorCentrocusto = new List<Rateio_Requisicao>();


                foreach (var Item in myPedido_Compra.Itens.Itens)
                {
                    // Items without a linked requisition add nothing, which is what leaves a
                    // balance below 100%.
                    if (!Item.Item.Vincular_Requisicao_requ_pkey.IsNullOrWhiteSpace())
                    {
                        // Item value = product + ICMS ST + IPI + freight + accessory expenses +
                        // insurance − discount, using the shares set by Ratear_Despesas.
                        decimal valor_item_total = Item.GridCol_Total_Produto + Item.GridCol_ICMS_ST_Valor + Item.GridCol_IPI_Valor + Item.GridCol_Valor_Frete_Rateado
                            + Item.GridCol_Valor_Despesas_Acessorias_Rateada + Item.GridCol_Valor_Seguro_Rateado - Item.GridCol_Valor_Desconto_Rateado;

                        BriveVan.Objetos.clsRequisicao_Compra requisicao = new BriveVan.Objetos.clsRequisicao_Compra(Util.Sessao.Sessao_Atual, objConexao);
                        requisicao.Pkey = Item.Item.Vincular_Requisicao_requ_pkey;
                        // Each linked item loads its requisition again, even when several items
                        // share the same requisition.
                        requisicao.Carregar();

                        foreach (var rateio in requisicao.Centro_Custo_Rateio)
                        {
                            // Example: a 40% split on an item worth 250 gives 100.00, rounded to
                            // cents with halves away from zero.
                            decimal valor_rateio = Math.Round((rateio.Percentual_Rateio / 100) * valor_item_total, 2, MidpointRounding.AwayFromZero);

                            // Amounts are grouped by cost-center ID across all items and
                            // requisitions, so a cost center appears only once in the result.
                            var existing = acumuladosPorCentrocusto.FirstOrDefault(x => x.centro.ID == rateio.Centro_Custo_Receita.ID);

                            if (existing != null)
                            {
                                existing.Valor_Acumulado = existing.Valor_Acumulado + valor_rateio;
                            }
                            else
                            {
                                BriveVan.Objetos.clsCentro_Custo_Receita crec = new BriveVan.Objetos.clsCentro_Custo_Receita(Util.Sessao.Sessao_Atual, objConexao);
                                crec.ID = rateio.Centro_Custo_Receita.ID;
                                crec.Carregar();

                                // Stores the cost center object taken from the requisition's
                                // split.
                                var novo = new Rateio_Requisicao()
                                {
                                    centro = rateio.Centro_Custo_Receita,
                                    Valor_Acumulado = valor_rateio
                                };
                                acumuladosPorCentrocusto.Add(novo);
                            }
                        }
                    }
                }

                decimal total_rateado = 0;
                foreach (var Item in acumuladosPorCentrocusto)
                {
                    // Example: 100 accumulated on an order total of 250 gives 40.00%.
                    decimal percentual_rateio = Math.Round((Item.Valor_Acumulado / total * 100), 2, MidpointRounding.AwayFromZero);
                    total_rateado += percentual_rateio;

                    // When rounding pushes the running sum past 100, this entry is cut by the
                    // excess. Example: running 60.01 plus 40.00 reaches 100.01, so this entry
                    // becomes 39.99.
                    if (total_rateado > 100)
                        percentual_rateio = Math.Round(percentual_rateio - (total_rateado - 100), 2, MidpointRounding.AwayFromZero);

                    caltarixCentroCustoReceita.CALTARIX_Adicionar(Item.centro, percentual_rateio);
                }

                // A sum under 100% needs the rest entered by hand; the warning shows the
                // percentage reached.
                if (total_rateado < 100)
                    Util.Mensagem.Exibir_Aviso($"ATENÇÃO! O rateio foi efetuado mas existem itens sem requisição vinculada, portanto há um saldo de rateio que precisa ser informado manualmente. Total rateado: {total_rateado}%");
            }
            catch (Exception ex)
            {
                // Errors are handed to the application's error handler instead of propagating,
                // unlike Salvar, which rethrows.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Closed only when it was created and is still open, since the failure may have
                // happened before or during opening.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        #endregion [ CALTARIX_Metodos ]

        /// <summary>
        /// Frees the designer-created components before the base control disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
