using EVRANO;
using CALTARIX.Exceptions;
namespace BriveVan.Objetos;

using CALTARIX;
using System.Data;

/// <summary>
/// Classe que representa uma previsão de fechamento de prazo, em semanas, no CRM.
/// </summary>
public class clsCRM_Previsao_Fechamento_Prazo : ClasseBase
{
    #region Propriedades

    /// <summary>
    /// ID da previsão
    /// </summary>
    public string ID { get; set; } = string.Empty;
    /// <summary>
    /// Valor em semanas da previsão
    /// </summary>
    public string Nome { get; set; } = string.Empty;

    #endregion

    #region Construtores
    public clsCRM_Previsao_Fechamento_Prazo(clsSessao objSessao) : base(objSessao)
    { }
    /// <summary>
    /// Cria uma nova instancia da classe.
    /// </summary>
    /// <param name="objSessao"></param>
    /// <param name="sString_Conexao"></param>
    public clsCRM_Previsao_Fechamento_Prazo
        (clsSessao objSessao, string sString_Conexao)
        : base(objSessao, sString_Conexao)
    { }
    /// <summary>
    /// Cria uma nova instancia da classe.
    /// </summary>
    /// <param name="objSessao"></param>
    /// <param name="objConexao"></param>
    public clsCRM_Previsao_Fechamento_Prazo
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
    /// Carrega todas as Previsões de Fechamento em Semanas
    /// </summary>
    /// <param name="objConexao"></param>
    public static DataSet Carregar_Todos
        (EVRANO.ConexaoSqlClient objConexao)
    {
        // Runs on the caller's connection without opening or closing it. Exceptions are not
        // translated.
        Stored_Procedure spc =
            new Stored_Procedure("sp_CRM_Previsao_Fechamento_Prazo_Carregar_Todos");
        objConexao.Carregar_Stored_Procedure(spc);

        // The caller disposes the returned DataSet. Nome holds the number of weeks as text.
        return spc.Retorno_DataSet;
    }
}
