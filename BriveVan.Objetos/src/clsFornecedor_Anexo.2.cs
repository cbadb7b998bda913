/*
 * Maps one supplier attachment row to an object and moves it to and from the database through
 * named stored procedures on the connection inherited from ClasseBase. It can load a row by
 * numeric ID or by supplier key plus path, file name and extension, insert a new row, and delete a
 * row by ID. The supplier is held both as a key string and as a lazily loaded object. The setter
 * keeps the two in step, and _Carregar_Campos drops the cached object so the next read loads it
 * from the new key. Both load methods report whether a row came back, and every failure is passed
 * through Traduzir_Erro before it is thrown.
 */
using System;

namespace BriveVan.Objetos
{
    public class clsFornecedor_Anexo : ClasseBase
	{
		public clsFornecedor Fornecedor
		{
			get
			{
				// The supplier is loaded only on the first read while nothing is cached and a key
				// is present, so a blank key makes the getter return null.
				if(myFornecedor == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myForan_dist_fkey))
				{
					// An open shared connection is reused; otherwise the supplier gets its own
					// connection from the same connection string, and that connection is closed
					// once loading is done, so a property read leaves nothing open.
					if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					{
					   myFornecedor = new clsFornecedor(mySessao,myConexao);
					   myFornecedor.ID = myForan_dist_fkey;
					   myFornecedor.Carregar();
					}
					else
					{
					   myFornecedor = new clsFornecedor(mySessao,myConexao.String_Conexao);
					   myFornecedor.ID = myForan_dist_fkey;
					   myFornecedor.Carregar();
					   myFornecedor.Conexao.Fechar();
					}
				}
				return myFornecedor;
			}
			set
			{
				myFornecedor = value;
				// Clearing the supplier also empties the key, so a later read returns null instead
				// of loading again.
				if(value!=null)this.myForan_dist_fkey = myFornecedor.ID; else this.myForan_dist_fkey = string.Empty;
			}
		}

		//Campos da tabela
		public string ID {get;set;} = string.Empty; 
		/// <summary>
		/// Supplier key: the load-by-path and insert procedures send this value, never the cached
		/// object.
		/// </summary>
		private string myForan_dist_fkey = string.Empty;
		private clsFornecedor myFornecedor = null;
		public string Caminho {get;set;} = string.Empty; 
		public string Arquivo {get;set;} = string.Empty; 
		public string Extensao {get;set;} = string.Empty; 
		public string Descricao {get;set;} = string.Empty; 
		public string Observacoes {get;set;} = string.Empty; 

		public clsFornecedor_Anexo(BriveVan.Objetos.clsSessao objSessao) : base(objSessao){}

		public clsFornecedor_Anexo(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao): base(objSessao, sString_Conexao) {}
		public clsFornecedor_Anexo(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao): base(objSessao, objConexao) {}

		/// <summary>
		/// Looks up the row whose foran_id equals ID; when no row is found it returns false and
		/// leaves every field as it was.
		/// </summary>
		public bool Carregar()
		{
			//Validar campos chave
			if(string.IsNullOrWhiteSpace(ID))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
			}
			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Anexo_Carregar_ID");

			objSP.Adicionar_Parametro("@foran_id", System.Data.SqlDbType.Int, ID, false);

