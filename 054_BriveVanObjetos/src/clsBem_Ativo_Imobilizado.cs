/*
 * Holds one fixed-asset record and saves, loads and deletes it through stored procedures on the
 * connection inherited from ClasseBase. Links to a product, a principal asset and an accounting
 * account are kept as string keys, and each linked object is loaded only when its property is
 * first read. Salvar inserts when ID is blank and keeps the generated key, so later calls update
 * the same row. Carregar needs an ID and copies the first result row into the fields; Excluir
 * deletes by ID. Errors from the database are rethrown through Erros.Traduzir_Erro.
 */
using System;
using EVRANO;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
	public class clsBem_Ativo_Imobilizado : ClasseBase
	{
		/// <summary>
		/// Blank means the record has not been saved yet, and Salvar chooses insert or update on
		/// that basis.
		/// </summary>
		private string myID = string.Empty;
		public string ID
		{
			get { return myID; }
			set { myID = value; }
		}

		/// <summary>
		/// Only this key is written by Salvar; the object in myProduto is a cache filled from it on
		/// demand.
		/// </summary>
		private string myBatim_Prod_Fkey = string.Empty;
		private clsProduto myProduto = null;
		public clsProduto Produto
		{
			get
			{
				// A load happens only when nothing is cached and a key exists; otherwise the
				// cached object, or null for an empty key, is returned.
				if (myProduto == null && myBatim_Prod_Fkey != string.Empty)
				{
					// An open connection is shared with the child; if it is closed, the child
					// opens its own from the connection string and closes it after loading, so the
					// read leaves no connection open.
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myProduto = new clsProduto(mySessao, myConexao);
						myProduto.ID = myBatim_Prod_Fkey;
						myProduto.Carregar();
					}
					else
					{
						myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
						myProduto.ID = myBatim_Prod_Fkey;
						myProduto.Carregar();
						myProduto.Conexao.Fechar();
					}
				}
				return myProduto;
			}
			set
			{
				// Copying the object's ID into the key is what makes Salvar store the new link.
				myProduto = value;
				myBatim_Prod_Fkey = myProduto.ID;
			}
		}
		
		private string myCodigo_Patrimonio = string.Empty;
		public string Codigo_Patrimonio
		{
			get { return myCodigo_Patrimonio; }
			set { myCodigo_Patrimonio = value; }
		}

		private eTipo_Ativo_Imobilizado myTipo_Ativo_Imobilizado = eTipo_Ativo_Imobilizado.Bem;
		public eTipo_Ativo_Imobilizado Tipo_Ativo_Imobilizado
		{
			get { return myTipo_Ativo_Imobilizado; }
			set { myTipo_Ativo_Imobilizado = value; }
		}
		
		private string myDescricao = string.Empty;
		public string Descricao
		{
			get { return myDescricao; }
			set { myDescricao = value; }
		}
		
		/// <summary>
		/// The key of another record of this same class. It is loaded lazily through the same
		/// open-or-own-connection pattern as Produto.
		/// </summary>
		private string myBatim_Principal_Id = string.Empty;
		private clsBem_Ativo_Imobilizado myBem_Principal = null;
		public clsBem_Ativo_Imobilizado Bem_Principal
		{
			get
			{
				if (myBem_Principal == null && myBatim_Principal_Id != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myBem_Principal = new clsBem_Ativo_Imobilizado(mySessao, myConexao);
						myBem_Principal.ID = myBatim_Principal_Id;
						myBem_Principal.Carregar();
					}
					else
					{
						myBem_Principal = new clsBem_Ativo_Imobilizado(mySessao, myConexao.String_Conexao);
						myBem_Principal.ID = myBatim_Principal_Id;
						myBem_Principal.Carregar();
						myBem_Principal.Conexao.Fechar();
					}
				}
				return myBem_Principal;
			}
			set
			{
				myBem_Principal = value;
				myBatim_Principal_Id = myBem_Principal.ID;
			}
		}
		
		private string myBatim_plcta_id = string.Empty;
		private clsConta_Contabil myConta_Contabil = null;
		public clsConta_Contabil Conta_Contabil
		{
			get
			{
				if (myConta_Contabil == null && myBatim_plcta_id != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myConta_Contabil = new clsConta_Contabil(mySessao, myConexao);
						myConta_Contabil.ID = myBatim_plcta_id;
						myConta_Contabil.Carregar();
					}
					else
					{
						myConta_Contabil = new clsConta_Contabil(mySessao, myConexao.String_Conexao);
						myConta_Contabil.ID = myBatim_plcta_id;
						myConta_Contabil.Carregar();
						myConta_Contabil.Conexao.Fechar();
					}
				}
				return myConta_Contabil;
			}
			set
			{
				myConta_Contabil = value;
				myBatim_plcta_id = myConta_Contabil.ID;
			}
		}
		
		private int myNumero_Parcelas = 0;
		public int Numero_Parcelas
		{
			get { return myNumero_Parcelas; }
			set { myNumero_Parcelas = value; }
		}

		public clsBem_Ativo_Imobilizado(clsSessao objSessao) : base (objSessao) { }
		public clsBem_Ativo_Imobilizado(clsSessao objSessao, string sString_Conexao) : base (objSessao, sString_Conexao) { }
		public clsBem_Ativo_Imobilizado(clsSessao objSessao, ConexaoSqlClient objConexao) : base (objSessao, objConexao) { }		

		public void Salvar()
		{
			Stored_Procedure objSP;

			// An empty or whitespace ID selects the insert procedure with an Int return parameter;
			// any other ID is passed to the update procedure.
			if (string.IsNullOrWhiteSpace(myID))
			{
				objSP = new Stored_Procedure("sp_clsBem_Ativo_Imobilizado_Salvar_Inserir");
				objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
			}
			else
			{
				objSP = new Stored_Procedure("sp_clsBem_Ativo_Imobilizado_Salvar_Atualizar");
				objSP.Adicionar_Parametro("@batim_id", SqlDbType.Int, myID);				
			}

			objSP.Adicionar_Parametro("@batim_codigo_patrimonio", SqlDbType.VarChar, myCodigo_Patrimonio);
			objSP.Adicionar_Parametro("@batim_prod_fkey", SqlDbType.Char, myBatim_Prod_Fkey);
			objSP.Adicionar_Parametro("@batim_tipo", SqlDbType.Int, (int)myTipo_Ativo_Imobilizado);
			objSP.Adicionar_Parametro("@batim_descricao", SqlDbType.VarChar, myDescricao);

			// An empty key is sent as DBNull so the column is stored as NULL rather than as an
			// empty string.
			if (string.IsNullOrWhiteSpace(myBatim_Principal_Id))
			{
				objSP.Adicionar_Parametro("@batim_principal_id", SqlDbType.Int, DBNull.Value);
			}
			else
			{
				objSP.Adicionar_Parametro("@batim_principal_id", SqlDbType.Int, myBatim_Principal_Id);
			}
			
			if (string.IsNullOrWhiteSpace(myBatim_plcta_id))
			{
				objSP.Adicionar_Parametro("@batim_plcta_id", SqlDbType.Int, DBNull.Value);
			}
			else
			{
				objSP.Adicionar_Parametro("@batim_plcta_id", SqlDbType.Int, myBatim_plcta_id);
			}
			objSP.Adicionar_Parametro("@batim_numero_parcelas", SqlDbType.Int, myNumero_Parcelas);
			
			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}
			
			// Runs only when the procedure succeeded on an insert: a return value of 42 sets myID
			// to "42", so the next Salvar updates that row.
			if (string.IsNullOrWhiteSpace(myID))
			{
				myID = objSP.Retorno_Valor.ToString();
				myCarregado = true;
			}
		}
	
		public bool Carregar()
		{
			if (myID.Trim() == string.Empty)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));	
			}
			
			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsBem_Ativo_Imobilizado_Carregar_ID");
			objSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID);
			try
			{
				myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}

			// With no rows the fields keep their current values and the method returns false.
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}

			bool Verificador = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objSP.Retorno_DataSet.Dispose();
			objSP = null;
			return Verificador;
		}
		
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			myID = dsQry.Tables[0].Rows[0]["batim_id"].ToString();
			myBatim_Prod_Fkey = dsQry.Tables[0].Rows[0]["batim_prod_fkey"].ToString();
			myCodigo_Patrimonio = dsQry.Tables[0].Rows[0]["batim_codigo_patrimonio"].ToString();
			// Unboxing straight to the enum only works when the column arrives as a boxed Int32;
			// stored 1 becomes Bem and 2 becomes Componente.
			myTipo_Ativo_Imobilizado = (eTipo_Ativo_Imobilizado)dsQry.Tables[0].Rows[0]["batim_tipo"];
			myDescricao = dsQry.Tables[0].Rows[0]["batim_descricao"].ToString();
			// A NULL column gives DBNull, whose ToString is empty, so a missing link becomes an
			// empty key that Salvar turns back into DBNull.
			myBatim_Principal_Id = dsQry.Tables[0].Rows[0]["batim_principal_id"].ToString();
			myBatim_plcta_id = dsQry.Tables[0].Rows[0]["batim_plcta_id"].ToString();
			// The value must fit Int16 (-32768 to 32767) before it is widened into the int field.
			myNumero_Parcelas = Convert.ToInt16(dsQry.Tables[0].Rows[0]["batim_numero_parcelas"]);
		}
		
		/// <summary>
		/// Returns true once the procedure runs; any failure is rethrown as a translated error, so
		/// false is never returned.
		/// </summary>
		public bool Excluir()
		{
			if (string.IsNullOrWhiteSpace(myID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsBem_Ativo_Imobilizado_Excluir");
			objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);
			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
				return true;
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}
		}

		public enum eTipo_Ativo_Imobilizado
		{
			// Subtipo de Ativo Imobilizado
			Bem = 1,
			Componente = 2
		}
	}
}
