using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
	/// Classe de encapsulamento do objeto clsPedido_Venda_Participante, 
	/// que representa registros (tuplas) da tabela PEDIDO_VENDA_PARTICIPANTE.
	/// </summary>
    public class clsPedido_Venda_Participante : ClasseBase
    {
        #region Atributos

        #region Campos

        /// <summary>
        /// Campo que armazena o identificador único da tabela
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Campo que armazena o Fornecedor do Pedido de Venda
        /// </summary>
        private string mySepa_dist_fkey = string.Empty;
        public string Fornecedor_ID
        {
            get { return mySepa_dist_fkey; }
        }

        private clsFornecedor myFornecedor = null;
        public clsFornecedor Fornecedor
        {
            get
            {

                // Lazy load happens once and only when a supplier key is known. A blank key
                // returns null without touching the database.
                if (myFornecedor == null && !mySepa_dist_fkey.IsNullOrWhiteSpace())
                {
                    // With an open connection, the supplier is loaded on that connection, which
                    // stays open. Otherwise it gets its own connection, closed after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao);
                        myFornecedor.ID = mySepa_dist_fkey;
                        myFornecedor.Carregar();
                    }
                    else
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao.String_Conexao);
                        myFornecedor.ID = mySepa_dist_fkey;
                        myFornecedor.Carregar();
                        myFornecedor.Conexao.Fechar();
                    }
                }

                return myFornecedor;
            }
            set
            {
                myFornecedor = value;
                // Assigning null clears the supplier key instead of throwing, so Fornecedor_ID
                // becomes empty.
                if (value != null)
                    mySepa_dist_fkey = myFornecedor.ID;
                else
                    mySepa_dist_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Campo que amarzena o pedido de venda do participante
        /// </summary>
        private string mySepa_selo_fkey = string.Empty;
        public string Pedido_Venda_ID
        {
            get { return mySepa_selo_fkey; }
        }

        private clsPedido_Venda myPedido_Venda = null;
        public clsPedido_Venda Pedido_Venda
        {
            get
            {

                // The order is loaded by Pkey, once per key. A blank key returns null.
                if (myPedido_Venda == null && !mySepa_selo_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao);
                        myPedido_Venda.Pkey = mySepa_selo_fkey;
                        myPedido_Venda.Carregar();
                    }
                    else
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao.String_Conexao);
                        myPedido_Venda.Pkey = mySepa_selo_fkey;
                        myPedido_Venda.Carregar();
                        myPedido_Venda.Conexao.Fechar();
                    }
                }

                return myPedido_Venda;
            }
            set
            {
                myPedido_Venda = value;
                // Assigning null clears the order key, so Pedido_Venda_ID becomes empty.
                if (value != null)
                    mySepa_selo_fkey = myPedido_Venda.Pkey;
                else
                    mySepa_selo_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Campo que armazena o percentual de comissão do fornecedor no pedido de venda
        /// </summary>
        public decimal Percentual_Comissao { get; set; } = decimal.MinValue;
        #endregion
        #endregion

        #region Construtores

        /// <summary>
        /// Construtor da classe passando a sessão como parâmetro
        /// </summary>        
        /// <param name="objSessao">Sessão Aberta do Atmos</param>
        public clsPedido_Venda_Participante(clsSessao objSessao)
            : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor da classe passando a string de conexão como parâmetro
        /// </summary>        
        /// <param name="sString_Conexao">String de conexão que conecta no SQLSERVER</param>
        public clsPedido_Venda_Participante(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor da classe passando a conexão aberta como parâmetro
        /// </summary>        
        /// <param name="objConexao">Conexão de banco aberta previamente</param>
        public clsPedido_Venda_Participante(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Carrega os dados do participante do pedido de venda
        /// </summary>
        public bool Carregar()
        {
            // ID must be a GUID string, since Guid.Parse throws on any other format.
            if (ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure spConsulta = new Stored_Procedure("sp_clsPedido_Venda_Participante_Carregar_ID");
            spConsulta.Adicionar_Parametro("@sepa_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            try
            {
                myConexao.Carregar_Stored_Procedure(spConsulta);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // When no row is found the fields stay as they were and the method returns false.
            if (spConsulta.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spConsulta.Retorno_DataSet);
            }

            bool retorno = spConsulta.Retorno_DataSet.Tables[0].Rows.Count > 0;

            spConsulta.Retorno_DataSet.Dispose();
            spConsulta = null;
            return retorno; ;
        }

        /// <summary>
        /// Carrega os campos a partir de um dataset
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row of the first table is read.
            DataRow row = dsQry.Tables[0].Rows[0];

            ID = row["sepa_pkey"].ToString();
            mySepa_dist_fkey = row["sepa_dist_fkey"].ToString();
            // The cached supplier is cleared so that the next read reloads it from the new key.
            myFornecedor = null;
            mySepa_selo_fkey = row["sepa_selo_fkey"].ToString();
            // The cached order is cleared so that the next read reloads it from the new key.
            myPedido_Venda = null;
            // Convert.ToDecimal throws if sepa_comissao comes back as DBNull.
            Percentual_Comissao = Convert.ToDecimal(row["sepa_comissao"]);
            myCarregado = true;
        }

        #endregion
    }
}
