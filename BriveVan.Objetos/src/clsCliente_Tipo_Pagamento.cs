using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
  /// <summary>
  /// Customer_Account_Payment_Type.cupt_pkey (PK, int, not null)
  /// </summary>
  [CALTARIX_TabelaMetadado("Customer_Account_Payment_Type", "cupt_pkey", true)]
  public class clsCliente_Tipo_Pagamento : ClasseBaseV2<clsCliente_Tipo_Pagamento>
  {
    /// <summary>
    /// Customer_Account_Payment_Type.cupt_cust_fkey (FK, char(10), null)
    /// </summary>
    public string Cliente_ID { get; set; } = String.Empty;
    /// <summary>
    /// Customer_Account_Payment_Type.cupt_acpa_fkey (FK, char(10), null)
    /// </summary>
    public string Tipo_Pagamento_ID { get; set; } = String.Empty;

    /// <summary>
    /// Cria uma nova instância da Classe de Cliente.
    /// </summary>
    public clsCliente_Tipo_Pagamento(clsSessao objSessao) : base(objSessao) { }

    /// <summary>
    /// Cria uma nova instância da Classe de Cliente com uma conexão específica.
    /// </summary>
    public clsCliente_Tipo_Pagamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

    /// <summary>
    /// Cria uma nova instância da Classe de Cliente com uma conexão específica.
    /// </summary>
    public clsCliente_Tipo_Pagamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

    // ========================================================================================================
    private void Salvar()
    {
      
    }

    /// <summary>
    /// Insere um novo Tipo de Pagamento na tabela Customer_Account_Payment_Type
    /// </summary>
    public void Inserir()
    {
      // The row is identified by the pair of customer and payment type, not by cupt_pkey. The
      // payment type is required, and a blank Cliente_ID is sent as NULL.
      if (Tipo_Pagamento_ID.IsNullOrWhiteSpace())
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Tipo_Pagamento_ID)));
      Stored_Procedure cmdSP = new Stored_Procedure("sp_clsCliente_Tipo_Pagamento_Inserir");
      cmdSP.Adicionar_Parametro("@cupt_cust_fkey", SqlDbType.Char, Cliente_ID.IsNullOrWhiteSpace() ? DBNull.Value : (object)Cliente_ID);
      cmdSP.Adicionar_Parametro("@cupt_acpa_fkey", SqlDbType.Char, Tipo_Pagamento_ID);
      try
      {
        myConexao.Executar_Stored_Procedure(cmdSP);
      }
      catch (Exception ex)
      {
        throw Erros.Traduzir_Erro(ex);
      }
      // Flagged as loaded only after the insert returns without error.
      myCarregado = true;
    }

    /// <summary>
    /// Excluir um Tipo de Pagamento.
    /// </summary>
    public void Excluir()
    {
      // Deletes by the same customer and payment type pair used on insert. A blank Cliente_ID goes
      // as NULL, so the matching is left to the procedure.
      if (Tipo_Pagamento_ID.IsNullOrWhiteSpace())
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Tipo_Pagamento_ID)));
      Stored_Procedure cmdSP = new Stored_Procedure("sp_clsCliente_Tipo_Pagamento_Excluir");
      cmdSP.Adicionar_Parametro("@cupt_cust_fkey", SqlDbType.Char, Cliente_ID.IsNullOrWhiteSpace() ? DBNull.Value : (object)Cliente_ID);
      cmdSP.Adicionar_Parametro("@cupt_acpa_fkey", SqlDbType.Char, Tipo_Pagamento_ID);
      try
      {
        myConexao.Executar_Stored_Procedure(cmdSP);
      }
      catch (Exception ex)
      {
        throw Erros.Traduzir_Erro(ex);
      }
    }

    /// <summary>
    /// Carrega o DataSet com a estrutura de Tipo de Pagamento de um cliente
    /// </summary>
    /// <param name="sCliente_ID">Cliente.ID</param>
    public static DataSet Carregar_Lista(ConexaoSqlClient objConexao, string sCliente_ID)
    {
      // Static; it runs on the connection passed in. A blank customer key is sent as NULL, errors
      // reach the caller without Erros.Traduzir_Erro, and the returned DataSet is left for the
      // caller to dispose.
      Stored_Procedure cmdSP = new Stored_Procedure("sp_clsCliente_Tipo_Pagamento_Carregar_Lista");
      cmdSP.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, sCliente_ID.IsNullOrWhiteSpace() ? DBNull.Value : (object)sCliente_ID);
      objConexao.Carregar_Stored_Procedure(cmdSP);
      return cmdSP.Retorno_DataSet;
    }
  }
}
