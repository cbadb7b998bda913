/*
 * Loads, inserts and deletes a C113 record that links a pre-NFe to a referenced note, which can be
 * a Nota_Fiscal_Propria, a Nota_Fiscal_Terceiros, or both. The record has its own string ID. The
 * pre-note key is a string, while the two referenced-note keys are ints that use Int32.MinValue to
 * mean absent, mirroring DBNull in the database. Three lazily loading properties turn the keys
 * into objects, and their setters write the keys back. Carregar fills the fields by ID, Inserir
 * sends the keys and stores the returned ID, and Excluir deletes by ID.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Extensions;

using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
  public class clsPre_DFe_NFe_C113 : ClasseBase
  {

    /// <summary>
    /// Empty until loaded or inserted. Carregar and Excluir throw CampoNaoPreenchido while it is
    /// blank.
    /// </summary>
    public string ID  { get; set; } = String.Empty;

    private string myPdnfe_C113_pdnfe_id        = String.Empty;
    public clsPre_DFe_NFe Pre_DFe_NFe
    {
      get
      {
        // Loads only on first read, when nothing is cached and the key is non-blank. Otherwise the
        // cached object, or null, is returned.
        if (myPre_DFe_NFe == null && !myPdnfe_C113_pdnfe_id.IsNullOrWhiteSpace())
        {
          // An open shared connection is reused. Otherwise the related object gets its own
          // connection from the connection string and closes it once Carregar returns, whether or
          // not a row was found.
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
            myPre_DFe_NFe.ID = myPdnfe_C113_pdnfe_id;
            myPre_DFe_NFe.Carregar();
          }
          else
          {
            myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
            myPre_DFe_NFe.ID = myPdnfe_C113_pdnfe_id;
            myPre_DFe_NFe.Carregar();
            myPre_DFe_NFe.Conexao.Fechar();
          }
        }
        return myPre_DFe_NFe;
      }
      set
      {
        myPre_DFe_NFe = value;
        if (value != null) myPdnfe_C113_pdnfe_id = myPre_DFe_NFe.ID;
        else myPdnfe_C113_pdnfe_id = String.Empty;
      }
    }
    private clsPre_DFe_NFe myPre_DFe_NFe = null;

    /// <summary>
    /// Int32.MinValue is the no-value marker for this key. It is set here, in the setter, and in
    /// _Carregar_Campos, and Inserir tests for it.
    /// </summary>
    private int myPdnfe_C113_referenciada_fiou_id = Int32.MinValue;
    public clsNota_Fiscal_Propria Nota_Fiscal_Propria
    {
      get
      {
        // Because this key is an int, loading is triggered by a key other than Int32.MinValue
        // instead of by a non-blank string.
        if (myNota_Fiscal_Propria == null && myPdnfe_C113_referenciada_fiou_id != Int32.MinValue)
        {
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
            myNota_Fiscal_Propria.ID = myPdnfe_C113_referenciada_fiou_id;
            myNota_Fiscal_Propria.Carregar();
          }
          else
          {
            myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao);
            myNota_Fiscal_Propria.ID = myPdnfe_C113_referenciada_fiou_id;
            myNota_Fiscal_Propria.Carregar();
            myNota_Fiscal_Propria.Conexao.Fechar();
          }
        }
        return myNota_Fiscal_Propria;
      }
      set
      {
        myNota_Fiscal_Propria = value;
        // Setting null restores the marker, so the getter then returns null without a database
        // call.
        if (value != null) myPdnfe_C113_referenciada_fiou_id = myNota_Fiscal_Propria.ID;
        else myPdnfe_C113_referenciada_fiou_id = Int32.MinValue;
      }
    }
    private clsNota_Fiscal_Propria myNota_Fiscal_Propria = null;

    private int myPdnfe_C113_referenciada_fiin_id = Int32.MinValue;
    public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
    {
      get
      {
        // Same rule as Nota_Fiscal_Propria, applied to the third-party note key.
        if (myNota_Fiscal_Terceiros == null && myPdnfe_C113_referenciada_fiin_id != Int32.MinValue)
        {
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
            myNota_Fiscal_Terceiros.ID = myPdnfe_C113_referenciada_fiin_id;
            myNota_Fiscal_Terceiros.Carregar();
          }
          else
          {
            myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao.String_Conexao);
            myNota_Fiscal_Terceiros.ID = myPdnfe_C113_referenciada_fiin_id;
            myNota_Fiscal_Terceiros.Carregar();
            myNota_Fiscal_Terceiros.Conexao.Fechar();
          }
        }
        return myNota_Fiscal_Terceiros;
      }
      set
      {
        myNota_Fiscal_Terceiros = value;
        if (value != null) myPdnfe_C113_referenciada_fiin_id = myNota_Fiscal_Terceiros.ID;
        else myPdnfe_C113_referenciada_fiin_id = Int32.MinValue;
      }
    }
    private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros = null;

    public clsPre_DFe_NFe_C113(clsSessao objSessao) : base(objSessao)
    {
    }

    public clsPre_DFe_NFe_C113(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
    {
    }

    public clsPre_DFe_NFe_C113(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
    {
    }

    /// <summary>
    /// Looks the record up by ID. Returns true when a row came back; false leaves every field as it
    /// was.
    /// </summary>
    public bool Carregar()
    {
      if (String.IsNullOrWhiteSpace(ID))
      {
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
      }

      Stored_Procedure myStoredProcedure = new Stored_Procedure("sp_clsPre_DFe_NFe_C113_Carregar_ID");
      myStoredProcedure.Adicionar_Parametro("@pdnfe_C113_id", SqlDbType.Int, ID);
      try
      {
        myConexao.Carregar_Stored_Procedure(myStoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
      }
      catch (Exception e)
      {
        throw Erros.Traduzir_Erro(e);
      }
      if (myStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
      {
        _Carregar_Campos(myStoredProcedure.Retorno_DataSet);
      }

      bool lRetorno = myStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
      myStoredProcedure.Retorno_DataSet.Dispose();
      return lRetorno;
    }

    /// <summary>
    /// Reads only the first row. Each cached object is cleared after its key is replaced, so the
    /// next property read reloads it from the new key.
    /// </summary>
    private void _Carregar_Campos(DataSet dsQry)
    {

      myCarregado = true;

      ID =                                               dsQry.Tables[0].Rows[0]["pdnfe_C113_id"].ToString();
      myPdnfe_C113_pdnfe_id =                            dsQry.Tables[0].Rows[0]["pdnfe_C113_pdnfe_id"].ToString();
        myPre_DFe_NFe = null;
      // Nullable keys map DBNull to the marker. For example, a row with fiou_id 57 and fiin_id
      // NULL sets myPdnfe_C113_referenciada_fiou_id to 57 and myPdnfe_C113_referenciada_fiin_id to
      // Int32.MinValue.
      if (!dsQry.Tables[0].Rows[0]["pdnfe_C113_referenciada_fiou_id"].Equals(DBNull.Value)) myPdnfe_C113_referenciada_fiou_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pdnfe_C113_referenciada_fiou_id"]);
      else myPdnfe_C113_referenciada_fiou_id = Int32.MinValue;
        myNota_Fiscal_Propria = null;
      if (!dsQry.Tables[0].Rows[0]["pdnfe_C113_referenciada_fiin_id"].Equals(DBNull.Value)) myPdnfe_C113_referenciada_fiin_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pdnfe_C113_referenciada_fiin_id"]);
      else myPdnfe_C113_referenciada_fiin_id = Int32.MinValue;
        myNota_Fiscal_Terceiros = null;

    }

    private void Salvar()
    {

    }
    /// <summary>
    /// Requires the pre-note key and at least one referenced note; both notes may be set together.
    /// Any note key equal to Int32.MinValue is sent as DBNull. With fiou 57 and fiin unset, the
    /// procedure receives 57 and NULL.
    /// </summary>
    public void Inserir()
    {
      //Obrigatorio
      if (myPdnfe_C113_pdnfe_id.IsNullOrWhiteSpace())
      {
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pré Nota"));
      }
      if (myPdnfe_C113_referenciada_fiou_id == Int32.MinValue && myPdnfe_C113_referenciada_fiin_id == Int32.MinValue)
      {
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota Referenciada"));
      }

      Stored_Procedure myStoredProcedure = new Stored_Procedure("sp_clsPre_DFe_NFe_C113_Inserir");

      // The integer return parameter is declared before the input parameters.
      myStoredProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

      myStoredProcedure.Adicionar_Parametro("@pdnfe_C113_pdnfe_id", SqlDbType.Int, myPdnfe_C113_pdnfe_id);
      if (myPdnfe_C113_referenciada_fiou_id != Int32.MinValue) myStoredProcedure.Adicionar_Parametro("@pdnfe_C113_referenciada_fiou_id", SqlDbType.Int, myPdnfe_C113_referenciada_fiou_id);
      else myStoredProcedure.Adicionar_Parametro("@pdnfe_C113_referenciada_fiou_id", SqlDbType.Int, DBNull.Value);
      if (myPdnfe_C113_referenciada_fiin_id != Int32.MinValue) myStoredProcedure.Adicionar_Parametro("@pdnfe_C113_referenciada_fiin_id", SqlDbType.Int, myPdnfe_C113_referenciada_fiin_id);
      else myStoredProcedure.Adicionar_Parametro("@pdnfe_C113_referenciada_fiin_id", SqlDbType.Int, DBNull.Value);

      try
      {
        myConexao.Executar_Stored_Procedure(myStoredProcedure);
        // The new key comes back as Retorno_Valor and becomes ID. The object is also marked as
        // loaded, so Excluir can follow directly without calling Carregar.
        ID = myStoredProcedure.Retorno_Valor.ToString();

        myCarregado = true;
      }
      catch (Exception e)
      {
        throw Erros.Traduzir_Erro(e);
      }
    }

    /// <summary>
    /// Deletes by ID only. The fields and cached objects in memory are left unchanged after the
    /// call.
    /// </summary>
    public void Excluir()
    {
      //Obrigatorio
      if (String.IsNullOrWhiteSpace(ID))
      {
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
      }

      Stored_Procedure myStoredProcedure = new Stored_Procedure("sp_clsPre_DFe_NFe_C113_Excluir");
      myStoredProcedure.Adicionar_Parametro("@pdnfe_C113_id", SqlDbType.Int, ID);

      try
      {
        myConexao.Executar_Stored_Procedure(myStoredProcedure);
      }
      catch (Exception e)
      {
        throw Erros.Traduzir_Erro(e);
      }
    }
  }
}
