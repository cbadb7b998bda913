/*
 * Loads, saves and maintains a user record through stored procedures and through parameterized
 * statements run by sp_executesql on the inherited connection. The employee, default branch and
 * customer are held as private key strings and loaded lazily into objects. Their setters keep each
 * key in step with its object. Every loader (by ID, code, login or PIN) ends in _Carregar_Campos,
 * which sets the loaded flag and clears the cached related objects. Group membership, menu and
 * directive access, purchase-requisition supervision, PIN generation and password-hash migration
 * are further database calls that read this instance's ID. The static helpers take the connection
 * to use as a parameter.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Funcoes;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

/*
type: object
menu: seguranca
description: Objeto de Usuário
*/

namespace BriveVan.Objetos
{
	public class clsUsuario : ClasseBase
	{
		#region Constantes
		/// <summary>
		/// Passphrase written into the SQL for encrypting and decrypting passwords; Salvar,
		/// Carregar_Por_Login and Pegar_Senhas_Pendentes_Hash must all use the same value, or
		/// stored passwords will not decrypt to what was saved.
		/// </summary>
		private const string cntPassKey = "PASS_KEY_PLACEHOLDER";
		/// <summary>
		/// PIN passphrase shared by Carregar_Por_PIN, _PIN_Em_Uso and Gerar_PIN; a PIN stored with
		/// one value is only found again by queries using the same value.
		/// </summary>
		private const string cntPinKey = "PIN_KEY_PLACEHOLDER";
		/// <summary>
		/// Passphrase used only by Pegar_ID_Logon_Automatico to encrypt the user key.
		/// </summary>
		private const string cntPassID = "LOGON_ID_KEY_PLACEHOLDER";
		#endregion
		#region Membros
		/// <summary>
		/// The lazily loaded related objects start as null; a null means "not fetched yet" and
		/// makes the matching getter query the database.
		/// </summary>
		private clsFuncionario myFuncionario;
		private clsFilial myFilial_Padrao;
		private clsCliente myCliente;
		private List<clsGrupo> myGrupos;
		private List<clsUsuario> myRequisicao_Compra_Usuarios_Supervisionados;
		private List<clsGrupo> myRequisicao_Compra_Grupos_Supervisionados;
		private const string cntSQL_Senhas_Pendentes_Hash = @"
SELECT cuse_pkey,
	Senha = CAST(DECRYPTBYPASSPHRASE(@chave, cuse_pass_evrano) AS VARCHAR(MAX)),
	Referencia = HASHBYTES('SHA2_256', cuse_pass_evrano)
FROM CALTARIX_User
WHERE ISNULL(cuse_stat, '0') <> '1'
	AND ISNULL(RTRIM(cuse_alia), '') <> ''
	AND cuse_pass_evrano IS NOT NULL
	AND (cuse_pass_hash IS NULL OR cuse_pass_hash_ref IS NULL OR cuse_pass_hash_ref <> HASHBYTES('SHA2_256', cuse_pass_evrano)
		OR cuse_pass_chave IS NULL OR cuse_pass_chave NOT LIKE @marca)";
		#endregion
		#region Membros públicos
		public string ID { get; set; } = string.Empty;
		public string Codigo { get; set; } = string.Empty;
		public string Nome { get; set; } = string.Empty;
		/// <summary>
		/// Plain-text password; Salvar sends it only on insert, and Carregar_Por_Login compares it
		/// with the decrypted stored value.
		/// </summary>
		public string Senha { get; set; } = string.Empty;
		public string Nome_Login { get; set; } = string.Empty;
		public string Observacoes { get; set; } = string.Empty;

		/// <summary>
		/// Determina se o usuário pode exportar os dados do Grid contidos no Browser.
		/// </summary>
		public bool Pode_Exportar_Dados_Grid { get; set; }

		/// <summary>
		/// Saved as cuse_stat "1" or "0", but only on the update path of Salvar; loading treats
		/// only a trimmed "1" as inactive.
		/// </summary>
		public bool Inativo { get; set; }
		/// <summary>
		/// Saved as level "99" when true and "0" when false; loading is true only when cuse_leve
		/// reads exactly "99".
		/// </summary>
		public bool Possui_Nivel_Gerencia { get; set; }
		public bool Pode_Alternar_Filiais { get; set; }
		/// <summary>
		/// Foreign-key strings behind the lazy properties; an empty string means no linked record,
		/// and the getters then return null without querying.
		/// </summary>
		private string myEmpl_Fkey = string.Empty;

		private string myCuse_Filial_Default = string.Empty;
		private string myCuse_Cust_fkey = string.Empty;

