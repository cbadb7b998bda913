using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Bancario.Std;
using CALTARIX.Bancario.Std.Contabil;
using CALTARIX.Bancario.OFX.Std;

using BriveVan.Objetos;
using BriveVan.Global;
using BriveVan.Objetos.Eventos;
using BriveVan.Negocios.Financeiro.Baixa;

namespace BriveVan.Negocios.Financeiro.Extrato_Bancario
{
  /// <summary>
  /// Prepara e gera a exportação contábil: arquivo de lançamentos para o
  /// Domínio ou em CSV e, no leiaute de extrato, o extrato em separado, um
  /// por conta.
  /// 
  ///   carregar as contas, marcando a conta atual
  ///   → carregar os parâmetros contábeis
  ///     → conferir: as partidas do período
  ///       → gerar o arquivo no leiaute escolhido
  ///         ou os extratos, um arquivo por conta
  ///           → registrar a geração em log
  /// </summary>
  public class Exportacao_Contabil : ClasseBaseConexao
  {
    /// <summary>
    /// Leiautes disponíveis: os três de lançamentos e o do extrato em
    /// separado.
    /// </summary>
    public enum eLeiaute : int
    {
      Dominio_Separador = 0,   // o padrão, com separador de campos
      Dominio_Fixo = 1,   // o formato anterior, por tamanho fixo
      CSV_Alterdata = 2,   // CSV de lançamentos no padrão Alterdata
      OFX = 3,   // o leiaute do extrato em separado, um por conta
    }

    public const int cntTamanho_Codigo = 20;                    // tamanho máximo da conta e do código de histórico

    // Parâmetros da exportação contábil gravados por último.
    private const string cntParametro_Codigo_Empresa = "DOMINIO_APELIDO";            // código da empresa no Domínio: pelo apelido da filial (vazio) ou por este código fixo
    private const string cntParametro_Usuario = "DOMINIO_USUARIO";                 // usuário do Domínio nos lançamentos
    private const string cntParametro_Data_Emissao = "VENCO_DOMINIO_DATA_EMISSAO";      // global: "1" exporta os lançamentos pela data de emissão do título
    private const string cntParametro_Leiaute = "EXPORTACAO_CONTABIL_LEIAUTE";      // último leiaute gerado, por filial (indefinido: inferido do código da empresa)

    // Casos que o usuário pode parametrizar: conta e código de histórico, por caso.
    private static readonly string[][] myCasos = new string[][]{
      new string[]{"Pagamento – conta padrão"             ,"FINA_PAGAR_CONTA_DEBITO_DEFAULT"  ,"FINA_PAGAR_HIST_DEBITO_DEFAULT"  ,"Débito do pagamento quando o título não tem conta contábil pelo plano de contas nem pelo fornecedor"},
      new string[]{"Pagamento – juros"                    ,"FINA_PAGAR_CONTA_DEBITO_JUROS"    ,"FINA_PAGAR_HIST_DEBITO_JUROS"    ,"Débito dos juros pagos, tirados do valor do pagamento"},
      new string[]{"Pagamento – multa"                    ,"FINA_PAGAR_CONTA_DEBITO_MULTA"    ,"FINA_PAGAR_HIST_DEBITO_MULTA"    ,"Débito da multa paga, tirada do valor do pagamento"},
      new string[]{"Pagamento – desconto obtido"          ,"FINA_PAGAR_CONTA_CREDITO_DESCONTO","FINA_PAGAR_HIST_CREDITO_DESCONTO","Crédito do desconto concedido pelo fornecedor (o débito vai para a conta do título)"},
      new string[]{"Recebimento – conta padrão"           ,"FINA_RECEBER_CONTA_CREDITO_DEFAULT","FINA_RECEBER_HIST_CREDITO_DEFAULT","Crédito do recebimento quando o título não tem conta contábil pelo plano de contas nem pelo cliente"},
      new string[]{"Recebimento – juros"                  ,"FINA_RECEBER_CONTA_CREDITO_JUROS" ,"FINA_RECEBER_HIST_CREDITO_JUROS" ,"Crédito dos juros recebidos, tirados do valor do recebimento"},
      new string[]{"Recebimento – multa"                  ,"FINA_RECEBER_CONTA_CREDITO_MULTA" ,"FINA_RECEBER_HIST_CREDITO_MULTA" ,"Crédito da multa recebida, tirada do valor do recebimento"},
      new string[]{"Transferência entre contas"           ,""                                 ,"FINA_HIST_TRANSF"                ,"Só o histórico: as contas são as contábeis das duas contas bancárias"},
    };

    #region "Propriedades"
    public DataTable Contas { get; private set; } = null;   // DataTable de cada conta do usuário, com uma coluna GridCol_Exportar
    public DataTable Parametros { get; private set; } = null;   // DataTable dos casos, com as colunas GridCol_* da grade e as chaves e valores originais
    public DataTable Partidas { get; private set; } = null;   // DataTable das partidas, com as colunas GridCol_* da prévia e a pendência

    public DateTime Data_Inicial { get; private set; } = DateTime.MinValue;   // período da conferência
    public DateTime Data_Final { get; private set; } = DateTime.MinValue;
    public int Avulsos_Quantidade { get; private set; } = 0;     // avulsos do período, informados pela procedure
    public decimal Avulsos_Valor { get; private set; } = 0.0M;         // valor deles

    public List<string> Contas_Sem_Conta_Contabil { get; private set; } = new List<string>();   // rótulos das contas bancárias sem conta contábil
    public int Partidas_Conta_Padrao { get; private set; } = 0;     // partidas que caíram na conta padrão dos parâmetros contábeis
    public int Partidas_Sem_Historico { get; private set; } = 0;     // partidas sem o código de histórico dos parâmetros contábeis
    public Dictionary<string, int> Pendencias { get; private set; } = new Dictionary<string, int>();   // pendência → quantidade de partidas (não exportáveis)
    public int Movimentos { get; private set; } = 0;     // lotes (movimentos) no período escolhido

    // Último leiaute gerado ou lido da configuração.
    public eLeiaute Leiaute { get; set; } = eLeiaute.Dominio_Separador;

