using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
  /// <summary>
  /// DOC transfer purpose tied to a bank. The bank is held as the key string myBank_fkey and loaded
  /// as a clsBanco only on the first read of Banco.
  /// </summary>
  public class clsCNAB_Sispag_Finalidade_DOC : ClasseBase
  {
    private clsBanco myBanco = null;
    public clsBanco Banco
    {
      get
      {
        // No query runs while an object is cached or the key is empty. With an empty key the
        // getter returns null.
        if (myBanco == null && !myBank_fkey.IsNullOrWhiteSpace())
        {
          // An open connection is reused for the load. Otherwise the bank gets its own connection
          // from the connection string, closed after loading, so this object's connection state is
          // not changed.
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myBanco = new clsBanco(mySessao, myConexao);
            myBanco.ID = myBank_fkey;
            myBanco.Carregar();
          }
          else
          {
            myBanco = new clsBanco(mySessao, myConexao.String_Conexao);
            myBanco.ID = myBank_fkey;
            myBanco.Carregar();
            myBanco.Conexao.Fechar();
          }
        }
        return myBanco;
      }
      set
      {
        myBanco = value;
        // Assigning null through this setter also clears myBank_fkey.
        if (value != null) myBank_fkey = myBanco.ID;
        else myBank_fkey = String.Empty;
      }
    }
    /// <summary>
    /// cnab_sispag_finalidade_doc.cnsdc_id (PK, int, not null)
    /// </summary>
    public string ID { get; set; } = String.Empty;
    private string myBank_fkey = String.Empty;
    /// <summary>
    /// cnab_sispag_finalidade_doc.cnsdc_codigo (int, not null)
    /// </summary>
    public string Codigo { get; set; } = String.Empty;
    /// <summary>
    /// cnab_sispag_finalidade_doc.cnsdc_descricao (varchar(50), not null)
    /// </summary>
    public string Descricao { get; set; } = String.Empty;
    /// <summary>
    /// Cria uma nova instância da Classe de Cliente, apenas com o DataSet
    /// </summary>
    public clsCNAB_Sispag_Finalidade_DOC(clsSessao objSessao) : base(objSessao) { }
    /// <summary>
    /// Cria uma nova instância da Classe de Cliente com uma conexão específica.<br/>
    /// Utilizado principalmente em WCF onde a conexão é gerada em outra camada o projeto.
    /// </summary>
    public clsCNAB_Sispag_Finalidade_DOC(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
    /// <summary>
    /// Cria uma nova instância da Classe de Cliente com uma conexão específica.<br/>
    /// Utilizado principalmente quando as conexões da Classes são realizadas para o ConexaoSqlClient.<br/>
    /// Ex: Tenta localizar pelo CNPJ, antes de inserir irá copiar todas as propriedades para a Classe que será salva.
    /// </summary>
    public clsCNAB_Sispag_Finalidade_DOC(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

    // ========================================================================================================
    /// <summary>
    /// Carrega os dados da finalidade de DOC pelo ID
    /// </summary>
    /// <returns>Verdadeiro se o registro foi encontrado.</returns>
    public bool Carregar()
    {
      // ID is kept as text but passed as an Int parameter, so it has to hold an integer such as
      // "12".
      if (String.IsNullOrWhiteSpace(ID))
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
      Stored_Procedure cmdSP = new Stored_Procedure("sp_clsCNAB_Sispag_Finalidade_DOC_Carregar_ID");
      cmdSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
      try
      {
        myConexao.Carregar_Stored_Procedure(cmdSP, ConexaoSqlClient.eTipo_Retorno_SP.RS);
      }
      catch (Exception ex)
      {
        throw Erros.Traduzir_Erro(ex);
      }
      if (cmdSP.Retorno_DataSet.Tables[0].Rows.Count > 0) _Carregar_Campos(cmdSP.Retorno_DataSet);
      bool ok = cmdSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
      cmdSP.Retorno_DataSet.Dispose();
      cmdSP = null;
      return ok;
    }

    private void _Carregar_Campos(DataSet dsQry)
    {
      myCarregado = true;
      ID = dsQry.Tables[0].Rows[0]["cnsdc_id"].ToString();
      // Order matters here. Setting Banco to null clears myBank_fkey through the setter, so the
      // key from the row must be assigned afterwards. In the reverse order the key just read would
      // be wiped.
      Banco = null;
      myBank_fkey = dsQry.Tables[0].Rows[0]["cnsdc_bank_fkey"].ToString();
      // Codigo is kept as text even though the column is an int.
      Codigo = dsQry.Tables[0].Rows[0]["cnsdc_codigo"].ToString();
      Descricao = dsQry.Tables[0].Rows[0]["cnsdc_descricao"].ToString();
    }
  }
}
