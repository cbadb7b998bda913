/*
 * Loads a sales order's installments with the database's current date and a business-day calendar,
 * then changes one installment at a time: its due date, payment type and card data. Carregar
 * builds a Pedido whose Parcela objects hold the values shown for editing and the values read from
 * the row. Alterar sends those read values back next to the new ones. Tipos_Pagamento and
 * Preparar_Cartao supply the payment-type choices and the card block for an edit. Alterar writes
 * inside a transaction, recalculates the duplicates' rebate, logs the before and after, and
 * commits. Failures come back as returned Exception values rather than thrown ones.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using static BriveVan.Global.GlobalUtil;
using BriveVan.Negocios.Faturamento.Caixa;
using BriveVan.Negocios.Vendas;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using BriveVan.Global;

namespace BriveVan.Negocios.Faturamento.Faturar
{
  /// <summary>
  /// Montagem e alteração das parcelas de um pedido.
  /// </summary>
  public class Pedido_Parcelas : ClasseBaseConexao
  {
    /// <summary>
    /// Name of the parameter that Preparar_Cartao reads, with "0" as the default; only the value
    /// "1" makes card data mandatory.
    /// </summary>
    private const string cntSELLPOINT_TIPO_PAGTO_OBRIG = "SELLPOINT_TIPO_PAGTO_OBRIG";

    public Pedido_Parcelas(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
    {
    }

    /// <summary>O pedido com as suas parcelas, a data de hoje do banco e o calendário de dias úteis.</summary>
    public class Pedido
    {
      public int Selo_ID { get; internal set; }
      public string Pkey { get; internal set; } = string.Empty;
      public string Numero { get; internal set; } = string.Empty;
      public string Cliente_Pkey { get; internal set; } = string.Empty;
      /// <summary>
      /// Database date with the time removed, set by Carregar; every day count in this file is
      /// measured from it.
      /// </summary>
      public DateTime Hoje { get; internal set; }
      /// <summary>
      /// When false, chosen dates are stored as typed and Aviso_Vencimento returns empty text;
      /// Alterar also turns off fixing.
      /// </summary>
      public bool Recalcular { get; internal set; }
      public Vencimento_Dia_Util Calendario { get; internal set; }
      public List<Parcela> Parcelas { get; internal set; } = new List<Parcela>();

      /// <summary>
      /// Offset read from tall_desvio and passed to Venda_Parcelamento.Vencimento whenever a due
      /// date is recalculated.
      /// </summary>
      internal string Desvio { get; set; } = string.Empty;

      /// <summary>O vencimento que será gravado para a data escolhida: recalculado pelo calendário enquanto
      /// o pedido recalcula; a parcela fixada, ou a que mantém o vencimento, fica com a data escolhida.</summary>
      public DateTime Vencimento_Efetivo(DateTime dEscolhido, bool bFixar, Parcela objParcela = null)
      {
        // The chosen date is kept when the order does not recalculate, when it is fixed, or when
        // it equals the installment's current due date with the same fixed flag, so reopening an
        // edit without changes keeps the stored date.
        if (!Recalcular || bFixar || Mantem_Vencimento(objParcela, dEscolhido, bFixar))
        {
          return dEscolhido.Date;
        }
        // Example: Hoje is the 10th and the chosen date is the 25th, giving 15 days for the
        // calendar. A date of today or earlier gives 0 or less and returns Hoje. Here the third
        // argument is always false, while Carregar passes true when seto_type_days is 2.
        int iDias = (dEscolhido.Date - Hoje.Date).Days;
        if (iDias <= 0)
        {
          return Hoje.Date;
        }
        return Venda_Parcelamento.Vencimento(Hoje, iDias, false, Desvio, Calendario.Datas);
      }

      /// <summary>O aviso sobre o vencimento escolhido; vazio quando o pedido não recalcula.</summary>
      public string Aviso_Vencimento(DateTime dEscolhido, bool bFixar, Parcela objParcela = null)
      {
        if (!Recalcular)
        {
          return string.Empty;
        }
        // A fixed date is not moved, so it gets its own explanation instead of the comparison with
        // the recalculated date.
        if (bFixar)
        {
          return Calendario.Explicar_Fixado(dEscolhido);
        }
        return Calendario.Explicar(dEscolhido, Vencimento_Efetivo(dEscolhido, false, objParcela));
      }

      public static bool Mantem_Vencimento(Parcela objParcela, DateTime dEscolhido, bool bFixar)
      {
        return objParcela != null && dEscolhido.Date == objParcela.Vencimento.Date && bFixar == objParcela.Vencimento_Fixo;
      }
    }

    /// <summary>Parcela como se mostra e como se grava. Tipo_Pagamento é o nome e Tipo_Pagamento_ID a chave
    /// do Tipo de Pagamento.</summary>
    public class Parcela
    {
      public string Pkey { get; internal set; } = string.Empty;
      public int Numero { get; internal set; }
      public int Sequencia { get; internal set; }
      /// <summary>
      /// Term in days read from seto_days. The due date is derived from it only when the order
      /// recalculates.
      /// </summary>
      public int Dias { get; internal set; }
      public DateTime Vencimento { get; internal set; }
      /// <summary>
      /// Days from Hoje to Vencimento. This can be negative when a stored past date is kept because
      /// the order does not recalculate.
      /// </summary>
      public int Dias_Ate_Vencimento { get; internal set; }
      public decimal Valor { get; internal set; }
      public string Tipo_Pagamento_ID { get; internal set; } = string.Empty;
      public string Tipo_Pagamento { get; internal set; } = string.Empty;
      public bool Vencimento_Fixo { get; internal set; }
      public string Aviso { get; internal set; } = string.Empty;

      /// <summary>O que a linha guarda no momento em que foi carregada.</summary>
      internal DateTime? Data_Gravada { get; set; }
      internal string Tipo_Gravado { get; set; } = string.Empty;
      /// <summary>
      /// int.MinValue means no card administrator; Alterar turns it into DBNull.
      /// </summary>
      internal int Administradora_ID { get; set; } = int.MinValue;
      internal string Bandeira_ID { get; set; } = string.Empty;
      internal string Autorizacao { get; set; } = string.Empty;
      internal int Parcela_Final { get; set; } = 1;
      internal List<Recebimento_Caixa.Desdobramento> Desdobramentos { get; set; } = new List<Recebimento_Caixa.Desdobramento>();
    }

    /// <summary>
    /// Carrega as parcelas do pedido, com o vencimento sugerido e o valor de cada parcela pelo percentual
    /// do total.
    /// </summary>
    public System.Exception Carregar(int iSelo_ID, decimal dTotal, out Pedido objPedido)
    {
      objPedido = null;

      // Every failure, including the informative "order not found" message, is caught and
      // returned, and objPedido stays null.
      try
      {
        Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Parcelas");
        objSP.Adicionar_Parametro("@selo_id", SqlDbType.Int, iSelo_ID, false);

        myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSetado);
        // Three result sets are used: 0 is the order header with the database date, 1 holds one
        // row per installment, and 2 holds the card splits keyed by installment key.
        DataTableCollection dsTabelas = objSP.Retorno_DataSet.Tables;

        if (dsTabelas[0].Rows.Count == 0)
        {
          throw new MensagemInformativa_Exception("O pedido não foi localizado. Ele pode ter sido excluído por outro usuário. Atualize a lista.");
        }

        DataRow linha = dsTabelas[0].Rows[0];
        Pedido objNovo = new Pedido
        {
          Selo_ID = iSelo_ID,
          Pkey = linha["selo_pkey"].ToString().Trim(),
          Numero = linha["selo_docu_numb"].ToString().Trim(),
          Cliente_Pkey = linha["selo_cust_fkey"].ToString().Trim(),
          Hoje = Convert.ToDateTime(linha["hoje"]).Date
        };
        bool bRecalcular = Convert.ToBoolean(linha["selo_tall_reca"]);
        string sDesvio = linha["tall_desvio"].ToString().Trim();
        string sSite = linha["selo_site"].ToString().Trim();
        objNovo.Recalcular = bRecalcular;
        objNovo.Desvio = sDesvio;

        List<DataRow> lPrazos = dsTabelas[1].Rows.Cast<DataRow>().ToList();
        // The largest term among the installments, clamped at zero, sizes the calendar.
        int iMaximo_Dias = lPrazos.Count == 0 ? 0 : Math.Max(0, lPrazos.Max(r => Convert.ToInt32(r["seto_days"])));
        // The calendar covers at least three years, or twice the largest term plus 60 days if that
        // is longer. Example: a largest term of 600 days gives Hoje + 1260 days, which passes
        // three years (about 1096 days).
        DateTime dLimite = objNovo.Hoje.AddYears(3);
        if (objNovo.Hoje.AddDays(iMaximo_Dias * 2 + 60) > dLimite)
        {
          dLimite = objNovo.Hoje.AddDays(iMaximo_Dias * 2 + 60);
        }
        objNovo.Calendario = Vencimento_Dia_Util.Carregar(myConexao, sSite, objNovo.Hoje, dLimite);
        ICollection<DateTime> dDatasAte = objNovo.Calendario.Datas;
        // When result set 1 has no seto_vencimento_fixo column, no installment loads as fixed.
        bool bTemSet_Vencimento_Fixo = dsTabelas[1].Columns.Contains("seto_vencimento_fixo");

        // Keys are trimmed and upper-cased on both sides so the splits match their installment
        // regardless of case.
        ILookup<string, DataRow> pDesdobramentos = dsTabelas[2].Rows.Cast<DataRow>()
          .ToLookup(r => r["sotd_seto_fkey"].ToString().Trim().ToUpperInvariant());

        foreach (DataRow linhaParcela in lPrazos)
        {
          int iDias = Convert.ToInt32(linhaParcela["seto_days"]);
          DateTime? dGravada = linhaParcela["seto_date"] != DBNull.Value ? Convert.ToDateTime(linhaParcela["seto_date"]) : (DateTime?)null;
          // A fixed flag counts only with a stored date of today or later. A fixed date already in
          // the past is treated as unfixed and recalculated.
          bool bFixada = bTemSet_Vencimento_Fixo
            && linhaParcela["seto_vencimento_fixo"] != DBNull.Value
            && Convert.ToBoolean(linhaParcela["seto_vencimento_fixo"])
            && dGravada.HasValue && dGravada.Value.Date >= objNovo.Hoje;

          DateTime dSugerida;
          // Stored date, or today when there is none. A term of 0 is due today, and any other term
          // goes through the business-day calendar, with the type-days flag set when
          // seto_type_days is 2.
          if (!bRecalcular || bFixada)
          {
            dSugerida = (dGravada ?? objNovo.Hoje).Date;
          }
          else if (iDias == 0)
          {
            dSugerida = objNovo.Hoje;
          }
          else
          {
            dSugerida = Venda_Parcelamento.Vencimento(objNovo.Hoje, iDias,
              Convert.ToInt32(linhaParcela["seto_type_days"]) == 2, sDesvio, dDatasAte);
          }

          string sAviso = string.Empty;
          // A warning is built only when the order recalculates. A non-fixed one compares the raw
          // date Hoje + term with the adjusted date.
          if (bRecalcular && bFixada)
          {
            sAviso = objNovo.Calendario.Explicar_Fixado(dSugerida);
          }
          else if (bRecalcular && iDias > 0)
          {
            sAviso = objNovo.Calendario.Explicar(objNovo.Hoje.AddDays(iDias), dSugerida);
          }

          string sPkey = linhaParcela["seto_pkey"].ToString().Trim();

          // Splits keep the order of result set 1's rows, numbered from 1. An installment without
          // splits gets an empty list.
          List<Recebimento_Caixa.Desdobramento> lDesdobramentos = pDesdobramentos[sPkey.ToUpperInvariant()]
            .Select((r, i) => new Recebimento_Caixa.Desdobramento
            {
              Ordem = i + 1,
              Dias = Convert.ToInt32(r["sotd_dias_compensacao"]),
              Percentual = Convert.ToDecimal(r["sotd_percentual"])
            })
            .ToList();

          // Numero is the position in load order starting at 1, while Sequencia is the stored
          // value.
          objNovo.Parcelas.Add(new Parcela
          {
            Pkey = sPkey,
            Numero = objNovo.Parcelas.Count + 1,
            Sequencia = Convert.ToInt32(linhaParcela["seto_sequ"]),
            Dias = iDias,
            Vencimento = dSugerida,
            Dias_Ate_Vencimento = (dSugerida.Date - objNovo.Hoje.Date).Days,
            Valor = Math.Round(Convert.ToDecimal(linhaParcela["seto_perc"]) * dTotal / 100m, 2, MidpointRounding.AwayFromZero),
            Tipo_Pagamento_ID = linhaParcela["seto_acpa_fkey"].ToString().Trim(),
            Tipo_Pagamento = linhaParcela["acpa_nome"].ToString().Trim(),
            Vencimento_Fixo = bFixada,
            Aviso = sAviso,
            Data_Gravada = dGravada,
            Tipo_Gravado = linhaParcela["seto_acpa_fkey"].ToString().Trim(),
            Administradora_ID = linhaParcela["seto_crdmg_id"] == DBNull.Value ? int.MinValue : Convert.ToInt32(linhaParcela["seto_crdmg_id"]),
            Bandeira_ID = linhaParcela["seto_crca_fkey"].ToString().Trim(),
            Autorizacao = linhaParcela["seto_numero_autorizacao"].ToString().Trim(),
            Parcela_Final = Convert.ToInt32(linhaParcela["seto_sequ_final"]),
            Desdobramentos = lDesdobramentos
          });
        }

        objPedido = objNovo;
        return null;
      }
      catch (Exception ex)
      {
        return ex;
      }
    }

    /// <summary>Tipos de Pagamento que a parcela aceita.</summary>
    public System.Exception Tipos_Pagamento(Pedido objPedido, DateTime dVencimento, out DataTable dtTipos)
    {
      dtTipos = null;

      try
      {
        Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Venda_Tipos_Pagamento_Parcela");
        objSP.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, objPedido.Cliente_Pkey, false);
        // Days from today to the chosen due date, clamped at 0 for past dates.
        objSP.Adicionar_Parametro("@dias", SqlDbType.Int, Math.Max(0, (dVencimento.Date - objPedido.Hoje).Days), false);

        myConexao.Carregar_Stored_Procedure(objSP);
        dtTipos = objSP.Retorno_DataSet.Tables[0];
        return null;
      }
      catch (Exception ex)
      {
        return ex;
      }
    }

    /// <summary>
    /// Monta a parte de cartão da alteração de uma parcela. Devolve sem montar quando o tipo escolhido não é
    /// de cartão ou quando o vencimento não é o de hoje. Os dados de cartão já gravados só são aproveitados
    /// quando o tipo escolhido é o que a linha já guarda.
    /// </summary>
    public System.Exception Preparar_Cartao(Pedido objPedido, Parcela objParcela, string sTipo_Pagamento_ID, DateTime dVencimento, out Lancamentos_Recebimento objCartao)
    {
      objCartao = null;

      try
      {
        sTipo_Pagamento_ID = (sTipo_Pagamento_ID ?? string.Empty).Trim();
        // Returning null with objCartao null means "no card part", not an error. A missing
        // argument, an empty type or a due date other than today all end here.
        if (objPedido == null || objParcela == null || sTipo_Pagamento_ID == string.Empty || dVencimento.Date != objPedido.Hoje)
        {
          return null;
        }

        Formas_Recebimento objForma;
        System.Exception ex = Formas_Recebimento.Carregar(out objForma, myConexao);
        if (ex != null)
        {
          return ex;
        }
        Formas_Recebimento.Tipo pTipo = objForma.Pegar_Tipo(sTipo_Pagamento_ID);
        // An unknown or non-card payment type also yields no card block.
        if (pTipo == null || !pTipo.Cartao)
        {
          return null;
        }

        bool bObrigatorio = (clsParametro.Pegar(myConexao, cntSELLPOINT_TIPO_PAGTO_OBRIG, "0").Valor ?? string.Empty).Trim() == "1";
        // Stored administrator, brand, authorization, splits and final installment are carried
        // over only when the type did not change. Otherwise the block starts from int.MinValue,
        // empty text, no splits and 1.
        bool bEra_Cartao = sTipo_Pagamento_ID == objParcela.Tipo_Gravado;
        return Lancamentos_Recebimento.Montar_Parcela(objForma, pTipo, objParcela.Valor, bObrigatorio, bEra_Cartao ? objParcela.Administradora_ID : int.MinValue, bEra_Cartao ? objParcela.Bandeira_ID : string.Empty, bEra_Cartao ? objParcela.Autorizacao : string.Empty, bEra_Cartao ? objParcela.Desdobramentos : null, bEra_Cartao ? objParcela.Parcela_Final : 1, out objCartao);
      }
      catch (Exception exc)
      {
        return exc;
      }
    }

    /// <summary>Grava o vencimento, o tipo de pagamento e o cartão de UMA parcela, recalcula o rebate das
    /// duplicatas e registra no log o antes e o depois.</summary>
    public System.Exception Alterar(Pedido objPedido, Parcela objParcela, DateTime dVencimento, string sTipo_Pagamento_ID, Lancamentos_Recebimento objCartao, string sFonte, bool bFixar = false)
    {
      if (objPedido == null || objParcela == null)
      {
        return new MensagemInformativa_Exception("Escolha a parcela a alterar.");
      }
      // Fixing a date only has meaning when the order recalculates, so it is dropped otherwise.
      if (!objPedido.Recalcular)
      {
        bFixar = false;
      }
      sTipo_Pagamento_ID = (sTipo_Pagamento_ID ?? string.Empty).Trim();
      // With no card block and the same date, type and fixed flag, nothing is written or logged.
      if (objCartao == null && dVencimento.Date == objParcela.Vencimento.Date && sTipo_Pagamento_ID == objParcela.Tipo_Pagamento_ID && bFixar == objParcela.Vencimento_Fixo)
      {
        return null;
      }

      Lancamento_Recebimento objLancamento = null;
      if (objCartao != null)
      {
        // The card is validated before the transaction, so an invalid card returns without opening
        // one.
        System.Exception ex = objCartao.Validar(false);
        if (ex != null)
        {
          return ex;
        }
        // Only the first card entry is written. If there is none, @cartao goes as false and no
        // card parameters are added.
        objLancamento = objCartao.Lancamentos.FirstOrDefault(l => l.Cartao);
      }

      // Marks that a transaction has begun, so the catch rolls back only in that case.
      bool bAberto = false;
      try
      {
        myConexao.Transacao_Begin();
        bAberto = true;

        Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Parcela_Alterar");
        objSP.Adicionar_Parametro("@seto_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objParcela.Pkey), false);
        // The date and type kept from loading are sent next to the new values. A missing stored
        // date goes as DBNull.
        objSP.Adicionar_Parametro("@data_lida", SqlDbType.DateTime, objParcela.Data_Gravada.HasValue ? (object)objParcela.Data_Gravada.Value : DBNull.Value, false);
        objSP.Adicionar_Parametro("@tipo_lido", SqlDbType.Char, objParcela.Tipo_Gravado, false);
        objSP.Adicionar_Parametro("@vencimento", SqlDbType.Date, dVencimento.Date, false);
        objSP.Adicionar_Parametro("@acpa_pkey", SqlDbType.Char, sTipo_Pagamento_ID, false);
        objSP.Adicionar_Parametro("@cartao", SqlDbType.Bit, objLancamento != null, false);
        objSP.Adicionar_Parametro("@fixar", SqlDbType.Bit, bFixar, false);
        objSP.Adicionar_Parametro("@manter_vencimento", SqlDbType.Bit, Pedido.Mantem_Vencimento(objParcela, dVencimento, bFixar), false);

        if (objLancamento != null)
        {
          objSP.Adicionar_Parametro("@crca_pkey", SqlDbType.Char, objLancamento.Bandeira_ID ?? string.Empty, false);
          objSP.Adicionar_Parametro("@crdmg_id", SqlDbType.Int, objLancamento.Administradora_ID == int.MinValue ? (object)DBNull.Value : objLancamento.Administradora_ID, false);
          objSP.Adicionar_Parametro("@autorizacao", SqlDbType.VarChar, objLancamento.Numero_Autorizacao ?? string.Empty, false);
          objSP.Adicionar_Parametro("@parcelas", SqlDbType.Int, objLancamento.Parcelas, false);
          // Builds one <d> element per split in Ordem order with invariant numbers. Example: 30
          // days, 50% and 25.5 give <d dias="30" perc="50" valor="25.5"/>.
          StringBuilder sbDetalhe = new StringBuilder();
          foreach (Recebimento_Caixa.Desdobramento itemDesdobramento in objLancamento.Desdobramentos.OrderBy(x => x.Ordem))
          {
            sbDetalhe.Append("<d dias=\"").Append(itemDesdobramento.Dias.ToString(CultureInfo.InvariantCulture))
              .Append("\" perc=\"").Append(itemDesdobramento.Percentual.ToString(CultureInfo.InvariantCulture))
              .Append("\" valor=\"").Append(itemDesdobramento.Valor.ToString(CultureInfo.InvariantCulture)).Append("\"/>");
          }
          objSP.Adicionar_Parametro("@detalhe", SqlDbType.Xml, sbDetalhe.ToString(), false);
        }

        myConexao.Carregar_Stored_Procedure(objSP);
        // The row returned by the procedure supplies the stored type name and term used in the log
        // below.
        DataRow linhaGravada = objSP.Retorno_DataSet.Tables[0].Rows[0];

        // The rebate is recalculated on the same connection before the commit.
        clsPedido_Venda_Duplicata.Calcular_Rebate(myConexao, objPedido.Pkey);

        // O que de fato mudou, pelo que o banco gravou, registrado no log.
        CultureInfo culture = CultureInfo.GetCultureInfo("pt-BR");
        // An empty type name is logged as "sem tipo" on both sides.
        string sAntesTipo = objParcela.Tipo_Pagamento == string.Empty ? "sem tipo" : objParcela.Tipo_Pagamento;
        string sDepoisTipo = linhaGravada["acpa_nome"].ToString().Trim();
        if (sDepoisTipo == string.Empty)
        {
          sDepoisTipo = "sem tipo";
        }
        GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.Pedido_Venda_Parcela_Alterada, sFonte, objPedido.Numero, objPedido.Selo_ID.ToString(CultureInfo.InvariantCulture),
          $"Parcela {objParcela.Numero} do pedido {objPedido.Numero}: vencimento {objParcela.Vencimento.ToString("dd/MM/yyyy", culture)} → " + dVencimento.ToString("dd/MM/yyyy", culture) + (bFixar ? " (fixado)" : string.Empty) +
          ", tipo " + sAntesTipo + " → " + sDepoisTipo,
          null,
          new KeyValuePair<string, string>("Pedido", objPedido.Numero),
          new KeyValuePair<string, string>("Parcela", objParcela.Numero.ToString(CultureInfo.InvariantCulture)),
          new KeyValuePair<string, string>("Valor", objParcela.Valor.ToString("N2", culture)),
          new KeyValuePair<string, string>("Vencimento_Antes", objParcela.Vencimento.ToString("dd/MM/yyyy", culture)),
          new KeyValuePair<string, string>("Vencimento_Depois", dVencimento.ToString("dd/MM/yyyy", culture)),
          new KeyValuePair<string, string>("Vencimento_Fixo_Antes", objParcela.Vencimento_Fixo ? "Sim" : "Não"),
          new KeyValuePair<string, string>("Vencimento_Fixo_Depois", bFixar ? "Sim" : "Não"),
          new KeyValuePair<string, string>("Dias_Antes", objParcela.Dias.ToString(CultureInfo.InvariantCulture)),
          new KeyValuePair<string, string>("Dias_Depois", Convert.ToInt32(linhaGravada["seto_days"]).ToString(CultureInfo.InvariantCulture)),
          new KeyValuePair<string, string>("Tipo_Antes", sAntesTipo),
          new KeyValuePair<string, string>("Tipo_Depois", sDepoisTipo),
          new KeyValuePair<string, string>("Cartao", objLancamento == null ? string.Empty : objCartao.Resumo(objLancamento)));

        // Commit comes only after the write, the rebate and the log entry have all succeeded.
        myConexao.Transacao_Commit(false);
        bAberto = false;
        return null;
      }
      catch (Exception ex)
      {
        // Rollback requires both a begun transaction and an open connection.
        if (bAberto && myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
        {
          myConexao.Transacao_Rollback();
        }

        // Mensagem de negócio vinda do servidor (erro 50000) mostrada como informativa.
        SqlException sqlEx = ex as SqlException ?? ex.InnerException as SqlException;
        // Number 50000 is what SQL Server assigns to messages raised with custom text, so that
        // text is returned as an informative message.
        if (sqlEx != null && sqlEx.Number == 50000)
        {
          return new MensagemInformativa_Exception(sqlEx.Message);
        }

        return ex;
      }
    }
  }
}