    public string Dominio_Codigo_Empresa { get; set; } = string.Empty;         // código da empresa no Domínio
    public string Dominio_Usuario { get; set; } = string.Empty;         // usuário do Domínio nos lançamentos
    public bool Data_Pela_Emissao { get; set; } = false;                // exportar pela data de emissão do título em vez da do movimento

    // Arquivos do último Gerar_Extrato, um por conta.
    public List<string> Arquivos_Gerados { get; private set; } = new List<string>();
    #endregion

    #region "Construtores da classe"
    public Exportacao_Contabil(clsSessao objSessao) : base(objSessao) { }
    public Exportacao_Contabil(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
    public Exportacao_Contabil(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
    #endregion

    #region "Contas e parâmetros"
    /// <summary>
    /// Carrega as contas do usuário, todas desmarcadas, e marca a da conta
    /// bancária escolhida na janela do extrato.
    /// </summary>
    public Exception Carregar_Contas(int iConta_Marcada_ID)
    {
      Exception objRetorno;
      Stored_Procedure objSP;
      DataTable dtContas;

      try
      {
        if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
        {
          objRetorno = new MensagemInformativa_Exception("Não há conexão aberta para carregar as contas.");
          goto L_Final;
        }

        objSP = new Stored_Procedure("sp_Negocios_Exportacao_Contabil_Contas");
        objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, myUsuario?.ID ?? string.Empty);
        myConexao.Carregar_Stored_Procedure(objSP);

        dtContas = objSP.Retorno_DataSet.Tables[0];

        // GridCol_Exportar, a coluna marcável no DataGrid.
        dtContas.Columns["GridCol_Exportar"].ReadOnly = false;

        foreach (DataRow drConta in dtContas.Rows)
        {
          drConta["GridCol_Exportar"] = Convert.ToInt32(drConta["GridCol_Conta_ID"]) == iConta_Marcada_ID;
        }

        dtContas.AcceptChanges();

        Contas = dtContas;

        objRetorno = null;
      }
      catch (Exception objException) { objRetorno = objException; }

    L_Final:
      return objRetorno;
    }

    // IDs das contas marcadas, na ordem da grade.
    public List<int> Contas_Marcadas()
    {
      List<int> ids = new List<int>();

      if (Contas == null) return ids;

      foreach (DataRow drConta in Contas.Rows)
      {
        if (drConta["GridCol_Exportar"] != DBNull.Value && Convert.ToBoolean(drConta["GridCol_Exportar"]))
          ids.Add(Convert.ToInt32(drConta["GridCol_Conta_ID"]));
      }

      return ids;
    }

    /// <summary>
    /// Carrega os casos parametrizáveis: o texto de cada caso, o valor atual
    /// da conta e do código de histórico, e (vazio, quando o caso não tem
    /// conta) a chave e o valor da conta.
    /// </summary>
    public Exception Carregar_Parametros()
    {
      Exception objRetorno;
      DataTable dtParametros;
      string sConta;

      try
      {
        if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
        {
          objRetorno = new MensagemInformativa_Exception("Não há conexão aberta para carregar os parâmetros contábeis.");
          goto L_Final;
        }

        dtParametros = new DataTable("Parametros");
        dtParametros.Columns.Add("GridCol_Caso", typeof(string));
        dtParametros.Columns.Add("GridCol_Conta", typeof(string));
        dtParametros.Columns.Add("GridCol_Historico", typeof(string));
        dtParametros.Columns.Add("GridCol_Explicacao", typeof(string));
        dtParametros.Columns.Add("Chave_Conta", typeof(string));
        dtParametros.Columns.Add("Chave_Historico", typeof(string));
        dtParametros.Columns.Add("Conta_Original", typeof(string));
        dtParametros.Columns.Add("Historico_Original", typeof(string));

        foreach (string[] arrCaso in myCasos)
        {
          // A case with an empty account key reads no account parameter and keeps the account
          // empty, so only its history code is ever editable.
          sConta = arrCaso[1].Length == 0 ? string.Empty : clsParametro.Pegar(myConexao, arrCaso[1]).Valor.Trim();
          string sHistorico = clsParametro.Pegar(myConexao, arrCaso[2]).Valor.Trim();

          // The original values are stored next to the editable ones so Parametros_Alterados and
          // Gravar_Parametros can compare trimmed text without touching the database again.
          dtParametros.Rows.Add(new object[] { arrCaso[0], sConta, sHistorico, arrCaso[3], arrCaso[1], arrCaso[2], sConta, sHistorico });
        }

        dtParametros.AcceptChanges();

        Parametros = dtParametros;

        objRetorno = null;
      }
      catch (Exception objException) { objRetorno = objException; }

    L_Final:
      return objRetorno;
    }

    /// <summary>Há algo alterado na grade que ainda não foi gravado?</summary>
    public bool Parametros_Alterados()
    {
      if (Parametros == null) return false;

      foreach (DataRow drCaso in Parametros.Rows)
      {
        if (_Texto(drCaso["GridCol_Conta"]) != _Texto(drCaso["Conta_Original"])) return true;
        if (_Texto(drCaso["GridCol_Historico"]) != _Texto(drCaso["Historico_Original"])) return true;
      }

      return false;
    }

    // Grava os casos alterados na grade; a conta só é gravada quando o caso tem conta.
    public Exception Gravar_Parametros(string sFonte)
    {
      Exception objRetorno;
      List<string[]> lstAlteracoes;
      bool bTransacao;

      try
      {
        if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
        {
          objRetorno = new MensagemInformativa_Exception("Não há conexão aberta para gravar os parâmetros contábeis.");
          goto L_Final;
        }

        // Nothing changed means no transaction and no security event; the call still returns
        // success.
        if (Parametros == null || !Parametros_Alterados()) { objRetorno = null; goto L_Final; }

        // Validação de tudo antes de tocar no banco: nenhum valor pode passar
        // de 20 caracteres, e nenhum dos dois é obrigatório.
        lstAlteracoes = new List<string[]>();
        foreach (DataRow drCaso in Parametros.Rows)
        {
          string sCaso = drCaso["GridCol_Caso"].ToString();
          string sConta = _Texto(drCaso["GridCol_Conta"]);

          if (sConta.Length > cntTamanho_Codigo)
          {
            objRetorno = new MensagemInformativa_Exception(string.Format(
              "A conta contábil de \"{0}\" passa de {1} caracteres.", sCaso, cntTamanho_Codigo));
            goto L_Final;
          }

          string sHistorico = _Texto(drCaso["GridCol_Historico"]);
          if (sHistorico.Length > cntTamanho_Codigo)
          {
            objRetorno = new MensagemInformativa_Exception(string.Format(
              "O código de histórico de \"{0}\" passa de {1} caracteres.", sCaso, cntTamanho_Codigo));
            goto L_Final;
          }

          // The account is recorded only when the case has an account key; the transfer case, with
          // an empty key, never writes an account parameter even if the grid cell was edited.
          if (drCaso["Chave_Conta"].ToString().Length > 0 && sConta != _Texto(drCaso["Conta_Original"]))
            lstAlteracoes.Add(new string[] { drCaso["Chave_Conta"].ToString(), sCaso + " (conta contábil)", _Texto(drCaso["Conta_Original"]), sConta });

          if (sHistorico != _Texto(drCaso["Historico_Original"]))
            lstAlteracoes.Add(new string[] { drCaso["Chave_Historico"].ToString(), sCaso + " (histórico)", _Texto(drCaso["Historico_Original"]), sHistorico });
        }

        // Parâmetro global; cada gravação vira evento de segurança, tudo
        // numa transação.
        bTransacao = false;
        try
        {
          myConexao.Transacao_Begin();
          bTransacao = true;

          // Each altered value is saved and logged inside the same transaction, so a failure in
          // any save or event rolls back every change in the batch.
          foreach (string[] arrAlteracao in lstAlteracoes)
          {
            clsParametro objParametro = new clsParametro(mySessao, myConexao);
            objParametro.ID = arrAlteracao[0];
            objParametro.Tipo = "S";
            objParametro.Descricao = "Exportação contábil: " + arrAlteracao[1];
            objParametro.Valor = arrAlteracao[3];
            objParametro.Salvar();

            List<KeyValuePair<string, string>> llValores = new List<KeyValuePair<string, string>>()
            {
              new KeyValuePair<string, string>("Parametro", arrAlteracao[0]),
              new KeyValuePair<string, string>("Caso", arrAlteracao[1]),
              new KeyValuePair<string, string>("Antes", arrAlteracao[2]),
              new KeyValuePair<string, string>("Depois", arrAlteracao[3]),
            };
            GlobalUtil.Seguranca.Registrar_Evento(myConexao,
              eEventos.Seguranca_Parametro_Alterado,
              sFonte,
              arrAlteracao[0],
              arrAlteracao[0],
              "Integração contábil alterada: " + arrAlteracao[1],
              null,
              llValores.ToArray());
          }

          myConexao.Transacao_Commit();
          bTransacao = false;
        }
        catch
        {
          // O helper só desfaz a transação que ele mesmo abriu.
          if (bTransacao) myConexao.Transacao_Rollback();
          // Rethrowing hands the error to the outer catch, which returns it; the grid originals
          // stay untouched, so the changes still count as pending.
          throw;
        }

        // Fecha as alterações: gravado é o novo original.
        foreach (DataRow drCaso in Parametros.Rows)
        {
          // Trimmed values become the new originals, so a value typed with surrounding spaces does
          // not show as changed again after saving.
          drCaso["GridCol_Conta"] = _Texto(drCaso["GridCol_Conta"]);
          drCaso["GridCol_Historico"] = _Texto(drCaso["GridCol_Historico"]);
          drCaso["Conta_Original"] = drCaso["GridCol_Conta"];
          drCaso["Historico_Original"] = drCaso["GridCol_Historico"];
        }
        Parametros.AcceptChanges();

        objRetorno = null;
      }
      catch (Exception objException) { objRetorno = objException; }

    L_Final:
      return objRetorno;
    }
    #endregion

    #region "Conferência — as partidas do período"
    /// <summary>
    /// Carrega as partidas do período nas contas marcadas, com os avulsos e
    /// as contas bancárias sem conta contábil.
    /// </summary>
    public Exception Conferir(DateTime dData_Inicial, DateTime dData_Final)
    {
      Exception objRetorno;
      Stored_Procedure objSP;
      DataTable dtBruto;

      try
      {
        if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
        {
          objRetorno = new MensagemInformativa_Exception("Não há conexão aberta para conferir a exportação.");
          goto L_Final;
        }

        List<int> lstContas = Contas_Marcadas();
        if (lstContas.Count == 0) { objRetorno = new MensagemInformativa_Exception("Marque ao menos uma conta para exportar."); goto L_Final; }

        if (dData_Inicial == DateTime.MinValue || dData_Final == DateTime.MinValue) { objRetorno = new MensagemInformativa_Exception("Informe o período da exportação."); goto L_Final; }
        if (dData_Final.Date < dData_Inicial.Date) { objRetorno = new MensagemInformativa_Exception("A data final do período é anterior à inicial."); goto L_Final; }

        objSP = new Stored_Procedure("sp_Negocios_Exportacao_Contabil_Carregar");
        objSP.Adicionar_Parametro("@Contas", SqlDbType.NVarChar, string.Join(",", lstContas));
        objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial.Date);
        objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final.Date);
        objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, myUsuario?.ID ?? string.Empty);
        myConexao.Carregar_Stored_Procedure(objSP);

