using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
  /// <summary>
  /// Customer_Credit_Limit.cucl_pkey (PK, uniqueidentifier, not null)
  /// </summary>
  [CALTARIX_TabelaMetadado("Customer_Credit_Limit", "cucl_pkey", true)]
  public class clsCliente_Credito_Limite : ClasseBaseV2<clsCliente_Credito_Limite>
  {
    /// <summary>
    /// Customer_Credit_Limit.cucl_pkey (PK, uniqueidentifier, not null)
    /// </summary>
    public Guid ID { get; private set; } = Guid.Empty;
    /// <summary>
    /// Customer_Credit_Limit.cucl_cust_fkey (FK, char(10), null)
    /// </summary>
    public string Cliente_ID { get; set; } = String.Empty;
    /// <summary>
    /// Customer_Credit_Limit.cucl_valu (FK, money, not null)
    /// </summary>
    public Decimal Valor { get; set; }
    /// <summary>
    /// Customer_Credit_Limit.cucl_memo (FK, varchar(255), not null)
    /// </summary>
    public string Observacao { get; set; } = String.Empty;
    /// <summary>
    /// Customer_Credit_Limit.cucl_cuse_fkey (FK, char(10), not null)
    /// </summary>
    public string Usuario_ID { get; set; } = String.Empty;

    /// <summary>
    /// Cria uma nova instancia da Classe, apenas com o DataSet
    /// </summary>
    public clsCliente_Credito_Limite(clsSessao objSessao) : base(objSessao) { }

    /// <summary>
    /// Cria uma nova instância da Classe de Cliente com uma conexão específica.<br/>
    /// Utilizado principalmente em WCF onde a conexão é gerada em outra camada o projeto.
    /// </summary>
    public clsCliente_Credito_Limite(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
    /// <summary>
    /// Cria uma nova instância da Classe de Cliente com uma conexão específica.<br/>
    /// Utilizado principalmente quando as conexões da Classes são realizadas para o ConexaoSqlClient.<br/>
    /// Ex: Tenta localizar pelo CNPJ, antes de inserir irá copiar todas as propriedades para a Classe que será salva.
    /// </summary>
    public clsCliente_Credito_Limite(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

    private void Salvar()
    {
    }

    /// <summary>
    /// Insere um novo limite de crédito na tabela Customer_Credit_Limt
    /// </summary>
    public void Inserir()
    {
      // The user key is required, the customer key is not. A blank Cliente_ID is sent as NULL.
      if (Usuario_ID.IsNullOrWhiteSpace())
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Usuario_ID)));
      Stored_Procedure cmdSP = new Stored_Procedure("sp_clsCliente_Credito_Limite_Inserir");
      cmdSP.Adicionar_Parametro("@cucl_cust_fkey", SqlDbType.Char, Cliente_ID.IsNullOrWhiteSpace() ? DBNull.Value : (object)Cliente_ID);
      cmdSP.Adicionar_Parametro("@cucl_valu", SqlDbType.Money, Valor);
      // The note is trimmed, so "  limite  " is stored as "limite".
      cmdSP.Adicionar_Parametro("@cucl_memo", SqlDbType.VarChar, Observacao.Trim());
      cmdSP.Adicionar_Parametro("@cucl_cuse_fkey", SqlDbType.Char, Usuario_ID);
      // The new primary key comes back through @chave as a uniqueidentifier.
      cmdSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
      try
      {
        myConexao.Executar_Stored_Procedure(cmdSP);
      }
      catch (Exception ex)
      {
        throw Erros.Traduzir_Erro(ex);
      }
      // ID is set only here, after a successful call. Guid.Parse needs the returned value to be
      // GUID text.
      ID = Guid.Parse(cmdSP.Retorno_Valor.ToString());
      myCarregado = true;
    }

    /// <summary>
    /// Carrega o histórico de limite de crédito de um cliente.
    /// </summary>
    /// <param name="objConexao">Conexão aberta.</param>
    /// <param name="sCliente_ID">Cliente.ID</param>
    /// <returns>DataSet com os registros encontrados.</returns>
    public static DataSet Carregar_Historico(ConexaoSqlClient objConexao, string sCliente_ID)
    {
      // Static, so it runs on the connection passed in rather than an instance's. Errors reach the
      // caller as raised, without Erros.Traduzir_Erro.
      Stored_Procedure cmdSP = new Stored_Procedure("sp_clsCliente_Credito_Limite_Carregar_Historico");
      cmdSP.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, sCliente_ID.IsNullOrWhiteSpace() ? DBNull.Value : (object)sCliente_ID);
      objConexao.Carregar_Stored_Procedure(cmdSP);
      // The DataSet is handed over undisposed; disposing it is left to the caller.
      return cmdSP.Retorno_DataSet;
    }
  }
}
