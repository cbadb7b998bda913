/*
 * Persists and reads one accounting rule for a movement type: the linked movement type, the
 * accounting account, whether the entry is a debit or a credit, and a value formula, plus the
 * cost-centre split attached to that rule. Each database operation builds a Stored_Procedure, adds
 * parameters from the object's state and runs it on the shared myConexao. Related objects are
 * stored as raw keys and only turned into objects on first read. Carregar or Inserir fills ID, and
 * ID must be set before the cost-centre methods run. Adicionar_Centro_de_Custo wraps its
 * per-centre inserts in one transaction on the same connection.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
	public class clsTipo_Movimento_Contabilizacao : ClasseBase
	{
        #region [ > Atributos < ]

        /// <summary>
        /// Cached related objects; null until the matching property is first read or set, and reset
        /// to null by _Carregar_Campos so a reload cannot leave a stale object behind a new key.
        /// </summary>
        private clsTipo_Movimento myTipo_Movimento;
        private clsConta_Contabil myConta_Contabil;

        #endregion

        #region [ > Propriedades < ]

        public string ID { get; set; } = string.Empty;
        
        /// <summary>
        /// Key of the linked movement type; this string, not the cached object, is what the stored
        /// procedures receive, so it must stay in step with myTipo_Movimento.
        /// </summary>
        private string myMtylc_moty_fkey = string.Empty;
        
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                // Lazy load: only when nothing is cached and a key exists; with an empty key the
                // getter returns null without touching the database.
                if (myTipo_Movimento == null && !myMtylc_moty_fkey.IsNullOrWhiteSpace())
                {
                    // When the shared connection is already open, the related object reuses it, so
                    // it sees the same transaction and leaves the connection open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento.Pkey = myMtylc_moty_fkey;
                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        // Otherwise the related object gets its own connection from the connection
                        // string and closes it after loading, so reading the property never leaves
                        // a connection open.
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento.Pkey = myMtylc_moty_fkey;
                        myTipo_Movimento.Carregar();
                        myTipo_Movimento.Conexao.Fechar();
                    }
                }
                return myTipo_Movimento;
            }
            set
            {
                myTipo_Movimento = value;
                // Setting the object also copies its Pkey into the key; assigning null clears the
                // key, which makes Inserir reject the record for a missing movement type.
                if (value != null) myMtylc_moty_fkey = myTipo_Movimento.Pkey;
                else myMtylc_moty_fkey = string.Empty;
            }    
        }

        /// <summary>
        /// Key of the linked accounting account; sent as an Int parameter, so it is expected to
        /// hold a number.
        /// </summary>
        private string myMtylc_plcta_id = string.Empty;

        public clsConta_Contabil Conta_Contabil
        {
            get
            {
                // Same lazy-load rule as Tipo_Movimento, but the account is looked up by its ID
                // rather than by Pkey.
                if (myConta_Contabil == null && !myMtylc_plcta_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConta_Contabil = new clsConta_Contabil(mySessao, myConexao);
                        myConta_Contabil.ID = myMtylc_plcta_id;
                        myConta_Contabil.Carregar();
                    }
                    else
                    {
                        myConta_Contabil = new clsConta_Contabil(mySessao, myConexao.String_Conexao);
                        myConta_Contabil.ID = myMtylc_plcta_id;
                        myConta_Contabil.Carregar();
                        myConta_Contabil.Conexao.Fechar();
                    }
                }
                return myConta_Contabil;
            }
            set
            {
                myConta_Contabil = value;
                if (value != null) myMtylc_plcta_id = myConta_Contabil.ID;
                else myMtylc_plcta_id = string.Empty;
            }
        }

        /// <summary>
        /// Starts as Indefinido, which Inserir treats as not filled in and rejects.
        /// </summary>
        public clsLancamento_Contabil.eDebito_Credito Debito_Credito { get; set; } = clsLancamento_Contabil.eDebito_Credito.Indefinido;

        public string Formula_Valor { get; set; } = string.Empty;

        #endregion

        #region [ > Construtores < ]

        public clsTipo_Movimento_Contabilizacao(clsSessao objSessao) : base(objSessao) { }

		public clsTipo_Movimento_Contabilizacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

		public clsTipo_Movimento_Contabilizacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		#endregion

		#region [ > Métodos                                                                                                  < ]

		#region [ > Métodos Padrão (Selecionar / Salvar / Inserir / Alterar / Excluir)                                        < ]
		#region [ * Selecionar                                                                                               * ]
		/// <summary>
		/// Carregar os par´mÆtros do registro por meio da chave preenchida
		/// </summary>
		/// <returns></returns>
		public bool Carregar()
		{
			// Carregar needs a key; an empty or blank ID raises the missing-field error before any
			// database call.
			if (string.IsNullOrWhiteSpace(ID))
			{
				throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
			}

			Stored_Procedure objStored = new Stored_Procedure("sp_clsTipo_Movimento_Contabilizacao_Carregar_ID");

			// ID is a string but is sent as an Int parameter, so a non-numeric ID reaches the
			// procedure as given.
			objStored.Adicionar_Parametro("@mtylc_id", SqlDbType.Int, ID, false);

			try
			{
				myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			}
			catch (Exception e)
			{
				throw (Erros.Traduzir_Erro(e));
			}
			// Fields are only overwritten when a row comes back; on no match the object keeps its
			// previous values and the method returns false.
			if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objStored.Retorno_DataSet);
			}
			// The return value is computed again from the same row count, true for one or more
			// rows.
			bool bCarregado = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once its values have been copied into the fields.
            objStored.Retorno_DataSet.Dispose();
            objStored = null;

			return bCarregado;
		}

        /// <summary>
        /// Copies the first row into the object and marks it loaded; it is only called after
        /// Carregar has checked that a row exists.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["mtylc_id"].ToString();
            
            myMtylc_moty_fkey = dsQry.Tables[0].Rows[0]["mtylc_moty_fkey"].ToString();
            
            // Clears the cached movement type so the next read of Tipo_Movimento reloads it from
            // the new key.
            myTipo_Movimento = null;

            myMtylc_plcta_id = dsQry.Tables[0].Rows[0]["mtylc_plcta_id"].ToString();

            myConta_Contabil = null;

            // The stored integer is cast straight to the enum; C# does not check the value, so a
            // number with no matching member still produces a value.
            Debito_Credito = (clsLancamento_Contabil.eDebito_Credito)Convert.ToInt32(dsQry.Tables[0].Rows[0]["mtylc_deb_cred"]);

            Formula_Valor = dsQry.Tables[0].Rows[0]["mtylc_valor"].ToString();

        }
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
            #region [ > Validações Obrigatórios < ]

            // The checks run in this order, so with several fields empty the error names the
            // formula first.
            if (String.IsNullOrWhiteSpace(Formula_Valor))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Formula_Valor")));
            }

            if (String.IsNullOrWhiteSpace(myMtylc_plcta_id))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Conta Contabil")));
            }

            if (String.IsNullOrWhiteSpace(myMtylc_moty_fkey))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Tipo de Movimento")));
            }

            if (Debito_Credito == clsLancamento_Contabil.eDebito_Credito.Indefinido)
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Debito_Credito")));
            }

            #endregion

            Stored_Procedure objStored = new Stored_Procedure("sp_clsTipo_Movimento_Contabilizacao_Inserir");

            // The procedure hands back the new record's key through @chave, and it becomes ID
            // below.
            objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
			objStored.Adicionar_Parametro("@mtylc_moty_fkey", SqlDbType.Char, myMtylc_moty_fkey, false);
            objStored.Adicionar_Parametro("@mtylc_plcta_id", SqlDbType.Int, myMtylc_plcta_id, false);
            objStored.Adicionar_Parametro("@mtylc_deb_cred", SqlDbType.Int, Convert.ToInt32(Debito_Credito), false);
            objStored.Adicionar_Parametro("@mtylc_valor", SqlDbType.VarChar, Formula_Valor, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
                ID = objStored.Retorno_Valor.ToString();

                // After a successful insert the object counts as loaded, the same as after
                // Carregar.
                myCarregado = true;
            }
            catch (Exception e)
            {
                throw (Erros.Traduzir_Erro(e));
            }    
        }
		#endregion
		#region [ * Alterar / Excluir                                                                                        * ]

        /// <summary>
        /// Deletes the rule matching movement type, account, debit/credit and formula together, so
        /// ID is not needed; Debito_Credito is sent without a check.
        /// </summary>
        public void Excluir_Por_Conta_Valor()
        {

            #region [ > Validações Obrigatorios < ]
            
            if (string.IsNullOrWhiteSpace(myMtylc_plcta_id))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Conta Contabil")));
            }

            if (string.IsNullOrWhiteSpace(myMtylc_moty_fkey))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Tipo de Movimento")));
            }

            if (string.IsNullOrWhiteSpace(Formula_Valor))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Formula")));
            }
            #endregion

            Stored_Procedure objStored = new Stored_Procedure("sp_clsTipo_Movimento_Contabilizacao_Excluir_Por_Conta_Valor");

            objStored.Adicionar_Parametro("@mtylc_moty_fkey", SqlDbType.Char, myMtylc_moty_fkey, false);
            objStored.Adicionar_Parametro("@mtylc_plcta_id", SqlDbType.Int, myMtylc_plcta_id, false);
            objStored.Adicionar_Parametro("@mtylc_deb_cred", SqlDbType.TinyInt, Convert.ToInt32(Debito_Credito), false);
            objStored.Adicionar_Parametro("@mtylc_valor", SqlDbType.VarChar, Formula_Valor, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);

            }
            catch (Exception e)
            {
                throw (Erros.Traduzir_Erro(e));
            }

        }

        /// <summary>
        /// Runs the reset procedure for this rule's cost centres, keyed by ID; the call has no try
        /// block, so its exceptions reach the caller untranslated.
        /// </summary>
        public void Resetar_Centros_de_Custo()
        {
            #region [ > Validações Obrigatorios < ]

            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            #endregion

            Stored_Procedure objStored = new Stored_Procedure("sp_clsTipo_Movimento_Contabilizacao_Resetar_Centros_de_Custo");

            objStored.Adicionar_Parametro("@mtacc_mtylc_id", SqlDbType.Int, ID, false);

            myConexao.Executar_Stored_Procedure(objStored);
        }

        /// <summary>
        /// Inserts one cost-centre link per list entry; ID must already be set, for example by
        /// Carregar or Inserir, because each link copies it.
        /// </summary>
        public void Adicionar_Centro_de_Custo(List<clsCentro_Custo_Receita_Rateio> objCentros)
        {
            #region [ > Validações Obrigatorios < ]

            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            #endregion

            // The transaction is opened on myConexao, and each link below is built on the same
            // connection, so all of its inserts fall inside this one transaction.
            myConexao.Transacao_Begin();
            foreach (clsCentro_Custo_Receita_Rateio objCentroCusto in objCentros)
            {
                clsTipo_Movimento_Contabilizacao_CC objContCC = new clsTipo_Movimento_Contabilizacao_CC(mySessao,myConexao);

                objContCC.Centro_Custo_Receita = objCentroCusto.Centro_Custo_Receita;
                objContCC.Percentual = objCentroCusto.Percentual_Rateio;
                // Assigning this object copies its ID into the link's key, and that key is what
                // the link's Inserir sends as @mtacc_mtylc_id.
                objContCC.Tipo_Movimento_Contabilizacao = this;
                objContCC.Inserir();
            }
            // With an empty list the transaction opens and commits with nothing inserted.
            myConexao.Transacao_Commit(false);
        }

        /// <summary>
        /// Rebuilds the cost-centre split for this rule; an empty result gives an empty list, not
        /// null.
        /// </summary>
        public List<clsCentro_Custo_Receita_Rateio> Pegar_Centros_Custo()
        {
            #region [ > Validações Obrigatorios < ]


            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            #endregion
            
            List<clsCentro_Custo_Receita_Rateio> objLista = new List<clsCentro_Custo_Receita_Rateio>();

            Stored_Procedure objStored = new Stored_Procedure("sp_clsTipo_Movimento_Contabilizacao_Pegar_Centros_Custo");

            objStored.Adicionar_Parametro("@mtacc_mtylc_id", SqlDbType.Int, ID, false);
            myConexao.Carregar_Stored_Procedure(objStored);

            // For each row a cost centre is loaded by its key, which costs one extra procedure
            // call per row on the same connection.
            foreach (DataRow dr in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                clsCentro_Custo_Receita objCentroCusto = new clsCentro_Custo_Receita(mySessao,myConexao);

                objCentroCusto.ID = dr["mtacc_acco_fkey"].ToString();
                objCentroCusto.Carregar();

                clsCentro_Custo_Receita_Rateio objCentro = new clsCentro_Custo_Receita_Rateio();

                objCentro.Centro_Custo_Receita = objCentroCusto;
                
                // The percentage comes back as a decimal and is copied without rounding; for
                // example, 33.33 stays 33.33.
                objCentro.Percentual_Rateio = Convert.ToDecimal(dr["mtacc_percent"]);

                objLista.Add(objCentro);
            }

            return objLista;
        }
        #endregion
        #endregion
        #endregion
    }
}
