/*
 * Stores one month's meeting-count target for a seller within a goal (clsGR_Meta), and loads,
 * saves or deletes it through stored procedures keyed by an integer ID. The seller and goal are
 * held as key strings (Sell_Fkey, Grmet_Fkey) that change only through the Vendedor and GR_Meta
 * setters or when a row is loaded. Each getter loads its object from the key on first read. Salvar
 * inserts or updates depending on whether ID is blank, Carregar fills the fields from the first
 * row returned, and Carregar_Meta_Vendedor lists the rows for a goal and seller pair.
 */
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos;

using CALTARIX;
using System;
using System.Data;

/// <summary>
/// Classe que representa uma Meta de quantidade de reunioes, detalhada por mês.
/// </summary>
public class clsGR_Meta_Detalhe_Reunioes : ClasseBase
{
    #region Propriedades

    /// <summary>
    /// Chave primária única do registro do Detalhe da Meta.
    /// </summary>
    public string ID { get; set; } = string.Empty;
    /// <summary>
    /// Valor referente a META do Mês.
    /// </summary>
    public double Meta_Valor { get; set; } = 00;
    /// <summary>
    /// Chave estrangeira referente ao vendedor.
    /// </summary>
    clsVendedor myVendedor = null;
    public clsVendedor Vendedor
    {
        get
        {
            // The seller is loaded once, when none is cached and Sell_Fkey is not empty. An open
            // shared connection is reused and left open; otherwise the seller gets its own
            // connection, which is closed after Carregar.
            if (this.myVendedor == null && this.Sell_Fkey != string.Empty)
            {
                if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    this.myVendedor = new clsVendedor
                        (this.mySessao, this.myConexao);
                    this.myVendedor.ID = this.Sell_Fkey;
                    this.myVendedor.Carregar();
                }
                else
                {
                    this.myVendedor = new clsVendedor
                        (this.mySessao, this.myConexao.String_Conexao);
                    this.myVendedor.ID = this.Sell_Fkey;
                    this.myVendedor.Carregar();
                    this.myVendedor.Conexao.Fechar();
                }
            }
            return this.myVendedor;
        }
        set
        {
            this.myVendedor = value;
            // Assigning a seller caches it and copies its ID into Sell_Fkey, the value that Salvar
            // sends.
            this.Sell_Fkey = this.myVendedor.ID;
        }
    }
    /// <summary>
    /// Chave estrangeira referente a META.
    /// </summary>
    clsGR_Meta myGR_Meta = null;
    public clsGR_Meta GR_Meta
    {
        get
        {
            // Applies the same load-once rule as Vendedor, keyed by Grmet_Fkey.
            if (this.myGR_Meta == null && this.Grmet_Fkey != string.Empty)
            {
                if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    this.myGR_Meta = new clsGR_Meta
                        (this.mySessao, this.myConexao);
                    this.myGR_Meta.ID = this.Grmet_Fkey;
                    this.myGR_Meta.Carregar();
                }
                else
                {
                    this.myGR_Meta = new clsGR_Meta
                        (this.mySessao, this.myConexao.String_Conexao);
                    this.myGR_Meta.ID = this.Grmet_Fkey;
                    this.myGR_Meta.Carregar();
                    this.myGR_Meta.Conexao.Fechar();
                }
            }
            return this.myGR_Meta;
        }
        set
        {
            this.myGR_Meta = value;
            this.Grmet_Fkey = this.myGR_Meta.ID;
        }
    }
    /// <summary>
    /// Valor Numérico referente ao Mês da Meta.
    /// ex: 1, 2, 11...
    /// </summary>
    public int Mes { get; set; } = 0;
    /// <summary>
    /// Chave estrangeira referente ao vendedor.
    /// </summary>
    public string Sell_Fkey { get; private set; } = string.Empty;
    /// <summary>
    /// Chave estrangeira referente a META.
    /// </summary>
    public string Grmet_Fkey { get; private set; } = string.Empty;
    #endregion

    #region Construtores
    public clsGR_Meta_Detalhe_Reunioes(clsSessao objSessao) : base(objSessao)
    { }
    /// <summary>
    /// Cria uma nova instancia da classe.
    /// </summary>
    /// <param name="objSessao"></param>
    /// <param name="sString_Conexao"></param>
    public clsGR_Meta_Detalhe_Reunioes
        (clsSessao objSessao, string sString_Conexao)
        : base(objSessao, sString_Conexao)
    { }
    /// <summary>
    /// Cria uma nova instancia da classe.
    /// </summary>
    /// <param name="objSessao"></param>
    /// <param name="objConexao"></param>
    public clsGR_Meta_Detalhe_Reunioes
        (clsSessao objSessao, ConexaoSqlClient objConexao)
        : base(objSessao, objConexao)
    { }
    #endregion

    public void Salvar()
    {

        #region Chama StoreProcedure
        Stored_Procedure spc;
        // Verifica se já foi carregado, se sim, é uma atualização, se não é uma inserção.
        if (string.IsNullOrWhiteSpace(ID))
        {
            spc = new Stored_Procedure("sp_clsGR_Meta_Detalhe_Reunioes_Salvar_Inserir");
            spc.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
        }
        else
        {
            spc = new Stored_Procedure("sp_clsGR_Meta_Detalhe_Reunioes_Salvar_Atualizar");
            spc.Adicionar_Parametro("@grmdr_id", SqlDbType.Int, this.ID, false);
        }

        #endregion Chama StoreProcedure

        #region Preenche campos para a execução da SP
        // The keys come from the properties rather than the getters, so saving never loads the
        // related objects. An object that was never given a seller or goal sends empty strings.
        spc.Adicionar_Parametro("@grmdr_grmet_id", SqlDbType.VarChar, Grmet_Fkey, false);
        spc.Adicionar_Parametro("@grmdr_sell_fkey", SqlDbType.VarChar, this.Sell_Fkey, false);
        spc.Adicionar_Parametro("@grmdr_mes", SqlDbType.Int, this.Mes, false);
        spc.Adicionar_Parametro("@grmdr_meta", SqlDbType.Decimal, this.Meta_Valor, false);
        #endregion Preenche campos para a execução

        #region Executa a Stored Procedure
        try
        {
            this.myConexao.Executar_Stored_Procedure(spc);
        }
        catch (Exception e)
        {
            throw Erros.Traduzir_Erro(e);
        }
        #endregion Executa a Stored Procedure

        #region Atualiza a variavel ID.
        // Only the insert path reaches here with a blank ID. For example, an insert that returns
        // 17 leaves ID "17" and the object marked loaded, so the next Salvar updates that row.
        if (string.IsNullOrWhiteSpace(this.ID))
        {
            this.ID = spc.Retorno_Valor.ToString();
            this.myCarregado = true;
        }
        #endregion Atualiza a variavel ID.

    }

    /// <summary>
    /// Throws the translated missing-field exception before touching the database when ID is blank.
    /// It returns true once the delete procedure runs without error and never returns false,
    /// because any failure is rethrown.
    /// </summary>
    public bool Excluir()
    {
        if (string.IsNullOrWhiteSpace(this.ID))
            throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

        Stored_Procedure spc =
            new Stored_Procedure("sp_clsGR_Meta_Detalhe_Reunioes_Excluir_ID");
        spc.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID, false);

        try
        {
            this.myConexao.Executar_Stored_Procedure(spc);
            return true;
        }
        catch (Exception ex)
        {
            throw Erros.Traduzir_Erro(ex);
        }
    }

    /// <summary>
    /// ID must hold the key. When the procedure yields at least one row, the method overwrites the
    /// fields and returns true; when it yields none, it returns false and every property stays as
    /// it was.
    /// </summary>
    public bool Carregar()
    {
        #region Validacao de Campos Preenchidos
        if (this.ID.Trim() == string.Empty)
            throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
        #endregion

        Stored_Procedure spc = new Stored_Procedure
            ("sp_clsGR_Meta_Detalhe_Reunioes_Carregar_ID");

        #region Passagem de Parametros
        spc.Adicionar_Parametro("@grmdr_id", SqlDbType.Int, this.ID, false);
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
        // The row count is taken before the DataSet is disposed, because the result is released
        // right after.
        bool carregou = spc.Retorno_DataSet.Tables[0].Rows.Count > 0;
        spc.Retorno_DataSet.Dispose();
        spc = null;
        #endregion

        return carregou;
    }
    /// <summary>
    /// Reads only the first row. Clearing myGR_Meta and myVendedor before setting the new keys
    /// makes the getters reload the related objects for this record instead of returning objects
    /// cached for earlier keys.
    /// </summary>
    private void _Carregar_Campos(DataSet dsQry)
    {
        myCarregado = true;
        this.ID = dsQry.Tables[0].Rows[0]["grmdr_id"].ToString();
        this.Mes = Convert.ToInt32(dsQry.Tables[0].Rows[0]["grmdr_mes"]);
        this.Meta_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["grmdr_meta"]);

        #region Preenche variaveis FK
        this.myGR_Meta = null;
        this.Grmet_Fkey = dsQry.Tables[0].Rows[0]["grmdr_grmet_id"].ToString();
        this.myVendedor = null;
        this.Sell_Fkey = dsQry.Tables[0].Rows[0]["grmdr_sell_fkey"].ToString();
        #endregion Preenche variaveis FK
    }

    /// <summary>
    /// Uses only the goal and seller IDs given, not this object's fields, and returns the first
    /// result table. Afterwards it closes this object's connection, including one passed in open
    /// through the constructor.
    /// </summary>
    public DataTable Carregar_Meta_Vendedor(string sID_Meta, string sID_Vendedor)
    {

        Stored_Procedure spc =
               new Stored_Procedure("sp_clsGR_Meta_Detalhe_Reunioes_Carregar_Vendedor");

        #region Passagem de Parametros
        spc.Adicionar_Parametro("@grmdr_grmet_id", SqlDbType.VarChar, sID_Meta, false);
        spc.Adicionar_Parametro("@grmdr_sell_fkey", SqlDbType.VarChar, sID_Vendedor, false);
        #endregion

        #region Execução do Stored Procedure
        try
        {
            myConexao.Carregar_Stored_Procedure(spc, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
        }
        catch (Exception e)
        {
            throw Erros.Traduzir_Erro(e);
        }
        #endregion

        myConexao.Fechar();

        return spc.Retorno_DataSet.Tables[0];

    }

}
