using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;
using CALTARIX.Exceptions;
using BriveVan.Negocios.Vendas.Orcamento;

namespace BriveVan.Negocios.Vendas.Frente_Loja
{
  /// <summary>
  /// Cria e abre os movimentos da frente de loja (pedido e orçamento) e
  /// prepara os itens.
  ///
  /// Os métodos devolvem a exception (null = ok). A conexão recebida já
  /// aberta não é fechada por eles; sem conexão, abrem e fecham a própria.
  /// </summary>
  public static class Frente_Loja_Documento
  {
    /// <summary>
    /// These four messages are shown by Abrir_Pedido. The first three make the order read-only,
    /// while the last one only locks the customer and the seller.
    /// </summary>
    public const string cntMENSAGEM_FATURADO =
      "Este pedido já tem item faturado e abre só para consulta.";
    public const string cntMENSAGEM_CANCELADO =
      "Este pedido tem item cancelado e abre só para consulta.";
    public const string cntMENSAGEM_ACERTO =
      "Este pedido está num acerto financeiro e abre só para consulta.";
    public const string cntMENSAGEM_SINAL =
      "Este pedido já tem título (sinal). O cliente e o vendedor não podem ser trocados.";

    /// <summary>
    /// As opções do documento que definem o jeito da frente de loja,
    /// entregues ao Pedido: movimentos de balcão, numeração do perfil,
    /// venda liberada ao salvar, acréscimo da condição no preço, condição
    /// de pagamento do cliente e padrão do perfil, preço travado e o
    /// desconto máximo do item pelo parâmetro SELLPOINT_MAX_DESCONTO e
    /// pelo vendedor.
    /// </summary>
    public static void Aplicar_Opcoes(Pedido_Venda pedido, Frente_Loja_Perfil perfil)
    {
      // Liberar_Ao_Salvar is switched off again by Opcoes_Conversao for orders converted from a
      // quote.
      pedido.Movimentos_Balcao = true;
      pedido.Prefixo_Numeracao = perfil.Prefixo_Pedido;
      pedido.Liberar_Ao_Salvar = true;
      pedido.Acrescimo_Condicao_No_Preco = true;
      pedido.Condicao_Pagamento_Do_Cliente = true;
      pedido.Condicao_Pagamento_Padrao = perfil.Condicao_Pagamento;
      pedido.Transportadora_Dispensada = perfil.Transportadora_Dispensada;
      pedido.Vendedor_Fixo_ID = perfil.Vendedor_Fixo_ID;
      pedido.Preco_Contrato_Travado = true;
      pedido.Desconto_Maximo_Item_Parametro = "SELLPOINT_MAX_DESCONTO";
      pedido.Desconto_Maximo_Item_Do_Vendedor = true;
      pedido.Carteira_Do_Balcao = true;
    }

    /// <summary>
    /// Unlike the order, the quote does not get Liberar_Ao_Salvar or Transportadora_Dispensada.
    /// </summary>
    public static void Aplicar_Opcoes(
      Orcamento.Orcamento orcamento,
      Frente_Loja_Perfil perfil)
    {
      orcamento.Movimentos_Balcao = true;
      orcamento.Prefixo_Numeracao = perfil.Prefixo_Orcamento;
      orcamento.Acrescimo_Condicao_No_Preco = true;
      orcamento.Vendedor_Fixo_ID = perfil.Vendedor_Fixo_ID;
      orcamento.Preco_Contrato_Travado = true;
      orcamento.Condicao_Pagamento_Do_Cliente = true;
      orcamento.Condicao_Pagamento_Padrao = perfil.Condicao_Pagamento;
      orcamento.Desconto_Maximo_Item_Parametro = "SELLPOINT_MAX_DESCONTO";
      orcamento.Desconto_Maximo_Item_Do_Vendedor = true;
      orcamento.Carteira_Do_Balcao = true;
    }

    /// <summary>
    /// Cria um pedido na forma da frente de loja: tipo de movimento,
    /// cliente padrão, frete CIF, vendedor do usuário logado, opções do
    /// Pedido, condição de pagamento e série padrão e a transportadora
    /// padrão, com um aviso quando ela não é encontrada.
    /// Avisos traz as mensagens para exibir na abertura.
    /// </summary>
    public static Exception Novo_Pedido(
      Frente_Loja_Perfil perfil,
      out Pedido_Venda pedido,
      out List<string> avisos,
      ConexaoSqlClient objConexao = null)
    {
      avisos = new List<string>();
      Pedido_Venda novo = new Pedido_Venda() {
        Origem = Venda_Origem.Frente_Loja
      };
      // The out parameter stays null until every step has succeeded, so a failed creation never
      // hands back a half-built document.
      pedido = null;

      Aplicar_Opcoes(novo, perfil);

      var exReturn = _Iniciar(
        novo,
        perfil,
        alterar: (Action<IVenda_Cabecalho> a) => {
          novo.Alterar_Cabecalho(p => a(p));
        },
        cabecalho: () => novo.Cabecalho.Pedido,
        avisos,
        objConexao);
      if (exReturn != null) return exReturn;

      // With no carrier in the profile, this step is skipped entirely.
      if (perfil.Transportadora != string.Empty)
      {
        exReturn = novo.Definir_Transportadora(
          perfil.Transportadora, objConexao);

        // A missing carrier is not fatal. The order is still created, without a carrier, and the
        // message goes into avisos. Any other error aborts the creation.
        if (exReturn is MensagemInformativa_Exception)
        {
          avisos.Add(
            "A transportadora padrão da frente de loja (" + perfil.Transportadora + ", parâmetro ERP_FL_TRANSPORTADORA_PADRAO) não foi encontrada, e o pedido nasce sem transportadora. Corrija o parâmetro com o código de uma transportadora cadastrada.");
        }
        else if (exReturn != null)
        {
          return exReturn;
        }
      }

      pedido = novo;
      return null;
    }

