using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
	/// <summary>
	/// Top-level container of menus. Its ID is a Guid, with fixed values for the system, company
	/// and user schemas.
	/// </summary>
	public class clsConsulta_SQL_Menu_Esquema:ClasseBase
	{
		#region Public Consts
		/// <summary>
		/// Same value as clsConsulta_SQL_Menu.cntID_Menu_Disparador.
		/// </summary>
		public const string cnt_Esquema_Procedimentos_Automacao = "AAAAAAAA-AAAA-AAAA-AAAA-000000000001";
		public const string cnt_Esquema_Sistema = "00000000-0000-0000-0000-000000000000";
		public const string cnt_Esquema_Empresa = "11111111-1111-1111-1111-111111111111";
		public const string cnt_Esquema_Usuario = "22222222-2222-2222-2222-222222222222";
		#endregion

		#region Private Members
		private System.Guid myID;
		private Dictionary<string, clsConsulta_SQL_Menu_Descricao> myDescricao = new Dictionary<string, clsConsulta_SQL_Menu_Descricao>();
		private List<clsConsulta_SQL_Menu> myMenus = new List<clsConsulta_SQL_Menu>(); 
		#endregion

		#region Public Properties

		/// <summary>
		/// Recupera a coleção de Descrições da Consulta em diferentes Culturas.
		/// </summary>
		public Dictionary<string, clsConsulta_SQL_Menu_Descricao> Descricao
		{
			get { return myDescricao; }
		}

		/// <summary>
		/// Recupera a coleção de Menus do Esquema.
		/// </summary>
		public List<clsConsulta_SQL_Menu> Menus
		{
			get
			{
				// An empty list counts as "not loaded", so a schema with no menus queries again on
				// every read.
				if (myMenus.Count == 0)
				{
					Carregar_Menus();
				}

				return myMenus;
			}
		}

		/// <summary>
		/// Recupera/Define o ID do Esquema.	
		/// </summary>
		public System.Guid ID
		{
			get { return myID; }
			set { myID = value; }
		} 
		#endregion

		#region Constructors
		/// <summary>
		/// Construtor padrão.
		/// </summary>
		/// <param name="objSessao">Sessão do objeto.</param>
		public clsConsulta_SQL_Menu_Esquema(clsSessao objSessao) : base(objSessao) { }

		/// <summary>
		/// Construtor com String de Conexão, usa configuração padrão para o atributos.
		/// </summary>
		/// <param name="objSessao">Sessão do objeto.</param>
		/// <param name="sString_Conexao">String de Conexão.</param>
		public clsConsulta_SQL_Menu_Esquema(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

		/// <summary>
		/// Construtor que recebe uma referência da classe de conexão.
		/// </summary>
		/// <param name="objSessao">Sessão do objeto.</param>
		/// <param name="objConexao">Referência da Conexão.</param>
		public clsConsulta_SQL_Menu_Esquema(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { } 
		#endregion

		#region Public Methods
		private void Salvar()
		{ 
		}

		public bool Carregar()
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsMenu_SQL_Esquema_Carregar_ID");
			// Unlike the menu, there is no empty-ID check. Whatever Guid is set gets sent.
			objSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, myID, false);
			try
			{
	            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabelas);
			}
			catch (Exception e)
			{
				throw Erros.Traduzir_Erro(e);
			}
	        // With no matching row it returns false and leaves every field unchanged.
	        if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool retorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return retorno;
		}

		/// <summary>
		/// Preenche as propriedades do Esquema com o valor recebido via DataSet.
		/// </summary>
		/// <param name="dsQry">DataSet com as informações do Esquema.</param>
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			// The result holds two tables: table 0 is the schema row and table 1 holds its
			// descriptions per culture. A repeated culture ID throws from Dictionary.Add.
			myID = new Guid(dsQry.Tables[0].Rows[0]["sqles_id"].ToString());
			myDescricao = new Dictionary<string, clsConsulta_SQL_Menu_Descricao>();
			foreach (DataRow dr in dsQry.Tables[1].Rows)
			{
				clsConsulta_SQL_Menu_Descricao objDescricao = new clsConsulta_SQL_Menu_Descricao(this.mySessao);
				objDescricao.Nome = dr["sqled_nome"].ToString();
				objDescricao.Observacoes = dr["sqled_observacoes"].ToString();
				myDescricao.Add(dr["sqled_cultu_id"].ToString(), objDescricao);
			}
		}

		private void Carregar_Menus()
		{
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsMenu_SQL_Carregar_Menu_Filhos");
			// Reuses the child-menu procedure with a null menu ID. Only the schema and, for the
			// user schema, the owner narrow the result.
			objSP.Adicionar_Parametro("@sqlqm_id", System.Data.SqlDbType.VarChar, DBNull.Value, false);
			objSP.Adicionar_Parametro("@sqlqm_sqles_id", System.Data.SqlDbType.UniqueIdentifier, myID, false);
			// Only the user schema sends the session user's ID as owner.
			if (myID == new Guid(cnt_Esquema_Usuario))
			{
				objSP.Adicionar_Parametro("@sqlqm_cuse_fkey", SqlDbType.Char, myUsuario.ID, false);
			}
			else
			{
				objSP.Adicionar_Parametro("@sqlqm_cuse_fkey", SqlDbType.Char, DBNull.Value, false);
			}

            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabelas);

            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
			{
				// Each menu loads itself with one more call on this connection.
				clsConsulta_SQL_Menu objMenu = new clsConsulta_SQL_Menu(this.mySessao, this.myConexao);
				objMenu.ID = dr["sqlqm_id"].ToString();
				objMenu.Carregar();
				myMenus.Add(objMenu);
			}
		} 
		#endregion
	}
}
