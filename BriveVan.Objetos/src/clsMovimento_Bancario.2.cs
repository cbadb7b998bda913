/*
 * Represents one bank movement: it holds the movement's fields and the keys of its related
 * records, saves it through an insert stored procedure, deletes it, marks it compensated or not
 * compensated, and reloads it by key. The related account, bank history, payment type and import
 * record are kept as string keys and loaded only when their property is first read. Salvar stores
 * the returned key in myID and then calls Carregar, so after a save the object also holds the
 * values the database filled in, such as Data_Registro, the three balances and Codigo_Banco.
 * Excluir, Compensar, Descompensar and Carregar all need a non-blank ID first.
 */
namespace BriveVan.Objetos
{
  using CALTARIX;
  using CALTARIX.Bancario.Std;
  using CALTARIX.Exceptions;

  using System;
  using System.Data;
  
  /// <summary>
  /// mySessao, myConexao and myCarregado are not declared here and come from ClasseBase; every
  /// database call in this class goes through myConexao.
  /// </summary>
  public class clsMovimento_Bancario:ClasseBase
  {
    #region Propriedades

    // Chave.
    private string myID = string.Empty;
    /// <summary>
    /// Primary key used by Excluir, Compensar, Descompensar and Carregar; assigning it loads
    /// nothing, so call Carregar afterwards to fill the other fields.
    /// </summary>
    public string ID
    {
      get
      {
        return myID;
      }

      set
      {
        myID = value;
      }
    }

    // Conta Bancária
    private string myBamo_bacc_fkey = string.Empty;
    /// <summary>
    /// Cache for the related account. The key field above it is what Salvar sends, so the cache can
    /// stay null while a valid key is set.
    /// </summary>
    private BriveVan.Objetos.clsConta_Bancaria myConta_Bancaria = null;
    public clsConta_Bancaria Conta_Bancaria
    {
      get
      {
        // Lazy load happens only once per key; an empty key means no account, and a null key (set
        // through a null assignment) also skips the load.
        if ((myConta_Bancaria == null) && !string.IsNullOrEmpty(myBamo_bacc_fkey))
        {
          // If the shared connection is open, the account is loaded on it and the connection is
          // left as it was. Otherwise a separate object is built from the connection string, and
          // its connection is closed right after loading so the getter leaves nothing open.
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myConta_Bancaria = new clsConta_Bancaria(mySessao, myConexao);
            myConta_Bancaria.Pkey = myBamo_bacc_fkey;
            myConta_Bancaria.Carregar();
          }
          else
          {
            myConta_Bancaria = new clsConta_Bancaria(mySessao, myConexao.String_Conexao);
            myConta_Bancaria.Pkey = myBamo_bacc_fkey;
            myConta_Bancaria.Carregar();
            myConta_Bancaria.Conexao.Fechar();
          }
        }

        return myConta_Bancaria;
      }

      set
      {
        myConta_Bancaria = value;
        // The key is copied from the assigned object's Pkey at assignment time, so that Pkey must
        // already be set. Changing the object's Pkey later does not update the key that Salvar
        // sends.
        myBamo_bacc_fkey = myConta_Bancaria?.Pkey;
      }
    }

    // Data de Referência
    private DateTime myData_Referencia = DateTime.MinValue;
    public DateTime Data_Referencia
    {
      get
      {
        return myData_Referencia;
      }

      set
      {
        myData_Referencia = value;
      }
    }

    // Data de Registro.
    private DateTime myData_Registro = DateTime.MinValue;
    public DateTime Data_Registro
    {
      get
      {
        return myData_Registro;
      }

      set
      {
        myData_Registro = value;
      }
    }

    // Documento.
    private string myDocumento = string.Empty;
    public string Documento
    {
      get
      {
        return myDocumento;
      }

      set
      {
        myDocumento = value;
      }
    }

