/*
 * Reads and saves an operator record through stored procedures: an hourly rate, a collector key,
 * an inactive flag and one optional shift for each weekday. Each weekday keeps two pieces of
 * state: a key string that is loaded and saved, and a shift object fetched from that key the first
 * time its property is read. Setting a shift property rewrites its key, and loading the fields
 * clears every cached shift so the next read fetches by the new key. Salvar chooses insert or
 * update by counting existing rows for the ID. When no ID was set, it takes the generated ID from
 * the procedure's return value.
 */
using CALTARIX.Exceptions;
using CALTARIX;
using System;

namespace BriveVan.Objetos
{
	public class clsOperadores : ClasseBase
	{
		#region Campos Privados

		/// <summary>
		/// Cached employee for ID. It is null until Funcionario is first read.
		/// </summary>
		private clsFuncionario myFuncionario;
		/// <summary>
		/// Cached shift objects, one per weekday. Each stays null until its property is read while
		/// its key is non-empty, and all of them are cleared when fields are loaded.
		/// </summary>
		private clsTurno myTurno_Segunda;
		private clsTurno myTurno_Terca;
		private clsTurno myTurno_Quarta;
		private clsTurno myTurno_Quinta;
		private clsTurno myTurno_Sexta;
		private clsTurno myTurno_Sabado;
		private clsTurno myTurno_Domingo;

		#endregion

		#region Construtores

		public clsOperadores(clsSessao objSessao) : base(objSessao)
		{
		}

		public clsOperadores(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}

		public clsOperadores(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}

		#endregion

		#region Campos Públicos

		public clsFuncionario Funcionario
		{
			get
			{
				// The employee is fetched only when nothing is cached and ID is set. Changing ID
				// later does not replace an employee that is already cached.
				if (myFuncionario == null && ID != String.Empty)
				{
					if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					{
						myFuncionario = new clsFuncionario(mySessao, myConexao);

						myFuncionario.ID = ID;

						myFuncionario.Carregar();
					}
					else
					{
						// When the shared connection is closed, the employee opens its own
						// connection from the connection string and closes it once loaded.
						myFuncionario = new clsFuncionario(mySessao, myConexao.String_Conexao);

						myFuncionario.ID = ID;

						myFuncionario.Carregar();

						myFuncionario.Conexao.Fechar();
					}
				}

				return myFuncionario;
			}
			set
			{
				// The value must not be null, because ID is copied from it.
				myFuncionario = value;

				ID = myFuncionario.ID;
			}
		}

		public bool Inativo { get; set; }

		/// <summary>
		/// Set to 0 when the loaded column is null.
		/// </summary>
		public decimal Valor_Hora { get; set; }

		public string ID { get; set; } = string.Empty;

		public string Apelido { get; set; } = string.Empty;

		public string Chave_Coletor { get; set; } = string.Empty;

		public clsTurno Turno_Segunda
		{
			get
			{
				// Example: after loading a row whose tcpr_seg_turn_fkey is null, DBNull.ToString()
				// gives an empty key. This check then fails, and the getter returns null without
				// running a query.
				if (myTurno_Segunda == null && myTcpr_seg_turn_fkey != String.Empty)
				{
					if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					{
						myTurno_Segunda = new clsTurno(mySessao, myConexao);

						myTurno_Segunda.ID = myTcpr_seg_turn_fkey;

						myTurno_Segunda.Carregar();
					}
					else
					{
						myTurno_Segunda = new clsTurno(mySessao, myConexao.String_Conexao);

						myTurno_Segunda.ID = myTcpr_seg_turn_fkey;

						myTurno_Segunda.Carregar();

						myTurno_Segunda.Conexao.Fechar();
					}
				}

				return myTurno_Segunda;
			}
			set
			{
				myTurno_Segunda = value;

				// Assigning null empties the key, and Salvar then sends that key as DBNull.
				myTcpr_seg_turn_fkey = myTurno_Segunda?.ID ?? string.Empty;
			}
		}

		/// <summary>
		/// Same lazy load and key sync as Turno_Segunda, here for myTcpr_ter_turn_fkey.
		/// </summary>
		public clsTurno Turno_Terca
		{
			get
			{
				if (myTurno_Terca == null && myTcpr_ter_turn_fkey != String.Empty)
				{
					if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					{
						myTurno_Terca = new clsTurno(mySessao, myConexao);

						myTurno_Terca.ID = myTcpr_ter_turn_fkey;

						myTurno_Terca.Carregar();
					}
					else
					{
						myTurno_Terca = new clsTurno(mySessao, myConexao.String_Conexao);

						myTurno_Terca.ID = myTcpr_ter_turn_fkey;

						myTurno_Terca.Carregar();

						myTurno_Terca.Conexao.Fechar();
					}
				}

				return myTurno_Terca;
			}
			set
			{
				myTurno_Terca = value;

				myTcpr_ter_turn_fkey = myTurno_Terca?.ID ?? string.Empty;
			}
		}

