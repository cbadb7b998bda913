/*
 * Maps one customer-attachment row to an object: it loads the row by numeric key or by customer,
 * path, file name and extension, inserts it, and deletes it by key, always through stored
 * procedures run on the inherited connection. Both load methods copy the first returned row
 * through _Carregar_Campos, which sets the loaded flag and drops the cached customer so the
 * Cliente property fetches it again from the stored key. Every database exception passes through
 * Erros.Traduzir_Erro before being rethrown.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;
using CALTARIX;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
  public class clsCliente_Anexo : ClasseBase
  {
    /// <summary>
    /// Cached customer object; only the private key field below is sent to or read from the
    /// database.
    /// </summary>
    private clsCliente myCliente = null;
    public clsCliente Cliente
    {
      get
      {
        // Lazy load runs only when nothing is cached and a key exists; otherwise the getter
        // returns the cached object, or null when the key is blank.
        if (myCliente == null && !myClian_cust_fkey.IsNullOrWhiteSpace())
        {
          // An open parent connection is shared with the child; otherwise the child opens its own
          // from the connection string and closes it after loading, so no extra connection stays
          // open.
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myCliente = new clsCliente(mySessao, myConexao);
            myCliente.ID = myClian_cust_fkey;
            myCliente.Carregar();
          }
          else
          {
            myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
            myCliente.ID = myClian_cust_fkey;
            myCliente.Carregar();
            myCliente.Conexao.Fechar();
          }
        }
        return myCliente;
      }
      set
      {
        myCliente = value;
        // Keeps the key in step with the object: setting null clears the key, so a later get
        // returns null instead of reloading.
        if (value != null) myClian_cust_fkey = myCliente.ID;
        else myClian_cust_fkey = String.Empty;
      }
    }
    public string ID { get; set; } = String.Empty;
    /// <summary>
    /// Customer foreign key, sent as Char; filled from the row in _Carregar_Campos or through the
    /// Cliente setter.
    /// </summary>
    private string myClian_cust_fkey = String.Empty;
    public string Caminho { get; set; } = String.Empty;
    public string Arquivo { get; set; } = String.Empty;
    public string Extensao { get; set; } = String.Empty;
    public string Descricao { get; set; } = String.Empty;
    public string Observacoes { get; set; } = String.Empty;
    public clsCliente_Anexo(clsSessao objSessao) : base(objSessao) { }
    public clsCliente_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
    public clsCliente_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

    public bool Carregar()
    {
      if (String.IsNullOrWhiteSpace(ID))
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
      var cmdSP = new Stored_Procedure("sp_clsCliente_Anexo_Carregar_ID");
      cmdSP.Adicionar_Parametro("@clian_id", SqlDbType.Int, ID);
      try
      {
        myConexao.Carregar_Stored_Procedure(cmdSP, ConexaoSqlClient.eTipo_Retorno_SP.RS);
      }
      catch (Exception ex)
      {
        throw Erros.Traduzir_Erro(ex);
      }
      // With no row, fields keep their current values and Carregar returns false.
      if (cmdSP.Retorno_DataSet.Tables[0].Rows.Count > 0) _Carregar_Campos(cmdSP.Retorno_DataSet);
      bool ok = cmdSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
      cmdSP.Retorno_DataSet.Dispose();
      cmdSP = null;
      return ok;
    }

    /// <summary>
    /// Customer key, file name, extension and path are checked in that order, and the first blank
    /// one throws before any database call.
    /// </summary>
    public bool Carregar_Por_Caminho()
    {
      if (myClian_cust_fkey.IsNullOrWhiteSpace())
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Cliente)));
      if (String.IsNullOrWhiteSpace(Arquivo))
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Arquivo)));
      if (String.IsNullOrWhiteSpace(Extensao))
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Extensao)));
      if (String.IsNullOrWhiteSpace(Caminho))
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Caminho)));
      var cmdSP = new Stored_Procedure("sp_clsCliente_Anexo_Carregar_Por_Caminho");
      cmdSP.Adicionar_Parametro("@clian_cust_fkey", SqlDbType.Char, myClian_cust_fkey);
      cmdSP.Adicionar_Parametro("@clian_caminho", SqlDbType.VarChar, Caminho);
      cmdSP.Adicionar_Parametro("@clian_arquivo", SqlDbType.VarChar, Arquivo);
      cmdSP.Adicionar_Parametro("@clian_extensao", SqlDbType.VarChar, Extensao);
      try
      {
        myConexao.Carregar_Stored_Procedure(cmdSP, ConexaoSqlClient.eTipo_Retorno_SP.RS);
      }
      catch (Exception ex)
      {
        throw Erros.Traduzir_Erro(ex);
      }
      // Only the first row is read, even if the procedure returns several.
      if (cmdSP.Retorno_DataSet.Tables[0].Rows.Count > 0) _Carregar_Campos(cmdSP.Retorno_DataSet);
      bool ok = cmdSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
      cmdSP.Retorno_DataSet.Dispose();
      cmdSP = null;
      return ok;
    }

    private void _Carregar_Campos(DataSet dsQry)
    {
      myCarregado = true;
      ID = dsQry.Tables[0].Rows[0]["clian_id"].ToString();
      myClian_cust_fkey = dsQry.Tables[0].Rows[0]["clian_cust_fkey"].ToString();
      // Cleared after the key changes so a customer cached for an earlier key is not returned.
      myCliente = null;
      Caminho = dsQry.Tables[0].Rows[0]["clian_caminho"].ToString();
      Arquivo = dsQry.Tables[0].Rows[0]["clian_arquivo"].ToString();
      Extensao = dsQry.Tables[0].Rows[0]["clian_extensao"].ToString();
      Descricao = dsQry.Tables[0].Rows[0]["clian_descricao"].ToString();
      Observacoes = dsQry.Tables[0].Rows[0]["clian_observacoes"].ToString();
    }

    private void Salvar()
    {

    }

    public void Inserir()
    {
      if (String.IsNullOrWhiteSpace(Caminho))
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Caminho)));
      if (String.IsNullOrWhiteSpace(Arquivo))
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Arquivo)));
      var cmdSP = new Stored_Procedure("sp_clsCliente_Anexo_Inserir");
      cmdSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
      cmdSP.Adicionar_Parametro("@clian_cust_fkey", SqlDbType.Char, myClian_cust_fkey);
      cmdSP.Adicionar_Parametro("@clian_caminho", SqlDbType.VarChar, Caminho);
      cmdSP.Adicionar_Parametro("@clian_arquivo", SqlDbType.VarChar, Arquivo);
      cmdSP.Adicionar_Parametro("@clian_extensao", SqlDbType.VarChar, Extensao);
      cmdSP.Adicionar_Parametro("@clian_descricao", SqlDbType.VarChar, Descricao);
      cmdSP.Adicionar_Parametro("@clian_observacoes", SqlDbType.VarChar, Observacoes);
      try
      {
        myConexao.Executar_Stored_Procedure(cmdSP);
        // ID and the loaded flag change only after the procedure succeeds; on failure both keep
        // their earlier values.
        ID = cmdSP.Retorno_Valor.ToString();
        myCarregado = true;
      }
      catch (Exception ex)
      {
        throw Erros.Traduzir_Erro(ex);
      }
    }

    /// <summary>
    /// Requires ID; no property or loaded flag changes after the delete.
    /// </summary>
    public void Excluir()
    {
      if (String.IsNullOrWhiteSpace(ID))
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
      var cmdSP = new Stored_Procedure("sp_clsCliente_Anexo_Anexo_Excluir");
      cmdSP.Adicionar_Parametro("@clian_id", SqlDbType.Int, ID);
      try
      {
        myConexao.Executar_Stored_Procedure(cmdSP);
      }
      catch (Exception ex)
      {
        throw Erros.Traduzir_Erro(ex);
      }
    }
  }
}
