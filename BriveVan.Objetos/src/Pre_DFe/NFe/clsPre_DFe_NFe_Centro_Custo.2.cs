/*
 * Loads, inserts and deletes one Centro_Custo share of a pre-NFe: a link between a pre-note key, a
 * Centro_Custo_Receita key and a Percentual. Both keys are held as strings. Lazily loading
 * properties turn them into objects, and their setters write the keys back. Carregar reads one row
 * by ID through a stored procedure. Inserir validates the Centro_Custo_Receita key and the
 * percentage, sends them with the pre-note key and stores the returned ID. Excluir deletes by ID.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Extensions;

using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
  public class clsPre_DFe_NFe_Centro_Custo : ClasseBase
  {

    public string ID  { get; set; } = String.Empty;

    /// <summary>
    /// Pre-note key as text. Inserir sends it as it stands, converted to SqlDbType.Int.
    /// </summary>
    private string myPdacc_pdnfe_id        = String.Empty;
    public clsPre_DFe_NFe Pre_DFe_NFe
    {
      get
      {
        // Loads only on first read, when nothing is cached and the key is non-blank. With an empty
        // key the getter returns null.
        if (myPre_DFe_NFe == null && !myPdacc_pdnfe_id.IsNullOrWhiteSpace())
        {
          // An open shared connection is reused. Otherwise the related object opens its own
          // connection from the connection string and closes it after loading.
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
            myPre_DFe_NFe.ID = myPdacc_pdnfe_id;
            myPre_DFe_NFe.Carregar();
          }
          else
          {
            myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
            myPre_DFe_NFe.ID = myPdacc_pdnfe_id;
            myPre_DFe_NFe.Carregar();
            myPre_DFe_NFe.Conexao.Fechar();
          }
        }
        return myPre_DFe_NFe;
      }
      set
      {
        myPre_DFe_NFe = value;
        if (value != null) myPdacc_pdnfe_id = myPre_DFe_NFe.ID;
        else myPdacc_pdnfe_id = String.Empty;
      }
    }
    private clsPre_DFe_NFe myPre_DFe_NFe = null;

    /// <summary>
    /// The Centro_Custo_Receita key is kept as text, sent as SqlDbType.Char on insert, and required
    /// by Inserir.
    /// </summary>
    private string myPdacc_acco_fkey        = String.Empty;
    public clsCentro_Custo_Receita Centro_Custo
    {
      get
      {
        // Same lazy rule as Pre_DFe_NFe. Clearing the key through the setter stops any later
        // reload.
        if (myCentro_Custo == null && !myPdacc_acco_fkey.IsNullOrWhiteSpace())
        {
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myCentro_Custo = new clsCentro_Custo_Receita(mySessao, myConexao);
            myCentro_Custo.ID = myPdacc_acco_fkey;
            myCentro_Custo.Carregar();
          }
          else
          {
            myCentro_Custo = new clsCentro_Custo_Receita(mySessao, myConexao.String_Conexao);
            myCentro_Custo.ID = myPdacc_acco_fkey;
            myCentro_Custo.Carregar();
            myCentro_Custo.Conexao.Fechar();
          }
        }
        return myCentro_Custo;
      }
      set
      {
        myCentro_Custo = value;
        if (value != null) myPdacc_acco_fkey = myCentro_Custo.ID;
        else myPdacc_acco_fkey = String.Empty;
      }
    }
    private clsCentro_Custo_Receita myCentro_Custo = null;

    /// <summary>
    /// The attribute hides this backing field in the debugger, so only Percentual is shown.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private decimal myPercentual = default(decimal);
    public decimal Percentual { get => myPercentual; set => myPercentual = value; }

    public clsPre_DFe_NFe_Centro_Custo(clsSessao objSessao) : base(objSessao)
    {
    }

    public clsPre_DFe_NFe_Centro_Custo(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
    {
    }

    public clsPre_DFe_NFe_Centro_Custo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
    {
    }

    /// <summary>
    /// Looks the row up by ID. Returns true when a row came back; with no row, every field keeps
    /// its value and false is returned.
    /// </summary>
    public bool Carregar()
    {
      if (String.IsNullOrWhiteSpace(ID))
      {
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
      }

      Stored_Procedure myStoredProcedure = new Stored_Procedure("sp_clsPre_DFe_NFe_Centro_Custo_Carregar_ID");
      myStoredProcedure.Adicionar_Parametro("@pdacc_id", SqlDbType.Int, ID);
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
    /// Reads the first row only and nulls each cached object after its key, so stale related
    /// objects are not returned after a reload.
    /// </summary>
    private void _Carregar_Campos(DataSet dsQry)
    {

      myCarregado = true;

      ID =                      dsQry.Tables[0].Rows[0]["pdacc_id"].ToString();
      myPdacc_pdnfe_id =        dsQry.Tables[0].Rows[0]["pdacc_pdnfe_id"].ToString();
        myPre_DFe_NFe = null;
      myPdacc_acco_fkey =       dsQry.Tables[0].Rows[0]["pdacc_acco_fkey"].ToString();
        myCentro_Custo = null;
      // Convert.ToDecimal throws on a NULL column, so pdacc_percentual is expected to hold a
      // value.
      Percentual =              Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdacc_percentual"]);

    }

    private void Salvar()
    {

    }
    /// <summary>
    /// Percentual must be above zero: 0 and -5 are rejected, while 0.01 is accepted. Both checks
    /// throw a translated CampoNaoPreenchido exception before any database call.
    /// </summary>
    public void Inserir()
    {
      //Obrigatorio
      if (String.IsNullOrWhiteSpace(myPdacc_acco_fkey))
      {
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Centro de Custo"));
      }
      if (Percentual <= 0)
      {
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Percentual"));
      }

      Stored_Procedure myStoredProcedure = new Stored_Procedure("sp_clsPre_DFe_NFe_Centro_Custo_Inserir");

      myStoredProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

      myStoredProcedure.Adicionar_Parametro("@pdacc_pdnfe_id", SqlDbType.Int, myPdacc_pdnfe_id);
      myStoredProcedure.Adicionar_Parametro("@pdacc_acco_fkey", SqlDbType.Char, myPdacc_acco_fkey);
      myStoredProcedure.Adicionar_Parametro("@pdacc_percentual", SqlDbType.Decimal, Percentual);

      try
      {
        myConexao.Executar_Stored_Procedure(myStoredProcedure);
        // The new key returned by the procedure becomes ID, and the object is marked as loaded, so
        // Excluir can use it straight away.
        ID = myStoredProcedure.Retorno_Valor.ToString();

        myCarregado = true;
      }
      catch (Exception e)
      {
        throw Erros.Traduzir_Erro(e);
      }
    }

    public void Excluir()
    {
      //Obrigatorio
      if (String.IsNullOrWhiteSpace(ID))
      {
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
      }

      Stored_Procedure myStoredProcedure = new Stored_Procedure("sp_clsPre_DFe_NFe_Centro_Custo_Excluir");
      myStoredProcedure.Adicionar_Parametro("@ID", SqlDbType.Int, ID);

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
