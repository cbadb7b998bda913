using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
  /// <summary>
  /// Customer_Credit_Control.ccrc_pkey (PK)
  /// </summary>
  [CALTARIX_TabelaMetadado("Customer_Credit_Control", "ccrc_pkey", true)]
  public class clsCliente_Credito_Controle : ClasseBaseV2<clsCliente_Credito_Controle>
  {
    /// <summary>
    /// Customer_Credit_Control.ccrc_cust_fkey (FK, char(10), not null)
    /// </summary>
    public string Cliente_ID { get; set; } = String.Empty;
    /// <summary>
    /// Customer_Credit_Control.ccrc_bloquear_atrasados (FK, bit, not null)
    /// </summary>
    public Boolean Bloquear_Atrasados { get; set; }
    /// <summary>
    /// Customer_Credit_Control.ccrc_dias_atraso (FK, smallint, not null)
    /// </summary>
    public int Dias_Atraso { get; set; }
    /// <summary>
    /// Customer_Credit_Control.ccrc_liberar_av (FK, bit, not null)
    /// </summary>
    public Boolean Liberar_A_Vista { get; set; } = false;

    /// <summary>
    /// Cria uma nova instancia da Classe, apenas com o DataSet
    /// </summary>
    public clsCliente_Credito_Controle(clsSessao objSessao) : base(objSessao) { }

    /// <summary>
    /// Cria uma nova instância da Classe de Cliente com uma conexão específica.<br/>
    /// Utilizado principalmente em WCF onde a conexão é gerada em outra camada o projeto.
    /// </summary>
    public clsCliente_Credito_Controle(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
    /// <summary>
    /// Cria uma nova instância da Classe de Cliente com uma conexão específica.<br/>
    /// Utilizado principalmente quando as conexões da Classes são realizadas para o ConexaoSqlClient.<br/>
    /// Ex: Tenta localizar pelo CNPJ, antes de inserir irá copiar todas as propriedades para a Classe que será salva.
    /// </summary>
    public clsCliente_Credito_Controle(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

    // ========================================================================================================
    /// <summary>
    /// Salva o controle de crédito do cliente
    /// </summary>
    public void Salvar()
    {
      Stored_Procedure cmdSP = new Stored_Procedure("sp_clsCliente_Credito_Controle_Salvar");
      // An empty or blank Cliente_ID is sent as DBNull, so the procedure gets NULL for the
      // customer key rather than an empty string.
      cmdSP.Adicionar_Parametro("@ccrc_cust_fkey", SqlDbType.Char, Cliente_ID.IsNullOrWhiteSpace() ? DBNull.Value : (object)Cliente_ID);
      cmdSP.Adicionar_Parametro("@ccrc_bloquear_atrasados", SqlDbType.Bit, Bloquear_Atrasados);
      // Dias_Atraso is an int but goes into a smallint parameter, so only values from -32768 to
      // 32767 fit.
      cmdSP.Adicionar_Parametro("@ccrc_dias_atraso", SqlDbType.SmallInt, Dias_Atraso);
      cmdSP.Adicionar_Parametro("@ccrc_liberar_av", SqlDbType.Bit, Liberar_A_Vista);
      try
      {
        myConexao.Executar_Stored_Procedure(cmdSP);
      }
      catch (Exception ex)
      {
        throw Erros.Traduzir_Erro(ex);
      }
      // Flagged as loaded only after the procedure returns without error.
      myCarregado = true;
    }

    /// <summary>
    /// Looks up by Cliente_ID only, with a blank key sent as NULL. Returns false and leaves the
    /// current values in place when no row comes back.
    /// </summary>
    public bool Carregar()
    {
      var cmdSP = new Stored_Procedure("sp_clsCliente_Credito_Controle_Carregar");
      cmdSP.Adicionar_Parametro("@ccrc_cust_fkey", SqlDbType.Char, Cliente_ID.IsNullOrWhiteSpace() ? DBNull.Value : (object)Cliente_ID);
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

    /// <summary>
    /// Cliente_ID is not read from the row and keeps the value the caller set.
    /// </summary>
    private void _Carregar_Campos(DataSet dsQry)
    {
      var row = dsQry.Tables[0].Rows[0];
      myCarregado = true;
      // A NULL flag reads as false and a NULL day count as 0, so a row with NULLs in both means no
      // overdue blocking.
      Bloquear_Atrasados = (row["ccrc_bloquear_atrasados"] != DBNull.Value && Convert.ToBoolean(row["ccrc_bloquear_atrasados"]));
      Dias_Atraso = (row["ccrc_dias_atraso"] == DBNull.Value ? 0 : Convert.ToInt32(row["ccrc_dias_atraso"]));
      Liberar_A_Vista = Convert.ToBoolean(row["ccrc_liberar_av"]);
    }
  }
}
