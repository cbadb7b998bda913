/*
 * Handles a sale document's installments, price formation, totals, tax summary and customer
 * change. Most public entry points open their own connection when none is passed, and close it in
 * finally only if they opened it and it is still open. They return exceptions instead of throwing
 * them. Pricing paths build a Venda_Formacao_Preco through _Formacao_Preco, read the payment
 * condition surcharge, then run _Precificar on each item, which computes a Mudanca_Preco and
 * writes to the item only when asked. _Aplicar_Parcelas splits the calculated total with
 * Venda_Parcelamento and replaces the whole installment list. A MensagemInformativa_Exception
 * usually becomes a restriction or a change reason instead of stopping the work.
 */
#region Usings
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
#endregion

namespace BriveVan.Negocios.Vendas
{
  /// <summary>
  /// Documento de venda. Esta parte trata das parcelas, da formação de preço, dos totais e
  /// da troca de cliente no documento.
  /// </summary>
  public abstract partial class Venda_Documento<TItem> : IVenda_Ambientes, IVenda_Duplicatas_Edicao, IVenda_AZ_Comissao
    where TItem : class
  {
    #region Parcelas
    /// <summary>
    /// Fatia o total do documento em parcelas, segundo a condição de pagamento do cabeçalho, e
    /// grava a lista na propriedade da classe de documento.
    /// </summary>
    protected void _Aplicar_Parcelas(ConexaoSqlClient objConexao,
      Venda_Calculo calculo,
      List<clsRestricoes_Item> restricoes,
      List<string> alertas)
    {
      IVenda_Cabecalho cabecalho = Cabecalho_Venda;

      // Sorted by Ordem so that position i here lines up with the i-th installment the split
      // returns; the loops below pair old and new installments by position only.
      List<Parcela_Documento> atuais = _Parcelas_Atuais().OrderBy(d => d.Ordem).ToList();

      // When a custom condition was entered or the header has no condition ID, the split follows
      // the installments already typed instead of the registered payment condition.
      bool bSem_Condicao = Condicao_Personalizada_Informada || cabecalho.Condicao_Pagamento_ID.IsNullOrWhiteSpace();

      // Neither a condition nor typed installments: the document's installments are left exactly
      // as they are.
      if (bSem_Condicao && atuais.Count == 0)
        return;

      Venda_Parcelamento parcelamento = new Venda_Parcelamento(GlobalUtil.Sessao.Sessao_Atual, objConexao)
      {
        Filial_ID = cabecalho.Filial_ID
      };

      // The net total after retention is split, with IPI, ICMS ST and freight passed as separate
      // amounts so the split can treat them on their own.
      Venda_Parcelamento.Valores valores = new Venda_Parcelamento.Valores
      {
        Total = calculo.Total_Liquido_Retencao,
        IPI = calculo.IPI_Valor,
        ICMS_ST = calculo.ICMS_ST_Valor,
        Frete = calculo.Frete
      };

      // Due dates are counted from the server date, not the local machine clock.
      DateTime dHoje = objConexao.Pegar_Data_Servidor();

      Exception erro;
      List<Venda_Parcelamento.Parcela> parcelas;

      if (bSem_Condicao)
      {
        // Only days, percentage and payment type of each typed installment are passed; its value
        // is recomputed by the split.
        List<Venda_Parcelamento.Parcela_Informada> informadas = atuais.Select(d => new Venda_Parcelamento.Parcela_Informada
        {
          Dias = d.Dias,
          Percentual = d.Percentual,
          Tipo_Pagamento_ID = d.Tipo_Pagamento_ID
        }).ToList();

        erro = parcelamento.Desdobrar_Personalizada(informadas, valores, dHoje, out parcelas);
      }
      else
        erro = parcelamento.Desdobrar(cabecalho.Condicao_Pagamento_ID, valores, dHoje, out parcelas);

      // An informative error becomes a restriction that requires authorization, and the
      // installment list is not replaced. Any other error is thrown out of this method, unlike the
      // public methods here, which return their errors.
      if (erro != null)
      {
        if (erro is MensagemInformativa_Exception)
        {
          Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao, erro.Message, "");
          return;
        }

        throw erro;
      }

      // Custom split only: when the typed percentages miss 100 by more than 0.01 (for example 40 +
      // 50 = 90), each split value and percentage is overwritten by the typed one at the same
      // position. This indexes atuais for every split installment, so it needs one typed
      // installment per split installment. The split's warnings are added only in the other case.
      if (bSem_Condicao && Math.Abs(atuais.Sum(d => d.Percentual) - 100m) > 0.01m)
      {
        // Percentuais que não fecham em 100: valor e percentual ficam como o operador digitou.
        for (int i = 0; i < parcelas.Count; i++)
        {
          parcelas[i].Valor = atuais[i].Valor_Previsto;
          parcelas[i].Percentual = atuais[i].Percentual;
        }
      }
      else
        alertas.AddRange(parcelamento.Avisos);

      // O tipo de pagamento e o cartão do que já foi digitado sobrevivem ao desdobrar.
      List<Parcela_Documento> novas = new List<Parcela_Documento>();

      for (int i = 0; i < parcelas.Count; i++)
      {
        Venda_Parcelamento.Parcela parcela = parcelas[i];

        // A previous installment is a source only when it sits at the same position with the same
        // days. For example, old 30/60 and new 30/45/60: the first matches, the second does not
        // (60 against 45), and the third has no old counterpart.
        Parcela_Documento origem = i < atuais.Count && atuais[i].Dias == parcela.Dias ? atuais[i] : null;

        // The split's payment type is the default; a non-blank type from the source replaces it.
        string sTipo = parcela.Tipo_Pagamento_ID;

        if (origem != null && !origem.Tipo_Pagamento_ID.IsNullOrWhiteSpace())
          sTipo = origem.Tipo_Pagamento_ID;

        Parcela_Documento doc = new Parcela_Documento
        {
          Ordem = i + 1,
          Dias = parcela.Dias,
          Percentual = parcela.Percentual,
          Valor_Previsto = parcela.Valor,
          Data_Prevista = parcela.Vencimento,
          Tipo_Dias = parcela.Tipo_Dias,
        };

        // A blank type leaves the property at its default; any other type is stored trimmed.
        if (!sTipo.IsNullOrWhiteSpace())
          doc.Tipo_Pagamento_ID = sTipo.Trim();

        if (origem != null && !origem.Cliente_Devedor_ID.IsNullOrWhiteSpace())
          doc.Cliente_Devedor_ID = origem.Cliente_Devedor_ID.Trim();

        // The card only ever stays on a day-0 installment. Because sTipo already took the source's
        // non-blank type, the comparison fails only when the source's type was blank and the split
        // supplied a non-blank one.
        if (origem != null && origem.Cartao != null && parcela.Dias == 0)
        {
          // O cartão só acompanha a parcela à vista quando o tipo de pagamento continua o mesmo.
          if (string.Equals((origem.Tipo_Pagamento_ID ?? string.Empty).Trim(),
                            (doc.Tipo_Pagamento_ID ?? string.Empty).Trim(),
                            StringComparison.OrdinalIgnoreCase))
            doc.Cartao = origem.Cartao;
        }

        novas.Add(doc);
      }

      // The whole list is swapped in one call; earlier installments not rebuilt above do not
      // survive.
      _Substituir_Parcelas(novas);
    }
    /// <summary>
    /// O documento guarda os dados do cartão nas parcelas. O padrão não guarda.
    /// </summary>
    protected virtual bool Aceita_Cartao_Parcela { get { return false; } }
    /// <summary>
    /// O documento grava o cartão da parcela. O padrão ignora.
    /// </summary>
    protected virtual void _Definir_Cartao_Parcela(int iOrdem, Venda_Parcela_Cartao cartao) { }
    /// <summary>
    /// Define o cartão pago de uma parcela à vista. <c>null</c> limpa. A parcela é referida pela
    /// ordem (1, 2, 3...). O tipo de pagamento tem que vir escolhido na parcela.
    /// </summary>
    public Exception Definir_Cartao_Parcela(int iParcela, Venda_Parcela_Cartao cartao)
    {
      // Documents that do not override Aceita_Cartao_Parcela refuse every card, including a null
      // clear.
      if (!Aceita_Cartao_Parcela)
        return new MensagemInformativa_Exception("Este documento não guarda os dados do cartão nas parcelas.");

      // Sorted by Ordem so the 1-based iParcela maps to a position; iParcela 2 reads parcelas[1].
      List<Parcela_Documento> parcelas = _Parcelas_Atuais().OrderBy(d => d.Ordem).ToList();

      if (iParcela < 1 || iParcela > parcelas.Count)
        return new MensagemInformativa_Exception("Selecione a parcela.");

      Parcela_Documento parcela = parcelas[iParcela - 1];

      // Both checks apply only when a card is being set; passing null clears the card whatever the
      // days or type.
      if (cartao != null && parcela.Dias != 0)
        return new MensagemInformativa_Exception($"A parcela {iParcela} é a prazo. Os dados do cartão só valem para parcela à vista.");

      if (cartao != null && parcela.Tipo_Pagamento_ID.IsNullOrWhiteSpace())
        return new MensagemInformativa_Exception($"Informe o tipo de pagamento da parcela {iParcela} antes dos dados do cartão.");

      // The installment's own Ordem is passed, not the requested position, along with the result
      // of Copiar. The document is then flagged as changed.
      _Definir_Cartao_Parcela(parcela.Ordem, cartao?.Copiar());
      _Marcar_Alterado();
      return null;
    }
    #endregion
    #region Parâmetros por Documento
    /// <summary>
    /// O acréscimo da condição de pagamento entra no preço dos itens.
    /// </summary>
    public bool Acrescimo_Condicao_No_Preco { get; set; } = false;
    /// <summary>
    /// O item em preço de contrato do cliente fica travado: não troca de lista nem ganha desconto.
    /// </summary>
    public bool Preco_Contrato_Travado { get; set; } = false;
    #endregion
    #region Formação de Preço
    /// <summary>
    /// O item está em preço de contrato (lista 0): não pode ter o preço trocado nem ganhar desconto.
    /// </summary>
    public bool Preco_Contrato(TItem item)
    {
      // True only when the flag is on and the item's price list, trimmed, equals "0". A null list
      // counts as empty, so it is not a contract. " 0 " gives true and "00" gives false.
      return Preco_Contrato_Travado && item != null && Item_Venda(item) != null && (Item_Venda(item).Lista_Preco ?? string.Empty).Trim() == 0.ToString();
    }
    /// <summary>
    /// Acréscimo em percentual da condição de pagamento do cabeçalho.
    /// </summary>
    public Exception Acrescimo_Condicao(out decimal dAcrescimo, ConexaoSqlClient objConexao = null)
    {
      // The output is zeroed first, so every early return and every caught error yields 0.
      dAcrescimo = 0m;

      bool bExecuta_Fechar = false;

      try
      {
        // With the flag off, this returns before any connection is opened.
        if (!Acrescimo_Condicao_No_Preco)
          return null;

        if (objConexao == null)
        {
          objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
          bExecuta_Fechar = true;
        }

        // The inner method checks the flag again; this wrapper only adds connection handling and
        // the catch.
        return _Acrescimo_Condicao(objConexao, out dAcrescimo);
      }
      catch (Exception ex)
      {
        return ex;
      }
      finally
      {
        if (bExecuta_Fechar && objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
          objConexao.Fechar();
      }
    }
    /// <summary>
    /// Acréscimo em percentual da condição de pagamento do cabeçalho. Zero quando o documento
    /// não embute o acréscimo no preço.
    /// </summary>
    protected Exception _Acrescimo_Condicao(ConexaoSqlClient objConexao, out decimal dAcrescimo)
    {
      dAcrescimo = 0m;

      if (!Acrescimo_Condicao_No_Preco)
        return null;

      // The surcharge is read for the header's current condition ID, and its error is returned
      // unchanged.
      return Venda_Formacao_Preco.Pegar_Acrescimo_Condicao(objConexao, Cabecalho_Venda.Condicao_Pagamento_ID, out dAcrescimo);
    }
    /// <summary>
    /// Precifica um item pela formação de preço e devolve o que mudou sobre este item.
    /// <paramref name="bAplicar"/> grava a lista, o preço e o unitário no item; sem ele, o
    /// método só calcula. <paramref name="bManter_Desconto"/> mantém o percentual de desconto
    /// que o item já tinha.
    /// </summary>
    protected Exception _Precificar(Venda_Formacao_Preco formacao,
                                    TItem item,
                                    int? iLista,
                                    bool bManter_Desconto,
                                    decimal dAcrescimo,
                                    bool bAplicar,
                                    out Mudanca_Preco mudanca)
    {
      IVenda_Item impl = Item_Venda(item);

      // Before and after values start equal, so a path that stops early returns a change with no
      // difference and only Motivo filled.
      mudanca = new Mudanca_Preco
      {
        Item = item,
        Lista_Antes = impl.Lista_Preco,
        Lista_Depois = impl.Lista_Preco,
        Preco_Lista_Antes = impl.Preco_Original,
        Preco_Lista_Depois = impl.Preco_Original,
        Acrescimo_Antes = impl.Acrescimo_Percentual,
        Acrescimo_Depois = impl.Acrescimo_Percentual,
        Unitario_Antes = impl.Unitario,
        Unitario_Depois = impl.Unitario
      };

      // The twenty numeric free fields go to the formation as one array, in order 01 to 20.
      decimal[] aCampos_Livres_Numericos = new decimal[]
      {
            impl.Campo_Livre_Numerico_01, impl.Campo_Livre_Numerico_02, impl.Campo_Livre_Numerico_03, impl.Campo_Livre_Numerico_04,
            impl.Campo_Livre_Numerico_05, impl.Campo_Livre_Numerico_06, impl.Campo_Livre_Numerico_07, impl.Campo_Livre_Numerico_08,
            impl.Campo_Livre_Numerico_09, impl.Campo_Livre_Numerico_10, impl.Campo_Livre_Numerico_11, impl.Campo_Livre_Numerico_12,
            impl.Campo_Livre_Numerico_13, impl.Campo_Livre_Numerico_14, impl.Campo_Livre_Numerico_15, impl.Campo_Livre_Numerico_16,
            impl.Campo_Livre_Numerico_17, impl.Campo_Livre_Numerico_18, impl.Campo_Livre_Numerico_19, impl.Campo_Livre_Numerico_20
      };

      // The kit component path runs first. Only when it yields neither an error nor a formed price
      // does the general formation by product and list run.
      Exception erro = _Formar_Componente_Kit(formacao, impl, iLista, aCampos_Livres_Numericos, out Venda_Preco_Formado formado);

      if (erro == null && formado == null)
        erro = formacao.Formar(impl.Produto_ID, iLista, aCampos_Livres_Numericos, out formado);

      // The specific compositions run only for items with a blank Explosao_Chave. They run in this
      // order, each adjusts formado by reference, and the first error stops the rest.
      if (erro == null && Especifico_Pribedex && impl.Explosao_Chave.IsNullOrWhiteSpace())
        erro = _Pribedex_Compor_Preco(formacao, impl, aCampos_Livres_Numericos, ref formado);

      if (erro == null && Especifico_Renlatra && impl.Explosao_Chave.IsNullOrWhiteSpace())
        erro = _Renlatra_Compor_Preco(impl, ref formado);

      // The action returned by the BRIRETO composition runs only after the new values are written,
      // and only when bAplicar is set.
      Action<IVenda_Item> pos_brireto = null;

      if (erro == null && Especifico_BRIRETO && impl.Explosao_Chave.IsNullOrWhiteSpace())
        erro = _BRIRETO_Compor_Preco(formacao, impl, ref formado, out pos_brireto);

      // An informative error is recorded as the change reason and null is returned, so a batch
      // caller keeps going. Any other error is returned and stops the caller.
      if (erro != null)
      {
        if (erro is MensagemInformativa_Exception)
        {
          mudanca.Motivo = erro.Message;
          return null;
        }

        return erro;
      }

      // When keeping the discount, the item's current discount percentage is reapplied to the new
      // list price. Otherwise the discount is 0 and the unit price follows the list price.
      decimal dDesconto = bManter_Desconto ? Percentual_Desconto_Item(item) : 0m;

      // The surcharge is applied to the formed price, giving the net list price and, through the
      // out value, the surcharge percentage actually used.
      decimal dPreco_Lista_Liquida = formacao.Aplicar_Acrescimo(formado, dAcrescimo, out decimal dAcrescimo_Percentual);

      decimal dUnitario = impl.Unitario;

      // With a list price of zero or less, the current unit price is kept, while the list, list
      // price and surcharge are still updated.
      if (dPreco_Lista_Liquida > decimal.Zero)
      {
        // The unit price is the net list price less the discount, using the precision that
        // Preco_Entrada gives for the liquidity factor. For example, a list price of 100 with a 10
        // discount gives 90 before rounding.
        Exception erro_Unitario = Venda_Desconto.Unitario_Por_Percentual(formacao.Arredondamento.Preco_Entrada(impl.Fator_Liquidez),
                                                                         dPreco_Lista_Liquida,
                                                                         dDesconto,
                                                                         out decimal dUnitario_Lista);

        if (erro_Unitario != null)
        {
          mudanca.Motivo = erro_Unitario.Message;
          return null;
        }

        // A positive liquidity factor multiplies and then rounds, for example 90 × 1.05 = 94.5
        // rounded by Arredondamento.Unitario. A zero or negative factor keeps the unit price from
        // the list.
        dUnitario = impl.Fator_Liquidez > decimal.Zero
                    ? formacao.Arredondamento.Unitario(dUnitario_Lista * impl.Fator_Liquidez)
                    : dUnitario_Lista;
      }

      // The list number is stored as text, the same form that Preco_Contrato compares against "0".
      mudanca.Lista_Depois = formado.Lista.Numero.ToString();
      mudanca.Preco_Lista_Depois = dPreco_Lista_Liquida;
      mudanca.Acrescimo_Depois = dAcrescimo_Percentual;
      mudanca.Unitario_Depois = dUnitario;

      // Without bAplicar the item is untouched. With it, both Preco_Original and
      // Preco_Venda_Produto receive the net list price.
      if (bAplicar)
      {
        impl.Lista_Preco = mudanca.Lista_Depois;
        impl.Preco_Original = dPreco_Lista_Liquida;
        impl.Preco_Venda_Produto = dPreco_Lista_Liquida;
        impl.Acrescimo_Percentual = dAcrescimo_Percentual;
        impl.Unitario = dUnitario;

        if (pos_brireto != null)
          pos_brireto(impl);
      }

      return null;
    }
    /// <summary>
    /// Formação de preço do documento: listas e regras da filial, e o cliente e os
    /// dados comerciais do cabeçalho.
    /// </summary>
    protected Exception _Formacao_Preco(ConexaoSqlClient objConexao, out Venda_Formacao_Preco formacao)
    {
      // The kit sheet cache is reset on every formation build, so each pricing call starts without
      // entries from a previous one.
      myFichas_Kit = new Dictionary<string, Ficha_Kit>();

      IVenda_Cabecalho cabecalho = Cabecalho_Venda;

      formacao = new Venda_Formacao_Preco(GlobalUtil.Sessao.Sessao_Atual, objConexao)
      {
        Filial_ID = cabecalho.Filial_ID,
        Cliente_ID = cabecalho.Cliente_ID,
        Documento = Documento_Formacao_Preco
      };

      Venda_Formacao_Preco_Cabecalho c = formacao.Cabecalho;

      // An ID of int.MinValue marks a document not yet saved, so its Pkey is not passed.
      if (cabecalho.ID != int.MinValue)
        c.Documento_Pkey = cabecalho.Pkey;

      // The header's commercial data is copied so the formation rules can depend on date,
      // movement, sellers, series, condition, currency, order type, amounts and channel.
      c.Data_Emissao = cabecalho.Data_Emissao;
      c.Tipo_Movimento_ID = cabecalho.Tipo_Movimento_ID;
      c.Valor_Total = cabecalho.Valor_Total;
      c.Vendedor_1_ID = cabecalho.Vendedor_1_ID;
      c.Vendedor_2_ID = cabecalho.Vendedor_2_ID;
      c.Serie_Fiscal_ID = cabecalho.Serie_Fiscal_ID;
      c.Condicao_Pagamento_ID = cabecalho.Condicao_Pagamento_ID;
      c.Moeda_ID = cabecalho.Moeda_Estrangeira_ID;
      c.Tipo_Pedido_ID = cabecalho.Tipo_Pedido_Venda_ID;
      c.Valor_Despesas_Acessorias = cabecalho.Valor_Despesas_Acessorias;
      c.Desconto_Valor = cabecalho.Desconto_Valor;
      c.Valor_Frete = cabecalho.Valor_Frete;
      c.Canal_ID = cabecalho.CRM_Canal_Relacionamento_ID;

      // A configuration load error is returned, and every caller stops on it; formacao is still
      // assigned.
      return formacao.Carregar_Configuracao();
    }
    /// <summary>
    /// O documento está em moeda estrangeira: a formação de preço não mexe nos itens.
    /// </summary>
    public bool Moeda_Ligada => !Cabecalho_Venda.Moeda_Estrangeira_ID.IsNullOrWhiteSpace();

    /// <summary>
    /// As listas de preço que a formação de preço oferece ao documento.
    /// </summary>
    public Exception Listas_Preco(out List<Venda_Lista_Preco> listas, ConexaoSqlClient objConexao = null)
    {
      // Starts as an empty list, so a caller that gets an error still receives a list rather than
      // null.
      listas = new List<Venda_Lista_Preco>();

      bool bExecuta_Fechar = false;

      try
      {
        if (objConexao == null)
        {
          objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
          bExecuta_Fechar = true;
        }

        Exception erroFormacao = _Formacao_Preco(objConexao, out Venda_Formacao_Preco formacao);

        if (erroFormacao != null)
          return erroFormacao;

        // Returns the formation's own Listas once its configuration has loaded.
        listas = formacao.Listas;
        return null;
      }
      catch (Exception ex)
      {
        return ex;
      }
      finally
      {
        if (bExecuta_Fechar && objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
          objConexao.Fechar();
      }
    }
    /// <summary>
    /// Define o preço de um item pela formação de preço: a lista que a formação escolher, ou
    /// a informada, com o acréscimo da condição de pagamento.
    /// </summary>
    public Exception Aplicar_Preco(TItem item, int? iLista, ConexaoSqlClient objConexao = null)
    {
      bool bExecuta_Fechar = false;

      try
      {
        // The item checks run before any connection is opened.
        if (item == null || Item_Venda(item) == null || Item_Venda(item).Produto_ID.IsNullOrWhiteSpace())
          return new MensagemInformativa_Exception("Informe o produto do item para formar o preço.");

        // A contract item accepts only an explicit list 0. A null list, which lets the formation
        // choose, or any other number is rejected with cntMENSAGEM_CONTRATO.
        if (Preco_Contrato(item) && (!iLista.HasValue || iLista.Value != 0))
          return new MensagemInformativa_Exception(cntMENSAGEM_CONTRATO);

        // In a foreign currency document this returns success and leaves the item unchanged.
        if (Moeda_Ligada)
          return null;

        if (objConexao == null)
        {
          objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
          bExecuta_Fechar = true;
        }

        Exception erroFormacao = _Formacao_Preco(objConexao, out Venda_Formacao_Preco formacao);

        if (erroFormacao != null)
          return erroFormacao;

        Exception erroAcrescimo = _Acrescimo_Condicao(objConexao, out decimal dAcrescimoCondicao);

        if (erroAcrescimo != null)
          return erroAcrescimo;

        // A single item always keeps its discount and always has the result written.
        Exception erro = _Precificar(formacao, item, iLista, true, dAcrescimoCondicao, true, out Mudanca_Preco mudanca);

        if (erro != null)
          return erro;

        // Here an informative reason is surfaced as an error to the caller, while Reprecificar
        // only records it in the change list.
        if (!mudanca.Motivo.IsNullOrWhiteSpace())
          return new MensagemInformativa_Exception(mudanca.Motivo);

        return null;
      }
      catch (Exception ex)
      {
        return ex;
      }
      finally
      {
        if (bExecuta_Fechar && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
          objConexao.Fechar();
      }
    }
    /// <summary>
    /// Recompõe o preço dos itens pela lista informada, pela lista de cada item ou pela que a
    /// formação de preço escolher.
    /// </summary>
    /// <param name="opcoes">Opções da reprecificação.</param>
    /// <param name="bSimular">Só calcula, sem gravar a lista, o preço nem o unitário nos itens.</param>
    public Exception Reprecificar(Opcoes_Reprecificacao opcoes, bool bSimular, out List<Mudanca_Preco> mudancas, ConexaoSqlClient objConexao = null)
    {
      mudancas = new List<Mudanca_Preco>();

      bool bExecuta_Fechar = false;

      try
      {
        // A null options object means the defaults of Opcoes_Reprecificacao.
        if (opcoes == null)
          opcoes = new Opcoes_Reprecificacao();

        if (Moeda_Ligada)
          return null;

        if (objConexao == null)
        {
          objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
          bExecuta_Fechar = true;
        }

        Exception erroFormacao = _Formacao_Preco(objConexao, out Venda_Formacao_Preco formacao);

        if (erroFormacao != null)
          return erroFormacao;

        Exception erroAcrescimo = _Acrescimo_Condicao(objConexao, out decimal dAcrescimoCondicao);

        if (erroAcrescimo != null)
          return erroAcrescimo;

        // The informed list is checked once, before any item is touched, so an unavailable list
        // aborts the whole run with nothing written.
        if (opcoes.Lista == Opcoes_Reprecificacao.eLista.Informada && formacao.Pegar_Lista(opcoes.Lista_Informada) == null)
          return new MensagemInformativa_Exception($"A lista de preço {opcoes.Lista_Informada} não está disponível nesta filial.");

        // An error on a later item returns at once. When not simulating, the earlier items keep
        // their new prices.
        foreach (TItem item in Itens_Venda)
        {
          IVenda_Item impl = Item_Venda(item);

          // Items without a product are skipped and add no entry to mudancas.
          if (impl.Produto_ID.IsNullOrWhiteSpace())
            continue;

          int? iLista = null;

          // Informada uses the same list for every item. Atual uses the item's own list when it
          // parses as an integer, so "3" gives 3. Anything else, such as a blank list, leaves null
          // so the formation chooses.
          if (opcoes.Lista == Opcoes_Reprecificacao.eLista.Informada)
            iLista = opcoes.Lista_Informada;
          else if (opcoes.Lista == Opcoes_Reprecificacao.eLista.Atual && int.TryParse(impl.Lista_Preco.Trim(), out int iDoItem))
            iLista = iDoItem;

          // Simulating means not applying, so bSimular is passed inverted as bAplicar.
          Exception erro = _Precificar(formacao, item, iLista, opcoes.Manter_Desconto, dAcrescimoCondicao, !bSimular, out Mudanca_Preco mudanca);

          if (erro != null)
            return erro;

          mudancas.Add(mudanca);
        }

        return null;
      }
      catch (Exception ex)
      {
        return ex;
      }
      finally
      {
        if (bExecuta_Fechar && objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
          objConexao.Fechar();
      }
    }
    #endregion
    #region Totais e Tributação
    /// <summary>
    /// Totais do documento: o que foi gravado na venda, quando o documento não foi alterado
    /// desde que foi lido do banco; a calculadora, no caso contrário.
    /// </summary>
    public Exception Totais(out Venda_Totais totais, ConexaoSqlClient objConexao = null)
    {
      totais = null;

      bool bExecuta_Fechar = false;

      try
      {
        if (objConexao == null)
        {
          objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
          bExecuta_Fechar = true;
        }

        // A saved, unaltered document uses its stored totals. When the helper returns null, the
        // code falls back to the calculation.
        if (Cabecalho_Venda.ID != int.MinValue && !Alterado_Venda)
        {
          totais = _Totais_Gravados(objConexao);

          if (totais != null)
            return null;
        }

        Exception erro = Calcular(out Venda_Calculo calculo, objConexao);

        if (erro != null)
          return erro;

        // The totals are derived from a fresh calculation of the document.
        totais = Venda_Totais.De_Calculo(calculo);
        return null;
      }
      catch (Exception ex)
      {
        return ex;
      }
      finally
      {
        if (bExecuta_Fechar && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
          objConexao.Fechar();
      }
    }
    /// <summary>
    /// Resumo dos tributos do documento, item a item: o que foi gravado, quando o documento
    /// não foi alterado e todos os itens têm os tributos calculados; a calculadora, no caso
    /// contrário.
    /// </summary>
    public Exception Resumo_Tributos(out Venda_Resumo_Tributos resumo, ConexaoSqlClient objConexao = null)
    {
      resumo = null;

      bool bExecuta_Fechar = false;

      try
      {
        if (objConexao == null)
        {
          objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
          bExecuta_Fechar = true;
        }

        Venda_Resumo_Tributos montado = new Venda_Resumo_Tributos();

        // Stored values are used only when the document is saved and unaltered, and every item
        // with a product has Tributos.Calculado. Items without a product never block this, and an
        // empty item list passes All.
        bool bGravado = Cabecalho_Venda.ID != int.MinValue && !Alterado_Venda
                        && Itens_Venda.All(i => string.IsNullOrWhiteSpace(Item_Venda(i).Produto_ID)
                                                     || Item_Venda(i).Tributos.Calculado);

        // The item number is 1-based because it is incremented before each Montar.
        int iItem = 0;

        if (bGravado)
        {
          montado.Origem = Venda_Totais.eOrigem.Gravado;

          foreach (TItem item in Itens_Venda)
          {
            IVenda_Item impl = Item_Venda(item);

            // On the stored path the total is quantity times unit price, rounded by
            // Venda_Arredondamento.Valor; for example 3 × 1.333 = 3.999 before rounding.
            montado.Itens.Add(Venda_Resumo_Tributos_Item.Montar(++iItem,
                                                                impl.Produto_Codigo,
                                                                impl.Descricao_Produto,
                                                                impl.Quantidade,
                                                                Venda_Arredondamento.Valor(impl.Quantidade * impl.Unitario),
                                                                impl.Produto_Origem,
                                                                impl.Produto_Situacao_Tributaria,
                                                                impl.ICMS_Aliquota,
                                                                impl.ICMS_Base_Calculo_Percentual,
                                                                impl.IPI_Aliquota,
                                                                impl.ICMS_ST_IVA,
                                                                impl.ICMS_ST_Valor_Base,
                                                                impl.ICMS_ST_Valor,
                                                                impl.Tributos));
          }
        }
        else
        {
          Exception erro = Calcular(out Venda_Calculo calculo, objConexao);

          if (erro != null)
            return erro;

          montado.Origem = Venda_Totais.eOrigem.Calculo;

          foreach (Venda_Calculo_Item c in calculo.Itens)
          {
            // Each calculation item carries its source item, which is cast back to read the code
            // and description.
            IVenda_Item impl = Item_Venda((TItem)c.Origem);

            // For an item not calculated, origin and CST come from the product registration and
            // every rate and ST value is zero. Quantity, total and Tributos still come from the
            // calculation.
            bool bItemCalculado = c.Calculado;

            montado.Itens.Add(Venda_Resumo_Tributos_Item.Montar(++iItem,
                                                                impl.Produto_Codigo,
                                                                impl.Descricao_Produto,
                                                                c.Quantidade,
                                                                c.Total,
                                                                bItemCalculado ? c.CST_Origem : impl.Produto_Origem,
                                                                bItemCalculado ? c.CST_ICMS : impl.Produto_Situacao_Tributaria,
                                                                bItemCalculado ? c.ICMS_Aliquota : 0m,
                                                                bItemCalculado ? c.ICMS_Base_Calculo_Percentual : 0m,
                                                                bItemCalculado ? c.IPI_Aliquota : 0m,
                                                                bItemCalculado ? c.ICMS_ST_IVA : 0m,
                                                                bItemCalculado ? c.ICMS_ST_Valor_Base : 0m,
                                                                bItemCalculado ? c.ICMS_ST_Valor : 0m,
                                                                c.Tributos));
          }
        }

        // Totalizar runs once, after every item line is added.
        montado.Totalizar();

        resumo = montado;
        return null;
      }
      catch (Exception ex)
      {
        return ex;
      }
      finally
      {
        if (bExecuta_Fechar && objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
          objConexao.Fechar();
      }

    }

    /// <summary>Monta os totais do documento gravado a partir da linha da totalização da venda.</summary>
    protected static Venda_Totais _Montar_Totais_Gravados(DataRow dr)
    {
      // Each column is read through Venda_Totais.Decimal. The names must match the columns of the
      // totals row.
      Func<string, decimal> dec = c => Venda_Totais.Decimal(dr[c]);

      return new Venda_Totais
      {
        Origem = Venda_Totais.eOrigem.Gravado,
        Total_Produtos = dec("produtos"),
        Total_Servicos = dec("servicos"),
        ICMS_Valor_Base = dec("icms_valor_base"),
        ICMS_Valor = dec("icms_valor"),
        ICMS_ST_Valor_Base = dec("icms_st_valor_base"),
        ICMS_ST_Valor = dec("icms_st_valor"),
        ICMS_FCPST_Valor = dec("icms_fcpst_valor"),
        IPI_Valor = dec("ipi_valor"),
        PIS_Valor = dec("pis_valor"),
        COFINS_Valor = dec("cofins_valor"),
        ISS_Valor = dec("iss_valor"),
        ISS_Retido_Valor = dec("iss_valor_retido"),
        DIFAL_Valor = dec("difal_valor"),
        IBS_Valor = dec("ibs_valor"),
        CBS_Valor = dec("cbs_valor"),
        Transparencia_Valor = dec("transparencia_valor"),
        Frete = dec("frete"),
        Desconto = dec("desconto"),
        Despesas_Acessorias = dec("despesas_acessorias"),
        Seguro = dec("seguro"),
        Total = dec("total")
      };
    }
    #endregion
    #region Troca de Cliente
    /// <summary>
    /// Motivo que impede a troca de cliente no documento. O padrão não impede.
    /// </summary>
    protected virtual Exception _Impedimento_Troca_Cliente(ConexaoSqlClient objConexao)
    {
      // The default returns null, so the customer change is never blocked.
      return null;
    }
    /// <summary>
    /// Avisa o documento de que o cliente foi trocado. O padrão ignora.
    /// </summary>
    protected virtual void _Cliente_Trocado_Documento(string sCliente_ID)
    {
    }
    /// <summary>
    /// Há uma troca de cliente esperando a resposta do vendedor.
    /// </summary>
    public bool Troca_Pendente
    {
      // A change counts as pending while myTroca_Anterior holds the earlier state.
      get { return myTroca_Anterior != null; }
    }
    /// <summary>
    /// Troca o cliente do documento: busca o cliente no cadastro e copia os dados comerciais
    /// para o cabeçalho. Conforme o parâmetro, conclui a troca mantendo o preço ou devolve,
    /// na <paramref name="troca"/>, o que precisa de resposta do vendedor.
    /// </summary>
    public Exception Definir_Cliente(string sCliente_ID, out Troca_Cabecalho troca, ConexaoSqlClient objConexao = null)
    {
      troca = new Troca_Cabecalho();

      bool bExecuta_Fechar = false;

      try
      {
        // A new change is refused until the previous question is answered.
        if (Troca_Pendente)
          return new MensagemInformativa_Exception("Responda antes a pergunta da troca anterior.");

        IVenda_Cabecalho cabecalho = Cabecalho_Venda;

        // A null ID counts as empty. The comparison is trimmed and case-insensitive, and an
        // unchanged customer returns before any connection is opened.
        string sNovo = (sCliente_ID ?? string.Empty).Trim();

        if (string.Equals(cabecalho.Cliente_ID.Trim(), sNovo, StringComparison.OrdinalIgnoreCase))
          return null;

        if (objConexao == null)
        {
          objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
          bExecuta_Fechar = true;
        }

        // A subclass impediment is checked before anything on the header changes.
        Exception impeco = _Impedimento_Troca_Cliente(objConexao);
        if (impeco != null)
          return impeco;

        // The header, seller locks, customer note and condition are captured before the change,
        // then handed to _Concluir_Ou_Perguntar.
        Dictionary<System.Reflection.FieldInfo, object> antes = _Foto_Cabecalho();
        bool[] vendedor_travado_antes = (bool[])myVendedor_Travado.Clone();
        string sObservacao_Antes = Observacao_Cliente;
        string sCondicao_Antes = cabecalho.Condicao_Pagamento_ID ?? string.Empty;

        // An empty ID clears the customer and marks the document changed, with no question to
        // answer.
        if (sNovo == string.Empty)
        {
          _Limpar_Cliente(objConexao);
          _Marcar_Alterado();
          return null;
        }

        // The parameter value is trimmed and passed to the customer data query.
        string sDuplicata_Tipo = clsParametro.Pegar(objConexao, cntFINA_DEVO_CHEQUE_POSI, "").Valor.ToString().Trim();

        DataRow rValores = _Dados_Cliente(objConexao, sNovo, cabecalho.Filial_ID, sDuplicata_Tipo, cabecalho.Tipo_Movimento_ID);

        if (rValores == null)
          return new MensagemInformativa_Exception("O cliente " + sNovo + " não foi encontrado.");

        // The portfolio check uses the customer key found by the query, not the typed ID.
        if (!_Cliente_Na_Carteira(objConexao, rValores["cust_pkey"].ToString().Trim()))
          return new MensagemInformativa_Exception("Este cliente é da carteira de outro vendedor.");

        // The customer is loaded by cust_pkey. A missing row in the query or a failed load both
        // give the same "not found" message.
        clsCliente cliente = new BriveVan.Objetos.clsCliente(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = rValores["cust_pkey"].ToString().Trim() };

        if (!cliente.Carregar())
          return new MensagemInformativa_Exception("O cliente " + sNovo + " não foi encontrado.");

        // Order matters: the customer is assigned, the subclass is told the new ID, the delivery
        // address is reset to int.MinValue and recopied, and then the note, defaults and warnings
        // are filled.
        cabecalho.Cliente = cliente;

        _Cliente_Trocado_Documento(cabecalho.Cliente_ID.Trim());

        cabecalho.Cliente_Endereco_ID = int.MinValue;

        _Copiar_Entrega(objConexao);

        Observacao_Cliente = rValores["cust_memo"].ToString().Trim();

        _Aplicar_Padroes_Cliente(objConexao, rValores);

        troca.Avisos = _Avisos_Cliente(objConexao, rValores);

        _Marcar_Alterado();

        // When the parameter equals "1", the change concludes at once through _Concluir_Troca.
        // Otherwise _Concluir_Ou_Perguntar receives the snapshots and may leave a question in
        // troca.
        if (clsParametro.Pegar(objConexao, cntERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO, "0").Valor.ToString().Trim() == "1")
          return _Concluir_Troca(objConexao, false, sCondicao_Antes, troca.Avisos);

        Exception erro = _Concluir_Ou_Perguntar(objConexao, troca, antes, vendedor_travado_antes, sObservacao_Antes, sCondicao_Antes);

        return erro;
      }
      catch (Exception ex)
      {
        return ex;
      }
      finally
      {
        if (bExecuta_Fechar && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
          objConexao.Fechar();
      }
    }
    #endregion
  }
}
