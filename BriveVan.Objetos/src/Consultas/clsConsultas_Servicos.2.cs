/*
 * Runs read-only grid and lookup queries through stored procedures and returns the first result
 * table of each. Only the constructors that take a connection string or a connection are public,
 * so every instance has a connection to run them on.
 */
using System;
using System.Data;

using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Consultas
{
  public class clsConsultas_Servicos : ClasseBase
  {

    private clsConsultas_Servicos(clsSessao objSessao) : base(objSessao)
    { }
    public clsConsultas_Servicos(clsSessao objSessao, string sString_Conexao)
      : base(objSessao, sString_Conexao)
    {
    }
    public clsConsultas_Servicos(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
      : base(objSessao, objConexao)
    {
    }

    private void Salvar()
    { }

    private void Carregar()
    { }

    private void Excluir()
    { }
    public DataTable Consultar_GridView(eTipo_Consulta Tipo_Consulta)
    {
      CALTARIX.Stored_Procedure xQry;
      // Tipo_Evento_Servico is the only mapped value. Every other value returns null with no
      // database call, so callers must handle null.
      switch (Tipo_Consulta)
      {
        case eTipo_Consulta.Tipo_Evento_Servico:
          xQry = new CALTARIX.Stored_Procedure("sp_clsTipo_Evento_Servico_Consulta_Grid");
          break;
        default:
          return null;
      }

      try
      {
        // The procedure runs here with its errors translated, then runs again in
        // Carregar_Stored_Procedure to fill Retorno_DataSet. Errors from that second run reach the
        // caller untranslated.
        myConexao.Executar_Stored_Procedure(xQry);
      }
      catch (Exception erro)
      {
        throw Erros.Traduzir_Erro(erro);
      }
      myConexao.Carregar_Stored_Procedure(xQry, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
      return xQry.Retorno_DataSet.Tables[0];
    }
    public DataTable Carrega_GridLookup(eTipo_Consulta Tipo_Consulta)
    {
      CALTARIX.Stored_Procedure xQry;
      // This maps the same enum value as Consultar_GridView to a different procedure, so the two
      // methods can return different tables for one argument.
      switch (Tipo_Consulta)
      {
        case eTipo_Consulta.Tipo_Evento_Servico:
          xQry = new CALTARIX.Stored_Procedure("sp_clsPessoa_Consulta_GridLooKup");
          break;
        default:
          return null;
      }

      try
      {
        myConexao.Executar_Stored_Procedure(xQry);
      }
      catch (Exception erro)
      {
        throw Erros.Traduzir_Erro(erro);
      }
      myConexao.Carregar_Stored_Procedure(xQry, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
      return xQry.Retorno_DataSet.Tables[0];
    }

    public DataTable Consultar_Historico_GridView(DateTime DtInicial,DateTime DtFinal, string sCliente, string sVendedor)
    {
      CALTARIX.Stored_Procedure xQry = new CALTARIX.Stored_Procedure("sp_clsPedido_Venda_Historico_Grid");
      // The two dates and the client and seller keys are passed unchanged, the keys as VarChar
      // text, and the procedure does any filtering.
      xQry.Adicionar_Parametro("@data_emisao_inicial", SqlDbType.DateTime, DtInicial, false);
      xQry.Adicionar_Parametro("@data_emisao_Final", SqlDbType.DateTime, DtFinal, false);
      xQry.Adicionar_Parametro("@clien_pesso_id", SqlDbType.VarChar, sCliente, false);
      xQry.Adicionar_Parametro("@vende_pesso_id", SqlDbType.VarChar, sVendedor, false);

      try
      {
        myConexao.Executar_Stored_Procedure(xQry);
      }
      catch (Exception erro)
      {
        throw Erros.Traduzir_Erro(erro);
      }
      myConexao.Carregar_Stored_Procedure(xQry, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
      return xQry.Retorno_DataSet.Tables[0];
    }
    public DataTable Consultar_GridView()
    {
      // This overload takes no arguments and always reads the service grid procedure, using the
      // same run-then-load sequence as the methods above.
      CALTARIX.Stored_Procedure xQry = new CALTARIX.Stored_Procedure("sp_clsServico_Consulta_Grid");

      try
      {
        myConexao.Executar_Stored_Procedure(xQry);
      }
      catch (Exception erro)
      {
        throw Erros.Traduzir_Erro(erro);
      }
      myConexao.Carregar_Stored_Procedure(xQry, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
      return xQry.Retorno_DataSet.Tables[0];
    }
  }
}