		public clsTurno Turno_Quarta
		{
			get
			{
				if (myTurno_Quarta == null && myTcpr_qua_turn_fkey != String.Empty)
				{
					if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					{
						myTurno_Quarta = new clsTurno(mySessao, myConexao);

						myTurno_Quarta.ID = myTcpr_qua_turn_fkey;

						myTurno_Quarta.Carregar();
					}
					else
					{
						myTurno_Quarta = new clsTurno(mySessao, myConexao.String_Conexao);

						myTurno_Quarta.ID = myTcpr_qua_turn_fkey;

						myTurno_Quarta.Carregar();

						myTurno_Quarta.Conexao.Fechar();
					}
				}

				return myTurno_Quarta;
			}
			set
			{
				myTurno_Quarta = value;

				myTcpr_qua_turn_fkey = myTurno_Quarta?.ID ?? string.Empty;
			}
		}

		public clsTurno Turno_Quinta
		{
			get
			{
				if (myTurno_Quinta == null && myTcpr_qui_turn_fkey != String.Empty)
				{
					if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					{
						myTurno_Quinta = new clsTurno(mySessao, myConexao);

						myTurno_Quinta.ID = myTcpr_qui_turn_fkey;

						myTurno_Quinta.Carregar();
					}
					else
					{
						myTurno_Quinta = new clsTurno(mySessao, myConexao.String_Conexao);

						myTurno_Quinta.ID = myTcpr_qui_turn_fkey;

						myTurno_Quinta.Carregar();

						myTurno_Quinta.Conexao.Fechar();
					}
				}

				return myTurno_Quinta;
			}
			set
			{
				myTurno_Quinta = value;

				myTcpr_qui_turn_fkey = myTurno_Quinta?.ID ?? string.Empty;
			}
		}

		public clsTurno Turno_Sexta
		{
			get
			{
				if (myTurno_Sexta == null && myTcpr_sex_turn_fkey != String.Empty)
				{
					if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					{
						myTurno_Sexta = new clsTurno(mySessao, myConexao);

						myTurno_Sexta.ID = myTcpr_sex_turn_fkey;

						myTurno_Sexta.Carregar();
					}
					else
					{
						myTurno_Sexta = new clsTurno(mySessao, myConexao.String_Conexao);

						myTurno_Sexta.ID = myTcpr_sex_turn_fkey;

						myTurno_Sexta.Carregar();

						myTurno_Sexta.Conexao.Fechar();
					}
				}

				return myTurno_Sexta;
			}
			set
			{
				myTurno_Sexta = value;

				myTcpr_sex_turn_fkey = myTurno_Sexta?.ID ?? string.Empty;
			}
		}

		public clsTurno Turno_Sabado
		{
			get
			{
				if (myTurno_Sabado == null && myTcpr_sab_turn_fkey != String.Empty)
				{
					if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					{
						myTurno_Sabado = new clsTurno(mySessao, myConexao);

						myTurno_Sabado.ID = myTcpr_sab_turn_fkey;

						myTurno_Sabado.Carregar();
					}
					else
					{
						myTurno_Sabado = new clsTurno(mySessao, myConexao.String_Conexao);

						myTurno_Sabado.ID = myTcpr_sab_turn_fkey;

						myTurno_Sabado.Carregar();

						myTurno_Sabado.Conexao.Fechar();
					}
				}

				return myTurno_Sabado;
			}
			set
			{
				myTurno_Sabado = value;

				myTcpr_sab_turn_fkey = myTurno_Sabado?.ID ?? string.Empty;
			}
		}

		/// <summary>
		/// Same pattern as the other shift properties, reading and writing myTcpr_dom_turn_fkey.
		/// </summary>
		public clsTurno Turno_Domingo
		{
			get
			{
				if (myTurno_Domingo == null && myTcpr_dom_turn_fkey != String.Empty)
				{
					if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					{
						myTurno_Domingo = new clsTurno(mySessao, myConexao);

						myTurno_Domingo.ID = myTcpr_dom_turn_fkey;

						myTurno_Domingo.Carregar();
					}
					else
					{
						myTurno_Domingo = new clsTurno(mySessao, myConexao.String_Conexao);

						myTurno_Domingo.ID = myTcpr_dom_turn_fkey;

						myTurno_Domingo.Carregar();

						myTurno_Domingo.Conexao.Fechar();
					}
				}

				return myTurno_Domingo;
			}
			set
			{
				myTurno_Domingo = value;

				myTcpr_dom_turn_fkey = myTurno_Domingo?.ID ?? string.Empty;
			}
		}

