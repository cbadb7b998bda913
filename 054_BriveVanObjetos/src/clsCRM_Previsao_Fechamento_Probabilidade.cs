using EVRANO;
using CALTARIX.Exceptions;
namespace BriveVan.Objetos;

using CALTARIX;
using System.Data;

/// <summary>
/// Classe que representa uma previsão de fechamento em porcentagem no CRM.
/// </summary>
public class clsCRM_Previsao_Fechamento_Probabilidade : ClasseBase
{
    #region Propriedades

    /// <summary>
    /// ID da previsão
    /// </summary>
    public string ID { get; set; } = string.Empty;
    /// <summary>
    /// Valor em porcentagem da previsão
    /// </summary>
    public string Nome { get; set; } = string.Empty;

    #endregion

    #region Construtores
    public clsCRM_Previsao_Fechamento_Probabilidade(clsSessao objSessao) : base(objSessao)
    { }
    /// <summary>
    /// Cria uma nova instancia da classe.
    /// </summary>
    /// <param name="objSessao"></param>
    /// <param name="sString_Conexao"></param>
    public clsCRM_Previsao_Fechamento_Probabilidade
        (clsSessao objSessao, string sString_Conexao)
        : base(objSessao, sString_Conexao)
    { }
    /// <summary>
    /// Cria uma nova instancia da classe.
    /// </summary>
    /// <param name="objSessao"></param>
    /// <param name="objConexao"></param>
    public clsCRM_Previsao_Fechamento_Probabilidade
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
    /// Carrega todas as Previsões de Fechamento
    /// </summary>
    /// <param name="objConexao"></param>
    public static DataSet Carregar_Todos
        (EVRANO.ConexaoSqlClient objConexao)
    {
        // Runs on the caller's connection, which is left as it was. Exceptions reach the caller
        // untranslated.
        Stored_Procedure spc =
            new Stored_Procedure("sp_CRM_Previsao_Fechamento_Probabilidade_Carregar_Todos");
        objConexao.Carregar_Stored_Procedure(spc);

        // The returned DataSet belongs to the caller. Nome holds the percentage as text, not as a
        // number.
        return spc.Retorno_DataSet;
    }
 }
