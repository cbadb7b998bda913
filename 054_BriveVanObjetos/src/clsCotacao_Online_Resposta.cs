/*
 * Maps a supplier's answer to a whole online quotation, covering payment, freight, contact details
 * and notes, to and from the database through stored procedures. The record is tied to a quotation
 * and a supplier by two private keys, and those keys drive the lazily loaded Cotacao_Online and
 * Fornecedor objects. Attachments are loaded on first access, one Carregar per attachment row.
 * Gerar_Itens_Respostas runs a database procedure for the same quotation and supplier pair.
 */
namespace BriveVan.Objetos
{
  #region "DECLARAÇÕES"
  using System;
  using System.Collections.Generic;
  using System.Data;
  using EVRANO;
  #endregion

  public class clsCotacao_Online_Resposta : ClasseBase
  {
    #region "PROPRIEDADES"
    /// <summary>
    /// Loaded on first read from myCtonl_ID and cached. It reuses an open connection, or otherwise
    /// loads through its own connection, which is closed afterwards.
    /// </summary>
    public clsCotacao_Online Cotacao_Online
    {
      get
      {
        if (myCotacao_Online == null && myCtonl_ID != string.Empty)
        {
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myCotacao_Online = new clsCotacao_Online(mySessao, myConexao);
            myCotacao_Online.ID = myCtonl_ID;
            myCotacao_Online.Carregar();
          }
          else
          {
            myCotacao_Online = new clsCotacao_Online(mySessao, myConexao.String_Conexao);
            myCotacao_Online.ID = myCtonl_ID;
            myCotacao_Online.Carregar();
            myCotacao_Online.Conexao.Fechar();
          }
        }
        return myCotacao_Online;
      }
      set
      {
        myCotacao_Online = value;
        // Unlike the other key fields, which start as empty strings, assigning null here stores
        // null as the key.
        myCtonl_ID = myCotacao_Online == null ? null : myCotacao_Online.ID;
      }
    }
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
        myDist_Fkey = myFornecedor == null ? null : myFornecedor.ID;
      }
    }
    /// <summary>
    /// Loads attachments only while the list is empty, so a response with no attachments queries
    /// again on every read.
    /// </summary>
    public List<clsCotacao_Online_Resposta_Anexos> Cotacao_Online_Resposta_Anexos
    {
      get
      {
        if (myCotacao_Resposta_Anexos.Count == 0) _Carregar_Resposta_Anexos();
        return myCotacao_Resposta_Anexos;
      }
    }
    #endregion
    #region "VARIAVEIS INTERNAS"
    private string myDist_Fkey = string.Empty;
    private string myCtonl_ID = string.Empty;
    private clsCotacao_Online myCotacao_Online = null;
    private clsFornecedor myFornecedor = null;
    /// <summary>
    /// Holds the loaded attachments; the constructors replace it with a new list as well.
    /// </summary>
    private List<clsCotacao_Online_Resposta_Anexos> myCotacao_Resposta_Anexos = new List<clsCotacao_Online_Resposta_Anexos>();
    #endregion
    #region "PROPRIEDADES"
    public string ID { get; set; } = string.Empty;
    public DateTime Data_Criacao { get; set; } = DateTime.MinValue;
    public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;
    public string Condicao_Pagamento { get; set; } = string.Empty;
    public string Tipo_Frete { get; set; } = string.Empty;
    public string Observacoes { get; set; } = string.Empty;
    public int Contador { get; set; } = 0;
  public string Contato_Nome { get; set; } = string.Empty;
  public string Contato_Telefone { get; set; } = string.Empty;
  public string Contato_Email { get; set; } = string.Empty;
  #endregion

  #region "FUNÇÕES"
  #region "CONSTRUTORES"
  public clsCotacao_Online_Resposta(clsSessao objSessao)
      : base(objSessao)
    {
      myCotacao_Resposta_Anexos = new List<clsCotacao_Online_Resposta_Anexos>();
    }
    public clsCotacao_Online_Resposta(clsSessao objSessao, string sString_Conexao)
      : base(objSessao, sString_Conexao)
    {
      myCotacao_Resposta_Anexos = new List<clsCotacao_Online_Resposta_Anexos>();
    }
    public clsCotacao_Online_Resposta(clsSessao objSessao, ConexaoSqlClient objConexao)
      : base(objSessao, objConexao)
    {
      myCotacao_Resposta_Anexos = new List<clsCotacao_Online_Resposta_Anexos>();
    }
    #endregion
    #region "METODOS"
    /// <summary>
    /// Inserts when ID is empty and updates otherwise, as a single procedure call with no
    /// transaction. The new key is copied into ID only after the call succeeds.
    /// </summary>
    public void Salvar()
    {
      Stored_Procedure cmdQry;
      if (string.IsNullOrWhiteSpace(ID))
      {
        cmdQry = new Stored_Procedure("sp_clsCotacao_Online_Resposta_Salvar_Inserir");
        cmdQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
      }
      else
      {
        cmdQry = new Stored_Procedure("sp_clsCotacao_Online_Resposta_Salvar_Atualizar");
        cmdQry.Adicionar_Parametro("@corsp_id", SqlDbType.Int, ID, false);
      }
      // Unlike the item-response class, both keys are sent on insert and on update, so reassigning
      // Cotacao_Online or Fornecedor takes effect on the next save.
      cmdQry.Adicionar_Parametro("@corsp_dist_fkey", SqlDbType.Char, myDist_Fkey, false);
      cmdQry.Adicionar_Parametro("@corsp_ctonl_id", SqlDbType.VarChar, myCtonl_ID, false);

      cmdQry.Adicionar_Parametro("@corsp_condicao_pagto", SqlDbType.VarChar, Condicao_Pagamento, false);
      cmdQry.Adicionar_Parametro("@corsp_tipo_frete", SqlDbType.VarChar, Tipo_Frete, false);
      cmdQry.Adicionar_Parametro("@corsp_observacoes", SqlDbType.VarChar, Observacoes, false);
      cmdQry.Adicionar_Parametro("@corsp_contato_nome", SqlDbType.VarChar, Contato_Nome, false);
      cmdQry.Adicionar_Parametro("@corsp_contato_telefone", SqlDbType.VarChar, Contato_Telefone, false);
      cmdQry.Adicionar_Parametro("@corsp_contato_email", SqlDbType.VarChar, Contato_Email, false);
      try
      {
        myConexao.Executar_Stored_Procedure(cmdQry);
      }
      catch (Exception erro)
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
      }
      // ID is still empty at this point only when the insert branch ran, so this marks the new
      // record as loaded.
      if (string.IsNullOrWhiteSpace(ID))
      {
        ID = cmdQry.Retorno_Valor.ToString();
        myCarregado = true;
      }
    }
    /// <summary>
    /// Requires ID. Returns true and fills the fields when a row comes back; otherwise the fields
    /// are left untouched. The DataSet is disposed before returning.
    /// </summary>
    public bool Carregar()
    {
      if (string.IsNullOrWhiteSpace(ID))
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
      }
      Stored_Procedure cmdQry = new Stored_Procedure("sp_clsCotacao_Online_Resposta_Carregar_ID");
      cmdQry.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);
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
    /// Looks up the response for the quotation key plus the supplier key; both must be set. A hit
    /// overwrites ID with the found record's key.
    /// </summary>
    public bool Carregar_Por_Fornecedor()
    {
      if (string.IsNullOrWhiteSpace(myCtonl_ID))
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID Cotação"));
      }
      if (string.IsNullOrWhiteSpace(myDist_Fkey))
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID Fornecedor"));
      }
      Stored_Procedure cmdQry = new Stored_Procedure("sp_clsCotacao_Online_Resposta_Carregar_Fonecedor");
      cmdQry.Adicionar_Parametro("@ID", SqlDbType.Int, myCtonl_ID, false);
      cmdQry.Adicionar_Parametro("@Dist_Fkey", SqlDbType.Char, myDist_Fkey, false);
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
    /// Copies the first row into the fields and nulls both cached related objects, so their getters
    /// reload them for the new keys. The attachment list is not cleared here.
    /// </summary>
    private void _Carregar_Campos(DataSet dsQry)
    {
      myCarregado = true;
      ID = dsQry.Tables[0].Rows[0]["corsp_id"].ToString();
      myDist_Fkey = dsQry.Tables[0].Rows[0]["corsp_dist_fkey"].ToString();
      myFornecedor = null;
      myCtonl_ID = dsQry.Tables[0].Rows[0]["corsp_ctonl_id"].ToString();
      myCotacao_Online = null;
      Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["corsp_data_criacao"]);
      Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["corsp_data_alteracao"]);
      Condicao_Pagamento = dsQry.Tables[0].Rows[0]["corsp_condicao_pagto"].ToString();
      Tipo_Frete = dsQry.Tables[0].Rows[0]["corsp_tipo_frete"].ToString();
      Observacoes = dsQry.Tables[0].Rows[0]["corsp_observacoes"].ToString();
      Contador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["corsp_contador"]);
    Contato_Nome = dsQry.Tables[0].Rows[0]["corsp_contato_nome"].ToString();
    Contato_Telefone = dsQry.Tables[0].Rows[0]["corsp_contato_telefone"].ToString();
    Contato_Email = dsQry.Tables[0].Rows[0]["corsp_contato_email"].ToString();
    }
    /// <summary>
    /// Each returned row contributes only its corax_id. Every attachment is then loaded with its
    /// own Carregar on the shared connection, so n rows cost n + 1 queries.
    /// </summary>
    private void _Carregar_Resposta_Anexos()
    {
      // An unsaved response has no attachments to fetch; the list stays empty.
      if (ID == string.Empty) return;
      Stored_Procedure cmdQry = new Stored_Procedure("sp_clsCotacao_Online_Resposta_Carregar");
      cmdQry.Adicionar_Parametro("@corax_corsp_id", SqlDbType.Int, ID, false);
      myConexao.Carregar_Stored_Procedure(cmdQry, ConexaoSqlClient.eTipo_Retorno_SP.dsRetorno);
      foreach (DataRow linha in cmdQry.Retorno_DataSet.Tables[0].Rows)
      {
        clsCotacao_Online_Resposta_Anexos objCotacao_Resposta_Anexo = new clsCotacao_Online_Resposta_Anexos(mySessao, myConexao);
        objCotacao_Resposta_Anexo.ID = linha["corax_id"].ToString();
        objCotacao_Resposta_Anexo.Carregar();
        myCotacao_Resposta_Anexos.Add(objCotacao_Resposta_Anexo);
      }
    }

    /// <summary>
    /// Passes only the quotation key and the supplier key, so ID is not used. No argument checks
    /// run here, and database errors are not translated, unlike Salvar.
    /// </summary>
    public void Gerar_Itens_Respostas()
    {
      Stored_Procedure cmdQry = new Stored_Procedure("sp_clsCotacao_Online_Resposta_Gerar_Itens_Respostas");
      cmdQry.Adicionar_Parametro("@ctonl_id", SqlDbType.Int, myCtonl_ID, false);
      cmdQry.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, myDist_Fkey, false);
      myConexao.Executar_Stored_Procedure(cmdQry);
    }
    #endregion
    #endregion
  }
}
