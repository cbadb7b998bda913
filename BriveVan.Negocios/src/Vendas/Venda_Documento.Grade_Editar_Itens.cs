/*
 * Handles in-place editing of sales document items in the grid, plus the payment type of
 * installments and the creation of new item drafts. A cell edit first passes
 * Motivo_Celula_Bloqueada. Text fields and the project are then written straight to the item.
 * Every other field goes through a draft made by Editar_Item, which Alterar_Item commits. The grid
 * row is then refreshed from the item, and a tax preview from Previa_Item is added when the field
 * affects price or quantity. Public methods that take a connection open their own when given null
 * and close only that one in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using BriveVan.Objetos;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;

namespace BriveVan.Negocios.Vendas
{
    public abstract partial class Venda_Documento<TItem> : IVenda_Ambientes, IVenda_Duplicatas_Edicao, IVenda_AZ_Comissao where TItem : class
    {
        #region Duplicatas — Tipo de Pagamento

        /// <summary>
        /// Removes every installment returned by _Duplicatas_Edicao by calling Remover on each one.
        /// </summary>
        protected void _Apagar_Parcelas()
        {
            foreach (Duplicata_Edicao linha in _Duplicatas_Edicao())
            {
                linha.Remover();
            }
        }

        /// <summary>
        /// O tipo de pagamento da parcela N, na ordem das parcelas; 0 aplica em todas. ID vazio limpa a coluna,
        /// e a parcela que não combina com o tipo de uso também fica limpa.
        /// </summary>
        public Exception Definir_Tipo_Pagamento(int iParcela, string sTipo_ID, int iTipo_Uso)
        {
            // Treats a null ID like an empty one, and trims it so that the comparison at the end
            // ignores surrounding spaces.
            string sRequerido = (sTipo_ID ?? string.Empty).Trim();

            List<Duplicata_Edicao> lstAlvos;
            // Parcel 0 targets all installments. Any other number is looked up by position in
            // Ordem order, not by the Ordem value itself.
            if (iParcela == 0)
            {
                lstAlvos = _Duplicatas_Edicao();
            }
            else
            {
                Duplicata_Edicao oParcela = _Parcela(iParcela);
                // _Parcela returns null for any number below 1 or above the installment count, so
                // negative input lands here too.
                if (oParcela == null)
                {
                    return new MensagemInformativa_Exception("Selecione a parcela.");
                }
                lstAlvos = new List<Duplicata_Edicao> { oParcela };
            }

            // The int is cast without validation. A value matching none of the three uses makes
            // bVale false, so every target installment is cleared.
            clsTipo_Pagamento.eTipo_Uso eUso = (clsTipo_Pagamento.eTipo_Uso)iTipo_Uso;
            foreach (Duplicata_Edicao oParcela in lstAlvos)
            {
                // Example: with A_Vista, an installment due in 0 days takes the type and one due
                // in 30 days gets an empty ID. With A_Prazo it is the reverse. An empty requested
                // ID always clears.
                bool bVale = sRequerido != string.Empty
                          && ((eUso == clsTipo_Pagamento.eTipo_Uso.A_Vista && oParcela.Dias == 0)
                           || (eUso == clsTipo_Pagamento.eTipo_Uso.A_Prazo && oParcela.Dias > 0)
                           || (eUso == clsTipo_Pagamento.eTipo_Uso.Qualquer_Parcela));

                string sAplicar = bVale ? sRequerido : string.Empty;
                // The comparison ignores case, so an ID that differs only in letter case is not
                // rewritten and does not mark the document as changed.
                if (!string.Equals((oParcela.Tipo_Pagamento_ID ?? string.Empty).Trim(), sAplicar, StringComparison.OrdinalIgnoreCase))
                {
                    oParcela.Definir_Tipo_Pagamento(sAplicar);
                    // Runs only when a value actually changes, so reapplying the same type leaves
                    // the document unmarked.
                    _Marcar_Alterado();
                }
            }

            // Returns null on success even when nothing changed.
            return null;
        }

        /// <summary>
        /// Converts a 1-based position into an installment after sorting by Ordem. For example,
        /// with Ordem values 5, 2 and 9, position 1 is the one with Ordem 2.
        /// </summary>
        private Duplicata_Edicao _Parcela(int iParcela)
        {
            List<Duplicata_Edicao> lstOrdenadas = _Duplicatas_Edicao().OrderBy(d => d.Ordem).ToList();
            if (iParcela < 1 || iParcela > lstOrdenadas.Count)
            {
                return null;
            }
            return lstOrdenadas[iParcela - 1];
        }

        #endregion


        #region Campos da seção Entrega da grade

        /// <summary>
        /// A coluna Entrega da grade troca a data de entrega do item.
        /// </summary>
        protected virtual Exception _Definir_Entrega_Grade(TItem rascunho, object valor)
        {
            // Null, DBNull and blank or whitespace text all count as missing, so the entry date
            // cannot be cleared from the grid.
            if (valor == null || valor == DBNull.Value || valor.ToString().Trim() == string.Empty)
            {
                return new MensagemInformativa_Exception("Informe a data de entrega do item.");
            }
            DateTime dData;
            // A boxed DateTime is used as it is. Anything else is parsed from its text, so the
            // accepted date format follows DateTime.TryParse.
            if (valor is DateTime)
            {
                dData = (DateTime)valor;
            }
            else if (!DateTime.TryParse(valor.ToString(), out dData))
            {
                return new MensagemInformativa_Exception("A data de entrega informada não é válida.");
            }

            // Only the date part is kept. For example, 10:30 on a given day is stored as midnight
            // of that day.
            Item_Venda(rascunho).Data_Entrega = dData.Date;
            return null;
        }

        #endregion


        #region Criar Pedido de Venda — Editar Itens

        /// <summary>
        /// Sigla que monta os nomes dos parâmetros de edição da grade.
        /// </summary>
        protected virtual string Sigla_Parametros_Grade
        {
            // Used as the middle part of the parameter names read in Colunas_Editaveis. Derived
            // documents can override it to read their own parameter set.
            get { return "SELO"; }
        }

        /// <summary>
        /// Quais colunas de edição da grade estão liberadas, pelos parâmetros da base e pelas travas de preço.
        /// objConexao nulo abre, usa e fecha um automaticamente; com um já aberto, usa ele e mantém aberto.
        /// </summary>
        public Exception Colunas_Editaveis(out Colunas_Editaveis_Grade colunas, ConexaoSqlClient objConexao = null)
        {
            // Created before the try block, so the out value is never null, even when an error is
            // returned.
            colunas = new Colunas_Editaveis_Grade();

            bool bFechar = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar = true;
                }

                // The names are built as "ERP_" + sigla + suffix. With the default sigla this
                // gives "ERP_SELO_GRID_EDITAR_DESCONTO".
                colunas.Desconto_Percentual = _Parametro_Ativo(objConexao, "ERP_" + Sigla_Parametros_Grade + "_GRID_EDITAR_DESCONTO");
                colunas.Unitario = _Parametro_Ativo(objConexao, "ERP_" + Sigla_Parametros_Grade + "_GRID_EDITAR_UNITARIO");
                colunas.Preco_Lista = _Parametro_Ativo(objConexao, "ERP_" + Sigla_Parametros_Grade + "_GRID_EDITAR_PRECO_LISTA");
                // Unlike the three price columns, this name has no "ERP_" prefix. With the default
                // sigla it is "SELO_EDIT_PROD_DESC".
                colunas.Descricao_Produto = _Parametro_Ativo(objConexao, Sigla_Parametros_Grade + "_EDIT_PROD_DESC");

                // Applied after the parameters, so Renlatra overrides them for unit and list
                // price. Discount still follows its parameter.
                if (Especifico_Renlatra)
                {
                    colunas.Unitario = false;
                    colunas.Preco_Lista = false;
                }

                // Applied last, so a locked price overrides both the parameters and the Renlatra
                // rule. A read error returns with colunas as filled so far.
                if (Especifico_BRIRETO)
                {
                    // The lock read uses the same connection, so a connection opened here stays
                    // open until finally.
                    Exception eTravado = BRIRETO_Preco_Travado(out bool bTravado, objConexao);
                    if (eTravado != null)
                    {
                        return eTravado;
                    }
                    if (bTravado)
                    {
                        colunas.Unitario = false;
                        colunas.Preco_Lista = false;
                        colunas.Desconto_Percentual = false;
                    }
                }

                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                // Closes only a connection this method opened itself. A connection passed in by
                // the caller is left open.
                if (bFechar && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Por que a célula da grade não pode ser editada; vazio quando pode.
        /// </summary>
        public string Motivo_Celula_Bloqueada(Venda_Grade_Item linha, eCampo_Grade campo)
        {
            // Fails when the row is null, when its Origem is not a TItem, or when the item no
            // longer belongs to Itens_Venda. Alterar_Celula_Grade relies on this check before it
            // casts Origem.
            TItem oItem = linha?.Origem as TItem;
            if (oItem == null || !Itens_Venda.Contains(oItem))
            {
                return "O item não foi encontrado no " + Nome_Documento + ".";
            }
            IVenda_Item oVendaItem = Item_Venda(oItem);

            // Item sem produto: só os textos livres continuam liberados.
            if (oVendaItem.Produto_ID.IsNullOrWhiteSpace()
             && !_Campo_Texto_Grade(campo))
            {
                return "Este item não tem produto cadastrado. Altere pelo Editar Itens.";
            }

            // Componente de kit: a quantidade muda só pelo Editar Itens.
            if (campo == eCampo_Grade.Quantidade && !oVendaItem.Explosao_Chave.IsNullOrWhiteSpace())
            {
                // This check is reached only for the Quantidade field, which is not a text field,
                // so the product check above has already confirmed a non-blank Produto_ID for
                // _Nome_Item_Grade's fallback.
                return "O item " + _Nome_Item_Grade(oVendaItem) + " é componente de kit. "
                     + "A quantidade muda pelo Editar Itens, que ajusta o kit inteiro.";
            }

            // Renlatra blocks the price cells only. The percentage discount stays editable.
            if (Especifico_Renlatra)
            {
                if (campo == eCampo_Grade.Unitario
                 || campo == eCampo_Grade.Unitario_Liquido
                 || campo == eCampo_Grade.Preco_Lista
                 || campo == eCampo_Grade.Preco_Moeda)
                {
                    return "O preço do item muda pelo Formar Preço do Editar Itens, ou pela Formação de Preço em Lote no botão Avançado.";
                }
            }

            // Com o preço travado, bloqueia também o desconto em percentual.
            if (Especifico_BRIRETO && _BRIRETO_Travado_Lido)
            {
                // No connection is used here, so the base parameters are not read.
                // Colunas_Editaveis applies those. Only the _BRIRETO_Travado_Lido flag decides
                // this block.
                if (campo == eCampo_Grade.Unitario
                 || campo == eCampo_Grade.Unitario_Liquido
                 || campo == eCampo_Grade.Preco_Lista
                 || campo == eCampo_Grade.Preco_Moeda
                 || campo == eCampo_Grade.Desconto_Percentual)
                {
                    return "Nesta filial o preço do item muda só pelo Formar Preço do Editar Itens, ou pela Formação de Preço no botão Avançado.";
                }
            }

            // An empty string means the cell is editable. Callers test for string.Empty, not for
            // null.
            return string.Empty;
        }

        /// <summary>
        /// Troca o valor de UMA célula da grade, com as mesmas restrições e alertas do Editar Itens.
        /// objConexao nulo abre, usa e fecha um automaticamente;
        /// com um já aberto, usa ele e mantém aberto.
        /// </summary>
        public Exception Alterar_Celula_Grade(Venda_Grade_Item linha, eCampo_Grade campo, object valor,
                                                out List<clsRestricoes_Item> restricoes, out List<string> alertas,
                                                ConexaoSqlClient objConexao = null)
        {
            // Both lists are created before any work starts, so callers get empty lists rather
            // than null when the method returns early with an error.
            restricoes = new List<clsRestricoes_Item>();
            alertas = new List<string>();

            bool bFechar = false;
            try
            {
                // The block check comes before the connection is opened, so a blocked cell never
                // opens one.
                string sBloqueado = Motivo_Celula_Bloqueada(linha, campo);
                if (sBloqueado != string.Empty)
                {
                    return new MensagemInformativa_Exception(sBloqueado);
                }

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar = true;
                }
                // This cast cannot fail, because Motivo_Celula_Bloqueada already returned a
                // message unless Origem is a TItem found in Itens_Venda.
                TItem oItem = (TItem)linha.Origem;

                // Pre-price and adjustment skip the draft. The AZ methods change the item
                // themselves and fill restricoes and alertas. The row is then refreshed with a new
                // preview.
                if (campo == eCampo_Grade.Pre_Preco || campo == eCampo_Grade.Ajuste)
                {
                    if (!_Ler_Numero_Grade(valor, out decimal dValor))
                    {
                        return new MensagemInformativa_Exception("O valor informado não é um número válido.");
                    }
                    Exception _ePre = campo == eCampo_Grade.Pre_Preco
                                    ? AZ_Definir_Pre_Preco(oItem, dValor, out restricoes, out alertas, objConexao)
                                    : AZ_Definir_Ajuste(oItem, dValor, out restricoes, out alertas, objConexao);
                    if (_ePre != null) return _ePre;
                    // The returned exception is not checked. If no preview was calculated,
                    // _Atualizar_Linha_Grade keeps the row's previous tax values.
                    Previa_Item(oItem, out Venda_Calculo_Item previaPre, objConexao);
                    _Atualizar_Linha_Grade(linha, oItem, previaPre);
                    return null;
                }

                // Text fields and the project are written directly to the item and the row. They
                // never reach Alterar_Item, so they produce no restrictions or alerts.
                if (_Campo_Texto_Grade(campo))
                {
                    Exception _eTexto = _Alterar_Texto_Grade(linha, oItem, campo, valor, objConexao);
                    if (_eTexto == null)
                    {
                        // O mesmo efeito da edição pelo Editar Itens.
                        _Marcar_Item_Editado(oItem);
                        _Notificar_Itens_Venda();
                        _Marcar_Alterado();
                    }
                    return _eTexto;
                }

                // All remaining fields are edited on a draft copy, so the real item is untouched
                // if any later step returns an error.
                Exception eItem = Editar_Item(oItem, out TItem rascunho);
                if (eItem != null)
                {
                    return eItem;
                }

                IVenda_Item oItemVenda = Item_Venda(rascunho);
                switch (campo)
                {
                    case eCampo_Grade.Quantidade:
                    case eCampo_Grade.Desconto_Percentual:
                    case eCampo_Grade.Unitario:
                        if (!_Ler_Numero_Grade(valor, out decimal dValor))
                        {
                            return new MensagemInformativa_Exception("O valor informado não é um número válido.");
                        }
                        // Quantidade and Quantidade_Total get the same rounded value, using the
                        // rounding rule loaded from the base.
                        if (campo == eCampo_Grade.Quantidade)
                        {
                            dValor = Venda_Arredondamento.Carregar(objConexao).Quantidade(dValor);
                            oItemVenda.Quantidade = dValor;
                            oItemVenda.Quantidade_Total = dValor;
                        }
                        else if (campo == eCampo_Grade.Unitario)
                        {
                            // The sign is checked before rounding, so -0.001 is rejected even if
                            // rounding would turn it into zero.
                            if (dValor < 0)
                            {
                                return new MensagemInformativa_Exception("O unitário não pode ser negativo.");
                            }
                            oItemVenda.Unitario = Venda_Arredondamento.Carregar(objConexao).Unitario(dValor);
                        }
                        else
                        {
                            // The percentage goes to Definir_Desconto_Item, which works out the
                            // new price. It is not stored directly.
                            eItem = Definir_Desconto_Item(rascunho, eEntrada_Desconto.Percentual, dValor, objConexao);
                            if (eItem != null)
                            {
                                return eItem;
                            }
                        }
                        // O preço em moeda acompanha o novo preço.
                        eItem = Acertar_Moeda(rascunho, objConexao);
                        if (eItem != null)
                        {
                            return eItem;
                        }
                        break;

                    case eCampo_Grade.Unitario_Liquido:
                        if (!_Ler_Numero_Grade(valor, out decimal dLiquido))
                        {
                            return new MensagemInformativa_Exception("O valor informado não é um número válido.");
                        }
                        // The net unit price is entered as a discount of type Unitario, so the
                        // discount is derived from the typed net price.
                        eItem = Definir_Desconto_Item(rascunho, eEntrada_Desconto.Unitario, dLiquido, objConexao);
                        if (eItem != null)
                        {
                            return eItem;
                        }
                        eItem = Acertar_Moeda(rascunho, objConexao);
                        if (eItem != null)
                        {
                            return eItem;
                        }
                        break;

                    case eCampo_Grade.Preco_Lista:
                        if (!_Ler_Numero_Grade(valor, out decimal dLista) || dLista < 0)
                        {
                            return new MensagemInformativa_Exception("O preço de lista informado não é válido.");
                        }
                        // Sets the list price only, rounded with the unit-price rule. The unit
                        // price itself is not recalculated here.
                        oItemVenda.Preco_Original = Venda_Arredondamento.Carregar(objConexao).Unitario(dLista);
                        eItem = Acertar_Moeda(rascunho, objConexao);
                        if (eItem != null)
                        {
                            return eItem;
                        }
                        break;

                    case eCampo_Grade.Preco_Moeda:
                        if (!_Ler_Numero_Grade(valor, out decimal dMoeda) || dMoeda < 0)
                        {
                            return new MensagemInformativa_Exception("O preço em moeda informado não é válido.");
                        }
                        eItem = Definir_Preco_Moeda(rascunho, dMoeda, objConexao);
                        if (eItem != null)
                        {
                            return eItem;
                        }
                        break;

                    case eCampo_Grade.Entrega:
                        eItem = _Definir_Entrega_Grade(rascunho, valor);
                        if (eItem != null)
                        {
                            return eItem;
                        }
                        break;

                    case eCampo_Grade.Criticidade:
                        // Only whole numbers from 0 to 3 are accepted. For example, 2 is stored,
                        // while 2.5, -1 and 4 are rejected.
                        if (!_Ler_Numero_Grade(valor, out decimal dCriticidade)
                         || dCriticidade < 0 || dCriticidade > 3 || dCriticidade != Math.Truncate(dCriticidade))
                        {
                            return new MensagemInformativa_Exception("A criticidade vai de 0 a 3.");
                        }
                        oItemVenda.Criticidade = (int)dCriticidade;
                        break;

                    case eCampo_Grade.Lista_Moeda:
                    case eCampo_Grade.Desconto_Moeda:
                        // Both foreign-currency columns require the base to have its own currency
                        // list turned on. The check runs before the value is parsed.
                        if (!Lista_Moeda_Propria(objConexao))
                        {
                            return new MensagemInformativa_Exception(
                                "A lista em moeda própria não está ligada nesta base. Altere o preço em moeda.");
                        }
                        if (!_Ler_Numero_Grade(valor, out decimal dGrande))
                        {
                            return new MensagemInformativa_Exception("O valor informado não é um número válido.");
                        }
                        eItem = campo == eCampo_Grade.Lista_Moeda
                              ? Definir_Lista_Moeda(rascunho, dGrande, objConexao)
                              : Definir_Desconto_Moeda(rascunho, dGrande, objConexao);
                        if (eItem != null)
                        {
                            return eItem;
                        }
                        break;

                    case eCampo_Grade.Pedido_Cliente:
                        string sPedido = (valor ?? string.Empty).ToString().Trim();
                        // Trimmed, then cut to cntTamanho_Observacoes_Embalagem characters. The
                        // same limit is used for packing notes.
                        oItemVenda.Pedido_Cliente = sPedido.Length > cntTamanho_Observacoes_Embalagem
                                                  ? sPedido.Substring(0, cntTamanho_Observacoes_Embalagem) : sPedido;
                        break;

                    case eCampo_Grade.Numero_Item_Pedido_Cliente:
                        // Só dígitos.
                        oItemVenda.Numero_Item_Pedido_Cliente = new string(
                            (valor ?? string.Empty).ToString().Where(char.IsDigit).ToArray());
                        break;
                }

                // Commits the draft into the item. Its restrictions and alerts replace the empty
                // lists created at the start.
                eItem = Alterar_Item(oItem, rascunho, out restricoes, out alertas, objConexao);
                if (eItem != null)
                {
                    return eItem;
                }

                // Os campos de quantidade e preço refazem a prévia dos tributos da linha.
                Venda_Calculo_Item previa = null;
                // Entrega, Criticidade and the customer order fields leave previa null, so the
                // row's tax columns keep their earlier values.
                if (campo == eCampo_Grade.Quantidade
                 || campo == eCampo_Grade.Desconto_Percentual || campo == eCampo_Grade.Unitario
                 || campo == eCampo_Grade.Unitario_Liquido || campo == eCampo_Grade.Preco_Lista
                 || campo == eCampo_Grade.Preco_Moeda || campo == eCampo_Grade.Lista_Moeda || campo == eCampo_Grade.Desconto_Moeda)
                {
                    Previa_Item(oItem, out previa, objConexao);
                }
                _Atualizar_Linha_Grade(linha, oItem, previa);
                return null;
            }
            catch (Exception eExcecao)
            {
                return eExcecao;
            }
            finally
            {
                // Closes only a connection opened in this method. This covers the early returns
                // above, including those of the pre-price path.
                if (bFechar && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Os textos livres da linha e o projeto, que mudam direto no item, sem passar pelo rascunho do Editar Itens.
        /// </summary>
        private static bool _Campo_Texto_Grade(eCampo_Grade campo)
        {
            // These five fields are also the only ones still editable on an item without a
            // product, as decided in Motivo_Celula_Bloqueada.
            return campo == eCampo_Grade.Descricao_Produto
                || campo == eCampo_Grade.Observacoes
                || campo == eCampo_Grade.Observacoes_Embalagem
                || campo == eCampo_Grade.Descricao_Tecnica
                || campo == eCampo_Grade.Projeto;
        }

        /// <summary>
        /// Troca no item e na linha da grade um texto livre ou o projeto.
        /// </summary>
        private Exception _Alterar_Texto_Grade(Venda_Grade_Item linha, TItem item, eCampo_Grade campo,
                                                object valor, ConexaoSqlClient objConexao)
        {
            IVenda_Item oItem = Item_Venda(item);
            // A clsProjeto value turns into an empty text. The project case reads valor directly
            // instead of this text.
            string sTexto = valor == null || valor == DBNull.Value || valor is clsProjeto
                          ? string.Empty
                          : valor.ToString();

            switch (campo)
            {
                case eCampo_Grade.Descricao_Produto:
                    // Nunca vazia.
                    sTexto = sTexto.Trim();
                    // The description is trimmed and must not be blank. It is cut to
                    // cntTamanho_Descricao_Produto characters before being stored.
                    if (sTexto == string.Empty)
                    {
                        return new MensagemInformativa_Exception("Informe a descrição do produto.");
                    }
                    oItem.Descricao_Produto = sTexto.Length > cntTamanho_Descricao_Produto
                                            ? sTexto.Substring(0, cntTamanho_Descricao_Produto) : sTexto;
                    linha.Descricao = oItem.Descricao_Produto.Trim();
                    break;

                case eCampo_Grade.Observacoes:
                    // Only trailing spaces are removed, so the leading indentation of multi-line
                    // notes is kept. Technical description is handled the same way.
                    oItem.Observacoes = sTexto.TrimEnd();
                    linha.Observacoes = oItem.Observacoes;
                    break;

                case eCampo_Grade.Observacoes_Embalagem:
                    sTexto = sTexto.Trim();
                    oItem.Observacoes_Embalagem = sTexto.Length > cntTamanho_Observacoes_Embalagem
                                                ? sTexto.Substring(0, cntTamanho_Observacoes_Embalagem) : sTexto;
                    linha.Observacoes_Embalagem = oItem.Observacoes_Embalagem;
                    break;

                case eCampo_Grade.Descricao_Tecnica:
                    oItem.Descricao_Tecnica = sTexto.TrimEnd();
                    linha.Descricao_Tecnica = oItem.Descricao_Tecnica;
                    break;

                case eCampo_Grade.Projeto:
                    // O projeto que chega sem nome é carregado para mostrar o nome dele.
                    clsProjeto oProjeto = valor as clsProjeto;
                    // Anything other than a clsProjeto with a numeric ID clears the project. The
                    // item gets int.MinValue and the grid shows an empty name.
                    if (oProjeto == null || !int.TryParse(oProjeto.ID, out int iProjeto))
                    {
                        oItem.Projeto_ID = int.MinValue;
                        linha.Projeto = string.Empty;
                    }
                    else
                    {
                        // A project that arrives without a name is loaded on the caller's
                        // connection. If loading fails, the method returns before the item is
                        // changed.
                        if (oProjeto.Nome.IsNullOrWhiteSpace())
                        {
                            ((ClasseBase)oProjeto).Conexao = objConexao;
                            if (!oProjeto.Carregar())
                            {
                                return new MensagemInformativa_Exception("O projeto " + oProjeto.ID + " não foi encontrado.");
                            }
                        }
                        oItem.Projeto_ID = iProjeto;
                        linha.Projeto = oProjeto.Nome.Trim();
                    }
                    break;
            }
            return null;
        }

        /// <summary>
        /// Atualiza a linha da grade com os dados do item e, quando houver prévia calculada, com os tributos dela.
        /// </summary>
        private void _Atualizar_Linha_Grade(Venda_Grade_Item linha, TItem item, Venda_Calculo_Item previa)
        {
            IVenda_Item oItem = Item_Venda(item);
            // The row is filled from the item after the commit, so the grid shows stored values
            // such as rounded quantities, not what was typed.
            linha.Quantidade = oItem.Quantidade;
            linha.Preco_Moeda_Estrangeira = oItem.Preco_Moeda_Estrangeira;
            linha.Cotacao_Moeda = oItem.Cotacao_Moeda;
            linha.Preco_Lista = oItem.Preco_Original;
            linha.Desconto_Percentual = Percentual_Desconto_Item(item);
            linha.Unitario = oItem.Unitario;
            linha.Unitario_Liquido = Venda_Preco_Liquido.Liquido(oItem.Unitario, oItem.Fator_Liquidez);
            // Example: 3 units at 12.345 give 37.035 before Venda_Arredondamento.Valor applies the
            // base's value rounding.
            linha.SubTotal = Venda_Arredondamento.Valor(oItem.Quantidade * oItem.Unitario);
            linha.Data_Entrega = oItem.Data_Entrega;
            linha.Pedido_Cliente = oItem.Pedido_Cliente.Trim();
            linha.Numero_Item_Pedido_Cliente = oItem.Numero_Item_Pedido_Cliente.Trim();
            linha.Lista_Preco = oItem.Lista_Preco.Trim();

            _Preencher_Linha_Grade(linha, item);
            _Preencher_Campos_Item_Grade(linha, item);

            // Tax columns are overwritten only when the preview exists and reports Calculado.
            // Otherwise the earlier values remain.
            if (previa != null && previa.Calculado)
            {
                linha.ICMS_Aliquota = previa.ICMS_Aliquota;
                linha.ICMS_Base_Percentual = previa.ICMS_Base_Calculo_Percentual;
                linha.ICMS_ST_IVA = previa.ICMS_ST_IVA;
                linha.ICMS_ST_Valor_Base = previa.ICMS_ST_Valor_Base;
                linha.ICMS_ST_Valor = previa.ICMS_ST_Valor;
                linha.IPI_Aliquota = previa.IPI_Aliquota;
                linha.ICMS_Valor_Base = previa.Tributos.ICMS_Valor_Base;
                linha.ICMS_Valor = previa.Tributos.ICMS_Valor;
                linha.IPI_Valor_Base = previa.Tributos.IPI_Valor_Base;
                linha.IPI_Valor = previa.Tributos.IPI_Valor;
            }
            // Always recomputed from the row's current fields, so without a new preview it
            // combines the new subtotal with the previous IPI and ST values.
            linha.Total_Com_IPI_ST = linha.SubTotal + linha.IPI_Valor + linha.ICMS_ST_Valor;
        }

        /// <summary>
        /// Os demais campos do item na linha da grade: fator de liquidez, criticidade, moeda e pré-preço.
        /// </summary>
        private void _Preencher_Campos_Item_Grade(Venda_Grade_Item linha, TItem item)
        {
            IVenda_Item oItem = Item_Venda(item);
            // Called from _Atualizar_Linha_Grade after _Preencher_Linha_Grade, so these fields are
            // refreshed on every cell change.
            linha.Fator_Liquidez = oItem.Fator_Liquidez;
            linha.Criticidade = oItem.Criticidade;
            linha.Preco_Moeda_Lista = oItem.Preco_Moeda_Estrangeira_Original;
            linha.Desconto_Moeda_Percentual = Desconto_Moeda(item);
            // The pre-price and adjustment come back from AZ_Pre_Preco as out values and are
            // copied into the row as they are.
            AZ_Pre_Preco(item, out decimal dPre, out decimal dAjuste);
            linha.Pre_Preco = dPre;
            linha.Ajuste_Percentual = dAjuste;
        }

        /// <summary>
        /// Lê o valor da célula como número; falso quando não é um número.
        /// </summary>
        private static bool _Ler_Numero_Grade(object valor, out decimal dValor)
        {
            dValor = 0;
            // Null and DBNull count as "not a number", so an empty numeric cell is rejected
            // instead of being read as zero.
            if (valor == null || valor == DBNull.Value)
            {
                return false;
            }
            if (valor is decimal)
            {
                dValor = (decimal)valor;
                return true;
            }
            try
            {
                // Other types go through Convert.ToDecimal, which parses strings with the current
                // culture. Blank text, unconvertible types and out-of-range values such as a
                // double of 1e30 all return false.
                dValor = Convert.ToDecimal(valor);
                return true;
            }
            catch (FormatException) { return false; }
            catch (InvalidCastException) { return false; }
            catch (OverflowException) { return false; }
        }
        /// <summary>
        /// Prefers the product code and falls back to the product ID. Both are trimmed.
        /// </summary>
        private static string _Nome_Item_Grade(IVenda_Item i)
        {
            return !i.Produto_Codigo.IsNullOrWhiteSpace() ? i.Produto_Codigo.Trim() : i.Produto_ID.Trim();
        }

        /// <summary>
        /// Empty by default. Derived documents can override it to copy their own item fields.
        /// </summary>
        protected virtual void _Copiar_Campos_Documento(IVenda_Item origem, IVenda_Item destino)
        {
        }
        /// <summary>
        /// Empty by default. Derived documents can override it to add problems and alerts for their
        /// own rules.
        /// </summary>
        protected virtual void _Conferir_Item_Documento(ConexaoSqlClient objConexao, DataRow drProduto, TItem item, TItem rascunho,
                                                         List<string> problemas, List<string> alertas)
        {
        }

        /// <summary>
        /// Cria o rascunho de um item novo, já com o fator e o preço aplicados.
        /// objConexao nulo abre, usa e fecha um automaticamente;
        /// com um já aberto, usa ele e mantém aberto.
        /// </summary>
        public Exception Novo_Item(string sProduto_ID, int? iLista, out TItem rascunho, ConexaoSqlClient objConexao = null)
        {
            rascunho = null;

            bool bFechar = false;
            try
            {
                // The product is checked before any connection is opened, so a blank ID never
                // touches the base.
                if (sProduto_ID.IsNullOrWhiteSpace())
                {
                    return new MensagemInformativa_Exception("Informe o produto do item.");
                }
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar = true;
                }

                // A null row means the product was not found. The message then quotes the ID as
                // typed, trimmed.
                DataRow drProduto = _Produto_Item(objConexao, sProduto_ID);
                if (drProduto == null)
                {
                    return new MensagemInformativa_Exception("O produto " + sProduto_ID.Trim() + " não foi encontrado.");
                }

                // The draft starts with quantity 1 and product data read from the found row. It is
                // not added to the document's items here.
                TItem _rascunho = _Novo_Rascunho_Venda(i =>
                {
                    i.Produto = new clsProduto((clsSessao)null) { Pkey = drProduto["prod_pkey"].ToString().Trim() };
                    i.Produto_Codigo = drProduto["prod_bar__code"].ToString().Trim();
                    i.Descricao_Produto = drProduto["prod_desc"].ToString().Trim();
                    i.Apelido_Produto = drProduto["prod_alia"].ToString().Trim();
                    i.Produto_Unidade = drProduto["prod_unit"].ToString().Trim();
                    i.Produto_Situacao_Tributaria = drProduto["prod_trib_situ"].ToString().Trim();
                    i.Produto_Origem = drProduto["prod_trib_situ_a"].ToString().Trim();
                    i.Quantidade = 1;
                    i.Quantidade_Total = 1;
                });

                // The factor is set and then inherited by _TALBELOR_Herdar_Fator. The price is applied
                // last, on a draft that already has its factor.
                Exception eFator = _Definir_Fator_Item_Novo(_rascunho, objConexao);
                if (eFator != null)
                {
                    return eFator;
                }

                Exception eFatorTALBELOR = _TALBELOR_Herdar_Fator(_rascunho, objConexao);
                if (eFatorTALBELOR != null)
                {
                    return eFatorTALBELOR;
                }

                // Runs after both factor steps, so the price is calculated on a draft that already
                // has its final factor.
                Exception ePreco = Aplicar_Preco(_rascunho, iLista, objConexao);
                if (ePreco != null)
                {
                    return ePreco;
                }

                _AZ_Novo_Rascunho(_rascunho);
                // Set only after every step succeeds, so on any error the caller gets a null
                // draft.
                rascunho = _rascunho;
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if (bFechar && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Monta um rascunho com os dados do item, para editar sem mexer no item até o Alterar_Item.
        /// </summary>
        public Exception Editar_Item(TItem item, out TItem rascunho)
        {
            rascunho = null;
            try
            {
                // An item that is not in Itens_Venda is rejected, so drafts are built only from
                // items of this document.
                if (item == null || !Itens_Venda.Contains(item))
                {
                    return new MensagemInformativa_Exception("O item não foi encontrado no " + Nome_Documento + ".");
                }

                IVenda_Item oOrigem = Item_Venda(item);
                // Copies the product, order, liquidity factor and kit links. The helpers copy the
                // edit fields and free fields. The original item is never written to.
                rascunho = _Novo_Rascunho_Venda(i =>
                {
                    i.Produto = new clsProduto((clsSessao)null) { Pkey = oOrigem.Produto_ID };
                    i.Produto_Codigo = oOrigem.Produto_Codigo;
                    i.Descricao_Produto = oOrigem.Descricao_Produto;
                    i.Apelido_Produto = oOrigem.Apelido_Produto;
                    i.Produto_Unidade = oOrigem.Produto_Unidade;
                    i.Produto_Situacao_Tributaria = oOrigem.Produto_Situacao_Tributaria;
                    i.Produto_Origem = oOrigem.Produto_Origem;
                    i.Ordem = oOrigem.Ordem;
                    i.Fator_Liquidez = oOrigem.Fator_Liquidez;
                    i.Explosao_Produto_Pai_ID = oOrigem.Explosao_Produto_Pai_ID;
                    i.Explosao_Chave = oOrigem.Explosao_Chave;
                    i.Explosao_Quantidade_Pai = oOrigem.Explosao_Quantidade_Pai;
                    _Copiar_Campos_Edicao(oOrigem, i);
                    _Copiar_Campos_Livres(oOrigem, i);
                });

                return null;
            }
            catch (Exception eExcecao)
            {
                return eExcecao;
            }
        }

        /// <summary>
        /// A prévia de cálculo do item (tributos), feita pelo Venda_Calculo com o cabeçalho do documento.
        /// objConexao nulo abre, usa e fecha um automaticamente;
        /// com um já aberto, usa ele e mantém aberto.
        /// </summary>
        public Exception Previa_Item(TItem rascunho, out Venda_Calculo_Item previa, ConexaoSqlClient objConexao = null)
        {
            previa = null;

            bool bFechar = false;
            try
            {
                // A null draft or one without a product is rejected before a connection is opened.
                if (rascunho == null || Item_Venda(rascunho).Produto_ID.IsNullOrWhiteSpace())
                {
                    return new MensagemInformativa_Exception("Informe o produto do item.");
                }
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar = true;
                }

                IVenda_Cabecalho oVendaCabecalho = Cabecalho_Venda;
                IVenda_Item oVendaItem = Item_Venda(rascunho);
                // The calculation uses the header's branch, movement type and customer, so the
                // preview follows the document's current header.
                Venda_Calculo oCalculo = new Venda_Calculo(GlobalUtil.Sessao.Sessao_Atual, objConexao)
                {
                    Filial_ID = oVendaCabecalho.Filial_ID,
                    Tipo_Movimento_ID = oVendaCabecalho.Tipo_Movimento_ID,
                    Cliente_ID = oVendaCabecalho.Cliente_ID,
                };
                // Only this one item is added, so the first result at the end is the preview for
                // it.
                oCalculo.Adicionar_Item(oVendaItem.Produto_ID, oVendaItem.Quantidade, oVendaItem.Unitario, rascunho);

                Exception eCalculo = oCalculo.Calcular();
                if (eCalculo != null)
                {
                    return eCalculo;
                }
                // FirstOrDefault leaves previa null if the calculation returned no items, and
                // callers treat that as "no preview".
                previa = oCalculo.Itens.FirstOrDefault();
                return null;
            }
            catch (Exception eExcecao)
            {
                return eExcecao;
            }
            finally
            {
                if (bFechar && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }
        #endregion
    }
}
