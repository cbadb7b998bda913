/*
 * Adds two pricing features to the sales document. The first builds a price-formation sheet for
 * the items, either from values already stored in the item's auxiliary numeric fields or from the
 * product's cost quote, read once per product. Interstate quotes get a product-specific DIFAL
 * rate. It then writes the computed prices and their inputs back onto the items. A private helper
 * computes the same price for one item during regular price formation. The second feature caches
 * the Fator_Incremento table, reports and changes the document's factor with repricing, and lets
 * new items inherit it; both features store values in auxiliary fields 01 and 02, with different
 * meanings.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Linq;

namespace BriveVan.Negocios.Vendas
{
	public abstract partial class Venda_Documento<TItem> : IVenda_Ambientes, IVenda_Duplicatas_Edicao, IVenda_AZ_Comissao where TItem : class
    {
        #region Formação de preço da BRIRETO

        /// <summary>
        /// Abre a formação de preço da BRIRETO dos itens do documento.
        /// </summary>
        public Exception BRIRETO_Abrir_Formacao(System.Collections.Generic.IList<TItem> itens, out Venda_BRIRETO_Formacao_Preco formacao, ConexaoSqlClient objConexao = null)
        {
            // The out value is cleared first so every early return leaves it null; only a fully
            // calculated sheet is assigned at the end.
            formacao = null;
            // Records whether this method created the connection, so the finally block closes only
            // its own connection and leaves one supplied by the caller open.
            bool bAbriaConexao = false;
            try
            {
                // a formação é em reais: em moeda estrangeira, paramos
                if (Moeda_Ligada)
                {
                    // Validation problems are returned as informational exceptions rather than
                    // thrown; the caller must check the returned value.
                    return new MensagemInformativa_Exception("A formação de preço é em reais. Este " + Nome_Documento + " está em moeda estrangeira.");
                }

                // sem itens informados, valem os itens do documento
                System.Collections.Generic.List<TItem> listaItens = (itens ?? Itens_Venda).Where(t => t != null).ToList<TItem>();
                // Null entries are dropped before counting, so a list holding only nulls ends here
                // just like an empty document.
                if (listaItens.Count == 0)
                {
                    return new MensagemInformativa_Exception("O " + Nome_Documento + " não tem itens para formar o preço.");
                }

                // The connection is created only after the cheap checks pass, so the early returns
                // above never open one.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriaConexao = true;
                }

                Venda_BRIRETO_Formacao_Preco formacaoPreco = new Venda_BRIRETO_Formacao_Preco();
                // One quote row is cached per product, keyed by the trimmed ID and ignoring case,
                // so " p1 " and "P1" share a single read.
                System.Collections.Generic.Dictionary<string, System.Data.DataRow> dadosPorProduto = new System.Collections.Generic.Dictionary<string, System.Data.DataRow>(System.StringComparer.OrdinalIgnoreCase);
                // Interstate lines are paired with their product ID and collected so that every
                // specific DIFAL rate is fetched in one batch after the loop.
                System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Venda_BRIRETO_Formacao_Preco.Linha, string>> interestaduais = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Venda_BRIRETO_Formacao_Preco.Linha, string>>();
                // Two separate flags because the header has two sources: cabecalhoPegou marks
                // header taxes taken from an already-formed item, cabecalhoPreenchido marks
                // margins and the consumer flag loaded from the first quote read.
                bool cabecalhoPegou = false;
                bool cabecalhoPreenchido = false;

                foreach (TItem item in listaItens)
                {
                    IVenda_Item i = Item_Venda(item);

                    // Every item gets a line, including excluded ones, so the sheet can show each
                    // item with either a price or a reason.
                    Venda_BRIRETO_Formacao_Preco.Linha linha = new Venda_BRIRETO_Formacao_Preco.Linha
                    {
                        Formacao = formacaoPreco,
                        Origem = item,
                        Codigo = _Nome_Item_Lote(i),
                        Descricao = (i.Descricao_Produto ?? string.Empty).Trim(),
                        Quantidade = i.Quantidade,
                        Preco_Antes = i.Unitario,
                    };
                    formacaoPreco.Linhas.Add(linha);

                    // item fora do lote, componente de kit ou sem produto fica só com o motivo
                    string motivoFora = Itens_Venda.Contains(item) ? _Motivo_Fora_Lote_Venda(item) : string.Empty;
                    // Only the first reason found is kept: the lot reason, then kit component,
                    // then missing product. Items passed in that are not in Itens_Venda skip the
                    // lot check because motivoFora starts empty for them.
                    if (motivoFora.IsNullOrWhiteSpace() && !i.Explosao_Chave.IsNullOrWhiteSpace())
                    {
                        motivoFora = "é componente de kit";
                    }
                    if (motivoFora.IsNullOrWhiteSpace() && i.Produto_ID.IsNullOrWhiteSpace())
                    {
                        motivoFora = "não tem produto";
                    }
                    if (!motivoFora.IsNullOrWhiteSpace())
                    {
                        linha.Motivo = motivoFora;
                        continue;
                    }

                    // uma leitura por produto; os itens repetidos usam a que já foi feita
                    System.Data.DataRow dados;
                    // Produto_ID is known to be non-blank here, because blank IDs were turned into
                    // a reason above.
                    if (!dadosPorProduto.TryGetValue(i.Produto_ID.Trim(), out dados))
                    {
                        System.Collections.Generic.Dictionary<int, decimal> margensCliente;
                        decimal dOutras;
                        // A failed read aborts the whole formation with that error and leaves
                        // formacao null.
                        Exception eLeitura = _BRIRETO_Dados(objConexao, i.Produto_ID, out dados, out margensCliente, out dOutras);
                        if (eLeitura != null) { return eLeitura; }

                        dadosPorProduto[i.Produto_ID.Trim()] = dados;
                        // Margins and the consumer-final flag come from the first product actually
                        // read. An already-formed item still triggers this read, because the read
                        // happens before the already-formed check.
                        if (!cabecalhoPreenchido)
                        {
                            formacaoPreco.Carregar_Margens(margensCliente, dOutras);
                            formacaoPreco.Consumidor_Final = System.Convert.ToBoolean(dados["cust_consumidor_final"]);
                            cabecalhoPreenchido = true;
                        }
                    }

                    // lista de preço do item; sem lista, vale a 1
                    int iListaItem;
                    // A numeric list such as "3" gives 3; a blank or non-numeric value gives list
                    // 1.
                    int iLista = int.TryParse((i.Lista_Preco ?? string.Empty).Trim(), out iListaItem) ? iListaItem : 1;

                    // preço já formado antes: os campos do item são o ponto de partida
                    if (i.Campo_Livre_Numerico_02 > 0)
                    {
                        // For an already-formed item, all values come from the field map used by
                        // _BRIRETO_Gravar_Campos. The quote is ignored, the list is kept even if
                        // no margin exists for it, and the line never enters the interstate DIFAL
                        // lookup.
                        linha.Lista = iLista;
                        linha.Margem = i.Campo_Livre_Numerico_01;
                        linha.Preco_Tabela = i.Campo_Livre_Numerico_02;
                        linha.IPI_Compra = i.Campo_Livre_Numerico_03;
                        linha.ST_Compra = i.Campo_Livre_Numerico_04;
                        linha.ICMS = i.Campo_Livre_Numerico_09;
                        linha.DIFAL = i.Campo_Livre_Numerico_16;
                        // Only the first already-formed item supplies the header taxes; different
                        // values stored on later items are ignored.
                        if (!cabecalhoPegou)
                        {
                            // os impostos do cabeçalho vêm do primeiro item já formado
                            formacaoPreco.IRPJ = i.Campo_Livre_Numerico_05;
                            formacaoPreco.CSLL = i.Campo_Livre_Numerico_06;
                            formacaoPreco.PIS = i.Campo_Livre_Numerico_07;
                            formacaoPreco.COFINS = i.Campo_Livre_Numerico_08;
                            formacaoPreco.CPP = i.Campo_Livre_Numerico_10;
                            formacaoPreco.IPI = i.Campo_Livre_Numerico_11;
                            formacaoPreco.Comissoes = i.Campo_Livre_Numerico_12;
                            formacaoPreco.Financeiro = i.Campo_Livre_Numerico_13;
                            formacaoPreco.Frete = i.Campo_Livre_Numerico_14;
                            formacaoPreco.Desp_Adm = i.Campo_Livre_Numerico_15;
                            cabecalhoPegou = true;
                        }
                        continue;
                    }

                    // Quote path: used only when the item has no stored table price in field 02.
                    decimal dTabela = Venda_BRIRETO_Formacao_Preco.Numero(dados, "preco_tabela");
                    // A zero or negative table price in the quote excludes the item with a reason
                    // instead of producing a price.
                    if (dTabela <= 0)
                    {
                        linha.Motivo = "não tem cotação de compra";
                        continue;
                    }

                    // A list without a margin entry falls back to list 1; for example, list 4 with
                    // margins only for lists 1 to 3 uses list 1 and its margin.
                    linha.Lista = formacaoPreco.Margens.ContainsKey(iLista) ? iLista : 1;
                    linha.Margem = formacaoPreco.Margem_Da_Lista(linha.Lista);
                    linha.Preco_Tabela = dTabela;
                    linha.IPI_Compra = Venda_BRIRETO_Formacao_Preco.Numero(dados, "ipi_compra");
                    linha.ST_Compra = Venda_BRIRETO_Formacao_Preco.Numero(dados, "st_compra");

                    decimal dICMS;
                    decimal dDIFAL;
                    // Both rates come from the quote row; DIFAL may still be replaced by the
                    // product-specific rate after the loop.
                    Venda_BRIRETO_Formacao_Preco.ICMS_DIFAL(dados, out dICMS, out dDIFAL);
                    linha.ICMS = dICMS;
                    linha.DIFAL = dDIFAL;

                    // Only quote-based lines can be collected here; already-formed lines keep the
                    // DIFAL stored on the item.
                    if (Venda_BRIRETO_Formacao_Preco.Interestadual(dados))
                    {
                        interestaduais.Add(new System.Collections.Generic.KeyValuePair<Venda_BRIRETO_Formacao_Preco.Linha, string>(linha, i.Produto_ID));
                    }
                }

                // o DIFAL específico segue o produto e vale para a formação e para a gravação do item
                if (interestaduais.Count > 0)
                {
                    System.Collections.Generic.Dictionary<string, decimal> especificos;
                    // One lookup covers all interstate products; the helper removes blank and
                    // duplicate IDs and returns an empty dictionary when the document lacks
                    // branch, movement type or client.
                    Exception eEspecifico = _BRIRETO_DIFAL_Especifico(objConexao, interestaduais.Select(p => p.Value), out especificos);
                    if (eEspecifico != null) { return eEspecifico; }

                    // Products without a specific rate keep the DIFAL taken from the quote.
                    foreach (System.Collections.Generic.KeyValuePair<Venda_BRIRETO_Formacao_Preco.Linha, string> par in interestaduais)
                    {
                        decimal dDIFAL;
                        // The key is trimmed to match the trimmed, case-insensitive keys built by
                        // _BRIRETO_DIFAL_Especifico.
                        if (especificos.TryGetValue(par.Value.Trim(), out dDIFAL))
                        {
                            par.Key.DIFAL = dDIFAL;
                        }
                    }
                }

                // sem item com preço base, o cabeçalho vem da primeira cotação lida
                if (!cabecalhoPegou && dadosPorProduto.Count > 0)
                {
                    // Used only when no line came from stored values. If every item was excluded,
                    // nothing was read and the header keeps its initial values.
                    formacaoPreco.Cabecalho_Padrao(System.Linq.Enumerable.First(dadosPorProduto.Values));
                }

                // Opening only reads the items and never writes to them; the calculated sheet is
                // handed to the caller, typically for editing and then BRIRETO_Aplicar_Formacao.
                formacaoPreco.Calcular();
                formacao = formacaoPreco;
                return null;
            }
            catch (Exception ex)
            {
                // Any unexpected error is returned rather than thrown, with formacao still null.
                return ex;
            }
            finally
            {
                // Closes the connection only if this method created it and it is still open.
                if (bAbriaConexao && objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) { objConexao.Fechar(); }
            }
        }

        /// <summary>
        /// Aplica a formação de preço da BRIRETO nos itens do documento.
        /// </summary>
        public Exception BRIRETO_Aplicar_Formacao(Venda_BRIRETO_Formacao_Preco formacao, out int iAplicados, ConexaoSqlClient objConexao = null)
        {
            // Counts lines applied so far; if a later item fails, the count still reports the
            // items already changed.
            iAplicados = 0;
            bool bAbriaConexao = false;
            try
            {
                if (formacao == null)
                {
                    return new MensagemInformativa_Exception("Não há itens para formar o preço.");
                }

                // a formação lida com a tela: o que foi mexido aqui conta no que é aplicado
                formacao.Calcular();

                // Only lines flagged Pode_Aplicar are written; excluded lines leave their items
                // untouched.
                System.Collections.Generic.List<Venda_BRIRETO_Formacao_Preco.Linha> linhas = formacao.Linhas.Where(l => l.Pode_Aplicar).ToList<Venda_BRIRETO_Formacao_Preco.Linha>();
                if (linhas.Count == 0)
                {
                    return new MensagemInformativa_Exception("Nenhum item pode ter o preço formado.");
                }

                // All or nothing: if any formed price came out zero, no item is changed and the
                // message lists the affected entries.
                System.Collections.Generic.List<string> zerados = formacao.Precos_Zerados();
                if (zerados.Count > 0)
                {
                    return new MensagemInformativa_Exception("O preço formado ficou zerado em " + string.Join(", ", zerados) + ". Confira as alíquotas e a margem, que somadas devem ficar abaixo de 100%.");
                }

                // Created only after validation, so rejected sheets never open a connection.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriaConexao = true;
                }

                // Becomes true once an item from the document's own list is changed; it decides
                // whether the notification and pending lot happen.
                bool bSessao = false;
                foreach (Venda_BRIRETO_Formacao_Preco.Linha linha in linhas)
                {
                    // Origem holds the item stored by BRIRETO_Abrir_Formacao, so the sheet must
                    // come from a document with the same item type, or the cast throws and the
                    // exception is returned.
                    TItem item = (TItem)linha.Origem;
                    IVenda_Item i = Item_Venda(item);

                    // o preço formado vira o preço de lista do item, sem acréscimo
                    i.Lista_Preco = linha.Lista.ToString();
                    // The formed price becomes both the original and the sale price, with no
                    // percentage increase, before the unit discount entry is applied.
                    i.Preco_Original = linha.Preco;
                    i.Preco_Venda_Produto = linha.Preco;
                    i.Acrescimo_Percentual = 0;
                    // On failure this returns at once: items already processed keep their new
                    // prices, and the notification and pending lot below are not done.
                    Exception ePreco = Definir_Desconto_Item(item, eEntrada_Desconto.Unitario, linha.Preco, objConexao);
                    if (ePreco != null) { return ePreco; }

                    // Storing a positive table price in field 02 makes a later opening treat this
                    // item as already formed.
                    _BRIRETO_Gravar_Campos(i, formacao, linha.Margem, linha.Preco_Tabela, linha.IPI_Compra, linha.ST_Compra, linha.ICMS, linha.DIFAL);

                    // o preço formado fica como referência do item
                    _Fixar_Referencia_Preco_Venda(item);

                    // só os itens da lista do documento são marcados como editados
                    if (Itens_Venda.Contains(item))
                    {
                        _Marcar_Item_Editado(item);
                        bSessao = true;
                    }
                    // The count also includes items that are not in Itens_Venda, even though they
                    // are not marked as edited.
                    iAplicados++;
                }

                // Items outside the document's list alone do not notify, mark the document
                // changed, or record a lot.
                if (bSessao)
                {
                    _Notificar_Itens_Venda();
                    _Marcar_Alterado();

                    // o lote de desconto fica pendente até ser registrado
                    string sItens = iAplicados == 1 ? "1 item" : string.Format("{0} itens", iAplicados);
                    // The lot carries a description plus two key-value pairs, the type and the
                    // applied count, with the count formatted culture-independently.
                    myLotes_Pendentes.Add(Venda_Desconto.Registro_Lote.Montar("Formação de preço da BRIRETO em " + sItens + ".", new System.Collections.Generic.KeyValuePair<string, string>[] { new System.Collections.Generic.KeyValuePair<string, string>("Tipo", "Formacao_Preco_BRIRETO"), new System.Collections.Generic.KeyValuePair<string, string>("Itens_Aplicados", iAplicados.ToString(System.Globalization.CultureInfo.InvariantCulture)) }));
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bAbriaConexao && objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) { objConexao.Fechar(); }
            }
        }

        /// <summary>
        /// Compõe o preço formado pela BRIRETO e a cópia dos campos do cálculo nos campos auxiliares do item. Sem preço composto quando não há lista, o produto não tem cotação ou o preço formado não é positivo.
        /// </summary>
        private Exception _BRIRETO_Compor_Preco(Venda_Formacao_Preco formacao, IVenda_Item i, ref Venda_Preco_Formado preco, out System.Action<IVenda_Item> aplicar)
        {
            // A null action with a null return means "no price from this formation"; preco is left
            // as it was and nothing is written to the item.
            aplicar = null;
            // Without a chosen list there is nothing to price, and this is not an error.
            if (preco == null || preco.Lista == null) { return null; }

            int iLista = preco.Lista.Numero;
            System.Data.DataRow dados;
            System.Collections.Generic.Dictionary<int, decimal> margens;
            decimal dOutras;
            // No cache here: each call reads the product's quote again.
            Exception eLeitura = _BRIRETO_Dados(formacao.Conexao_Formacao, i.Produto_ID, out dados, out margens, out dOutras);
            if (eLeitura != null) { return eLeitura; }

            decimal dMargemLista;
            // Unlike the opening, a list without a margin entry uses dOutras rather than list 1;
            // for example, list 5 with margins only for lists 1 to 3 gives dOutras.
            decimal dMargemPadrao = margens.TryGetValue(iLista, out dMargemLista) ? dMargemLista : dOutras;

            // Decides below whether the result with ICMS or the one without it becomes the price.
            bool bConsumidor = System.Convert.ToBoolean(dados["cust_consumidor_final"]);

            Venda_BRIRETO_Formacao_Preco brireto = new Venda_BRIRETO_Formacao_Preco();

            decimal dMargem;
            decimal dTabela;
            decimal dIPI;
            decimal dST;
            decimal dICMS;
            decimal dDIFAL;
            // An already-formed item reuses its stored inputs and header taxes instead of the
            // quote.
            if (i.Campo_Livre_Numerico_02 > 0)
            {
                // a margem gravada no item só vale para a mesma lista
                bool bListaEscolhida = string.Equals((i.Lista_Preco ?? string.Empty).Trim(), iLista.ToString(), StringComparison.OrdinalIgnoreCase);
                // For example, an item stored with list "2" but priced now on list 3 uses the
                // margin of list 3 from the quote, while its other stored values stay in use.
                dMargem = bListaEscolhida ? i.Campo_Livre_Numerico_01 : dMargemPadrao;
                dTabela = i.Campo_Livre_Numerico_02;
                dIPI = i.Campo_Livre_Numerico_03;
                dST = i.Campo_Livre_Numerico_04;
                dICMS = i.Campo_Livre_Numerico_09;
                dDIFAL = i.Campo_Livre_Numerico_16;
                brireto.IRPJ = i.Campo_Livre_Numerico_05;
                brireto.CSLL = i.Campo_Livre_Numerico_06;
                brireto.PIS = i.Campo_Livre_Numerico_07;
                brireto.COFINS = i.Campo_Livre_Numerico_08;
                brireto.CPP = i.Campo_Livre_Numerico_10;
                brireto.IPI = i.Campo_Livre_Numerico_11;
                brireto.Comissoes = i.Campo_Livre_Numerico_12;
                brireto.Financeiro = i.Campo_Livre_Numerico_13;
                brireto.Frete = i.Campo_Livre_Numerico_14;
                brireto.Desp_Adm = i.Campo_Livre_Numerico_15;
            }
            else
            {
                // Quote path: a non-positive table price means no price from this formation.
                dTabela = Venda_BRIRETO_Formacao_Preco.Numero(dados, "preco_tabela");
                if (dTabela <= 0) { return null; }

                dMargem = dMargemPadrao;
                dIPI = Venda_BRIRETO_Formacao_Preco.Numero(dados, "ipi_compra");
                dST = Venda_BRIRETO_Formacao_Preco.Numero(dados, "st_compra");
                // Fills both rates from the quote; DIFAL may be replaced by the product-specific
                // rate below.
                Venda_BRIRETO_Formacao_Preco.ICMS_DIFAL(dados, out dICMS, out dDIFAL);

                // interestadual: o DIFAL específico do produto substitui o da cotação
                if (Venda_BRIRETO_Formacao_Preco.Interestadual(dados))
                {
                    System.Collections.Generic.Dictionary<string, decimal> especificos;
                    Exception eEspecifico = _BRIRETO_DIFAL_Especifico(formacao.Conexao_Formacao, new string[] { i.Produto_ID }, out especificos);
                    if (eEspecifico != null) { return eEspecifico; }

                    decimal dEspecifico;
                    if (especificos.TryGetValue(i.Produto_ID.Trim(), out dEspecifico))
                    {
                        dDIFAL = dEspecifico;
                    }
                }

                // Header taxes come from the quote only on this path; already-formed items use the
                // stored header.
                brireto.Cabecalho_Padrao(dados);
            }

            // o mesmo cálculo da formação, para as casas batendo centavo a centavo
            decimal dSemICMS;
            decimal dComICMS;
            // Base cost is the table price plus purchase IPI and ST percentages; for example,
            // table 100 with IPI 10 and ST 5 gives 115. The second argument adds the header
            // percentages, ICMS and the margin.
            Venda_BRIRETO_Formacao_Preco.Conta(dTabela * (1 + (dIPI / 100) + (dST / 100)), brireto.Soma_Cabecalho + dICMS + dMargem, dDIFAL, out dSemICMS, out dComICMS);

            // Rounded to cents away from zero; for example, 12.345 becomes 12.35.
            decimal dFormado = System.Math.Round(bConsumidor ? dComICMS : dSemICMS, 2, System.MidpointRounding.AwayFromZero);
            // A non-positive result is treated as no price, leaving preco unchanged.
            if (dFormado <= 0) { return null; }

            // The list and suggested list are kept, and both price arguments receive the formed
            // value. The action returned next captures the calculation inputs and writes them only
            // when the caller invokes it.
            preco = new Venda_Preco_Formado(preco.Lista, dFormado, preco.Lista_Sugerida, dFormado);

            // os números do cálculo ficam nos campos livres do item
            aplicar = item => _BRIRETO_Gravar_Campos(item, brireto, dMargem, dTabela, dIPI, dST, dICMS, dDIFAL);
            return null;
        }

        /// <summary>
        /// Copia a formação de preço e o cálculo da BRIRETO para os campos auxiliares do item.
        /// </summary>
        private static void _BRIRETO_Gravar_Campos(IVenda_Item i, Venda_BRIRETO_Formacao_Preco f, decimal dMargem, decimal dTabela, decimal dIPI_Compra, decimal dST_Compra, decimal dICMS, decimal dDIFAL)
        {
            // This field map (01 margin, 02 table, 09 ICMS, 16 DIFAL, 05–08 and 10–15 header) must
            // match the reads in BRIRETO_Abrir_Formacao and _BRIRETO_Compor_Preco. A field with
            // 02 above zero is taken as already formed.
            i.Campo_Livre_Numerico_01 = dMargem;
            i.Campo_Livre_Numerico_02 = dTabela;
            i.Campo_Livre_Numerico_03 = dIPI_Compra;
            i.Campo_Livre_Numerico_04 = dST_Compra;
            // Fields 05 to 08 and 10 to 15 come from the sheet's header; the other fields come
            // from the per-line arguments.
            i.Campo_Livre_Numerico_05 = f.IRPJ;
            i.Campo_Livre_Numerico_06 = f.CSLL;
            i.Campo_Livre_Numerico_07 = f.PIS;
            i.Campo_Livre_Numerico_08 = f.COFINS;
            i.Campo_Livre_Numerico_09 = dICMS;
            i.Campo_Livre_Numerico_10 = f.CPP;
            i.Campo_Livre_Numerico_11 = f.IPI;
            i.Campo_Livre_Numerico_12 = f.Comissoes;
            i.Campo_Livre_Numerico_13 = f.Financeiro;
            i.Campo_Livre_Numerico_14 = f.Frete;
            i.Campo_Livre_Numerico_15 = f.Desp_Adm;
            i.Campo_Livre_Numerico_16 = dDIFAL;
        }

        /// <summary>
        /// DIFAL específico do produto para esta filial, cliente e tipo de movimento. Vazio quando este documento não tem esses dados ou nenhum produto tem alíquota específica.
        /// </summary>
        private Exception _BRIRETO_DIFAL_Especifico(ConexaoSqlClient objConexao, System.Collections.Generic.IEnumerable<string> produtos, out System.Collections.Generic.Dictionary<string, decimal> especificos)
        {
            // Always returns a non-null, case-insensitive dictionary, even on early exits, so
            // callers can look up IDs directly.
            especificos = new System.Collections.Generic.Dictionary<string, decimal>(System.StringComparer.OrdinalIgnoreCase);

            IVenda_Cabecalho cab = Cabecalho_Venda;
            // Blank IDs are dropped, the rest trimmed and de-duplicated ignoring case; for
            // example, "p1", "P1 " and "" become one entry "p1".
            System.Collections.Generic.List<string> lista = produtos.Where(p => !p.IsNullOrWhiteSpace()).Select(p => p.Trim()).Distinct(System.StringComparer.OrdinalIgnoreCase).ToList<string>();
            // Missing branch, movement type or client gives an empty result, not an error.
            if (lista.Count == 0 || cab.Filial_ID.IsNullOrWhiteSpace() || cab.Tipo_Movimento_ID.IsNullOrWhiteSpace() || cab.Cliente_ID.IsNullOrWhiteSpace())
            {
                return null;
            }

            // The calculation uses the current session, the given connection and the document's
            // branch, movement type and client.
            Venda_Calculo calculo = new Venda_Calculo(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Filial_ID = cab.Filial_ID, Tipo_Movimento_ID = cab.Tipo_Movimento_ID, Cliente_ID = cab.Cliente_ID };
            foreach (string sProduto in lista)
            {
                // quantidade 1 e preço qualquer: só a alíquota do DIFAL interessa
                calculo.Adicionar_Item(sProduto, 1, 100, null);
            }

            // A calculation failure is passed back to the caller, which aborts its own work.
            Exception ex = calculo.Calcular();
            if (ex != null) { return ex; }

            // Only positive specific rates are stored, keyed by the calculation item's product ID;
            // callers look them up with trimmed IDs.
            foreach (Venda_Calculo_Item ci in calculo.Itens)
            {
                if (ci.DIFAL_Aliquota_Especifica > 0)
                {
                    especificos[ci.Produto_ID] = ci.DIFAL_Aliquota_Especifica;
                }
            }
            return null;
        }

        /// <summary>
        /// Dados de preço de um produto para este documento e margens por lista de preço.
        /// </summary>
        private Exception _BRIRETO_Dados(ConexaoSqlClient objConexao, string sProduto_ID, out System.Data.DataRow dados, out System.Collections.Generic.Dictionary<int, decimal> margens, out decimal dOutras)
        {
            IVenda_Cabecalho cab = Cabecalho_Venda;
            // Reads the product's price data for this document's client and branch; the two
            // remaining arguments are passed as null.
            return Venda_BRIRETO_Formacao_Preco.Ler_Base(objConexao, sProduto_ID, cab.Cliente_ID, cab.Filial_ID, null, null, out dados, out margens, out dOutras);
        }

        #endregion

        #region Específico TALBELOR

        /// <summary>
        /// Se esta é a TALBELOR.
        /// </summary>
        public static bool Especifico_TALBELOR { get { return string.Equals((GlobalUtil.Logon.Empresa?.ID_Customizacao ?? string.Empty).Trim(), cntCUSTOMIZACAO_TALBELOR, StringComparison.OrdinalIgnoreCase); } }

        /// <summary>
        /// Fatores de Acréscimo: ID, descrição e percentual, lidos uma vez e guardados.
        /// </summary>
        public Exception TALBELOR_Fatores(out System.Collections.Generic.List<TALBELOR_Fator> fatores, ConexaoSqlClient objConexao = null)
        {
            // Starts as an empty list so the caller never receives null, even on failure.
            fatores = new System.Collections.Generic.List<TALBELOR_Fator>();
            bool bAbriaConexao = false;
            try
            {
                // The table is read only while the cached field is null; later calls return the
                // same list object, so changes made to it by a caller change the cache.
                if (myTALBELOR_Fatores == null)
                {
                    if (objConexao == null)
                    {
                        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                        bAbriaConexao = true;
                    }

                    // Rows are ordered by ID; a null factor becomes 0 percent.
                    System.Data.DataSet ds = objConexao.Carregar_DataSet("SELECT ftinc_id, ftinc_descricao, ftinc_fator FROM Fator_Incremento ORDER BY ftinc_id");
                    myTALBELOR_Fatores = ds.Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => new TALBELOR_Fator
                    {
                        ID = Convert.ToInt32(r["ftinc_id"]),
                        Descricao = r["ftinc_descricao"].ToString().Trim(),
                        Percentual = r["ftinc_fator"] == System.DBNull.Value ? 0 : Convert.ToDecimal(r["ftinc_fator"]),
                    }).ToList();
                }

                // Returns the cached instance itself, not a copy.
                fatores = myTALBELOR_Fatores;
                return null;
            }
            catch (Exception ex)
            {
                // Read errors are returned; the cache stays null, so the next call tries again.
                return ex;
            }
            finally
            {
                // Closes only a connection this method created.
                if (bAbriaConexao && objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) { objConexao.Fechar(); }
            }
        }

        /// <summary>
        /// Texto do fator do documento, com a contagem dos itens que divergem dele.
        /// </summary>
        public Exception TALBELOR_Texto_Fator(out string sTexto, out bool bAlerta, ConexaoSqlClient objConexao = null)
        {
            sTexto = string.Empty;
            bAlerta = false;
            try
            {
                System.Collections.Generic.List<TALBELOR_Fator> fatores;
                // If the factors are not cached yet, this may open and close its own connection
                // inside TALBELOR_Fatores.
                Exception ex = TALBELOR_Fatores(out fatores, objConexao);
                if (ex != null) { return ex; }

                int iFator = _TALBELOR_Fator_Documento();
                TALBELOR_Fator fator = fatores.FirstOrDefault(f => f.ID == iFator);
                // A factor not in the table is shown by its number alone; for example, 7 gives
                // "7".
                sTexto = fator != null ? fator.Texto : iFator.ToString(System.Globalization.CultureInfo.InvariantCulture);

                // item sem produto não tem fator
                System.Collections.Generic.List<IVenda_Item> itensComProduto = Itens_Venda.Select(t => Item_Venda(t)).Where(i => !i.Produto_ID.IsNullOrWhiteSpace()).ToList();

                // fatores dos itens que diferem do fator do documento
                System.Collections.Generic.List<int> fatoresItens = (from i in itensComProduto where _TALBELOR_Fator_Item(i) != iFator select _TALBELOR_Fator_Item(i)).ToList();
                // Items matching the document's factor are left out of the count.
                if (fatoresItens.Count > 0)
                {
                    // Factor 0 counts as "no factor". For example, a document factor of 2 with
                    // items 2, 0, 0 and 5 appends "(2 itens sem fator, 1 item com outro fator)".
                    int sem = fatoresItens.Count(x => x == 0);
                    int outros = fatoresItens.Count - sem;
                    System.Collections.Generic.List<string> partes = new System.Collections.Generic.List<string>();
                    if (sem > 0) { partes.Add(sem == 1 ? "1 item sem fator" : string.Format("{0} itens sem fator", sem)); }
                    if (outros > 0) { partes.Add(outros == 1 ? "1 item com outro fator" : string.Format("{0} itens com outro fator", outros)); }

                    sTexto += " (" + string.Join(", ", partes) + ")";
                    // The alert is raised only when at least one item differs from the document's
                    // factor.
                    bAlerta = true;
                }

                return null;
            }
            catch (Exception ex)
            {
                // No finally block is needed, because this method never opens a connection itself.
                return ex;
            }
        }

        /// <summary>
        /// Troca o fator do documento já gerado e refaz o preço dos itens por ele.
        /// </summary>
        public Exception TALBELOR_Alterar_Fator(int iFator_ID, out System.Collections.Generic.List<string> avisos, ConexaoSqlClient objConexao = null)
        {
            avisos = new System.Collections.Generic.List<string>();
            bool bAbriaConexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriaConexao = true;
                }

                // só vale fator cadastrado
                System.Collections.Generic.List<TALBELOR_Fator> fatores;
                // The factor must exist in the cached table, otherwise the change is refused
                // before any item is touched.
                Exception eFatores = TALBELOR_Fatores(out fatores, objConexao);
                if (eFatores != null) { return eFatores; }

                TALBELOR_Fator fator = fatores.FirstOrDefault(f => f.ID == iFator_ID);
                if (fator == null)
                {
                    return new MensagemInformativa_Exception(string.Format("O Fator de Acréscimo {0} não está cadastrado.", iFator_ID));
                }

                // em moeda estrangeira só o fator muda nos campos do item: o preço digitado em moeda fica como está
                Venda_Formacao_Preco formacao = null;
                // Stays 0 in foreign currency, where no repricing happens.
                decimal dAcrescimoCondicao = 0;
                if (!Moeda_Ligada)
                {
                    Exception eFormacao = _Formacao_Preco(objConexao, out formacao);
                    if (eFormacao != null) { return eFormacao; }

                    // o acréscimo da condição de pagamento
                    Exception eCondicao = _Acrescimo_Condicao(objConexao, out dAcrescimoCondicao);
                    if (eCondicao != null) { return eCondicao; }
                }
                else
                {
                    avisos.Add("Documento em moeda estrangeira: o fator foi gravado nos itens e os preços, digitados em moeda, não mudaram.");
                }

                // item sem produto não tem fator
                foreach (TItem item in Itens_Venda)
                {
                    // Items without a product are skipped silently, with no warning.
                    IVenda_Item i = Item_Venda(item);
                    if (i.Produto_ID.IsNullOrWhiteSpace())
                    {
                        continue;
                    }

                    // item fora do lote fica com o fator e o preço que tinha
                    string motivoFora = _Motivo_Fora_Lote_Venda(item);
                    // Items outside the lot keep their old factor and price, and the skip is
                    // reported in avisos.
                    if (!motivoFora.IsNullOrWhiteSpace())
                    {
                        avisos.Add(i.Produto_Codigo.Trim() + ": " + motivoFora + ", ficou com o fator e o preço que tinha.");
                        continue;
                    }

                    // The previous factor ID and percentage are kept so that a failed repricing
                    // can restore them.
                    decimal dFatorAntes = i.Campo_Livre_Numerico_01;
                    decimal dAcrescimoAntes = i.Campo_Livre_Numerico_02;

                    // The new factor is written before repricing, so _Precificar works with the
                    // new ID and percentage.
                    i.Campo_Livre_Numerico_01 = fator.ID;
                    i.Campo_Livre_Numerico_02 = fator.Percentual;

                    if (formacao != null)
                    {
                        // A blank or non-numeric list is passed as null.
                        int? iLista = null;
                        int iListaItem;
                        if (int.TryParse((i.Lista_Preco ?? string.Empty).Trim(), out iListaItem)) { iLista = iListaItem; }

                        Mudanca_Preco mudanca;
                        // A returned error aborts the loop. Items processed earlier keep their new
                        // factor, and the document factor is not recorded.
                        Exception ePreco = _Precificar(formacao, item, iLista, true, dAcrescimoCondicao, true, out mudanca);
                        if (ePreco != null) { return ePreco; }

                        // A non-empty reason means no new price was set; the item is restored and
                        // the reason added to avisos.
                        if (!mudanca.Motivo.IsNullOrWhiteSpace())
                        {
                            // sem preço novo, o item volta ao fator que tinha
                            i.Campo_Livre_Numerico_01 = dFatorAntes;
                            i.Campo_Livre_Numerico_02 = dAcrescimoAntes;
                            avisos.Add(i.Produto_Codigo.Trim() + ": " + mudanca.Motivo + " O item ficou com o fator e o preço que tinha.");
                            continue;
                        }
                    }

                    // Items reached here are marked edited, including items in foreign-currency
                    // documents whose price did not change.
                    _Marcar_Item_Editado(item);
                }

                // a escolha vira padrão dos itens incluídos depois neste mesmo cabeçalho
                myTALBELOR_Fator_Escolhido = fator.ID;
                // The chosen factor is stored together with the header object it was chosen for.
                myTALBELOR_Fator_Escolhido_Cabecalho = Cabecalho_Venda;
                // Notifies once, after every item has been processed.
                _Notificar_Itens_Venda();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bAbriaConexao && objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) { objConexao.Fechar(); }
            }
        }

        /// <summary>
        /// Item incluído no documento herda o fator do documento e o percentual dele.
        /// </summary>
        private Exception _TALBELOR_Herdar_Fator(TItem item, ConexaoSqlClient objConexao)
        {
            // Does nothing unless the TALBELOR customization is active.
            if (!Especifico_TALBELOR) { return null; }

            int iFator = _TALBELOR_Fator_Documento();
            // Factor 0 means the document has no factor, so nothing is inherited.
            if (iFator == 0) { return null; }

            System.Collections.Generic.List<TALBELOR_Fator> fatores;
            Exception eFatores = TALBELOR_Fatores(out fatores, objConexao);
            if (eFatores != null) { return eFatores; }

            // fator fora do cadastro não é herdado
            TALBELOR_Fator fator = fatores.FirstOrDefault(f => f.ID == iFator);
            // A factor missing from the table is silently not inherited.
            if (fator == null) { return null; }

            IVenda_Item i = Item_Venda(item);
            // Only fields 01 and 02 are set; the item's price is not recalculated here.
            i.Campo_Livre_Numerico_01 = fator.ID;
            i.Campo_Livre_Numerico_02 = fator.Percentual;

            return null;
        }

        #endregion
    }
}
