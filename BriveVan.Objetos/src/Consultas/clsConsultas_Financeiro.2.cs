/*
 * Offers no queries of its own. The private session-only constructor leaves only the
 * connection-string and connection constructors to callers, and Salvar, Carregar and Excluir are
 * private and empty.
 */
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Consultas
{
  public class clsConsultas_Financeiro : ClasseBase
  {
    private clsConsultas_Financeiro(clsSessao objSessao) : base(objSessao)
    { }
    public clsConsultas_Financeiro(clsSessao objSessao, string sString_Conexao)
      : base(objSessao, sString_Conexao)
    {
    }
    public clsConsultas_Financeiro(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
      : base(objSessao, objConexao)
    {
    }

    private void Salvar()
    { }
    private void Carregar()
    { }
    private void Excluir()
    { }
  }
}
