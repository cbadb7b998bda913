/*
 * Maps one attachment row tied to a clsPedido_Compra, describing a file by path, name and
 * extension, with a description and notes. A database call goes through a named stored procedure
 * on myConexao, and errors are rethrown via Erros.Traduzir_Erro. The row is read either by ID
 * (Carregar) or by parent plus file (Carregar_Por_Caminho); both hand the first row to
 * _Carregar_Campos and return whether one was found. Inserir creates the row and stores the
 * returned key in ID, and Excluir removes it by ID. The parent is kept as an integer key with
 * int.MinValue for none and is fetched on first read.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using EVRANO;
using CALTARIX.Exceptions;
namespace BriveVan.Objetos
{
	#region clsPedido_Compra_Anexo
	public class clsPedido_Compra_Anexo : ClasseBase
	{
			#region Seção de Propriedades
			#region Pedido_Compra
		public clsPedido_Compra Pedido_Compra
		{
			get
			{
				// Fetches the parent only if nothing is cached and the key holds a real value
				// rather than int.MinValue. Later reads reuse the cached object.
				if(myPedido_Compra == null & myPdcan_buyo_id != int.MinValue)
				{
					// An open connection is shared with the parent. A closed one makes the parent
					// build its own connection from the connection string, which Fechar closes
					// once loading ends.
					if(myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myPedido_Compra = new clsPedido_Compra(mySessao, myConexao);
						myPedido_Compra.ID = myPdcan_buyo_id;
						myPedido_Compra.Carregar();
					}
					else
					{
						myPedido_Compra = new clsPedido_Compra(mySessao, myConexao.String_Conexao);
						myPedido_Compra.ID = myPdcan_buyo_id;
						myPedido_Compra.Carregar();
						myPedido_Compra.Conexao.Fechar();
					}
				}
				return myPedido_Compra;
			}
			set
			{
				myPedido_Compra = value;
				// A non-null value supplies the key from its ID, and null sets the key back to
				// int.MinValue, which stops the getter from loading.
				if(value != null)
					myPdcan_buyo_id = myPedido_Compra.ID;
				else
					myPdcan_buyo_id = int.MinValue;
			}
		}
		#endregion

		#region ID
		public string ID { get; set; } = string.Empty;

		private int myPdcan_buyo_id = int.MinValue;
		private clsPedido_Compra myPedido_Compra = null;

		public string Caminho { get; set; } = string.Empty;

		public string Arquivo { get; set; } = string.Empty;

		public string Extensao { get; set; } = string.Empty;

		public string Descricao { get; set; } = string.Empty;
		#endregion

		#region Observacoes
		public string Observacoes { get; set; } = string.Empty;
		#endregion
		#endregion

		#region Seção de Construtores
		#region clsPedido_Compra_Anexo(clsSessao objSessao) : base(objSessao)
		public clsPedido_Compra_Anexo(clsSessao objSessao) : base(objSessao)
		{
		}
		#endregion

		#region clsPedido_Compra_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		public clsPedido_Compra_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}
		#endregion

		#region clsPedido_Compra_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		public clsPedido_Compra_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}
		#endregion
		#endregion

		#region Seção de Métodos
		#region Carregar
		public bool Carregar()
		{
			// Rejects an empty or whitespace ID before the procedure runs.
			if(string.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure SP = new Stored_Procedure("sp_clsPedido_Compra_Anexo_Carregar_ID");
			SP.Adicionar_Parametro("@pdcan_id", SqlDbType.Int, ID, false);

            try
			{
				myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch(Exception ex)
            {
            	throw Erros.Traduzir_Erro(ex);
            }

			// No rows means the fields stay as they were and false is returned.
			if(SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(SP.Retorno_DataSet);
			}
			
			bool bRetorno = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;
			// The count is read before Dispose, because the DataSet is not used after this point.
			SP.Retorno_DataSet.Dispose();
			SP = null;
			return bRetorno;
		}
		#endregion

		#region Carregar_Por_Caminho
		public bool Carregar_Por_Caminho()
		{
			// The first missing value in the order Pedido_Compra, Arquivo, Extensao, Caminho is
			// the one reported.
			if(myPdcan_buyo_id == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pedido_Compra"));
			}

			if(string.IsNullOrWhiteSpace(Arquivo))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
			}

			if(string.IsNullOrWhiteSpace(Extensao))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao"));
			}

			if(string.IsNullOrWhiteSpace(Caminho))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
			}

			// All four values must match for a row to come back; a match replaces ID and every
			// other field.
			Stored_Procedure SP = new Stored_Procedure("sp_clsPedido_Compra_Anexo_Carregar_Por_Caminho");
			SP.Adicionar_Parametro("@pdcan_buyo_id", SqlDbType.Int, myPdcan_buyo_id, false);
			SP.Adicionar_Parametro("@pdcan_caminho", SqlDbType.VarChar, Caminho, false);
			SP.Adicionar_Parametro("@pdcan_arquivo", SqlDbType.VarChar, Arquivo, false);
			SP.Adicionar_Parametro("@pdcan_extensao", SqlDbType.VarChar, Extensao, false);

            try
			{
				myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch(Exception ex)
            {
            	throw Erros.Traduzir_Erro(ex);
            }

			if(SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(SP.Retorno_DataSet);
			}
			
			bool bRetorno = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;
			SP.Retorno_DataSet.Dispose();
			SP = null;
			return bRetorno;
		}
		#endregion

		#region _Carregar_Campos(DataSet dsQry)
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			// Only row 0 of table 0 is read, so extra rows from the procedure have no effect.
			ID = dsQry.Tables[0].Rows[0]["pdcan_id"].ToString();
			// A DBNull parent key makes Convert.ToInt32 throw, so this column must hold a number.
			myPdcan_buyo_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pdcan_buyo_id"]);
			// Clears the cached parent so the next read of Pedido_Compra loads it for the new key.
			myPedido_Compra = null;
			Caminho = dsQry.Tables[0].Rows[0]["pdcan_caminho"].ToString();
			Arquivo = dsQry.Tables[0].Rows[0]["pdcan_arquivo"].ToString();
			Extensao = dsQry.Tables[0].Rows[0]["pdcan_extensao"].ToString();
			Descricao = dsQry.Tables[0].Rows[0]["pdcan_descricao"].ToString();
			Observacoes = dsQry.Tables[0].Rows[0]["pdcan_observacoes"].ToString();
		}
		#endregion

		#region Métodos Auxiliares
		#region Salvar
		private void Salvar()
		{
		}
		#endregion

		#region Inserir
		public void Inserir()
		{
			// Requires only path and file name. The extension, description and notes go through
			// even when empty.
			if(string.IsNullOrWhiteSpace(Caminho))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
			}

			if(string.IsNullOrWhiteSpace(Arquivo))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
			}

			Stored_Procedure SP = new Stored_Procedure("sp_clsPedido_Compra_Anexo_Inserir");
			// The return value of the procedure arrives through this parameter and becomes ID
			// after execution.
			SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
			SP.Adicionar_Parametro("@pdcan_buyo_id", SqlDbType.Int, myPdcan_buyo_id, false);
			SP.Adicionar_Parametro("@pdcan_caminho", SqlDbType.VarChar, Caminho, false);
			SP.Adicionar_Parametro("@pdcan_arquivo", SqlDbType.VarChar, Arquivo, false);
			SP.Adicionar_Parametro("@pdcan_extensao", SqlDbType.VarChar, Extensao, false);
			SP.Adicionar_Parametro("@pdcan_descricao", SqlDbType.VarChar, Descricao, false);
			SP.Adicionar_Parametro("@pdcan_observacoes", SqlDbType.VarChar, Observacoes, false);

            try
			{
				myConexao.Executar_Stored_Procedure(SP);
				// Skipped when the execution throws, so ID keeps its old value after a failed
				// insert.
				ID = SP.Retorno_Valor.ToString();
				myCarregado = true;
            }
            catch(Exception ex)
            {
            	throw Erros.Traduzir_Erro(ex);
            }
		}
		#endregion
		#endregion

		#region Métodos Auxiliares
		#region Excluir
		public void Excluir()
		{
			if(string.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure SP = new Stored_Procedure("sp_clsPedido_Compra_Anexo_Excluir");
			SP.Adicionar_Parametro("@pdcan_id", SqlDbType.Int, ID, false);
            try
			{
				myConexao.Executar_Stored_Procedure(SP);
			}
            catch(Exception ex)
            {
            	throw Erros.Traduzir_Erro(ex);
			}
		}
		#endregion
		#endregion
		#endregion
	}
	#endregion

}
