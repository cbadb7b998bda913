/*
 * Represents a Sispag payable title: the payee's agency and account, a scheduled payment date,
 * discount and surcharge amounts, a barcode, and four CNAB lookup records plus the payee's bank.
 * Each lookup is kept two ways, as a cached object and as a string key, and its setter keeps the
 * two in step. The getter loads the object from its key on first read. If the inherited connection
 * is open, the load uses it. Otherwise the load builds its own connection from the connection
 * string and closes it afterwards. All three constructors pass the session, and optionally a
 * connection string or a live connection, to ClasseBase.
 */
using System;
using Microsoft.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;
using System.Runtime.CompilerServices;
using BriveVan.Enumeradores;
using BriveVan.Extensions;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using BriveVan.Objetos.Captura;

namespace BriveVan.Objetos
{
    public class clsTitulo_Pagar_Sispag : ClasseBase
    {
		/// <summary>
		/// Cached lookup objects. A null field means nothing has been loaded or assigned yet, so
		/// the matching getter will try to load it from its key.
		/// </summary>
		private clsCNAB_Sispag_Finalidade_DOC myCNAB_Sispag_Finalidade_DOC;
		private clsCNAB_Sispag_Finalidade_TED myCNAB_Sispag_Finalidade_TED;
		private clsCNAB_Sispag_Forma_Pagamento myCNAB_Sispag_Forma_Pagamento;
		private clsCNAB_Sispag_Tipo_Pagamento myCNAB_Sispag_Tipo_Pagamento;
		private clsBanco myBanco;

		private string myID = string.Empty;
		public string ID
		{
			get { return myID; }
			set { myID = value;  }
		}
		
		public string Favorecido_Agencia { get; set; } = string.Empty;

		public string Favorecido_Conta_Sem_Dac { get; set; } = string.Empty;

		public DateTime Pagamento_Agendado { get; set; } = DateTime.MinValue;

		public decimal Valor_Desconto { get; set; }

		public decimal Valor_Acrescimo { get; set; }

		public string Favorecido_Conta_Dac { get; set; } = string.Empty;

		public string Codigo_Barra { get; set; } = string.Empty;

		/// <summary>
		/// Key for CNAB_Sispag_Finalidade_DOC. It is filled by the setter, and the getter reads it
		/// to load the object when the cache is null.
		/// </summary>
		private string myCnstp_ID = string.Empty;
		public clsCNAB_Sispag_Finalidade_DOC CNAB_Sispag_Finalidade_DOC
		{
			// Returns null without touching the database when both the cache and the key are
			// empty. Once loaded, the object is cached and later reads skip the query.
			get
			{
				if (myCNAB_Sispag_Finalidade_DOC == null)
				{
					if (!myCnstp_ID.IsNullOrWhiteSpace())
					{
					    // An open connection is reused, so the load runs on the same connection
					    // the owner is already using.
					    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            myCNAB_Sispag_Finalidade_DOC = new clsCNAB_Sispag_Finalidade_DOC(mySessao, myConexao);
                            myCNAB_Sispag_Finalidade_DOC.ID = myCnstp_ID;
					        myCNAB_Sispag_Finalidade_DOC.Carregar();
                        }
                        else
                        {
                            // With no open connection, the lookup gets its own connection from the
                            // connection string, and that connection is closed right after
                            // Carregar.
                            myCNAB_Sispag_Finalidade_DOC = new clsCNAB_Sispag_Finalidade_DOC(mySessao, myConexao.String_Conexao);
                            myCNAB_Sispag_Finalidade_DOC.ID = myCnstp_ID;
					        myCNAB_Sispag_Finalidade_DOC.Carregar();
                            myCNAB_Sispag_Finalidade_DOC.Conexao.Fechar();
                        }
                    }
				}
				return myCNAB_Sispag_Finalidade_DOC;
			}
			set
			{
				// The object and its key are kept consistent. Assigning an object whose ID is "7"
				// sets the key to "7". Assigning null clears the key, so the next read returns
				// null with no query instead of reloading.
				myCNAB_Sispag_Finalidade_DOC = value;
				if (value != null)
				{
					myCnstp_ID = myCNAB_Sispag_Finalidade_DOC.ID;
				}
				else
				{
					myCnstp_ID = string.Empty;
				}
			}
		}

