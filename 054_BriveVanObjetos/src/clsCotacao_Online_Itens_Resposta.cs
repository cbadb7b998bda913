/*
 * Maps one supplier's answer to a single online-quotation item to and from the database through
 * stored procedures, including a fixed block of 20 extension slots per record. Salvar inserts or
 * updates the main row and then writes every extension slot inside one transaction. Carregar looks
 * a record up by its own ID, and Carregar_Por_Fornecedor looks one up by the item key plus the
 * supplier key. Both lookups fill the object through _Carregar_Campos. The related item and
 * supplier objects are loaded lazily from the private key fields, and loading a row clears those
 * cached objects so they follow the new keys.
 */
namespace BriveVan.Objetos
{
  #region "DECLARAÇÕES"
  using System;
  using System.Data;
  using EVRANO;
  #endregion

  /// <summary>
  /// An empty ID marks a record that has not been saved yet; Salvar and Carregar both branch on it.
  /// </summary>
  public class clsCotacao_Online_Itens_Resposta : ClasseBase
  {
    /// <summary>
    /// Number of extension slots written and read per record; slots are numbered 1 to 20 and
    /// formatted with two digits, so slot 7 becomes the column suffix "_07".
    /// </summary>
    public const int cntMaxExtensaoCadastral = 20;

