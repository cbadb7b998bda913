using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
  /// <summary>
  /// Customer_Moviment_Type.cutm_pkey (PK, int, not null)
  /// </summary>
  [CALTARIX_TabelaMetadado("Customer_Moviment_Type", "cutm_pkey", true)]
  public class clsCliente_Tipo_Movimento : ClasseBaseV2<clsCliente_Tipo_Movimento>
  {
    /// <summary>
    /// Customer_Moviment_Type.cutm_cust_fkey (FK, char(10), null)
    /// </summary>
    public string Cliente_ID { get; set; } = String.Empty;
    /// <summary>
    /// Customer_Moviment_Type.cutm_moty_fkey (FK, char(10), null)
    /// </summary>
    public string Tipo_Movimento_ID { get; set; } = String.Empty;

    /// <summary>
    /// Cria uma nova instância da Classe de Cliente.
    /// </summary>
    public clsCliente_Tipo_Movimento(clsSessao objSessao) : base(objSessao) { }

    /// <summary>
    /// Cria uma nova instância da Classe de Cliente com uma conexão específica.
    /// </summary>
    public clsCliente_Tipo_Movimento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

    /// <summary>
    /// Cria uma nova instância da Classe de Cliente com uma conexão específica.
    /// </summary>
    public clsCliente_Tipo_Movimento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

    // ========================================================================================================
    private void Salvar()
    {
      
    }

    /// <summary>
    /// Insere um novo Tipo de Movimento na tabela Customer_Moviment_Type
    /// </summary>
    public void Inserir()
    {
      // The row is identified by the pair of customer and movement type, not by cutm_pkey. The
      // movement type is required, and a blank Cliente_ID is sent as NULL.
      if (Tipo_Movimento_ID.IsNullOrWhiteSpace())
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Tipo_Movimento_ID)));
      Stored_Procedure cmdSP = new Stored_Procedure("sp_clsCliente_Tipo_Movimento_Inserir");
      cmdSP.Adicionar_Parametro("@cutm_cust_fkey", SqlDbType.Char, Cliente_ID.IsNullOrWhiteSpace() ? DBNull.Value : (object)Cliente_ID);
      cmdSP.Adicionar_Parametro("@cutm_moty_fkey", SqlDbType.Char, Tipo_Movimento_ID);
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
    /// Exclui um Tipo de Movimento.
    /// </summary>
    public void Excluir()
    {
      // Deletes by the same customer and movement type pair used on insert. A blank Cliente_ID
      // goes as NULL, so the matching is left to the procedure.
      if (Tipo_Movimento_ID.IsNullOrWhiteSpace())
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Tipo_Movimento_ID)));
      Stored_Procedure cmdSP = new Stored_Procedure("sp_clsCliente_Tipo_Movimento_Excluir");
      cmdSP.Adicionar_Parametro("@cutm_cust_fkey", SqlDbType.Char, Cliente_ID.IsNullOrWhiteSpace() ? DBNull.Value : (object)Cliente_ID);
      cmdSP.Adicionar_Parametro("@cutm_moty_fkey", SqlDbType.Char, Tipo_Movimento_ID);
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
    /// Carrega o DataSet com a estrutura de Tipo de Movimento de um cliente
    /// </summary>
    /// <param name="sCliente_ID">Cliente.ID</param>
    public static DataSet Carregar_Lista(ConexaoSqlClient objConexao, string sCliente_ID)
    {
      // Static; it runs on the connection passed in. A blank customer key is sent as NULL, errors
      // reach the caller without Erros.Traduzir_Erro, and the returned DataSet is left for the
      // caller to dispose.
      Stored_Procedure cmdSP = new Stored_Procedure("sp_clsCliente_Tipo_Movimento_Carregar_Lista");
      cmdSP.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, sCliente_ID.IsNullOrWhiteSpace() ? DBNull.Value : (object)sCliente_ID);
      objConexao.Carregar_Stored_Procedure(cmdSP);
      return cmdSP.Retorno_DataSet;
    }
  }
}