    // Conciliação.
    private bool myCompensado = false;
    public bool Compensado
    {
      get
      {
        return myCompensado;
      }

      set
      {
        myCompensado = value;
      }
    }

    // Valor.
    private decimal myValor = 0;
    public decimal Valor
    {
      get
      {
        return myValor;
      }

      set
      {
        myValor = value;
      }
    }

    // Saldo de movimentoss compensados. 
    private decimal mySaldo_Conciliado = 0;
    /// <summary>
    /// Filled only by _Carregar_Campos from bamo_sald_conc. On an object that has not been loaded
    /// it stays 0.
    /// </summary>
    public decimal Saldo_Conciliado
    {
      get
      {
        return mySaldo_Conciliado;
      }
    }

    // Saldo de movimentos não compensados
    private decimal mySaldo_Nao_Conciliado = 0;
    /// <summary>
    /// Filled only on load, from bamo_sald_notc; there is no setter.
    /// </summary>
    public decimal Saldo_Nao_Conciliado
    {
      get
      {
        return mySaldo_Nao_Conciliado;
      }
    }

    // Saldo projetado.
    private decimal mySaldo_Projetado = 0;
    /// <summary>
    /// Filled only on load, from the bamo_sald column; there is no setter.
    /// </summary>
    public decimal Saldo_Projetado
    {
      get
      {
        return mySaldo_Projetado;
      }
    }

    // Código Banco
    public string Codigo_Banco
    {
      // Set only on load, from the bacc_bank_code column of the load query's row, not from the
      // Conta_Bancaria object.
      get;
      private set;
    } = string.Empty;

    // Historico 
    private string myHistorico = string.Empty;
    public string Historico
    {
      get
      {
        return myHistorico;
      }

      set
      {
        myHistorico = value;
      }
    }

    // Historico Bancário 
    private string myBamo_hifn_fkey = string.Empty;
    private clsHistorico_Bancario myHistorico_Bancario = null;
    public clsHistorico_Bancario Historico_Bancario
    {
      get
      {
        // Same lazy load as Conta_Bancaria, except that the related object's key is set through ID
        // instead of Pkey.
        if ((myHistorico_Bancario == null) && !string.IsNullOrEmpty(myBamo_hifn_fkey))
        {
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myHistorico_Bancario = new clsHistorico_Bancario(mySessao, myConexao);
            myHistorico_Bancario.ID = myBamo_hifn_fkey;
            myHistorico_Bancario.Carregar();
          }
          else
          {
            myHistorico_Bancario = new clsHistorico_Bancario(mySessao, myConexao.String_Conexao);
            myHistorico_Bancario.ID = myBamo_hifn_fkey;
            myHistorico_Bancario.Carregar();
            myHistorico_Bancario.Conexao.Fechar();
          }
        }

        return myHistorico_Bancario;
      }

