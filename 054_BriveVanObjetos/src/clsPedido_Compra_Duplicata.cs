#region Usings

using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Data;
using System.Data.SqlClient;
using CALTARIX.Std.Extensions;
#endregion

namespace BriveVan.Objetos
{
    /// <summary>
    /// Purchase-order installment: a number of days and a percentage, tied to one purchase order
    /// and optionally to a payment type. An ID of int.MinValue marks an instance not yet saved, so
    /// Salvar inserts it; any other ID makes Salvar update it.
    /// </summary>
    public class clsPedido_Compra_Duplicata : ClasseBase
    {
        #region Propriedades

        /// <summary>
        /// int ID
        /// </summary>
        public int ID
        {
            get;
            set;
        } = Int32.MinValue;


        /// <summary>
        /// Retorna ID da variável myBuytp_buyo_id.
        /// </summary>
        public int Pedido_Compra_ID { get { return myBuytp_buyo_id; } }

        /// <summary>
        /// Variável armazenada da propriedade Pedido_Compra
        /// </summary>
        private int myBuytp_buyo_id = int.MinValue;

        /// <summary>
        /// Propriedade que pode receber um objeto ou recuperar.
        /// </summary>
        public clsPedido_Compra Pedido_Compra
        {
            #region Get

            get
            {
                // The order is loaded only when nothing is cached and a key is set. int.MinValue
                // in the key means no purchase order is linked, and the getter then returns null.
                if ((myPedido_Compra is null) && (myBuytp_buyo_id != int.MinValue))
                {
                    // An open shared connection is reused. Otherwise the order gets its own
                    // connection from the connection string, and that connection is closed after
                    // loading so it is not left open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Compra = new clsPedido_Compra(mySessao, myConexao);
                        myPedido_Compra.ID = myBuytp_buyo_id;
                        myPedido_Compra.Carregar();
                    }
                    else
                    {
                        myPedido_Compra = new clsPedido_Compra(mySessao, myConexao.String_Conexao);
                        myPedido_Compra.ID = myBuytp_buyo_id;
                        myPedido_Compra.Carregar();
                        myPedido_Compra.Conexao.Fechar();
                    }
                }

                return myPedido_Compra;
            }

            #endregion

            #region Set

            set
            {
                // The stored key follows the assigned object. Null resets the key to int.MinValue,
                // so the getter will not try to load it again.
                myPedido_Compra = value;

                if (value != null)
                    myBuytp_buyo_id = myPedido_Compra.ID;
                else
                    myBuytp_buyo_id = int.MinValue;
            }
            #endregion
        }

        /// <summary>
        /// Variável armazenada da propriedade Pedido_Compra
        /// </summary>
        private clsPedido_Compra myPedido_Compra = null;

        /// <summary>
        /// Retorna ID da variável myBuytp_acpa_fkey.
        /// </summary>
        public string Tipo_Pagamento_ID { get { return myBuytp_acpa_fkey; } }

        /// <summary>
        /// Variável armazenada da propriedade Tipo_Pagamento
        /// </summary>
        private string myBuytp_acpa_fkey = string.Empty;

