using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Data.SqlClient;

namespace BriveVan.Negocios.Vendas
{
    public abstract partial class Venda_Documento<TItem> : IVenda_Ambientes,
                                                           IVenda_Duplicatas_Edicao,
                                                           IVenda_AZ_Comissao where TItem : class
    {
        #region Moeda estrangeira

        /// <summary>
        /// Liga (ou desliga, quando sMoeda_ID vai vazio) a moeda estrangeira do documento. Ela vale para o documento
        /// todo: o preço em moeda de cada item, o do frete, seguro e despesas acessórias.
        /// Erros que o chamador trata como aviso: MensagemInformativa_Exception. Erro do banco: a própria exceção.
        /// </summary>
        public Exception Definir_Moeda(string sMoeda_ID,
                                       decimal dCotacao,
                                       ConexaoSqlClient objConexao = null)
        {
            // Only a connection opened here is closed in finally; a connection passed in by the
            // caller is left open, so it can carry the caller's transaction.
            bool bCriada = false;

            try
            {
                IVenda_Cabecalho oCabecalho_Venda = Cabecalho_Venda;
                string sMoeda = (sMoeda_ID ?? string.Empty).Trim();

                // A null, empty or whitespace ID switches the foreign currency off.
                if (sMoeda == string.Empty)
                {
                    //Tirar a moeda estrangeira: tudo volta ao que já estava cadastrado em reais.
                    if (!Moeda_Ligada)
                    {
                        // The currency is already off, so there is nothing to undo and the
                        // document is not marked as changed.
                        return null;
                    }

                    // Only the currency-side values are cleared. The prices in reais on items,
                    // freight, insurance and accessory expenses stay as they are.
                    oCabecalho_Venda.Moeda_Estrangeira = null;

                    foreach (TItem i in Itens_Venda)
                    {
                        Item_Venda(i).Preco_Moeda_Estrangeira = 0m;
                        Item_Venda(i).Cotacao_Moeda = 0m;
                    }

                    oCabecalho_Venda.Frete_Valor_Moeda_Estrangeira = 0m;
                    oCabecalho_Venda.Seguro_Valor_Moeda_Estrangeira = 0m;
                    oCabecalho_Venda.Despesa_Acessoria_Valor_Moeda_Estrangeira = 0m;
                    myCotacao = 0m;
                    // Clearing the reference prices means a later sync cannot mistake stale
                    // currency prices for edits.
                    myMoeda_Referencia.Clear();
                    _Marcar_Alterado();
                    return null;
                }

                // The rate is checked only when switching on, after the empty-ID case, so removing
                // the currency needs no rate. The problem is returned, not thrown.
                if (dCotacao <= 0)
                {
                    return new MensagemInformativa_Exception("Informe a cotação da moeda estrangeira.");
                }

                // The rate is kept to 4 decimals, e.g. 5.12345 becomes 5.1235. Rounding happens
                // before any comparison, so inputs that round alike count as the same rate.
                dCotacao = Math.Round(dCotacao, 4, MidpointRounding.AwayFromZero);

                // The currency match ignores case and surrounding spaces. When the currency is the
                // same, only the rate changes, and the warnings from Definir_Cotacao are dropped
                // here.
                if (Moeda_Ligada &&
                    string.Equals(oCabecalho_Venda.Moeda_Estrangeira_ID.Trim(), sMoeda, StringComparison.OrdinalIgnoreCase))
                {
                    //Mesma moeda: só ajusta a cotação.
                    List<string> avisos;

                    return Definir_Cotacao(dCotacao, out avisos, objConexao);
                }

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bCriada = true;
                }

                clsMoeda oMoeda = new clsMoeda(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = sMoeda };

                // An unknown currency is returned as an informative message, and the document is
                // left untouched.
                if (!oMoeda.Carregar())
                {
                    return new MensagemInformativa_Exception("A moeda " + sMoeda + " não foi encontrada.");
                }

                oCabecalho_Venda.Moeda_Estrangeira = oMoeda;
                myCotacao = dCotacao;
                myMoeda_Referencia.Clear();

                // When switching on, reais stay the source: each item's currency price is derived
                // from its price in reais. The reference is then recorded, so the next sync sees
                // these prices as unchanged.
                foreach (TItem i in Itens_Venda)
                {
                    _Moeda_Pela_Lista(Item_Venda(i), dCotacao);
                    _Referenciar_Moeda(Item_Venda(i));
                }

                // Freight, insurance and expenses are converted at 4 decimals, e.g. 100.00 reais
                // at a rate of 3 gives 33.3333.
                oCabecalho_Venda.Frete_Valor_Moeda_Estrangeira = _Valor_Em_Moeda(oCabecalho_Venda.Valor_Frete, dCotacao);
                oCabecalho_Venda.Seguro_Valor_Moeda_Estrangeira = _Valor_Em_Moeda(oCabecalho_Venda.Valor_Seguro, dCotacao);
                oCabecalho_Venda.Despesa_Acessoria_Valor_Moeda_Estrangeira = _Valor_Em_Moeda(oCabecalho_Venda.Valor_Despesas_Acessorias, dCotacao);
                _Marcar_Alterado();
                return null;
            }
            catch (Exception ex)
            {
                // Every failure comes back as the return value, so callers must check it; nothing
                // is thrown out of this method.
                return ex;
            }
            finally
            {
                if (bCriada &&
                    objConexao != null &&
                    objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Muda só a cotação: o preço em reais de cada item sai de novo do seu preço em moeda, assim como o frete,
        /// seguro e despesas acessórias em reais; as parcelas são refeitas em seguida.
        /// </summary>
        public Exception Definir_Cotacao(decimal dCotacao, out List<string> avisos, ConexaoSqlClient objConexao = null)
        {
            // avisos is always a list, even on an early return.
            avisos = new List<string>();

            bool bCriada = false;

            try
            {
                if (!Moeda_Ligada)
                {
                    return new MensagemInformativa_Exception("A cotação só vale para " + Nome_Documento +
                                                             " em moeda estrangeira.");
                }
                else if (dCotacao <= 0)
                {
                    return new MensagemInformativa_Exception("Informe a cotação da moeda estrangeira.");
                }

                dCotacao = Math.Round(dCotacao, 4, MidpointRounding.AwayFromZero);

                // If the rounded rate equals the current one, nothing is recomputed and the
                // parcels are not rebuilt.
                if (Cotacao == dCotacao)
                {
                    return null;
                }

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bCriada = true;
                }

                Venda_Arredondamento arredondamento = Venda_Arredondamento.Carregar(objConexao);
                bool bLista_Propria = Lista_Moeda_Propria(objConexao);

                // This runs before myCotacao is replaced. Items still lacking a currency price, or
                // whose currency price changed elsewhere, are settled first, so the loop below
                // converts every item from a settled currency price.
                _Alreraizar_Moeda_Itens(arredondamento);

                myCotacao = dCotacao;

                foreach (TItem i in Itens_Venda)
                {
                    IVenda_Item oItem = Item_Venda(i);
                    decimal dUnitario_Antes = oItem.Unitario;

                    _Aplicar_Preco_Moeda(oItem, Percentual_Desconto_Item(i), dCotacao, arredondamento, bLista_Propria);

                    // Only items whose unit price in reais actually moved are flagged as edited.
                    if (oItem.Unitario != dUnitario_Antes)
                    {
                        _Marcar_Item_Editado(i);
                    }

                    _Referenciar_Moeda(oItem);
                }

                //O frete/seguro/despesas acessórias seguem em moeda: em reais, saem da nova cotação.
                IVenda_Cabecalho oCabecalho = Cabecalho_Venda;

                // Reais follow the currency here, e.g. freight of 20.0000 at 5.1235 gives 102.47
                // before Venda_Arredondamento.Valor.
                oCabecalho.Valor_Frete = Venda_Arredondamento.Valor(oCabecalho.Frete_Valor_Moeda_Estrangeira * dCotacao);
                oCabecalho.Valor_Seguro = Venda_Arredondamento.Valor(oCabecalho.Seguro_Valor_Moeda_Estrangeira * dCotacao);
                oCabecalho.Valor_Despesas_Acessorias = Venda_Arredondamento.Valor(oCabecalho.Despesa_Acessoria_Valor_Moeda_Estrangeira * dCotacao);
                _Marcar_Alterado();
                // The parcels depend on the new totals, so they are rebuilt last; that result is
                // what this method returns.
                return _Refazer_Parcelas_Com_Itens(objConexao, avisos);
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bCriada &&
                    objConexao != null &&
                    objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Muda o preço em moeda de um item: ele é que manda, e o preço em reais sai dele e da cotação -
        /// tabela, fator de liquidez e desconto, o mesmo caminho do preço informado em reais.
        /// </summary>
        public Exception Definir_Preco_Moeda(TItem item, decimal dPreco_Moeda, ConexaoSqlClient objConexao = null)
        {
            bool bCriada = false;

            try
            {
                // This also rejects an object that Item_Venda cannot map to an item.
                if (item == null || Item_Venda(item) == null)
                {
                    return new MensagemInformativa_Exception("O item não foi encontrado no " + Nome_Documento + ".");
                }
                else if (!Moeda_Ligada)
                {
                    return new MensagemInformativa_Exception("O preço em moeda só vale para " + Nome_Documento +
                                                             " em moeda estrangeira.");
                }
                else if (Cotacao <= 0)
                {
                    return new MensagemInformativa_Exception("Informe a cotação da moeda estrangeira.");
                }
                else if (dPreco_Moeda < 0)
                {
                    return new MensagemInformativa_Exception("O preço em moeda não pode ser negativo.");
                }

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bCriada = true;
                }

                Venda_Arredondamento arredondamento = Venda_Arredondamento.Carregar(objConexao);
                IVenda_Item oItem = Item_Venda(item);
                // The discount percentage is read before any price on the item is overwritten.
                decimal dPercentual = Percentual_Desconto_Item(item);

                // Currency unit prices keep 6 decimals, e.g. 12.3456789 becomes 12.345679.
                oItem.Preco_Moeda_Estrangeira = Math.Round(dPreco_Moeda, 6, MidpointRounding.AwayFromZero);
                bool bLista_Propria = Lista_Moeda_Propria(objConexao);
                decimal dUnitario_Antes = oItem.Unitario;

                _Aplicar_Preco_Moeda(oItem, dPercentual, Cotacao, arredondamento, bLista_Propria);

                //Com lista de moeda própria, o preço em reais já informado fica como estava.
                if (bLista_Propria &&
                    dUnitario_Antes > 0)
                {
                    // With the document's own currency list, a positive price in reais that was
                    // already there wins over the one just derived. A zero price is still
                    // replaced.
                    oItem.Unitario = dUnitario_Antes;
                }

                _Referenciar_Moeda(oItem);

                // The item may not be in the list yet. It then gets its prices, but neither it nor
                // the document is flagged as changed.
                if (Itens_Venda.Contains(item))
                {
                    _Marcar_Item_Editado(item);
                    _Marcar_Alterado();
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bCriada &&
                    objConexao != null &&
                    objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Muda o frete, seguro e despesas acessórias em moeda, e refaz as parcelas.
        /// </summary>
        public Exception Definir_Valores_Moeda(decimal dFrete,
                                               decimal dSeguro,
                                               decimal dDespesas,
                                               out List<string> avisos,
                                               ConexaoSqlClient objConexao = null)
        {
            avisos = new List<string>();

            bool bCriada = false;

            try
            {
                if (!Moeda_Ligada)
                {
                    return new MensagemInformativa_Exception("Os valores em moeda só valem para " + Nome_Documento +
                                                             " em moeda estrangeira.");
                }
                else if (Cotacao <= 0)
                {
                    return new MensagemInformativa_Exception("Informe a cotação da moeda estrangeira.");
                }
                else if (dFrete < 0 ||
                         dSeguro < 0 ||
                         dDespesas < 0)
                {
                    return new MensagemInformativa_Exception("Frete, seguro e despesas acessórias não podem ser negativos.");
                }

                IVenda_Cabecalho oCabecalho = Cabecalho_Venda;

                // The values are rounded to 4 decimals before the comparison. Unchanged values
                // return early without rebuilding the parcels.
                dFrete = Math.Round(dFrete, 4, MidpointRounding.AwayFromZero);
                dSeguro = Math.Round(dSeguro, 4, MidpointRounding.AwayFromZero);
                dDespesas = Math.Round(dDespesas, 4, MidpointRounding.AwayFromZero);

                if (oCabecalho.Frete_Valor_Moeda_Estrangeira == dFrete &&
                    oCabecalho.Seguro_Valor_Moeda_Estrangeira == dSeguro &&
                    oCabecalho.Despesa_Acessoria_Valor_Moeda_Estrangeira == dDespesas)
                {
                    return null;
                }

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bCriada = true;
                }

                // The rate is read once, so all three values convert at the same rate.
                decimal dCotacao = Cotacao;

                oCabecalho.Frete_Valor_Moeda_Estrangeira = dFrete;
                oCabecalho.Seguro_Valor_Moeda_Estrangeira = dSeguro;
                oCabecalho.Despesa_Acessoria_Valor_Moeda_Estrangeira = dDespesas;
                // Example: 19.5179 at 5.1235 gives about 100.00 before Venda_Arredondamento.Valor.
                oCabecalho.Valor_Frete = Venda_Arredondamento.Valor(dFrete * dCotacao);
                oCabecalho.Valor_Seguro = Venda_Arredondamento.Valor(dSeguro * dCotacao);
                oCabecalho.Valor_Despesas_Acessorias = Venda_Arredondamento.Valor(dDespesas * dCotacao);
                _Marcar_Alterado();
                return _Refazer_Parcelas_Com_Itens(objConexao, avisos);
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bCriada &&
                    objConexao != null &&
                    objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Total em reais convertido pela cotação - para mostrar ao lado do "Total R$", sem gravar nada. Sem moeda
        /// estrangeira, ou com a cotação ainda não informada, dTotal fica 0.
        /// </summary>
        public Exception Total_Moeda(out decimal dTotal, ConexaoSqlClient objConexao = null)
        {
            // dTotal is 0 whenever no conversion is possible; that is not an error.
            dTotal = 0m;

            if (!Moeda_Ligada ||
                Cotacao <= 0)
            {
                return null;
            }

            Venda_Calculo oValores;
            Exception ex = Calcular(out oValores, objConexao);

            if (ex != null)
            {
                return ex;
            }

            // Two decimals, e.g. a total of 1024.70 at 5.1235 gives 200.00.
            dTotal = Math.Round(oValores.Total / Cotacao, 2, MidpointRounding.AwayFromZero);
            return null;
        }

        /// <summary>
        /// Acerta o preço em moeda dos itens com a cotação em vigor: item sem preço em moeda ganha o da lista; item
        /// cujo preço em moeda mudou por outro caminho tem o preço em reais refeito a partir dele.
        /// </summary>
        protected void _Alreraizar_Moeda_Itens(Venda_Arredondamento arredondamento)
        {
            decimal dCotacao = Cotacao;

            if (!Moeda_Ligada ||
                dCotacao <= 0)
            {
                return;
            }

            foreach (TItem oTItem in Itens_Venda)
            {
                IVenda_Item i = Item_Venda(oTItem);
                decimal dReferencia;

                // An item with no reference entry has not been seen since the last clear. It gets
                // a list price only when it has no currency price; an existing currency price is
                // kept.
                if (!myMoeda_Referencia.TryGetValue(i, out dReferencia))
                {
                    if (i.Preco_Moeda_Estrangeira <= 0)
                    {
                        //Item que nunca viu moeda nenhuma: ganha o preço da lista convertido.
                        _Moeda_Pela_Lista(i, dCotacao);
                    }
                }
                else if (i.Preco_Moeda_Estrangeira != dReferencia &&
                         i.Preco_Original != arredondamento.Unitario(i.Preco_Moeda_Estrangeira * dCotacao))
                {
                    //Mudou o preço em moeda por outro caminho: ele manda no preço em reais (tabela, desconto e fator de
                    //liquidez por cima, como numa entrada de item).
                    _Aplicar_Preco_Moeda(i, Percentual_Desconto_Item(oTItem), dCotacao, arredondamento, myLista_Moeda_Propria == true);
                }

                //A cotação também fica em cada item (Cotacao_Moeda).
                if (i.Cotacao_Moeda != dCotacao)
                {
                    i.Cotacao_Moeda = dCotacao;
                }

                // The reference is refreshed for every item, so the next call reacts only to later
                // changes.
                _Referenciar_Moeda(i);
            }
        }

        /// <summary>
        /// Conferência de um item recém entrado: sem preço em moeda, ganha o da lista na cotação em vigor; se ainda
        /// não tem preço de tabela, o preço em reais sai do preço em moeda. Em todo caso, o item fica com a cotação
        /// em vigor.
        /// </summary>
        public Exception Acertar_Moeda(TItem item, ConexaoSqlClient objConexao = null)
        {
            bool bCriada = false;

            try
            {
                if (item == null ||
                    Item_Venda(item) == null ||
                    !Moeda_Ligada ||
                    Cotacao <= 0)
                {
                    // Nothing applies in these cases, so the call succeeds quietly instead of
                    // warning.
                    return null;
                }

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bCriada = true;
                }

                Venda_Arredondamento arredondamento = Venda_Arredondamento.Carregar(objConexao);

                IVenda_Item oItem = Item_Venda(item);

                if (oItem.Preco_Moeda_Estrangeira <= 0)
                {
                    _Moeda_Pela_Lista(oItem, Cotacao);

                    if (oItem.Preco_Original <= 0 &&
                        oItem.Preco_Moeda_Estrangeira > 0)
                    {
                        //Sem preço de tabela: o preço em reais sai da cotação, como se o usuário tivesse digitado o
                        //preço em moeda.
                        _Aplicar_Preco_Moeda(oItem, 0m, Cotacao, arredondamento, Lista_Moeda_Propria(objConexao));
                    }
                }

                // The item is stamped with the current rate even when it already had a currency
                // price.
                oItem.Cotacao_Moeda = Cotacao;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bCriada &&
                    objConexao != null &&
                    objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// This records the currency price last seen for the item; a different value later means
        /// another path changed it.
        /// </summary>
        private void _Referenciar_Moeda(IVenda_Item i)
        {
            myMoeda_Referencia[i] = i.Preco_Moeda_Estrangeira;
        }

        private static void _Aplicar_Preco_Moeda(IVenda_Item i,
                                                 decimal dPercentual,
                                                 decimal dCotacao,
                                                 Venda_Arredondamento arredondamento,
                                                 bool bLista_Propria)
        {
            // The table price in reais is currency price × rate, rounded as a unit price. For
            // example, 20.000000 at 5.1235 gives 102.47.
            decimal dTabelaReais = arredondamento.Unitario(i.Preco_Moeda_Estrangeira * dCotacao);

            decimal dEntradaReais = dTabelaReais;

            decimal dApos_Desconto;

            // The discount applies only to a positive table price and only when the discount
            // calculation reports no error; otherwise the undiscounted table price is used.
            if (dTabelaReais > 0 &&
                Venda_Desconto.Unitario_Por_Percentual(arredondamento.Preco_Entrada(i.Fator_Liquidez), dTabelaReais, dPercentual, out dApos_Desconto) == null)
            {
                dEntradaReais = dApos_Desconto;
            }

            //Com lista de moeda própria, o preço em moeda original já informado fica como está.
            if (!bLista_Propria ||
                i.Preco_Moeda_Estrangeira_Original <= 0)
            {
                // The original currency price follows the current one, except that the document's
                // own list keeps a positive original already there.
                i.Preco_Moeda_Estrangeira_Original = i.Preco_Moeda_Estrangeira;
            }

            i.Preco_Original = dTabelaReais;
            i.Preco_Venda_Produto = dTabelaReais;
            // A positive liquidity factor multiplies the discounted price, e.g. 100.00 × 1.05
            // gives 105.00 before rounding. Zero or a negative factor leaves it as it is.
            i.Unitario = i.Fator_Liquidez > 0 ? arredondamento.Unitario(dEntradaReais * i.Fator_Liquidez) : dEntradaReais;
            //O próprio item guarda a cotação em que aquele preço em moeda foi feito.
            i.Cotacao_Moeda = dCotacao;
        }

        /// <summary>
        /// Preço em moeda de um item a partir do seu preço em reais (o de tabela, ou o unitário), na cotação informada.
        /// </summary>
        private static void _Moeda_Pela_Lista(IVenda_Item i, decimal dCotacao)
        {
            // The table price is preferred; the unit price is the fallback when there is no table
            // price.
            decimal dBase = i.Preco_Original > 0 ? i.Preco_Original : i.Unitario;

            i.Preco_Moeda_Estrangeira = _Em_Moeda(dBase, dCotacao);
            // Setting both prices here makes the original currency price match the derived one.
            i.Preco_Moeda_Estrangeira_Original = i.Preco_Moeda_Estrangeira;
            i.Cotacao_Moeda = dCotacao;
        }

        /// <summary>
        /// A zero or negative rate gives 0 instead of dividing. Unit prices use 6 decimals.
        /// </summary>
        private static decimal _Em_Moeda(decimal dReais, decimal dCotacao)
        {
            return dCotacao > 0 ? Math.Round(dReais / dCotacao, 6, MidpointRounding.AwayFromZero) : 0m;
        }

        private static decimal _Valor_Em_Moeda(decimal dReais, decimal dCotacao)
        {
            // Document-level values use 4 decimals, not the 6 used for unit prices.
            return dCotacao > 0 ? Math.Round(dReais / dCotacao, 4, MidpointRounding.AwayFromZero) : 0m;
        }

        #endregion

        #region Número automático do documento

        /// <summary>
        /// Pega o número do documento pela numeração por prefixo, na inclusão, quando o documento tem prefixo de
        /// numeração e ainda não tem número. Roda dentro da transação de quem salva; os erros de numeração do
        /// banco viram mensagem informativa.
        /// </summary>
        protected void _Numerar_Por_Prefixo(ConexaoSqlClient objConexao, bool bInclusao)
        {
            IVenda_Cabecalho oCabecalho = Cabecalho_Venda;

            // This applies only on insert, with a prefix set and no number yet, so an existing
            // number is never replaced.
            if (!bInclusao ||
                Prefixo_Numeracao.IsNullOrWhiteSpace() ||
                (oCabecalho.Numero ?? string.Empty).Trim() != string.Empty)
            {
                return;
            }

            Stored_Procedure oProcedure = new Stored_Procedure("sp_Negocios_Venda_Numero_Prefixo");

            oProcedure.Adicionar_Parametro("@pedido", SqlDbType.Bit, Tipos_Movimento_Pedido, false);
            oProcedure.Adicionar_Parametro("@site", SqlDbType.Char, oCabecalho.Filial_ID.Trim(), false);
            oProcedure.Adicionar_Parametro("@prefixo", SqlDbType.VarChar, Prefixo_Numeracao.Trim(), false);

            // Only the two numbering errors become informative messages. Any other SqlException
            // propagates and aborts the caller's save.
            try
            {
                objConexao.Carregar_Stored_Procedure(oProcedure);
            }
            catch (SqlException ex) when (ex.Number == cntERRO_NUMERO_PREFIXO ||
                                           ex.Number == cntERRO_NUMERO_PREFIXO_LIMITE)
            {
                throw new MensagemInformativa_Exception(ex.Message);
            }

            // The number comes from the "numero" column of the first row of the first result
            // table.
            oCabecalho.Numero = oProcedure.Retorno_DataSet.Tables[0].Rows[0]["numero"].ToString().Trim();
        }

        #endregion

        #region Ordem dos itens no documento

        /// <summary>
        /// Itens que não podem mudar de posição no documento, com o motivo de cada um. Base sempre vazia; cada
        /// documento informa os seus.
        /// </summary>
        protected virtual Dictionary<TItem, string> _Impedimentos_Ordem_Venda(List<TItem> itens, ConexaoSqlClient objConexao)
        {
            return new Dictionary<TItem, string>();
        }

        /// <summary>
        /// Reaplica na lista da grade a ordem atual dos itens do documento (depois de Mover_Itens), numerando as
        /// linhas como Grade_Itens numera. Linhas de itens que não estão no documento vão para o fim; nada é gravado.
        /// </summary>
        public void Ordenar_Linhas_Grade(List<Venda_Grade_Item> linhas)
        {
            if (linhas == null) return;

            List<TItem> lista = Lista_Itens_Venda;
            List<Venda_Grade_Item> ordenadas = linhas.OrderBy(l =>
            {
                int iPosicao = l.Origem is TItem objItem ? lista.IndexOf(objItem) : -1;
                return iPosicao < 0 ? int.MaxValue : iPosicao;
            }).ToList();

            linhas.Clear();
            linhas.AddRange(ordenadas);
            for (int i = 0; i < linhas.Count; i++) linhas[i].Item = i + 1;
        }

        /// <summary>
        /// Mover para cima/baixo na própria grade: move os itens escolhidos, cada um com os que estão junto na
        /// mesma explosão. Se algum item que mudaria de número não pode mudar, nada muda e volta a mensagem
        /// informativa com os motivos.
        /// </summary>
        public Exception Mover_Itens(List<TItem> itens,
                                     bool bSubir,
                                     out bool bMoveu,
                                     ConexaoSqlClient objConexao = null)
        {
            bMoveu = false;

            bool bCriada = false;

            try
            {
                List<TItem> lista = Lista_Itens_Venda;
                //Só os escolhidos que estão mesmo na lista do documento.
                List<TItem> escolhidos = (itens ?? new List<TItem>()).Where(i => i != null && lista.Contains(i)).ToList();

                if (escolhidos.Count == 0)
                {
                    return new MensagemInformativa_Exception("Selecione um item primeiro.");
                }

                // Moves work on blocks, so components of one explosion always move together.
                List<List<TItem>> blocos = _Blocos_Ordem(lista);
                List<bool> marcados = blocos.Select(b => b.Any(i => escolhidos.Contains(i))).ToList();

                if (bSubir)
                {
                    // The scan runs top-down and swaps each selected block with an unselected one
                    // above it. A selected run moves as a group, and a run already at the top
                    // stays put. For example, blocks A, B*, C* moved up give B*, C*, A.
                    for (int i = 1; i < blocos.Count; i++)
                    {
                        if (marcados[i] && !marcados[i - 1])
                        {
                            _Trocar_Blocos(blocos, marcados, i - 1, i);
                        }
                    }
                }
                else
                {
                    // This mirrors the upward case, scanning bottom-up so a selected run moves
                    // down together.
                    for (int i = blocos.Count - 2; i >= 0; i--)
                    {
                        if (marcados[i] && !marcados[i + 1])
                        {
                            _Trocar_Blocos(blocos, marcados, i, i + 1);
                        }
                    }
                }

                List<TItem> nova_ordem = blocos.SelectMany(b => b).ToList();
                Dictionary<TItem, int> numeros = _Numeros_Nova_Ordem(lista, nova_ordem);
                // Only items whose number changes are checked for locks and renumbered.
                List<TItem> mudados = nova_ordem.Where(i => Item_Venda(i).Ordem != numeros[i]).ToList();

                // Nothing moved, so the document is not marked as changed.
                if (mudados.Count == 0 &&
                    nova_ordem.SequenceEqual(lista))
                {
                    return null;
                }

                if (mudados.Count > 0)
                {
                    if (objConexao == null)
                    {
                        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                        bCriada = true;
                    }

                    Exception ex_travados = _Conferir_Impedimentos_Ordem(mudados,
                                                                         objConexao,
                                                                         "A ordem dos itens não foi mudada.");

                    // The lock check happens before any change, so a refusal leaves both the order
                    // and the numbers untouched.
                    if (ex_travados != null)
                    {
                        return ex_travados;
                    }
                }

                // The existing list is refilled in place rather than replaced.
                lista.Clear();
                lista.AddRange(nova_ordem);

                foreach (TItem i in mudados)
                {
                    Item_Venda(i).Ordem = numeros[i];
                }

                bMoveu = true;
                _Marcar_Alterado();
                _Notificar_Itens_Venda();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bCriada &&
                    objConexao != null &&
                    objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Confere se os itens que mudariam de número podem mudar: havendo impedimento, devolve a mensagem
        /// informativa com a abertura e um motivo por item.
        /// </summary>
        private Exception _Conferir_Impedimentos_Ordem(List<TItem> mudados, ConexaoSqlClient objConexao, string sAbertura)
        {
            Dictionary<TItem, string> impedidos = _Impedimentos_Ordem_Venda(mudados, objConexao);

            if (impedidos.Count == 0)
            {
                return null;
            }

            return new MensagemInformativa_Exception(sAbertura + Environment.NewLine + Environment.NewLine +
                                                     string.Join(Environment.NewLine,
                                                                 impedidos.Select(p => "- " + _Nome_Ordem(p.Key) + " " + p.Value)));
        }

        private string _Nome_Ordem(TItem item)
        {
            IVenda_Item i = Item_Venda(item);
            string sProduto = i.Produto_Codigo.IsNullOrWhiteSpace() ? i.Produto_ID.Trim() : i.Produto_Codigo.Trim();

            // int.MinValue marks an item without a number, so only the product is shown.
            return i.Ordem == int.MinValue ? "O item " + sProduto : $"O item {i.Ordem} ({sProduto})";
        }

        /// <summary>
        /// Agrupa a lista (na ordem) nas unidades que não podem ser separadas: item sem explosão, ou os itens
        /// seguidos de explosão com a mesma chave.
        /// </summary>
        private List<List<TItem>> _Blocos_Ordem(List<TItem> lista)
        {
            List<List<TItem>> blocos = new List<List<TItem>>();
            string sChave_Anterior = string.Empty;

            foreach (TItem oItem in lista)
            {
                // An item without an explosion key always forms its own block.
                string sChave = (Item_Venda(oItem).Explosao_Chave ?? string.Empty).Trim();

                // Only consecutive items with the same key (ignoring case) join a block. The same
                // key after a different item starts a new block.
                if (sChave != string.Empty &&
                    blocos.Count > 0 &&
                    string.Equals(sChave, sChave_Anterior, StringComparison.OrdinalIgnoreCase))
                {
                    blocos[blocos.Count - 1].Add(oItem);
                }
                else
                {
                    blocos.Add(new List<TItem>() { oItem });
                }

                sChave_Anterior = sChave;
            }

            return blocos;
        }

        private static void _Trocar_Blocos(List<List<TItem>> blocos, List<bool> marcados, int a, int b)
        {
            List<TItem> bloco = blocos[a];

            blocos[a] = blocos[b];
            blocos[b] = bloco;

            bool bMarcado = marcados[a];

            marcados[a] = marcados[b];
            marcados[b] = bMarcado;
        }

        /// <summary>
        /// Números dos itens depois da mudança de lugar: reaproveita o conjunto atual de números (ordenado) na
        /// nova sequência dos itens; se algum item não tem número válido, ou há números repetidos, renumera do 1.
        /// </summary>
        private Dictionary<TItem, int> _Numeros_Nova_Ordem(List<TItem> atual, List<TItem> nova)
        {
            List<int> numeros_atuais = atual.Select(i => Item_Venda(i).Ordem).ToList();

            // The existing set of numbers is reused in the new order, so gaps survive. For
            // example, 3, 7, 9 stay 3, 7, 9 by position. A missing, non-positive or duplicate
            // number falls back to 1..n.
            List<int> novos_numeros =
                numeros_atuais.All(n => n != int.MinValue && n > 0) &&
                numeros_atuais.Distinct().Count() == numeros_atuais.Count
                    ? numeros_atuais.OrderBy(n => n).ToList()
                    : Enumerable.Range(1, nova.Count).ToList();

            Dictionary<TItem, int> numeros = new Dictionary<TItem, int>();

            for (int i = 0; i < nova.Count; i++)
            {
                numeros[nova[i]] = novos_numeros[i];
            }

            return numeros;
        }

        /// <summary>
        /// Antes de explodir um item no lugar: se algum dos itens seguintes não pode mudar de número, sAviso
        /// descreve quais e pergunta se os componentes podem ir para o fim da lista.
        /// </summary>
        public Exception Aviso_Explosao_Renumera(TItem item, out string sAviso, ConexaoSqlClient objConexao = null)
        {
            sAviso = string.Empty;

            bool bCriada = false;

            try
            {
                List<TItem> lista = Lista_Itens_Venda;
                int posicao = lista.IndexOf(item);

                // An item that is not in the list produces no warning.
                if (posicao < 0)
                {
                    return null;
                }

                // Only items after the one being exploded would be renumbered. The last item
                // therefore never produces a warning.
                List<TItem> abaixo = lista.Skip(posicao + 1).ToList();

                if (abaixo.Count == 0)
                {
                    return null;
                }

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bCriada = true;
                }

                Dictionary<TItem, string> impedidos = _Impedimentos_Ordem_Venda(abaixo, objConexao);

                if (impedidos.Count == 0)
                {
                    return null;
                }

                sAviso = "Explodir no lugar do item muda o número dos itens seguintes, e " +
                         (impedidos.Count == 1 ? "um deles não pode mudar:" : "alguns deles não podem mudar:") +
                         Environment.NewLine +
                         string.Join(Environment.NewLine, impedidos.Select(p => "- " + _Nome_Ordem(p.Key) + " " + p.Value)) +
                         Environment.NewLine + Environment.NewLine +
                         "Os componentes podem ir para o fim da lista, sem mudar o número de nenhum outro item. Continuar assim?";
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bCriada &&
                    objConexao != null &&
                    objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        #endregion

        /// <summary>
        /// Na inclusão, grava a origem informada quando o cabeçalho ainda não tem origem.
        /// </summary>
        protected void _Definir_Origem(bool bInclusao)
        {
            IVenda_Cabecalho oCabecalho = Cabecalho_Venda;

            // int.MinValue means no origin has been saved yet, so a saved origin is never
            // overwritten.
            if (bInclusao &&
                Origem.HasValue &&
                oCabecalho.Origem_ID == int.MinValue)
            {
                oCabecalho.Origem_ID = (int)Origem.Value;
            }
        }

        #region Parcelas

        /// <summary>
        /// Gera as parcelas a partir dos valores calculados do documento. As restrições de pagamento encontradas
        /// voltam juntas numa mensagem informativa; as parcelas ficam geradas com o que pôde ser aplicado.
        /// </summary>
        public Exception Gerar_Parcelas(out List<string> avisos, ConexaoSqlClient objConexao = null)
        {
            avisos = new List<string>();
            
            bool bCriada = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bCriada = true;
                }

                Venda_Calculo oValores;
                Exception ex = Calcular(out oValores, objConexao);

                if (ex != null)
                {
                    return ex;
                }

                // Restrictions are collected instead of stopping the run. The parcels already
                // applied stay in place even when the message is returned.
                List<clsRestricoes_Item> restricoes = new List<clsRestricoes_Item>();

                _Aplicar_Parcelas(objConexao, oValores, restricoes, avisos);

                if (restricoes.Count > 0)
                {
                    return new MensagemInformativa_Exception(string.Join(Environment.NewLine, restricoes.Select(r => r.Descricao)));
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bCriada &&
                    objConexao != null &&
                    objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        #endregion
    }
}