      set
      {
        myHistorico_Bancario = value;
        myBamo_hifn_fkey = myHistorico_Bancario?.ID;
      }
    }

    // Amarração de Tipo de Pagamento
    private string myBamo_acpa_fkey = string.Empty;
    private clsTipo_Pagamento myTipo_Pagamento = null;
    public clsTipo_Pagamento Tipo_Pagamento
    {
      get
      {
        // Same lazy load, keyed by myBamo_acpa_fkey, which is filled from bamo_acpa_fkey on load
        // or copied from the assigned object's ID.
        if ((myTipo_Pagamento == null) && !string.IsNullOrEmpty(myBamo_acpa_fkey))
        {
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao);
            myTipo_Pagamento.ID = myBamo_acpa_fkey;
            myTipo_Pagamento.Carregar();
          }
          else
          {
            myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao.String_Conexao);
            myTipo_Pagamento.ID = myBamo_acpa_fkey;
            myTipo_Pagamento.Carregar();
            myTipo_Pagamento.Conexao.Fechar();
          }
        }

        return myTipo_Pagamento;
      }

      set
      {
        myTipo_Pagamento = value;
        myBamo_acpa_fkey = myTipo_Pagamento?.ID;
      }
    }

    // Importação Bancária
    private string myBamo_bamoi_id = string.Empty;
    private clsMovimento_Bancario_Importacao myMovimento_Bancario_Importacao = null;
    public clsMovimento_Bancario_Importacao Movimento_Bancario_Importacao
    {
      get
      {
        // The import key is held as a string, but Salvar sends it as SqlDbType.Int, so it must be
        // a numeric string when it is not empty.
        if ((myMovimento_Bancario_Importacao == null) && !string.IsNullOrEmpty(myBamo_bamoi_id))
        {
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myMovimento_Bancario_Importacao = new clsMovimento_Bancario_Importacao(mySessao, myConexao);
            myMovimento_Bancario_Importacao.ID = myBamo_bamoi_id;
            myMovimento_Bancario_Importacao.Carregar();
          }
          else
          {
            myMovimento_Bancario_Importacao = new clsMovimento_Bancario_Importacao(mySessao, myConexao.String_Conexao);
            myMovimento_Bancario_Importacao.ID = myBamo_bamoi_id;
            myMovimento_Bancario_Importacao.Carregar();
            myMovimento_Bancario_Importacao.Conexao.Fechar();
          }
        }

        return myMovimento_Bancario_Importacao;
      }

      set
      {
        myMovimento_Bancario_Importacao = value;
        myBamo_bamoi_id = myMovimento_Bancario_Importacao?.ID;
      }
    }

    /// <summary>
    /// Chave da transferencia.
    /// </summary>
    public Guid Chave_Transferencia
    {
      // Guid.Empty means the movement has no transfer link, and Salvar then sends database null
      // for it.
      get;
      set;
    } = Guid.Empty;

    #endregion

    #region Construtores

    public clsMovimento_Bancario(clsSessao objSessao) : base(objSessao) { }
    public clsMovimento_Bancario(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
    public clsMovimento_Bancario(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

    #endregion

    #region Métodos Públicos

    /// <summary>
    /// Salva os dados do objeto.
    /// </summary>
    public void Salvar ()
    {
      Stored_Procedure objStored_Procedure;

      // Procedure.
      objStored_Procedure = new Stored_Procedure("sp_clsMovimento_Bancario_Salvar_Inserir");
      // The return parameter @chave is Char(26); its value becomes myID once the procedure has
      // run.
      objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 26);

      // Parametros.
      objStored_Procedure.Adicionar_Parametro("@bamo_bacc_fkey", SqlDbType.Char, myBamo_bacc_fkey);
      objStored_Procedure.Adicionar_Parametro("@bamo_data_refe", SqlDbType.DateTime, myData_Referencia);
      objStored_Procedure.Adicionar_Parametro("@bamo_valu", SqlDbType.Decimal, myValor);
      // The flag is sent as a number: Convert.ToInt16(true) gives 1 and false gives 0.
      objStored_Procedure.Adicionar_Parametro("@bamo_conc", SqlDbType.Int, Convert.ToInt16(myCompensado));
      objStored_Procedure.Adicionar_Parametro("@bamo_hist", SqlDbType.VarChar, myHistorico);
      objStored_Procedure.Adicionar_Parametro("@bamo_docu_numb", SqlDbType.VarChar, myDocumento);
      // Checks the key, so an import set only by key on load is still sent; an empty or null key
      // is sent as database null.
      if (!string.IsNullOrEmpty(myBamo_bamoi_id))
      {
        objStored_Procedure.Adicionar_Parametro("@bamo_bamoi_id", SqlDbType.Int, myBamo_bamoi_id);
      }
      else
      {
        objStored_Procedure.Adicionar_Parametro("@bamo_bamoi_id", SqlDbType.Int, System.DBNull.Value);
      }
      // IsNullOrWhiteSpace is used here, so a key made only of spaces is also sent as database
      // null, unlike the import key above, which is checked with IsNullOrEmpty.
      if (!string.IsNullOrWhiteSpace(myBamo_hifn_fkey))
      {
        objStored_Procedure.Adicionar_Parametro("@bamo_hifn_fkey", SqlDbType.Char, myBamo_hifn_fkey);
      }
      else
      {
        objStored_Procedure.Adicionar_Parametro("@bamo_hifn_fkey", SqlDbType.Char, System.DBNull.Value);
      }
      // A non-empty Guid is sent as is; Guid.Empty becomes database null, so no transfer is
      // recorded.
      if (this.Chave_Transferencia != Guid.Empty)
      {
        objStored_Procedure.Adicionar_Parametro("@bamo_chave_transf", SqlDbType.UniqueIdentifier, this.Chave_Transferencia);
      }
      else
      {
        objStored_Procedure.Adicionar_Parametro("@bamo_chave_transf", SqlDbType.UniqueIdentifier, System.DBNull.Value);
      }

      // Executa
      try
      {
        myConexao.Executar_Stored_Procedure(objStored_Procedure);
        // Retorno_Valor is read only after the procedure succeeds. Carregar then reloads the full
        // row, and because it runs inside the same try, its failures also go through
        // Erros.Traduzir_Erro.
        myID = objStored_Procedure.Retorno_Valor.ToString();
        Carregar();
      }
      catch (Exception excErro)
      {
        // Any failure is rethrown as the exception returned by Erros.Traduzir_Erro, so callers get
        // that exception rather than the original one.
        throw Erros.Traduzir_Erro(excErro);
      }
    }

    /// <summary>
    /// Realiza a Exclusão dos dados.
    /// </summary>
    /// <returns>True se realizar a operação</returns>
    public bool Excluir()
    {
      Stored_Procedure objStored_Procedure;

      // Verifica as exceptions
      if (string.IsNullOrWhiteSpace(myID))
      {
        // A null, empty or whitespace ID throws before any database call.
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
      }

      // Procedure.
      objStored_Procedure = new Stored_Procedure("sp_clsMovimento_Bancario_Excluir_ID");
      objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Char, myID);

      // Executa
      try
      {
        myConexao.Executar_Stored_Procedure(objStored_Procedure);
        // True is returned only when the procedure runs without error. Failures throw instead, so
        // this method never returns false.
        return true;
      }
      catch (Exception excErro)
      {
        throw Erros.Traduzir_Erro(excErro);
      }
    }

    /// <summary>
    /// Compensa o movimento bancário.
    /// </summary>
    /// <param name="dData">Data do movimento</param>
    public void Compensar(DateTime dData)
    {
      Stored_Procedure objStored_Procedure;

      // Verifica as exceptions
      if (string.IsNullOrWhiteSpace(myID))
      {
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
      }

      //PROCEDURE
      objStored_Procedure = new Stored_Procedure("sp_clsMovimento_Bancario_Compensar");
      objStored_Procedure.Adicionar_Parametro("@bamo_pkey", SqlDbType.Char, myID);
      // Only the date part is sent: a value with a time of 15:30 goes out as midnight of the same
      // day. Compensado and the balances on this object are not updated; call Carregar to refresh
      // them.
      objStored_Procedure.Adicionar_Parametro("@Data", SqlDbType.DateTime, dData.Date);

      // Executa
      try
      {
        myConexao.Executar_Stored_Procedure(objStored_Procedure);
      }
      catch (Exception excErro)
      {
        throw Erros.Traduzir_Erro(excErro);
      }
    }

    /// <summary>
    /// Descompensa o movimento bancário.
    /// </summary>
    public void Descompensar()
    {
      Stored_Procedure objStored_Procedure;

      // Verifica as exceptions
      if (string.IsNullOrWhiteSpace(myID))
      {
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
      }

      //PROCEDURE
      objStored_Procedure = new Stored_Procedure("sp_clsMovimento_Bancario_Descompensar");
      objStored_Procedure.Adicionar_Parametro("@bamo_pkey", SqlDbType.Char, myID);

      // Executa
      try
      {
        // Like Compensar, this changes only the database row; the local Compensado and balance
        // fields keep their old values until Carregar runs.
        myConexao.Executar_Stored_Procedure(objStored_Procedure);
      }
      catch (Exception excErro)
      {
        throw Erros.Traduzir_Erro(excErro);
      }
    }

    /// <summary>
    /// Realiza a carga do objeto de acordo com a chave.
    /// </summary>
    /// <returns>True se realizar a operação</returns>
    public bool Carregar()
    {
      Stored_Procedure objStored_Procedure;
      bool blnCarregando;

      // Verifica as exceptions
      if (string.IsNullOrWhiteSpace(myID))
      {
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
      }

      // PROCEDURE
      objStored_Procedure = new Stored_Procedure("sp_clsMovimento_Bancario_Carregar_ID");
      objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Char, myID);

      // EXECUTA
      try
      {
        // The Query return type makes the connection fill Retorno_DataSet, which the lines below
        // read.
        myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.Query);
      }
      catch (Exception excErro)
      {
        throw Erros.Traduzir_Erro(excErro);
      }
      // When no row comes back, the fields keep their previous values and the method returns false
      // instead of throwing.
      if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
      {
        _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
      }

      blnCarregando = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
      // The dataset is disposed only after the row count has been saved for the return value.
      objStored_Procedure.Retorno_DataSet.Dispose();
      objStored_Procedure = null;
      return blnCarregando;
    }

    #endregion

    #region Métodos Privados

    // Carrega os campos do dataset.
    private void _Carregar_Campos (DataSet dsQry)
    {
      // Seta como carregado.
      myCarregado = true;

      // Carrega todos os campos.
      myID = dsQry.Tables[0].Rows[0]["bamo_pkey"].ToString();
      // Only the first row is read. ToString turns a DBNull key into an empty string, which makes
      // the matching lazy getter skip loading. Date and decimal columns must not be null, because
      // Convert of DBNull throws.
      myBamo_bacc_fkey = dsQry.Tables[0].Rows[0]["bamo_bacc_fkey"].ToString();
      // The cached account is dropped so that the next read of Conta_Bancaria loads it again from
      // the key just read.
      myConta_Bancaria = null;
      myData_Referencia = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["bamo_data_refe"]);
      myData_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["bamo_data_regi"]);
      myDocumento = dsQry.Tables[0].Rows[0]["bamo_docu_numb"].ToString();
      // bamo_conc is converted to bool, so 0 gives false and any other number gives true.
      myCompensado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["bamo_conc"]);
      myValor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["bamo_valu"]);
      // The three balances have no setters, so this method is the only place they get values.
      mySaldo_Conciliado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["bamo_sald_conc"]);
      mySaldo_Nao_Conciliado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["bamo_sald_notc"]);
      mySaldo_Projetado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["bamo_sald"]);
      myHistorico = dsQry.Tables[0].Rows[0]["bamo_hist"].ToString();
      myBamo_hifn_fkey = dsQry.Tables[0].Rows[0]["bamo_hifn_fkey"].ToString();
      // The history, payment type and import caches are each cleared next to their key for the
      // same reason: a later read reloads them with the new key.
      myHistorico_Bancario = null;
      myBamo_acpa_fkey = dsQry.Tables[0].Rows[0]["bamo_acpa_fkey"].ToString();
      myTipo_Pagamento = null;
      myBamo_bamoi_id = dsQry.Tables[0].Rows[0]["bamo_bamoi_id"].ToString();
      myMovimento_Bancario_Importacao = null;
      Codigo_Banco = dsQry.Tables[0].Rows[0]["bacc_bank_code"].ToString();
    }

    #endregion
  }
}
