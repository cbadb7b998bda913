/*
 * Adds customer-specific price forming to the sales document: a batch flow for Renlatra, per-item
 * open and apply pairs for Pribedex and RalneRel, and a cached BRIRETO price-lock read. Each
 * public method with an optional connection opens its own connection when given null, and in
 * finally closes only a connection it opened that is still open. Errors come back as the returned
 * Exception instead of being thrown. Problems the user can fix come back as
 * MensagemInformativa_Exception. An open method fills a formation object from the database and the
 * item. The matching apply method checks that formation and writes it to the item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas
{
    public abstract partial class Venda_Documento<TItem> : IVenda_Ambientes, IVenda_Duplicatas_Edicao, IVenda_AZ_Comissao where TItem : class
    {
        // ==================================================================
        // Formação de preço Renlatra
        // ==================================================================

        /// <summary>
        /// Monta o lote de formação de preço com todos os itens da venda; os itens fora do lote levam o motivo e os demais
        /// trazem a formação original, o custo do cadastro e, fora da exportação, o ICMS calculado.
        /// </summary>
        public System.Exception Renlatra_Abrir_Lote(out Venda_Renlatra_Formacao_Lote lote, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            // Stays null on every early return and on any caught exception; the lot is handed out
            // only after all steps succeed.
            lote = null;

            // True only when this method created the connection, so finally never closes a
            // connection that belongs to the caller.
            var bLocal = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                // Exportacao follows Moeda_Ligada. It chooses which price is shown as the price
                // before, and it skips the ICMS calculation further down.
                var novoLote = new Venda_Renlatra_Formacao_Lote { Exportacao = Moeda_Ligada }; // -- Monta o retorno

                var modo = new Venda_Renlatra_Formacao_Preco();

                // Fills modo, whose Modo is copied into every formation built below; an error here
                // ends the opening with no lot.
                var exec = _Renlatra_Modo(objConexao, modo);

                if (exec != null) return exec;

                // One calculation object collects every eligible item, so taxes for the whole lot
                // come from a single Calcular call after the loop.
                var calculo = _Renlatra_Novo_Calculo(objConexao);

                // Links each eligible line to its product data row, which the ICMS step needs. Its
                // count also decides whether the tax calculation runs at all.
                var dadosLinhas = new Dictionary<Venda_Renlatra_Formacao_Lote.Linha, DataRow>();

                // Every sale item gets a line, eligible or not, so that the lot can show why an
                // item stays out.
                foreach (var rascunho in Itens_Venda)
                {
                    IVenda_Item item = Item_Venda(rascunho);

                    // Only the first reason found is kept: first the one from
                    // _Motivo_Fora_Lote_Venda, then kit component, then no product. A kit
                    // component with no product therefore shows "é componente de kit".
                    var motivo = _Motivo_Fora_Lote_Venda(rascunho);

                    if (motivo.IsNullOrWhiteSpace() && !item.Explosao_Chave.IsNullOrWhiteSpace())
                        motivo = "é componente de kit";

                    if (motivo.IsNullOrWhiteSpace() && item.Produto_ID.IsNullOrWhiteSpace())
                        motivo = "não tem produto";

                    // -- Cria a linha
                    var linha = new Venda_Renlatra_Formacao_Lote.Linha
                    {
                        Origem = rascunho,
                        Codigo = _Nome_Item_Lote(item),
                        Descricao = (item.Descricao_Produto ?? string.Empty).Trim(),
                        Quantidade = item.Quantidade,
                        Formado = item.Campo_Livre_Numerico_01 > 0m,
                        Motivo = motivo ?? string.Empty,
                        Preco_Antes = novoLote.Exportacao ? item.Preco_Moeda_Estrangeira : item.Unitario
                    };

                    // The line is added before any data is read, so a later failure still returns
                    // no lot at all rather than a partial one.
                    novoLote.Linhas.Add(linha);

                    // Only lines that pass Pode_Aplicar get product data, an Original formation
                    // and a place in the tax calculation; the others keep Original unset.
                    if (linha.Pode_Aplicar)
                    {
                        // A failure reading any one product aborts the whole opening.
                        exec = _Renlatra_Dados(objConexao, item.Produto_ID, out var dados);

                        if (exec != null) return exec;

                        var formacao = _Renlatra_Montar_Formacao(rascunho, dados); // -- Monta o objeto

                        formacao.Modo = modo.Modo;

                        linha.Original = formacao;
                        // custo_net is read from the same row the formation was built from.
                        linha.Custo_Cadastro = Convert.ToDecimal(dados["custo_net"]);
                        // A line starts marked only when the item was already formed before, that
                        // is, when Campo_Livre_Numerico_01 is positive.
                        linha.Aplicar = linha.Formado;

                        // The lot's rate comes from the first eligible formation with a nonzero
                        // Cotacao_Base; later formations do not overwrite it.
                        if (novoLote.Cotacao_Do_Dia == 0m)
                            novoLote.Cotacao_Do_Dia = formacao.Cotacao_Base;

                        dadosLinhas[linha] = dados;

                        // The draft item is passed as origin so the tax result can be matched back
                        // to its line by reference after Calcular.
                        if (!novoLote.Exportacao)
                            calculo.Adicionar_Item(item.Produto_ID, 1m, 100m, rascunho);
                    }
                }

                // Skipped in export mode or when no line was eligible, and in those cases no
                // formation gets ICMS applied.
                if (!novoLote.Exportacao && dadosLinhas.Count > 0)
                {
                    exec = calculo.Calcular();

                    if (exec != null) return exec;

                    foreach (var par in dadosLinhas)
                    {
                        // Matched by reference on Origem. A missing result for any line fails the
                        // whole opening instead of leaving one formation without tax.
                        var icms = calculo.Itens.FirstOrDefault(c => c.Origem == par.Key.Origem);

                        if (icms == null) return new MensagemInformativa_Exception("Não foi possível calcular os impostos do item " + par.Key.Codigo + " para formar o preço.");

                        _Renlatra_Aplicar_ICMS(par.Key.Original, icms, par.Value);
                    }
                }

                // Runs only after every Original and its ICMS are in place.
                novoLote.Simular(null);

                lote = novoLote;

                return null;
            }
            catch (Exception excecao)
            {
                // The exception is returned to the caller, and lote stays null.
                return excecao;
            }
            finally { if (bLocal && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); }
        }

        /// <summary>
        /// Junta as restrições das formações dos itens marcados do lote, cada uma com o código do item na frente.
        /// </summary>
        public static List<clsRestricoes_Item> Renlatra_Restricoes_Lote(Venda_Renlatra_Formacao_Lote lote)
        {
            // A null lot gives an empty list, never null.
            var objRestricoes = new List<clsRestricoes_Item>();

            if (lote == null) return objRestricoes;

            // Only lines from Linhas_A_Aplicar contribute, and each one's restrictions come from
            // its current Formacao.
            foreach (var objLinha in lote.Linhas_A_Aplicar())
            {
                foreach (var objRestricao in Venda_Documento<TItem>.Renlatra_Restricoes(objLinha.Formacao))
                {
                    // Changes the description on the restriction object itself. For example, code
                    // "P01" and description "X" become "P01: X".
                    objRestricao.Descricao = objLinha.Codigo + ": " + objRestricao.Descricao;
                    objRestricoes.Add(objRestricao);
                }
            }

            return objRestricoes;
        }

        /// <summary>
        /// Aplica a formação de preço aos itens marcados do lote. Devolve a quantidade de itens aplicados.
        /// </summary>
        public Exception Renlatra_Aplicar_Lote(Venda_Renlatra_Formacao_Lote lote, out int iAplicados, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            iAplicados = 0;

            var bLocal = false;

            try
            {
                // A null lot is handled like an empty one and gets the informative message below.
                var lotes = lote?.Linhas_A_Aplicar() ?? new List<Venda_Renlatra_Formacao_Lote.Linha>();

                if (lotes.Count == 0) return new MensagemInformativa_Exception("Nenhum item marcado muda de formação. Marque os itens e informe o que muda.");

                // This first pass recalculates and checks every marked formation before any item
                // is touched or any connection opened. One zero price stops the whole batch, and
                // nothing is written.
                foreach (var item in lotes)
                {
                    item.Formacao.Calcular();

                    if (item.Formacao.Preco_Venda <= 0m)
                        return new MensagemInformativa_Exception("O preço formado do item " + item.Codigo + " está zerado. Confira o custo, a cotação e os percentuais.");
                }

                // Checked before any write, so a missing rate never leaves part of the batch
                // applied.
                if (Moeda_Ligada && Cotacao <= 0m) return new MensagemInformativa_Exception("Informe a cotação da moeda antes de formar o preço.");

                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                // This second pass writes. The cast relies on Origem holding this document's
                // TItem.
                foreach (var linha in lotes)
                {
                    // Origem holds the draft item that Renlatra_Abrir_Lote put in the line.
                    var item = (TItem)linha.Origem;

                    var exec = Renlatra_Aplicar_Formacao(item, linha.Formacao, objConexao);

                    // Items already written stay written. When at least one was applied, the list
                    // is notified, the document is marked changed, and the lot is recorded with
                    // the partial count before the error is returned.
                    if (exec != null)
                    {
                        if (iAplicados > 0)
                        {
                            _Notificar_Itens_Venda();
                            _Marcar_Alterado();
                            myLotes_Pendentes.Add(lote.Registro(iAplicados));
                        }

                        return exec;
                    }

                    // Marked as edited and counted only after its formation was applied without
                    // error.
                    _Marcar_Item_Editado(item);
                    iAplicados += 1;
                }

                _Notificar_Itens_Venda();
                _Marcar_Alterado();
                // lote is not null here, because a null lot gives an empty list and has already
                // returned.
                myLotes_Pendentes.Add(lote.Registro(iAplicados));

                return null;
            }
            catch (Exception excecao)
            {
                return excecao;
            }
            finally { if (bLocal && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); }
        }

        // ==================================================================
        // Pribedex
        //
        // Preço do produto somado ao frete do item.
        // ==================================================================

        /// <summary>Verdadeiro quando a empresa logada declara a personalização específica da Pribedex, pelo ID_Customizacao.</summary>
        public static bool Especifico_Pribedex => string.Equals((GlobalUtil.Logon.Empresa?.ID_Customizacao ?? string.Empty).Trim(), cntCUSTOMIZACAO_PRIBEDEX, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Abre a formação do item com o preço formado do produto e o frete do item; sem produto no item devolve erro.
        /// </summary>
        public Exception Pribedex_Abrir_Formacao(TItem rascunho, out Venda_Pribedex_Formacao_Preco formacao, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            formacao = null;

            var bLocal = false;

            try
            {
                // Refused before a connection is opened.
                if (rascunho == null || Item_Venda(rascunho).Produto_ID.IsNullOrWhiteSpace())
                {
                    return new MensagemInformativa_Exception("Informe o produto do item antes de formar o preço.");
                }

                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                var exec = _Formacao_Preco(objConexao, out var precificador);

                if (exec != null) return exec;

                IVenda_Item item = Item_Venda(rascunho);

                // Forms the product price for quantity 1 with the item's free fields. That price
                // becomes Preco_Base.
                exec = precificador.Formar(item.Produto_ID, 1, Venda_Documento<TItem>._Campos_Livres_Item(item), out var preco);

                if (exec != null) return exec;

                // Frete is read from Campo_Livre_Numerico_01, the same field the apply method
                // writes the freight into, so reopening shows the last applied freight.
                formacao = new Venda_Pribedex_Formacao_Preco
                {
                    Produto_ID = item.Produto_ID,
                    Preco_Base = preco.Preco,
                    Frete = item.Campo_Livre_Numerico_01
                };

                return null;
            }
            catch (Exception excecao)
            {
                return excecao;
            }
            finally { if (bLocal && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); }
        }

        /// <summary>
        /// Grava no item o preço formado e o frete; frete negativo ou preço zerado devolve erro.
        /// </summary>
        public Exception Pribedex_Aplicar_Formacao(TItem rascunho, Venda_Pribedex_Formacao_Preco formacao, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            var bLocal = false;

            try
            {
                if (rascunho == null || formacao == null)
                {
                    return new MensagemInformativa_Exception("Informe o produto do item antes de formar o preço.");
                }

                // All three checks run before a connection is opened.
                if (formacao.Frete < 0m)
                {
                    return new MensagemInformativa_Exception("O frete não pode ser negativo.");
                }

                if (formacao.Preco_Final <= 0m)
                {
                    return new MensagemInformativa_Exception("O preço formado está zerado. Confira o preço do produto e o frete.");
                }

                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                IVenda_Item item = Item_Venda(rascunho);
                Exception exec;
                // In currency mode, the final price is converted at the document rate and then
                // rounded by the loaded rule. For example, 500 at rate 5 gives 100 before
                // rounding.
                if (Moeda_Ligada)
                {
                    if (Cotacao <= 0m)
                    {
                        return new MensagemInformativa_Exception("Informe a cotação da moeda antes de formar o preço.");
                    }

                    var arredondamento = Venda_Arredondamento.Carregar(objConexao);
                    exec = Definir_Preco_Moeda(rascunho, arredondamento.Unitario(formacao.Preco_Final / Cotacao), objConexao);
                    if (exec != null)
                    {
                        return exec;
                    }

                    // Freight is stored only after the currency price was set without error.
                    item.Campo_Livre_Numerico_01 = formacao.Frete;
                }
                else
                {
                    // Local-currency mode reprices the item through the price list instead of
                    // writing Preco_Final directly.
                    exec = _Formacao_Preco(objConexao, out var precificador);
                    if (exec != null) return exec;

                    exec = _Acrescimo_Condicao(objConexao, out var acrescimo);
                    if (exec != null) return exec;

                    // A non-numeric or zero list becomes list 1. For example, " 3 " gives 3, and
                    // "abc" gives 1.
                    if (!int.TryParse(item.Lista_Preco.Trim(), out var listaPreco) || listaPreco == 0)

                        listaPreco = 1;

                    var freteAntes = item.Campo_Livre_Numerico_01;

                    // The new freight goes into the field before _Precificar, so the repricing
                    // reads it.
                    item.Campo_Livre_Numerico_01 = formacao.Frete;

                    exec = _Precificar(precificador, rascunho, listaPreco, false, acrescimo, true, out var mudanca);

                    // A non-empty Motivo in the change result counts as a failure and is returned
                    // as an informative message.
                    if (exec == null && !mudanca.Motivo.IsNullOrWhiteSpace())
                        exec = new MensagemInformativa_Exception(mudanca.Motivo);

                    if (exec != null)
                    {
                        // Restores the previous freight, so a failed repricing does not leave the
                        // item with a freight its price does not reflect.
                        item.Campo_Livre_Numerico_01 = freteAntes;
                        return exec;
                    }
                }

                // Reached only after the price was written in either currency mode.
                _Fixar_Referencia_Preco_Venda(rascunho);

                return null;
            }
            catch (Exception excecao)
            {
                return excecao;
            }
            finally { if (bLocal && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); }
        }

        /// <summary>
        /// Soma o frete ao preço calculado quando a lista de preço está calculada.
        /// </summary>
        private Exception _Pribedex_Compor_Preco(Venda_Formacao_Preco formacao, IVenda_Item i, decimal[] campos, ref Venda_Preco_Formado preco)
        {
            // Only dynamic lists get the freight added; any other list leaves preco unchanged and
            // returns null.
            if (preco.Lista.Tipo == Venda_Lista_Preco.eTipo.Dinamica)
            {

                // If the general formation answers with an informative exception, the incoming
                // price is used as the base. Any other error is returned.
                var exec = formacao.Formar(i.Produto_ID, 1, campos, out var geral);
                if (exec is MensagemInformativa_Exception)
                    geral = preco;
                else if (exec != null)
                    return exec;

                // For example, 100.004 plus freight 15.5 gives 115.504, which rounds to 115.50;
                // 10.005 plus 0 rounds away from zero to 10.01.
                var final = System.Math.Round(geral.Preco + i.Campo_Livre_Numerico_01, 2, MidpointRounding.AwayFromZero);

                // List and suggested list are kept, and the summed value fills both price
                // positions.
                preco = new Venda_Preco_Formado(preco.Lista, final, preco.Lista_Sugerida, final);
            }

            return null;
        }

        // ==================================================================
        // ALRERA
        // ==================================================================

        /// <summary>Verdadeiro quando a empresa logada declara a personalização específica da ALRERA, pelo ID_Customizacao.</summary>
        public static bool Especifico_Alrera => string.Equals((GlobalUtil.Logon.Empresa?.ID_Customizacao ?? string.Empty).Trim(), cntCUSTOMIZACAO_ALRERA, StringComparison.OrdinalIgnoreCase);

        // ==================================================================
        // RalneRel: preço de venda formado a partir do custo atual
        // ==================================================================

        /// <summary>Verdadeiro quando a empresa logada declara a personalização específica da RalneRel, pelo ID_Customizacao.</summary>
        public static bool Especifico_RalneRel => string.Equals((GlobalUtil.Logon.Empresa?.ID_Customizacao ?? string.Empty).Trim(), cntCUSTOMIZACAO_RALNEREL, StringComparison.OrdinalIgnoreCase);

        /// <summary>Abre a formação pela regra da RalneRel: markup do item ou do cadastro, custo atual e impostos.</summary>
        public Exception RalneRel_Abrir_Formacao(TItem rascunho, out Venda_RalneRel_Formacao_Preco formacao, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            formacao = null;
            var bLocal = false;

            try
            {
                // Refused before a connection is opened.
                if (rascunho == null || Item_Venda(rascunho).Produto_ID.IsNullOrWhiteSpace())
                    return new MensagemInformativa_Exception("Informe o produto do item antes de formar o preço.");

                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                var exec = _RalneRel_Dados(objConexao, Item_Venda(rascunho).Produto_ID, out var dados);

                if (exec != null) return exec;

                // This markup from the product record is only a fallback for the markup chosen
                // below.
                var markupCadastro = Convert.ToDecimal(dados["prod_gain_perc"]);

                // If Campo_Livre_Numerico_01 is positive (a cost left by a previous apply), the
                // item's Campo_Livre_Numerico_02 markup is reused. Otherwise the record's markup
                // is used when positive, else 40. For example, a new item whose record markup is 0
                // gets 40.
                formacao = new Venda_RalneRel_Formacao_Preco
                {
                    Produto_ID = Item_Venda(rascunho).Produto_ID,
                    Servico = Convert.ToBoolean(dados["prod_service"]),
                    Markup = Item_Venda(rascunho).Campo_Livre_Numerico_01 > 0m ? Item_Venda(rascunho).Campo_Livre_Numerico_02 : (markupCadastro > 0m ? markupCadastro : 40m),
                };

                // The cost is read before taxes because RalneRel_Calcular needs both.
                exec = RalneRel_Buscar_Custo_Atual(formacao, objConexao);

                if (exec != null) return exec;

                // Reuses the data row already read, and fills the tax fields that
                // RalneRel_Calcular combines.
                exec = _RalneRel_Impostos(objConexao, rascunho, formacao, dados);

                if (exec != null) return exec;

                // The result may be a price of 0, which only the apply method refuses.
                RalneRel_Calcular(formacao);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally { if (bLocal && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); }
        }

        /// <summary>Relê o custo da formação: o preço de compra do serviço ou o custo médio do almoxarifado de custo.</summary>
        public Exception RalneRel_Buscar_Custo_Atual(Venda_RalneRel_Formacao_Preco formacao, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            var bLocal = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                // Needs Produto_ID and Servico already set on the formation. A service reads its
                // purchase price again from the database; goods take the average cost of the fixed
                // cost warehouse.
                if (formacao.Servico)
                {
                    var exec = _RalneRel_Dados(objConexao, formacao.Produto_ID, out var dados);
                    if (exec != null) return exec;
                    formacao.Custo = Convert.ToDecimal(dados["prod_buy__pric"]);
                }
                else
                {
                    var almoxarifado = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = cntRALNEREL_ALMOXARIFADO_CUSTO };
                    formacao.Custo = almoxarifado.Pegar_Custo_Medio(new clsProduto(null) { Pkey = formacao.Produto_ID });
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally { if (bLocal && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); }
        }

        /// <summary>Calcula o preço líquido (custo com o markup) e o preço de venda (líquido pelo que sobra dos impostos).</summary>
        public static void RalneRel_Calcular(Venda_RalneRel_Formacao_Preco formacao)
        {
            // Example for goods with cost 100 and markup 40: the net price is 140.00. With
            // ICMS_Efetivo 18 and PIS_COFINS 9.25 the factor is 0.82 × 0.9075 = 0.74415, giving a
            // price of 188.13. A service with ISS 4 subtracts the rates instead: 1 − 0.04 − 0.0925
            // = 0.8675, giving 161.38.
            formacao.Preco_Liquido = System.Math.Round(formacao.Custo * (1m + formacao.Markup / 100m), 2, MidpointRounding.AwayFromZero);
            var pis = formacao.PIS_COFINS / 100m;
            var aproveitamento = formacao.Servico ? 1m - formacao.ISS_Aliquota / 100m - pis : (1m - formacao.ICMS_Efetivo / 100m) * (1m - pis);
            // When taxes take up 100% or more, the price is 0 instead of a negative or infinite
            // one, and RalneRel_Aplicar_Formacao then refuses it.
            formacao.Preco_Venda = aproveitamento > 0m ? System.Math.Round(formacao.Preco_Liquido / aproveitamento, 2, MidpointRounding.AwayFromZero) : 0m;
        }

        /// <summary>Grava no item o preço formado, o custo atual e o markup; sem preço positivo não planta nada.</summary>
        public Exception RalneRel_Aplicar_Formacao(TItem rascunho, Venda_RalneRel_Formacao_Preco formacao, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            var bLocal = false;

            try
            {
                if (rascunho == null || formacao == null) return new MensagemInformativa_Exception("Informe o produto do item antes de formar o preço.");

                // Checked before a connection is opened.
                if (formacao.Preco_Venda <= 0m) return new MensagemInformativa_Exception("O preço formado está zerado. Confira o custo e o markup.");

                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }
              
                // In currency mode the price is converted at the document rate before rounding.
                // For example, 188.13 at rate 5 is 37.626 before the rounding rule.
                if (Moeda_Ligada)
                {
                    if (Cotacao <= 0m) return new MensagemInformativa_Exception("Informe a cotação da moeda antes de formar o preço.");

                    var arredondamento = Venda_Arredondamento.Carregar(objConexao);
                    var exec = Definir_Preco_Moeda(rascunho, arredondamento.Unitario(formacao.Preco_Venda / Cotacao), objConexao);

                    if (exec != null) return exec;
                }
                else
                {
                    // Both reference price fields are set to the formed price before the unit
                    // price is entered through Definir_Desconto_Item.
                    Item_Venda(rascunho).Preco_Original = formacao.Preco_Venda;
                    Item_Venda(rascunho).Preco_Venda_Produto = formacao.Preco_Venda;

                    var execDesconto = Definir_Desconto_Item(rascunho, eEntrada_Desconto.Unitario, formacao.Preco_Venda, objConexao);
                    // On failure the cost and markup fields below are left as they were.
                    if (execDesconto != null) return execDesconto;
                }

                // These two fields are read back by RalneRel_Abrir_Formacao to decide which markup
                // to reuse. They are written in both currency modes.
                Item_Venda(rascunho).Campo_Livre_Numerico_01 = formacao.Custo;
                // Because the cost is positive here, the next opening reuses this markup.
                Item_Venda(rascunho).Campo_Livre_Numerico_02 = formacao.Markup;

                // Reached only after the price was written.
                _Fixar_Referencia_Preco_Venda(rascunho);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally { if (bLocal && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); }
        }

        /// <summary>Lê os dados do produto e do cliente na procedure da formação; produto inexistente devolve erro.</summary>
        protected Exception _RalneRel_Dados(CALTARIX.ConexaoSqlClient objConexao, string sProduto_ID, out DataRow dados)
        {
            // There is no try block here, so database exceptions propagate to the caller's catch.
            dados = null;

            var sp = new Stored_Procedure("sp_Negocios_Orcamento_RalneRel_Formacao_Dados");
            sp.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProduto_ID, false);
            // A blank client is sent as DBNull.
            sp.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, Cabecalho_Venda.Cliente_ID.IsNullOrWhiteSpace() ? (object)DBNull.Value : Cabecalho_Venda.Cliente_ID, false);

            objConexao.Carregar_Stored_Procedure(sp);

            // Only the first row is used; an empty result gives a not-found message with the
            // trimmed code.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count == 0)
                return new MensagemInformativa_Exception("O produto " + sProduto_ID.Trim() + " não foi encontrado.");

            dados = sp.Retorno_DataSet.Tables[0].Rows[0];
            return null;
        }

        /// <summary>Impostos da formação: ISS do serviço, ou IPI e ICMS do item de mercadoria pelo cálculo da venda.</summary>
        protected Exception _RalneRel_Impostos(CALTARIX.ConexaoSqlClient objConexao, TItem rascunho, Venda_RalneRel_Formacao_Preco formacao, DataRow dados)
        {
            // A service returns here after setting only ISS, so its ICMS and IPI fields stay
            // unset. A client status of "EX" after trimming and upper-casing gives 0; anything
            // else gives 4.
            if (formacao.Servico)
            {
                formacao.ISS_Aliquota = dados["cust_stat"].ToString().Trim().ToUpper() == "EX" ? 0m : 4m;
                return null;
            }

            IVenda_Cabecalho cab = Cabecalho_Venda;
            // A separate calculation for this one item, using the header's branch, movement type
            // and client.
            var calc = new Venda_Calculo(GlobalUtil.Sessao.Sessao_Atual, objConexao)
            {
                Filial_ID = cab.Filial_ID,
                Tipo_Movimento_ID = cab.Tipo_Movimento_ID,
                Cliente_ID = cab.Cliente_ID
            };
            calc.Adicionar_Item(Item_Venda(rascunho).Produto_ID, 1m, 100m, rascunho);
            var exec = calc.Calcular();

            if (exec != null) return exec;

            // The first result is taken because only one item was added.
            var icms = calc.Itens.FirstOrDefault();

            if (icms == null) return new MensagemInformativa_Exception("Não foi possível calcular os impostos do item para formar o preço.");

            // For a final consumer, the state's internal rate from the data row replaces the
            // calculated ICMS rate.
            var consumidorFinal = Convert.ToBoolean(dados["cust_consumidor_final"]);

            formacao.IPI_Aliquota = icms.IPI_Aliquota;
            formacao.ICMS_Aliquota = consumidorFinal ? Convert.ToDecimal(dados["aliquota_interna_uf"]) : icms.ICMS_Aliquota;
            formacao.ICMS_Base_Percentual = icms.ICMS_Base_Calculo_Percentual;

            // ICMS sobre o IPI: a base do ICMS inclui o IPI e a alíquota efetiva é somada ao ICMS.
            formacao.ICMS_Sobre_IPI = formacao.IPI_Aliquota > 0m ? formacao.ICMS_Aliquota * formacao.IPI_Aliquota / 100m : 0m;
            // For example, ICMS 18 and IPI 10 give 1.8 on top, and (18 + 1.8) × 100% base gives
            // 19.8; with a 50% base the result is 9.9. It is rounded to 5 places.
            formacao.ICMS_Efetivo = System.Math.Round((formacao.ICMS_Aliquota + formacao.ICMS_Sobre_IPI) * formacao.ICMS_Base_Percentual / 100m, 5, MidpointRounding.AwayFromZero);
            return null;
        }

        // ==================================================================
        // BRIRETO
        // ==================================================================

        /// <summary>Verdadeiro quando vale a formação própria da BRIRETO.</summary>
        public static bool Especifico_BRIRETO => Venda_BRIRETO_Formacao_Preco.Especifico;

        /// <summary>Restrição da regra própria da BRIRETO.</summary>
        public static clsRestricoes_Item BRIRETO_Restricao()
        {
            return Venda_BRIRETO_Formacao_Preco.Restricao();
        }

        /// <summary>
        /// Lê se a filial trava o preço na lista de preço.
        /// </summary>
        /// <remarks>
        /// <para>Lê uma vez e responde da guarda nas seguintes.</para>
        /// </remarks>
        public System.Exception BRIRETO_Preco_Travado(out bool bTravado, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            bTravado = false;

            // Outside BRIRETO nothing is read and the price counts as not locked.
            if (!Venda_Documento<TItem>.Especifico_BRIRETO)

                return null;

            // The value is cached per document instance, so later calls skip the database. A
            // failed read leaves the cache empty, and the next call tries again.
            if (myBRIRETO_Preco_Travado.HasValue)
            {
                bTravado = myBRIRETO_Preco_Travado.Value;
                return null;
            }

            var bLocal = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                // Only the candidate row's trava_preco_filial is used; the other two outputs are
                // discarded.
                var exec = this._BRIRETO_Dados(objConexao, String.Empty, out var candidato, out _, out _);

                if (exec != null) return exec;

                myBRIRETO_Preco_Travado = Convert.ToBoolean(candidato["trava_preco_filial"]);

                bTravado = myBRIRETO_Preco_Travado.Value;
                
                return null;
            }
            catch (Exception excecao)
            {
                return excecao;
            }
            finally { if (bLocal && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); }
        }

        /// <summary>Trava lida e ligada; guarda vazia conta como destravado.</summary>
        protected bool _BRIRETO_Travado_Lido => myBRIRETO_Preco_Travado == true;
    }
}
