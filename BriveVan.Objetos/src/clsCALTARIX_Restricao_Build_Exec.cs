/*
 * Holds a restriction entry tied to a module and a build, with an HTML message for administrators,
 * and loads it from the database either by ID or by the module and build pair. Both loaders
 * validate their inputs, run a stored procedure, copy the first returned row through
 * _Carregar_Campos and report whether a row was found. When no row is found, the properties are
 * left untouched.
 */
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using Stored_Procedure = EVRANO.Stored_Procedure;
using ConexaoSqlClient = EVRANO.ConexaoSqlClient;
using System;
using System.Data;

namespace BriveVan.Objetos;

public class clsCALTARIX_Restricao_Build_Exec : ClasseBase
{
    /// <summary>
    /// The values are set explicitly from 1 to 4, so a zero value of this type matches none of the
    /// named members.
    /// </summary>
    public enum eTipo_Restricao : int
    {
        Global = 1,
        Por_Data_Superada = 2,
        /// <summary>
        /// Restrição que vale para todos os usuários que pertençam a um grupo específico
        /// </summary>
        Por_Grupo = 3,
        /// <summary>
        /// Restrição que vale para um usuário específico
        /// </summary>
        Por_Usuario = 4
    }

    public string ID { get; set; } = string.Empty;

    public string Modulo { get; set; } = string.Empty;

    public string Build { get; set; } = string.Empty;

    public string Mensagem_Admin_HTML { get; set; } = string.Empty;

    #region Construtores
    public clsCALTARIX_Restricao_Build_Exec
        (clsSessao objSessao) : base(objSessao)
    { }
    /// <summary>
    /// Cria uma nova instancia da classe.
    /// </summary>
    /// <param name="objSessao"></param>
    /// <param name="sString_Conexao"></param>
    public clsCALTARIX_Restricao_Build_Exec
        (clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
    { }

    /// <summary>
    /// Cria uma nova instancia da classe.
    /// </summary>
    /// <param name="objSessao"></param>
    /// <param name="objConexao"></param>
    public clsCALTARIX_Restricao_Build_Exec
        (clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
    { }
    #endregion

    /// <summary>
    /// ID must be a GUID string, because Guid.Parse throws FormatException before the query
    /// otherwise. A blank ID is rejected earlier with the translated missing-field exception.
    /// </summary>
    public bool Carregar()
    {
        #region Validacao de Campos Preenchidos
        if(String.IsNullOrWhiteSpace(this.ID))
            throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(this.ID)));
        #endregion

        Stored_Procedure spc = new Stored_Procedure("sp_clsClasse_Carregar_ID");

        #region Passagem de Parametros
        spc.Adicionar_Parametro("@ID", System.Data.SqlDbType.VarChar, Guid.Parse(this.ID), false);
        #endregion

        #region Execução do Stored Procedure
        try
        {
            myConexao.Carregar_Stored_Procedure
                (spc, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
        }
        catch (Exception ex)
        {
            throw Erros.Traduzir_Erro(ex);
        }
        #endregion

        #region Carrega Propriedades
        if (spc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            _Carregar_Campos(spc.Retorno_DataSet);
        #endregion

        #region Destroi Objetos
        bool carregou = spc.Retorno_DataSet.Tables[0].Rows.Count > 0;
        spc.Retorno_DataSet.Dispose();
        spc = null;
        #endregion

        return carregou;
    }

    /// <summary>
    /// Looks the entry up by module and build rather than by ID, and both must be non-blank. A
    /// missing build is reported under the name "BUILD". On a match, ID, Modulo and Build are
    /// overwritten with the stored values.
    /// </summary>
    public bool Carregar_Por_BUILD()
    {
        #region Validacao de Campos Preenchidos
        if (this.Modulo.Trim().IsNullOrWhiteSpace())
            throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception
                (nameof(this.Modulo)));

        if (this.Build.Trim().IsNullOrWhiteSpace())
            throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception
                ("BUILD"));
        #endregion

        Stored_Procedure spc = new Stored_Procedure
            ("sp_clsCALTARIX_Restricao_Build_Exec_Carregar_Por_BUILD");

        #region Passagem de Parametros
        spc.Adicionar_Parametro("@crsbd_modulo",
            System.Data.SqlDbType.VarChar, this.Modulo, false);
        spc.Adicionar_Parametro("@crsbd_build",
            System.Data.SqlDbType.VarChar, this.Build, false);
        #endregion

        #region Execução do Stored Procedure
        try
        {
            myConexao.Carregar_Stored_Procedure
                (spc, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
        }
        catch (Exception e)
        {
            throw Erros.Traduzir_Erro(e);
        }
        #endregion

        #region Carrega Propriedades
        if (spc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            _Carregar_Campos(spc.Retorno_DataSet);
        #endregion

        #region Destroi Objetos
        // The row count is read before the DataSet is disposed, since the result is released right
        // after.
        bool carregou = spc.Retorno_DataSet.Tables[0].Rows.Count > 0;
        spc.Retorno_DataSet.Dispose();
        spc = null;
        #endregion

        return carregou;
    }

    /// <summary>
    /// Reads only the first row, so when several rows share a module and build, the order returned
    /// by the procedure decides which one is loaded. It also sets myCarregado.
    /// </summary>
    private void _Carregar_Campos(DataSet dsQry)
    {
        myCarregado = true;
        this.ID = dsQry.Tables[0].Rows[0]["crsbd_id"].ToString();
        this.Modulo = dsQry.Tables[0].Rows[0]["crsbd_modulo"].ToString();
        this.Build = dsQry.Tables[0].Rows[0]["crsbd_build"].ToString();
        this.Mensagem_Admin_HTML = dsQry.Tables[0].Rows[0]["crsbd_admin_msg"].ToString();
    }
}