        /// <summary>
        /// Propriedade que pode receber um objeto ou recuperar.
        /// </summary>
        public clsTipo_Pagamento Tipo_Pagamento
        {
            #region Get

            get
            {
                // An empty or whitespace-only key counts as no payment type, and the getter
                // returns null.
                if ((myTipo_Pagamento is null) && (myBuytp_acpa_fkey.IsNullOrWhiteSpace() == false))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao);
                        myTipo_Pagamento.ID = myBuytp_acpa_fkey;
                        myTipo_Pagamento.Carregar();
                    }
                    else
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao.String_Conexao);
                        myTipo_Pagamento.ID = myBuytp_acpa_fkey;
                        myTipo_Pagamento.Carregar();
                        myTipo_Pagamento.Conexao.Fechar();
                    }
                }

                return myTipo_Pagamento;
            }

            #endregion

            #region Set

            set
            {
                myTipo_Pagamento = value;

                // Clearing the object also clears the key, and Salvar then sends NULL for it.
                if (value != null)
                    myBuytp_acpa_fkey = myTipo_Pagamento.ID;
                else
                    myBuytp_acpa_fkey = string.Empty;
            }
            #endregion
        }

        /// <summary>
        /// Variável armazenada da propriedade Tipo_Pagamento
        /// </summary>
        private clsTipo_Pagamento myTipo_Pagamento = null;

        /// <summary>
        /// int Dias
        /// </summary>
        public int Dias
        {
            get;
            set;
        } = int.MinValue;

        /// <summary>
        /// double Percentual
        /// </summary>
        public double Percentual
        {
            get;
            set;
        } = int.MinValue;


        #endregion

        #region Construtores

        /// <summary>
        /// A classe clsPedido_Compra_Duplicata possui vários construtores.  
        ///  Esse construtor apenas insere os valores padrões.
        /// </summary>
        /// <param name="objSessao">Contém a sessão aberta entre o programa e o banco de dados.</param>
        public clsPedido_Compra_Duplicata(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="objSessao">Contém a sessão aberta entre o programa e o banco de dados.</param>
        /// <param name="sString_Conexao">String que será utilizada para buscar a conexão aberta com o banco de dados.</param>
        public clsPedido_Compra_Duplicata(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="objSessao">Contém a sessão aberta entre o programa e o banco de dados.</param>
        /// <param name="objConexao">Conexão aberta com o banco de dados que será utilizada para buscar os dados relacionados a classe.</param>
        public clsPedido_Compra_Duplicata(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Método responsávl por salvar as alterações realizadas na variável.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure stpSave;

            // An int.MinValue ID selects the insert procedure. The purchase-order key is sent only
            // on insert, so an update never changes which order the installment belongs to.
            if (ID == int.MinValue)
            {
                // Insert
                stpSave = new Stored_Procedure("sp_clsPedido_Compra_Duplicata_Salvar_Inserir");
                // This return parameter receives the key generated by the insert, which is read
                // after execution.
                stpSave.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);                
                stpSave.Adicionar_Parametro("@buytp_buyo_id", SqlDbType.Int, myBuytp_buyo_id);
            }
            else
            {
                // Update
                stpSave = new Stored_Procedure("sp_clsPedido_Compra_Duplicata_Atualizar");
                stpSave.Adicionar_Parametro("@buytp_id", SqlDbType.Int, ID);
            }

            stpSave.Adicionar_Parametro("@buytp_dias", SqlDbType.Int, Dias);
            stpSave.Adicionar_Parametro("@buytp_perc", SqlDbType.Decimal, Percentual);
            // A blank payment-type key is written as NULL, not as an empty string.
            if (myBuytp_acpa_fkey.IsNullOrWhiteSpace() == false)
                stpSave.Adicionar_Parametro("@buytp_acpa_fkey", SqlDbType.VarChar, myBuytp_acpa_fkey);
            else
                stpSave.Adicionar_Parametro("@buytp_acpa_fkey", SqlDbType.VarChar, DBNull.Value);

            try
            {
                myConexao.Executar_Stored_Procedure(stpSave);
            }
            catch(Exception e)
            {
                // Database errors reach the caller as the application's translated error.
                throw Erros.Traduzir_Erro(e);
            }

            // An ID still at int.MinValue means this call was an insert. Taking the returned key
            // makes the next Salvar update instead of inserting a second row.
            if (ID == int.MinValue)
            {
                // Insert
                ID = Convert.ToInt32(stpSave.Retorno_Valor);
                myCarregado = true;
            }
        }

        /// <summary>
        /// Método responsável por carregar as variáveis da classe.
        /// </summary>
        public bool Carregar()
        {
            // Loading needs a key. An unsaved instance throws instead of querying.
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure stpLoad = new Stored_Procedure("sp_clsPedido_Compra_Duplicata_Carregar_ID");
            stpLoad.Adicionar_Parametro("@buytp_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(stpLoad, ConexaoSqlClient.eTipo_Retorno_SP.TABELA_VARIAVEIS);
            }
            catch(Exception e)
            {
                throw Erros.Traduzir_Erro(e);                
            }
            
            // When no row is found, the fields are left unchanged and the method returns false
            // instead of throwing.
            if (stpLoad.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(stpLoad.Retorno_DataSet);
            }

            bool hasData = stpLoad.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The row count is taken before the DataSet is disposed.
            stpLoad.Retorno_DataSet.Dispose();

            return hasData;
        }


        /// <summary>
        /// Método responsável por transferir os valores do DataSet para as variáveis da classe.
        /// </summary>
        /// <param name="dsQry">DataSet contendo os dados do banco.</param>
        private void _Carregar_Campos(DataSet dsQry)
        {

            #region Recuperar Campos

            // Only the first row of the first table is read.
            var drOrigem = dsQry.Tables[0].Rows[0];
            ID = Convert.ToInt32(drOrigem["buytp_id"]);
            myBuytp_buyo_id = Convert.ToInt32(drOrigem["buytp_buyo_id"]);
            // The cached order is dropped so the next access loads it for the key just read.
            myPedido_Compra = null;
            myBuytp_acpa_fkey = Convert.ToString(drOrigem["buytp_acpa_fkey"]);
            myTipo_Pagamento = null;
            Dias = Convert.ToInt32(drOrigem["buytp_dias"]);
            Percentual = Convert.ToDouble(drOrigem["buytp_perc"]);

            myCarregado = true;

            #endregion

        }

        /// <summary>
        /// Método responsável por excluir a instância da classe do banco de dados e da memória.
        /// </summary>
        public void Excluir()
        {
            // Deleting needs a saved key. int.MinValue throws before any database call.
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure stpDelete = new Stored_Procedure("sp_clsPedido_Compra_Duplicata_Excluir");
            stpDelete.Adicionar_Parametro("@buytp_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(stpDelete);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }
        #endregion
    }
}
