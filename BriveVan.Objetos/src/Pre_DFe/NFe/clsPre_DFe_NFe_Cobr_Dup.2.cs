/*
 * Loads and inserts one Cobr_Dup row of a pre-NFe: an nDup text, a dVenc date and a vDup amount,
 * tied to a pre-note key. The pre-note key is a string, turned into an object by a lazily loading
 * property whose setter writes it back. Carregar reads one row by ID through a stored procedure
 * and fills the fields. Inserir sends the fields and keeps the ID the procedure returns.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Extensions;

using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
  public class clsPre_DFe_NFe_Cobr_Dup : ClasseBase
  {

    public string ID  { get; set; } = String.Empty;

    private string myPdnfe_dup_pdnfe_id        = String.Empty;
    public clsPre_DFe_NFe Pre_DFe_NFe
    {
      get
      {
        // Loads only on first read, when nothing is cached and the key is non-blank. With an empty
        // key the getter returns null.
        if (myPre_DFe_NFe == null && !myPdnfe_dup_pdnfe_id.IsNullOrWhiteSpace())
        {
          // An open shared connection is reused. Otherwise the pre-note opens its own connection
          // from the connection string and closes it after loading.
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
            myPre_DFe_NFe.ID = myPdnfe_dup_pdnfe_id;
            myPre_DFe_NFe.Carregar();
          }
          else
          {
            myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
            myPre_DFe_NFe.ID = myPdnfe_dup_pdnfe_id;
            myPre_DFe_NFe.Carregar();
            myPre_DFe_NFe.Conexao.Fechar();
          }
        }
        return myPre_DFe_NFe;
      }
      set
      {
        myPre_DFe_NFe = value;
        if (value != null) myPdnfe_dup_pdnfe_id = myPre_DFe_NFe.ID;
        else myPdnfe_dup_pdnfe_id = String.Empty;
      }
    }
    private clsPre_DFe_NFe myPre_DFe_NFe = null;

    public string nDup  { get; set; } = String.Empty;

    /// <summary>
    /// Defaults to DateTime.MinValue until set or loaded. Inserir sends whatever value it holds.
    /// </summary>
    public DateTime dVenc  { get; set; } = DateTime.MinValue;

    /// <summary>
    /// The attribute hides this backing field in the debugger, so only vDup is shown.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private decimal myvDup = default(decimal);
    public decimal vDup { get => myvDup; set => myvDup = value; }

    public clsPre_DFe_NFe_Cobr_Dup(clsSessao objSessao) : base(objSessao)
    {
    }

    public clsPre_DFe_NFe_Cobr_Dup(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
    {
    }

    public clsPre_DFe_NFe_Cobr_Dup(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
    {
    }

    /// <summary>
    /// Looks the row up by ID. Returns true when a row came back; false leaves every field
    /// unchanged.
    /// </summary>
    public bool Carregar()
    {
      if (String.IsNullOrWhiteSpace(ID))
      {
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
      }

      Stored_Procedure myStoredProcedure = new Stored_Procedure("sp_clsPre_DFe_NFe_Cobr_Dup_Carregar_ID");
      myStoredProcedure.Adicionar_Parametro("@pdnfe_dup_id", SqlDbType.Int, ID);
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
    /// Copies the first row only, and nulls the cached pre-note so the next read reloads it from
    /// the new key.
    /// </summary>
    private void _Carregar_Campos(DataSet dsQry)
    {

      myCarregado = true;

      ID =                      dsQry.Tables[0].Rows[0]["pdnfe_dup_id"].ToString();
      myPdnfe_dup_pdnfe_id =    dsQry.Tables[0].Rows[0]["pdnfe_dup_pdnfe_id"].ToString();
        myPre_DFe_NFe = null;
      nDup =                    dsQry.Tables[0].Rows[0]["pdnfe_dup_nDup"].ToString();
      // Convert.ToDateTime and Convert.ToDecimal throw on NULL columns, so due date and amount are
      // expected to hold values.
      dVenc =                   Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_dup_dVenc"]);
      vDup =                    Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_dup_vDup"]);

    }

    private void Salvar()
    {

    }
    /// <summary>
    /// Only the pre-note key is required. nDup, dVenc and vDup are sent as they stand, with vDup
    /// typed as Money.
    /// </summary>
    public void Inserir()
    {
      //Obrigatorio
      if (String.IsNullOrWhiteSpace(myPdnfe_dup_pdnfe_id))
      {
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe"));
      }

      Stored_Procedure myStoredProcedure = new Stored_Procedure("sp_clsPre_DFe_NFe_Cobr_Dup_Inserir");

      myStoredProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

      myStoredProcedure.Adicionar_Parametro("@pdnfe_dup_pdnfe_id", SqlDbType.Int, myPdnfe_dup_pdnfe_id);
      myStoredProcedure.Adicionar_Parametro("@pdnfe_dup_nDup", SqlDbType.VarChar, nDup);
      myStoredProcedure.Adicionar_Parametro("@pdnfe_dup_dVenc", SqlDbType.DateTime, dVenc);
      myStoredProcedure.Adicionar_Parametro("@pdnfe_dup_vDup", SqlDbType.Money, vDup);

      try
      {
        myConexao.Executar_Stored_Procedure(myStoredProcedure);
        // The key returned by the procedure becomes ID, and the object is marked as loaded.
        ID = myStoredProcedure.Retorno_Valor.ToString();

        myCarregado = true;
      }
      catch (Exception e)
      {
        throw Erros.Traduzir_Erro(e);
      }
    }
  }
}
