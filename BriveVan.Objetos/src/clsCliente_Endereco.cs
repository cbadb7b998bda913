using System;
using System.Data;
using CALTARIX.Exceptions;
using CALTARIX;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
  /// <summary>
  /// Delivery address of a customer. The customer is held as the key string myClend_cust_fkey and
  /// loaded as a clsCliente only on the first read of Cliente.
  /// </summary>
  public class clsCliente_Endereco : ClasseBase
  {
    private clsCliente myCliente = null;
    public clsCliente Cliente
    {
      get
      {
        // No query runs while an object is cached or the key is empty. With an empty key the
        // getter returns null.
        if (myCliente == null && !myClend_cust_fkey.IsNullOrWhiteSpace())
        {
          // An open connection is reused for the load. Otherwise a separate connection is built
          // from the connection string and closed after loading, so this object's connection is
          // not opened as a side effect.
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myCliente = new clsCliente(mySessao, myConexao);
            myCliente.ID = myClend_cust_fkey;
            myCliente.Carregar();
          }
          else
          {
            myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
            myCliente.ID = myClend_cust_fkey;
            myCliente.Carregar();
            myCliente.Conexao.Fechar();
          }
        }
        return myCliente;
      }
      set
      {
        myCliente = value;
        // Key and cached object are kept in step. Null clears the key, so later reads return null
        // instead of reloading.
        if (value != null) myClend_cust_fkey = myCliente.ID;
        else myClend_cust_fkey = String.Empty;
      }
    }
    /// <summary>
    /// cliente_endereco.clend_pkey (PK, int, not null)
    /// </summary>
    public string ID { get; set; } = String.Empty;
    private string myClend_cust_fkey = String.Empty;
    public string Identificacao { get; set; } = String.Empty;
    public string Logradouro { get; set; } = String.Empty;
    public string Numero { get; set; } = String.Empty;
    public string Complemento { get; set; } = String.Empty;
    public string CEP { get; set; } = String.Empty;
    public string Bairro { get; set; } = String.Empty;
    public string Cidade { get; set; } = String.Empty;
    public string UF { get; set; } = String.Empty;
    public string Pais { get; set; } = String.Empty;
    public string CNPJ_CPF { get; set; } = String.Empty;
    public string Ponto_Referencia { get; set; } = String.Empty;
    public string Latitude { get; set; } = String.Empty;
    public string Longitude { get; set; } = String.Empty;
    /// <summary>
    /// Cria uma nova instancia da Classe, apenas com o DataSet
    /// </summary>
    public clsCliente_Endereco(clsSessao objSessao) : base(objSessao) { }

    /// <summary>
    /// Cria uma nova instância da Classe de Cliente com uma conexão específica.<br/>
    /// Utilizado principalmente em WCF onde a conexão é gerada em outra camada o projeto.
    /// </summary>
    public clsCliente_Endereco(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
    /// <summary>
    /// Cria uma nova instância da Classe de Cliente com uma conexão específica.<br/>
    /// Utilizado principalmente quando as conexões da Classes são realizadas para o ConexaoSqlClient.<br/>
    /// Ex: Tenta localizar pelo CNPJ, antes de inserir irá copiar todas as propriedades para a Classe que será salva.
    /// </summary>
    public clsCliente_Endereco(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

    // ========================================================================================================
    private void Salvar()
    {

    }

    public void Inserir()
    {
      // Only the customer key is required. Every address field, coordinates included, may be empty
      // and is passed as it stands.
      if (String.IsNullOrWhiteSpace(myClend_cust_fkey))
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Cliente"));
      var cmdSP = new Stored_Procedure("sp_clsCliente_Endereco_Inserir");
      // The new int key comes back through @chave and is stored as text in ID.
      cmdSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
      cmdSP.Adicionar_Parametro("@clend_cust_fkey", SqlDbType.Char, myClend_cust_fkey);
      cmdSP.Adicionar_Parametro("@clend_nome", SqlDbType.VarChar, Identificacao);
      cmdSP.Adicionar_Parametro("@clend_adrr", SqlDbType.VarChar, Logradouro);
      cmdSP.Adicionar_Parametro("@clend_numb", SqlDbType.VarChar, Numero);
      cmdSP.Adicionar_Parametro("@clend_comp", SqlDbType.VarChar, Complemento);
      cmdSP.Adicionar_Parametro("@clend_zip", SqlDbType.VarChar, CEP);
      cmdSP.Adicionar_Parametro("@clend_neib", SqlDbType.VarChar, Bairro);
      cmdSP.Adicionar_Parametro("@clend_city", SqlDbType.VarChar, Cidade);
      cmdSP.Adicionar_Parametro("@clend_stat", SqlDbType.VarChar, UF);
      cmdSP.Adicionar_Parametro("@clend_coun", SqlDbType.VarChar, Pais);
      cmdSP.Adicionar_Parametro("@clend_cpf_cnpj", SqlDbType.VarChar, CNPJ_CPF);
      cmdSP.Adicionar_Parametro("@clend_ponto_referencia", SqlDbType.VarChar, Ponto_Referencia);
      cmdSP.Adicionar_Parametro("@clend_latitude", SqlDbType.VarChar, Latitude);
      cmdSP.Adicionar_Parametro("@clend_longitude", SqlDbType.VarChar, Longitude);
      try
      {
        myConexao.Executar_Stored_Procedure(cmdSP);
        // Inside the try after the call, so a failed insert leaves ID and myCarregado unchanged.
        ID = cmdSP.Retorno_Valor.ToString();
        myCarregado = true;
      }
      catch (Exception ex)
      {
        throw Erros.Traduzir_Erro(ex);
      }
    }
  }
}