		public string Filial_Padrao_ID { get { return myCuse_Filial_Default; } }
		/// <summary>
		/// Lazily loads the branch from its key. If the shared connection is open it is reused;
		/// otherwise the branch gets its own connection from the connection string and closes it
		/// once loaded. The loaded object is cached even when Carregar finds no row.
		/// </summary>
		public clsFilial Filial_Padrao
		{
			get
			{
				if (myFilial_Padrao == null && myCuse_Filial_Default != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myFilial_Padrao = new clsFilial(mySessao, myConexao);
						myFilial_Padrao.ID = myCuse_Filial_Default;
						myFilial_Padrao.Carregar();
					}
					else
					{
						myFilial_Padrao = new clsFilial(mySessao, myConexao.String_Conexao);
						myFilial_Padrao.ID = myCuse_Filial_Default;
						myFilial_Padrao.Carregar();
						myFilial_Padrao.Conexao.Fechar();
					}
				}
				return myFilial_Padrao;
			}
			set
			{
				// Setting an object also rewrites the key sent by Salvar, and setting null clears
				// it, so the key always follows the object.
				myFilial_Padrao = value;
				if (value != null)
				{ myCuse_Filial_Default = myFilial_Padrao.ID; }
				else { myCuse_Filial_Default = string.Empty; }
			}
		}

