/*
 * Keeps one node of a menu tree of saved SQL queries in step with the database through stored
 * procedures. A menu belongs to a schema and may have a parent menu and an owner user. Its names
 * are kept per culture in the Descricao dictionary. Carregar fills the ID, schema ID, parent ID
 * and descriptions from one call that returns two tables. Parent, schema and child menus are
 * loaded lazily from those IDs on first read. _Salvar inserts the menu and its descriptions in one
 * transaction on the shared connection, so the descriptions are written only if the menu row is.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
	public class clsConsulta_SQL_Menu : ClasseBase
	{
		public const string cntID_Menu_Disparador = "AAAAAAAA-AAAA-AAAA-AAAA-000000000001";
		public const string cntID_Menu_Importador = "AAAAAAAA-AAAA-AAAA-AAAA-000000000002";
		#region Private Members
		private string myID;
		/// <summary>
		/// Keyed by culture ID, with one description per culture; Carregar replaces the whole
		/// dictionary rather than merging into it.
		/// </summary>
		private Dictionary<string, clsConsulta_SQL_Menu_Descricao> myDescricao = new Dictionary<string,clsConsulta_SQL_Menu_Descricao>();
		private string mySqlqm_sqles_id;
		/// <summary>
		/// Stays null until Menu_SQL_Esquema is read after a load, because mySqlqm_sqles_id starts
		/// as null.
		/// </summary>
		private clsConsulta_SQL_Menu_Esquema myMenu_SQL_Esquema;
		/// <summary>
		/// Filled only through Menus, so it stays empty until that property is first read.
		/// </summary>
		private List<clsConsulta_SQL_Menu> myMenus = new List<clsConsulta_SQL_Menu>();
		/// <summary>
		/// Starts empty rather than null, so a menu that was never loaded reports no parent instead
		/// of trying to load one.
		/// </summary>
		private string mySqlqm_pai_sqlqm_id = string.Empty;
		private clsConsulta_SQL_Menu myMenu_Pai;
		#endregion

		#region Public Properties

		/// <summary>
		/// Recupera o Pai desse Menu.
		/// </summary>
		public clsConsulta_SQL_Menu Menu_Pai
		{
			get
			{
				// A root menu loaded from the database has DBNull in the parent column, and
				// DBNull.ToString() gives an empty string, so this check leaves Menu_Pai null for
				// it.
				if ((myMenu_Pai == null) && (mySqlqm_pai_sqlqm_id != string.Empty))
				{
                    // Reuses the caller's connection while it is open. Otherwise the parent gets
                    // its own connection from the same connection string, and that connection is
                    // closed once the parent has loaded.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMenu_Pai = new clsConsulta_SQL_Menu(this.mySessao, this.myConexao);
                        myMenu_Pai.ID = mySqlqm_pai_sqlqm_id;
                        myMenu_Pai.Carregar();
                    }
                    else
                    {
                        myMenu_Pai = new clsConsulta_SQL_Menu(this.mySessao, myConexao.String_Conexao);
                        myMenu_Pai.ID = mySqlqm_pai_sqlqm_id;
                        myMenu_Pai.Carregar();
                        myMenu_Pai.Conexao.Fechar();
                    }
				}

				return myMenu_Pai;
			}
		}

		/// <summary>
		/// Recupera o Esquema em que esse Menu está associado.
		/// </summary>
		public clsConsulta_SQL_Menu_Esquema Menu_SQL_Esquema
		{
			get
			{
				// Guid.Parse below throws if the stored schema ID is not a valid GUID.
				if ((myMenu_SQL_Esquema == null) && (mySqlqm_sqles_id != null))
				{
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myMenu_SQL_Esquema = new clsConsulta_SQL_Menu_Esquema(this.mySessao, this.myConexao);
						myMenu_SQL_Esquema.ID = Guid.Parse(mySqlqm_sqles_id);
						myMenu_SQL_Esquema.Carregar();
					}
					else
					{
						myMenu_SQL_Esquema = new clsConsulta_SQL_Menu_Esquema(this.mySessao, myConexao.String_Conexao);
						myMenu_SQL_Esquema.ID = Guid.Parse(mySqlqm_sqles_id);
						myMenu_SQL_Esquema.Carregar();
						myMenu_SQL_Esquema.Conexao.Fechar();
					}
				}

				return myMenu_SQL_Esquema;
			}
		}
		/// <summary>
		/// Recupera a coleção dos Menus filhos desse Menu.
		/// </summary>
		public List<clsConsulta_SQL_Menu> Menus
		{
			get
			{
				// The children are loaded from the database while the list is empty, so a menu
				// with no children runs the query again on each read.
				if (myMenus.Count == 0)
				{
					Carregar_Menu_Filhos();
				}

				return myMenus;
			}
		}

		/// <summary>
		/// Recupera a coleção da descrição desse menu.
		/// </summary>
		public Dictionary<string, clsConsulta_SQL_Menu_Descricao> Descricao
		{
			get
			{ 
				return myDescricao; 
			}
		}

		/// <summary>
		/// Recupera/Define o ID do Menu.
		/// </summary>
		public string ID
		{
			get
			{
				return myID;
			}
			set
			{
				myID = value;
			}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Construtor padrão.
		/// </summary>
		/// <param name="objSessao">Sessão do objeto.</param>
		public clsConsulta_SQL_Menu(clsSessao objSessao) : base(objSessao) { }

		/// <summary>
		/// Construtor com String de Conexão, usa configuração padrão para o atributos.
		/// </summary>
		/// <param name="objSessao">Sessão do objeto.</param>
		/// <param name="sString_Conexao">String de Conexão.</param>
		public clsConsulta_SQL_Menu(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

		/// <summary>
		/// Construtor que recebe uma referência da classe de conexão.
		/// </summary>
		/// <param name="objSessao">Sessão do objeto.</param>
		/// <param name="objConexao">Referência da Conexão.</param>
		public clsConsulta_SQL_Menu(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
		#endregion

		#region Public Methods
		/// <summary>
		/// Salva o Menu e suas Descrições.
		/// </summary>
		/// <param name="objMenu_Esquema">Esquema em que está associado esse menu.</param>
		public void Salvar(clsConsulta_SQL_Menu_Esquema objMenu_Esquema)
		{
			// The schema is required because its ID becomes @sqlqm_sqles_id in the insert.
			if (objMenu_Esquema == null)
			{
				throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objMenu_Esquema"));
			}

			_Salvar(objMenu_Esquema, null, null);
		}

		/// <summary>
		/// Salva o Menu e suas Descrições.
		/// </summary>
		/// <param name="objMenu_Esquema">Esquema em que está associado esse menu.</param>
		/// <param name="objMenu_Pai">Menu em que está associado esse menu.</param>
		public void Salvar(clsConsulta_SQL_Menu_Esquema objMenu_Esquema, clsConsulta_SQL_Menu objMenu_Pai)
		{
			if (objMenu_Esquema == null)
			{
				throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objMenu_Esquema"));
			}

			// A parent must already have an ID, because _Salvar sends Guid.Parse(objMenu_Pai.ID)
			// as the parent key.
			if ((objMenu_Pai == null) || 
				(String.IsNullOrWhiteSpace(objMenu_Pai.ID)))
			{
				throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objMenu_Pai"));
			}
			_Salvar(objMenu_Esquema, objMenu_Pai, null);
		}

		/// <summary>
		/// Salva o Menu e suas Descrições.
		/// </summary>
		/// <param name="objMenu_Esquema">Esquema em que está associado esse menu.</param>
		/// <param name="objUsuario_Proprietario">Usuário proprietário do Menu.</param>
		public void Salvar(clsConsulta_SQL_Menu_Esquema objMenu_Esquema, clsUsuario objUsuario_Proprietario)
		{
			// The owner may be null here; _Salvar then sends DBNull as @sqlqm_cuse_fkey.
			if (objMenu_Esquema == null)
			{
				throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objMenu_Esquema"));
			}

			_Salvar(objMenu_Esquema, null, objUsuario_Proprietario);
		}

		/// <summary>
		/// Salva o Menu e suas Descrições.
		/// </summary>
		/// <param name="objMenu_Esquema">Esquema em que está associado esse menu.</param>
		/// <param name="objMenu_Pai">Menu em que está associado esse menu.</param>
		/// <param name="objUsuario_Proprietario">Usuário proprietário do Menu.</param>
		public void Salvar(clsConsulta_SQL_Menu_Esquema objMenu_Esquema, clsConsulta_SQL_Menu objMenu_Pai, clsUsuario objUsuario_Proprietario)
		{
			if (objMenu_Esquema == null)
			{
				throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objMenu_Esquema"));
			}

			if ((objMenu_Pai == null) ||
				(String.IsNullOrWhiteSpace(objMenu_Pai.ID)))
			{
				throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objMenu_Pai"));
			}
			_Salvar(objMenu_Esquema, objMenu_Pai, objUsuario_Proprietario);
		}

		/// <summary>
		/// A fresh GUID is generated on each call, so every save inserts a new row instead of
		/// updating an existing one. Null parent or owner arguments are stored as DBNull.
		/// </summary>
		private void _Salvar(clsConsulta_SQL_Menu_Esquema objMenu_Esquema, clsConsulta_SQL_Menu objMenu_Pai, clsUsuario objUsuario_Proprietario)
		{
			myID = System.Guid.NewGuid().ToString();

			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsConsulta_SQL_Menu_Salvar_Inserir");
			objSP.Adicionar_Parametro("@sqlqm_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
			objSP.Adicionar_Parametro("@sqlqm_sqles_id", System.Data.SqlDbType.UniqueIdentifier, objMenu_Esquema.ID, false);

			if (objMenu_Pai != null)
			{
				objSP.Adicionar_Parametro("@sqlqm_pai_sqlqm_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objMenu_Pai.ID), false);
			}
			else
			{
				objSP.Adicionar_Parametro("@sqlqm_pai_sqlqm_id", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
			}

			if (objUsuario_Proprietario != null)
			{
				objSP.Adicionar_Parametro("@sqlqm_cuse_fkey", System.Data.SqlDbType.Char, objUsuario_Proprietario.ID, false);
			}
			else
			{
				objSP.Adicionar_Parametro("@sqlqm_cuse_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
			}

			// Records whether Transacao_Begin succeeded, so the catch block rolls back only a
			// transaction that was actually opened.
			bool bTransacao_Aberta = false;
			try
			{
				myConexao.Transacao_Begin();
				bTransacao_Aberta = true;
				myConexao.Executar_Stored_Procedure(objSP);

				foreach(KeyValuePair<string, clsConsulta_SQL_Menu_Descricao> de in myDescricao)
				{
					// Each description is copied into a new object on myConexao, so its insert
					// runs inside this transaction.
					clsCultura objCultura = new clsCultura(this.mySessao);

					objCultura.ID = de.Key;

					clsConsulta_SQL_Menu_Descricao objDescricao = new clsConsulta_SQL_Menu_Descricao(mySessao, myConexao);
					// The menu and culture are set as objects carrying only an ID. That way
					// Descricao.Salvar reads their IDs directly and its getters load nothing from
					// the database.
					objDescricao.Consulta_SQL_Menu = new clsConsulta_SQL_Menu(null);
					objDescricao.Consulta_SQL_Menu.ID = myID;
					objDescricao.Cultura = new clsCultura(null);
					// The culture written is taken from each value's Cultura, not from the
					// dictionary key, so every value must have Cultura set.
					objDescricao.Cultura.ID = de.Value.Cultura.ID;
					objDescricao.Nome = de.Value.Nome;
					objDescricao.Observacoes = de.Value.Observacoes;
					objDescricao.Salvar();
				}

				// The commit comes only after all descriptions are saved; any failure before it
				// rolls back the menu insert too.
				myConexao.Transacao_Commit(false);
				bTransacao_Aberta = false;

				myCarregado = true;
			}
			catch (Exception e)
			{
				if (bTransacao_Aberta)
					myConexao.Transacao_Rollback();
				throw Erros.Traduzir_Erro(e);
			}
		}

		/// <summary>
		/// Carrega os dados do Menu.
		/// </summary>
		/// <returns>'True' caso os dados tenham sido carregados.</returns>
		public bool Carregar()
		{
			if (String.IsNullOrWhiteSpace(myID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsMenu_SQL_Carregar_ID");
			objSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
			try
			{
				myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabelas);
			}
			catch (Exception f)
			{
				throw Erros.Traduzir_Erro(f);
			}
			// The procedure returns the menu row in table 0 and its descriptions in table 1;
			// fields are filled only when table 0 has a row.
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
		/// Preenche as propriedades do Menu com o valor recebido via DataSet.
		/// </summary>
		/// <param name="dsQry">DataSet com as informações do Menu.</param>
		private void _Carregar_Campos(DataSet dsQry)
		{
			// Only the first row of table 0 is read. Foreign keys are kept as strings, and DBNull
			// becomes an empty string.
			myCarregado = true;
			myID = dsQry.Tables[0].Rows[0]["sqlqm_id"].ToString(); 
			mySqlqm_sqles_id = dsQry.Tables[0].Rows[0]["sqlqm_sqles_id"].ToString();
			mySqlqm_pai_sqlqm_id = dsQry.Tables[0].Rows[0]["sqlqm_pai_sqlqm_id"].ToString();
			
			// Cleared so the next Menu_Pai read loads the parent for the newly loaded parent ID
			// instead of a cached one.
			myMenu_Pai = null;

			myDescricao = new Dictionary<string, clsConsulta_SQL_Menu_Descricao>();
			foreach (DataRow dr in dsQry.Tables[1].Rows)
			{
				// These descriptions get only Nome and Observacoes; the culture is known only
				// through the dictionary key. A repeated culture ID in table 1 makes
				// Dictionary.Add throw.
				clsConsulta_SQL_Menu_Descricao objDescricao = new clsConsulta_SQL_Menu_Descricao(this.mySessao);
				objDescricao.Nome = dr["sqlmd_nome"].ToString();
				objDescricao.Observacoes = dr["sqlmd_observacoes"].ToString();
				myDescricao.Add(dr["sqlmd_cultu_id"].ToString(), objDescricao);
			}
		}

		/// <summary>
		/// Needs both myID and the schema ID, so Carregar must run first, because Guid.Parse throws
		/// on a null or malformed ID.
		/// </summary>
		private void Carregar_Menu_Filhos()
		{
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsMenu_SQL_Carregar_Menu_Filhos");
			objSP.Adicionar_Parametro("@sqlqm_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
			objSP.Adicionar_Parametro("@sqlqm_sqles_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(mySqlqm_sqles_id), false);
			
			// Only menus in the user schema are filtered by owner. The owner sent is the session's
			// current user (myUsuario), not a stored owner.
			if (Guid.Parse(mySqlqm_sqles_id) == Guid.Parse(clsConsulta_SQL_Menu_Esquema.cnt_Esquema_Usuario))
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
				// Each child runs its own Carregar on the shared connection, so N children cost
				// N+1 queries. Their own children load only when their Menus is read.
				clsConsulta_SQL_Menu objMenu = new clsConsulta_SQL_Menu(this.mySessao, this.myConexao);
				objMenu.ID = dr["sqlqm_id"].ToString();
				objMenu.Carregar();
				myMenus.Add(objMenu);
			}
		}

		/// <summary>
		/// Renames through a stored procedure that receives the trimmed name. Then every cached
		/// description gets that same name, whatever its culture.
		/// </summary>
		public void Renomear(string sNome)
		{
			if (String.IsNullOrWhiteSpace(myID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			if (String.IsNullOrWhiteSpace(sNome))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));
			}

			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsConsulta_SQL_Menu_Renomear");
			objSP.Adicionar_Parametro("@sqlqm_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
			objSP.Adicionar_Parametro("@Nome", System.Data.SqlDbType.VarChar, sNome.Trim(), false);

			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
			}
			catch (Exception e)
			{
				throw Erros.Traduzir_Erro(e);
			}

			foreach (KeyValuePair<string, clsConsulta_SQL_Menu_Descricao> de in myDescricao)
			{
				de.Value.Nome = sNome.Trim();
			}
		}

		
		/// <summary>
		/// With an ID, the check is scoped by the menu itself. Without one, the schema is required,
		/// and the parent and owner narrow the scope. A parent with a blank ID counts as no parent,
		/// so with name "Vendas", no ID and a null parent, the lookup uses the schema, DBNull and
		/// the owner.
		/// </summary>
		public bool Nome_Duplicado(string sNome, clsConsulta_SQL_Menu_Esquema objMenu_Esquema, clsConsulta_SQL_Menu objMenu_Pai, clsUsuario objUsuario_Proprietario)
		{
			if (String.IsNullOrWhiteSpace(sNome))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));
			}

			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsConsulta_SQL_Menu_Nome_Duplicado");
			objSP.Adicionar_Parametro("@Nome", System.Data.SqlDbType.VarChar, sNome.Trim(), false);

			if (!string.IsNullOrWhiteSpace(myID))
			{
				objSP.Adicionar_Parametro("@sqlqm_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse((myID)), false);
			}
			else
			{
				if (objMenu_Esquema == null)
				{
					throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objMenu_Esquema"));
				}

				objSP.Adicionar_Parametro("@sqlqm_sqles_id", System.Data.SqlDbType.UniqueIdentifier, objMenu_Esquema.ID, false);

				if ((objMenu_Pai != null) && 
					(!String.IsNullOrWhiteSpace(objMenu_Pai.ID)))
				{
					objSP.Adicionar_Parametro("@sqlqm_pai_sqlqm_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objMenu_Pai.ID), false);
				}
				else
				{
					objSP.Adicionar_Parametro("@sqlqm_pai_sqlqm_id", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
				}

				if (objUsuario_Proprietario != null)
				{
					objSP.Adicionar_Parametro("@sqlqm_cuse_fkey", System.Data.SqlDbType.Char, objUsuario_Proprietario.ID, false);
				}
				else
				{
					objSP.Adicionar_Parametro("@sqlqm_cuse_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
				}

			}

			try
			{
                 myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabelas);
			}
			catch (Exception e)
			{
				throw Erros.Traduzir_Erro(e);
			}

			// Reads the Duplicados count from the first row of table 0; any count above zero means
			// the name is taken.
			return Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["Duplicados"]) > 0;
		}

		/// <summary>
		/// Exclui o Menu.
		/// </summary>
		public void Excluir()
		{
			if (String.IsNullOrWhiteSpace(myID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			// Deletes by ID only; the in-memory descriptions and child lists are left as they are.
			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsConsulta_SQL_Menu_Excluir");

			objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
			}
			catch (Exception e)
			{
				throw Erros.Traduzir_Erro(e);
			}
		}

		/// <summary>
		/// The returned queries carry only their ID and share this connection. They are not loaded,
		/// so callers must load each one before using its other data.
		/// </summary>
		public List<clsConsulta_SQL> Pegar_Consultas_SQL()
		{
			List<clsConsulta_SQL> lstConsultasSQL = new List<clsConsulta_SQL>();

			if (String.IsNullOrWhiteSpace(myID))
			{
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsConsulta_SQL_Menu_Pegar_Consultas_SQL");

			objSP.Adicionar_Parametro("@sqlqr_sqlqm_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

			myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabelas);

			foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
			{
				clsConsulta_SQL objConsulta_SQL = new clsConsulta_SQL(this.mySessao, this.myConexao);
				objConsulta_SQL.ID = dr["sqlqr_id"].ToString();
				lstConsultasSQL.Add(objConsulta_SQL);
			}

			return lstConsultasSQL;
		}

		#endregion
	}
}
