/*
 * Carries the recipient fields of a fiscal note (CNPJ, CPF, IE, Endereco and so on) as plain
 * get/set properties. Unlike the classes built on ClasseBase, it does no database access of its
 * own. Both constructors only create the clsEndereco from the session and connection details they
 * receive, so Endereco is non-null right after construction.
 */
namespace BriveVan.Objetos
{
  public class clsNota_Fiscal_Propria_Destinatario
  {
    /// <summary>
    /// Desconhecido (-1) stays the value of Tipo_Pessoa until a caller sets it. Nothing here
    /// derives the type from CPF or CNPJ.
    /// </summary>
    public enum eTipo_Pessoa
    {
      Desconhecido = -1,
      Pessoa_Fisica = 0,
      Pessoa_Juridica = 1
    }

    private clsEndereco myEndereco = null;

    private string myCNPJ = string.Empty;
    public string CNPJ
    {
      get { return myCNPJ; }
      set { myCNPJ = value; }
    }

    private string myCPF = string.Empty;
    public string CPF
    {
      get { return myCPF; }
      set { myCPF = value; }
    }

    private string myID_Estrangeiro = string.Empty;
    public string ID_Estrangeiro
    {
      get { return myID_Estrangeiro; }
      set { myID_Estrangeiro = value; }
    }

    private string myRazao_Social = string.Empty;
    public string Razao_Social
    {
      get { return myRazao_Social; }
      set { myRazao_Social = value; }
    }

    private string myIE = string.Empty;
    public string IE
    {
      get { return myIE; }
      set { myIE = value; }
    }

    private string mySUFRAMA = string.Empty;
    public string SUFRAMA
    {
      get { return mySUFRAMA; }
      set { mySUFRAMA = value; }
    }

    private string myEmail_NFe = string.Empty;
    public string Email_NFe
    {
      get { return myEmail_NFe; }
      set { myEmail_NFe = value; }
    }

    private string myTelefone = string.Empty;
    public string Telefone
    {
      get { return myTelefone; }
      set { myTelefone = value; }
    }

    private clsCliente myCliente = null;
    private clsFornecedor myFornecedor = null;

    /// <summary>
    /// Eh_Cliente and Eh_Fornecedor are independent flags. Nothing here ties them to whether
    /// Cliente or Fornecedor has been assigned, and both can be true at once.
    /// </summary>
    private bool myEh_Cliente = false;
    public bool Eh_Cliente
    {
      get { return myEh_Cliente; }
      set { myEh_Cliente = value; }
    }

    private bool myEh_Fornecedor = false;
    public bool Eh_Fornecedor
    {
      get { return myEh_Fornecedor; }
      set { myEh_Fornecedor = value; }
    }

    public clsCliente Cliente
    {
      get { return myCliente; }
      set { myCliente = value; }
    }

    public clsFornecedor Fornecedor
    {
      get { return myFornecedor; }
      set { myFornecedor = value; }
    }

    private string myIM = string.Empty;
    public string IM
    {
      get { return myIM; }
      set { myIM = value; }
    }

    private string myIP = string.Empty;
    public string IP
    {
      get { return myIP; }
      set { myIP = value; }
    }

    private string myRG = string.Empty;
    public string RG
    {
      get { return myRG; }
      set { myRG = value; }
    }

    private eTipo_Pessoa myTipo_Pessoa = eTipo_Pessoa.Desconhecido;
    public eTipo_Pessoa Tipo_Pessoa
    {
      get { return myTipo_Pessoa; }
      set { myTipo_Pessoa = value; }
    }

    /// <summary>
    /// Can be replaced or set to null after construction, even though both constructors create an
    /// address object.
    /// </summary>
    public clsEndereco Endereco
    {
      get { return myEndereco; }
      set { myEndereco = value; }
    }

    /// <summary>
    /// Neither constructor stores the session or connection in this class; they are only handed to
    /// the new clsEndereco.
    /// </summary>
    public clsNota_Fiscal_Propria_Destinatario(clsSessao objSessao, string sString_Conexao)
    {
      myEndereco = new clsEndereco(objSessao, sString_Conexao);
    }
    public clsNota_Fiscal_Propria_Destinatario(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
    {
      myEndereco = new clsEndereco(objSessao, objConexao);
    }
  }
}