		public string Funcionario_ID { get { return myEmpl_Fkey; } }
		/// <summary>
		/// Same lazy pattern as Filial_Padrao, keyed by myEmpl_Fkey. Salvar sends that key only
		/// when inserting, so assigning a different employee later is not saved by this class.
		/// </summary>
		public clsFuncionario Funcionario
		{
			get
			{
				if (myFuncionario == null && myEmpl_Fkey != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myFuncionario = new clsFuncionario(mySessao, myConexao);
						myFuncionario.ID = myEmpl_Fkey;
						myFuncionario.Carregar();
					}
					else
					{
						myFuncionario = new clsFuncionario(mySessao, myConexao.String_Conexao);
						myFuncionario.ID = myEmpl_Fkey;
						myFuncionario.Carregar();
						myFuncionario.Conexao.Fechar();
					}
				}
				return myFuncionario;
			}
			set
			{
				myFuncionario = value;
				if (value != null)
				{ myEmpl_Fkey = myFuncionario.ID; }
				else { myEmpl_Fkey = string.Empty; }
			}
		}

		/// <summary>
		/// Same lazy pattern keyed by myCuse_Cust_fkey. Salvar sends no customer key, so this link
		/// is only read here.
		/// </summary>
		public clsCliente Cliente
		{
			get
			{
				if (myCliente == null && myCuse_Cust_fkey != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCliente = new clsCliente(mySessao, myConexao);
						myCliente.ID = myCuse_Cust_fkey;
						myCliente.Carregar();
					}
					else
					{
						myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
						myCliente.ID = myCuse_Cust_fkey;
						myCliente.Carregar();
						myCliente.Conexao.Fechar();
					}
				}
				return myCliente;
			}
			set
			{
				myCliente = value;
				if (value != null)
				{ myCuse_Cust_fkey = myCliente.ID; }
				else { myCuse_Cust_fkey = string.Empty; }
			}
		}

		/// <summary>
		/// Loaded on first read. Until then, Adicionar_Grupo and Excluir_Grupo change the database
		/// without touching a local list.
		/// </summary>
		public List<clsGrupo> Grupos
		{
			get
			{
				if (myGrupos == null)
				{ _Carregar_Grupos(); }
				return myGrupos;
			}
		}

		/// <summary>
		/// Both supervision lists are loaded on first read and hold objects that have only their ID
		/// set.
		/// </summary>
		public List<clsUsuario> Requisicao_Compra_Usuarios_Supervisionados
		{
			get
			{
				if (myRequisicao_Compra_Usuarios_Supervisionados == null)
				{ _Carregar_Requisicao_Compra_Usuarios_Supervisionados(); }
				return myRequisicao_Compra_Usuarios_Supervisionados;
			}
		}

		public List<clsGrupo> Requisicao_Compra_Grupos_Supervisionados
		{
			get
			{
				if (myRequisicao_Compra_Grupos_Supervisionados == null)
				{ _Carregar_Requisicao_Compra_Grupos_Supervisionados(); }
				return myRequisicao_Compra_Grupos_Supervisionados;
			}
		}
		#endregion
		#region Construtores
		/// <summary>
		/// The overloads without a session pass null to the base. Methods that read mySessao.ID,
		/// such as the requisition-supervision add methods, need an instance built with a session.
		/// </summary>
		public clsUsuario() : base((clsSessao)null) { }
		public clsUsuario(string sString_Conexao) : base(null, sString_Conexao) { }
		public clsUsuario(ConexaoSqlClient objConexao) : base(null, objConexao) { }
		public clsUsuario(clsSessao objSessao) : base(objSessao) { }
		public clsUsuario(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsUsuario(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
		#endregion
		#region Métodos Públicos
		/// <summary>
		/// Nome must be non-blank. A blank ID inserts and receives a 10-character key back. Any
		/// other ID updates that row. Only the insert path sends the employee key, the passphrase
		/// and the password. Only the update path sends the inactive status.
		/// </summary>
		public void Salvar()
		{
			if (string.IsNullOrWhiteSpace(Nome))
			{ throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Nome))); }

			Stored_Procedure objSP;
			if (string.IsNullOrWhiteSpace(ID))
			{
				objSP = new Stored_Procedure("sp_clsUsuario_Salvar_Inserir");
				objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 10);
				objSP.Adicionar_Parametro("@cuse_empl_fkey", SqlDbType.Char, myEmpl_Fkey);
				objSP.Adicionar_Parametro("@passfrase", SqlDbType.VarChar, cntPassKey);
				objSP.Adicionar_Parametro("@pass", SqlDbType.VarChar, Senha);
			}
			else
			{
				objSP = new Stored_Procedure("sp_clsUsuario_Salvar_Atualizar");
				objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, ID);
				objSP.Adicionar_Parametro("@cuse_stat", SqlDbType.Char, Inativo ? "1" : "0");
			}
			objSP.Adicionar_Parametro("@cuse_desc", SqlDbType.VarChar, Nome.Trim());
			objSP.Adicionar_Parametro("@cuse_alia", SqlDbType.VarChar, Nome_Login.Trim());
			objSP.Adicionar_Parametro("@cuse_leve", SqlDbType.Char, Possui_Nivel_Gerencia ? "99" : "0");
			objSP.Adicionar_Parametro("@cuse_memo", SqlDbType.VarChar, Observacoes.Trim());
			// The branch key is sent as held, so assigning Filial_Padrao before saving is what
			// changes it.
			objSP.Adicionar_Parametro("@cuse_filial_default", SqlDbType.Char, myCuse_Filial_Default);
			objSP.Adicionar_Parametro("@cuse_alternar_filial", SqlDbType.Bit, Pode_Alternar_Filiais);
			objSP.Adicionar_Parametro("@cuse_exportacao_grid", SqlDbType.Bit, Pode_Exportar_Dados_Grid);
			try { myConexao.Executar_Stored_Procedure(objSP); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
			// ID is still blank here only on the insert path, and a failure has already thrown, so
			// the new key is adopted only after a successful insert.
			if (string.IsNullOrWhiteSpace(ID))
			{
				ID = objSP.Retorno_Valor.ToString();
				myCarregado = true;
			}
		}

		/// <summary>
		/// A blank ID throws the missing-field error. With no matching row the current values stay
		/// as they were and false is returned.
		/// </summary>
		public bool Carregar()
		{
			if (ID.Trim() == string.Empty)
			{ throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID))); }

			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsUsuario_Carregar_ID");
			objSP.Adicionar_Parametro("@ID", SqlDbType.Char, ID);
			try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{ _Carregar_Campos(objSP.Retorno_DataSet); }
			bool myRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objSP.Retorno_DataSet.Dispose();
			objSP = null;
			return myRetorno;
		}

		/// <summary>
		/// Looks up by Codigo, which must be non-blank; the untrimmed value is sent, and a miss
		/// returns false without changing the fields.
		/// </summary>
		public bool Carregar_Por_Codigo()
		{
			if (Codigo.Trim() == string.Empty)
			{ throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CODIGO")); }

			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsUsuario_Carregar_Codigo");
			objSP.Adicionar_Parametro("@cuse_code", SqlDbType.Char, Codigo);
			try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{ _Carregar_Campos(objSP.Retorno_DataSet); }
			bool myRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objSP.Retorno_DataSet.Dispose();
			objSP = null;
			return myRetorno;

		}

		public bool Carregar_Por_Codigo_Funcionario()
		{
			if (Codigo.Trim() == string.Empty)
			{ throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CODIGO")); }

			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsUsuario_Carregar_Codigo_Funcionario");
			objSP.Adicionar_Parametro("@cuse_code", SqlDbType.Char, Codigo);
			try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{ _Carregar_Campos(objSP.Retorno_DataSet); }
			bool myRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objSP.Retorno_DataSet.Dispose();
			objSP = null;
			return myRetorno;
		}

		/// <summary>
		/// Needs both login and password. The stored password is decrypted on the server for the
		/// row with that exact login, and the result is compared in C# with an ordinal,
		/// case-sensitive equality. Fields are loaded only on a match; a wrong password and an
		/// unknown login both return false. Only the first returned row is checked.
		/// </summary>
		public bool Carregar_Por_Login()
		{
			string sql = string.Empty;
			DataSet objDS = new DataSet();

			// Only the empty string is rejected here; whitespace or null pass, and a null login
			// becomes an empty string in _Carregar_DataSet_Parametro_Digitado.
			if (Nome_Login == string.Empty)
			{ throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Nome_Login))); }

			if (Senha == string.Empty)
			{ throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Senha))); }
			sql = $"SELECT CAST(DECRYPTBYPASSPHRASE ('{cntPassKey}', cuse_pass_evrano) AS VARCHAR(MAX)) AS Senha, * " +
				$"FROM CALTARIX_User " +
				$"WHERE cuse_alia = @valor";
			objDS = _Carregar_DataSet_Parametro_Digitado(sql, Nome_Login);
			if (objDS.Tables[0].Rows.Count > 0)
			{
				if (objDS.Tables[0].Rows[0]["Senha"].ToString() == Senha)
				{
					_Carregar_Campos(objDS);
					objDS.Dispose();
					objDS = null;
					return true;
				}
				else
				{
					objDS.Dispose();
					objDS = null;
					return false;
				}
			}
			else
			{
				objDS.Dispose();
				objDS = null;
				return false;
			}
		}

		/// <summary>
		/// Finds the user whose decrypted PIN equals sPIN and loads the first matching row. There
		/// is no empty check, so a null PIN is sent as an empty string.
		/// </summary>
		public bool Carregar_Por_PIN(string sPIN)
		{
			string sql = $"SELECT * FROM CALTARIX_User WHERE CAST(DECRYPTBYPASSPHRASE ('{cntPinKey}', cuse_pass_pin) AS VARCHAR(MAX)) = @valor";
			DataSet objDS = _Carregar_DataSet_Parametro_Digitado(sql, sPIN);
			if (objDS.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objDS);
				objDS.Dispose();
				return true;
			}
			else
			{
				objDS.Dispose();
				return false;
			}
		}

		private DataSet _Carregar_DataSet_Parametro_Digitado(string sSql, string sValor)
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_executesql");
			objSP.Adicionar_Parametro("@stmt", SqlDbType.NVarChar, sSql);
			objSP.Adicionar_Parametro("@params", SqlDbType.NVarChar, "@valor VARCHAR(MAX)");
			objSP.Adicionar_Parametro("@valor", SqlDbType.VarChar, sValor ?? string.Empty);
			myConexao.Carregar_Stored_Procedure(objSP);
			return objSP.Retorno_DataSet;
		}


		/// <summary>
		/// Uses the caller's connection and returns its DataSet undisposed, so the caller must
		/// dispose it.
		/// </summary>
		public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsUsuario_Carregar_Todos");
			objConexao.Carregar_Stored_Procedure(objSP);
			return objSP.Retorno_DataSet;
		}

		/// <summary>
		/// Expects at least one row in the first table and reads only row 0. ID and Codigo keep any
		/// padding, while the other text fields are trimmed.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			ID = dsQry.Tables[0].Rows[0]["cuse_pkey"].ToString();
			Codigo = dsQry.Tables[0].Rows[0]["cuse_code"].ToString();
			Nome_Login = dsQry.Tables[0].Rows[0]["cuse_alia"].ToString().Trim();
			Nome = dsQry.Tables[0].Rows[0]["cuse_desc"].ToString().Trim();
			Observacoes = dsQry.Tables[0].Rows[0]["cuse_memo"].ToString().Trim();
			// The cached employee and customer are dropped so the getters reload them for the new
			// keys. The group and supervision lists are not reset here.
			myFuncionario = null;

			if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cuse_empl_fkey"].ToString()))
			{ myEmpl_Fkey = dsQry.Tables[0].Rows[0]["cuse_empl_fkey"].ToString().Trim(); }
			else { myEmpl_Fkey = string.Empty; }

			// The setter must run before the next line, because assigning null also blanks
			// myCuse_Filial_Default; in the reverse order the loaded key would be erased.
			Filial_Padrao = null;
			myCuse_Filial_Default = dsQry.Tables[0].Rows[0]["cuse_filial_default"].ToString().Trim();
			// Converted without a DBNull check, so a NULL in this column, or in
			// cuse_exportacao_grid below, throws.
			Pode_Alternar_Filiais = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuse_alternar_filial"]);
			myCliente = null;
			if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cuse_cust_fkey"].ToString()))
			{ myCuse_Cust_fkey = dsQry.Tables[0].Rows[0]["cuse_cust_fkey"].ToString().Trim(); }
			else { myCuse_Cust_fkey = string.Empty; }
			Possui_Nivel_Gerencia = dsQry.Tables[0].Rows[0]["cuse_leve"].ToString() == "99";
			Inativo = dsQry.Tables[0].Rows[0]["cuse_stat"].ToString().Trim() == "1";
			Pode_Exportar_Dados_Grid = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuse_exportacao_grid"]);
		}

		/// <summary>
		/// Reports whether any other user (cuse_pkey different from this ID) already has the same
		/// decrypted PIN, so a user regenerating a PIN does not collide with their own.
		/// </summary>
		private bool _PIN_Em_Uso(string sPIN)
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_executesql");
			objSP.Adicionar_Parametro("@stmt", SqlDbType.NVarChar, $"SELECT cuse_pkey FROM CALTARIX_User WHERE CAST(DECRYPTBYPASSPHRASE ('{cntPinKey}', cuse_pass_pin) AS VARCHAR(MAX)) = @pin AND cuse_pkey <> @id");
			objSP.Adicionar_Parametro("@params", SqlDbType.NVarChar, "@pin VARCHAR(6), @id CHAR(10)");
			objSP.Adicionar_Parametro("@pin", SqlDbType.VarChar, sPIN);
			objSP.Adicionar_Parametro("@id", SqlDbType.Char, ID ?? string.Empty);
			myConexao.Carregar_Stored_Procedure(objSP);
			bool bEm_Uso = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objSP.Retorno_DataSet.Dispose();
			return bEm_Uso;
		}

		/// <summary>
		/// Draws random numbers until _PIN_Em_Uso finds no other user with that PIN. The accepted
		/// value is then stored encrypted on this user's row and returned in plain text. The
		/// uniqueness check and the update are separate statements.
		/// </summary>
		public string Gerar_PIN()
		{
			string sPIN;
			do
			{
				sPIN = Numeros.Gerar_Numero_Aleatorio(1, 999999).ToString();
				// Texto.Preencher_Zeros is given a width of 6, matching the @pin VARCHAR(6)
				// parameter used by the check and the update.
				sPIN = Texto.Preencher_Zeros(sPIN, 6);
			} while (_PIN_Em_Uso(sPIN));

			Stored_Procedure objSP = new Stored_Procedure("sp_executesql");
			objSP.Adicionar_Parametro("@stmt", SqlDbType.NVarChar, $"UPDATE CALTARIX_User SET cuse_pass_pin = ENCRYPTBYPASSPHRASE('{cntPinKey}', @pin) WHERE cuse_Pkey = @id");
			objSP.Adicionar_Parametro("@params", SqlDbType.NVarChar, "@pin VARCHAR(6), @id CHAR(10)");
			objSP.Adicionar_Parametro("@pin", SqlDbType.VarChar, sPIN);
			objSP.Adicionar_Parametro("@id", SqlDbType.Char, ID ?? string.Empty);

			myConexao.Executar_Stored_Procedure(objSP);

			return sPIN;
		}

		/// <summary>
		/// Carries one user's decrypted password and the SHA-256 of its encrypted value. The
		/// reference is handed back to Gravar_Senha_Hash so the write only applies while the
		/// password is unchanged.
		/// </summary>
		public sealed class Senha_Pendente_Hash
		{
			public string ID { get; set; } = string.Empty;
			public string Senha { get; set; } = string.Empty;
			public byte[] Referencia { get; set; }
		}

		/// <summary>
		/// Call this first and pass each returned Referencia to Gravar_Senha_Hash. The marker is
		/// wrapped for LIKE, e.g. "abc" becomes "%$abc$%", matching keys that contain it between
		/// dollar signs. Rows whose decrypted password or reference is NULL are skipped.
		/// </summary>
		public static List<Senha_Pendente_Hash> Pegar_Senhas_Pendentes_Hash(ConexaoSqlClient objConexao, string sImpressao_Chave)
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_executesql");
			objSP.Adicionar_Parametro("@stmt", SqlDbType.NVarChar, cntSQL_Senhas_Pendentes_Hash);
			objSP.Adicionar_Parametro("@params", SqlDbType.NVarChar, "@chave VARCHAR(50), @marca VARCHAR(20)");
			objSP.Adicionar_Parametro("@chave", SqlDbType.VarChar, cntPassKey);
			objSP.Adicionar_Parametro("@marca", SqlDbType.VarChar, "%$" + sImpressao_Chave + "$%");
			try { objConexao.Carregar_Stored_Procedure(objSP); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

			List<Senha_Pendente_Hash> lstRetorno = new List<Senha_Pendente_Hash>();
			foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
			{
				if (objRow["Senha"] != DBNull.Value && objRow["Referencia"] != DBNull.Value)
				{
					lstRetorno.Add(new Senha_Pendente_Hash { ID = objRow["cuse_pkey"].ToString(), Senha = objRow["Senha"].ToString(), Referencia = (byte[])objRow["Referencia"] });
				}
			}

			objSP.Retorno_DataSet.Dispose();
			return lstRetorno;
		}

		/// <summary>
		/// The WHERE clause recomputes the hash of the current encrypted password and requires it
		/// to equal bReferencia. If the password changed after Pegar_Senhas_Pendentes_Hash read it,
		/// no row is updated and no error is raised.
		/// </summary>
		public static void Gravar_Senha_Hash(ConexaoSqlClient objConexao, string sID, string sHash, string sChave, byte[] bReferencia)
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_executesql");
			objSP.Adicionar_Parametro("@stmt", SqlDbType.NVarChar, "UPDATE CALTARIX_User SET cuse_pass_hash = @hash, cuse_pass_chave = @chave_senha, cuse_pass_hash_ref = @ref WHERE cuse_pkey = @id AND HASHBYTES('SHA2_256', cuse_pass_evrano) = @ref");
			objSP.Adicionar_Parametro("@params", SqlDbType.NVarChar, "@hash VARCHAR(200), @chave_senha VARCHAR(400), @ref VARBINARY(32), @id CHAR(10)");
			objSP.Adicionar_Parametro("@hash", SqlDbType.VarChar, sHash);
			objSP.Adicionar_Parametro("@chave_senha", SqlDbType.VarChar, sChave);
			objSP.Adicionar_Parametro("@ref", SqlDbType.VarBinary, bReferencia);
			objSP.Adicionar_Parametro("@id", SqlDbType.Char, sID);
			try { objConexao.Executar_Stored_Procedure(objSP); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
		}
		#endregion
		#region Membros Privados
		/// <summary>
		/// Each group object gets only its ID; names and other data are not loaded here.
		/// </summary>
		private void _Carregar_Grupos()
		{
			myGrupos = new List<clsGrupo>();
			Stored_Procedure objSP = new Stored_Procedure("sp_clsUsuario_Carregar_Grupos");
			objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.VarChar, ID);
			myConexao.Carregar_Stored_Procedure(objSP);
			foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
			{
				clsGrupo objGrupo = new clsGrupo(mySessao, myConexao);
				objGrupo.ID = objRow["cusg_cgrp_fkey"].ToString();
				myGrupos.Add(objGrupo);
			}
		}

		/// <summary>
		/// Validates and copies the group with _Pegar_Grupo_Manutencao, then saves the membership
		/// through the copy. The caller's object joins the cached list only if the list is loaded
		/// and holds no trimmed, case-insensitive match for its ID.
		/// </summary>
		public void Adicionar_Grupo(clsGrupo objGrupo)
		{
			clsGrupo objGrupo_Manut = _Pegar_Grupo_Manutencao(objGrupo);
			objGrupo_Manut.Adicionar_Usuario(this);
			if (myGrupos != null)
			{
				if (!myGrupos.Exists(item => item.ID.Trim().ToUpper() == objGrupo.ID.Trim().ToUpper()))
				{ myGrupos.Add(objGrupo); }
			}
		}

		/// <summary>
		/// Removes the membership in the database, then drops every cached entry whose ID matches
		/// after trimming and upper-casing.
		/// </summary>
		public void Excluir_Grupo(clsGrupo objGrupo)
		{
			clsGrupo objGrupo_Manut = _Pegar_Grupo_Manutencao(objGrupo);
			objGrupo_Manut.Excluir_Usuario(this);
			if (myGrupos != null)
			{ myGrupos.RemoveAll(item => item.ID.Trim().ToUpper() == objGrupo.ID.Trim().ToUpper()); }
		}
		#endregion

		#region Area de manutencao de usuarios e grupos
		/// <summary>
		/// Requires this user's ID and a non-null group with an ID. It returns a new group bound to
		/// this user's session and connection, copying only ID and Nome, so the membership change
		/// runs on this user's connection.
		/// </summary>
		private clsGrupo _Pegar_Grupo_Manutencao(clsGrupo objGrupo)
		{
			if (string.IsNullOrWhiteSpace(ID))
			{ throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID))); }

			if (objGrupo == null)
			{ throw Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(objGrupo))); }

			if (string.IsNullOrWhiteSpace(objGrupo.ID))
			{ throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Grupo.ID")); }
			clsGrupo objGrupo_Manutencao = new clsGrupo(mySessao, myConexao);
			objGrupo_Manutencao.ID = objGrupo.ID;
			objGrupo_Manutencao.Nome = objGrupo.Nome;
			return objGrupo_Manutencao;
		}

		#endregion
		#region Supervisores de requisições de compra

		/// <summary>
		/// Each supervised-user key is stored encrypted with the supervisor's own key (cast to
		/// text) as the passphrase. The query decrypts it with that key, and each result becomes a
		/// session-less clsUsuario holding only the ID.
		/// </summary>
		private void _Carregar_Requisicao_Compra_Usuarios_Supervisionados()
		{
			myRequisicao_Compra_Usuarios_Supervisionados = new List<clsUsuario>();
			StringBuilder objSB = new StringBuilder();

			objSB.Append("SELECT CAST(DECRYPTBYPASSPHRASE(CAST(curau_cuse_fkey AS VARCHAR(MAX)), curau_autoriza_cuse_fkey) AS VARCHAR(MAX)) AS Usuario ");
			objSB.Append("FROM CALTARIX_User_Requisition_Auth_User ");
			objSB.Append("WHERE curau_cuse_fkey = @valor");

			foreach (DataRow myRow in _Carregar_DataSet_Parametro_Digitado(objSB.ToString(), ID).Tables[0].Rows)
			{
				clsUsuario objUsuario = new clsUsuario(myConexao);
				objUsuario.ID = myRow["Usuario"].ToString();
				myRequisicao_Compra_Usuarios_Supervisionados.Add(objUsuario);
			}
		}

		/// <summary>
		/// Same decryption scheme as the supervised users, producing groups that hold only their
		/// ID.
		/// </summary>
		private void _Carregar_Requisicao_Compra_Grupos_Supervisionados()
		{
			myRequisicao_Compra_Grupos_Supervisionados = new List<clsGrupo>();
			StringBuilder objSB = new StringBuilder();

			objSB.Append("SELECT CAST(DECRYPTBYPASSPHRASE(CAST(curag_cuse_fkey AS VARCHAR(MAX)), curag_autoriza_cgrp_fkey) AS VARCHAR(MAX)) AS Grupo ");
			objSB.Append("FROM CALTARIX_User_Requisition_Auth_Group ");
			objSB.Append("WHERE curag_cuse_fkey = @valor");


			foreach (DataRow myRow in _Carregar_DataSet_Parametro_Digitado(objSB.ToString(), ID).Tables[0].Rows)
			{
				clsGrupo objGrupo = new clsGrupo(mySessao, myConexao);
				objGrupo.ID = myRow["Grupo"].ToString();
				myRequisicao_Compra_Grupos_Supervisionados.Add(objGrupo);
			}
		}
		#endregion

		#region Utilizados para o modulo SSO - Geraçião de token localizada no clsSessao.cs
		/// <summary>
		/// Encrypts this user's key with cntPassID, and CONVERT style 1 turns the binary into
		/// hexadecimal text. When no row has this ID, an empty string is returned.
		/// </summary>
		public string Pegar_ID_Logon_Automatico()
		{
			if (ID.Trim() == string.Empty)
			{ throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

			string sql = $"SELECT CONVERT(VARCHAR(MAX), ENCRYPTBYPASSPHRASE('{cntPassID}', cuse_pkey), 1) AS ID_Logon FROM CALTARIX_User WHERE cuse_pkey = @valor";
			DataSet objDS = _Carregar_DataSet_Parametro_Digitado(sql, ID);
			string sRetorno = string.Empty;
			if (objDS.Tables[0].Rows.Count > 0)
			{ sRetorno = objDS.Tables[0].Rows[0]["ID_Logon"].ToString(); }
			objDS.Dispose();

			return sRetorno;
		}

		/// <summary>
		/// Returns the last session found by the procedure, built with this user and connection and
		/// already loaded, or null when there is none. Errors are not translated here.
		/// </summary>
		public clsSessao Pegar_Ultima_Sessao()
		{
			if (ID.Trim() == string.Empty)
			{ throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

			Stored_Procedure objSp = new Stored_Procedure("sp_clsUsuario_Pegar_Ultima_Sessao");
			objSp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, ID);
			this.myConexao.Carregar_Stored_Procedure(objSp);
			if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				clsSessao objSessao = new clsSessao(this, myConexao);
				objSessao.ID = objSp.Retorno_DataSet.Tables[0].Rows[0]["sessa_id"].ToString();
				objSessao.Carregar();
				return objSessao;
			}
			else
			{ return null; }
		}
		#endregion
		#region Métodos envolvendo o Menu e Diretiva

		/// <summary>
		/// Utilizado para dar acesso a um Menu
		/// </summary>
		/// <param name="objMenu"></param>
		public void Conceder_Acesso(clsMenu objMenu)
		{
			// The menu ID in upper-case text goes as @passphrase beside the raw ID. Unlike the
			// directive overload, this one neither checks ID nor requires a loaded object.
			Stored_Procedure objSP = new Stored_Procedure("sp_clsUsuario_Conceder_Acesso_Menu");
			objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objMenu.ID.ToString().ToUpper());
			objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, ID);
			objSP.Adicionar_Parametro("@awrmn_id", SqlDbType.UniqueIdentifier, objMenu.ID);
			myConexao.Executar_Stored_Procedure(objSP);
		}

		/// <summary>
		/// Utilizado para dar acesso a uma Diretiva.
		/// </summary>
		/// <param name="objDiretiva"></param>
		public void Conceder_Acesso(clsDiretiva objDiretiva, clsCALTARIX_Evento_Params_Simples Log_Params)
		{
			// The object must be loaded because Nome and Nome_Login are written into the log entry
			// below.
			if (ID.Trim() == string.Empty)
			{ throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
			if (this.Carregado == false)
			{ throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Esté método exige que o objeto esteja carregado para ser executado.")); }

			Stored_Procedure objSP = new Stored_Procedure("sp_clsUsuario_Conceder_Acesso_Diretiva");
			objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objDiretiva.ID.ToString().ToUpper());
			objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, ID);
			objSP.Adicionar_Parametro("@diret_id", SqlDbType.VarChar, objDiretiva.ID);
			this.myConexao.Executar_Stored_Procedure(objSP);

			// Gera o evento para LOG.
			clsCALTARIX_Evento_Params_Full Params = new clsCALTARIX_Evento_Params_Full();
			Params.Fonte = Log_Params.Fonte;
			Params.Info_Observacoes = Log_Params.Info_Observacoes;
			Params.Documento = objDiretiva.Nome;
			Params.Info_Chave = objDiretiva.ID;
			Params.Info_Observacoes_XML.Add("Usuario_ID", ID);
			Params.Info_Observacoes_XML.Add(nameof(Nome), Nome);
			Params.Info_Observacoes_XML.Add("Login", Nome_Login);
			// The event is recorded only after the grant procedure returns; if it throws, nothing
			// is logged.
			clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, eEventos.Seguranca_Diretiva_Habilitada, Params);
		}

		/// <summary>
		/// Método que verifica se um usuário pode acessar um menu.
		/// </summary>
		/// <param name="objMenu"></param>
		/// <returns></returns>
		public bool Possui_Acesso(clsMenu objMenu)
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_clsUsuario_Possui_Acesso_Menu");
			objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objMenu.ID.ToString().ToUpper());
			objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, ID);
			objSP.Adicionar_Parametro("@awrmn_id", SqlDbType.UniqueIdentifier, objMenu.ID);
			myConexao.Carregar_Stored_Procedure(objSP);

			// Expects the procedure to return at least one row with a Total column; any count
			// above zero means access.
			return Convert.ToInt16(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0;
		}

		/// <summary>
		/// Método que verifica se um usuário possui acesso à uma diretiva.
		/// </summary>
		/// <param name="objDiretiva"></param>
		/// <returns></returns>
		public bool Possui_Acesso(clsDiretiva objDiretiva) { return Possui_Acesso(myConexao, this, objDiretiva); }

		/// <summary>
		/// Static so access can be checked on any connection; it reads only usuario.ID and
		/// diretiva.ID.
		/// </summary>
		public static bool Possui_Acesso(ConexaoSqlClient objConexao, clsUsuario usuario, clsDiretiva diretiva)
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_clsUsuario_Possui_Acesso_Diretiva");
			objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, diretiva.ID.ToString().ToUpper());
			objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, usuario.ID);
			objSP.Adicionar_Parametro("@diret_id", SqlDbType.VarChar, diretiva.ID);
			objConexao.Carregar_Stored_Procedure(objSP);

			return Convert.ToInt16(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0;
		}

		/// <summary>
		/// Utilizado para remover o acesso de um menu
		/// </summary>
		/// <param name="objMenu"></param>
		public void Excluir_Acesso(clsMenu objMenu)
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_clsUsuario_Excluir_Acesso_Menu");
			objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objMenu.ID.ToString().ToUpper());
			objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, ID);
			objSP.Adicionar_Parametro("@awrmn_id", SqlDbType.UniqueIdentifier, objMenu.ID);
			myConexao.Executar_Stored_Procedure(objSP);
		}

		/// <summary>
		/// Utilizado para remover o acesso de uma Diretiva.
		/// </summary>
		/// <param name="objDiretiva"></param>
		public void Excluir_Acesso(clsDiretiva objDiretiva, clsCALTARIX_Evento_Params_Simples Log_Params)
		{
			// Unlike the grant, this overload checks neither ID nor the loaded state, and it logs
			// the disabled event after the procedure returns.
			Stored_Procedure objSP = new Stored_Procedure("sp_clsUsuario_Excluir_Acesso_Diretiva");
			objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objDiretiva.ID.ToString().ToUpper());
			objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, ID);
			objSP.Adicionar_Parametro("@diret_id", SqlDbType.VarChar, objDiretiva.ID);
			myConexao.Executar_Stored_Procedure(objSP);

			// Gera o evento para LOG.
			clsCALTARIX_Evento_Params_Full Params = new clsCALTARIX_Evento_Params_Full();
			Params.Fonte = Log_Params.Fonte;
			Params.Info_Observacoes = Log_Params.Info_Observacoes;
			Params.Documento = objDiretiva.Nome;
			Params.Info_Chave = objDiretiva.ID;
			Params.Info_Observacoes_XML.Add("Usuario_ID", ID);
			Params.Info_Observacoes_XML.Add(nameof(Nome), Nome);
			Params.Info_Observacoes_XML.Add("Login", Nome_Login);
			clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, eEventos.Seguranca_Diretiva_Desabilitada, Params);
		}


		#endregion

		#region Métodos de requisições de compras
		/// <summary>
		/// This user's ID, upper-cased, is sent as the passphrase with both keys. mySessao.ID is
		/// read, so the instance must have a session.
		/// </summary>
		public void Requisicao_Compra_Adicionar_Usuario_Supervisionado(clsUsuario objUsuario)
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_clsUsuario_Requisicao_Compra_Adicionar_Usuario_Supervisionado");
			objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString().ToUpper());
			objSP.Adicionar_Parametro("@curau_cuse_fkey", SqlDbType.Char, ID);
			objSP.Adicionar_Parametro("@curau_autoriza_cuse_fkey", SqlDbType.Char, objUsuario.ID);
			objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);

			myConexao.Executar_Stored_Procedure(objSP);
		}

		public void Requisicao_Compra_Excluir_Usuario_Supervisionado(clsUsuario objUsuario)
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_clsUsuario_Requisicao_Compra_Excluir_Usuario_Supervisionado");
			objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString().ToUpper());
			objSP.Adicionar_Parametro("@curau_cuse_fkey", SqlDbType.Char, ID);
			objSP.Adicionar_Parametro("@curau_autoriza_cuse_fkey", SqlDbType.Char, objUsuario.ID);

			myConexao.Executar_Stored_Procedure(objSP);
		}

		public void Requisicao_Compra_Adicionar_Grupo_Supervisionado(clsGrupo objGrupo)
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_clsUsuario_Requisicao_Compra_Adicionar_Grupo_Supervisionado");
			objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString().ToUpper());
			objSP.Adicionar_Parametro("@curag_cuse_fkey", SqlDbType.Char, ID);
			// Guid.Parse requires the group ID in GUID form and throws FormatException otherwise,
			// before any database call.
			objSP.Adicionar_Parametro("@curag_autoriza_cgrp_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID));
			objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);

			myConexao.Executar_Stored_Procedure(objSP);
		}

		public void Requisicao_Compra_Excluir_Grupo_Supervisionado(clsGrupo objGrupo)
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_clsUsuario_Requisicao_Compra_Excluir_Grupo_Supervisionado");
			objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString().ToUpper());
			objSP.Adicionar_Parametro("@curag_cuse_fkey", SqlDbType.Char, ID);
			// Same GUID requirement as the add method; no session ID is sent when removing.
			objSP.Adicionar_Parametro("@curag_autoriza_cgrp_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID));

			myConexao.Executar_Stored_Procedure(objSP);
		}

		#endregion
	}
}