		/// <summary>
		/// Key for CNAB_Sispag_Finalidade_TED. It follows the same lazy-load and setter-sync rules
		/// as the DOC purpose above.
		/// </summary>
		private string myCnsfp_ID = string.Empty;
		public clsCNAB_Sispag_Finalidade_TED CNAB_Sispag_Finalidade_TED
		{
			get
			{
				if (myCNAB_Sispag_Finalidade_TED == null)
				{
					if (!myCnsfp_ID.IsNullOrWhiteSpace())
					{
					    // Same connection choice as the DOC getter: reuse the open connection, or
					    // use a temporary one and close it.
					    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            myCNAB_Sispag_Finalidade_TED = new clsCNAB_Sispag_Finalidade_TED(mySessao, myConexao);
                            myCNAB_Sispag_Finalidade_TED.ID = myCnsfp_ID;
					        myCNAB_Sispag_Finalidade_TED.Carregar();
                        }
                        else
                        {
                            myCNAB_Sispag_Finalidade_TED = new clsCNAB_Sispag_Finalidade_TED(mySessao, myConexao.String_Conexao);
                            myCNAB_Sispag_Finalidade_TED.ID = myCnsfp_ID;
					        myCNAB_Sispag_Finalidade_TED.Carregar();
                            myCNAB_Sispag_Finalidade_TED.Conexao.Fechar();
                        }
                    }
				}
				return myCNAB_Sispag_Finalidade_TED;
			}
			set
			{
				myCNAB_Sispag_Finalidade_TED = value;
				if (value != null)
				{
					myCnsfp_ID = myCNAB_Sispag_Finalidade_TED.ID;
				}
				else
				{
					myCnsfp_ID = string.Empty;
				}
			}
		}

		/// <summary>
		/// Key for CNAB_Sispag_Forma_Pagamento, kept in step by its setter and used only when the
		/// cached object is null.
		/// </summary>
		private string myCnsdc_ID = string.Empty;
		public clsCNAB_Sispag_Forma_Pagamento CNAB_Sispag_Forma_Pagamento
		{
			get
			{
				if (myCNAB_Sispag_Forma_Pagamento == null)
				{
					if (!myCnsdc_ID.IsNullOrWhiteSpace())
					{
					    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            myCNAB_Sispag_Forma_Pagamento = new clsCNAB_Sispag_Forma_Pagamento(mySessao, myConexao);
                            myCNAB_Sispag_Forma_Pagamento.ID = myCnsdc_ID;
					        myCNAB_Sispag_Forma_Pagamento.Carregar();
                        }
                        else
                        {
                            myCNAB_Sispag_Forma_Pagamento = new clsCNAB_Sispag_Forma_Pagamento(mySessao, myConexao.String_Conexao);
                            myCNAB_Sispag_Forma_Pagamento.ID = myCnsdc_ID;
                            myCNAB_Sispag_Forma_Pagamento.Carregar();
                            // Closing here releases the connection that was created just for this
                            // lookup. The owner's connection is left as it is.
                            myCNAB_Sispag_Forma_Pagamento.Conexao.Fechar();
                        }
                    }
				}
				return myCNAB_Sispag_Forma_Pagamento;
			}
			set
			{
				myCNAB_Sispag_Forma_Pagamento = value;
				if (value != null)
				{
					myCnsdc_ID = myCNAB_Sispag_Forma_Pagamento.ID;
				}
				else
				{
					myCnsdc_ID = string.Empty;
				}
			}
		}

		/// <summary>
		/// Key for CNAB_Sispag_Tipo_Pagamento, with the same lazy-load and null-clearing behaviour
		/// as the other lookups.
		/// </summary>
		private string myCnted_ID = string.Empty;
		public clsCNAB_Sispag_Tipo_Pagamento CNAB_Sispag_Tipo_Pagamento
		{
			get
			{
				if (myCNAB_Sispag_Tipo_Pagamento == null)
				{
					if (!myCnted_ID.IsNullOrWhiteSpace())
					{
					    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            myCNAB_Sispag_Tipo_Pagamento = new clsCNAB_Sispag_Tipo_Pagamento(mySessao, myConexao);
                            myCNAB_Sispag_Tipo_Pagamento.ID = myCnted_ID;
					        myCNAB_Sispag_Tipo_Pagamento.Carregar();
                        }
                        else
                        {
                            myCNAB_Sispag_Tipo_Pagamento = new clsCNAB_Sispag_Tipo_Pagamento(mySessao, myConexao.String_Conexao);
                            myCNAB_Sispag_Tipo_Pagamento.ID = myCnted_ID;
                            myCNAB_Sispag_Tipo_Pagamento.Carregar();
                            myCNAB_Sispag_Tipo_Pagamento.Conexao.Fechar();
                        }
                    }
				}
				return myCNAB_Sispag_Tipo_Pagamento;
			}
			set
			{
				// Assigning a loaded object here means the getter will return it without ever
				// querying by key.
				myCNAB_Sispag_Tipo_Pagamento = value;
				if (value != null)
				{
					myCnted_ID = myCNAB_Sispag_Tipo_Pagamento.ID;
				}
				else
				{
					myCnted_ID = string.Empty;
				}
			}
		}

		/// <summary>
		/// Key for the payee's bank. Banco_Favorecido caches the loaded bank in myBanco.
		/// </summary>
		private string myFavorecido_Bank_Fkey = string.Empty;
		public clsBanco Banco_Favorecido
		{
			get
			{
				if (myBanco == null)
				{
					// A blank bank key leaves myBanco null, so callers must handle a null bank
					// when none was set.
					if (!myFavorecido_Bank_Fkey.IsNullOrWhiteSpace())
					{
					    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            myBanco = new clsBanco(mySessao, myConexao);
                            myBanco.ID = myFavorecido_Bank_Fkey;
					        myBanco.Carregar();
                        }
                        else
                        {
                            myBanco = new clsBanco(mySessao, myConexao.String_Conexao);
                            myBanco.ID = myFavorecido_Bank_Fkey;
                            myBanco.Carregar();
                            myBanco.Conexao.Fechar();
                        }
                    }
				}
				return myBanco;
			}
			set
			{
				myBanco = value;
				if (value != null)
				{
					myFavorecido_Bank_Fkey = myBanco.ID;
				}
				else
				{
					myFavorecido_Bank_Fkey = string.Empty;
				}
			}
		}

    	/// <summary>
    	/// The session-only overload relies on ClasseBase for its connection setup. Passing a
    	/// ConexaoSqlClient lets the lookup getters reuse that connection while it is open.
    	/// </summary>
    	public clsTitulo_Pagar_Sispag(clsSessao objSessao) : base(objSessao) { }
		public clsTitulo_Pagar_Sispag(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsTitulo_Pagar_Sispag(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
	}
}
