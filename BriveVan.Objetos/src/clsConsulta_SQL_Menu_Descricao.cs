/*
 * Holds one culture-specific name and notes for a menu and inserts them through a stored
 * procedure. The menu and culture are either set directly, which also records their IDs, or loaded
 * lazily from those IDs. Salvar reads both through their getters, so they must be set or loadable
 * before it runs.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
	public class clsConsulta_SQL_Menu_Descricao : ClasseBase
	{
		#region Private Members
		private clsCultura myCultura;
		private clsConsulta_SQL_Menu myConsulta_SQL_Menu;
		/// <summary>
		/// The IDs start empty, so the getters load nothing until a menu or culture is assigned.
		/// </summary>
		private string myNome = string.Empty, myObservacoes = string.Empty, mySqlmd_cultu_id = string.Empty, mySqlmd_sqlqm_id = string.Empty; 
		#endregion

		#region Public Properties
		/// <summary>
		/// Recupera/Define O Menu desta Descrição.
		/// </summary>
		public clsConsulta_SQL_Menu Consulta_SQL_Menu
		{
			get
			{
				// When the shared connection is closed, the menu loads over its own connection,
				// which is then closed.
				if ((myConsulta_SQL_Menu == null) && (mySqlmd_sqlqm_id != String.Empty))
				{
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
						myConsulta_SQL_Menu = new clsConsulta_SQL_Menu(this.mySessao, this.myConexao);
						myConsulta_SQL_Menu.ID = mySqlmd_sqlqm_id;
						myConsulta_SQL_Menu.Carregar();
                    }
                    else
                    {
						myConsulta_SQL_Menu = new clsConsulta_SQL_Menu(this.mySessao, myConexao.String_Conexao);
						myConsulta_SQL_Menu.ID = mySqlmd_sqlqm_id;
						myConsulta_SQL_Menu.Carregar();
                        myConsulta_SQL_Menu.Conexao.Fechar();
                    }
				}

				return myConsulta_SQL_Menu;
			}
			set
			{
				myConsulta_SQL_Menu = value;
				// Keeps the stored ID in step with the object; assigning null clears it.
				mySqlmd_sqlqm_id = (myConsulta_SQL_Menu == null ? null : myConsulta_SQL_Menu.ID);
			}
		}
		/// <summary>
		/// Recupera/Define a Cultura utilizada.
		/// </summary>
		public clsCultura Cultura
		{
			get
			{
				// Uses the same open-or-own-connection rule as Consulta_SQL_Menu to load the
				// culture by ID.
				if ((myCultura == null) && (mySqlmd_cultu_id != String.Empty))
				{
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
						myCultura = new clsCultura(this.mySessao, this.myConexao);
						myCultura.ID = mySqlmd_cultu_id;
						myCultura.Carregar();
                    }
                    else
                    {
						myCultura = new clsCultura(this.mySessao, myConexao.String_Conexao);
						myCultura.ID = mySqlmd_cultu_id;
						myCultura.Carregar();
                        myCultura.Conexao.Fechar();
                    }
				}

				return myCultura;
			}
			set
			{
				myCultura = value;
				// Assigning a culture also records its ID, and assigning null clears it.
				mySqlmd_cultu_id = (myCultura == null ? null : myCultura.ID);
			}
		}
		/// <summary>
		/// Recupera/Define o Nome do Menu.
		/// </summary>
		public string Nome
		{
			get
			{ 
				return myNome; 
			}
			set
			{
				myNome = value;
			}
		}
		/// <summary>
		/// Recupera/Define as Observações da Descrição.
		/// </summary>
		public string Observacoes
		{
			get
			{ 
				return myObservacoes; 
			}
			set
			{
				myObservacoes = value;
			}
		} 
		#endregion

		#region Constructors
		/// <summary>
		/// Construtor padrão.
		/// </summary>
		/// <param name="objSessao">Sessão do objeto.</param>
		public clsConsulta_SQL_Menu_Descricao(clsSessao objSessao) : base(objSessao) { }

		/// <summary>
		/// Construtor com String de Conexão.
		/// </summary>
		/// <param name="objSessao">Sessão do objeto.</param>
		/// <param name="sString_Conexao">String de Conexão.</param>
		public clsConsulta_SQL_Menu_Descricao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

		/// <summary>
		/// Construtor que recebe uma referência da classe de conexão.
		/// </summary>
		/// <param name="objSessao">Sessão do objeto.</param>
		/// <param name="objConexao">Referência da Conexão.</param>
		public clsConsulta_SQL_Menu_Descricao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
		#endregion

		#region Public Methods
		/// <summary>
		/// Salva as informações do objeto.
		/// </summary>
		public void Salvar()
		{
			// Always inserts a new row. Run on a connection that has a transaction open, it
			// becomes part of that transaction. Guid.Parse throws if the menu ID is not a GUID,
			// and the getters throw if the menu or culture is missing. myCarregado is set only
			// after the insert succeeds.
			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsConsulta_SQL_Menu_Descricao_Salvar_Inserir");

			objSP.Adicionar_Parametro("@sqlmd_sqlqm_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Consulta_SQL_Menu.ID), false);
			objSP.Adicionar_Parametro("@sqlmd_cultu_id", System.Data.SqlDbType.VarChar, Cultura.ID, false);
			objSP.Adicionar_Parametro("@sqlmd_nome", System.Data.SqlDbType.VarChar, myNome, false);
			objSP.Adicionar_Parametro("@sqlmd_observacoes", System.Data.SqlDbType.VarChar, myObservacoes, false);

			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
				myCarregado = true;
			}
			catch (Exception e)
			{
				throw Erros.Traduzir_Erro(e);
			}
		} 
		#endregion
	}
}
