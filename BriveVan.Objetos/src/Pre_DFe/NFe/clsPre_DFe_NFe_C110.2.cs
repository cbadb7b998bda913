/*
 * Loads one C110 detail row of a pre-NFe through a stored procedure. The row has no ID of its own:
 * it is found by the pair of pre-note key and Informacao_Complementar_Documento_Fiscal key. Both
 * keys are held as strings, and the two navigation properties turn them into lazily loaded
 * objects. Their setters write the keys back, so each key and its cached object stay in step.
 * Carregar needs both keys set first. On a hit, _Carregar_Campos fills the fields and drops the
 * cached objects, so the next property read reloads them from the new keys.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Extensions;

using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
  public class clsPre_DFe_NFe_C110 : ClasseBase
  {

    /// <summary>
    /// Pre-note key as text. Empty means there is no related pre-note, and Carregar rejects it.
    /// </summary>
    private string myPdnfe_det_C110_pdnfe_id    = String.Empty;
    public clsPre_DFe_NFe Pre_DFe_NFe
    {
      get
      {
        // Loads only on first read, when nothing is cached and a key exists. With an empty key the
        // getter returns null without touching the database.
        if (myPre_DFe_NFe == null && !myPdnfe_det_C110_pdnfe_id.IsNullOrWhiteSpace())
        {
          // An open shared connection is reused. Otherwise the related object opens its own
          // connection from the connection string, and that connection is closed right after
          // loading.
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
            myPre_DFe_NFe.ID = myPdnfe_det_C110_pdnfe_id;
            // The return value of Carregar is not checked, so the object is kept and returned even
            // when no row matched its ID.
            myPre_DFe_NFe.Carregar();
          }
          else
          {
            myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
            myPre_DFe_NFe.ID = myPdnfe_det_C110_pdnfe_id;
            myPre_DFe_NFe.Carregar();
            myPre_DFe_NFe.Conexao.Fechar();
          }
        }
        return myPre_DFe_NFe;
      }
      set
      {
        myPre_DFe_NFe = value;
        // Assigning null clears the key as well, so the getter will not reload a value that was
        // removed on purpose.
        if (value != null) myPdnfe_det_C110_pdnfe_id = myPre_DFe_NFe.ID;
        else myPdnfe_det_C110_pdnfe_id = String.Empty;
      }
    }
    private clsPre_DFe_NFe myPre_DFe_NFe = null;

    private string myPdnfe_det_C110_infdf_id    = String.Empty;
    public clsInformacao_Complementar_Documento_Fiscal Informacao_Complementar_Documento_Fiscal
    {
      get
      {
        // Same lazy rule as Pre_DFe_NFe, keyed by the complementary-information id.
        if (myInformacao_Complementar_Documento_Fiscal == null && !myPdnfe_det_C110_infdf_id.IsNullOrWhiteSpace())
        {
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myInformacao_Complementar_Documento_Fiscal = new clsInformacao_Complementar_Documento_Fiscal(mySessao, myConexao);
            myInformacao_Complementar_Documento_Fiscal.ID = myPdnfe_det_C110_infdf_id;
            myInformacao_Complementar_Documento_Fiscal.Carregar();
          }
          else
          {
            myInformacao_Complementar_Documento_Fiscal = new clsInformacao_Complementar_Documento_Fiscal(mySessao, myConexao.String_Conexao);
            myInformacao_Complementar_Documento_Fiscal.ID = myPdnfe_det_C110_infdf_id;
            myInformacao_Complementar_Documento_Fiscal.Carregar();
            myInformacao_Complementar_Documento_Fiscal.Conexao.Fechar();
          }
        }
        return myInformacao_Complementar_Documento_Fiscal;
      }
      set
      {
        myInformacao_Complementar_Documento_Fiscal = value;
        if (value != null) myPdnfe_det_C110_infdf_id = myInformacao_Complementar_Documento_Fiscal.ID;
        else myPdnfe_det_C110_infdf_id = String.Empty;
      }
    }
    private clsInformacao_Complementar_Documento_Fiscal myInformacao_Complementar_Documento_Fiscal = null;

    public String Complemento  { get; set; } = String.Empty;

    public clsPre_DFe_NFe_C110(clsSessao objSessao) : base(objSessao)
    {
    }

    public clsPre_DFe_NFe_C110(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
    {
    }

    public clsPre_DFe_NFe_C110(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
    {
    }

    /// <summary>
    /// Both keys must be non-blank, or a translated CampoNaoPreenchido exception is thrown before
    /// any database call. Returns true when the procedure yields a row. With no row, the fields
    /// keep their current values and false is returned.
    /// </summary>
    public bool Carregar()
    {
      if (myPdnfe_det_C110_pdnfe_id.IsNullOrWhiteSpace())
      {
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pré Nota"));
      }
      if (myPdnfe_det_C110_infdf_id.IsNullOrWhiteSpace())
      {
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Informacao_Complementar_Documento_Fiscal"));
      }

      Stored_Procedure myStoredProcedure = new Stored_Procedure("sp_clsPre_DFe_NFe_C110_Carregar_ID");
      myStoredProcedure.Adicionar_Parametro("@pdnfe_det_C110_pdnfe_id", SqlDbType.Int, myPdnfe_det_C110_pdnfe_id);
      myStoredProcedure.Adicionar_Parametro("@pdnfe_det_C110_infdf_id", SqlDbType.Int, myPdnfe_det_C110_infdf_id);
      try
      {
        // Any failure in the call is rethrown through Erros.Traduzir_Erro, so callers see
        // translated errors rather than raw ones.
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
      // The row count is captured before the DataSet is disposed, and the DataSet is not used
      // after this.
      myStoredProcedure.Retorno_DataSet.Dispose();
      return lRetorno;
    }

    /// <summary>
    /// Copies the first row only; any further rows are ignored. Each key is followed by nulling its
    /// cached object, so an object loaded for an earlier key is not returned after a reload.
    /// </summary>
    private void _Carregar_Campos(DataSet dsQry)
    {

      myCarregado = true;

      myPdnfe_det_C110_pdnfe_id    = dsQry.Tables[0].Rows[0]["pdnfe_det_C110_pdnfe_id"].ToString();
        myPre_DFe_NFe = null;
      myPdnfe_det_C110_infdf_id    = dsQry.Tables[0].Rows[0]["pdnfe_det_C110_infdf_id"].ToString();
        myInformacao_Complementar_Documento_Fiscal = null;
      // ToString turns a NULL column into an empty string, so Complemento is never null after
      // loading.
      Complemento =                  dsQry.Tables[0].Rows[0]["pdnfe_det_C110_complemento"].ToString();

    }

    private void Salvar()
    {

    }

  }
}
