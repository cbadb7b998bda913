/*
 * Maps one row of Contrato_Vigencia_Participante, keyed by cvpar_id, linking a
 * clsContrato_Vigencia record to a client key. Inserir needs both links, records the current
 * session's ID as creator, and takes the new key from the procedure's return value. Carregar fills
 * the fields back, including the creation date, which is readable here only after a load. The
 * vigência and the client are held as raw keys and become loaded objects on first access. Those
 * objects share an open connection, or open and close their own. ID stays int.MinValue until
 * Inserir or an assignment, and Carregar and Excluir refuse to run without it.
 */
namespace BriveVan.Objetos
{
    using CALTARIX;
    using CALTARIX.Exceptions;
    using CALTARIX.Extensions;
    using System;
    using System.Data;

    /// <summary>
    /// The attribute names the table and its key column, cvpar_id, for the base class.
    /// </summary>
    [CALTARIX_TabelaMetadado("Contrato_Vigencia_Participante", "cvpar_id", false)]
    public class clsContrato_Vigencia_Participante : ClasseBaseV2<clsContrato_Vigencia_Participante>
    {
        //Variaveis privadas
        private int myCvpar_ctrvg_id = int.MinValue;
        private clsContrato_Vigencia myVigencia = null;

        /// <summary>
        /// Client key; an empty or whitespace key means no client, and Inserir rejects that.
        /// </summary>
        private string myCvpar_cust_fkey = string.Empty;
        private clsCliente myCliente = null;

        //Variaveis publicas

        /// <summary>
        /// Id da Vigência do contrato a que o registro pertence
        /// </summary>
        public int Vigencia_ID
        {
            get { return this.myCvpar_ctrvg_id; }
        }
        /// <summary>
        /// Vigência do Contrato a que o registro pertence
        /// </summary>
        public clsContrato_Vigencia Vigencia
        {
            get
            {
                // Loads the vigência once for a set id and caches it. For id 5 it builds a
                // clsContrato_Vigencia with ID 5 and loads it, and later reads return the same
                // object without a query.
                if (this.myVigencia == null && this.myCvpar_ctrvg_id != int.MinValue)
                {
                    // An open connection is reused; otherwise the vigência opens its own from the
                    // connection string, and that one is closed after loading.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myVigencia = new clsContrato_Vigencia(mySessao, this.myConexao);
                        this.myVigencia.ID = this.myCvpar_ctrvg_id;
                        this.myVigencia.Carregar();
                    }
                    else
                    {
                        this.myVigencia = new clsContrato_Vigencia(mySessao, this.myConexao.String_Conexao);
                        this.myVigencia.ID = this.myCvpar_ctrvg_id;
                        this.myVigencia.Carregar();
                        this.myVigencia.Conexao.Fechar();
                    }
                }
                return this.myVigencia;
            }
            set
            {
                // Keeps the cache and the id together; null restores int.MinValue, so the getter
                // returns null and Inserir fails.
                this.myVigencia = value;

                if (value != null)
                {
                    this.myCvpar_ctrvg_id = this.myVigencia.ID;
                }
                else
                {
                    this.myCvpar_ctrvg_id = int.MinValue;
                }
            }
        }

        /// <summary>
        /// Id do Cliente Participante do Contrato
        /// </summary>
        public string Cliente_ID
        {
            get { return this.myCvpar_cust_fkey; }
            // Unlike the other keys, the client key can be set directly. Clearing the cache here
            // makes the next Cliente read load the client for the new key, so changing "A" to "B"
            // drops the cached client A.
            set
            {
                this.myCvpar_cust_fkey = value;
                this.myCliente = null;
            }
        }