		#endregion

		#region Métodos Públicos

		public void Salvar()
		{
			Stored_Procedure objSP;

			// The choice between insert and update depends on whether a row with this ID exists,
			// not on myCarregado. A null ID is counted as empty, and single quotes are doubled
			// inside the literal, so an ID A'1 is matched as 'A''1'.
			if (Convert.ToInt16(myConexao.Pegar_Campo("SELECT COUNT(0) FROM Techinical_Production WHERE tcpr_pkey = '" + (ID ?? string.Empty).Replace("'", "''") + "'", null)) == 0)
			{
				objSP = new Stored_Procedure("sp_clsOperadores_Salvar_Inserir");
			}
			else
			{
				objSP = new Stored_Procedure("sp_clsOperadores_Salvar_Atualizar");
			}

			objSP.Adicionar_Parametro("@tcpr_pkey", System.Data.SqlDbType.Char, ID, false);
			objSP.Adicionar_Parametro("@tcpr_alia", System.Data.SqlDbType.Char, Apelido, false);
			objSP.Adicionar_Parametro("@tcpr_chave_coletor", System.Data.SqlDbType.Char, Chave_Coletor, false);
			objSP.Adicionar_Parametro("@tcpr_inativo", System.Data.SqlDbType.Bit, Inativo, false);
			objSP.Adicionar_Parametro("@tcpr_valor_hora", System.Data.SqlDbType.Decimal, Valor_Hora, false);

			// Each day sends its stored shift key, which the setters keep in step with the shift
			// object, or DBNull when the key is empty.
			if (!String.IsNullOrEmpty(myTcpr_seg_turn_fkey))
			{
				objSP.Adicionar_Parametro("@tcpr_seg_turn_fkey", System.Data.SqlDbType.Char, myTcpr_seg_turn_fkey, false);
			}
			else
			{
				objSP.Adicionar_Parametro("@tcpr_seg_turn_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
			}

			if (!String.IsNullOrEmpty(myTcpr_ter_turn_fkey))
			{
				objSP.Adicionar_Parametro("@tcpr_ter_turn_fkey", System.Data.SqlDbType.Char, myTcpr_ter_turn_fkey, false);
			}
			else
			{
				objSP.Adicionar_Parametro("@tcpr_ter_turn_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
			}

			if (!String.IsNullOrEmpty(myTcpr_qua_turn_fkey))
			{
				objSP.Adicionar_Parametro("@tcpr_qua_turn_fkey", System.Data.SqlDbType.Char, myTcpr_qua_turn_fkey, false);
			}
			else
			{
				objSP.Adicionar_Parametro("@tcpr_qua_turn_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
			}

			if (!String.IsNullOrEmpty(myTcpr_qui_turn_fkey))
			{
				objSP.Adicionar_Parametro("@tcpr_qui_turn_fkey", System.Data.SqlDbType.Char, myTcpr_qui_turn_fkey, false);
			}
			else
			{
				objSP.Adicionar_Parametro("@tcpr_qui_turn_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
			}

			if (!String.IsNullOrEmpty(myTcpr_sex_turn_fkey))
			{
				objSP.Adicionar_Parametro("@tcpr_sex_turn_fkey", System.Data.SqlDbType.Char, myTcpr_sex_turn_fkey, false);
			}
			else
			{
				objSP.Adicionar_Parametro("@tcpr_sex_turn_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
			}

			if (!String.IsNullOrEmpty(myTcpr_sab_turn_fkey))
			{
				objSP.Adicionar_Parametro("@tcpr_sab_turn_fkey", System.Data.SqlDbType.Char, myTcpr_sab_turn_fkey, false);
			}
			else
			{
				objSP.Adicionar_Parametro("@tcpr_sab_turn_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
			}

			if (!String.IsNullOrEmpty(myTcpr_dom_turn_fkey))
			{
				objSP.Adicionar_Parametro("@tcpr_dom_turn_fkey", System.Data.SqlDbType.Char, myTcpr_dom_turn_fkey, false);
			}
			else
			{
				objSP.Adicionar_Parametro("@tcpr_dom_turn_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
			}

			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
			}
			catch (Exception objErro)
			{
				throw Erros.Traduzir_Erro(objErro);
			}

			// A blank ID means the insert procedure created the key, which is read from the return
			// value, and the object is marked loaded. When an ID was already set, myCarregado is
			// left as it was.
			if (String.IsNullOrWhiteSpace(ID))
			{
				ID = objSP.Retorno_Valor.ToString();

				myCarregado = true;
			}
		}

		public bool Carregar()
		{
			Stored_Procedure objSP;

			// Unlike Salvar, loading needs an ID to be set.
			if (String.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			objSP = new Stored_Procedure("sp_clsOperadores_Carregar_ID");

			objSP.Adicionar_Parametro("@tcpr_pkey", System.Data.SqlDbType.Char, ID, false);

			try
			{
				myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.retDataSet);
			}
			catch (Exception objErro)
			{
				throw Erros.Traduzir_Erro(objErro);
			}

			// Only the first row is read. With no rows the fields keep their earlier values and
			// false is returned.
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}

			bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

			objSP.Retorno_DataSet.Dispose();
			objSP = null;

			return bRetorno;
		}

		#endregion

		#region Campos Privados

		/// <summary>
		/// Shift keys per weekday, as stored in the row, where empty means no shift. Salvar sends
		/// these keys and not the shift objects, and the shift properties' setters keep them in
		/// step.
		/// </summary>
		private string myTcpr_seg_turn_fkey = string.Empty;

		private string myTcpr_ter_turn_fkey = string.Empty;

		private string myTcpr_qua_turn_fkey = string.Empty;

		private string myTcpr_qui_turn_fkey = string.Empty;

		private string myTcpr_sex_turn_fkey = string.Empty;

		private string myTcpr_sab_turn_fkey = string.Empty;

		private string myTcpr_dom_turn_fkey = string.Empty;

		#endregion

		#region Métodos Privados

		private void _Carregar_Campos(System.Data.DataSet dsQry)
		{
			myCarregado = true;

			// Every field comes from the first row of the first table.
			ID = dsQry.Tables[0].Rows[0]["tcpr_pkey"].ToString();

			Apelido = dsQry.Tables[0].Rows[0]["tcpr_alia"].ToString().Trim();
			Chave_Coletor = dsQry.Tables[0].Rows[0]["tcpr_chave"].ToString();
			Inativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tcpr_inativo"]);

			// A null rate becomes 0, because Convert.ToDecimal cannot convert DBNull.
			if (!dsQry.Tables[0].Rows[0]["tcpr_valor_hora"].Equals(System.DBNull.Value))
			{
				Valor_Hora = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["tcpr_valor_hora"]);
			}
			else
			{
				Valor_Hora = 0;
			}

			// Each key is reset together with its cached shift, so the next property read loads
			// the shift for the new key instead of returning one from before the load.
			myTcpr_seg_turn_fkey = dsQry.Tables[0].Rows[0]["tcpr_seg_turn_fkey"].ToString();
			myTurno_Segunda = null;

			myTcpr_ter_turn_fkey = dsQry.Tables[0].Rows[0]["tcpr_ter_turn_fkey"].ToString();
			myTurno_Terca = null;

			myTcpr_qua_turn_fkey = dsQry.Tables[0].Rows[0]["tcpr_qua_turn_fkey"].ToString();
			myTurno_Quarta = null;

			myTcpr_qui_turn_fkey = dsQry.Tables[0].Rows[0]["tcpr_qui_turn_fkey"].ToString();
			myTurno_Quinta = null;

			myTcpr_sex_turn_fkey = dsQry.Tables[0].Rows[0]["tcpr_sex_turn_fkey"].ToString();
			myTurno_Sexta = null;

			myTcpr_sab_turn_fkey = dsQry.Tables[0].Rows[0]["tcpr_sab_turn_fkey"].ToString();
			myTurno_Sabado = null;

			myTcpr_dom_turn_fkey = dsQry.Tables[0].Rows[0]["tcpr_dom_turn_fkey"].ToString();
			myTurno_Domingo = null;
		}

		/// <summary>
		/// Same flow as Carregar, but keyed by Chave_Coletor, which is passed as VarChar. On a
		/// match, ID and every other field are overwritten from the row, and the cached shifts are
		/// cleared.
		/// </summary>
		public bool Carregar_Por_Chave_Coletor()
		{
			Stored_Procedure objSP;

			if (String.IsNullOrWhiteSpace(Chave_Coletor))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Chave_Coletor"));
			}

			objSP = new Stored_Procedure("sp_clsOperadores_Carregar_Por_Chave_Coletor");

			objSP.Adicionar_Parametro("@Chave", System.Data.SqlDbType.VarChar, Chave_Coletor, false);

			try
			{
				myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.retDataSet);
			}
			catch (Exception objErro)
			{
				throw Erros.Traduzir_Erro(objErro);
			}

			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}

			bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

			objSP.Retorno_DataSet.Dispose();
			objSP = null;

			return bRetorno;
		}

		#endregion

		#region Métodos Estáticos

		/// <summary>
		/// The procedure's data set is returned as it is and is not disposed here, so disposing it
		/// is left to the caller.
		/// </summary>
		public static System.Data.DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao)
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_clsOperadores_Carregar_Todos");

			objConexao.Carregar_Stored_Procedure(objSP);

			return objSP.Retorno_DataSet;
		}

		#endregion
	}
}
