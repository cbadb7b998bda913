/*
 * Holds just an ID over ClasseBase. Its constructors forward the session plus an optional
 * connection string or connection to the base, and Carregar returns true without any database
 * access.
 */
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.CALTARIXAdmin
{
  public class clsCALTARIX_Admin_Ocorrencia_Tipo : ClasseBase
  {
    private string myID = string.Empty;
    public string ID { get => myID; set => myID = value; }

    #region Construtores
    public clsCALTARIX_Admin_Ocorrencia_Tipo(clsSessao objSessao)
      : base(objSessao)
    {
    }
    public clsCALTARIX_Admin_Ocorrencia_Tipo(clsSessao objSessao, string sString_Conexao)
      : base(objSessao, sString_Conexao)
    {
    }
    public clsCALTARIX_Admin_Ocorrencia_Tipo(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
      : base(objSessao, objConexao)
    {
    }
    #endregion

    #region Metodos

    public bool Carregar()
    {
      return true;
    }

    #endregion
  }
}
