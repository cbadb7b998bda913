using System;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{	
	/// <summary>
	/// 	Representa o status do pedido de compra.
	/// Criado em: 18/08/2014 16:43
	/// </summary>
	public class clsStatus_Pedido_Compra : ClasseBase
	{

		#region Campos
		
		public string 										ID 										{ get; set; } = string.Empty;
		
		public string 										Nome 										{ get; set; } = string.Empty;

		#endregion

		#region Construtores
		/// <summary>
		/// Construtor clsStatus_Pedido_Compra para conexões externas.
		/// </summary>
		/// <param name="objSessao">Entidade de sessão que mantém as informações do usuário, conexão com o banco de dados e outros.</param>
		public clsStatus_Pedido_Compra(clsSessao objSessao) : base(objSessao) { }

		/// <summary>
		/// Construtor clsStatus_Pedido_Compra usado para conexão interna.
		/// </summary>
		/// <param name="objSessao">Entidade de sessão que mantém as informações do usuário, conexão com o banco de dados e outros.</param>
		public clsStatus_Pedido_Compra(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

		/// <summary>
		/// Construtor clsStatus_Pedido_Compra para conexões externas.
		/// </summary>
		/// <param name="objSessao">Entidade de sessão que mantém as informações do usuário, conexão com o banco de dados e outros.</param>
		/// <param name="objConexao">Conexão externa com o banco de dados.</param>
		public clsStatus_Pedido_Compra(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
		#endregion

		/// <summary>
		/// Carregar clsStatus_Pedido_Compra pela chave.
		/// </summary>
		/// <returns>Carregado com sucesso.</returns>
		public bool Carregar()
		{
			// An empty or blank ID means not yet saved, so there is nothing to load.
			if(String.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
			}
			
			EVRANO.Stored_Procedure objSP					= new EVRANO.Stored_Procedure("sp_clsStatus_Pedido_Compra_Carregar_ID");
			// The ID is kept as text but sent as an Int parameter, so it must hold numeric text.
			objSP.Adicionar_Parametro("@buyst_id", SqlDbType.Int, ID, false);
			try
			{
				myConexao.Carregar_Stored_Procedure(objSP);
			}
			catch(Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}

			// With no row the fields stay unchanged and false is returned.
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}
			// The count is taken before the DataSet is disposed on the next line.
			bool blnTem_Registros						= (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
			objSP.Retorno_DataSet.Dispose();
			objSP 													= null;
			return blnTem_Registros;
		}

		/// <summary>
		/// Carregar as propriedades do objeto com os dados do DataSet preenchido dentro da procedure.
		/// </summary>
		/// <param name="dsQry">Dataset contendo os campos carregados via procedure.</param>
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado 									= true;
			ID 													= dsQry.Tables[0].Rows[0]["buyst_id"].ToString();
			Nome 													= dsQry.Tables[0].Rows[0]["buyst_nome"].ToString();
		}

		/// <summary>
		/// Salvar a Instância do objeto 
		/// </summary>
		public void Salvar()
		{
			EVRANO.Stored_Procedure objSP;
			// An empty ID selects insert, and a filled ID selects update of that row.
			if (String.IsNullOrWhiteSpace(ID))
			{
				objSP = new EVRANO.Stored_Procedure("sp_clsStatus_Pedido_Compra_Salvar_Inserir");
				objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
				
			}
			else
			{
				objSP = new EVRANO.Stored_Procedure("sp_clsStatus_Pedido_Compra_Salvar_Atualizar");
				objSP.Adicionar_Parametro("@buyst_id", SqlDbType.Int, ID, false);
			}
			objSP.Adicionar_Parametro("@buyst_nome", SqlDbType.Char, Nome, false);
			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}

			// After an insert the ID is filled from the procedure's return value as text. Later
			// calls to Salvar then take the update path.
			if (String.IsNullOrWhiteSpace(ID))
			{
				ID = objSP.Retorno_Valor.ToString();
				myCarregado 								= true;
			}
		}

		/// <summary>
		/// Excluir clsStatus_Pedido_Compra.
		/// </summary>
		public void Excluir()
		{
			if(String.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
			}
			
			EVRANO.Stored_Procedure objSP 				= new EVRANO.Stored_Procedure("sp_clsStatus_Pedido_Compra_Excluir");
			objSP.Adicionar_Parametro("@buyst_id", SqlDbType.Int, ID, false);
			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}
		}
		
		/// <summary>
		/// Carrega todos os registros para gerar uma lista.
		/// </summary>
		/// <param name="objConexao">Instância de uma conexão para ser utilizado para consulta.</param>
		/// <returns>Dataset com conteúdo da tabela.</returns>
		public static DataSet Carregar_Todos(EVRANO.ConexaoSqlClient objConexao)
		{
			// The caller owns both the connection and the returned DataSet.
			EVRANO.Stored_Procedure objSP 				= new EVRANO.Stored_Procedure("sp_clsStatus_Pedido_Compra_Carregar_Todos");
			objConexao.Carregar_Stored_Procedure(objSP);
			return objSP.Retorno_DataSet;
		}
	}
}
