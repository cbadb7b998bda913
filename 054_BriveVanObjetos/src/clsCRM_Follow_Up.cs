/*
 * Persists a CRM follow-up through stored procedures on the connection held by ClasseBase: its
 * time window, subject, completion flag and optional links to a receivable title and an e-mail.
 * Each link keeps a private key string alongside a lazily loaded object. Setting the object copies
 * its ID into the key, and reading the object loads it by that key on first access. Salvar sends
 * the private keys directly, so saving never triggers a lazy load, and a blank key is sent as a
 * database null.
 */
using EVRANO;
using CALTARIX.Exceptions;
namespace BriveVan.Objetos;

using CALTARIX;
using System;
using System.Data;
/// <summary>
/// Classe que representa uma follow up no CRM
/// </summary>
public class clsCRM_Follow_Up : ClasseBase
{

    #region Propriedades
    /// <summary>
    /// ID da follow up
    /// </summary>
    public string ID { get; set; } = string.Empty;
    /// <summary>
    /// Inicio da previsão da reunião
    /// </summary>
    public DateTime Inicio { get; set; } = DateTime.MinValue;
    /// <summary>
    /// Termino da previsão da reunião
    /// </summary>
    public DateTime Termino { get; set; } = DateTime.MinValue;
    /// <summary>
    /// Assunto da follow up
    /// </summary>
    public string Assunto { get; set; } = string.Empty;
    /// <summary>
    /// Key of the linked receivable title. Salvar sends it and the Titulo_Receber getter loads from
    /// it; it becomes null when the property is set to null.
    /// </summary>
    private string myCrmf_tore_fkey = string.Empty;
    /// <summary>
    /// Título a receber
    /// </summary>
    private clsTitulo_Receber myTitulo_Receber = null;
    public clsTitulo_Receber Titulo_Receber
    {
        get
        {
            // The object is loaded only when nothing is cached and a key exists, so after the
            // first read the same object is returned until the setter replaces it.
            if (this.myTitulo_Receber == null && !string.IsNullOrEmpty(this.myCrmf_tore_fkey))
            {
                // When the shared connection is already open, the child reuses it and leaves it
                // open for the caller. Otherwise the child opens its own connection from the
                // connection string, and that connection is closed right after loading.
                if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    this.myTitulo_Receber = new clsTitulo_Receber
                        (this.mySessao, this.myConexao);
                    this.myTitulo_Receber.ID = this.myCrmf_tore_fkey;
                    this.myTitulo_Receber.Carregar();
                }
                else
                {
                    this.myTitulo_Receber = new clsTitulo_Receber
                        (this.mySessao, this.myConexao.String_Conexao);
                    this.myTitulo_Receber.ID = this.myCrmf_tore_fkey;
                    this.myTitulo_Receber.Carregar();
                    this.myTitulo_Receber.Conexao.Fechar();
                }
            }
            return this.myTitulo_Receber;
        }
        set
        {
            this.myTitulo_Receber = value;
            // Because of the null-conditional, assigning null also clears the key, so the getter
            // then returns null and Salvar sends a database null.
            this.myCrmf_tore_fkey = this.myTitulo_Receber?.ID;
        }
    }
    private string myCrmf_email_id = string.Empty;
    /// <summary>
    /// E-mail
    /// </summary>
    private clsEmail myEmail = null;
    public clsEmail Email
    {
        get
        {
            // Follows the same rule as Titulo_Receber: the e-mail is loaded once by key, either
            // reusing an open connection or opening and then closing a private one.
            if (this.myEmail == null && !string.IsNullOrEmpty(this.myCrmf_email_id))
            {
                if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    this.myEmail = new clsEmail
                        (this.mySessao, this.myConexao);
                    this.myEmail.ID = this.myCrmf_email_id;
                    this.myEmail.Carregar();
                }
                else
                {
                    this.myEmail = new clsEmail
                        (this.mySessao, this.myConexao.String_Conexao);
                    this.myEmail.ID = this.myCrmf_email_id;
                    this.myEmail.Carregar();
                    this.myEmail.Conexao.Fechar();
                }
            }
            return this.myEmail;
        }
        set
        {
            this.myEmail = value;
            this.myCrmf_email_id = this.myEmail?.ID;
        }
    }
    /// <summary>
    /// Indica se a follow up foi concluída
    /// </summary>
    public bool Concluido { get; set; } = false;
    #endregion

    #region Construtores
    public clsCRM_Follow_Up(clsSessao objSessao) : base(objSessao)
    { }
    /// <summary>
    /// Cria uma nova instancia da classe.
    /// </summary>
    /// <param name="objSessao"></param>
    /// <param name="sString_Conexao"></param>
    public clsCRM_Follow_Up
        (clsSessao objSessao, string sString_Conexao)
        : base(objSessao, sString_Conexao)
    { }
    /// <summary>
    /// Cria uma nova instancia da classe.
    /// </summary>
    /// <param name="objSessao"></param>
    /// <param name="objConexao"></param>
    public clsCRM_Follow_Up
        (clsSessao objSessao, ConexaoSqlClient objConexao)
        : base(objSessao, objConexao)
    { }
    #endregion

    public void Salvar()
    {
        Stored_Procedure spc;
        //Verifica se já foi carregado, se sim, é uma atualização, se não é uma inserção
        if (string.IsNullOrWhiteSpace(this.ID))
        {
            spc = new Stored_Procedure("sp_clsCRM_Follow_Up_Inserir");
            spc.Adicionar_Parametro_Retorno("@chave",
                SqlDbType.UniqueIdentifier);
            spc.Adicionar_Parametro("@crmf_owner_cuse_fkey", SqlDbType.Char,
                this.mySessao.Usuario.ID, false);
        }
        else
        {
            spc = new Stored_Procedure("sp_clsCRM_Follow_Up_Atualizar");
            spc.Adicionar_Parametro("@crmf_pkey", SqlDbType.UniqueIdentifier,
                Guid.Parse(this.ID), false);
        }
        spc.Adicionar_Parametro("@crmf_data_inicio", SqlDbType.DateTime, this.Inicio, false);
        spc.Adicionar_Parametro("@crmf_data_termino", SqlDbType.DateTime, this.Termino, false);
        spc.Adicionar_Parametro("@crmf_assunto", SqlDbType.VarChar, this.Assunto, false);
        spc.Adicionar_Parametro("@crmf_concluido", SqlDbType.Bit, this.Concluido, false);
        // An empty, whitespace or null key is sent as DBNull, so the link column gets a database
        // null rather than an empty string.
        if (!string.IsNullOrWhiteSpace(this.myCrmf_tore_fkey))
            spc.Adicionar_Parametro("@crmf_tore_fkey", SqlDbType.Char, this.myCrmf_tore_fkey, false);
        else
            spc.Adicionar_Parametro("@crmf_tore_fkey", SqlDbType.Char, DBNull.Value, false);

        if (!string.IsNullOrWhiteSpace(this.myCrmf_email_id))
            spc.Adicionar_Parametro("@crmf_email_id", SqlDbType.Int, this.myCrmf_email_id, false);
        else
            spc.Adicionar_Parametro("@crmf_email_id", SqlDbType.Int, DBNull.Value, false);
        try
        {
            this.myConexao.Executar_Stored_Procedure(spc);
        }
        catch (Exception e)
        {
            // Callers receive the exception returned by Erros.Traduzir_Erro in place of the one
            // raised by the procedure call.
            throw Erros.Traduzir_Erro(e);
        }

        // ID is still blank only on the insert path, so this copies in the returned key and marks
        // the object loaded, and a second Salvar takes the update path. For example, a new
        // follow-up with ID "" is inserted and its ID becomes the GUID text read from @chave.
        if (string.IsNullOrWhiteSpace(this.ID))
        {
            this.ID = spc.Retorno_Valor.ToString();
            this.myCarregado = true;
        }

    }

    public void Carregar()
    {
    }
}