			//Executar Stored Procedure
			try
			{
				myConexao.Carregar_Stored_Procedure(objSP);
			}
			catch (Exception ex)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
			}

			// Only the first returned row is copied into the fields.
			if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}
			// The result is taken before the DataSet is disposed, because the row count cannot be
			// read afterwards.
			var retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

			objSP.Retorno_DataSet.Dispose();
			objSP = null;


			return retorno;
		}
		/// <summary>
		/// Finds an attachment by supplier, path, file name and extension; the fields are checked
		/// in that order, so the first blank one is the one reported.
		/// </summary>
		public bool Carregar_Por_Caminho()
		{
			//Validar campos chave
			if(CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myForan_dist_fkey))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Fornecedor"));
			}
			if(string.IsNullOrWhiteSpace(Arquivo))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo"));
			}
			if(string.IsNullOrWhiteSpace(Extensao))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Extensao"));
			}
			if(string.IsNullOrWhiteSpace(Caminho))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Caminho"));
			}

			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Anexo_Carregar_Por_Caminho");
			objSP.Adicionar_Parametro("@foran_dist_fkey", System.Data.SqlDbType.Char, myForan_dist_fkey, false);
			objSP.Adicionar_Parametro("@foran_caminho", System.Data.SqlDbType.VarChar, Caminho, false);
			objSP.Adicionar_Parametro("@foran_arquivo", System.Data.SqlDbType.VarChar, Arquivo, false);
			objSP.Adicionar_Parametro("@foran_extensao", System.Data.SqlDbType.VarChar, Extensao, false);

			//Executar Stored Procedure
			try
			{
				myConexao.Carregar_Stored_Procedure(objSP);
			}
			catch (Exception ex)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
			}

			if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}
			var retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

			objSP.Retorno_DataSet.Dispose();
			objSP = null;


			return retorno;
		}
		private void _Carregar_Campos(System.Data.DataSet dsQry)
		{
			// The first row's columns are read with ToString, so a DBNull column becomes an empty
			// string rather than null.
			myCarregado = true;

			this.ID  = dsQry.Tables[0].Rows[0]["foran_id"].ToString();
			this.myForan_dist_fkey  = dsQry.Tables[0].Rows[0]["foran_dist_fkey"].ToString();
			// The old supplier object is dropped so the getter reloads it for the key just read.
			myFornecedor = null;
			this.Caminho  = dsQry.Tables[0].Rows[0]["foran_caminho"].ToString();
			this.Arquivo  = dsQry.Tables[0].Rows[0]["foran_arquivo"].ToString();
			this.Extensao  = dsQry.Tables[0].Rows[0]["foran_extensao"].ToString();
			this.Descricao  = dsQry.Tables[0].Rows[0]["foran_descricao"].ToString();
			this.Observacoes  = dsQry.Tables[0].Rows[0]["foran_observacoes"].ToString();
		}

		private void Salvar()
		{
		}

		/// <summary>
		/// Only Caminho and Arquivo are required; the supplier key, extension, description and
		/// notes are sent as they stand, even when empty.
		/// </summary>
		public void Inserir()
		{
			if(string.IsNullOrWhiteSpace(Caminho))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Caminho"));
			}
			if(string.IsNullOrWhiteSpace(Arquivo))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo"));
			}

			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Anexo_Inserir");
			objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);

			objSP.Adicionar_Parametro("@foran_dist_fkey", System.Data.SqlDbType.Char, myForan_dist_fkey, false);
			objSP.Adicionar_Parametro("@foran_caminho", System.Data.SqlDbType.VarChar, Caminho, false);
			objSP.Adicionar_Parametro("@foran_arquivo", System.Data.SqlDbType.VarChar, Arquivo, false);
			objSP.Adicionar_Parametro("@foran_extensao", System.Data.SqlDbType.VarChar, Extensao, false);
			objSP.Adicionar_Parametro("@foran_descricao", System.Data.SqlDbType.VarChar, Descricao, false);
			objSP.Adicionar_Parametro("@foran_observacoes", System.Data.SqlDbType.VarChar, Observacoes, false);
			//Executar Stored Procedure
			try
			{
				myConexao.Executar_Stored_Procedure(objSP);

				// The new key is copied from the @chave return value only after the procedure
				// succeeds; if it fails, ID keeps its previous value.
				this.ID = objSP.Retorno_Valor.ToString();
				myCarregado = true;
			}
			catch (Exception ex)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
			}
		}

		/// <summary>
		/// Requires ID; after the delete, ID and every other field keep their values.
		/// </summary>
		public void Excluir()
		{
			if(string.IsNullOrWhiteSpace(ID))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
			}

			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Anexo_Anexo_Excluir");
			objSP.Adicionar_Parametro("@foran_id", System.Data.SqlDbType.Int, ID, false);
			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
			}
			catch (Exception ex)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
			}
		}
	}
}
