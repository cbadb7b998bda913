namespace BriveVan.Objetos.Consultas
{
  /// <summary>
  /// Query holder; the session-only constructor is private, so a connection must be supplied.
  /// </summary>
  public class clsConsultas_Vendas : ClasseBase
  {
    private clsConsultas_Vendas(clsSessao objSessao) : base(objSessao)
    { }
    public clsConsultas_Vendas(clsSessao objSessao, string sString_Conexao)
      : base(objSessao, sString_Conexao)
    {
    }
    public clsConsultas_Vendas(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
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
