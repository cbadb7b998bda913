/*
 * Keeps quotation types, each a named record with an integer key, together with their links to
 * suppliers, through stored procedures. An empty ID means unsaved: Salvar then inserts and stores
 * the returned key, while Excluir, Carregar and the supplier-link methods all require ID first.
 * Carregar_Todos is static and returns the raw DataSet for all types.
 */
namespace BriveVan.Objetos
{
  #region "DECLARAÇÕES"
  using System;
  using System.Data;
  using EVRANO;
  #endregion

  public class clsCotacao_Online_Tipo : ClasseBase
  {
    #region "PROPRIEDADES"
    public string ID { get; set; } = string.Empty;
    public string Nome { get; set; } = string.Empty;
    public int Contador { get; set; } = 0;
    #endregion
    #region "FUNÇÕES"
    #region "CONSTRUTORES"
    public clsCotacao_Online_Tipo(clsSessao objSessao)
      : base(objSessao)
    {
    }
    public clsCotacao_Online_Tipo(clsSessao objSessao, string sString_Conexao)
      : base(objSessao, sString_Conexao)
    {
    }
    public clsCotacao_Online_Tipo(clsSessao objSessao, ConexaoSqlClient objConexao)
      : base(objSessao, objConexao)
    {
    }
    #endregion
    #region "METODOS"
    /// <summary>
    /// The insert branch declares a return parameter whose value becomes ID after success; the
    /// update branch sends the existing ID.
    /// </summary>
    public void Salvar()
    {
      Stored_Procedure cmdQry;
      if (string.IsNullOrWhiteSpace(ID))
      {
        cmdQry = new Stored_Procedure("sp_clsCotacao_Online_Tipo_Salvar_Inserir");
        cmdQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
      }
      else
      {
        cmdQry = new Stored_Procedure("sp_clsCotacao_Online_Tipo_Salvar_Atualizar");
        cmdQry.Adicionar_Parametro("@contp_id", SqlDbType.Int, ID, false);
      }
      cmdQry.Adicionar_Parametro("@contp_nome", SqlDbType.VarChar, Nome, false);
      try
      {
        myConexao.Executar_Stored_Procedure(cmdQry);
      }
      catch (Exception erro)
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
      }
      if (string.IsNullOrWhiteSpace(ID)) { ID = cmdQry.Retorno_Valor.ToString(); myCarregado = true; }
    }
    /// <summary>
    /// Requires ID. It deletes through the procedure but does not clear ID or any other field on
    /// the object.
    /// </summary>
    public void Excluir()
    {
      if (string.IsNullOrWhiteSpace(ID))
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
      }
      Stored_Procedure cmdQry = new Stored_Procedure("sp_clsCotacao_Online_Tipo_Excluir");
      cmdQry.Adicionar_Parametro("@contp_id", SqlDbType.Int, ID, false);
      try
      {
        myConexao.Executar_Stored_Procedure(cmdQry);
      }
      catch (Exception erro)
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
      }
    }
    /// <summary>
    /// Returns true and fills ID, Nome and Contador when the type exists; otherwise it returns
    /// false and leaves the fields unchanged.
    /// </summary>
    public bool Carregar()
    {
      if (string.IsNullOrWhiteSpace(ID))
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
      }
      Stored_Procedure cmdQry = new Stored_Procedure("sp_clsCotacao_Online_Tipo_Carregar_ID");
      cmdQry.Adicionar_Parametro("@contp_id", SqlDbType.Int, ID, false);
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
    private void _Carregar_Campos(DataSet dsQry)
    {
      myCarregado = true;
      ID = dsQry.Tables[0].Rows[0]["contp_id"].ToString();
      Nome = dsQry.Tables[0].Rows[0]["contp_nome"].ToString();
      Contador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["contp_contador"]);
    }

    /// <summary>
    /// Static, so it runs on the caller's connection without an instance. The returned DataSet is
    /// not disposed here; the caller owns it.
    /// </summary>
    public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
    {
      EVRANO.Stored_Procedure cmdQry = new EVRANO.Stored_Procedure("sp_clsCotacao_Online_Tipo_Carregar_Todos");
      objConexao.Carregar_Stored_Procedure(cmdQry);
      return cmdQry.Retorno_DataSet;
    }

    /// <summary>
    /// Links a supplier to this saved type by its ID. objFornecedor must be non-null, because its
    /// ID is read directly.
    /// </summary>
    public void Adicionar_Fornecedor(clsFornecedor objFornecedor)
    {
      if (string.IsNullOrWhiteSpace(ID))
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
      }
      EVRANO.Stored_Procedure cmdQry = new EVRANO.Stored_Procedure("sp_clsCotacao_Online_Tipo_Adicionar_Fornecedor");
      cmdQry.Adicionar_Parametro("@cotpf_contp_id", SqlDbType.Int, ID, false);
      cmdQry.Adicionar_Parametro("@cotpf_dist_fkey", SqlDbType.Char, objFornecedor.ID, false);
      myConexao.Executar_Stored_Procedure(cmdQry);
    }

    /// <summary>
    /// Removes the link between this type and the given supplier; it needs the same non-null
    /// supplier and saved ID as Adicionar_Fornecedor.
    /// </summary>
    public void Remover_Fornecedor(clsFornecedor objFornecedor)
    {
      if (string.IsNullOrWhiteSpace(ID))
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
      }
      EVRANO.Stored_Procedure cmdQry = new EVRANO.Stored_Procedure("sp_clsCotacao_Online_Tipo_Remover_Fornecedor");
      cmdQry.Adicionar_Parametro("@cotpf_contp_id", SqlDbType.Int, ID, false);
      cmdQry.Adicionar_Parametro("@cotpf_dist_fkey", SqlDbType.Char, objFornecedor.ID, false);
      myConexao.Executar_Stored_Procedure(cmdQry);
    }
    #endregion
    #endregion
  }
}
