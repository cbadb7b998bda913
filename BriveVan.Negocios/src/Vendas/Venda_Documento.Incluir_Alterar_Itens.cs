/*
 * Turns the item list of a sales document into grid rows and edits that list: it includes,
 * replaces and alters items, explodes a product into its components, rescales kit components, adds
 * the products spread over a grade, and checks items for restrictions. Each public method returns
 * its failure as an Exception instead of throwing it. When no connection is passed, the method
 * opens one and closes only that one. Edits follow one path: `_Conferir_Item_Edicao` checks the
 * draft, the change is applied, `_Interceptar_Item_Edicao` may veto it, the change is undone on
 * failure, and `_Marcar_Alterado` runs on success. `Substituir_Item` and `Incluir_Grade` build on
 * `Incluir_Item` and hand it the same connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas
{
    /// <summary>
    /// Matriz comum do orçamento e do pedido de venda: a edição da lista de
    /// itens -- incluir, substituir, alterar, explodir kit, incluir grade -- e
    /// as conferências do item antes de gravar.
    /// </summary>
    public abstract partial class Venda_Documento<TItem> : IVenda_Ambientes, IVenda_Duplicatas_Edicao, IVenda_AZ_Comissao where TItem : class
    {
        #region "A grade dos itens"

        /// <summary>
        /// A grade reduzida dos itens do Documento -- uma linha por item, na
        /// ordem da lista de itens. O campo Kit da linha fica com o código do
        /// kit, não com o ID.
        /// </summary>
        public Exception Grade_Itens_Reduzida(out List<Venda_Grade_Item> linhas, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            // linhas stays null when a failure happens before row building starts. If a failure
            // occurs inside the loop, the method returns with the rows built so far.
            linhas = null;
            // Tracks whether this method created the connection, so the finally block closes only
            // that one and never a connection the caller passed in.
            bool bConexao_Aberta = false;

            try
            {
                // Id -> Código, de todo item de kit do Documento. O dicionário
                // nasce insensível a caixa.
                Dictionary<string, string> codigos_produto =
                    new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                // Collects the distinct kit parent IDs, trimmed and with blanks dropped. They are
                // compared without regard to case, so "ab1" and "AB1" give one entry and one value
                // in the query.
                List<string> produtos_kit =
                    (from i in Itens_Venda
                     select Item_Venda(i).Explosao_Produto_Pai_ID.Trim()).
                     Where(p => p != string.Empty).
                     Distinct(StringComparer.OrdinalIgnoreCase).
                     ToList();
                // The database is queried only when at least one item belongs to a kit.
                if (produtos_kit.Count > 0)
                {
                    if (objConexao == null)
                    {
                        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                        bConexao_Aberta = true;
                    }

                    // Wraps each ID in single quotes, doubles any quote inside it and joins them
                    // with commas: IDs A1 and B'2 become 'A1','B''2'.
                    string sProdutos = string.Join(",", produtos_kit.Select(p => "'" + p.Replace("'", "''") + "'"));
                    DataTable dataKit_Codigos = objConexao.Carregar_DataSet(
                        "SELECT prod_pkey, LTRIM(RTRIM(prod_bar__code)) AS codigo " +
                        "FROM Product WHERE prod_pkey IN (" + sProdutos + ")").Tables[0];

                    // Keys are trimmed to match the trimmed idKit used below. An ID that Product
                    // does not return gets no entry, and the row then shows the raw ID in Kit.
                    foreach (DataRow rowKit in dataKit_Codigos.Rows)
                        codigos_produto[rowKit["prod_pkey"].ToString().Trim()] = rowKit["codigo"].ToString();
                }

                // Stays empty for a header whose ID is int.MinValue. Such a document skips the
                // query, and its rows get no reference, warehouse or project from it.
                Dictionary<int, DataRow> apoio = new Dictionary<int, DataRow>();
                if (Cabecalho_Venda.ID != int.MinValue)
                {
                    if (objConexao == null)
                    {
                        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                        bConexao_Aberta = true;
                    }

                    apoio = _Apoio_Grade_Itens(objConexao);
                }

                linhas = new List<Venda_Grade_Item>();
                // Row numbers start at 1 and follow the order of Itens_Venda.
                int nItem = 0;
                foreach (TItem item in Itens_Venda)
                {
                    IVenda_Item i = Item_Venda(item);
                    string idKit = i.Explosao_Produto_Pai_ID.Trim();
                    // Kit is empty without a parent, otherwise the parent's code from the lookup,
                    // or the parent ID when no code was found. SubTotal is quantity times unit
                    // price passed through Venda_Arredondamento.Valor, so 3 × 10.333 gives 30.999
                    // before rounding.
                    Venda_Grade_Item linha = new Venda_Grade_Item()
                    {
                        Origem = item,
                        Item = ++nItem,
                        Codigo = i.Produto_Codigo.Trim(),
                        Descricao = i.Descricao_Produto.Trim(),
                        Unidade = i.Produto_Unidade.Trim(),
                        Quantidade = i.Quantidade,
                        Preco_Moeda_Estrangeira = i.Preco_Moeda_Estrangeira,
                        Cotacao_Moeda = i.Cotacao_Moeda,
                        Preco_Lista = i.Preco_Original,
                        Desconto_Percentual = Percentual_Desconto_Item(item),
                        Unitario = i.Unitario,
                        Unitario_Liquido = Venda_Preco_Liquido.Liquido(i.Unitario, i.Fator_Liquidez),
                        SubTotal = Venda_Arredondamento.Valor(i.Quantidade * i.Unitario),
                        Data_Entrega = i.Data_Entrega,
                        Pedido_Cliente = i.Pedido_Cliente.Trim(),
                        Numero_Item_Pedido_Cliente = i.Numero_Item_Pedido_Cliente.Trim(),
                        Observacoes = i.Observacoes,
                        Observacoes_Embalagem = i.Observacoes_Embalagem,
                        Descricao_Tecnica = i.Descricao_Tecnica,
                        Lista_Preco = i.Lista_Preco.Trim(),
                        Kit = idKit == string.Empty
                                  ? string.Empty
                                  : (codigos_produto.TryGetValue(idKit, out string sCodigo) ? sCodigo : idKit),
                        Campo_Livre_01 = i.Campo_Livre_Numerico_01,
                        Campo_Livre_02 = i.Campo_Livre_Numerico_02,
                        Campo_Livre_03 = i.Campo_Livre_Numerico_03,
                        Campo_Livre_04 = i.Campo_Livre_Numerico_04,
                        Campo_Livre_05 = i.Campo_Livre_Numerico_05,
                        Campo_Livre_06 = i.Campo_Livre_Numerico_06,
                        Campo_Livre_07 = i.Campo_Livre_Numerico_07,
                        Campo_Livre_08 = i.Campo_Livre_Numerico_08,
                        Campo_Livre_09 = i.Campo_Livre_Numerico_09,
                        Campo_Livre_10 = i.Campo_Livre_Numerico_10,
                        Campo_Livre_11 = i.Campo_Livre_Numerico_11,
                        Campo_Livre_12 = i.Campo_Livre_Numerico_12,
                        Campo_Livre_13 = i.Campo_Livre_Numerico_13,
                        Campo_Livre_14 = i.Campo_Livre_Numerico_14,
                        Campo_Livre_15 = i.Campo_Livre_Numerico_15,
                        Campo_Livre_16 = i.Campo_Livre_Numerico_16,
                        Campo_Livre_17 = i.Campo_Livre_Numerico_17,
                        Campo_Livre_18 = i.Campo_Livre_Numerico_18,
                        Campo_Livre_19 = i.Campo_Livre_Numerico_19,
                        Campo_Livre_20 = i.Campo_Livre_Numerico_20
                    };
                    // These two run after the initializer, so any field they set overrides the
                    // value assigned above. The second one runs last.
                    _Preencher_Linha_Grade(linha, item);
                    _Preencher_Campos_Item_Grade(linha, item);

                    // Items with ID int.MinValue never match, because the query result is keyed by
                    // stored item IDs.
                    if (i.ID != int.MinValue && apoio.TryGetValue(i.ID, out DataRow rowApoio))
                    {
                        linha.Referencia_Cliente = rowApoio["ref_cliente"].ToString();
                        linha.Almoxarifado = rowApoio["almoxarifado"].ToString();
                        linha.Projeto = rowApoio["projeto"].ToString();
                    }
                    linhas.Add(linha);
                }
                // A null return means success; callers must test the returned value rather than
                // catch.
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Closes only a connection this method opened and that is still open.
                if (bConexao_Aberta && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Os itens do Documento do produto.
        /// </summary>
        public List<TItem> Itens_Do_Produto(string sProduto_ID)
        {
            // A null or blank product ID yields an empty list instead of an error.
            if (sProduto_ID.IsNullOrWhiteSpace()) return new List<TItem>();

            // Both sides are trimmed and compared ignoring case, so " p01" matches "P01".
            return (from i in Itens_Venda
                    where string.Equals(Item_Venda(i).Produto_ID.Trim(), sProduto_ID.Trim(), StringComparison.OrdinalIgnoreCase)
                    select i).ToList();
        }

        #endregion

        #region "Edição dos itens"

        /// <summary>
        /// Inclui um item ao Documento. Herda a referência de preço do Documento
        /// e, se a interceptação barrar, o item sai de novo da lista.
        /// </summary>
        public Exception Incluir_Item(TItem rascunho, out TItem item, out List<clsRestricoes_Item> restricoes, out List<string> alertas, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            // The out lists are created before any check, so the caller receives non-null lists
            // even on an early return.
            item = default;
            restricoes = new List<clsRestricoes_Item>();
            alertas = new List<string>();
            bool bConexao_Aberta = false;

            try
            {
                // Rejects a missing draft or a draft without a product before any connection is
                // opened.
                if (rascunho == null || Item_Venda(rascunho).Produto_ID.IsNullOrWhiteSpace())
                    return new MensagemInformativa_Exception("Informe o produto do item.");

                // Rejects a draft object that is itself already in the list.
                if (Itens_Venda.Contains(rascunho))
                    return new MensagemInformativa_Exception("O item já está no " + Nome_Documento + ".");

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao_Aberta = true;
                }

                // Passing default as the existing item puts the checks in inclusion mode, with no
                // item being replaced.
                Exception excecao = _Conferir_Item_Edicao(objConexao, default, rascunho, alertas);
                if (excecao != null) return excecao;

                // Its result is not checked here, so it cannot stop the inclusion.
                _Alertar_Estoque_Minimo(objConexao, Item_Venda(rascunho), alertas);

                Item_Venda(rascunho).Ordem = int.MinValue;
                // The item in the list is the value returned here, not necessarily the draft. That
                // is why the next calls receive both.
                item = _Incluir_Rascunho_Venda(rascunho);
                // The price reference is inherited before interception here, while `Alterar_Item`
                // inherits it only after interception passes.
                _Herdar_Referencia_Preco_Venda(item, rascunho);

                _AZ_Rascunho_Aplicado(item, rascunho);

                // Interception runs with the item already in the list. On failure the item is
                // taken out again and the out item reset, so the list is as before.
                excecao = _Interceptar_Item_Edicao(objConexao, item, restricoes, alertas);
                if (excecao != null)
                {
                    _Excluir_Item_Venda(item);
                    item = default;
                    return excecao;
                }

                // The document is marked altered only when every step succeeded.
                _Marcar_Alterado();
                return null;
            }
            catch (Exception ex)
            {
                // Any exception after the item entered the list removes it again, so a failure
                // never leaves a half-included item.
                if (item != null && Itens_Venda.Contains(item))
                    _Excluir_Item_Venda(item);
                item = default;
                return ex;
            }
            finally
            {
                if (bConexao_Aberta && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Substitui um item repetido pelo rascunho. O item novo entra na
        /// posição do repetido e o repetido sai.
        /// </summary>
        public Exception Substituir_Item(TItem repetido, TItem rascunho, out TItem item, out List<clsRestricoes_Item> restricoes, out List<string> alertas, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            item = default;
            restricoes = new List<clsRestricoes_Item>();
            alertas = new List<string>();

            try
            {
                // The item to replace must be in the list. Kit components are refused on the next
                // lines, because their quantities depend on the kit.
                if (repetido == null || !Itens_Venda.Contains(repetido))
                    return new MensagemInformativa_Exception("O item a substituir não foi encontrado no " + Nome_Documento + ".");

                IVenda_Item doRepetido = Item_Venda(repetido);
                if (!doRepetido.Explosao_Chave.IsNullOrWhiteSpace())
                    return new MensagemInformativa_Exception("O item " + doRepetido.Produto_Codigo.Trim() +
                        " é componente de kit e não pode ser substituído. Remova o kit e lance o item de novo.");

                // A posição do repetido na lista fica para o item novo.
                List<TItem> lista = Lista_Itens_Venda;
                // The position is read before any change, so the new item can take the replaced
                // item's slot.
                int nPosicao = lista.IndexOf(repetido);

                // Holds no connection of its own. `Incluir_Item` opens and closes one when
                // objConexao is null.
                Exception excecao = Incluir_Item(rascunho, out item, out restricoes, out alertas, objConexao);
                if (excecao != null) return excecao;

                // The replaced item is removed only after the new one is in. A failed inclusion
                // therefore leaves the replaced item untouched.
                excecao = _Excluir_Item_Venda(repetido);
                if (excecao != null)
                {
                    // Sem desfazer, o item incluído continuaria na lista.
                    _Excluir_Item_Venda(item);
                    item = default;
                    return excecao;
                }

                // Moves the new item to the old slot. Math.Min keeps the index valid: with
                // nPosicao 5 and 5 items left after the removal, the item is inserted at 5, the
                // end.
                lista.Remove(item);
                lista.Insert(Math.Min(nPosicao, lista.Count), item);
                // Runs after the manual move so the order reflects the new position.
                _Ordenar_Itens_Venda();

                _Marcar_Alterado();
                return null;
            }
            catch (Exception ex)
            {
                if (item != null && Itens_Venda.Contains(item))
                    _Excluir_Item_Venda(item);
                item = default;
                return ex;
            }
        }

        /// <summary>
        /// Salva um item alterado -- item é o da lista, rascunho é o do
        /// formulário. O item fica no lugar; se a interceptação barrar, os campos
        /// do item e o kit voltam ao que eram no início da edição.
        /// </summary>
        public Exception Alterar_Item(TItem item, TItem rascunho, out List<clsRestricoes_Item> restricoes, out List<string> alertas, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            restricoes = new List<clsRestricoes_Item>();
            alertas = new List<string>();
            bool bConexao_Aberta = false;
            TItem original_clone = default;
            List<Tuple<TItem, decimal, decimal, decimal>> fotografia_kit = null;

            try
            {
                if (item == null || !Itens_Venda.Contains(item))
                    return new MensagemInformativa_Exception("O item não foi encontrado no " + Nome_Documento + ".");

                // The product cannot change through an edit; both IDs are trimmed and compared
                // ignoring case.
                if (rascunho == null || !string.Equals(Item_Venda(rascunho).Produto_ID.Trim(), Item_Venda(item).Produto_ID.Trim(), StringComparison.OrdinalIgnoreCase))
                    return new MensagemInformativa_Exception("O produto do item não pode ser trocado. Remova o item e inclua o outro produto.");

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao_Aberta = true;
                }

                // The draft is checked against the existing item before anything in the list is
                // touched.
                Exception excecao = _Conferir_Item_Edicao(objConexao, item, rascunho, alertas);
                if (excecao != null) return excecao;

                IVenda_Item i = Item_Venda(item);
                IVenda_Item r = Item_Venda(rascunho);

                // Cópia dos campos do item no início da edição, para desfazer.
                original_clone = _Novo_Rascunho_Venda(a => { _Copiar_Campos_Edicao(i, a); _Copiar_Campos_Livres(i, a); });

                // A non-blank Explosao_Chave marks the item as a kit component.
                bool bItem_Kit = !i.Explosao_Chave.IsNullOrWhiteSpace();

                // Guarda dos componentes de kit ANTES da mudança de quantidade do kit.
                if (bItem_Kit)
                    fotografia_kit = _Fotografar_Kit(Itens_Kit(i.Explosao_Chave));

                // The whole kit is rescaled only when the draft carries a different kit quantity.
                // A failure restores every component from the snapshot.
                if (bItem_Kit && r.Explosao_Quantidade_Pai != i.Explosao_Quantidade_Pai)
                {
                    excecao = Alterar_Quantidade_Kit(i.Explosao_Chave, r.Explosao_Quantidade_Pai, objConexao);
                    if (excecao != null)
                    {
                        _Restaurar_Kit(fotografia_kit);
                        return excecao;
                    }
                }

                // Itens de kit têm as quantidades distribuídas proporcionalmente:
                // _Copiar_Campos_Edicao não deve sobrescrever o valor.
                decimal dQuantidade_Original_Item = i.Quantidade;
                decimal dQuantidade_Total_Original_Item = i.Quantidade_Total;
                _Copiar_Campos_Edicao(r, i);
                _Copiar_Campos_Livres(r, i);
                if (bItem_Kit)
                {
                    // Puts back the values the item held after the kit step. The draft's
                    // Quantidade and Quantidade_Total therefore never reach a kit component
                    // directly.
                    i.Quantidade = dQuantidade_Original_Item;
                    i.Quantidade_Total = dQuantidade_Total_Original_Item;
                }

                // Interception sees the item with the draft's fields already applied. On failure
                // the item's fields and the kit components go back to the start of the edit.
                excecao = _Interceptar_Item_Edicao(objConexao, item, restricoes, alertas);
                if (excecao != null)
                {
                    // Os campos do item voltam do início da edição, e o kit, também.
                    _Copiar_Campos_Edicao(Item_Venda(original_clone), i);
                    _Copiar_Campos_Livres(Item_Venda(original_clone), i);
                    _Restaurar_Kit(fotografia_kit);
                    return excecao;
                }

                _Herdar_Referencia_Preco_Venda(item, rascunho);

                _AZ_Rascunho_Aplicado(item, rascunho);

                // Marks the item as edited, notifies the list and then marks the document altered,
                // only after every check passed.
                _Marcar_Item_Editado(item);
                _Notificar_Itens_Venda();
                _Marcar_Alterado();
                return null;
            }
            catch (Exception ex)
            {
                // The fields are restored only if the copy was made. `_Restaurar_Kit` is reached
                // with null when the item is not a kit component or failed before the snapshot.
                if (original_clone != null)
                {
                    _Copiar_Campos_Edicao(Item_Venda(original_clone), Item_Venda(item));
                    _Copiar_Campos_Livres(Item_Venda(original_clone), Item_Venda(item));
                }
                _Restaurar_Kit(fotografia_kit);
                return ex;
            }
            finally
            {
                if (bConexao_Aberta && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Explode a estrutura do item na posição dele: o pai some e entram os
        /// componentes, com quantidade proporcional (Adicionar_Kit).
        /// </summary>
        public Exception Explodir_Estrutura(TItem item, out List<TItem> componentes, CALTARIX.ConexaoSqlClient objConexao = null, bool bComponentes_No_Fim = false)
        {
            componentes = new List<TItem>();
            bool bConexao_Aberta = false;

            try
            {
                if (item == null || !Itens_Venda.Contains(item))
                    return new MensagemInformativa_Exception("Selecione um item primeiro.");

                IVenda_Item i = Item_Venda(item);
                // Messages name the product by code and fall back to the ID when the code is
                // blank.
                string sProduto = i.Produto_Codigo.IsNullOrWhiteSpace() ? i.Produto_ID.Trim() : i.Produto_Codigo.Trim();

                // A component cannot be exploded again.
                if (!i.Explosao_Chave.IsNullOrWhiteSpace())
                    return new MensagemInformativa_Exception("O item " + sProduto + " já é componente de um kit e não pode ser explodido.");

                // A non-blank text from `_Quantidade_Atendida_Venda` blocks the explosion and is
                // placed inside the message.
                string sAtendimento = _Quantidade_Atendida_Venda(item);
                if (!sAtendimento.IsNullOrWhiteSpace())
                    return new MensagemInformativa_Exception("O item " + sProduto + " " + sAtendimento + " e não pode ser explodido.");

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao_Aberta = true;
                }

                DataRow rowProduto = _Produto_Item(objConexao, i.Produto_ID);
                // Requires the product row and a true tem_ficha column.
                if (rowProduto == null || !Convert.ToBoolean(rowProduto["tem_ficha"]))
                    return new MensagemInformativa_Exception("O item " + sProduto + " não tem ficha técnica para explosão.");

                int nLista_Preco;
                // The item's price list is text. "12" becomes 12, while a blank or non-numeric
                // value becomes null and is passed to `Adicionar_Kit` as no list.
                int? nID_Lista_Preco = int.TryParse(i.Lista_Preco.Trim(), out nLista_Preco) ? (int?)nLista_Preco : null;

                // The components are sized from the parent's quantity. The rollback below deletes
                // them from the document, so they are already in it after this call.
                Exception excecao = Adicionar_Kit(i.Produto_ID, i.Quantidade, nID_Lista_Preco, out componentes, objConexao);
                if (excecao != null) return excecao;

                // Sem data de entrega no item, os componentes ficam com a data do servidor.
                foreach (TItem componente in componentes)
                {
                    // Each component takes the parent's document fields. It takes the parent's
                    // delivery date too, or the server date when the parent's date is
                    // DateTime.MinValue.
                    _Copiar_Campos_Documento(i, Item_Venda(componente));
                    Item_Venda(componente).Data_Entrega = (i.Data_Entrega == DateTime.MinValue)
                        ? objConexao.Pegar_Data_Servidor() : i.Data_Entrega;
                }

                List<TItem> lista = Lista_Itens_Venda;
                // The parent's index is read before it is removed.
                int nPosicao = lista.IndexOf(item);

                // If the parent cannot be removed, the components are removed and the out list
                // emptied, so the document holds only the parent as before.
                excecao = _Excluir_Item_Venda(item);
                if (excecao != null)
                {
                    foreach (TItem componente in componentes) _Excluir_Item_Venda(componente);
                    componentes.Clear();
                    return excecao;
                }

                // Os componentes entram onde o pai estava, a menos que fiquem no fim.
                if (!bComponentes_No_Fim)
                {
                    // Moves the block to the parent's old slot: [A, B, P, C] with P at 2 becomes
                    // [A, B, C], then [A, B, X, Y, C]. Math.Min bounds the index when the parent
                    // was last.
                    foreach (TItem componente in componentes) lista.Remove(componente);
                    lista.InsertRange(Math.Min(nPosicao, lista.Count), componentes);
                    _Ordenar_Itens_Venda();
                }
                else
                {
                    // With bComponentes_No_Fim set, the components stay where inclusion put them
                    // and only a notification is raised.
                    _Notificar_Itens_Venda();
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
                if (bConexao_Aberta && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Recalcula as quantidades de um componente de kit a partir da
        /// quantidade do kit informada, na proporção da quantidade do pai
        /// registrada no componente.
        /// </summary>
        public Exception Definir_Quantidade_Kit(TItem rascunho, decimal dQuantidade_Kit, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            bool bConexao_Aberta = false;

            try
            {
                // Only a kit component, one with a non-blank Explosao_Chave, can be rescaled.
                if (rascunho == null || Item_Venda(rascunho).Explosao_Chave.IsNullOrWhiteSpace())
                    return new MensagemInformativa_Exception("O item não é componente de kit.");

                // Zero and negative kit quantities are refused.
                if (dQuantidade_Kit <= 0)
                    return new MensagemInformativa_Exception("Informe a quantidade do kit.");

                IVenda_Item i = Item_Venda(rascunho);
                decimal dQuantidade_Registrada = i.Explosao_Quantidade_Pai;

                // Sem o pai registrado no componente, a proporção original não
                // pode ser refeita.
                if (dQuantidade_Registrada <= 0)
                    return new MensagemInformativa_Exception("A quantidade do kit não está registrada nos componentes, e a proporção não pode ser refeita. Exclua o kit e inclua de novo.");

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao_Aberta = true;
                }

                // The rounding rules come from the database on each call, which is why a
                // connection is needed.
                Venda_Arredondamento arredondamento = Venda_Arredondamento.Carregar(objConexao);
                // Scales by the ratio of new to registered kit quantity: a component of 6 with kit
                // quantity 2, set to kit quantity 5, becomes 6 / 2 × 5 = 15, then rounded.
                i.Quantidade = arredondamento.Quantidade((i.Quantidade / dQuantidade_Registrada) * dQuantidade_Kit);
                i.Quantidade_Total = arredondamento.Quantidade((i.Quantidade_Total / dQuantidade_Registrada) * dQuantidade_Kit);
                // Records the new kit quantity so the next rescale starts from it: going from 5 to
                // 10 turns 15 into 15 / 5 × 10 = 30.
                i.Explosao_Quantidade_Pai = dQuantidade_Kit;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bConexao_Aberta && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Inclui os produtos da grade como itens do Documento: lista de preço,
        /// desconto, data de entrega e demais campos do documento saem do item
        /// pai; cada produto distribuído na grade sai como um item comum. Se
        /// algum falhar, as inclusões feitas são desfeitas.
        /// </summary>
        public Exception Incluir_Grade(TItem rascunho_pai, Comum.Produto.Produto_Grade grade, out List<TItem> itens, out List<clsRestricoes_Item> restricoes, out List<string> alertas, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            itens = new List<TItem>();
            restricoes = new List<clsRestricoes_Item>();
            alertas = new List<string>();
            bool bConexao_Aberta = false;
            // Saves the altered flag so a failure can clear it again, but only if it was clear
            // before this call.
            bool bAlterado_Antes = Alterado_Venda;

            try
            {
                if (rascunho_pai == null || grade == null)
                    return new MensagemInformativa_Exception("Informe o produto da grade.");

                // Errors from the grade's own check are returned unchanged.
                Exception excecao = grade.Conferir();
                if (excecao != null) return excecao;

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao_Aberta = true;
                }

                IVenda_Item pai = Item_Venda(rascunho_pai);
                int nLista_Preco;
                int? nID_Lista_Preco = int.TryParse(pai.Lista_Preco.Trim(), out nLista_Preco) ? (int?)nLista_Preco : null;
                // The parent's discount percentage is carried over only when the parent has a
                // positive list price; otherwise no discount is applied.
                decimal dDesconto = (pai.Preco_Original > 0) ? Percentual_Desconto_Item(rascunho_pai) : 0;

                // Each distributed child becomes one item, built and included in turn.
                foreach (Comum.Produto.Produto_Grade.Filho filho in grade.Distribuidos())
                {
                    TItem rascunho;
                    excecao = Novo_Item(filho.Produto_ID, nID_Lista_Preco, out rascunho, objConexao);

                    if (excecao == null)
                    {
                        // The child's quantity sets both Quantidade and Quantidade_Total.
                        Item_Venda(rascunho).Quantidade = filho.Quantidade;
                        Item_Venda(rascunho).Quantidade_Total = filho.Quantidade;

                        // The discount is applied as a percentage only when it is non-zero and the
                        // child's own list price is positive.
                        if (dDesconto != 0 && Item_Venda(rascunho).Preco_Original > 0)
                            excecao = Definir_Desconto_Item(rascunho, eEntrada_Desconto.Percentual, dDesconto, objConexao);
                    }

                    if (excecao == null)
                    {
                        // Campos que o Novo_Item não traz saem do item pai.
                        IVenda_Item item_filho = Item_Venda(rascunho);
                        _Copiar_Campos_Documento(pai, item_filho);
                        item_filho.Data_Entrega = pai.Data_Entrega;
                        item_filho.Pedido_Cliente = pai.Pedido_Cliente;
                        item_filho.Numero_Item_Pedido_Cliente = pai.Numero_Item_Pedido_Cliente;
                        item_filho.Almoxarifado_ID = pai.Almoxarifado_ID;
                        item_filho.Observacoes = pai.Observacoes;

                        TItem incluido;
                        // Uses the same connection, and each inclusion marks the document altered.
                        // Restrictions and alerts are gathered only from children that were
                        // included.
                        excecao = Incluir_Item(rascunho, out incluido, out List<clsRestricoes_Item> restricoes_filho, out List<string> alertas_filho, objConexao);
                        if (excecao == null)
                        {
                            itens.Add(incluido);
                            restricoes.AddRange(restricoes_filho);
                            alertas.AddRange(alertas_filho);
                        }
                    }

                    // The first failure stops the loop and undoes the earlier inclusions. The
                    // error comes back through `_Com_Prefixo` with the failing child's code.
                    if (excecao != null)
                    {
                        _Desfazer_Inclusoes(itens);
                        if (!bAlterado_Antes) _Desmarcar_Alterado();
                        return _Com_Prefixo(excecao, "Produto da grade " + filho.Codigo + ": ");
                    }
                }

                // No mark here: each successful `Incluir_Item` has already marked the document
                // altered.
                return null;
            }
            catch (Exception ex)
            {
                // An unexpected exception gets the same undo and flag handling as a returned
                // error.
                _Desfazer_Inclusoes(itens);
                if (!bAlterado_Antes) _Desmarcar_Alterado();
                return ex;
            }
            finally
            {
                if (bConexao_Aberta && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        #endregion

        #region "Conferências de página (quantidade do kit, preço de lista)"

        /// <summary>
        /// O preço de lista dos itens alterados é recalculado pela lista do item;
        /// se não puder ser conferido ou não bater, a alteração requer
        /// autorização. Não confere com moeda ligada nem com o interruptor
        /// ERP_VENDAS_PRECO_LISTA_LIVRE ligado.
        /// </summary>
        protected void _Conferir_Preco_Lista_Editado(CALTARIX.ConexaoSqlClient objConexao, List<clsRestricoes_Item> restricoes)
        {
            // No check at all when foreign currency is on.
            if (Moeda_Ligada) return;

            // Skipped when the parameter reads "1"; it defaults to "0" when absent.
            if (clsParametro.Pegar(objConexao, cntERP_VENDAS_PRECO_LISTA_LIVRE, "0").Valor.ToString().Trim() == "1")
                return;

            // Only items with a product, a non-zero list price and an altered list price are
            // checked.
            List<TItem> itens = Itens_Venda.
                Where(i => !Item_Venda(i).Produto_ID.IsNullOrWhiteSpace()
                        && Item_Venda(i).Preco_Original != 0
                        && _Preco_Lista_Alterado_Venda(i)).
                ToList();
            // An empty selection returns before price formation and the surcharge are loaded.
            if (itens.Count == 0) return;

            // Formation and condition surcharge are loaded once for all items. Unlike the public
            // methods, failures here are thrown.
            Exception excecao = _Formacao_Preco(objConexao, out Venda_Formacao_Preco formacao);
            if (excecao != null) throw excecao;
            excecao = _Acrescimo_Condicao(objConexao, out decimal dAcrescimo_Condicao);
            if (excecao != null) throw excecao;

            foreach (TItem item in itens)
            {
                IVenda_Item i = Item_Venda(item);
                int nLista_Preco;
                int? nID_Lista_Preco = int.TryParse(i.Lista_Preco.Trim(), out nLista_Preco) ? (int?)nLista_Preco : null;

                // Reprices each item with its own price list; the result is read from mudanca.
                excecao = _Precificar(formacao, item, nID_Lista_Preco, false, dAcrescimo_Condicao, false, out Venda_Documento<TItem>.Mudanca_Preco mudanca);
                if (excecao != null) throw excecao;

                string sCodigo = i.Produto_Codigo.IsNullOrWhiteSpace() ? i.Produto_ID.Trim() : i.Produto_Codigo.Trim();

                // A non-blank Motivo means the price could not be checked against the list.
                // Otherwise a differing list price, such as 110.00 typed against 100.00 from the
                // list, requires authorization. An equal price adds nothing.
                if (!mudanca.Motivo.IsNullOrWhiteSpace())
                    Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                        string.Format("O preço de lista do item {0} foi alterado para {1:#,##0.00##} e não pôde ser conferido com a lista ({2}). A alteração requer autorização.", sCodigo, i.Preco_Original, mudanca.Motivo),
                        cntDRTV_VENDAS_ALTERAR_PRECO_LISTA);
                else if (mudanca.Preco_Lista_Depois != i.Preco_Original)
                    Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                        string.Format("O preço de lista do item {0} foi alterado para {1:#,##0.00##}, e a lista {2} dá {3:#,##0.00##}. A alteração requer autorização.", sCodigo, i.Preco_Original, mudanca.Lista_Depois, mudanca.Preco_Lista_Depois),
                        cntDRTV_VENDAS_ALTERAR_PRECO_LISTA);
            }
        }

        /// <summary>
        /// Componente de kit já gravado que teve a quantidade alterada sem que a
        /// quantidade do kit mudasse: a quantidade dele só muda pela quantidade
        /// do kit inteiro.
        /// </summary>
        protected void _Conferir_Quantidade_Kit(List<clsRestricoes_Item> restricoes)
        {
            foreach (TItem item in Itens_Venda)
            {
                IVenda_Item i = Item_Venda(item);

                // Flags a stored component whose quantity changed while its kit quantity did not,
                // such as 4 going to 5 with the kit still at 2. New items and rescaled kits pass.
                if (!i.Explosao_Chave.IsNullOrWhiteSpace()
                    && !_Item_Novo_Venda(item)
                    && _Quantidade_Alterada_Venda(item)
                    && !_Quantidade_Pai_Alterada_Venda(item))
                {
                    string produto = i.Produto_Codigo.IsNullOrWhiteSpace() ? i.Produto_ID.Trim() : i.Produto_Codigo.Trim();
                    Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
                        "O item " + produto + " faz parte de um kit e a quantidade dele só muda pela quantidade do kit inteiro.",
                        "");
                }
            }
        }

        #endregion

        #region "Conferência da página"

        /// <summary>
        /// Confere o rascunho do item antes de incluir ou alterar: produto
        /// cadastrado e ativo, quantidade informada e inteira quando a unidade
        /// exige, desconto até 100% e preço zero conforme o parâmetro; depois as
        /// conferências do documento e o procedimento de inclusão do cliente.
        /// </summary>
        private Exception _Conferir_Item_Edicao(CALTARIX.ConexaoSqlClient objConexao, TItem item, TItem rascunho, List<string> alertas)
        {
            // Every check reads the draft. The existing item is default when including and is only
            // passed on to the document checks.
            IVenda_Item r = Item_Venda(rascunho);

            DataRow rowProduto = _Produto_Item(objConexao, r.Produto_ID);
            // A missing product stops at once; every later problem is collected so the user sees
            // all of them together.
            if (rowProduto == null)
                return new MensagemInformativa_Exception("O produto " + r.Produto_ID.Trim() + " não foi encontrado.");

            string sProduto_Descricao = rowProduto["prod_bar__code"].ToString().Trim() + " - " + rowProduto["prod_desc"].ToString().Trim();
            List<string> mensagens = new List<string>();

            if (Convert.ToBoolean(rowProduto["inativo"]))
                mensagens.Add("O produto " + sProduto_Descricao + " está inativo no cadastro.");

            // Zero quantity is refused. Otherwise, for a whole-unit product, 2.5 fails because
            // truncating it gives 2, while 3.0 passes.
            if (r.Quantidade == 0)
                mensagens.Add("Informe a quantidade.");
            else if (Convert.ToBoolean(rowProduto["so_inteiro"]) && decimal.Truncate(r.Quantidade) != r.Quantidade)
                mensagens.Add("A unidade de medida " + rowProduto["prod_unit"].ToString().Trim() + " não aceita quantidade fracionada.");

            // The discount is measured only for a positive unit price: list price against the net
            // unit price after Fator_Liquidez.
            if (r.Unitario > 0 && Venda_Desconto.Percentual_Item(r.Preco_Original, Venda_Preco_Liquido.Liquido(r.Unitario, r.Fator_Liquidez)) > 100)
                mensagens.Add("O desconto não pode passar de 100%.");

            // A zero or negative price is refused only when the parameter reads "1".
            if (r.Unitario <= 0 && clsParametro.Pegar(objConexao, cntERP_LOCK_SEBI_SELI_PRIC_ZERO, "").Valor.ToString().Trim() == "1")
                mensagens.Add("Informe o preço unitário. As configurações atuais não permitem item com preço zero.");

            // The document checks add to the same message and alert lists.
            _Conferir_Item_Documento(objConexao, rowProduto, item, rascunho, mensagens, alertas);

            // All messages become one exception, joined by new lines. Only when there are none
            // does the client's inclusion procedure run.
            if (mensagens.Count > 0)
                return new MensagemInformativa_Exception(string.Join(Environment.NewLine, mensagens));

            return _Procedure_Inclusao_Cliente(objConexao, r, alertas);
        }

        #endregion
    }
}
