/*
 * Maps one attachment row, linked to a pre-quotation, to and from stored procedures on the
 * object's connection. An attachment is read either by its own ID or by the parent key, path, file
 * name and extension together. Both reads copy the single result row through _Carregar_Campos.
 * Inserir writes a new row and keeps the key the procedure returns, and Excluir deletes by ID. The
 * parent pre-quotation is loaded only when its property is first read.
 */
#pragma warning disable CS8981, IDE1006
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
	public class clsCRM_Pre_Cotacao_Anexo : ClasseBase
	{
		public string ID { get; set; } = string.Empty;
		/// <summary>
		/// Parent pre-quotation key as text. This is the value sent to the procedures; the object
		/// field further down only caches the parent once it is loaded.
		/// </summary>
		private string myCpcan_crmpc_id = string.Empty;

		public clsCRM_Pre_Cotacao CRM_Pre_Cotacao
		{
			// Loads the parent lazily on first read and caches it. With an open shared connection
			// the parent reuses that connection; otherwise it gets its own from the connection
			// string, which is closed right after loading. Returns null when no key is set.
			get
			{
				if ((myCRM_Pre_Cotacao == null) && (!myCpcan_crmpc_id.IsNullOrWhiteSpace()))
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCRM_Pre_Cotacao = new clsCRM_Pre_Cotacao(mySessao, myConexao);

						myCRM_Pre_Cotacao.ID = myCpcan_crmpc_id;

						myCRM_Pre_Cotacao.Carregar();
					}
					else
					{
						myCRM_Pre_Cotacao = new clsCRM_Pre_Cotacao(mySessao, myConexao.String_Conexao);

						myCRM_Pre_Cotacao.ID = myCpcan_crmpc_id;

						myCRM_Pre_Cotacao.Carregar();
						myCRM_Pre_Cotacao.Conexao.Fechar();
					}
				}

				return myCRM_Pre_Cotacao;
			}
			// Keeps the key in step with the assigned object, so Inserir and Carregar_Por_Caminho
			// send the new parent's ID. Assigning null clears the key.
			set
			{
				myCRM_Pre_Cotacao = value;

				if (value != null)
					myCpcan_crmpc_id = myCRM_Pre_Cotacao.ID;
				else
					myCpcan_crmpc_id = string.Empty;
			}
		}

		private clsCRM_Pre_Cotacao? myCRM_Pre_Cotacao = null;

		public string Caminho { get; set; } = string.Empty;
		public string Arquivo { get; set; } = string.Empty;
		public string Extensao { get; set; } = string.Empty;
		public string Descricao { get; set; } = string.Empty;
		public string Observacoes { get; set; } = string.Empty;


		public clsCRM_Pre_Cotacao_Anexo(clsSessao objSessao) : base(objSessao) { }
		public clsCRM_Pre_Cotacao_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsCRM_Pre_Cotacao_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		/// <summary>
		/// Returns true when a row came back. When none does, the fields keep their current values
		/// and false is returned. A blank ID throws before any database call.
		/// </summary>
		public bool Carregar()
		{
			if (string.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_clsCRM_Pre_Cotacao_Anexo_Carregar_ID");

			sp.Adicionar_Parametro("@cpcan_id", System.Data.SqlDbType.Int, ID);

			try
			{
				myConexao.Carregar_Stored_Procedure(sp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Tabela);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}

			if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(sp.Retorno_DataSet);
			}

			bool retorno = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;

			sp.Retorno_DataSet.Dispose();
			sp = null;

			return retorno;
		}

		/// <summary>
		/// Looks a row up by its natural key, so the parent key, Arquivo, Extensao and Caminho must
		/// all be set. This lets a caller recover the ID and other fields of a row known only by
		/// its file location. Returns true when a match is found.
		/// </summary>
		public bool Carregar_Por_Caminho()
		{
			if (string.IsNullOrWhiteSpace(myCpcan_crmpc_id))
			{
				throw Erros.Traduzir_Erro(new  CampoNaoPreenchido_Exception("Pedido_Compra"));
			}
			if (string.IsNullOrWhiteSpace(Arquivo))
			{
				throw Erros.Traduzir_Erro(new  CampoNaoPreenchido_Exception("Arquivo"));
			}
			if (string.IsNullOrWhiteSpace(Extensao))
			{
				throw Erros.Traduzir_Erro(new  CampoNaoPreenchido_Exception("Extensao"));
			}
			if (string.IsNullOrWhiteSpace(Caminho))
			{
				throw Erros.Traduzir_Erro(new  CampoNaoPreenchido_Exception("Caminho"));
			}

			CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_clsCRM_Pre_Cotacao_Anexo_Carregar_Por_Caminho");

			sp.Adicionar_Parametro("@cpcan_crmpc_id", System.Data.SqlDbType.Int, myCpcan_crmpc_id);
			sp.Adicionar_Parametro("@cpcan_caminho", System.Data.SqlDbType.VarChar, Caminho);
			sp.Adicionar_Parametro("@cpcan_arquivo", System.Data.SqlDbType.VarChar, Arquivo);
			sp.Adicionar_Parametro("@cpcan_extensao", System.Data.SqlDbType.VarChar, Extensao);

			try
			{
				myConexao.Carregar_Stored_Procedure(sp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Tabela);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}

			if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(sp.Retorno_DataSet);
			}

			bool retorno = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;

			sp.Retorno_DataSet.Dispose();
			sp = null;

			return retorno;
		}

		/// <summary>
		/// Copies only the first row of the first table. The cached parent is cleared so the next
		/// read of CRM_Pre_Cotacao loads the parent for the key just read, not a stale one.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			ID = dsQry.Tables[0].Rows[0]["cpcan_id"].ToString();
			myCpcan_crmpc_id = dsQry.Tables[0].Rows[0]["cpcan_crmpc_id"].ToString();
			myCRM_Pre_Cotacao = null;

			Caminho = dsQry.Tables[0].Rows[0]["cpcan_caminho"].ToString();
			Arquivo = dsQry.Tables[0].Rows[0]["cpcan_arquivo"].ToString();
			Extensao = dsQry.Tables[0].Rows[0]["cpcan_extensao"].ToString();
			Descricao = dsQry.Tables[0].Rows[0]["cpcan_descricao"].ToString();
			Observacoes = dsQry.Tables[0].Rows[0]["cpcan_observacoes"].ToString();
		}

		private void Salvar() { }

		/// <summary>
		/// Inserir no banco de dados
		/// </summary>
		public void Inserir()
		{
			// Only Caminho and Arquivo are checked here. An empty Extensao, Descricao, Observacoes
			// or parent key is still sent to the procedure as it stands.
			if (string.IsNullOrWhiteSpace(Caminho))
			{
				throw Erros.Traduzir_Erro(new  CampoNaoPreenchido_Exception("Caminho"));
			}
			if (string.IsNullOrWhiteSpace(Arquivo))
			{
				throw Erros.Traduzir_Erro(new  CampoNaoPreenchido_Exception("Arquivo"));
			}

			Stored_Procedure sp = new Stored_Procedure("sp_clsCRM_Pre_Cotacao_Anexo_Inserir");

			sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

			sp.Adicionar_Parametro("@cpcan_crmpc_id", System.Data.SqlDbType.Int, myCpcan_crmpc_id);
			sp.Adicionar_Parametro("@cpcan_caminho", System.Data.SqlDbType.VarChar, Caminho);
			sp.Adicionar_Parametro("@cpcan_arquivo", System.Data.SqlDbType.VarChar, Arquivo);
			sp.Adicionar_Parametro("@cpcan_extensao", System.Data.SqlDbType.VarChar, Extensao);
			sp.Adicionar_Parametro("@cpcan_descricao", System.Data.SqlDbType.VarChar, Descricao);
			sp.Adicionar_Parametro("@cpcan_observacoes", System.Data.SqlDbType.VarChar, Observacoes);

			try
			{
				myConexao.Executar_Stored_Procedure(sp);

				// The value returned through @chave becomes the new ID, so after a successful
				// insert the same object can go straight to Carregar or Excluir.
				ID = sp.Retorno_Valor.ToString();
				myCarregado = true;
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}
		}

		/// <summary>
		/// Excluir no banco de dados
		/// </summary>
		public void Excluir()
		{ 
			// Deletion is by ID alone. The object's other fields and loaded flag are left
			// unchanged afterwards.
			if (string.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new  CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure sp = new Stored_Procedure("sp_clsCRM_Pre_Cotacao_Anexo_Excluir");

			sp.Adicionar_Parametro("@cpcan_id", SqlDbType.Int, ID);

			try
			{
				myConexao.Executar_Stored_Procedure(sp);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}
		}
	}
}
