/*
 * Applies batch discounts to a sale document's items, either one percentage or a value apportioned
 * across items, and also handles prices typed without taxes, defaults for a new document, and
 * changes of movement type and seller. Simular_Lote and Aplicar_Lote both call _Calcular_Lote, so
 * the preview sheet and the unit prices actually written come from one calculation. Aplicar_Lote
 * writes the unit prices, marks the items edited, notifies and queues a record in
 * myLotes_Pendentes; _Registrar_Lotes_Pendentes hands that record to a caller's callback, and
 * _Limpar_Lotes_Pendentes empties the queue. Fator_Liquidez links a price without taxes to the
 * stored gross price: zero means the item has no factor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CALTARIX;
using CALTARIX.Extensions;

using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas
{
    public abstract partial class Venda_Documento<TItem> : IVenda_Ambientes, IVenda_Duplicatas_Edicao, IVenda_AZ_Comissao
        where TItem : class
    {
        #region Lote do desconto

        /// <summary>
        /// Calcula o assunto todo sem tocar nos itens: só a planilha, para o vendedor bater o olho antes de aplicar.
        /// retirados são os itens que ficam fora do lote.
        /// </summary>
        public Exception Simular_Lote(bool bPercentual, decimal dValor, ICollection<object> retirados, out List<Venda_Desconto.Linha_Lote> linhas, out Venda_Desconto.Resumo_Lote resumo, ConexaoSqlClient objConexao = null)
        {
            // The outputs start as null, so if creating the connection throws, the caller gets
            // null instead of a half-built sheet.
            linhas = null;
            resumo = null;

            // This is true only when this method created the connection itself. The finally block
            // closes the connection only in that case, so a connection the caller passed in stays
            // open for the caller's later calls.
            bool bAbri_Conexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbri_Conexao = true;
                }

                // The simulation throws away the computed unit prices, so the items are never
                // touched. Errors from the calculation, such as a percentage of 100 or more, still
                // come back with linhas already filled.
                Dictionary<TItem, decimal> aplicados;
                return _Calcular_Lote(bPercentual, dValor, retirados, objConexao, out aplicados, out linhas, out resumo);
            }
            catch (Exception ex)
            {
                // Failures are returned rather than thrown. linhas and resumo may already be
                // partly filled when this happens.
                return ex;
            }
            finally
            {
                // Closes only a connection this method opened, and only if it is still open.
                if (bAbri_Conexao && (objConexao != null))
                    if (objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Aplica o que a simulação monta, e o que for retirado do lote simplesmente não é tocado: o desconto anterior dele continua.
        /// bPercentual aplica o mesmo percentual em cada item; senão rateia o valor entre os itens, pelo mesmo cálculo da simulação.
        /// </summary>
        public Exception Aplicar_Lote(bool bPercentual, decimal dValor, ICollection<object> retirados, out Venda_Desconto.Resumo_Lote resumo, ConexaoSqlClient objConexao = null)
        {
            resumo = null;

            bool bAbri_Conexao = false;

            try
            {
                //sem valor não há o que aplicar
                if (Venda_Arredondamento.Valor(dValor) == 0)
                {
                    // The check uses the value after Venda_Arredondamento.Valor rounds it. An
                    // input that rounds to zero is rejected here, before any connection is opened.
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(bPercentual ? "Informe o percentual." : "Informe o valor.");
                }

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbri_Conexao = true;
                }

                Dictionary<TItem, decimal> aplicados;
                List<Venda_Desconto.Linha_Lote> linhas;
                Venda_Desconto.Resumo_Lote resumoLote;
                // Same call as the simulation, so the unit prices written below are exactly the
                // ones shown in the sheet.
                Exception objErro = _Calcular_Lote(bPercentual, dValor, retirados, objConexao, out aplicados, out linhas, out resumoLote);
                if (objErro != null) return objErro;

                // Itens_Aplicados counts only the participants. When every item is out of the
                // batch or was removed by the user, nothing is written and no batch record is
                // queued.
                if (resumoLote.Itens_Aplicados == 0)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Nenhum item do " + Nome_Documento + " pode receber " + (bPercentual ? "o percentual" : "o rateio") + ".");
                }

                // Only participants are keys of aplicados. Items that were out or removed keep
                // their earlier unit price, and with it their earlier discount.
                foreach (KeyValuePair<TItem, decimal> par in aplicados)
                {
                    Item_Venda(par.Key).Unitario = par.Value;
                    _Marcar_Item_Editado(par.Key);
                }

                // The notification and the changed flag come after all unit prices are written, so
                // listeners see one consistent set.
                _Notificar_Itens_Venda();
                _Marcar_Alterado();

                // The record is queued only after a successful application. It stays in the queue
                // until _Limpar_Lotes_Pendentes runs.
                myLotes_Pendentes.Add(Venda_Desconto.Registro_Lote.Montar(bPercentual, dValor, resumoLote));

                resumo = resumoLote;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bAbri_Conexao && (objConexao != null))
                    if (objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// O cálculo inteiro, sem gravar nada: a planilha e a aplicação chamam este mesmo método, para o que o vendedor vê ser o valor de fato gravado.
        /// </summary>
        private Exception _Calcular_Lote(bool bPercentual, decimal dValor, ICollection<object> retirados, ConexaoSqlClient objConexao, out Dictionary<TItem, decimal> unitarios, out List<Venda_Desconto.Linha_Lote> linhas, out Venda_Desconto.Resumo_Lote resumo)
        {
            // Every output is created before any return, so callers always receive non-null
            // objects, even when the method returns early with an error.
            unitarios = new Dictionary<TItem, decimal>();
            linhas = new List<Venda_Desconto.Linha_Lote>();
            resumo = new Venda_Desconto.Resumo_Lote();

            Venda_Arredondamento arredondamento = Venda_Arredondamento.Carregar(objConexao);

            //quem de fato recebe a alteração
            List<TItem> participantes = new List<TItem>();

            // Every item gets a line in the sheet, including ineligible ones. Each item is then
            // put into exactly one of three groups: out, removed or participant.
            foreach (TItem item in Itens_Venda)
            {
                IVenda_Item venda = Item_Venda(item);

                string sMotivo = _Motivo_Fora_Lote(item, bPercentual);
                // An item is counted as removed only when it has no reason to be out. So an item
                // that is ineligible and also in retirados shows up under Itens_Fora, not in
                // Itens_Retirados.
                bool bRetirado = sMotivo == string.Empty && retirados != null && retirados.Contains(item);

                decimal dTotal = arredondamento.Total_Item(venda.Quantidade, venda.Unitario);

                decimal dPercentual = Percentual_Desconto_Item(item);

                // Each line starts with its "after" values equal to its "before" values. Only
                // participants are updated by the loop at the end, so all other lines show no
                // change.
                linhas.Add(new Venda_Desconto.Linha_Lote()
                {
                    Origem = item,
                    Codigo = _Nome_Item_Lote(venda),
                    Descricao = (venda.Descricao_Produto ?? string.Empty).Trim(),
                    Quantidade = venda.Quantidade,
                    Lista = venda.Preco_Original,
                    Unitario_Antes = venda.Unitario,
                    Percentual_Antes = dPercentual,
                    Total_Antes = dTotal,
                    Unitario_Depois = venda.Unitario,
                    Percentual_Depois = dPercentual,
                    Total_Depois = dTotal,
                    Motivo = sMotivo,
                    Aplicar = sMotivo == string.Empty && !bRetirado
                });

                // Ineligible items are listed as text, as the item name followed by the reason.
                // Removed items are only counted, and the rest become participants.
                if (sMotivo != string.Empty)
                {
                    resumo.Itens_Fora.Add(_Nome_Item_Lote(venda) + " " + sMotivo);
                }
                else if (bRetirado)
                {
                    resumo.Itens_Retirados++;
                }
                else
                {
                    participantes.Add(item);
                }
            }

            // This count is set before the checks below. A rejected percentage therefore still
            // reports how many items would have taken part.
            resumo.Itens_Aplicados = participantes.Count;

            // This check runs after the lines are built, so the preview still shows every item
            // next to the message. A 100% discount would bring the price down to zero.
            if (bPercentual && (dValor >= 100))
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O percentual de desconto deve ser menor que 100%.");
            }

            // A zero value or no participants ends the calculation without an error and with an
            // empty unitarios, so every line stays unchanged. When called from Aplicar_Lote, the
            // zero value has already been rejected, so only the empty case reaches here.
            if (Venda_Arredondamento.Valor(dValor) == 0 || participantes.Count == 0)
            {
                return null;
            }

            if (bPercentual)
            {
                foreach (TItem item in participantes)
                {
                    // The percentage is applied to the entry price that
                    // arredondamento.Preco_Entrada gives for the item's factor, against
                    // Preco_Original. The first error from any item stops the whole calculation.
                    Exception objErro = Venda_Desconto.Unitario_Por_Percentual(arredondamento.Preco_Entrada(Item_Venda(item).Fator_Liquidez), Item_Venda(item).Preco_Original, dValor, out decimal dUnitario);
                    if (objErro != null) return objErro;

                    //com fator, o unitário volta para o preço com impostos
                    unitarios[item] = Item_Venda(item).Fator_Liquidez > 0 ? arredondamento.Unitario(dUnitario * Item_Venda(item).Fator_Liquidez) : dUnitario;
                }
            }
            else
            {
                //o que cada item, somado, tem que dar
                List<Venda_Desconto.Item> itensRateio = _Itens_Desconto(false).Where(i => participantes.Contains((TItem)i.Origem)).ToList();

                // Only apportionment fills Valor_Pedido and Valor_Aplicado. In percentage mode
                // those two values keep their defaults in the summary.
                Exception objErro = Venda_Desconto.Ratear(arredondamento, itensRateio, dValor, out Venda_Desconto.Resultado_Rateio resultado);
                if (objErro != null) return objErro;

                foreach (KeyValuePair<Venda_Desconto.Item, decimal> par in resultado.Unitarios)
                {
                    unitarios[(TItem)par.Key.Origem] = par.Value;
                }

                resumo.Valor_Pedido = resultado.Valor_Pedido;
                resumo.Valor_Aplicado = resultado.Valor_Aplicado;
            }

            // Only lines whose item got a new unit price are refreshed. The new percentage
            // compares the price without taxes, taken from dUnitario and the factor, against
            // Lista, so items with a factor are not measured against their taxed price.
            foreach (Venda_Desconto.Linha_Lote linha in linhas)
            {
                if (unitarios.TryGetValue((TItem)linha.Origem, out decimal dUnitario))
                {
                    linha.Unitario_Depois = dUnitario;
                    linha.Percentual_Depois = Venda_Desconto.Percentual_Item(linha.Lista, Venda_Preco_Liquido.Liquido(dUnitario, Item_Venda(linha.Origem as TItem).Fator_Liquidez));
                    linha.Total_Depois = arredondamento.Total_Item(linha.Quantidade, dUnitario);
                }
            }

            return null;
        }

        /// <summary>
        /// Entrega cada aplicação pendente ao registro do documento, com a observação e os dados extras dela.
        /// </summary>
        protected void _Registrar_Lotes_Pendentes(Action<string, KeyValuePair<string, string>[]> registrar)
        {
            foreach (Venda_Desconto.Registro_Lote lote in myLotes_Pendentes)
            {
                registrar(lote.Observacao, lote.Extras);
            }
        }

        /// <summary>
        /// Empties the queue of batches waiting to be registered.
        /// </summary>
        protected void _Limpar_Lotes_Pendentes()
        {
            myLotes_Pendentes.Clear();
        }

        /// <summary>Percentual único em todos os itens do lote.</summary>
        public Exception Aplicar_Desconto_Itens(decimal dPercentual, ConexaoSqlClient objConexao = null)
        {
            // One percentage for every eligible item, with no removals. The summary is discarded.
            return Aplicar_Lote(true, dPercentual, null, out _, objConexao);
        }

        public Exception Aplicar_Desconto_Lote(decimal dPercentual, out Venda_Desconto.Resumo_Lote resumo, ConexaoSqlClient objConexao = null)
        {
            // Same as above, but the summary is returned to the caller.
            return Aplicar_Lote(true, dPercentual, null, out resumo, objConexao);
        }

        /// <summary>Rateio de um valor em todos os itens de uma vez.</summary>
        public Exception Ratear_Desconto_Itens(decimal dValor, out Venda_Desconto.Resultado_Rateio resultado, ConexaoSqlClient objConexao = null)
        {
            // resultado stays null on any error. On success it is built only from the summary's
            // requested and applied values.
            resultado = null;

            Exception objErro = Aplicar_Lote(false, dValor, null, out Venda_Desconto.Resumo_Lote resumo, objConexao);

            if (objErro == null)
            {
                resultado = new Venda_Desconto.Resultado_Rateio() { Valor_Pedido = resumo.Valor_Pedido, Valor_Aplicado = resumo.Valor_Aplicado };
            }

            return objErro;
        }

        /// <summary>O rateio da planilha; com substituir, os itens que recebem o rateio voltam antes ao preço de lista, para não acumular com o desconto que já tinham. Sem serviços deixa os serviços fora do rateio.</summary>
        public Exception Ratear_Desconto_Itens(decimal dValor, bool bSubstituir, bool bSem_Servicos, out Venda_Desconto.Resultado_Rateio resultado, ConexaoSqlClient objConexao = null)
        {
            // Output stays null unless the apportionment, or the reset to list price alone,
            // succeeds.
            resultado = null;

            bool bAbri_Conexao = false;

            //os unitários que estavam nos itens, para desfazer a substituição se o rateio falhar
            Dictionary<TItem, decimal> antes = new Dictionary<TItem, decimal>();

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbri_Conexao = true;
                }

                //serviço não recebe o rateio
                List<object> retirados = new List<object>();

                if (bSem_Servicos)
                {
                    // The cache is keyed by the trimmed product ID and ignores case. Several items
                    // of the same product therefore load the service attribute only once.
                    Dictionary<string, bool> cache = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);

                    foreach (TItem item in Itens_Venda)
                    {
                        string sProduto_ID = Item_Venda(item).Produto_ID.Trim();

                        bool bServico;

                        if (!cache.TryGetValue(sProduto_ID, out bServico))
                        {
                            clsProduto objProduto = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                            objProduto.Pkey = sProduto_ID;
                            // Loads just the Eh_Servico attribute of the product, not the whole
                            // record.
                            objProduto.Carregar_Atributo(objProduto, "Eh_Servico");

                            bServico = objProduto.Eh_Servico;
                            cache[sProduto_ID] = bServico;
                        }

                        if (bServico) retirados.Add(item);
                    }
                }

                //substituir volta os itens ao preço de lista antes do rateio
                if (bSubstituir)
                {
                    Venda_Arredondamento arredondamentoSubstituicao = Venda_Arredondamento.Carregar(objConexao);

                    foreach (TItem item in Itens_Venda)
                    {
                        // Services and items with a reason to be out keep their price. Only the
                        // items that will receive the apportionment are reset.
                        if (retirados.Contains(item)) continue;

                        if (_Motivo_Fora_Lote(item, false) == string.Empty)
                        {
                            // The unit price before the reset is saved, so that
                            // _Restaurar_Unitarios can put it back if the apportionment fails.
                            antes[item] = Item_Venda(item).Unitario;

                            //o maior entre a lista e o unitário, arredondado como na venda; com fator, comparado sem impostos e devolvido com impostos
                            decimal fatorItem = Item_Venda(item).Fator_Liquidez;
                            // Math.Max keeps a unit price that is above the list price. Without a
                            // factor, a list of 100 and a unit of 90 gives 100, while a unit of
                            // 110 stays at 110.
                            decimal dMaior = Math.Max(Item_Venda(item).Preco_Original, fatorItem > 0 ? Venda_Preco_Liquido.Liquido(Item_Venda(item).Unitario, fatorItem) : Item_Venda(item).Unitario);
                            Item_Venda(item).Unitario = arredondamentoSubstituicao.Unitario(fatorItem > 0 ? dMaior * fatorItem : dMaior);
                        }
                    }
                }

                // When substituting with a zero value, the reset to list price is the whole
                // operation. No batch is applied or queued, and the result reports zeros.
                if (bSubstituir && (Venda_Arredondamento.Valor(dValor) == 0M))
                {
                    // An empty antes means no item could be reset to its list price.
                    if (antes.Count == 0)
                    {
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception("Nenhum item do " + Nome_Documento + " pode receber o rateio.");
                    }

                    foreach (TItem item in antes.Keys)
                    {
                        _Marcar_Item_Editado(item);
                    }

                    _Notificar_Itens_Venda();
                    _Marcar_Alterado();

                    resultado = new Venda_Desconto.Resultado_Rateio() { Valor_Pedido = 0M, Valor_Aplicado = 0M };
                    return null;
                }

                // The shared connection is passed on, so Aplicar_Lote does not open a second one.
                // Without substitution, a zero value is rejected inside Aplicar_Lote.
                Exception objErro = Aplicar_Lote(false, dValor, retirados, out Venda_Desconto.Resumo_Lote resumo, objConexao);

                if (objErro != null)
                {
                    // Restores only the items whose price was reset above. It writes the saved
                    // unit prices back directly.
                    _Restaurar_Unitarios(antes);
                    return objErro;
                }

                resultado = new Venda_Desconto.Resultado_Rateio() { Valor_Pedido = resumo.Valor_Pedido, Valor_Aplicado = resumo.Valor_Aplicado };
                return null;
            }
            catch (Exception ex)
            {
                // antes is declared outside the try block so that exceptions can also undo the
                // reset.
                _Restaurar_Unitarios(antes);
                return ex;
            }
            finally
            {
                if (bAbri_Conexao && (objConexao != null))
                    if (objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Writes the saved unit prices back only. It does not mark the items edited and does not
        /// notify.
        /// </summary>
        private void _Restaurar_Unitarios(Dictionary<TItem, decimal> antes)
        {
            foreach (KeyValuePair<TItem, decimal> par in antes)
            {
                Item_Venda(par.Key).Unitario = par.Value;
            }
        }

        public Exception Ratear_Desconto_Lote(decimal dValor, out Venda_Desconto.Resumo_Lote resumo, ConexaoSqlClient objConexao = null)
        {
            // Apportions a value across every eligible item, with no removals, and returns the
            // summary.
            return Aplicar_Lote(false, dValor, null, out resumo, objConexao);
        }

        /// <summary>Desconto do cabeçalho em percentual.</summary>
        public Exception Definir_Desconto_Cabecalho_Percentual(decimal dPercentual, ConexaoSqlClient objConexao = null)
        {
            bool bAbri_Conexao = false;

            try
            {
                // Zero is accepted and gives a header discount of zero. Values of 100 or more are
                // rejected, as in the item batch.
                if (dPercentual < 0 || dPercentual >= 100)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O percentual de desconto do " + Nome_Documento + " deve ser maior ou igual a 0 e menor que 100.");
                }

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbri_Conexao = true;
                }

                Venda_Arredondamento arredondamentoCabecalho = Venda_Arredondamento.Carregar(objConexao);

                // The total is the sum of each item's gross total, with each item rounded by the
                // loaded rounding rules.
                decimal dTotal = Itens_Venda.Sum(i => arredondamentoCabecalho.Total_Item(Item_Venda(i).Quantidade, Item_Venda(i).Unitario));

                // The discount value is rounded first, for example a total of 250 at 10% gives 25.
                // The stored percentage is then worked back from that rounded value, so the value
                // and the percentage agree.
                Cabecalho_Venda.Desconto_Valor = Venda_Arredondamento.Valor(dTotal * dPercentual / 100);
                Cabecalho_Venda.Desconto_Percentual = Venda_Desconto.Percentual_Cabecalho(Cabecalho_Venda.Desconto_Valor, dTotal);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bAbri_Conexao && (objConexao != null))
                    if (objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>Os itens para o cálculo do desconto; bLiquido usa o unitário sem impostos.</summary>
        private List<Venda_Desconto.Item> _Itens_Desconto(bool bLiquido)
        {
            // Origem holds the sale item, so results computed on these copies can be mapped back
            // to it.
            return Itens_Venda.Select(i => new Venda_Desconto.Item()
            {
                Quantidade = Item_Venda(i).Quantidade,

                Lista = Item_Venda(i).Preco_Original,
                Unitario = bLiquido ? Venda_Preco_Liquido.Liquido(Item_Venda(i).Unitario, Item_Venda(i).Fator_Liquidez) : Item_Venda(i).Unitario,

                Origem = i
            }).ToList();
        }

        #endregion

        #region Preço sem impostos

        /// <summary>Se esta venda entra com o preço do cliente sem impostos.</summary>
        public bool Entrada_Liquida(ConexaoSqlClient objConexao = null)
        {
            // The answer is cached in myEntrada_Liquida after the first load, so later calls
            // ignore the connection. This method does not catch exceptions; they reach the caller.
            if (myEntrada_Liquida.HasValue) return myEntrada_Liquida.Value;

            bool bAbri_Conexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbri_Conexao = true;
                }

                myEntrada_Liquida = Venda_Preco_Liquido.Entrada_Ligada(objConexao);

                return myEntrada_Liquida.Value;
            }
            finally
            {
                if (bAbri_Conexao && (objConexao != null))
                    if (objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>Marca o fator do imposto no item recém-criado, quando a venda entra com o preço sem impostos. Sem filial, tipo de movimento e cliente não há como calcular o fator.</summary>
        protected Exception _Definir_Fator_Item_Novo(TItem item, ConexaoSqlClient objConexao)
        {
            // Does nothing when the sale is not priced without taxes, or when the item already has
            // a positive factor.
            if (!Entrada_Liquida(objConexao)) return null;

            if (Item_Venda(item).Fator_Liquidez > 0) return null;

            IVenda_Cabecalho cabecalho = Cabecalho_Venda;

            // All three header fields feed Calcular_Fator, so a missing one stops the item from
            // being added.
            if (cabecalho.Filial_ID.IsNullOrWhiteSpace() || cabecalho.Tipo_Movimento_ID.IsNullOrWhiteSpace() || cabecalho.Cliente_ID.IsNullOrWhiteSpace())
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe a filial, o tipo de movimento e o cliente antes de incluir itens. O preço deste " + Nome_Documento + " é digitado sem impostos, e o valor com impostos depende deles.");
            }

            Venda_Preco_Liquido objPreco = new Venda_Preco_Liquido(GlobalUtil.Sessao.Sessao_Atual, objConexao);

            Exception objErro = objPreco.Carregar_Configuracao();
            if (objErro != null) return objErro;

            objErro = objPreco.Calcular_Fator(cabecalho.Filial_ID, cabecalho.Tipo_Movimento_ID, cabecalho.Cliente_ID, Item_Venda(item).Produto_ID, out decimal fator);
            if (objErro != null) return objErro;

            // Only the factor is set here. The unit price is left as it is.
            Item_Venda(item).Fator_Liquidez = fator;

            return null;
        }

        /// <summary>Grava o que o vendedor digitou numa venda de preço sem impostos: o digitado é o que o cliente paga, o bruto sai dele pelo fator, e a lista é a informada ou, sem ela, o próprio unitário digitado.</summary>
        public Exception Definir_Preco_Liquido(TItem item, decimal dUnitario_Liquido, decimal dLista_Liquida, ConexaoSqlClient objConexao = null)
        {
            bool bAbri_Conexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbri_Conexao = true;
                }

                // Unlike _Definir_Fator_Item_Novo, this method checks neither Entrada_Liquida nor
                // the header fields. It passes the header values to Calcular_Fator as they stand.
                Venda_Preco_Liquido objPreco = new Venda_Preco_Liquido(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                Exception objErro = objPreco.Carregar_Configuracao();
                if (objErro != null) return objErro;

                IVenda_Cabecalho cabecalho = Cabecalho_Venda;

                objErro = objPreco.Calcular_Fator(cabecalho.Filial_ID, cabecalho.Tipo_Movimento_ID, cabecalho.Cliente_ID, Item_Venda(item).Produto_ID, out decimal fator);
                if (objErro != null) return objErro;

                Item_Venda(item).Fator_Liquidez = fator;
                // The stored unit price is the gross price, derived from the price typed without
                // taxes through the factor.
                Item_Venda(item).Unitario = objPreco.Bruto(dUnitario_Liquido, fator);

                //sem lista informada, a lista é o próprio unitário sem impostos
                Item_Venda(item).Preco_Original = dLista_Liquida > 0 ? dLista_Liquida : dUnitario_Liquido;
                // The product's sale price mirrors the list price that was just chosen.
                Item_Venda(item).Preco_Venda_Produto = Item_Venda(item).Preco_Original;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bAbri_Conexao && (objConexao != null))
                    if (objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>Recalcula o fator de cada item com a combinação atual da venda; onde o fator mudou, mantém o preço sem impostos e refaz o bruto. Os itens com fator fixo ficam como estão.</summary>
        private Exception _Atualizar_Precos_Liquidos(ConexaoSqlClient objConexao, List<string> alertas)
        {
            List<TItem> itens = new List<TItem>();

            // Only items with a positive factor, a product and no fixed-factor reason are
            // recalculated. Other items keep their factor and price.
            foreach (TItem item in Itens_Venda)
            {
                if (Item_Venda(item).Fator_Liquidez > 0 && !(Item_Venda(item).Produto_ID ?? string.Empty).Trim().IsNullOrWhiteSpace() && _Motivo_Fator_Fixo_Venda(item).IsNullOrWhiteSpace())
                {
                    itens.Add(item);
                }
            }

            // Returns early, so the configuration is not loaded when there is nothing to
            // recalculate.
            if (itens.Count == 0) return null;

            Venda_Preco_Liquido objPreco = new Venda_Preco_Liquido(GlobalUtil.Sessao.Sessao_Atual, objConexao);

            Exception objErro = objPreco.Carregar_Configuracao();
            if (objErro != null) return objErro;

            IVenda_Cabecalho cabecalho = Cabecalho_Venda;

            // Factors are cached per trimmed product ID for this call only. Repeated products are
            // calculated once.
            Dictionary<string, decimal> fatores = new Dictionary<string, decimal>();

            foreach (TItem item in itens)
            {
                string sProduto_ID = Item_Venda(item).Produto_ID.Trim();

                if (!fatores.TryGetValue(sProduto_ID, out decimal fator))
                {
                    objErro = objPreco.Calcular_Fator(cabecalho.Filial_ID, cabecalho.Tipo_Movimento_ID, cabecalho.Cliente_ID, sProduto_ID, out fator);
                    if (objErro != null) return objErro;

                    fatores[sProduto_ID] = fator;
                }

                // An unchanged factor leaves the item untouched.
                if (fator == Item_Venda(item).Fator_Liquidez) continue;

                decimal fatorAntigo = Item_Venda(item).Fator_Liquidez;
                decimal dUnitarioAntigo = Item_Venda(item).Unitario;
                // Only items with a factor above zero reach this point, so the division always has
                // a divisor above zero. For example, a unit of 120 with factor 1.2 gives 100
                // without taxes, which Bruto then turns back into a gross price with the new
                // factor.
                decimal dCustoAntigo = dUnitarioAntigo / fatorAntigo;

                Item_Venda(item).Fator_Liquidez = fator;
                Item_Venda(item).Unitario = objPreco.Bruto(dCustoAntigo, fator);

                // An alert is raised only when the gross price really changed. A new factor can
                // still round to the same unit price.
                if (alertas != null && Item_Venda(item).Unitario != dUnitarioAntigo)
                {
                    alertas.Add(string.Format("Item {0}: o imposto dentro do preço mudou (fator de {1:0.######} para {2:0.######}). ", _Nome_Item_Lote(Item_Venda(item)), fatorAntigo, fator)
                        + string.Format("O preço sem impostos ficou em {0:#,##0.00##}, e o preço com impostos foi de {1:#,##0.00##} para {2:#,##0.00##}.", Venda_Preco_Liquido.Liquido(dUnitarioAntigo, fatorAntigo), dUnitarioAntigo, Item_Venda(item).Unitario));
                }
            }

            return null;
        }

        #endregion

        #region Itens

        /// <summary>Adiciona uma restrição à lista.</summary>
        protected static void Adicionar_Restricao(List<clsRestricoes_Item> restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo situacao, string sDescricao, string sDiretiva = "")
        {
            // The directive defaults to empty when the caller leaves it out.
            restricoes.Add(new clsRestricoes_Item() { Situacao = situacao, Descricao = sDescricao, Diretiva = sDiretiva });
        }

        #endregion

        /// <summary>Padrões próprios do documento para a filial; nada por padrão.</summary>
        protected virtual void _Padroes_Filial_Documento(ConexaoSqlClient objConexao)
        {
        }

        #region Cliente, movimento e vendedores

        public bool Movimentos_Balcao { get; set; }
        public bool Condicao_Pagamento_Do_Cliente { get; set; }

        #region Vendedores

        /// <summary>Se o vendedor (1 a 4) está travado e não pode ser trocado.</summary>
        public bool Vendedor_Travado(int iVendedor)
        {
            // The range check comes before the array read, so 0 or 5 return false instead of
            // reading outside positions 1 to 4.
            return iVendedor >= 1 && iVendedor <= 4 && myVendedor_Travado[iVendedor];
        }
        #endregion

        #region Novo

        /// <summary>Prepara um documento em branco: filial atual, data do servidor, padrões da filial, tipo de pedido, canal, frete, conta de fluxo de caixa e observações padrão.</summary>
        public Exception Iniciar_Novo(ConexaoSqlClient objConexao = null)
        {
            bool bAbri_Conexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbri_Conexao = true;
                }

                // The document is reset first; everything below fills the fresh header.
                _Novo_Venda();

                IVenda_Cabecalho cabecalho = Cabecalho_Venda;

                if (GlobalUtil.Logon.Filial_Atual != null)
                {
                    cabecalho.Filial = new clsFilial(null) { ID = GlobalUtil.Logon.Filial_Atual.ID };
                }

                // The issue date comes from the database server's clock, not the local machine's.
                cabecalho.Data_Emissao = objConexao.Pegar_Data_Servidor();

                // The branch is set above before these calls, because _Padroes_Novo reads
                // Filial_ID.
                _Padroes_Filial(objConexao);

                // A null row, or empty IDs in it, leave the order type and channel as they are.
                DataRow linhaTipos = _Padroes_Novo(objConexao, cabecalho.Filial_ID);

                if (linhaTipos != null)
                {
                    string sTipo_Pedido_Venda_ID = linhaTipos["sopo_pkey"].ToString().Trim();

                    if (sTipo_Pedido_Venda_ID != string.Empty)
                    {
                        cabecalho.Tipo_Pedido_Venda = new clsTipo_Pedido_Venda(null) { ID = sTipo_Pedido_Venda_ID };
                    }

                    string sCanal_ID = linhaTipos["cana_pkey"].ToString().Trim();

                    if (sCanal_ID != string.Empty)
                    {
                        cabecalho.CRM_Canal_Relacionamento = new clsCRM_Canal(null) { ID = sCanal_ID };
                    }
                }

                _Tipo_Frete_Padrao(objConexao);

                //a conta de fluxo de caixa padrão vem de parâmetro
                string sConta_Fluxo_Caixa_ID = clsParametro.Pegar(objConexao, "CASH_FLOW_DEFAULT", "").Valor.ToString().Trim();

                if (sConta_Fluxo_Caixa_ID != string.Empty)
                {
                    cabecalho.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(null) { ID = sConta_Fluxo_Caixa_ID };
                }

                //*** MEMOS ***

                cabecalho.Observacoes_Prazo_Entrega = clsParametro.Pegar(objConexao, Prefixo_Parametros_Venda + "_MEMO_ENTREGA", "").Valor.ToString().Trim();
                // The default notes come from parameters named from Prefixo_Parametros_Venda, so
                // each document type reads its own set.
                cabecalho.Observacoes_Embalagem = clsParametro.Pegar(objConexao, Prefixo_Parametros_Venda + "_MEMO_EMBALAGEM", "").Valor.ToString().Trim();
                cabecalho.Observacoes_Garantia = clsParametro.Pegar(objConexao, Prefixo_Parametros_Venda + "_MEMO_GARANTIA", "").Valor.ToString().Trim();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bAbri_Conexao && (objConexao != null))
                    if (objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        #endregion
        #region Consultas para tela

        /// <summary>Tabela dos tipos de movimento oferecidos na filial do documento.</summary>
        public Exception Tipos_Movimento(out DataTable dtTipos, ConexaoSqlClient objConexao = null)
        {
            dtTipos = null;

            bool bAbri_Conexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbri_Conexao = true;
                }

                // Uses the branch in the header at the moment of the call.
                dtTipos = _Tipos_Movimento(objConexao, Cabecalho_Venda.Filial_ID);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bAbri_Conexao && (objConexao != null))
                    if (objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// O documento usado na restrição da pesquisa de clientes pelo vendedor logado.
        /// </summary>
        protected virtual Restricao_Vendedor.eDocumento Documento_Restricao
        {
            // Defaults to the quote document; subclasses may override it.
            get { return Restricao_Vendedor.eDocumento.Orcamento; }
        }

        /// <summary>
        /// True quando a pesquisa do cliente fica presa ao vendedor logado, cujo id volta em sVendedor_ID.
        /// </summary>
        public static bool Busca_Cliente_Restrita(Restricao_Vendedor.eDocumento documento, out string sVendedor_ID)
        {
            sVendedor_ID = string.Empty;

            clsVendedor objVendedor = Restricao_Vendedor.Vendedor_Logado;

            // A seller who may serve any client means no restriction. sVendedor_ID then stays
            // empty.
            if (Restricao_Vendedor.Atende_Qualquer_Cliente(documento, objVendedor)) return false;

            sVendedor_ID = objVendedor.ID.Trim();

            return true;
        }

        /// <summary>
        /// O WHERE da carteira do vendedor logado, para concatenar na pesquisa do cliente;
        /// em branco quando ele atende qualquer cliente.
        /// </summary>
        public static string Busca_Cliente_Complemento_WHERE(Restricao_Vendedor.eDocumento documento = Restricao_Vendedor.eDocumento.Orcamento)
        {
            // Empty string when the search is not restricted, so the caller can always append the
            // result.
            if (!Busca_Cliente_Restrita(documento, out string sVendedor_ID)) return string.Empty;

            return Restricao_Vendedor.Carteira_WHERE(sVendedor_ID);
        }

        #endregion

        #region Cliente e movimento
        /// <summary>Troca o tipo de movimento, se mudou de fato e está liberado na filial, e refaz as parcelas com os itens.</summary>
        public Exception Definir_Tipo_Movimento(string sTipo_Movimento_ID, out List<string> avisos, ConexaoSqlClient objConexao = null)
        {
            avisos = new List<string>();

            bool bAbri_Conexao = false;

            try
            {
                IVenda_Cabecalho cabecalho = Cabecalho_Venda;

                // Null is treated as empty. The comparison trims and ignores case, so an unchanged
                // type returns without opening a connection.
                string sTipoNovo = (sTipo_Movimento_ID ?? string.Empty).Trim();

                if (string.Equals(cabecalho.Tipo_Movimento_ID.Trim(), sTipoNovo, StringComparison.OrdinalIgnoreCase))
                {
                    return null;
                }

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbri_Conexao = true;
                }

                // An empty ID clears the movement type without checking whether it is offered.
                if (sTipoNovo != string.Empty && !_Movimento_Oferecido(objConexao, sTipoNovo))
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Este tipo de movimento não está liberado para " + Nome_Documento + " nesta filial.");
                }

                cabecalho.Tipo_Movimento = sTipoNovo == string.Empty ? null : new clsTipo_Movimento(null) { Pkey = sTipoNovo };

                _Marcar_Alterado();

                // The parcels are rebuilt only after an actual change. Any warnings go into
                // avisos.
                return _Refazer_Parcelas_Com_Itens(objConexao, avisos);
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bAbri_Conexao && (objConexao != null))
                    if (objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>Troca o vendedor 1 a 4, respeitando a trava do cadastro do cliente e o vendedor fixo do usuário.</summary>
        public Exception Definir_Vendedor(int iVendedor, string sVendedor_ID, ConexaoSqlClient objConexao = null)
        {
            bool bAbri_Conexao = false;

            try
            {
                // Sellers are numbered 1 to 4; any other number is rejected before anything else
                // is checked.
                if (iVendedor < 1 || iVendedor > 4)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O " + Nome_Documento + " tem os vendedores 1 a 4.");
                }

                string sNovo = (sVendedor_ID ?? string.Empty).Trim();

                // An unchanged seller returns before the lock check, so setting a locked seller to
                // its current value succeeds.
                if (string.Equals(_Vendedor_ID(iVendedor), sNovo, StringComparison.OrdinalIgnoreCase))
                {
                    return null;
                }

                if (myVendedor_Travado[iVendedor])
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("O vendedor {0} vem do cadastro do cliente e as configurações atuais não permitem trocá-lo.", iVendedor));
                }

                //o vendedor 1 pode estar fixo no usuário logado
                if (iVendedor == 1)
                {
                    // The fixed seller limits only seller 1. Choosing the fixed seller itself is
                    // allowed, but clearing the field while a fixed seller exists is rejected.
                    string vendedorFixo = (Vendedor_Fixo_ID ?? string.Empty).Trim();

                    if (vendedorFixo != string.Empty && !string.Equals(vendedorFixo, sNovo, StringComparison.OrdinalIgnoreCase))
                    {
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception("O vendedor da venda é o do seu usuário, e o cadastro dele não permite vender em nome de outro vendedor. Para liberar, marque a venda livre na frente de loja no cadastro do vendedor.");
                    }
                }

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbri_Conexao = true;
                }

                // The document is marked changed only when _Aplicar_Vendedor succeeds.
                Exception objErro = _Aplicar_Vendedor(objConexao, iVendedor, sNovo);
                if (objErro != null)
                {
                    return objErro;
                }

                _Marcar_Alterado();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bAbri_Conexao && (objConexao != null))
                    if (objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        #endregion
        #endregion
    }
}
