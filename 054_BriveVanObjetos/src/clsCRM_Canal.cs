using EVRANO;
using CALTARIX.Exceptions;
namespace BriveVan.Objetos;

using CALTARIX;
using System.Data;

/// <summary>
/// Classe que representa um canal de contato no CRM
/// </summary>
public class clsCRM_Canal : ClasseBase
{
    #region Propriedades

    /// <summary>
    /// ID do canal
    /// </summary>
    public string ID { get; set; } = string.Empty;
    /// <summary>
    /// Nome do canal
    /// </summary>
    public string Nome { get; set; } = string.Empty;

    #endregion

    #region Construtores
    public clsCRM_Canal(clsSessao objSessao) : base(objSessao)
    { }
    /// <summary>
    /// Cria uma nova instancia da classe.
    /// </summary>
    /// <param name="objSessao"></param>
    /// <param name="sString_Conexao"></param>
    public clsCRM_Canal
        (clsSessao objSessao, string sString_Conexao)
        : base(objSessao, sString_Conexao)
    { }
    /// <summary>
    /// Cria uma nova instancia da classe.
    /// </summary>
    /// <param name="objSessao"></param>
    /// <param name="objConexao"></param>
    public clsCRM_Canal
        (clsSessao objSessao, ConexaoSqlClient objConexao)
        : base(objSessao, objConexao)
    { }
    #endregion

    public void Salvar()
    {
    }

    public void Carregar()
    {
    }

    /// <summary>
    /// Carrega todos os Canais
    /// </summary>
    /// <param name="objConexao"></param>
    public static DataSet Carregar_Todos
        (EVRANO.ConexaoSqlClient objConexao)
    {
        // Uses the caller's connection without opening or closing it. Errors are not passed
        // through Erros.Traduzir_Erro here.
        Stored_Procedure spc =
            new Stored_Procedure("sp_clsCRM_Canal_Carregar_Todos");
        objConexao.Carregar_Stored_Procedure(spc);

        // The caller owns the returned DataSet and is responsible for disposing it.
        return spc.Retorno_DataSet;
    }
}
