/*
 * Stores one cost-centre share of an accounting rule for a movement type: the parent rule's key,
 * the cost-centre key and a percentage. The parent and the cost centre are kept as key strings,
 * and they become objects only when their properties are first read. Inserir writes the current
 * keys and percentage and takes back the new ID. Carregar reads a row by ID and resets the cached
 * objects, so the next read of each one loads it from the new key.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
	public class clsTipo_Movimento_Contabilizacao_CC : ClasseBase
	{
        #region [ > Atributos < ]

        /// <summary>
        /// Cached related objects, set either by the property setters or by lazy loading from the
        /// keys below, and cleared on reload.
        /// </summary>
        private clsTipo_Movimento_Contabilizacao myTipo_Movimento_Contabilizacao;
        private clsCentro_Custo_Receita myCentro_Custo_Receita;

        #endregion

        #region [ > Propriedades < ]

        public string ID { get; set; } = string.Empty; 
        
        /// <summary>
        /// Key of the parent rule, kept in step with Tipo_Movimento_Contabilizacao by its setter
        /// and sent as an Int on insert.
        /// </summary>
        private string myMtacc_mtylc_id = string.Empty;
        
        public clsTipo_Movimento_Contabilizacao Tipo_Movimento_Contabilizacao
        {
            get
            {
                // Loads the parent rule only when nothing is cached and a key exists; the parent's
                // Carregar needs that key as its ID.
                if (myTipo_Movimento_Contabilizacao == null && !myMtacc_mtylc_id.IsNullOrWhiteSpace())
                {
                    // An open shared connection is reused, so the load takes part in any
                    // transaction that is running, such as the one in Adicionar_Centro_de_Custo.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento_Contabilizacao = new clsTipo_Movimento_Contabilizacao(mySessao, myConexao);
                        myTipo_Movimento_Contabilizacao.ID = myMtacc_mtylc_id;
                        myTipo_Movimento_Contabilizacao.Carregar();
                    }
                    else
                    {
                        // With no open connection, the parent gets its own connection from the
                        // connection string and closes it after loading.
                        myTipo_Movimento_Contabilizacao = new clsTipo_Movimento_Contabilizacao(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento_Contabilizacao.ID = myMtacc_mtylc_id;
                        myTipo_Movimento_Contabilizacao.Carregar();
                        myTipo_Movimento_Contabilizacao.Conexao.Fechar();
                    }
                }
                return myTipo_Movimento_Contabilizacao;
            }
            set
            {
                myTipo_Movimento_Contabilizacao = value;
                // Copies the parent's ID at the moment of assignment; if the parent's ID changes
                // later, this key does not follow it.
                if (value != null) myMtacc_mtylc_id = myTipo_Movimento_Contabilizacao.ID;
                else myMtacc_mtylc_id = string.Empty;
            }         
        }

        /// <summary>
        /// Key of the cost centre, sent as a Char parameter, or as DBNull when no cost centre is
        /// present.
        /// </summary>
        private string myMtacc_acco_fkey = string.Empty;

        public clsCentro_Custo_Receita Centro_Custo_Receita
        {
            get
            {
                if (myCentro_Custo_Receita == null && !myMtacc_acco_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCentro_Custo_Receita = new clsCentro_Custo_Receita(mySessao, myConexao);
                        myCentro_Custo_Receita.ID = myMtacc_acco_fkey;
                        myCentro_Custo_Receita.Carregar();
                    }
                    else
                    {
                        // The same closed-connection path as the parent: a private connection, a
                        // load, then the connection is closed.
                        myCentro_Custo_Receita = new clsCentro_Custo_Receita(mySessao, myConexao.String_Conexao);
                        myCentro_Custo_Receita.ID = myMtacc_acco_fkey;
                        myCentro_Custo_Receita.Carregar();
                        myCentro_Custo_Receita.Conexao.Fechar();
                    }
                }
                return myCentro_Custo_Receita;
            }
            set
            {
                myCentro_Custo_Receita = value;
                if (value != null) myMtacc_acco_fkey = myCentro_Custo_Receita.ID;
                else myMtacc_acco_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Share of the split as given by the caller; no range is checked here, so values outside 0
        /// to 100 are stored as they are.
        /// </summary>
        public decimal Percentual { get; set; }

        #endregion

        #region [ > Construtores < ]

        public clsTipo_Movimento_Contabilizacao_CC(clsSessao objSessao) : base(objSessao) { }

		public clsTipo_Movimento_Contabilizacao_CC(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

		public clsTipo_Movimento_Contabilizacao_CC(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		#endregion

		#region [ > Métodos                                                                                                  < ]

		#region [ > Métodos Padrão (Selecionar / Salvar / Inserir / Alterar / Excluir)                                        < ]
		#region [ * Selecionar                                                                                               * ]

		#endregion
		#region [ * Salvar / Inserir / Alterar                                                                               * ]

		private void Salvar()
		{
		}
		/// <summary>
		/// Inserir os dados do Objeto na tabela.
		/// </summary>
		public void Inserir()
		{
            // Inserir sends the keys as they stand, with no required-field checks; an empty parent
            // key is still passed as an Int parameter.
            Stored_Procedure objStored = new Stored_Procedure("sp_clsTipo_Movimento_Contabilizacao_CC_Inserir");

            objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objStored.Adicionar_Parametro("@mtacc_mtylc_id", SqlDbType.Int, myMtacc_mtylc_id, false);

            // This null test goes through the getter, so when only the key is set it loads the
            // cost centre from the database first.
            if (Centro_Custo_Receita != null)
            {
                objStored.Adicionar_Parametro("@mtacc_acco_fkey", SqlDbType.Char, myMtacc_acco_fkey, false);
            }
            else
            {
                // Without a cost centre, DBNull is sent, so the row is stored with no cost-centre
                // link.
                objStored.Adicionar_Parametro("@mtacc_acco_fkey", SqlDbType.Char, DBNull.Value, false);
            }

            objStored.Adicionar_Parametro("@mtacc_percent", SqlDbType.Decimal, Percentual, false);
            
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
                // The new key comes back through the @chave return parameter.
                ID = objStored.Retorno_Valor.ToString();

                myCarregado = true;
            }
            catch (Exception e)
            {
                throw (Erros.Traduzir_Erro(e));
            }    
        }
        /// <summary>
        /// Reads one share by ID and returns true only when a row is found; an empty ID raises the
        /// missing-field error.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsTipo_Movimento_Contabilizacao_CC_Carregar_ID");

            objStored.Adicionar_Parametro("@mtacc_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw (Erros.Traduzir_Erro(e));
            }
            // On no match the fields are left untouched, so the object keeps whatever it held
            // before.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }
            bool bCarregado = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objStored.Retorno_DataSet.Dispose();
            objStored = null;

            return bCarregado;
        }


        /// <summary>
        /// Copies the first row into the keys and percentage and marks the object loaded.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["mtacc_id"].ToString();
            
            myMtacc_mtylc_id = dsQry.Tables[0].Rows[0]["mtacc_mtylc_id"].ToString();
            
            // Dropping the cached objects makes the next property read load them from the freshly
            // read keys.
            myTipo_Movimento_Contabilizacao = null;
            
            myMtacc_acco_fkey = dsQry.Tables[0].Rows[0]["mtacc_acco_fkey"].ToString();
           
            myCentro_Custo_Receita = null;

            Percentual = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mtacc_percent"]);
        }

        #endregion
        #region [ * Alterar / Excluir                                                                                        * ]


        #endregion
        #endregion
        #endregion
    }
}
