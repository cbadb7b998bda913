/*
 * Offers no queries of its own. Because the session-only constructor is private, instances are
 * built with a connection string or a connection, and Salvar, Carregar and Excluir are private and
 * empty.
 */
namespace BriveVan.Objetos.Consultas
{
  public class clsConsultas_Faturamento : ClasseBase
  {
    private clsConsultas_Faturamento(clsSessao objSessao) : base(objSessao)
    { }
    public clsConsultas_Faturamento(clsSessao objSessao, string sString_Conexao)
      : base(objSessao, sString_Conexao)
    {
    }
    public clsConsultas_Faturamento(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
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