    #region "PROPRIEDADES"
    /// <summary>
    /// Loaded on first read from myConit_ID and cached. A null cache with an empty key returns null
    /// without a query.
    /// </summary>
    public clsCotacao_Online_Item Cotacao_Online_Item
    {
      get
      {
        if (myCotacao_Online_Item == null && myConit_ID != string.Empty)
        {
          // With an open connection the child reuses it; otherwise the child gets its own
          // connection from the connection string, which is closed right after loading so nothing
          // stays open.
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myCotacao_Online_Item = new clsCotacao_Online_Item(mySessao, myConexao);
            myCotacao_Online_Item.ID = myConit_ID;
            myCotacao_Online_Item.Carregar();
          }
          else
          {
            myCotacao_Online_Item = new clsCotacao_Online_Item(mySessao, myConexao.String_Conexao);
            myCotacao_Online_Item.ID = myConit_ID;
            myCotacao_Online_Item.Carregar();
            myCotacao_Online_Item.Conexao.Fechar();
          }
        }
        return myCotacao_Online_Item;
      }
      set
      {
        myCotacao_Online_Item = value;
        // Keeps the key in step with the object: assigning null empties myConit_ID, so the getter
        // stops trying to load.
        myConit_ID = myCotacao_Online_Item == null ? string.Empty : myCotacao_Online_Item.ID;
      }
    }
    /// <summary>
    /// Same lazy pattern as Cotacao_Online_Item, keyed by myDist_Fkey; the setter likewise empties
    /// the key when given null.
    /// </summary>
    public clsFornecedor Fornecedor
    {
      get
      {
        if (myFornecedor == null && myDist_Fkey != string.Empty)
        {
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myFornecedor = new clsFornecedor(mySessao, myConexao);
            myFornecedor.ID = myDist_Fkey;
            myFornecedor.Carregar();
          }
          else
          {
            myFornecedor = new clsFornecedor(mySessao, myConexao.String_Conexao);
            myFornecedor.ID = myDist_Fkey;
            myFornecedor.Carregar();
            myFornecedor.Conexao.Fechar();
          }
        }
        return myFornecedor;
      }
      set
      {
        myFornecedor = value;
        myDist_Fkey = myFornecedor == null ? string.Empty : myFornecedor.ID;
      }
    }
    /// <summary>
    /// _Carregar_Campos replaces this with a fresh instance on every load, so a reference held from
    /// before a load no longer reflects the object.
    /// </summary>
    public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

    #endregion
    #region "VARIAVEIS INTERNAS"
    /// <summary>
    /// Supplier and item keys are only changed by the two related-object setters and by
    /// _Carregar_Campos, and Salvar sends them only when inserting.
    /// </summary>
    private string myDist_Fkey = string.Empty;
    private string myConit_ID = string.Empty;
    private clsCotacao_Online_Item myCotacao_Online_Item = null;
    private clsFornecedor myFornecedor = null;
    #endregion
    #region "PROPRIEDADES"
    public string ID { get; set; } = string.Empty;
    public DateTime Data_Criacao { get; set; } = DateTime.MinValue;
    public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;
    public DateTime Data_Validade { get; set; } = DateTime.MinValue;
    public string Produto_Codigo { get; set; } = string.Empty;
    public string Produto_Observacao { get; set; } = string.Empty;
    public string Produto_Unidade_Medida { get; set; } = string.Empty;
    public double Produto_Quantidade { get; set; } = 0.000;
    public double Produto_Unitario { get; set; } = 0.000;
    public double Produto_Icms { get; set; } = 0.000;
    public double Produto_IPI { get; set; } = 0.000;
    public double Produto_DA_Perc { get; set; } = 0.000;
    public double Produto_DA_Valor { get; set; } = 0.000;
    public int Produto_Prazo_Dias { get; set; } = 0;
    public string Numero_Orcamento { get; set; } = string.Empty;
    public int Contador { get; set; } = 0;

    #endregion

    #region "FUNÇÕES"
    #region "CONSTRUTORES"
    public clsCotacao_Online_Itens_Resposta(clsSessao objSessao)
      : base(objSessao)
    {
    }
    public clsCotacao_Online_Itens_Resposta(clsSessao objSessao, string sString_Conexao)
      : base(objSessao, sString_Conexao)
    {
    }
    public clsCotacao_Online_Itens_Resposta(clsSessao objSessao, ConexaoSqlClient objConexao)
      : base(objSessao, objConexao)
    {
    }
    #endregion
    #region "METODOS"
    /// <summary>
    /// Inserts when ID is empty and updates otherwise, then writes the extension slots against the
    /// resulting ID. Both procedures run in one transaction, so a failure leaves neither write
    /// committed.
    /// </summary>
    public void Salvar()
    {
      Stored_Procedure cmdQry;
      // Captured up front because ID is overwritten by the insert, and the rollback and the final
      // step still need to know whether this call was an insert.
      bool bNovo = string.IsNullOrWhiteSpace(ID);
      if (string.IsNullOrWhiteSpace(ID))
      {
        cmdQry = new Stored_Procedure("sp_clsCotacao_Online_Itens_Resposta_Salvar_Inserir");
        cmdQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
        // The supplier and item keys are sent only on insert; the update branch passes just the
        // ID, so changing Fornecedor or Cotacao_Online_Item on a saved record does not reach the
        // database here.
        cmdQry.Adicionar_Parametro("@coirs_dist_fkey", SqlDbType.VarChar, myDist_Fkey, false);
        cmdQry.Adicionar_Parametro("@coirs_conit_id", SqlDbType.Int, myConit_ID, false);
      }
      else
      {
        cmdQry = new Stored_Procedure("sp_clsCotacao_Online_Itens_Resposta_Salvar_Atualizar");
        cmdQry.Adicionar_Parametro("@coirs_id", SqlDbType.Int, ID, false);
      }
      cmdQry.Adicionar_Parametro("@coirs_codigo", SqlDbType.VarChar, Produto_Codigo, false);
      cmdQry.Adicionar_Parametro("@coirs_observacoes", SqlDbType.VarChar, Produto_Observacao, false);
      cmdQry.Adicionar_Parametro("@coirs_unidade", SqlDbType.VarChar, Produto_Unidade_Medida, false);
      cmdQry.Adicionar_Parametro("@coirs_quantidade", SqlDbType.Decimal, Produto_Quantidade, false);
      cmdQry.Adicionar_Parametro("@coirs_unitario", SqlDbType.Decimal, Produto_Unitario, false);
      cmdQry.Adicionar_Parametro("@coirs_icms", SqlDbType.Decimal, Produto_Icms, false);
      cmdQry.Adicionar_Parametro("@coirs_ipi", SqlDbType.Decimal, Produto_IPI, false);
      cmdQry.Adicionar_Parametro("@coirs_da_perc", SqlDbType.Decimal, Produto_DA_Perc, false);
      cmdQry.Adicionar_Parametro("@coirs_da_valor", SqlDbType.Decimal, Produto_DA_Valor, false);
      cmdQry.Adicionar_Parametro("@coirs_prazo_dias", SqlDbType.Int, Produto_Prazo_Dias, false);
      cmdQry.Adicionar_Parametro("@coirs_numero_orcamento", SqlDbType.VarChar, Numero_Orcamento, false);
      cmdQry.Adicionar_Parametro("@coirs_validade", SqlDbType.DateTime, Data_Validade, false);
      // Becomes true only after Transacao_Begin succeeds, so the catch rolls back only when a
      // transaction is actually open.
      bool bTransacao = false;
      try
      {
        myConexao.Transacao_Begin();
        bTransacao = true;
        myConexao.Executar_Stored_Procedure(cmdQry);
        // The new key must be in ID before the extension procedure is built, because that
        // procedure is keyed by it.
        if (bNovo) ID = cmdQry.Retorno_Valor.ToString();
        cmdQry = new Stored_Procedure("sp_clsCotacao_Online_Itens_Resposta_Salvar_Inserir_Extensao");
        cmdQry.Adicionar_Parametro("@cirxt_coirs_id", SqlDbType.Int, ID, false);
        // Adds four parameters per slot, 80 in all plus the ID. For p = 3 they are
        // cirxt_varchar_03, cirxt_datetime_03, cirxt_numeric_03 and cirxt_bit_03.
        for (int p = 1; p <= cntMaxExtensaoCadastral; ++p)
        {
          cmdQry.Adicionar_Parametro($"cirxt_varchar_{p:00}", SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(p), false);
          // DateTime.MinValue means "no date" and is sent as DBNull; _Carregar_Campos maps DBNull
          // back to MinValue, so an empty date survives a save and reload.
          if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(p) != DateTime.MinValue)
            cmdQry.Adicionar_Parametro($"cirxt_datetime_{p:00}", SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(p), false);
          else
            cmdQry.Adicionar_Parametro($"cirxt_datetime_{p:00}", SqlDbType.DateTime, DBNull.Value, false);
          cmdQry.Adicionar_Parametro($"cirxt_numeric_{p:00}", SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(p), false);
          cmdQry.Adicionar_Parametro($"cirxt_bit_{p:00}", SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(p), false);
        }
        myConexao.Executar_Stored_Procedure(cmdQry);
        myConexao.Transacao_Commit(false);
        bTransacao = false;
      }
      catch (Exception erro)
      {
        // Rollback errors are swallowed so the original error is the one translated and thrown. A
        // failed insert also gets its ID cleared, so the object still counts as new and a retry
        // inserts again.
        if (bTransacao)
        {
          try { myConexao.Transacao_Rollback(); } catch { }
          if (bNovo) ID = string.Empty;
        }
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
      }
      // Reached only after a commit. Only an insert marks the object loaded here; an update leaves
      // myCarregado as it was.
      if (bNovo)
      {
        myCarregado = true;
      }
    }
    /// <summary>
    /// Requires ID and returns true when the procedure returns at least one row. With no row the
    /// fields keep their current values and false is returned.
    /// </summary>
    public bool Carregar()
    {
      if (string.IsNullOrWhiteSpace(ID))
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
      }
      Stored_Procedure cmdQry = new Stored_Procedure("sp_clsCotacao_Online_Itens_Resposta_Carregar_ID");
      cmdQry.Adicionar_Parametro("@coirs_id", SqlDbType.Int, ID, false);
      try
      {
        myConexao.Carregar_Stored_Procedure(cmdQry, ConexaoSqlClient.eTipo_Retorno_SP.dsRetorno);
      }
      catch (Exception erro)
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
      }
      if (cmdQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
      {
        myCarregado = true;
        _Carregar_Campos(cmdQry.Retorno_DataSet);
      }
      bool retorno = (cmdQry.Retorno_DataSet.Tables[0].Rows.Count > 0);
      // The returned DataSet is disposed here; _Carregar_Campos has already copied every value it
      // needs into fields.
      cmdQry.Retorno_DataSet.Dispose();
      cmdQry = null;
      return retorno;
    }

    /// <summary>
    /// Finds the response for the pair of item key and supplier key, which are set through the
    /// Cotacao_Online_Item and Fornecedor setters or a previous load. On a hit, ID is filled from
    /// the row, so a following Salvar updates that record instead of inserting.
    /// </summary>
    public bool Carregar_Por_Fornecedor()
    {
      if (string.IsNullOrWhiteSpace(myConit_ID))
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID Cotação Item"));
      }
      if (string.IsNullOrWhiteSpace(myDist_Fkey))
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID Fornecedor"));
      }
      Stored_Procedure cmdQry = new Stored_Procedure("sp_clsCotacao_Online_Itens_Resposta_Carregar_Fonecedor");
      cmdQry.Adicionar_Parametro("@ID", SqlDbType.Int, myConit_ID, false);
      cmdQry.Adicionar_Parametro("@Dist_Fkey", SqlDbType.VarChar, myDist_Fkey, false);
      try
      {
        myConexao.Carregar_Stored_Procedure(cmdQry, ConexaoSqlClient.eTipo_Retorno_SP.dsRetorno);
      }
      catch (Exception erro)
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
      }
      if (cmdQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
      {
        myCarregado = true;
        _Carregar_Campos(cmdQry.Retorno_DataSet);
      }
      bool retorno = (cmdQry.Retorno_DataSet.Tables[0].Rows.Count > 0);
      cmdQry.Retorno_DataSet.Dispose();
      cmdQry = null;
      return retorno;
    }
    /// <summary>
    /// Reads only the first row of the first table; callers reach it only after checking that a row
    /// exists.
    /// </summary>
    private void _Carregar_Campos(DataSet dsQry)
    {
      myCarregado = true;
      ID = dsQry.Tables[0].Rows[0]["coirs_id"].ToString();
      myDist_Fkey = dsQry.Tables[0].Rows[0]["coirs_dist_fkey"].ToString();
      // Clearing the cached related objects makes the lazy getters reload them for the keys just
      // read, instead of returning objects for the previous keys.
      myFornecedor = null;
      myConit_ID = dsQry.Tables[0].Rows[0]["coirs_conit_id"].ToString();
      myCotacao_Online_Item = null;
      Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["coirs_data_criacao"]);
      Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["coirs_data_alteracao"]);
      Produto_Codigo = dsQry.Tables[0].Rows[0]["coirs_codigo"].ToString();
      Produto_Observacao = dsQry.Tables[0].Rows[0]["coirs_observacoes"].ToString();
      Produto_Unidade_Medida = dsQry.Tables[0].Rows[0]["coirs_unidade"].ToString();
      Produto_Quantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["coirs_quantidade"]);
      Produto_Unitario = Convert.ToDouble(dsQry.Tables[0].Rows[0]["coirs_unitario"]);
      Produto_Icms = Convert.ToDouble(dsQry.Tables[0].Rows[0]["coirs_icms"]);
      Produto_IPI = Convert.ToDouble(dsQry.Tables[0].Rows[0]["coirs_ipi"]);
      Produto_DA_Perc = Convert.ToDouble(dsQry.Tables[0].Rows[0]["coirs_da_perc"]);
      Produto_DA_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["coirs_da_valor"]);
      Produto_Prazo_Dias = Convert.ToInt32(dsQry.Tables[0].Rows[0]["coirs_prazo_dias"]);
      Numero_Orcamento = dsQry.Tables[0].Rows[0]["coirs_numero_orcamento"].ToString();
      Data_Validade = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["coirs_validade"]);
      Contador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["coirs_contador"]);
      Extensao_Cadastral = new clsExtensao_Cadastral();
      for (int p = 1; p <= cntMaxExtensaoCadastral; ++p)
      {
        // Text is sent as SqlDbType.Char on save, which is fixed-length, so trimming strips
        // padding before the value is stored in the slot.
        Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(p, dsQry.Tables[0].Rows[0][$"cirxt_varchar_{p:00}"].ToString().Trim());
        // Each slot value that comes back as DBNull takes its empty default: MinValue for dates, 0
        // for numbers and false for flags. For example, a slot saved with no date reads back as
        // DateTime.MinValue.
        if (!dsQry.Tables[0].Rows[0][$"cirxt_datetime_{p:00}"].Equals(DBNull.Value))
          Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(p, Convert.ToDateTime(dsQry.Tables[0].Rows[0][$"cirxt_datetime_{p:00}"]));
        else
          Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(p, DateTime.MinValue);

        if (!dsQry.Tables[0].Rows[0][$"cirxt_numeric_{p:00}"].Equals(DBNull.Value))
          Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(p, Convert.ToDouble(dsQry.Tables[0].Rows[0][$"cirxt_numeric_{p:00}"]));
        else
          Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(p, 0.000);

        if (!dsQry.Tables[0].Rows[0][$"cirxt_bit_{p:00}"].Equals(DBNull.Value))
          Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(p, Convert.ToBoolean(dsQry.Tables[0].Rows[0][$"cirxt_bit_{p:00}"]));
        else
          Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(p, false);
      }
    }

    #endregion
    #endregion
  }
}
