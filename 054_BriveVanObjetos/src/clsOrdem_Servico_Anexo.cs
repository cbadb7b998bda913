/*
 * Maps one attachment row linked to a clsOrdem_Servico, with the file given by Caminho, Arquivo
 * and Extensao plus free-text fields. Every database step runs a named stored procedure on
 * myConexao and rethrows any failure through Erros.Traduzir_Erro. Carregar finds the row by ID,
 * and Carregar_Por_Caminho finds it by parent and file; both fill the fields through
 * _Carregar_Campos and return whether a row came back. Inserir writes a new row and keeps the
 * generated key as ID, and Excluir deletes by ID. The parent is held as an integer key, with
 * int.MinValue meaning none, and is loaded lazily.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using EVRANO;
using CALTARIX.Exceptions;
namespace BriveVan.Objetos
{
	#region clsOrdem_Servico_Anexo
	public class clsOrdem_Servico_Anexo : ClasseBase
	{
			#region Seção de Propriedades
			#region Ordem_Servico
		public clsOrdem_Servico Ordem_Servico
		{
			get
			{
				// Loads the parent only when none is cached and the key is not int.MinValue; the
				// cached object is then reused until the setter or _Carregar_Campos replaces it.
				if(myOrdem_Servico == null & myOsanx_oser_id != int.MinValue)
				{
					// Shares this object's connection when it is open. Otherwise the parent gets a
					// connection built from the connection string, and that connection is closed
					// with Fechar after loading.
					if(myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao);
						myOrdem_Servico.ID = myOsanx_oser_id;
						myOrdem_Servico.Carregar();
					}
					else
					{
						myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao.String_Conexao);
						myOrdem_Servico.ID = myOsanx_oser_id;
						myOrdem_Servico.Carregar();
						myOrdem_Servico.Conexao.Fechar();
					}
				}
				return myOrdem_Servico;
			}
			set
			{
				myOrdem_Servico = value;
				// Keeps the key in step with the object: a non-null parent supplies its ID, and
				// null resets the key to int.MinValue so the getter skips loading.
				if(value != null)
					myOsanx_oser_id = myOrdem_Servico.ID;
				else
					myOsanx_oser_id = int.MinValue;
			}
		}
		#endregion

		#region ID
		public string ID { get; set; } = string.Empty;

		private int myOsanx_oser_id = int.MinValue;
		private clsOrdem_Servico myOrdem_Servico = null;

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
		#region clsOrdem_Servico_Anexo(clsSessao objSessao) : base(objSessao)
		public clsOrdem_Servico_Anexo(clsSessao objSessao) : base(objSessao)
		{
		}
		#endregion

		#region clsOrdem_Servico_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		public clsOrdem_Servico_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}
		#endregion

		#region clsOrdem_Servico_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		public clsOrdem_Servico_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}
		#endregion
		#endregion

		#region Seção de Métodos
		#region Carregar
		public bool Carregar()
		{
			// A blank ID stops the call before any query and is reported as a missing "ID" field.
			if(string.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure SP = new Stored_Procedure("sp_clsOrdem_Servico_Anexo_Carregar_ID");
			SP.Adicionar_Parametro("@osanx_id", SqlDbType.Int, ID, false);

            try
			{
				myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch(Exception ex)
            {
            	throw Erros.Traduzir_Erro(ex);
            }

			// With zero rows every field keeps its value and the method returns false.
			if(SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(SP.Retorno_DataSet);
			}
			
			bool bRetorno = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;
			// The DataSet is disposed only after its row count has gone into bRetorno.
			SP.Retorno_DataSet.Dispose();
			SP = null;
			return bRetorno;
		}
		#endregion

		#region Carregar_Por_Caminho
		public bool Carregar_Por_Caminho()
		{
			// The checks run in this order, so when several values are missing the error names
			// Ordem_Servico first, then Arquivo, Extensao and Caminho.
			if(myOsanx_oser_id == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Ordem_Servico"));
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

			// Matches on parent key, path, name and extension together; on a match
			// _Carregar_Campos also sets ID from the found row.
			Stored_Procedure SP = new Stored_Procedure("sp_clsOrdem_Servico_Anexo_Carregar_Por_Caminho");
			SP.Adicionar_Parametro("@osanx_oser_id", SqlDbType.Int, myOsanx_oser_id, false);
			SP.Adicionar_Parametro("@osanx_caminho", SqlDbType.VarChar, Caminho, false);
			SP.Adicionar_Parametro("@osanx_arquivo", SqlDbType.VarChar, Arquivo, false);
			SP.Adicionar_Parametro("@osanx_extensao", SqlDbType.VarChar, Extensao, false);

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
			// Reads only the first row of the first table, so any further rows are ignored.
			ID = dsQry.Tables[0].Rows[0]["osanx_id"].ToString();
			// Convert.ToInt32 throws on DBNull, so a row without a parent key fails here.
			myOsanx_oser_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["osanx_oser_id"]);
			// Drops any cached parent so the Ordem_Servico getter loads it again for the key just
			// read.
			myOrdem_Servico = null;
			Caminho = dsQry.Tables[0].Rows[0]["osanx_caminho"].ToString();
			Arquivo = dsQry.Tables[0].Rows[0]["osanx_arquivo"].ToString();
			Extensao = dsQry.Tables[0].Rows[0]["osanx_extensao"].ToString();
			Descricao = dsQry.Tables[0].Rows[0]["osanx_descricao"].ToString();
			Observacoes = dsQry.Tables[0].Rows[0]["osanx_observacoes"].ToString();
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
			// Only Caminho and Arquivo are required. Extensao, Descricao and Observacoes are sent
			// as they stand, empty by default.
			if(string.IsNullOrWhiteSpace(Caminho))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
			}

			if(string.IsNullOrWhiteSpace(Arquivo))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
			}

			Stored_Procedure SP = new Stored_Procedure("sp_clsOrdem_Servico_Anexo_Inserir");
			SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
			SP.Adicionar_Parametro("@osanx_oser_id", SqlDbType.Int, myOsanx_oser_id, false);
			SP.Adicionar_Parametro("@osanx_caminho", SqlDbType.VarChar, Caminho, false);
			SP.Adicionar_Parametro("@osanx_arquivo", SqlDbType.VarChar, Arquivo, false);
			SP.Adicionar_Parametro("@osanx_extensao", SqlDbType.VarChar, Extensao, false);
			SP.Adicionar_Parametro("@osanx_descricao", SqlDbType.VarChar, Descricao, false);
			SP.Adicionar_Parametro("@osanx_observacoes", SqlDbType.VarChar, Observacoes, false);

            try
			{
				myConexao.Executar_Stored_Procedure(SP);
				// Runs only if the execution did not throw, so a failed insert leaves ID and
				// myCarregado unchanged.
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

			Stored_Procedure SP = new Stored_Procedure("sp_clsOrdem_Servico_Anexo_Excluir");
			SP.Adicionar_Parametro("@osanx_id", SqlDbType.Int, ID, false);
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
