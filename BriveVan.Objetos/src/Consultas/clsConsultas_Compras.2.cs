/*
 * Offers no queries of its own. The session-only constructor is private, so instances need a
 * connection string or a connection, and Salvar, Carregar and Excluir are private and empty.
 */
namespace BriveVan.Objetos.Consultas
{
  public class clsConsultas_Compras : ClasseBase
  {
    private clsConsultas_Compras(clsSessao objSessao) : base(objSessao)
    { }
    public clsConsultas_Compras(clsSessao objSessao, string sString_Conexao)
      : base(objSessao, sString_Conexao)
    {
    }
    public clsConsultas_Compras(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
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
