using System;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{	
	/// <summary>
	/// 	Representa o tipo de movimento do Banco de dados.
	/// Criado em: 27/09/2012 16:19
	/// </summary>
	public class clsTipo_Movimento_Sufixo : ClasseBase
	{
		//Tipo Movimento
		private string									myMttsf_moty_fkey							= string.Empty;
		private clsTipo_Movimento				myTipo_Movimento								= null;
		public clsTipo_Movimento Tipo_Movimento
		{
			get
			{
				// Loaded on first read through the movement type's Pkey, not its ID, and then
				// cached. The result of Carregar is not checked, so a key with no matching row
				// still yields an object with only Pkey set.
				if (myTipo_Movimento == null && !string.IsNullOrWhiteSpace(myMttsf_moty_fkey))
				{
					//Caso a conexão interna esteja aberta, usa ela para carregar o objeto.
					//Caso esteja fechada, ele cria uma nova conexão para carregar o objeto e a fecha em seguida.
					if(myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
						myTipo_Movimento.Pkey = myMttsf_moty_fkey;
						myTipo_Movimento.Carregar();
					}
					else
					{
						// With the shared connection closed, the movement type gets its own
						// connection from the same string and closes it after loading.
						myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
						myTipo_Movimento.Pkey = myMttsf_moty_fkey;
						myTipo_Movimento.Carregar();
						//Fecha a conexão interna.
						myTipo_Movimento.Conexao.Fechar();
					}
				}
				
				return myTipo_Movimento;
			}
			set
			{
				myTipo_Movimento = value;
				// Setting null clears the key, so the getter then returns null instead of
				// reloading.
				if (value != null) myMttsf_moty_fkey = myTipo_Movimento.Pkey; else myMttsf_moty_fkey = string.Empty;
			}
		}
		
		
		public string 									ID 									{ get; set; } = string.Empty;
		
		public string 									Descricao 							{ get; set; } = string.Empty;
		
		public string										Sufixo 								{ get; set; } = string.Empty;
		
		public string										Observacoes_01 					{ get; set; } = string.Empty;
		
		public string										Observacoes_02 					{ get; set; } = string.Empty;
		
		public string										Observacoes_03 					{ get; set; } = string.Empty;
		
		public string										Observacoes_04 					{ get; set; } = string.Empty;

		
		#region Construtores
		/// <summary>
		/// Construtor clsTipo_Movimento_Sufixo para conexões externas.
		/// </summary>
		/// <param name="objSessao">Entidade de sessão que mantém as informações do usuário, conexão com o banco de dados e outros.</param>
		public clsTipo_Movimento_Sufixo(clsSessao objSessao) : base(objSessao) { }
		
		/// <summary>
		/// Construtor clsTipo_Movimento_Sufixo usado para conexão interna.
		/// </summary>
		/// <param name="objSessao">Entidade de sessão que mantém as informações do usuário, conexão com o banco de dados e outros.</param>
		public clsTipo_Movimento_Sufixo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		
		/// <summary>
		/// Construtor clsTipo_Movimento_Sufixo para conexões externas.
		/// </summary>
		/// <param name="objSessao">Entidade de sessão que mantém as informações do usuário, conexão com o banco de dados e outros.</param>
		/// <param name="objConexao">Conexão externa com o banco de dados.</param>
		public clsTipo_Movimento_Sufixo(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
		#endregion


		/// <summary>
		/// Salvar clsTipo_Movimento_Sufixo.
		/// </summary>
		public void Salvar()
		{
			EVRANO.Stored_Procedure objSP;
			// An empty or blank ID selects insert.
			if(string.IsNullOrWhiteSpace(ID))
			{
				objSP = new EVRANO.Stored_Procedure("sp_clsTipo_Movimento_Sufixo_Salvar_Inserir");
				objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
				// The movement type key is sent only on insert. Changing Tipo_Movimento on a saved
				// suffix is not written by the update path.
				objSP.Adicionar_Parametro("@mttsf_moty_fkey", SqlDbType.Char, myMttsf_moty_fkey, false);
			}
			else
			{
				objSP = new EVRANO.Stored_Procedure("sp_clsTipo_Movimento_Sufixo_Salvar_Atualizar");				
				// The ID is kept as text but sent as an Int parameter, so it must hold numeric
				// text.
				objSP.Adicionar_Parametro("@mttsf_id", SqlDbType.Int, ID, false);
			}
			
			objSP.Adicionar_Parametro("@mttsf_sufixo", SqlDbType.VarChar, Sufixo, false);
			objSP.Adicionar_Parametro("@mttsf_desc", SqlDbType.VarChar, Descricao, false);
			objSP.Adicionar_Parametro("@mttsf_memo_01", SqlDbType.VarChar, Observacoes_01, false);
			objSP.Adicionar_Parametro("@mttsf_memo_02", SqlDbType.VarChar, Observacoes_02, false);
			objSP.Adicionar_Parametro("@mttsf_memo_03", SqlDbType.VarChar, Observacoes_03, false);
			objSP.Adicionar_Parametro("@mttsf_memo_04", SqlDbType.VarChar, Observacoes_04, false);
			
			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}
			
			// After an insert the ID is filled from the procedure's return value. Later calls to
			// Salvar then take the update path.
			if (string.IsNullOrWhiteSpace(ID))
			{
				ID												= objSP.Retorno_Valor.ToString();
				myCarregado						= true;
			}
		}

		/// <summary>
		/// Carregar clsTipo_Movimento_Sufixo pela chave.
		/// </summary>
		/// <returns>Carregar registro com sucesso.</returns>
		public bool Carregar()
		{
			if(string.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));	
			}
			EVRANO.Stored_Procedure objSP						= new EVRANO.Stored_Procedure("sp_clsTipo_Movimento_Sufixo_Carregar_ID");
			objSP.Adicionar_Parametro("@mttsf_id", SqlDbType.Int, ID, false);
			try
			{
				myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Dataset);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}
							
			// With no row the fields stay unchanged and false is returned.
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}
			// The count is taken before the DataSet is disposed.
			bool tem_registros					= (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
			objSP.Retorno_DataSet.Dispose();
			objSP 														= null;
			return tem_registros;
		}

		/// <summary>
		/// Carregar as propriedades do objeto com os dados do DataSet preenchido dentro da procedure.
		/// </summary>
		/// <param name="dsQry">Dataset contendo os campos carregados via procedure.</param>
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado												= true;
			ID 															= dsQry.Tables[0].Rows[0]["mttsf_id"].ToString();
			// The cached movement type is dropped so the getter reloads it from the new key on its
			// next read.
			myTipo_Movimento												= null;
			myMttsf_moty_fkey 											= dsQry.Tables[0].Rows[0]["mttsf_moty_fkey"].ToString();
			Descricao 													= dsQry.Tables[0].Rows[0]["mttsf_desc"].ToString();
			Sufixo 														= dsQry.Tables[0].Rows[0]["mttsf_sufixo"].ToString();
			Observacoes_01 												= dsQry.Tables[0].Rows[0]["mttsf_memo_01"].ToString();
			Observacoes_02												= dsQry.Tables[0].Rows[0]["mttsf_memo_02"].ToString();
			Observacoes_03												= dsQry.Tables[0].Rows[0]["mttsf_memo_03"].ToString();
			Observacoes_04												= dsQry.Tables[0].Rows[0]["mttsf_memo_04"].ToString();
		}

		/// <summary>
		/// Excluir clsTipo_Movimento_Sufixo.
		/// </summary>
		public void Excluir()
		{
			if(string.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
			}
			
			// Requires a saved ID. Any database error reaches the caller through
			// Erros.Traduzir_Erro.
			EVRANO.Stored_Procedure objSP 						= new EVRANO.Stored_Procedure("sp_clsTipo_Movimento_Sufixo_Excluir");
			objSP.Adicionar_Parametro("@mttsf_id", SqlDbType.Int, ID, false);
			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}
		}
	}
}