    /// <summary>
    /// Como Novo_Pedido, para o orçamento da frente de loja.
    /// O orçamento desligado no perfil bloqueia.
    /// </summary>
    public static Exception Novo_Orcamento(
      Frente_Loja_Perfil perfil,
      out Orcamento.Orcamento orcamento,
      out List<string> avisos,
      ConexaoSqlClient objConexao = null)
    {
      avisos = new List<string>();
      // A quote that is turned off in the profile returns before any document or connection is
      // created.
      if (perfil.Orcamento_Desligado)
      {
        orcamento = null;
        return new MensagemInformativa_Exception(
          "O orçamento está desligado na frente de loja (parâmetro ERP_FL_ORCAMENTO_DESLIGADO). Para fazer um orçamento, use a tela de orçamentos de Vendas.");
      }
      Orcamento.Orcamento novo = new Orcamento.Orcamento() {
        Origem = Venda_Origem.Frente_Loja
      };
      orcamento = null;

      Aplicar_Opcoes(novo, perfil);

      var exReturn = _Iniciar(
        novo,
        perfil,
        alterar: (Action<IVenda_Cabecalho> a) => {
          novo.Alterar_Cabecalho(o => a(o));
        },
        cabecalho: () => novo.Cabecalho.Orcamento,
        avisos,
        objConexao);
      if (exReturn != null) return exReturn;

      orcamento = novo;
      return null;
    }