        /// <summary>
        /// Cliente Participante do Contrato
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                // Runs only for a non-blank key and only once, and it reuses the open connection
                // or opens and closes a separate one, as the Vigencia getter does.
                if (this.myCliente == null && !this.myCvpar_cust_fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCliente = new clsCliente(this.mySessao, this.myConexao);
                        this.myCliente.ID = this.myCvpar_cust_fkey;
                        // The bool from Carregar is ignored, so a key with no row still yields a
                        // non-null client.
                        this.myCliente.Carregar();
                    }
                    else
                    {
                        this.myCliente = new clsCliente(this.mySessao, this.myConexao.String_Conexao);
                        this.myCliente.ID = this.myCvpar_cust_fkey;
                        this.myCliente.Carregar();
                        this.myCliente.Conexao.Fechar();
                    }
                }
                return this.myCliente;
            }
            set
            {
                // Assigning a client copies its ID into the key; null clears the key to
                // string.Empty.
                this.myCliente = value;

                if (value != null)
                {
                    this.myCvpar_cust_fkey = this.myCliente.ID;
                }
                else
                {
                    this.myCvpar_cust_fkey = String.Empty;
                }
            }
        }

        /// <summary>
        /// Identificador único do participante
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// Indica a data de criação do registro
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        //Construtor das Classes

        /// <summary>
        /// Construtor Base
        /// </summary>
        /// <param name="objSessao">Sessão Base</param>
        public clsContrato_Vigencia_Participante(clsSessao objSessao) : base(objSessao)
        {

        }

        /// <summary>
        /// Construtor Base da Classe
        /// </summary>
        /// <param name="objSessao">Sessão Base</param>
        /// <param name="sString_Conexao">String de Conexão</param>
        public clsContrato_Vigencia_Participante(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        /// <summary>
        /// Construtor Base da Classe
        /// </summary>
        /// <param name="objSessao">Sessão Base</param>
        /// <param name="objConexao">Connexão Base SQL Server</param>
        public clsContrato_Vigencia_Participante(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        private void Salvar()
        {

        }

        /// <summary>
        /// Insere o registro em banco de dados
        /// </summary>
        public void Inserir()
        {
            //Validações
            if (this.myCvpar_ctrvg_id == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Vigencia"));
            }
            // The two links are checked in order, vigência first, so a record missing both reports
            // Vigencia.
            if (myCvpar_cust_fkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Cliente"));
            }
            Stored_Procedure sp_Fn1 = new Stored_Procedure("sp_clsContrato_Vigencia_Participante_Inserir");

            sp_Fn1.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            sp_Fn1.Adicionar_Parametro("@cvpar_ctrvg_id", System.Data.SqlDbType.Int, this.myCvpar_ctrvg_id);
            sp_Fn1.Adicionar_Parametro("@cvpar_cust_fkey", System.Data.SqlDbType.Char, this.myCvpar_cust_fkey);
            // The creator is the current session's ID. No date is sent, so Data_Criacao stays
            // DateTime.MinValue until Carregar reads cvpar_criacao_data.
            sp_Fn1.Adicionar_Parametro("@cvpar_criacao_sessa_id", System.Data.SqlDbType.Int, this.mySessao.ID);

            try
            {
                this.myConexao.Executar_Stored_Procedure(sp_Fn1);
                // The return value becomes ID, and myCarregado is set only after both the
                // procedure and the conversion succeed.
                this.ID = Convert.ToInt32(sp_Fn1.Retorno_Valor);
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

        }

        /// <summary>
        /// Carrega o registro do banco de dados
        /// </summary>
        public bool Carregar()
        {

            //Validações
            if (this.ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp_Fn1 = new Stored_Procedure("sp_clsContrato_Vigencia_Participante_Carregar_ID");

            sp_Fn1.Adicionar_Parametro("@cvpar_id", System.Data.SqlDbType.Int, this.ID);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(sp_Fn1);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row of the first table is read; with no row, the fields keep their
            // values and false is returned.
            if (sp_Fn1.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(sp_Fn1.Retorno_DataSet);
            }
            // Counted before the DataSet is disposed.
            bool _carregado = sp_Fn1.Retorno_DataSet.Tables[0].Rows.Count > 0;
            sp_Fn1.Retorno_DataSet.Dispose();
            sp_Fn1 = null;
            return _carregado;

        }

        private void _Carregar_Campos(DataSet dsQry)
        {

            myCarregado = true;
            this.ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvpar_id"]);

            // Convert.ToInt32 throws on DBNull, so the row must carry a vigência id.
            this.myCvpar_ctrvg_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvpar_ctrvg_id"]);
            // Clearing both caches makes the next Vigencia or Cliente read load the records for
            // the new keys.
            this.myVigencia = null;

            // A DBNull client key becomes an empty string, which the Cliente getter treats as no
            // client.
            this.myCvpar_cust_fkey = dsQry.Tables[0].Rows[0]["cvpar_cust_fkey"].ToString();
            this.myCliente = null;

            // Convert.ToDateTime throws on DBNull, so the creation date column must hold a value.
            this.Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cvpar_criacao_data"]);

        }

        /// <summary>
        /// Deletes by ID only and with the same ID check as Carregar; ID and the other fields stay
        /// set in memory afterwards.
        /// </summary>
        public void Excluir()
        {
            //Validações
            if (this.ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp_Fn1 = new Stored_Procedure("sp_clsContrato_Vigencia_Participante_Excluir");

            sp_Fn1.Adicionar_Parametro("@cvpar_id", System.Data.SqlDbType.Int, this.ID);


            try
            {
                this.myConexao.Executar_Stored_Procedure(sp_Fn1);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

        }

    }
}
