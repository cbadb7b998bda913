/*
 * Stores the link between an occurrence and a contact observing it, loading links by ID and
 * inserting new ones through stored procedures. The occurrence and the contact are each kept as a
 * key string plus a cached object. Setters copy the object's ID into the key, and getters load the
 * object from the key on first read. Loading from the database resets both caches so they follow
 * the new keys. Carregar needs ID, while Inserir needs both keys and fills ID from the procedure's
 * return value.
 */
using System;
using System.Data;

using CALTARIX.Exceptions;

namespace BriveVan.Objetos.CALTARIXAdmin
{
  public class clsCALTARIX_Admin_Ocorrencia_Observadores : ClasseBase
  {
    private string myCoobs_cocrr_id = string.Empty;
    private clsCALTARIX_Admin_Ocorrencia myOcorrencia = null;
    private string myCoobs_cont_id = string.Empty;
    private clsContato myContato = null;

    public string ID { get; set; } = string.Empty;

    public clsCALTARIX_Admin_Ocorrencia Ocorrencia
    {
      get
      {
        // The object is loaded once per key. When the shared connection is open, the object reuses
        // it; otherwise it opens its own from the connection string and closes it after Carregar.
        if (myOcorrencia == null && myCoobs_cocrr_id != string.Empty)
        {
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myOcorrencia = new clsCALTARIX_Admin_Ocorrencia(mySessao, myConexao);
            myOcorrencia.ID = myCoobs_cocrr_id;
            myOcorrencia.Carregar();
          }
          else
          {
            myOcorrencia = new clsCALTARIX_Admin_Ocorrencia(mySessao, myConexao.String_Conexao);
            myOcorrencia.ID = myCoobs_cocrr_id;
            myOcorrencia.Carregar();
            myOcorrencia.Conexao.Fechar();
          }
        }
        return myOcorrencia;
      }
      set
      {
        myOcorrencia = value;
        // Setting null stores a null key. Inserir tests keys with IsNullOrWhiteSpace, so a null
        // key counts as missing there.
        myCoobs_cocrr_id = myOcorrencia?.ID;
      }
    }
    public clsContato Contato
    {
      get
      {
        if (myContato == null && myCoobs_cont_id != string.Empty)
        {
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myContato = new clsContato(mySessao, myConexao);
            myContato.ID = myCoobs_cont_id;
            myContato.Carregar();
          }
          else
          {
            myContato = new clsContato(mySessao, myConexao.String_Conexao);
            myContato.ID = myCoobs_cont_id;
            myContato.Carregar();
            myContato.Conexao.Fechar();
          }
        }
        return myContato;
      }
      set
      {
        myContato = value;
        myCoobs_cont_id = myContato?.ID;
      }
    }

    public clsCALTARIX_Admin_Ocorrencia_Observadores(clsSessao objSessao)
      : base(objSessao)
    {
    }
    public clsCALTARIX_Admin_Ocorrencia_Observadores(clsSessao objSessao, string sString_Conexao)
      : base(objSessao, sString_Conexao)
    {
    }
    public clsCALTARIX_Admin_Ocorrencia_Observadores(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
      : base(objSessao, objConexao)
    {
    }

    public bool Carregar()
    {
      if (String.IsNullOrWhiteSpace(ID))
      {
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
      }

      bool xRetorno;
      CALTARIX.Stored_Procedure xQry;
      xQry = new CALTARIX.Stored_Procedure("sp_clsCALTARIX_Admin_Ocorrencia_Observadores_Carregar_ID");
      xQry.Adicionar_Parametro("@coobs_id", SqlDbType.Int, ID, false);

      try
      {
        myConexao.Carregar_Stored_Procedure(xQry, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
      }
      catch (Exception erro)
      {
        throw Erros.Traduzir_Erro(erro);
      }

      // Only the first row is read. A row count of zero leaves every field as it was and makes
      // Carregar return false.
      if (xQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
      {
        _Carregar_Campos(xQry.Retorno_DataSet);
      }
      xRetorno = xQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
      // The DataSet is disposed after its values have been copied out as strings, so nothing from
      // it is kept.
      xQry.Retorno_DataSet.Dispose();
      xQry = null;

      return xRetorno;
    }

    private void _Carregar_Campos(DataSet dsQry)
    {
      myCarregado = true;
      ID = dsQry.Tables[0].Rows[0]["coobs_id"].ToString();
      myCoobs_cocrr_id = dsQry.Tables[0].Rows[0]["coobs_cocrr_id"].ToString();
      // Clearing the cached objects makes the getters load again from the keys just read, instead
      // of returning objects tied to earlier keys.
      myOcorrencia = null;
      myCoobs_cont_id = dsQry.Tables[0].Rows[0]["coobs_cont_id"].ToString();
      myContato = null;
    }

    private void Salvar()
    { }
    public void Inserir()
    {
      // Both keys are checked before any database work, occurrence first, so a link missing both
      // keys reports Ocorrencia.
      if (String.IsNullOrWhiteSpace(myCoobs_cocrr_id))
      {
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Ocorrencia"));
      }
      if (String.IsNullOrWhiteSpace(myCoobs_cont_id))
      {
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Contato"));
      }


      CALTARIX.Stored_Procedure xQry;
      xQry = new CALTARIX.Stored_Procedure("sp_clsCALTARIX_Admin_Ocorrencia_Observadores_Inserir");
      xQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
      xQry.Adicionar_Parametro("@coobs_cocrr_id", SqlDbType.Int, myCoobs_cocrr_id, false);
      xQry.Adicionar_Parametro("@coobs_cont_id", SqlDbType.Int, myCoobs_cont_id, false);

      try
      {
        myConexao.Executar_Stored_Procedure(xQry);
        // The new key comes from the @chave return parameter and is written only when the
        // procedure ran without error.
        ID = xQry.Retorno_Valor.ToString();
        myCarregado = true;
      }
      catch (Exception erro)
      {
        throw Erros.Traduzir_Erro(erro);
      }

    }
  }
}