    /// <summary>
    /// A abertura comum do pedido e do orçamento: cliente padrão, frete
    /// CIF, vendedor do usuário logado, a condição de pagamento (quando
    /// existe e está ativa) e a série padrão pré-selecionadas, e o tipo de
    /// movimento do perfil ou, sem tipo definido, o único disponível.
    /// </summary>
    private static Exception _Iniciar<TItem>(
      Venda_Documento<TItem> documento,
      Frente_Loja_Perfil perfil,
      Action<Action<IVenda_Cabecalho>> alterar,
      Func<IVenda_Cabecalho> cabecalho,
      List<string> avisos,
      ConexaoSqlClient objConexao)
      where TItem : class
    {
      bool abrir_conexao_local = false;
      try
      {
        if (objConexao == null)
        {
          objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
          abrir_conexao_local = true;
        }

        var exReturn = documento.Iniciar_Novo(objConexao);
        if (exReturn != null) return exReturn;

        // The first call passes an empty type. Its warnings are discarded, and only the warnings
        // from the second call below reach the caller.
        exReturn = documento.Definir_Tipo_Movimento(
          string.Empty, out List<string> avisos_tipo, objConexao);
        if (exReturn != null) return exReturn;

        exReturn = documento.Definir_Cliente(
          "01000000", out Venda_Documento<TItem>.Troca_Cabecalho sInfoTroca, objConexao);
        if (exReturn != null) return exReturn;
        avisos.AddRange(sInfoTroca.Avisos);

        exReturn = documento.Definir_Tipo_Frete("1", objConexao);
        if (exReturn != null) return exReturn;

        clsVendedor vendedor = GlobalUtil.Logon.Vendedor_Logado;
        // The seller is set only when the logged-in user has a seller with a non-blank ID.
        if (vendedor != null && !vendedor.ID.IsNullOrWhiteSpace())
        {
          exReturn = documento.Definir_Vendedor(1, vendedor.ID.Trim(), objConexao);
          if (exReturn != null) return exReturn;
        }

        if (perfil.Condicao_Pagamento != string.Empty)
        {
          clsCondicao_Pagamento oCondicao = new clsCondicao_Pagamento(GlobalUtil.Sessao.Sessao_Atual, objConexao)
          {
            ID = perfil.Condicao_Pagamento
          };

          // A payment condition that does not load, or is inactive, is skipped without any
          // warning. The header keeps whatever condition it had.
          if (oCondicao.Carregar() && !oCondicao.Inativo)
          {
            // The header gets a fresh object carrying only the ID, not the instance loaded above.
            alterar(c => c.Condicao_Pagamento = new clsCondicao_Pagamento(null) { ID = perfil.Condicao_Pagamento });
          }
        }

        if (perfil.Serie != string.Empty)
        {
          clsSerie_Fiscal oSerie = new clsSerie_Fiscal(GlobalUtil.Sessao.Sessao_Atual, objConexao)
          {
            ID = perfil.Serie
          };

          // A series that does not load is skipped without any warning.
          if (oSerie.Carregar())
          {
            alterar(c => c.Serie_Fiscal = new clsSerie_Fiscal(null) { ID = perfil.Serie });
          }
        }

        exReturn = documento.Tipos_Movimento(out DataTable dt_tipos, objConexao);
        if (exReturn != null) return exReturn;

        List<string> ids_tipos = dt_tipos.Rows.Cast<DataRow>().Select(r => r["moty_pkey"].ToString().Trim()).ToList();
        string id_escolhido = string.Empty;

        // The profile's type counts only if it is among the types available to this document. An
        // unknown type falls through to the single-type rule.
        if (perfil.Tipo_Movimento != string.Empty && ids_tipos.Contains(perfil.Tipo_Movimento))
        {
          id_escolhido = perfil.Tipo_Movimento;
        }
        else if ((cabecalho().Tipo_Movimento_ID ?? string.Empty).Trim() == string.Empty &&
                 ids_tipos.Count == 1)
        {
          id_escolhido = ids_tipos[0];
        }

        if (id_escolhido != string.Empty)
        {
          exReturn = documento.Definir_Tipo_Movimento(id_escolhido, out avisos_tipo, objConexao);
          if (exReturn != null) return exReturn;
          avisos.AddRange(avisos_tipo);
        }

        return null;
      }
      catch (Exception ex)
      {
        return ex;
      }
      finally
      {
        // Only a connection opened here is closed. A connection supplied by the caller is left as
        // it was.
        if (abrir_conexao_local && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
        {
          objConexao.Fechar();
        }
      }
    }

    /// <summary>
    /// Abre um pedido por selo_id. Pedido que não existe é recusado com
    /// mensagem; o estado de leitura e os avisos vêm do
    /// Pedido_Venda.Avisos_Abertura e da situação do pedido (faturado,
    /// cancelado, em acerto ou com sinal).
    /// </summary>
    public static Exception Abrir_Pedido(
      Frente_Loja_Perfil perfil,
      int iSelo_ID,
      out Pedido_Venda pedido,
      out Abertura abertura,
      ConexaoSqlClient objConexao = null)
    {
      pedido = null;
      abertura = new Abertura();
      bool abrir_conexao_local = false;

      try
      {
        if (objConexao == null)
        {
          objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
          abrir_conexao_local = true;
        }

        Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Frente_Loja_Abertura_Pedido");
        sp.Adicionar_Parametro("@id", SqlDbType.Int, iSelo_ID, false);

        objConexao.Carregar_Stored_Procedure(sp);

        DataTable dt = sp.Retorno_DataSet.Tables[0];
        // No row from the procedure means the order does not exist. In that case pedido stays null
        // and the document is never built.
        if (dt.Rows.Count == 0)
          return new MensagemInformativa_Exception("O pedido não foi encontrado. Atualize a lista.");

        Pedido_Venda novo = new Pedido_Venda(new clsPedido_Venda(null) { ID = iSelo_ID });
        Aplicar_Opcoes(novo, perfil);

        var exReturn = novo.Carregar();
        if (exReturn != null) return exReturn;

        exReturn = novo.Avisos_Abertura(
          out bool somente_leitura, out List<string> avisos, objConexao);
        if (exReturn != null) return exReturn;

        abertura.Somente_Leitura = somente_leitura;
        abertura.Avisos.AddRange(avisos);

        DataRow r = dt.Rows[0];

        // Only one reason is used, with faturado checked before cancelado and cancelado before
        // acerto. It replaces all of Avisos_Abertura's warnings with that single message.
        if (!abertura.Somente_Leitura)
        {
          string sMotivo =
            Convert.ToBoolean(r["Faturado"]) ? cntMENSAGEM_FATURADO
            : Convert.ToBoolean(r["Cancelado"]) ? cntMENSAGEM_CANCELADO
            : Convert.ToBoolean(r["Acerto"]) ? cntMENSAGEM_ACERTO
            : string.Empty;

          if (sMotivo != string.Empty)
          {
            abertura.Somente_Leitura = true;
            abertura.Avisos.Clear();
            abertura.Avisos.Add(sMotivo);
          }
        }

        // The sinal lock applies only to an editable order. A read-only order gets neither the
        // lock nor the sinal warning.
        if (!abertura.Somente_Leitura && Convert.ToBoolean(r["Sinal"]))
        {
          abertura.Cliente_Vendedor_Travados = true;
          abertura.Avisos.Add(cntMENSAGEM_SINAL);
        }

        pedido = novo;
        return null;
      }
      catch (Exception ex)
      {
        return ex;
      }
      finally
      {
        if (abrir_conexao_local && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
        {
          objConexao.Fechar();
        }
      }
    }

    /// <summary>
    /// Como Abrir_Pedido, para o orçamento: orçamento que não
    /// existe é recusado, e o que foi revisado abre só para consulta.
    /// </summary>
    public static Exception Abrir_Orcamento(
      Frente_Loja_Perfil perfil,
      int iSebu_ID,
      out Orcamento.Orcamento orcamento,
      out Abertura abertura)
    {
      orcamento = null;
      abertura = new Abertura();

      try
      {
        Orcamento.Orcamento novo = new Orcamento.Orcamento(new clsOrcamento(null) { ID = iSebu_ID });
        Aplicar_Opcoes(novo, perfil);

        var exReturn = novo.Carregar();
        if (exReturn != null) return exReturn;

        // After Carregar, an ID of int.MinValue means the quote was not found.
        if (novo.Cabecalho.Orcamento.ID == int.MinValue)
          return new MensagemInformativa_Exception(
            "O orçamento não foi encontrado. Atualize a lista.");

        // A revised quote opens read-only with a single warning. A quote that has not been revised
        // opens editable with no warnings.
        if (novo.Revisado)
        {
          abertura.Somente_Leitura = true;
          abertura.Avisos.Add(
            "Este orçamento já foi revisado e uma versão superior foi gerada, portanto ele não poderá sofrer alterações.");
        }

        orcamento = novo;
        return null;
      }
      catch (Exception ex)
      {
        return ex;
      }
    }

    /// <summary>
    /// As opções do pedido gerado a partir de um orçamento da frente de
    /// loja: as da frente de loja, sem liberar ao salvar e com o tipo de
    /// pagamento exigido no fechamento.
    /// </summary>
    public static Action<Pedido_Venda> Opcoes_Conversao(Frente_Loja_Perfil perfil)
    {
      // Aplicar_Opcoes must run first, because the two lines after it override its
      // Liberar_Ao_Salvar and add the payment-type requirement.
      return p => {
        Aplicar_Opcoes(p, perfil);
        p.Liberar_Ao_Salvar = false;
        p.Tipo_Pagamento_No_Fechamento = true;
      };
    }

    /// <summary>
    /// Converte o que falta de um orçamento da frente de loja em um pedido,
    /// com as opções da frente de loja. autorizar é chamado com as
    /// restrições e diz se a frente de loja autorizou; as restrições de
    /// aviso autorizadas entram como aceitas e a conversão é refeita.
    /// Exige_Fechamento vem marcado conforme SELO_FORCAR_TIPO_PAGAMENTO.
    /// </summary>
    public static Exception Converter_Orcamento(
      Frente_Loja_Perfil perfil,
      int iSebu_ID,
      Func<List<clsRestricoes_Item>, string, bool> autorizar,
      out Conversao conversao)
    {
      conversao = null;
      Conversao resultado = null;
      Exception exConversao = null;
      // The session ID is passed as text because it is inserted into the SQL strings of the
      // handlers and of the cleanup.
      string sSessa_ID = Convert.ToString(GlobalUtil.Sessao.Sessao_Atual.ID);
      ConexaoSqlClient objConexao = null;

      try
      {
        // This method always creates its own connection, so the finally block closes it without
        // checking who opened it.
        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

        Orcamento.Funcoes funcoes = new Orcamento.Funcoes(sSessa_ID, GlobalUtil.Logon.String_Conexao);

        funcoes.CALTARIX_GerarPedido_Autorizar += (s, e) => {
          e.Autorizado = autorizar(e.Restricoes, "O orçamento não pode virar pedido:");
        };

        // The quote's pending quantity for this session becomes the quantity to convert, and then
        // the rows are counted. Zero rows with quantity above 0 cancels the generation and returns
        // the "no pending item" message instead of an empty order.
        funcoes.CALTARIX_GerarPedido_Confirmar += (s, e) => {
          // No pedido vai tudo que falta do orçamento.
          objConexao.Executar_Sql(string.Format(
            "UPDATE Sell_Order_Budget_Iten_To_Selo SET sebic_qtde = sebic_qtde_pendente WHERE sebic_sessa_id = {0} AND sebic_sebu_id = {1} AND sebic_qtde_pendente > 0",
            sSessa_ID, iSebu_ID));

          // The count filters only by session, not by quote. Any row of this session with quantity
          // above 0 lets the generation go on.
          if (Convert.ToInt32(objConexao.Pegar_Campo(
                "SELECT COUNT(*) FROM Sell_Order_Budget_Iten_To_Selo WHERE sebic_sessa_id = " + sSessa_ID + " AND sebic_qtde > 0",
                null)) == 0)
          {
            e.Cancelar = true;
            exConversao = new MensagemInformativa_Exception(
              "Este orçamento não tem item pendente: todos já viraram pedido.");
          }
        };

        funcoes.CALTARIX_GerarPedido_Converter += (s, e) => {
          // This is a copy of the generator's authorizations, so the accepted restrictions added
          // below reach only this conversion's retry.
          var autorizacoes_validas = new List<clsRestricoes_Item>(funcoes.Autorizacoes);
          Action<Pedido_Venda> opcoes = Opcoes_Conversao(perfil);

          var exReturn = Pedido_Venda_Conversao.Converter(
            autorizacoes_validas,
            out List<Pedido_Venda_Conversao.Resultado> resultados,
            null,
            new List<int> { iSebu_ID },
            opcoes);
          if (exReturn != null)
          {
            exConversao = exReturn;
            return;
          }

          Pedido_Venda_Conversao.Resultado r = resultados.FirstOrDefault();
          if (r == null) return;

          // The conversion is retried only once. Only warning restrictions become accepted. Any
          // other restriction stays, and the second attempt's error is returned below.
          if (r.Erro is Venda_Restricoes_Exception ex_restricoes)
          {
            // A refused authorization leaves both resultado and exConversao null. The method then
            // returns null with conversao null, the same outcome as an empty result list.
            if (!autorizar(ex_restricoes.Restricoes, "O orçamento " + r.Orcamento_Numero + " não pode virar pedido:"))
            {
              return;
            }

            foreach (clsRestricoes_Item restricao in ex_restricoes.Restricoes
              .Where(x => x.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao))
            {
              autorizacoes_validas.Add(new clsRestricoes_Item() {
                Descricao = restricao.Descricao,
                Diretiva = restricao.Diretiva,
                Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado
              });
            }

            exReturn = Pedido_Venda_Conversao.Converter(
              autorizacoes_validas,
              out resultados,
              null,
              new List<int> { iSebu_ID },
              opcoes);
            if (exReturn != null)
            {
              exConversao = exReturn;
              return;
            }

            r = resultados.FirstOrDefault();
            if (r == null) return;
          }

          if (r.Erro != null)
          {
            exConversao = r.Erro;
            return;
          }

          resultado = new Conversao() {
            Orcamento_ID = r.Orcamento_ID,
            Orcamento_Numero = r.Orcamento_Numero,
            Pedido_ID = r.Pedido_ID,
            Pedido_Numero = r.Pedido_Numero
          };

          resultado.Avisos.AddRange(r.Avisos);
          resultado.Exige_Fechamento = Exige_Fechamento(r.Pedido_ID, objConexao);
        };

        var exReturn = funcoes.Gerar_Pedido(
          new List<string> { iSebu_ID.ToString() },
          out _,
          out List<string> avisos_funcoes);
        // An error from Gerar_Pedido takes precedence over any error recorded inside the event
        // handlers.
        if (exReturn != null) return exReturn;

        if (exConversao != null) return exConversao;

        if (resultado != null)
        {
          // The generator's warnings go before the conversion's own warnings.
          resultado.Avisos.InsertRange(0, avisos_funcoes);
          conversao = resultado;
        }

        return null;
      }
      catch (Exception ex)
      {
        return ex;
      }
      finally
      {
        // The session's scratch rows are deleted even when the conversion fails. An error here is
        // swallowed so that the connection below is still closed.
        try
        {
          if (objConexao != null)
          {
            objConexao.Executar_Sql("DELETE FROM Sell_Order_Budget_Iten_To_Selo WHERE sebic_sessa_id = " + sSessa_ID);
          }
        }
        catch
        {
          // limpeza do escopo da sessão; a conexão é fechada abaixo
        }

        if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
        {
          objConexao.Fechar();
        }
      }
    }

    /// <summary>
    /// Verdadeiro se SELO_FORCAR_TIPO_PAGAMENTO está em 1 e algum título
    /// do pedido não tem forma de pagamento.
    /// </summary>
    public static bool Exige_Fechamento(int iSelo_ID, ConexaoSqlClient objConexao)
    {
      // The parameter defaults to "0". Any value other than "1", after trimming, turns the check
      // off.
      if (clsParametro.Pegar(objConexao, "SELO_FORCAR_TIPO_PAGAMENTO", "0").Valor.ToString().Trim() != "1")
      {
        return false;
      }

      // A receivable counts as lacking a payment form when seto_acpa_fkey is NULL or empty. One
      // such receivable is enough.
      return Convert.ToInt32(objConexao.Pegar_Campo(
        string.Format(
          @"SELECT COUNT(*) FROM Sell_Order_ToReceive d JOIN Sell_Order s ON s.selo_pkey = d.seto_selo_fkey
                WHERE s.selo_id = {0} AND ISNULL(d.seto_acpa_fkey, '') = ''",
          iSelo_ID),
        null)) > 0;
    }

    /// <summary>
    /// Cria um item pelo documento e aplica os padrões da frente de loja
    /// (data de entrega e almoxarifado). Sem conexão, o método abre e
    /// fecha a própria.
    /// </summary>
    public static Exception Novo_Item(
      Pedido_Venda pedido,
      Frente_Loja_Perfil perfil,
      string sProduto_ID,
      int? iLista,
      out Pedido_Venda_Item rascunho,
      ConexaoSqlClient objConexao = null)
    {
      rascunho = null;
      bool abrir_conexao_local = false;

      try
      {
        if (objConexao == null)
        {
          objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
          abrir_conexao_local = true;
        }

        var exReturn = pedido.Novo_Item(
          sProduto_ID, iLista, out rascunho, objConexao);
        if (exReturn != null) return exReturn;

        // The defaults run after the document has created the item, so they fill only what it left
        // empty.
        _Padroes_Item(rascunho.Item, perfil, pedido.Cabecalho.Pedido.Filial_ID, objConexao);
        return null;
      }
      catch (Exception ex)
      {
        return ex;
      }
      finally
      {
        if (abrir_conexao_local && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
        {
          objConexao.Fechar();
        }
      }
    }

    public static Exception Novo_Item(
      Orcamento.Orcamento orcamento,
      Frente_Loja_Perfil perfil,
      string sProduto_ID,
      int? iLista,
      out Orcamento_Item rascunho,
      ConexaoSqlClient objConexao = null)
    {
      rascunho = null;
      bool abrir_conexao_local = false;

      try
      {
        if (objConexao == null)
        {
          objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
          abrir_conexao_local = true;
        }

        var exReturn = orcamento.Novo_Item(sProduto_ID, iLista, out rascunho, objConexao);
        if (exReturn != null) return exReturn;

        _Padroes_Item(rascunho.Item, perfil, orcamento.Cabecalho.Orcamento.Filial_ID, objConexao);
        return null;
      }
      catch (Exception ex)
      {
        return ex;
      }
      finally
      {
        if (abrir_conexao_local && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
        {
          objConexao.Fechar();
        }
      }
    }

    /// <summary>
    /// Resolve o que foi lido ou digitado no campo do produto (o código ou
    /// o GTIN); produto que não existe ou está inativo é recusado, e o que
    /// vale é o Produto_ID do retorno.
    /// </summary>
    public static Exception Ler_Produto(
      string sCodigo, out string sProduto_ID, ConexaoSqlClient objConexao = null)
    {
      sProduto_ID = string.Empty;
      bool abrir_conexao_local = false;

      try
      {
        // A null code is treated as empty and refused before any connection is opened.
        string sTexto = (sCodigo ?? string.Empty).Trim();
        if (sTexto == string.Empty)
        {
          return new MensagemInformativa_Exception(
            "Informe o código ou o GTIN do produto.");
        }

        if (objConexao == null)
        {
          objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
          abrir_conexao_local = true;
        }

        Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Frente_Loja_Ler_Produto");
        sp.Adicionar_Parametro("@codigo", SqlDbType.VarChar, sTexto, false);

        objConexao.Carregar_Stored_Procedure(sp);

        DataTable dt = sp.Retorno_DataSet.Tables[0];
        if (dt.Rows.Count == 0)
        {
          return new MensagemInformativa_Exception(
            "Nenhum produto com o código ou o GTIN " + sTexto +
            ". Confira o código ou use o F3 para procurar.");
        }

        // On every refusal sProduto_ID stays empty. Only the first row returned by the procedure
        // is used.
        if (!Convert.ToBoolean(dt.Rows[0]["Ativo"]))
        {
          return new MensagemInformativa_Exception(
            string.Format(
              "O produto {0} está inativo e não pode ser vendido. Para vender, reative o produto no cadastro.",
              dt.Rows[0]["Codigo"]));
        }

        sProduto_ID = dt.Rows[0]["Produto_ID"].ToString().Trim();
        return null;
      }
      catch (Exception ex)
      {
        return ex;
      }
      finally
      {
        if (abrir_conexao_local && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
        {
          objConexao.Fechar();
        }
      }
    }

    /// <summary>
    /// No modo de número de série, fora da encomenda, o item só entra pelo
    /// número de série; pelo código é recusado dizendo como.
    /// </summary>
    public static Exception Conferir_Escolha(
      Frente_Loja_Perfil perfil, bool bEncomenda, bool bCom_Serie = false)
    {
      // A null profile, or an item on order (encomenda), or an item already carrying a serial, is
      // allowed in by its code.
      if (perfil != null && perfil.Modo_Serie && !bEncomenda && !bCom_Serie)
      {
        return new MensagemInformativa_Exception(
          "Com o controle por número de série, o produto entra pelo número de série. Leia o número de série do produto no lugar do código.");
      }

      return null;
    }

    /// <summary>
    /// Resolve o número de série lido ou digitado no almoxarifado padrão
    /// da filial. Filial sem almoxarifado padrão, número sem saldo e
    /// produto inativo são recusados. Saldo maior que 1 volta com um aviso
    /// (um número de série tem saldo 1).
    /// </summary>
    public static Exception Ler_Serie(
      Frente_Loja_Perfil perfil,
      string sFilial_ID,
      string sNumero,
      out Serie_Lida serie,
      ConexaoSqlClient objConexao = null)
    {
      serie = null;
      bool abrir_conexao_local = false;

      try
      {
        string sTexto = (sNumero ?? string.Empty).Trim();
        if (sTexto == string.Empty)
        {
          return new MensagemInformativa_Exception(
            "Informe o número de série do produto.");
        }

        if (objConexao == null)
        {
          objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
          abrir_conexao_local = true;
        }

        // A null profile, or a default warehouse that is not a GUID, gets the same "no default
        // warehouse" message.
        if (!Guid.TryParse(
              perfil == null ? string.Empty : perfil.Almoxarifado_Padrao(
                sFilial_ID, objConexao),
              out Guid gAlmx_PKey))
        {
          return new MensagemInformativa_Exception(
            "A filial não tem almoxarifado padrão, e o número de série é procurado nele. Defina o almoxarifado padrão no cadastro da filial.");
        }

        Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Frente_Loja_Ler_Serie");
        sp.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, gAlmx_PKey, false);
        sp.Adicionar_Parametro("@serie", SqlDbType.VarChar, sTexto, false);

        objConexao.Carregar_Stored_Procedure(sp);

        DataTable dt = sp.Retorno_DataSet.Tables[0];
        // A serial with zero or negative stock gets the same message as a serial that is not
        // found.
        if (dt.Rows.Count == 0 ||
            Convert.ToDecimal(dt.Rows[0]["Saldo"]) <= 0)
        {
          return new MensagemInformativa_Exception(
            "O número de série " + sTexto +
            " não foi encontrado com saldo no almoxarifado da filial. Confira o número lido.");
        }

        DataRow r = dt.Rows[0];
        if (!Convert.ToBoolean(r["Ativo"]))
        {
          return new MensagemInformativa_Exception(
            string.Format(
              "O produto {0} do número de série {1} está inativo e não pode ser vendido. Para vender, reative o produto no cadastro.",
              r["Codigo"], sTexto));
        }

        serie = new Serie_Lida() {
          Numero = r["Numero"].ToString().Trim(),
          Produto_ID = r["Produto_ID"].ToString().Trim(),
          Codigo = r["Codigo"].ToString().Trim(),
          Descricao = r["Descricao"].ToString().Trim(),
          Saldo = Convert.ToDecimal(r["Saldo"])
        };

        // Stock above 1 still returns the serial, with a warning. For example, stock 3 shows as 3,
        // and 2.5 shows with its decimals, formatted by the current culture.
        if (serie.Saldo > 1)
        {
          serie.Aviso = string.Format(
            "O número de série {0} tem saldo {1:#,##0.####} no almoxarifado, e um número de série tem saldo 1. O item entra com quantidade 1. Confira o estoque deste número de série.",
            serie.Numero, serie.Saldo);
        }

        return null;
      }
      catch (Exception ex)
      {
        return ex;
      }
      finally
      {
        if (abrir_conexao_local && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
        {
          objConexao.Fechar();
        }
      }
    }

    /// <summary>
    /// No modo de número de série, o pedido só fecha com todos os itens
    /// de produto com número de série: serviço fica de fora, e item
    /// totalmente cancelado não conta. Devolve uma
    /// MensagemInformativa_Exception com os itens que faltam.
    /// </summary>
    public static Exception Conferir_Series(
      Frente_Loja_Perfil perfil,
      Pedido_Venda pedido,
      ConexaoSqlClient objConexao)
    {
      if (perfil == null || !perfil.Modo_Serie || pedido == null)
      {
        return null;
      }

      // Only items with a blank serial and a remaining quantity are checked. For example, quantity
      // 3 with 3 cancelled gives 0 and is skipped, while quantity 3 with 1 cancelled gives 2 and
      // is checked.
      List<Pedido_Venda_Item> itens_sem_serie = pedido.Itens.Itens
        .Where(i => (i.Numero_Serie ?? string.Empty).Trim() == string.Empty &&
                    i.Item.Quantidade - i.Item.Quantidade_Cancelada > 0)
        .ToList();

      if (itens_sem_serie.Count == 0)
      {
        return null;
      }

      // Só serviço fica de fora dos números de série (prod_service = 1).
      List<string> produtos_ids = itens_sem_serie
        .Select(i => (i.Item.Produto_ID ?? string.Empty).Trim().Replace("'", "''"))
        .Distinct()
        .ToList();

      DataTable dt = objConexao.Carregar_DataSet(
        "SELECT RTRIM(prod_pkey) AS prod_pkey FROM Product WHERE prod_service = 1 AND prod_pkey IN ('" +
        string.Join("', '", produtos_ids) + "')").Tables[0];

      // The comparison ignores case, so a service ID returned in a different case still matches
      // the item's ID.
      HashSet<string> servicos = new HashSet<string>(
        dt.Rows.Cast<DataRow>().Select(r => r["prod_pkey"].ToString().Trim()),
        StringComparer.OrdinalIgnoreCase);

      // A service product is left out even when it has no serial. Only non-service items are named
      // in the message.
      List<string> descricoes = itens_sem_serie
        .Where(i => !servicos.Contains((i.Item.Produto_ID ?? string.Empty).Trim()))
        .Select(i => i.Item.Produto_Codigo.Trim() + " - " + i.Item.Descricao_Produto.Trim())
        .ToList();

      if (descricoes.Count == 0)
      {
        return null;
      }

      // One missing item is named inline. Two or more are listed one per line.
      return new MensagemInformativa_Exception(
        "Não é possível fechar o pedido com item sem número de série. Informe o número de série " +
        (descricoes.Count == 1
           ? "do item " + descricoes[0]
           : "dos itens:" + System.Environment.NewLine + string.Join(System.Environment.NewLine, descricoes)) +
        System.Environment.NewLine + System.Environment.NewLine +
        "Na grade, Enter ou duplo clique no item pede o número de série.");
    }

    /// <summary>
    /// Os padrões da frente de loja no item já criado, quando vazios:
    /// data de entrega de hoje (data do servidor) e o almoxarifado padrão
    /// da filial do cabeçalho.
    /// </summary>
    private static void _Padroes_Item(
      IVenda_Item item,
      Frente_Loja_Perfil perfil,
      string sFilial_ID,
      ConexaoSqlClient objConexao)
    {
      // DateTime.MinValue means no date was set. The server's date, with the time part dropped, is
      // used in place of the local clock.
      if (item.Data_Entrega == DateTime.MinValue)
      {
        item.Data_Entrega = objConexao.Pegar_Data_Servidor().Date;
      }

      // The warehouse is filled only when it is blank, so a warehouse set by the document's
      // Novo_Item is kept.
      if ((item.Almoxarifado_ID ?? string.Empty).Trim() == string.Empty)
      {
        item.Almoxarifado_ID = perfil.Almoxarifado_Padrao(sFilial_ID, objConexao);
      }
    }

    /// <summary>
    /// Grava o pedido com as autorizações do operador (Salvar).
    /// Antes, o nome fantasia do vendedor do pedido vira o contato
    /// interno.
    /// </summary>
    public static Exception Salvar(
      Pedido_Venda pedido,
      List<clsRestricoes_Item> autorizacoes,
      ConexaoSqlClient objConexao = null)
    {
      // The internal contact is set before saving so that it is stored together with the order.
      var exReturn = _Contato_Interno(
        pedido.Cabecalho.Pedido,
        a => pedido.Alterar_Cabecalho(p => a(p)),
        objConexao);
      if (exReturn != null) return exReturn;

      return pedido.Salvar(autorizacoes, objConexao);
    }

    /// <summary>
    /// O confirmar do orçamento: exige o vendedor e a condição de
    /// pagamento, no cabeçalho ou em duplicatas personalizadas com
    /// parcelas.
    /// </summary>
    public static Exception Conferir_Orcamento(
      Orcamento.Orcamento orcamento, ConexaoSqlClient objConexao = null)
    {
      IVenda_Cabecalho cabecalho = orcamento.Cabecalho.Orcamento;

      if ((cabecalho.Vendedor_1_ID ?? string.Empty).Trim() == string.Empty)
      {
        return new MensagemInformativa_Exception(
          "Informe o vendedor antes de salvar o orçamento.");
      }

      // A condition in the header is enough, and the duplicates grid is not loaded.
      if ((cabecalho.Condicao_Pagamento_ID ?? string.Empty).Trim() != string.Empty)
      {
        return null;
      }

      var exReturn = orcamento.Grade_Duplicatas(out Venda_Grade_Duplicatas grade, objConexao);
      if (exReturn != null) return exReturn;

      // Without a header condition, only a customized duplicates grid with at least one
      // installment passes.
      if (grade.Personalizada && grade.Parcelas.Count > 0)
      {
        return null;
      }

      return new MensagemInformativa_Exception(
        "Informe a condição de pagamento antes de salvar o orçamento, no cabeçalho ou nas duplicatas da aba Dados Adicionais (F2). O orçamento não passa pelo fechamento, e as parcelas saem da condição.");
    }

    public static Exception Salvar(
      Orcamento.Orcamento orcamento,
      List<clsRestricoes_Item> autorizacoes,
      ConexaoSqlClient objConexao = null)
    {
      var exReturn = _Contato_Interno(
        orcamento.Cabecalho.Orcamento,
        a => orcamento.Alterar_Cabecalho(o => a(o)),
        objConexao);
      if (exReturn != null) return exReturn;

      return orcamento.Salvar(autorizacoes, objConexao);
    }

    private static Exception _Contato_Interno(
      IVenda_Cabecalho cabecalho,
      Action<Action<IVenda_Cabecalho>> alterar,
      ConexaoSqlClient objConexao)
    {
      try
      {
        string sVendedor_ID = (cabecalho.Vendedor_1_ID ?? string.Empty).Trim();
        // With no seller there is nothing to copy, so the header is left unchanged.
        if (sVendedor_ID == string.Empty)
        {
          return null;
        }

        // The seller is read on the caller's connection when one is given, and through the logon
        // connection string otherwise.
        clsVendedor oVendedor = objConexao != null
          ? new clsVendedor(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = sVendedor_ID }
          : new clsVendedor(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao) { ID = sVendedor_ID };
        // A seller that does not load leaves the contact unchanged and is not reported as an
        // error.
        if (!oVendedor.Carregar())
        {
          return null;
        }

        string sNome = oVendedor.Fantasia.Trim();
        // The header is changed only when the seller's trade name is non-empty and differs from
        // the current contact.
        if (sNome != string.Empty && (cabecalho.Contato_Interno ?? string.Empty).Trim() != sNome)
        {
          alterar(c => c.Contato_Interno = sNome);
        }

        return null;
      }
      catch (Exception ex)
      {
        return ex;
      }
    }

    /// <summary>
    /// A abertura de um movimento: se abre só para consulta, se o cliente
    /// e o vendedor ficam travados (pedido com sinal) e os avisos.
    /// </summary>
    public class Abertura
    {
      /// <summary>
      /// The setters are internal, so only this assembly decides how a document opens.
      /// </summary>
      public bool Somente_Leitura { get; internal set; }
      public bool Cliente_Vendedor_Travados { get; internal set; }
      public List<string> Avisos { get; } = new List<string>();
    }

    /// <summary>
    /// O resultado de uma conversão de orçamento: o pedido gerado e o aviso
    /// de Exige_Fechamento para a tela.
    /// </summary>
    public class Conversao
    {
      public int Orcamento_ID { get; internal set; }
      public string Orcamento_Numero { get; internal set; } = string.Empty;
      /// <summary>
      /// The order ID stays int.MinValue until a successful conversion fills it in.
      /// </summary>
      public int Pedido_ID { get; internal set; } = int.MinValue;
      public string Pedido_Numero { get; internal set; } = string.Empty;
      public List<string> Avisos { get; } = new List<string>();
      public bool Exige_Fechamento { get; internal set; }
    }

    /// <summary>
    /// Um número de série lido no almoxarifado da filial, com o produto e
    /// o saldo.
    /// </summary>
    public class Serie_Lida
    {
      public string Numero { get; internal set; } = string.Empty;
      public string Produto_ID { get; internal set; } = string.Empty;
      public string Codigo { get; internal set; } = string.Empty;
      public string Descricao { get; internal set; } = string.Empty;
      public decimal Saldo { get; internal set; }
      /// <summary>
      /// The warning is empty unless the serial's stock is above 1.
      /// </summary>
      public string Aviso { get; internal set; } = string.Empty;
    }
  }
}
