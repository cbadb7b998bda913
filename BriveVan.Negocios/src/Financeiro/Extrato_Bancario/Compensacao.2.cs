using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Extrato_Bancario {
  public class Compensacao : ClasseBaseConexao {
    //-DECLARATIONS--------------------------------------------------------------------------------

    // Os movimentos marcados no extrato, carregados do banco de dados pelo ID do movimento.
    public List<Item> Itens { get; private set; } = new List<Item>();

    // As "outras pernas" das transferências marcadas que estavam num estado diferente dessas marcações.
    public List<Item> Outras_Pernas_Sem_Mudanca { get; private set; } = new List<Item>();

    // Os IDs que foram pedidos. Guardados para que a segunda carga, feita lá dentro da transação,
    // olhe exatamente os mesmos movimentos.
    private List<string> myChaves = new List<string>();

    // Os movimentos de verdade, aqueles que serão compensados ou descompensados. As outras pernas de
    // transferência ficam de fora dessa lista.
    public List<Item> Itens_Marcados {
      // Computed on every read from the current Itens, so after _Separar_Outras_Pernas or a reload
      // it always reflects the new list.
      get { return Itens.Where(i => !i.Outra_Perna).ToList(); }
    }

    // As outras pernas dentro do que foi carregado.
    public List<Item> Itens_Outra_Perna {
      get { return Itens.Where(i => i.Outra_Perna).ToList(); }
    }

    // Quantos movimentos de verdade foram carregados.
    public int Quantidade {
      get { return Itens_Marcados.Count; }
    }

    // A soma dos valores dos movimentos de verdade.
    public decimal Valor_Total {
      get { return Itens_Marcados.Sum(i => i.Valor); }
    }

    // Indica se todos os movimentos carregados já estão compensados.
    public bool Todos_Compensados {
      get {
        List<Item> lstItens = Itens_Marcados;
        return lstItens.Count > 0 && lstItens.All(i => i.Compensado);
      }
    }

    // Indica se nenhum movimento carregado está compensado.
    public bool Nenhum_Compensado {
      get {
        List<Item> lstItens = Itens_Marcados;
        return lstItens.Count > 0 && lstItens.All(i => !i.Compensado);
      }
    }

    //---------------------------------------------------------------------------------------------
    /// <summary>
    /// Base de dados tipo ConexaoSqlClient.
    /// </summary>
    /// <param name="objSessao">Sessão de dados relativa ao usuário do sistema.</param>
    public Compensacao(clsSessao objSessao) : base(objSessao) { }

    /// <summary>
    /// Base de dados tipo ConexaoSqlClient.
    /// </summary>
    /// <param name="objSessao">Sessão de dados relativa ao usuário do sistema.</param>
    /// <param name="sString_Conexao">String de conexão com o banco de dados principal do sistema.</param>
    public Compensacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

    /// <summary>
    /// Base de dados tipo ConexaoSqlClient.
    /// </summary>
    /// <param name="objSessao">Sessão de dados relativa ao usuário do sistema.</param>
    /// <param name="objConexao">Uma conexão SQL Client já criada pelo programador.</param>
    public Compensacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

    //---------------------------------------------------------------------------------------------
    // Carrega, do banco de dados, os movimentos marcados no extrato, pelo ID de cada um.
    public Exception Carregar(IEnumerable<string> lstChaves) {
      try {
        // Null becomes an empty list; blanks are dropped and IDs trimmed and deduplicated, so the
        // count check inside the transaction compares like with like.
        myChaves = (lstChaves ?? new List<string>())
          .Where(s => !string.IsNullOrWhiteSpace(s))
          .Select(s => s.Trim())
          .Distinct()
          .ToList();

        if (myChaves.Count == 0)
          return new MensagemInformativa_Exception("Nenhum movimento marcado. "
            + "Marque na lista os movimentos que vai compensar ou descompensar.");

        _Carregar_Itens();

        List<Item> lstItens = Itens_Marcados;

        if (lstItens.Count == 0)
          return new MensagemInformativa_Exception("Os movimentos marcados não foram localizados. "
            + "Podem ter sido excluídos depois de o extrato ser carregado. "
            + "Atualize o extrato e marque de novo.");

        // Movimento de conta de crédito já nasce compensado e não tem o que compensar nem
        // descompensar.
        if (Itens.Any(i => i.Conta_Credito))
          return new MensagemInformativa_Exception("Movimento de conta de crédito não é compensado "
            + "nem descompensado. Todo movimento de conta de crédito já nasce compensado.");

        // Estando tudo compensado ou tudo não compensado, segue. Misturado, não pode.
        int nCompensados = lstItens.Count(i => i.Compensado);
        int nNao_Compensados = lstItens.Count - nCompensados;

        if (nCompensados > 0 && nNao_Compensados > 0)
          return new MensagemInformativa_Exception(string.Format(
            "Entre os movimentos marcados, {0} já estão compensados e {1} não. "
            + "Compensar e descompensar não se misturam na mesma operação. "
            + "Para resolver, marque só os que vai compensar ou só os que vai descompensar.",
            nCompensados, nNao_Compensados));

        _Separar_Outras_Pernas();

        return null;
      } catch (Exception objErro) {
        return objErro;
      }
    }

    // Carga dos movimentos no formato do extrato.
    private void _Carregar_Itens() {
      Stored_Procedure objStored =
        new Stored_Procedure("sp_Negocios_Compensacao_Carregar");

      // The IDs go to the procedure as one comma-separated string, in the order of myChaves.
      objStored.Adicionar_Parametro("@bamo_pkey_in", SqlDbType.VarChar, String.Join(",", myChaves), false);

      myConexao.Carregar_Stored_Procedure(objStored);

      Itens = new List<Item>();

      // Null dates become DateTime.MinValue, which the rest of the class reads as "no date";
      // Data_Descompensar relies on this for the pre-dated date.
      foreach (DataRow objLinha in objStored.Retorno_DataSet.Tables[0].Rows) {
        Itens.Add(new Item {
          Pkey              = objLinha["bamo_pkey"].ToString().Trim(),
          Documento         = objLinha["bamo_docu_numb"].ToString(),
          Valor             = Convert.ToDecimal(objLinha["bamo_valu"]),
          Compensado        = Convert.ToBoolean(objLinha["Compensado"]),
          Data_Referencia   = Convert.ToDateTime(objLinha["bamo_data_refe"]),
          Data_Pre_Datado   = objLinha["bamo_data_pred"] == DBNull.Value
                            ? DateTime.MinValue
                            : Convert.ToDateTime(objLinha["bamo_data_pred"]),
          Data_Registro     = objLinha["bamo_data_regi"] == DBNull.Value
                            ? DateTime.MinValue
                            : Convert.ToDateTime(objLinha["bamo_data_regi"]),
          Conta_ID          = Convert.ToInt32(objLinha["bacc_id"]),
          Data_Conciliacao  = objLinha["bacc_data_conciliacao"] == DBNull.Value
                            ? DateTime.MinValue
                            : Convert.ToDateTime(objLinha["bacc_data_conciliacao"]),
          Conta_Credito     = Convert.ToBoolean(objLinha["Conta_Credito"]),
          Conta_Descricao   = objLinha["Conta_Descricao"].ToString(),
          Chave_Transferencia = objLinha["bamo_chave_transf"] == DBNull.Value
                              ? string.Empty
                              : objLinha["bamo_chave_transf"].ToString(),
          Outra_Perna       = Convert.ToBoolean(objLinha["Outra_Perna"])
        });
      }

      Outras_Pernas_Sem_Mudanca = new List<Item>();
    }

    // Tira do carregado as outras pernas que já estavam no estado que se quer: elas não são
    // compensadas nem descompensadas de novo.
    private void _Separar_Outras_Pernas() {
      // The desired state comes from the marked movements only: if none is compensated, the
      // operation compensates. Other legs already in that state are set aside.
      bool bCompensar = Nenhum_Compensado;

      Outras_Pernas_Sem_Mudanca = Itens.Where(
        i => i.Outra_Perna && i.Compensado == bCompensar).ToList();

      // Keeps all marked movements and only the other legs whose state differs from the target, so
      // Itens holds exactly what will be written.
      Itens = Itens.Where(
        i => !i.Outra_Perna || (i.Compensado != bCompensar)).ToList();
    }

    //---------------------------------------------------------------------------------------------
    // Avisa se dá para compensar com a data informada, sem gravar nada.
    public Exception Validar_Compensar(DateTime dData) {
      try {
        return _Validar(true, dData);
      } catch (Exception objErro) {
        return objErro;
      }
    }

    // Compensa os movimentos carregados, todos com a mesma data.
    public Exception Compensar(DateTime dData) {
      return _Executar(true, dData);
    }

    // Avisa se dá para descompensar o que foi carregado, sem gravar nada.
    public Exception Validar_Descompensar() {
      try {
        return _Validar(false, DateTime.MinValue);
      } catch (Exception objErro) {
        return objErro;
      }
    }

    // Devolve cada movimento carregado pro dia em que estava antes da compensação: o do pré-datado,
    // se ele tinha, ou o do registro, se era à vista.
    public Exception Descompensar() {
      return _Executar(false, DateTime.MinValue);
    }

    //---------------------------------------------------------------------------------------------
    // Todo o resto: valida, grava e recontagem, dentro de uma transação só e de uma conexão só. Se
    // qualquer item falhar, nada fica gravado pela metade.
    private Exception _Executar(bool bCompensar, DateTime dData) {
      try {
        // The first check runs before the transaction, so obvious errors return without opening
        // it. It runs again inside with fresh data.
        Exception objErro = _Validar(bCompensar, dData);

        if (objErro != null)
          return objErro;

        bool bTransacao = false;

        try {
          // A transação abre primeiro e todas as leituras acontecem depois. Abrir a transação primeiro
          // garante que o que for lido é do momento em que os registros serão de fato gravados.
          myConexao.Transacao_Begin();
          bTransacao = true;

          // Captured from the first load, before the reload inside the transaction, so a later
          // comparison can tell whether some other leg changed state since the user confirmed.
          // Sorted so the order the procedure returns rows in does not matter.
          string sOutra_Perna_Esperada = String.Join(",", Itens_Outra_Perna.Select(i => i.Pkey)
                                                                         .OrderBy(s => s));

          _Carregar_Itens();

          // Compares against the requested IDs after trimming and removing duplicates, so one
          // missing movement is enough to stop. Other legs are not counted here because
          // Itens_Marcados excludes them.
          if (Itens_Marcados.Count != myChaves.Count)
            throw new MensagemInformativa_Exception("Algum dos movimentos marcados foi excluído "
              + "depois de o extrato ser carregado. Atualize o extrato e marque de novo.");

          // Must run after the reload, because _Carregar_Itens replaces Itens and clears
          // Outras_Pernas_Sem_Mudanca; without it, legs already in the target state would be
          // written again.
          _Separar_Outras_Pernas();

          // A conferência de datas roda de novo, com os dados lidos dentro desta conexão.
          objErro = _Validar(bCompensar, dData);

          if (objErro != null)
            throw objErro;

          string sOutra_Perna_Lida = String.Join(",", Itens_Outra_Perna.Select(i => i.Pkey)
                                                                       .OrderBy(s => s));

          // Equal strings mean the same set of other legs still needs to change. A leg that
          // another user compensated or uncompensated in the meantime would move from one group to
          // the other and change this string.
          if (sOutra_Perna_Lida != sOutra_Perna_Esperada)
            throw new MensagemInformativa_Exception("A outra perna de uma das transferências marcadas "
              + "mudou de situação depois da confirmação. Outro usuário pode ter mexido nela. "
              + "Nada foi gravado. Atualize o extrato e tente de novo.");

          // As contas que ficaram com data retroativa, para recalcular o saldo no fim.
          Dictionary<int, DateTime> dicContas = new Dictionary<int, DateTime>();

          foreach (Item objItem in Itens) {
            clsMovimento_Bancario objMov = new clsMovimento_Bancario(mySessao, myConexao);
            objMov.ID = objItem.Pkey;

            // A data de validar o saldo é pelo menos a mais retroativa entre a antiga e a nova,
            // porque o movimento assume uma das duas datas a partir daqui.
            DateTime dDe;

            if (bCompensar) {
              objMov.Compensar(dData);
              dDe = dData.Date;
            } else {
              objMov.Descompensar();
              dDe = objItem.Data_Descompensar.Date;
            }

            // Takes the earlier of the current date and the new date. Example: a movement dated
            // 10/03 cleared on 05/03 gives 05/03; cleared on 15/03 it gives 10/03, since the
            // balance changes from the date it leaves.
            DateTime dData_De = dDe < objItem.Data_Referencia.Date
                              ? dDe : objItem.Data_Referencia.Date;

            // Keeps only the earliest date per account, so each account is recalculated once,
            // starting from the oldest date any of its movements touched.
            if (!dicContas.ContainsKey(objItem.Conta_ID) || dData_De < dicContas[objItem.Conta_ID])
              dicContas[objItem.Conta_ID] = dData_De;
          }

          // Balances are recalculated only after every movement is written, so each recalculation
          // sees all of this operation's changes.
          foreach (KeyValuePair<int, DateTime> objPar in dicContas) {
            clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);
            objConta.ID = objPar.Key;

            if (!objConta.Carregar())
              throw new MensagemInformativa_Exception(
                "A conta bancária de um dos movimentos não foi localizada.");

            objConta.Recalcular_Saldo(objPar.Value);
          }

          // bTransacao is cleared after the commit so that a failure after this point does not try
          // to roll back a transaction that has already been committed.
          myConexao.Transacao_Commit(false);
          bTransacao = false;
        } catch {
          // Rolls back only if Transacao_Begin succeeded; the exception is then rethrown and
          // reaches the outer catch, which returns it to the caller.
          if (bTransacao)
            myConexao.Transacao_Rollback();
          throw;
        }

        return null;
      } catch (Exception objErro) {
        return objErro;
      }
    }

    //---------------------------------------------------------------------------------------------
    // Confere a data da ação e a data de cada movimento antes de gravar nada.
    // bCompensar = true: a data informada é a da compensação, e o movimento fica nessa data.
    // bCompensar = false: cada movimento volta para a data em que estava antes da compensação.
    private Exception _Validar(bool bCompensar, DateTime dData) {
      // Both the reading and the server date need an open connection, so this is checked before
      // anything else.
      if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
        return new MensagemInformativa_Exception("Não há conexão aberta para compensar "
          + "ou descompensar.");

      if (Itens.Count == 0)
        return new MensagemInformativa_Exception("Nenhum movimento carregado para compensar "
          + "ou descompensar.");

      if (bCompensar && !Nenhum_Compensado)
        return new MensagemInformativa_Exception("Só movimento ainda não compensado pode ser compensado. "
          + "Atualize o extrato e marque de novo.");

      if (!bCompensar && !Todos_Compensados)
        return new MensagemInformativa_Exception("Só movimento compensado pode ser descompensado. "
          + "Atualize o extrato e marque de novo.");

      if (bCompensar) {
        // DateTime.MinValue is the sign that no date was given; Validar_Descompensar and
        // Descompensar pass it on purpose.
        if (dData == DateTime.MinValue)
          return new MensagemInformativa_Exception("Informe a data da compensação.");

        // The limit comes from the server's clock, not the local machine's, so every client uses
        // the same "today".
        DateTime dData_Servidor = myConexao.Pegar_Data_Servidor().Date;

        if (dData.Date > dData_Servidor)
          return new MensagemInformativa_Exception(string.Format(
            "A data da compensação não pode ser futura ({0:dd/MM/yyyy}). "
            + "Informe uma data até {1:dd/MM/yyyy}.", dData, dData_Servidor));
      }

      // If the period is not registered, Carregar leaves it unloaded and the text from
      // _Texto_Periodo says so.
      clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido(mySessao, myConexao);
      objPeriodo.ID = "FINANCEIRO";
      objPeriodo.Carregar();

      foreach (Item objItem in Itens) {
        // A data em que o movimento está antes da ação.
        DateTime dDe   = objItem.Data_Referencia.Date;

        // A data em que o movimento vai ficar depois da ação.
        DateTime dPara = bCompensar ? dData.Date : objItem.Data_Descompensar.Date;

        string sQuem   = _Identificar(objItem);
        string sBloqueio = string.Format("a conta está com o movimento bloqueado até {0:dd/MM/yyyy}",
                                         objItem.Data_Conciliacao);

        // The movement has to be allowed both where it is and where it goes. Leaving a closed
        // period or a locked day changes that date's balance just as arriving there would.
        if (!objPeriodo.Eh_Data_Permitida(dDe))
          return new MensagemInformativa_Exception(_Maiuscula(sQuem) + " está num dia fora do período "
            + "financeiro permitido e não pode sair de lá. " + _Texto_Periodo(objPeriodo));

        // Data_Conciliacao equal to the movement date also blocks, since the lock includes its
        // last day. With no lock, MinValue lets any real date through.
        if (dDe <= objItem.Data_Conciliacao.Date)
          return new MensagemInformativa_Exception(_Maiuscula(sQuem) + " está num dia bloqueado e não "
            + "pode sair de lá: " + sBloqueio + ". Para resolver, peça para alterar o bloqueio da conta.");

        string sOperacao, sComo_Resolver;

        if (bCompensar) {
          sOperacao    = string.Format("Compensar leva {0} para {1:dd/MM/yyyy}", sQuem, dPara);
          sComo_Resolver = "Para resolver, escolha outra data de compensação";
        } else {
          // Follows the same rule as Data_Descompensar, so the message names the date that will
          // actually be used.
          string dt = objItem.Data_Pre_Datado != DateTime.MinValue ? "do pré-datado" : "de registro";
          sOperacao    = string.Format("Descompensar devolve {0} à data {1}, {2:dd/MM/yyyy}", sQuem, dt, dPara);
          sComo_Resolver = "Para resolver";
        }

        if (!objPeriodo.Eh_Data_Permitida(dPara))
          return new MensagemInformativa_Exception(sOperacao + ", fora do período financeiro "
            + "permitido. " + _Texto_Periodo(objPeriodo));

        // The help text differs: when compensating the user can also pick another date; when
        // uncompensating the target date is fixed.
        if (dPara <= objItem.Data_Conciliacao.Date)
          return new MensagemInformativa_Exception(sOperacao + ", e " + sBloqueio + ". " + sComo_Resolver
            + (bCompensar ? " ou" : ",") + " peça para alterar o bloqueio da conta.");
      }

      return null;
    }

    // Como se referir a um movimento nas mensagens.
    private static string _Identificar(Item objItem) {
      string sDocumento = string.IsNullOrWhiteSpace(objItem.Documento)
                        ? "sem documento" : "documento " + objItem.Documento;

      if (objItem.Outra_Perna)
        return string.Format("a outra perna da transferência, de {0:dd/MM/yyyy} na conta {1} ({2}, {3:N2})",
          objItem.Data_Referencia, objItem.Conta_Descricao, sDocumento, objItem.Valor);

      return string.Format("o movimento de {0:dd/MM/yyyy} na conta {1} ({2}, {3:N2})",
        objItem.Data_Referencia, objItem.Conta_Descricao, sDocumento, objItem.Valor);
    }

    // Deixa a primeira letra da mensagem em maiúsculo para a frase continuar correta no início.
    private static string _Maiuscula(string sTexto) {
      // Null or empty text is returned as it is, which avoids the index error on sTexto[0].
      return string.IsNullOrEmpty(sTexto) ? sTexto : char.ToUpper(sTexto[0]) + sTexto.Substring(1);
    }

    private static string _Texto_Periodo(clsPeriodo_Permitido objPeriodo) {
      if (!objPeriodo.Carregado)
        return "O período financeiro não está cadastrado. Cadastre-o em Alterar período na "
             + "Manutenção de Títulos.";

      return string.Format("O período permitido vai de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}.",
        objPeriodo.Data_Inicial, objPeriodo.Data_Final);
    }

    //---------------------------------------------------------------------------------------------
    /// <summary>
    /// Um movimento bancário marcado no extrato, do jeito que foi carregado do banco de dados.
    /// </summary>
    public class Item {
      // O ID do movimento no banco de dados.
      public string Pkey { get; internal set; } = string.Empty;

      // O número do documento do movimento.
      public string Documento { get; internal set; } = string.Empty;

      // O valor do movimento.
      public decimal Valor { get; internal set; } = 0;

      // Se o movimento está compensado no banco de dados.
      public bool Compensado { get; internal set; } = false;

      // A data que o movimento está usando hoje.
      public DateTime Data_Referencia { get; internal set; } = DateTime.MinValue;

      // A data do pré-datado.
      public DateTime Data_Pre_Datado { get; internal set; } = DateTime.MinValue;

      // A data do registro do movimento.
      public DateTime Data_Registro { get; internal set; } = DateTime.MinValue;

      // A conta onde o movimento está hoje.
      public int Conta_ID { get; internal set; } = int.MinValue;

      // Até que data a conta está bloqueada para o movimento.
      public DateTime Data_Conciliacao { get; internal set; } = DateTime.MinValue;

      // Movimento de conta de crédito já nasce compensado e não tem o que compensar nem descompensar.
      public bool Conta_Credito { get; internal set; } = false;

      // Para o usuário saber em qual conta o movimento está.
      public string Conta_Descricao { get; internal set; } = string.Empty;

      // O código que liga as duas pernas de uma transferência.
      public string Chave_Transferencia { get; internal set; } = string.Empty;

      // Se o movimento é a outra perna de uma transferência marcada no extrato.
      public bool Outra_Perna { get; internal set; } = false;

      // A data em que este movimento fica ao ser descompensado.
      public DateTime Data_Descompensar {
        get {
          // MinValue in Data_Pre_Datado means the movement was not pre-dated, so it returns to the
          // registration date.
          return Data_Pre_Datado != DateTime.MinValue ? Data_Pre_Datado : Data_Registro;
        }
      }
    }
    //---------------------------------------------------------------------------------------------
  }
}
