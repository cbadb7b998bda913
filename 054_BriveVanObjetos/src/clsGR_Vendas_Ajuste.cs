/*
 * Records a manual adjustment to a seller's sales, with a date, amount, notes and an optional
 * customer, and loads, saves or deletes it through stored procedures keyed by an integer ID.
 * Seller and customer are each held as a key string with a private setter plus a lazily loaded
 * object. Each getter loads its object from the key on first read, and each setter copies the
 * object's ID into the key. Salvar reads both links through the getters, so saving can load the
 * seller and customer from the database.
 */
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos;

using CALTARIX;
using System;
using System.Data;

/// <summary>
/// Classe que representa um ajuste nas vendas de um assessor, não relacionado aos pedidos de venda desse assessor.
/// </summary>
public class clsGR_Vendas_Ajuste : ClasseBase
{
    #region Propriedades

    /// <summary>
    /// Chave primária única do registro do Ajuste.
    /// </summary>
    public string ID { get; set; } = string.Empty;
    /// <summary>
    /// Data do Ajuste.
    /// </summary>
    public DateTime Data { get; set; } = DateTime.MinValue;
    /// <summary>
    /// Valor do Ajuste.
    /// </summary>
    public double Valor { get; set; } = 00;
    /// <summary>
    /// Observações do Ajuste.
    /// </summary>
    public string Observacoes { get; set; } = string.Empty;
    /// <summary>
    /// Chave estrangeira referente ao vendedor.
    /// </summary>
    clsVendedor myVendedor = null;
    public clsVendedor Vendedor
    {
        get
        {
            // The seller is loaded once, when nothing is cached and Sell_Fkey is not empty. An
            // open shared connection is reused and left open; otherwise a private connection is
            // opened and then closed after loading.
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
            this.Sell_Fkey = this.myVendedor.ID;
        }
    }
    /// <summary>
    /// Chave estrangeira referente ao cliente, caso o Ajusta para um Cliente específico.
    /// </summary>
    clsCliente myCliente = null;
    public clsCliente Cliente
    {
        get
        {
            // Applies the same load-once rule, keyed by Cust_Fkey. After Carregar reads a row
            // whose customer column is null, Cust_Fkey is empty, so this getter returns null.
            if (this.myCliente == null && this.Cust_Fkey != string.Empty)
            {
                if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    this.myCliente = new clsCliente
                        (this.mySessao, this.myConexao);
                    this.myCliente.ID = this.Cust_Fkey;
                    this.myCliente.Carregar();
                }
                else
                {
                    this.myCliente = new clsCliente
                        (this.mySessao, this.myConexao.String_Conexao);
                    this.myCliente.ID = this.Cust_Fkey;
                    this.myCliente.Carregar();
                    this.myCliente.Conexao.Fechar();
                }
            }
            return this.myCliente;
        }
        set
        {
            this.myCliente = value;
            this.Cust_Fkey = this.myCliente.ID;
        }
    }

    public string Sell_Fkey { get; private set; } = string.Empty;
    public string Cust_Fkey { get; private set; } = string.Empty;
    #endregion


    #region Construtores
    public clsGR_Vendas_Ajuste(clsSessao objSessao) : base(objSessao)
    { }
    /// <summary>
    /// Cria uma nova instancia da classe.
    /// </summary>
    /// <param name="objSessao"></param>
    /// <param name="sString_Conexao"></param>
    public clsGR_Vendas_Ajuste
        (clsSessao objSessao, string sString_Conexao)
        : base(objSessao, sString_Conexao)
    { }
    /// <summary>
    /// Cria uma nova instancia da classe.
    /// </summary>
    /// <param name="objSessao"></param>
    /// <param name="objConexao"></param>
    public clsGR_Vendas_Ajuste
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

            spc = new Stored_Procedure("sp_clsGR_Vendas_Ajuste_Tipo_Salvar_Inserir");
            spc.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
        }
        else
        {
            spc = new Stored_Procedure("sp_clsGR_Vendas_Ajuste_Tipo_Salvar_Atualizar");
            spc.Adicionar_Parametro("@grvaj_pkey", SqlDbType.Int, this.ID, false);
        }

        #endregion Chama StoreProcedure

        #region Preenche campos para a execução da SP
        spc.Adicionar_Parametro("@grvaj_data", SqlDbType.DateTime, this.Data, false);
        spc.Adicionar_Parametro("@grvaj_valor", SqlDbType.Decimal, this.Valor, false);
        spc.Adicionar_Parametro("@grvaj_observacoes", SqlDbType.VarChar, this.Observacoes, false);
        // The customer is optional: when Cliente yields null, the parameter becomes DBNull.
        // Reading Cliente here may first load the customer through the getter from Cust_Fkey.
        spc.Adicionar_Parametro("@grvaj_cust_fkey", SqlDbType.VarChar, (object)this.Cliente?.ID ?? DBNull.Value, false);
        // The seller is read through Vendedor, so a seller must have been assigned or loaded
        // before saving.
        spc.Adicionar_Parametro("@grvaj_sell_fkey", SqlDbType.VarChar, this.Vendedor.ID, false);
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
        // Only an insert reaches here with a blank ID. For example, an insert that returns 5
        // leaves ID "5" and marks the object loaded, so the next Salvar updates that row.
        if (string.IsNullOrWhiteSpace(this.ID))
        {
            this.ID = spc.Retorno_Valor.ToString();
            this.myCarregado = true;
        }
        #endregion Atualiza a variavel ID.

    }

    /// <summary>
    /// Throws before any database call when ID is blank. It returns true after a successful delete
    /// and rethrows the translated exception otherwise, so it never returns false.
    /// </summary>
    public bool Excluir()
    {
        if (string.IsNullOrWhiteSpace(this.ID))
            throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

        Stored_Procedure spc =
            new Stored_Procedure("sp_clsGR_Vendas_Ajuste_Excluir_ID");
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
    /// Fills the fields from the first row and returns true, or returns false and leaves the object
    /// unchanged when no row matches the ID.
    /// </summary>
    public bool Carregar()
    {
        #region Validacao de Campos Preenchidos
        if (this.ID.Trim() == string.Empty)
            throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
        #endregion

        Stored_Procedure spc = new Stored_Procedure
            ("sp_clsGR_Vendas_Ajuste_Carregar_ID");

        #region Passagem de Parametros
        spc.Adicionar_Parametro("@grvaj_id", SqlDbType.Int, this.ID, false);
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
        // The row count is captured before the DataSet is disposed.
        bool carregou = spc.Retorno_DataSet.Tables[0].Rows.Count > 0;
        spc.Retorno_DataSet.Dispose();
        spc = null;
        #endregion

        return carregou;
    }
    /// <summary>
    /// Copies the first row only. The cached customer and seller are cleared before their keys
    /// change, so the getters load the records that match the new keys. A null customer column
    /// becomes "", because DBNull's ToString returns an empty string.
    /// </summary>
    private void _Carregar_Campos(DataSet dsQry)
    {
        myCarregado = true;
        this.ID = dsQry.Tables[0].Rows[0]["grvaj_id"].ToString();
        this.Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["grvaj_data"]);
        this.Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["grvaj_valor"]);
        this.Observacoes = dsQry.Tables[0].Rows[0]["grvaj_observacoes"].ToString();

        #region Preenche variaveis FK
        this.myCliente = null;
        this.Cust_Fkey = dsQry.Tables[0].Rows[0]["grvaj_cust_fkey"].ToString();
        this.myVendedor = null;
        this.Sell_Fkey = dsQry.Tables[0].Rows[0]["grvaj_sell_fkey"].ToString();
        #endregion Preenche variaveis FK
    }
}