        dtBruto = objSP.Retorno_DataSet.Tables[0];
        DataRow drAvulsos = objSP.Retorno_DataSet.Tables[1].Rows[0];

        Data_Inicial = dData_Inicial.Date;
        Data_Final = dData_Final.Date;

        Avulsos_Quantidade = Convert.ToInt32(drAvulsos["Quantidade"]);
        Avulsos_Valor = Convert.ToDecimal(drAvulsos["Valor"]);

        Contas_Sem_Conta_Contabil = new List<string>();
        foreach (DataRow drConta in objSP.Retorno_DataSet.Tables[2].Rows)
          Contas_Sem_Conta_Contabil.Add(drConta["Rotulo"].ToString());

        Partidas = _Montar_Partidas(dtBruto);

        objRetorno = null;
      }
      catch (Exception objException) { objRetorno = objException; }

    L_Final:
      return objRetorno;
    }

    /// <summary>
    /// Monta a prévia das partidas: numera os lotes pela coluna Lote, resolve
    /// o complemento e a pendência de cada partida e conta as pendências.
    /// </summary>
    private DataTable _Montar_Partidas(DataTable dtOrigem)
    {
      DataTable dtExportar = new DataTable("Partidas");
      dtExportar.Columns.Add("GridCol_Lote", typeof(int));
      dtExportar.Columns.Add("GridCol_Data", typeof(DateTime));
      dtExportar.Columns.Add("GridCol_Data_Emissao", typeof(DateTime));
      dtExportar.Columns.Add("GridCol_Conta_Bancaria", typeof(string));
      dtExportar.Columns.Add("GridCol_Tipo", typeof(string));
      dtExportar.Columns.Add("GridCol_Conta_Debito", typeof(string));
      dtExportar.Columns.Add("GridCol_Conta_Credito", typeof(string));
      dtExportar.Columns.Add("GridCol_Valor", typeof(decimal));
      dtExportar.Columns.Add("GridCol_Historico", typeof(string));
      dtExportar.Columns.Add("GridCol_Complemento", typeof(string));
      dtExportar.Columns.Add("GridCol_Origem_Conta", typeof(string));
      dtExportar.Columns.Add("GridCol_Documento", typeof(string));
      dtExportar.Columns.Add("GridCol_Nome", typeof(string));
      dtExportar.Columns.Add("GridCol_Pendencia", typeof(string));
      dtExportar.Columns.Add("GridCol_Pkey", typeof(string));

      Dictionary<int, string> dicContaContabil = new Dictionary<int, string>();
      Dictionary<int, string> dicRotulos = new Dictionary<int, string>();
      if (Contas != null)
      {
        foreach (DataRow drConta in Contas.Rows)
        {
          int iConta = Convert.ToInt32(drConta["GridCol_Conta_ID"]);
          dicContaContabil[iConta] = _Texto(drConta["GridCol_Conta_Contabil"]);
          dicRotulos[iConta] = drConta["GridCol_Conta"].ToString();
        }
      }

      Pendencias = new Dictionary<string, int>();
      Partidas_Conta_Padrao = 0;
      Partidas_Sem_Historico = 0;

      int iLote = 0;
      object objLote_Anterior = null;
      foreach (DataRow drOrigem in dtOrigem.Rows)
      {
        // Lot numbers restart at 1 and grow each time the Lote column changes between consecutive
        // rows, so rows of the same lot must arrive together; for example, lots 57, 57, 90, 57
        // give numbers 1, 1, 2, 3.
        if (objLote_Anterior == null || !objLote_Anterior.Equals(drOrigem["Lote"]))
        {
          iLote++;
          objLote_Anterior = drOrigem["Lote"];
        }

        int iConta = Convert.ToInt32(drOrigem["Conta_ID"]);
        // An account missing from the loaded grid is treated as having no accounting account,
        // which makes the posting pending unless both sides are already filled.
        dicContaContabil.TryGetValue(iConta, out string sContaContabil); sContaContabil = sContaContabil ?? string.Empty;

        string sTipo = drOrigem["Tipo"].ToString();
        string sOrigem = drOrigem["Origem_Conta"].ToString();
        string sDebito = _Texto(drOrigem["Conta_Debito"]);
        string sCredito = _Texto(drOrigem["Conta_Credito"]);
        string sHistorico = _Texto(drOrigem["Historico_Codigo"]);
        DateTime dData = Convert.ToDateTime(drOrigem["Data_Movimento"]);

        string sComplemento = _Complemento(drOrigem, dData);
        string sPendencia = _Pendencia(sTipo, sOrigem, sDebito, sCredito, sContaContabil);

        if (sPendencia.Length > 0)
        {
          // Counts each distinct pendency text; any entry here blocks generation in
          // Validar_Geracao.
          Pendencias.TryGetValue(sPendencia, out int iQtd); Pendencias[sPendencia] = iQtd + 1;
        }
        if (sOrigem == "Padrão") Partidas_Conta_Padrao++;
        if (sHistorico.Length == 0) Partidas_Sem_Historico++;

        dicRotulos.TryGetValue(iConta, out string sRotulo);
        dtExportar.Rows.Add(new object[] {
          iLote,
          dData,
          Convert.ToDateTime(drOrigem["Data_Emissao"]),
          sRotulo ?? string.Empty,
          sTipo,
          sDebito,
          sCredito,
          Convert.ToDecimal(drOrigem["Valor"]),
          sHistorico,
          sComplemento,
          sOrigem,
          _Texto(drOrigem["Documento"]),
          _Texto(drOrigem["Titulo_Nome"]),
          sPendencia,
          _Texto(drOrigem["bamo_pkey"]) });
      }

      // The lot count equals the last lot number, so on an empty period it stays 0.
      Movimentos = iLote;
      dtExportar.AcceptChanges();
      return dtExportar;
    }

    /// <summary>
    /// O histórico complementar: o texto do extrato nas transferências; nos
    /// demais, o modelo do título resolvido, ou o texto do extrato se ele
    /// ficar vazio.
    /// </summary>
    private static string _Complemento(DataRow drOrigem, DateTime dData)
    {
      string sExtrato = _Texto(drOrigem["Historico_Extrato"]);
      // Transfers always use the statement text, even when it is empty, and never the title
      // template.
      if (drOrigem["Tipo"].ToString() == "Transferência") return sExtrato;

      string sComplemento = Historico_Financeiro.Resolver(
        drOrigem["Historico_Modelo"].ToString(), _Texto(drOrigem["Documento"]), _Texto(drOrigem["Titulo_Descricao"]),
        _Texto(drOrigem["Titulo_Nome"]), _Texto(drOrigem["Titulo_Codigo_Ano"]), dData);

      // A template that resolves to empty text falls back to the statement text.
      return sComplemento.Length > 0 ? sComplemento : sExtrato;
    }

    /// <summary>
    /// A pendência da partida: vazia quando débito e crédito estão
    /// preenchidos; senão, o motivo da conta que falta.
    /// </summary>
    private static string _Pendencia(string sTipo, string sOrigem_Conta, string sDebito, string sCredito, string sConta_Banco)
    {
      // A posting with both sides filled is never pending, even when the bank account itself has
      // no accounting account.
      if (sDebito.Length > 0 && sCredito.Length > 0) return string.Empty;
      // A missing bank accounting account is reported before the type-specific reason, except for
      // discounts, whose sides come from the title and the parameters, not from the bank.
      if (sConta_Banco.Length == 0 && sTipo != "Desconto") return "Conta bancária sem conta contábil no cadastro";

      switch (sTipo)
      {
        case "Transferência": return "A outra conta da transferência não tem conta contábil no cadastro";
        case "Juros": return "Conta de juros vazia nos parâmetros contábeis";
        case "Multa": return "Conta de multa vazia nos parâmetros contábeis";
        case "Desconto": return sOrigem_Conta == "Parâmetro" ? "Conta de desconto obtido vazia nos parâmetros contábeis" : "Conta do título vazia no desconto";
        case "Pagamento": return "Conta padrão de pagamento vazia nos parâmetros contábeis";
        // Any type not listed above, including receipts, reports the default receipt account.
        default: return "Conta padrão de recebimento vazia nos parâmetros contábeis";
      }
    }

    /// <summary>
    /// Totais por tipo de partida que tem: tipo, quantidade e valor.
    /// </summary>
    public List<Tuple<string, int, decimal>> Resumo_Por_Tipo()
    {
      List<Tuple<string, int, decimal>> lst = new List<Tuple<string, int, decimal>>();
      if (Partidas == null) return lst;

      // The fixed list sets the summary order, and types missing from it never appear in the
      // summary; a type with no postings is skipped.
      string[] arrTipos = new string[] { "Pagamento", "Recebimento", "Transferência", "Juros", "Multa", "Desconto" };
      foreach (string sTipo in arrTipos)
      {
        // The type names come from the fixed list above, so the quote in the filter text is never
        // broken.
        DataRow[] drs = Partidas.Select("GridCol_Tipo = '" + sTipo + "'");
        if (drs.Length == 0) continue;

        lst.Add(new Tuple<string, int, decimal>(sTipo, drs.Length, drs.Sum(r => Convert.ToDecimal(r["GridCol_Valor"]))));
      }

      return lst;
    }
    #endregion

    #region "Leiaute"
    /// <summary>
    /// É o leiaute do extrato em separado, um arquivo por conta?
    /// </summary>
    public static bool Eh_Extrato(eLeiaute Leiaute)
    {
      return Leiaute == eLeiaute.OFX;
    }

    public static List<KeyValuePair<eLeiaute, string>> Leiautes()
    {
      return new List<KeyValuePair<eLeiaute, string>>()
      {
        new KeyValuePair<eLeiaute, string>(eLeiaute.Dominio_Separador, "Domínio – leiaute com separador"),
        new KeyValuePair<eLeiaute, string>(eLeiaute.Dominio_Fixo, "Domínio – leiaute fixo (formato anterior)"),
        new KeyValuePair<eLeiaute, string>(eLeiaute.CSV_Alterdata, "CSV de lançamentos (padrão Alterdata)"),
        new KeyValuePair<eLeiaute, string>(eLeiaute.OFX, "OFX do extrato bancário"),
      };
    }

    public static string Nome_Leiaute(eLeiaute Leiaute)
    {
      foreach (KeyValuePair<eLeiaute, string> kvLeiaute in Leiautes())
      {
        if (kvLeiaute.Key == Leiaute) return kvLeiaute.Value;
      }

      return Leiaute.ToString();
    }
    #endregion

    #region "Geração do lançamento do período"
    /// <summary>
    /// Carrega os parâmetros contábeis gravados por último: o código da
    /// empresa (ou vazio, pelo apelido da filial), o usuário do Domínio, a
    /// data de emissão e o leiaute.
    /// </summary>
    public Exception Carregar_Configuracao()
    {
      Exception objRetorno;

      try
      {
        if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
        {
          objRetorno = new MensagemInformativa_Exception("Não há conexão aberta para carregar a configuração da exportação.");
          goto L_Final;
        }

        clsFilial objFilial = GlobalUtil.Logon.Filial_Atual;

        string sCodigo = clsParametro.Pegar(myConexao, cntParametro_Codigo_Empresa, objFilial).Valor.Trim();
        // The stored text "APELIDO", in any case, maps to an empty code, which means the company
        // is found by the branch nickname.
        Dominio_Codigo_Empresa = sCodigo.ToUpperInvariant() == "APELIDO" ? string.Empty : sCodigo;

        Dominio_Usuario = clsParametro.Pegar(myConexao, cntParametro_Usuario, objFilial).Valor.Trim();

        Data_Pela_Emissao = clsParametro.Pegar(myConexao, cntParametro_Data_Emissao).Valor.Trim() == "1";

        // A stored layout that is not a number or not a defined enum value is ignored, keeping the
        // current layout or inferring it below.
        if (int.TryParse(clsParametro.Pegar(myConexao, cntParametro_Leiaute, objFilial).Valor.Trim(), out int iLeiaute)
            && Enum.IsDefined(typeof(eLeiaute), iLeiaute))
        {
          Leiaute = (eLeiaute)iLeiaute;
        }
        else if (Dominio_Codigo_Empresa.Length > 0)
        {
          // Sem leiaute gravado: quem já tem código fixo usava o de tamanho
          // fixo.
          Leiaute = eLeiaute.Dominio_Fixo;
        }

        objRetorno = null;
      }
      catch (Exception objException) { objRetorno = objException; }

    L_Final:
      return objRetorno;
    }

    /// <summary>Nome de arquivo sugerido para cada leiaute de lançamentos.</summary>
    public string Nome_Arquivo_Sugerido(eLeiaute Leiaute)
    {
      // The fixed layout names the file after the company code, or "DOMINIO" when the code is
      // empty; the other layouts put the conferred period in the name, as in
      // Dominio_Lancamentos_20240101_20240131.txt.
      if (Leiaute == eLeiaute.Dominio_Fixo) return (Dominio_Codigo_Empresa.Length > 0 ? Dominio_Codigo_Empresa : "DOMINIO") + ".TXT";
      if (Leiaute == eLeiaute.CSV_Alterdata) return string.Format("Lancamentos_Alterdata_{0:yyyyMMdd}_{1:yyyyMMdd}.txt", Data_Inicial, Data_Final);
      return string.Format("Dominio_Lancamentos_{0:yyyyMMdd}_{1:yyyyMMdd}.txt", Data_Inicial, Data_Final);
    }

    /// <summary>
    /// Monta os lançamentos de cada partida para o leiaute escolhido.
    /// A data de emissão só vale nos leiautes do Domínio, e a transferência
    /// sai sempre com a data do movimento.
    /// </summary>
    public List<clsLancamento_Contabil> Montar_Lancamentos(eLeiaute Leiaute)
    {
      List<clsLancamento_Contabil> lst = new List<clsLancamento_Contabil>();
      if (Partidas == null) return lst;

      foreach (DataRow drPartida in Partidas.Rows)
      {
        // Only the two Domínio layouts can use the issue date; the CSV always takes the movement
        // date.
        bool bNoSeparador = Leiaute == eLeiaute.Dominio_Separador || Leiaute == eLeiaute.Dominio_Fixo;
        bool bTemEmissao = bNoSeparador && Data_Pela_Emissao && drPartida["GridCol_Tipo"].ToString() != "Transferência";

        lst.Add(new clsLancamento_Contabil()
        {
          Data = Convert.ToDateTime(bTemEmissao ? drPartida["GridCol_Data_Emissao"] : drPartida["GridCol_Data"]).Date,
          Conta_Debito = _Texto(drPartida["GridCol_Conta_Debito"]),
          Conta_Credito = _Texto(drPartida["GridCol_Conta_Credito"]),
          Valor = Convert.ToDecimal(drPartida["GridCol_Valor"]),
          Historico_Codigo = _Texto(drPartida["GridCol_Historico"]),
          Complemento = _Texto(drPartida["GridCol_Complemento"]),
          Documento = _Texto(drPartida["GridCol_Documento"]),
        });
      }

      return lst;
    }

    /// <summary>Avisos que impedem gerar, um deles por linha no resultado.</summary>
    public List<string> Validar_Geracao(eLeiaute Leiaute)
    {
      List<string> lst = new List<string>();

      // The statement layout reads its own movements, so it needs only a marked account and skips
      // the posting checks.
      if (Eh_Extrato(Leiaute))
      {
        if (Contas_Marcadas().Count == 0) lst.Add("Marque ao menos uma conta para exportar.");
        return lst;
      }

      if (Partidas == null || Partidas.Rows.Count == 0)
      {
        lst.Add("Não há lançamentos para exportar no período e nas contas escolhidas.");
        return lst;
      }

      // Any pendency or bank account without an accounting account blocks the whole file; pendent
      // postings are not left out one by one.
      if (Contas_Sem_Conta_Contabil.Count > 0 || Pendencias.Count > 0)
        lst.Add("Há lançamentos com pendência (veja o painel de conferência e a coluna Pendência da prévia).");

      string sCNPJ = GlobalUtil.Logon.Filial_Atual == null ? string.Empty : GlobalUtil.Logon.Filial_Atual.CNPJ;
      // The CSV layout does not need the branch CNPJ; both Domínio layouts do.
      if (Leiaute != eLeiaute.CSV_Alterdata && string.IsNullOrWhiteSpace(sCNPJ))
        lst.Add("A filial logada não tem CNPJ no cadastro, e o Domínio identifica a empresa por ele.");

      if (Leiaute == eLeiaute.Dominio_Fixo)
        lst.AddRange(clsDominio_Fixo.Validar(Dominio_Codigo_Empresa, Montar_Lancamentos(Leiaute)));

      return lst;
    }

    /// <summary>
    /// Gera o arquivo no leiaute escolhido e registra a geração em log.
    /// O código escolhido e o leiaute viram parâmetro por filial, o período
    /// e as contas vão no histórico do evento.
    /// </summary>
    public Exception Gerar(eLeiaute Leiaute, string sArquivo, string sFonte)
    {
      Exception objRetorno;
      List<string> lstAvisos;
      List<clsLancamento_Contabil> lstLancamentos;
      string sCNPJ, sTexto;
      bool bTransacao;

      try
      {
        if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
        {
          objRetorno = new MensagemInformativa_Exception("Não há conexão aberta para gerar a exportação.");
          goto L_Final;
        }

        // Normaliza o que veio da tela antes de validar.
        Dominio_Codigo_Empresa = (Dominio_Codigo_Empresa ?? string.Empty).Trim();
        // The Domínio user is saved and written upper-case, so "abc " is stored as "ABC".
        Dominio_Usuario = (Dominio_Usuario ?? string.Empty).Trim().ToUpperInvariant();

        // Validation runs on the normalized code, because the fixed-layout checks read
        // Dominio_Codigo_Empresa.
        lstAvisos = Validar_Geracao(Leiaute);
        if (lstAvisos.Count > 0)
        {
          objRetorno = new MensagemInformativa_Exception("O arquivo não foi gerado:\r\n" + string.Join("\r\n", lstAvisos));
          goto L_Final;
        }

        // Checked after validation so that the statement layout, which passes validation with any
        // marked account, is still refused here.
        if (Eh_Extrato(Leiaute))
        {
          objRetorno = new MensagemInformativa_Exception("O OFX é gerado por Gerar_Extrato, um arquivo por conta.");
          goto L_Final;
        }

        lstLancamentos = Montar_Lancamentos(Leiaute);
        sCNPJ = GlobalUtil.Logon.Filial_Atual == null ? string.Empty : GlobalUtil.Logon.Filial_Atual.CNPJ;

        switch (Leiaute)
        {
          case eLeiaute.Dominio_Fixo:
            sTexto = clsDominio_Fixo.Gerar(Dominio_Codigo_Empresa, sCNPJ, Data_Inicial, Data_Final, lstLancamentos, Dominio_Usuario);
            break;
          case eLeiaute.CSV_Alterdata:
            sTexto = clsCSV_Alterdata.Gerar(lstLancamentos);
            break;
          default:
            sTexto = clsDominio_Separador.Gerar(sCNPJ, lstLancamentos, Dominio_Usuario);
            break;
        }

        // The file is written before the transaction; if saving the parameters or the event fails,
        // the file stays on disk with no log entry.
        File.WriteAllText(sArquivo, sTexto, Encoding.GetEncoding(1252));

        bTransacao = false;
        try
        {
          myConexao.Transacao_Begin();
          bTransacao = true;

          // Os parâmetros vão antes do log.
          clsFilial objFilial = GlobalUtil.Logon.Filial_Atual;
          // The parameters are saved before the event, so the logged layout and code are the ones
          // just stored; a failed event rolls them back too.
          _Gravar_Parametro(cntParametro_Codigo_Empresa, objFilial, Dominio_Codigo_Empresa,
            "Código da empresa no Domínio (exportação contábil)");
          _Gravar_Parametro(cntParametro_Usuario, objFilial, Dominio_Usuario,
            "Usuário do Domínio nos lançamentos (exportação contábil)");
          _Gravar_Parametro(cntParametro_Data_Emissao, null, Data_Pela_Emissao ? "1" : "0",
            "Exportação para o Domínio com a data de emissão do título");
          _Gravar_Parametro(cntParametro_Leiaute, objFilial, ((int)Leiaute).ToString(),
            "Último leiaute da exportação contábil do extrato");
          // The property changes only after the saves succeed inside the transaction.
          this.Leiaute = Leiaute;

          string sLeiaute = Nome_Leiaute(Leiaute);
          // The total adds the values of every posting exactly as written to the file, with two
          // decimals in the log.
          decimal dTotal = lstLancamentos.Sum(l => l.Valor);
          List<KeyValuePair<string, string>> llValores = new List<KeyValuePair<string, string>>()
          {
            new KeyValuePair<string, string>("Leiaute", sLeiaute),
            new KeyValuePair<string, string>("Periodo", string.Format("{0:dd/MM/yyyy} a {1:dd/MM/yyyy}", Data_Inicial, Data_Final)),
            new KeyValuePair<string, string>("Contas", string.Join(", ", Contas_Marcadas())),
            new KeyValuePair<string, string>("Movimentos", Movimentos.ToString()),
            new KeyValuePair<string, string>("Lancamentos", lstLancamentos.Count.ToString()),
            new KeyValuePair<string, string>("Valor_Total", dTotal.ToString("N2")),
            new KeyValuePair<string, string>("Data_Pela_Emissao", Data_Pela_Emissao ? "Sim" : "Não"),
            new KeyValuePair<string, string>("Arquivo", sArquivo),
          };

          GlobalUtil.Seguranca.Registrar_Evento(myConexao,
            eEventos.Financeiro_Exportacao_Contabil_Gerada,
            sFonte,
            Path.GetFileName(sArquivo),
            string.Format("{0:yyyyMMdd}-{1:yyyyMMdd}", Data_Inicial, Data_Final),
            "Exportação contábil gerada: " + sLeiaute,
            null,
            llValores.ToArray());

          myConexao.Transacao_Commit();
          bTransacao = false;
        }
        catch
        {
          // O helper só desfaz a transação que ele mesmo abriu.
          if (bTransacao) myConexao.Transacao_Rollback();
          throw;
        }

        objRetorno = null;
      }
      catch (Exception objException) { objRetorno = objException; }

    L_Final:
      return objRetorno;
    }

    /// <summary>
    /// Gera um arquivo OFX por conta marcada, na pasta escolhida, e registra
    /// a geração em log.
    /// </summary>
    public Exception Gerar_Extrato(string sPasta, DateTime dData_Inicial, DateTime dData_Final, string sFonte)
    {
      Exception objRetorno;
      Stored_Procedure objSP;
      DataTable dtContas;
      DataTable dtMovimentos;
      string sArquivo;
      int iLancamentos;
      bool bTransacao;

      try
      {
        // Cleared first, so after an early return the list never shows files from an earlier run.
        Arquivos_Gerados = new List<string>();

        if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
        {
          objRetorno = new MensagemInformativa_Exception("Não há conexão aberta para gerar o extrato.");
          goto L_Final;
        }

        List<int> lstContas = Contas_Marcadas();
        if (lstContas.Count == 0) { objRetorno = new MensagemInformativa_Exception("Marque ao menos uma conta para exportar."); goto L_Final; }

        // Unlike Conferir, this does not reject MinValue dates; it only checks the order.
        if (dData_Final.Date < dData_Inicial.Date) { objRetorno = new MensagemInformativa_Exception("A data final do período é anterior à inicial."); goto L_Final; }
        if (!Directory.Exists(sPasta)) { objRetorno = new MensagemInformativa_Exception("A pasta " + sPasta + " não existe."); goto L_Final; }

        objSP = new Stored_Procedure("sp_Negocios_Exportacao_Contabil_Extrato");
        objSP.Adicionar_Parametro("@Contas", SqlDbType.NVarChar, string.Join(",", lstContas));
        objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial.Date);
        objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final.Date);
        objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, myUsuario?.ID ?? string.Empty);
        myConexao.Carregar_Stored_Procedure(objSP);

        dtContas = objSP.Retorno_DataSet.Tables[0];
        dtMovimentos = objSP.Retorno_DataSet.Tables[1];

        // Total de lançamentos exportados; o FITID de cada um é o contador
        // que vem da procedure.
        iLancamentos = 0;
        foreach (DataRow drConta in dtContas.Rows)
        {
          int iConta = Convert.ToInt32(drConta["Conta_ID"]);
          string sBanco = _Texto(drConta["Banco_Codigo"]);
          string sAgencia = _Texto(drConta["Agencia"]);
          string sConta = _Texto(drConta["Conta"]);

          clsBANKACCTFROM objCabecalho = new clsBANKACCTFROM()
          {
            BANKID = sBanco,
            ACCTID = sConta,
            ACCTTYPE = clsBANKACCTFROM.eACCTTYPE.CHECKING,   // conta bancária do cadastro não tem tipo
          };

          List<clsSTMTTRN> lstMovimentos = new List<clsSTMTTRN>();
          // Conta_ID is an integer from the procedure, so the filter text is a plain number.
          foreach (DataRow drMovimento in dtMovimentos.Select(string.Format("Conta_ID = {0}", iConta)))
          {
            decimal dValor = Convert.ToDecimal(drMovimento["Valor"]);

            lstMovimentos.Add(new clsSTMTTRN()
            {
              TRNTYPE = dValor < 0 ? clsSTMTTRN.eTRNTYPE.DEBIT : clsSTMTTRN.eTRNTYPE.CREDIT,
              DTPOSTED = Convert.ToDateTime(drMovimento["Data"]),
              TRNAMT = dValor,
              FITID = drMovimento["Contador"].ToString(),
              CHECKNUM = _Texto(drMovimento["Documento"]),
              MEMO = _Texto(drMovimento["Historico"]),
            });
          }

          string sTexto = clsOFX_Escrita.Gerar(objCabecalho, sAgencia, dData_Inicial, dData_Final,
            lstMovimentos, Convert.ToDecimal(drConta["Saldo_Compensado"]));

          // The bank, agency and account are joined and cleaned for the file name, so two accounts
          // with the same three values in the same period write to the same file and the second
          // overwrites the first.
          sArquivo = Path.Combine(sPasta, string.Format("Extrato_{0}_{1:yyyyMMdd}_{2:yyyyMMdd}.ofx",
            _Nome_Arquivo(sBanco + "_" + sAgencia + "_" + sConta), dData_Inicial, dData_Final));
          // Each file is written as soon as it is built; a failure on a later account leaves the
          // earlier files on disk with no event logged.
          File.WriteAllText(sArquivo, sTexto, Encoding.GetEncoding(1252));

          Arquivos_Gerados.Add(sArquivo);
          iLancamentos += lstMovimentos.Count;
        }

        bTransacao = false;
        try
        {
          myConexao.Transacao_Begin();
          bTransacao = true;

          // O parâmetro vai antes do log, como na geração dos lançamentos.
          _Gravar_Parametro(cntParametro_Leiaute, GlobalUtil.Logon.Filial_Atual, ((int)eLeiaute.OFX).ToString(),
            "Último leiaute da exportação contábil do extrato");
          Leiaute = eLeiaute.OFX;

          List<KeyValuePair<string, string>> llValores = new List<KeyValuePair<string, string>>()
          {
            new KeyValuePair<string, string>("Leiaute", Nome_Leiaute(eLeiaute.OFX)),
            new KeyValuePair<string, string>("Periodo", string.Format("{0:dd/MM/yyyy} a {1:dd/MM/yyyy}", dData_Inicial, dData_Final)),
            new KeyValuePair<string, string>("Contas", string.Join(", ", lstContas)),
            new KeyValuePair<string, string>("Lancamentos", iLancamentos.ToString()),
            new KeyValuePair<string, string>("Arquivos", string.Join(" ; ", Arquivos_Gerados)),
          };

          GlobalUtil.Seguranca.Registrar_Evento(myConexao,
            eEventos.Financeiro_Exportacao_Contabil_Gerada,
            sFonte,
            string.Format("{0} arquivo(s) OFX", Arquivos_Gerados.Count),
            string.Format("{0:yyyyMMdd}-{1:yyyyMMdd}", dData_Inicial, dData_Final),
            "Exportação contábil gerada: " + Nome_Leiaute(eLeiaute.OFX),
            null,
            llValores.ToArray());

          myConexao.Transacao_Commit();
          bTransacao = false;
        }
        catch
        {
          // O helper só desfaz a transação que ele mesmo abriu.
          if (bTransacao) myConexao.Transacao_Rollback();
          throw;
        }

        objRetorno = null;
      }
      catch (Exception objException) { objRetorno = objException; }

    L_Final:
      return objRetorno;
    }

    // Nome de arquivo seguro: tira os caracteres que o sistema de arquivos recusa.
    private static string _Nome_Arquivo(string sNome)
    {
      // Every invalid character and every space becomes a hyphen, so "001 1234/5" becomes
      // "001-1234-5".
      foreach (char chInvalido in Path.GetInvalidFileNameChars()) sNome = sNome.Replace(chInvalido, '-');
      return sNome.Replace(' ', '-');
    }

    // Grava um parâmetro da exportação contábil, da filial ou global, sem
    // evento de segurança e só quando o valor muda.
    private void _Gravar_Parametro(string sChave, clsFilial objFilial, string sValor, string sDescricao)
    {
      clsParametro objParametro = objFilial == null
        ? clsParametro.Pegar(myConexao, sChave)
        : clsParametro.Pegar(myConexao, sChave, objFilial);

      // The stored value is trimmed before comparing, so a value that differs only by outer spaces
      // is not saved again.
      if (objParametro.Valor.Trim() == sValor) return;

      // A fresh object is saved with the key, type and description set here, so the description is
      // always replaced with this text.
      objParametro = new clsParametro(mySessao, myConexao);
      objParametro.ID = sChave;
      objParametro.Tipo = "S";
      objParametro.Descricao = sDescricao;
      objParametro.Valor = sValor;
      if (objFilial != null) objParametro.Filial = objFilial;
      objParametro.Salvar();
    }

    private static string _Texto(object objValor)
    {
      // Null and DBNull both become an empty string, and every other value is trimmed, so the
      // length checks across this class ignore outer spaces.
      return objValor == null || objValor == DBNull.Value ? string.Empty : objValor.ToString().Trim();
    }
    #endregion
  }
}
