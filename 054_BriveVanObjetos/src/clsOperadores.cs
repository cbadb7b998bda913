/*
 * Reads and writes operator records through stored procedures. Salvar inserts or updates the row.
 * Carregar and Carregar_Por_Chave_Coletor read one row and copy it into the fields through
 * _Carregar_Campos, and the static Carregar_Todos returns the list procedure's DataSet. The
 * employee reference and the seven weekday shift references are each held two ways, as a key
 * string and as a cached object: getters load the object by key on first read, and setters keep
 * the key in step. Loading a row replaces the shift keys and clears their cached objects. The
 * inherited myConexao, mySessao and myCarregado are shared by every loader.
 */
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsOperadores : ClasseBase
	{
        /// <summary>
        /// Cached employee, filled on the first read of Funcionario and then kept until the setter
        /// replaces it, even if ID changes afterwards or the row is reloaded.
        /// </summary>
        private clsFuncionario myFuncionario = null;
        public string ID { get; set; } = string.Empty;
        public clsFuncionario Funcionario
        {
            get
            {
                // Loads only when nothing is cached and ID is set. With an empty ID the getter
                // returns null without touching the database.
                if(myFuncionario == null && ID != string.Empty)
                {
                    // An open shared connection is reused as is. Otherwise a separate
                    // clsFuncionario is built from the connection string, and it is closed again
                    // right after loading.
                    if(myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFuncionario = new clsFuncionario(mySessao, myConexao);
                        myFuncionario.ID = ID;
                        myFuncionario.Carregar();
                    }
                    else
                    {
                        myFuncionario = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myFuncionario.ID = ID;
                        myFuncionario.Carregar();
                        // Only this branch closes a connection, because here the employee object
                        // holds its own connection rather than the shared myConexao.
                        myFuncionario.Conexao.Fechar();
                    }
                }

                // The result of Carregar is ignored. If no employee row matches ID, the object is
                // still cached and returned with only its ID set.
                return myFuncionario;
            }
            set
            {
                myFuncionario = value;
                // Assigning an employee also rewrites the operator's ID. This changes the key that
                // Salvar sends and whether Salvar inserts or updates.
                ID = myFuncionario.ID;
            }
        }
        /// <summary>
        /// Stored trimmed on load, so trailing spaces from the column are dropped.
        /// </summary>
        public string Apelido { get; set; } = string.Empty;
		public string Chave_Coletor { get; set; } = string.Empty;
		public bool Inativo { get; set; } = false;
		/// <summary>
		/// Held as a double but sent as SqlDbType.Decimal. A DBNull column loads as 0.
		/// </summary>
		public double Valor_Hora { get; set; } = 0;
		/// <summary>
		/// Each weekday has the same pair: a cached clsTurno and its key string from the row. The
		/// key is the only record of the shift until a getter loads the object or a setter assigns
		/// one.
		/// </summary>
		private clsTurno myTurno_Segunda = null;
		private string myTcpr_seg_turn_fkey = string.Empty;
		public clsTurno Turno_Segunda
		{
			get
			{
                // Same lazy load as Funcionario, keyed by myTcpr_seg_turn_fkey. An empty key
                // returns null, and the result of Carregar is not checked.
                if (myTurno_Segunda == null && myTcpr_seg_turn_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
				// The null-conditional lets a null assignment clear the key instead of throwing.
				// Salvar then sends DBNull for this day, because both the cache and the key are
				// empty.
				myTcpr_seg_turn_fkey = myTurno_Segunda?.ID ?? string.Empty;
			}
		}
		private clsTurno myTurno_Terca = null;
		private string myTcpr_ter_turn_fkey = string.Empty;
		public clsTurno Turno_Terca
		{
			get
			{
                // Same lazy load and key sync as Turno_Segunda, keyed by myTcpr_ter_turn_fkey.
                if (myTurno_Terca == null && myTcpr_ter_turn_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
		private clsTurno myTurno_Quarta = null;
		private string myTcpr_qua_turn_fkey = string.Empty;
		public clsTurno Turno_Quarta
		{
			get
			{
                // Same lazy load and key sync as Turno_Segunda, keyed by myTcpr_qua_turn_fkey.
                if (myTurno_Quarta == null && myTcpr_qua_turn_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
		private clsTurno myTurno_Quinta = null;
		private string myTcpr_qui_turn_fkey = string.Empty;
		public clsTurno Turno_Quinta
		{
			get
			{
                // Same lazy load and key sync as Turno_Segunda, keyed by myTcpr_qui_turn_fkey.
                if (myTurno_Quinta == null && myTcpr_qui_turn_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
		private clsTurno myTurno_Sexta = null;
		private string myTcpr_sex_turn_fkey = string.Empty;
		public clsTurno Turno_Sexta
		{
			get
			{
                // Same lazy load and key sync as Turno_Segunda, keyed by myTcpr_sex_turn_fkey.
                if (myTurno_Sexta == null && myTcpr_sex_turn_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
		private clsTurno myTurno_Sabado = null;
		private string myTcpr_sab_turn_fkey = string.Empty;
		public clsTurno Turno_Sabado
		{
			get
			{
                // Same lazy load and key sync as Turno_Segunda, keyed by myTcpr_sab_turn_fkey.
                if (myTurno_Sabado == null && myTcpr_sab_turn_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
		private clsTurno myTurno_Domingo = null;
		private string myTcpr_dom_turn_fkey = string.Empty;
		public clsTurno Turno_Domingo
		{
			get
			{
                // Same lazy load and key sync as Turno_Segunda, keyed by myTcpr_dom_turn_fkey.
                if (myTurno_Domingo == null && myTcpr_dom_turn_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
		/// <summary>
		/// The three constructors differ only in what they pass to ClasseBase: the session alone, a
		/// connection string, or an existing connection that the lazy getters reuse while it is
		/// open.
		/// </summary>
		public clsOperadores(clsSessao objSessao) : base(objSessao)
		{
		}

		public clsOperadores(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}

		public clsOperadores(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}

		public void Salvar()
		{
			EVRANO.Stored_Procedure objSP;
			if (string.IsNullOrWhiteSpace(ID))
			{
				objSP = new EVRANO.Stored_Procedure("sp_clsOperadores_Salvar_Inserir");
			}
			else
			{
				objSP = new EVRANO.Stored_Procedure("sp_clsOperadores_Salvar_Atualizar");
			}

			objSP.Adicionar_Parametro("@tcpr_pkey", SqlDbType.Char, ID, false);
			objSP.Adicionar_Parametro("@tcpr_alia", SqlDbType.Char, Apelido, false);
			objSP.Adicionar_Parametro("@tcpr_chave_coletor", SqlDbType.Char, Chave_Coletor, false);
			objSP.Adicionar_Parametro("@tcpr_inativo", SqlDbType.Bit, Inativo, false);
			objSP.Adicionar_Parametro("@tcpr_valor_hora", SqlDbType.Decimal, Valor_Hora, false);
			// A cached shift object sends its own ID. Otherwise the key field is sent as loaded, and
			// an empty key goes as DBNull.
			if (myTurno_Segunda != null)
				objSP.Adicionar_Parametro("@tcpr_seg_turn_fkey", SqlDbType.Char, myTurno_Segunda.ID, false);
			else
				objSP.Adicionar_Parametro("@tcpr_seg_turn_fkey", SqlDbType.Char, string.IsNullOrEmpty(myTcpr_seg_turn_fkey) ? (object)DBNull.Value : myTcpr_seg_turn_fkey, false);
			if (myTurno_Terca != null)
				objSP.Adicionar_Parametro("@tcpr_ter_turn_fkey", SqlDbType.Char, myTurno_Terca.ID, false);
			else
				objSP.Adicionar_Parametro("@tcpr_ter_turn_fkey", SqlDbType.Char, string.IsNullOrEmpty(myTcpr_ter_turn_fkey) ? (object)DBNull.Value : myTcpr_ter_turn_fkey, false);
			if (myTurno_Quarta != null)
				objSP.Adicionar_Parametro("@tcpr_qua_turn_fkey", SqlDbType.Char, myTurno_Quarta.ID, false);
			else
				objSP.Adicionar_Parametro("@tcpr_qua_turn_fkey", SqlDbType.Char, string.IsNullOrEmpty(myTcpr_qua_turn_fkey) ? (object)DBNull.Value : myTcpr_qua_turn_fkey, false);
			if (myTurno_Quinta != null)
				objSP.Adicionar_Parametro("@tcpr_qui_turn_fkey", SqlDbType.Char, myTurno_Quinta.ID, false);
			else
				objSP.Adicionar_Parametro("@tcpr_qui_turn_fkey", SqlDbType.Char, string.IsNullOrEmpty(myTcpr_qui_turn_fkey) ? (object)DBNull.Value : myTcpr_qui_turn_fkey, false);
			if (myTurno_Sexta != null)
				objSP.Adicionar_Parametro("@tcpr_sex_turn_fkey", SqlDbType.Char, myTurno_Sexta.ID, false);
			else
				objSP.Adicionar_Parametro("@tcpr_sex_turn_fkey", SqlDbType.Char, string.IsNullOrEmpty(myTcpr_sex_turn_fkey) ? (object)DBNull.Value : myTcpr_sex_turn_fkey, false);
			if (myTurno_Sabado != null)
				objSP.Adicionar_Parametro("@tcpr_sab_turn_fkey", SqlDbType.Char, myTurno_Sabado.ID, false);
			else
				objSP.Adicionar_Parametro("@tcpr_sab_turn_fkey", SqlDbType.Char, string.IsNullOrEmpty(myTcpr_sab_turn_fkey) ? (object)DBNull.Value : myTcpr_sab_turn_fkey, false);
			if (myTurno_Domingo != null)
				objSP.Adicionar_Parametro("@tcpr_dom_turn_fkey", SqlDbType.Char, myTurno_Domingo.ID, false);
			else
				objSP.Adicionar_Parametro("@tcpr_dom_turn_fkey", SqlDbType.Char, string.IsNullOrEmpty(myTcpr_dom_turn_fkey) ? (object)DBNull.Value : myTcpr_dom_turn_fkey, false);

			// Any failure is rethrown through Traduzir_Erro before the ID step below runs, so a
			// failed insert leaves ID blank and a retry inserts again.
			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
			}
			catch (Exception exc)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exc);
			}

			// Checked again after execution, because ID is still blank only on the insert path.
			// For example, an ID of "  " selects the insert and is then replaced by Retorno_Valor
			// as text.
			if (string.IsNullOrWhiteSpace(ID))
			{
				ID = objSP.Retorno_Valor.ToString();
				myCarregado = true;
			}
		}

		/// <summary>
		/// A blank or whitespace ID throws the translated CampoNaoPreenchido_Exception before any
		/// database call. When the procedure returns at least one row, the fields are filled from
		/// the first row and the result is true. With no rows the result is false and every field
		/// keeps its previous value.
		/// </summary>
		public bool Carregar()
		{
			if (string.IsNullOrWhiteSpace(ID))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
			}

			EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsOperadores_Carregar_ID");
			objSP.Adicionar_Parametro("@tcpr_pkey", SqlDbType.Char, ID, false);
			try
			{
				myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
			}
			catch (Exception exc)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exc);
		    }

			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}
            bool ret = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return ret;
        }

		/// <summary>
		/// Expects table 0 to hold at least one row, which both callers check first. It reads only
		/// row 0, overwrites ID with the stored key, and trims Apelido. Each shift key is copied as
		/// text, so a DBNull key becomes an empty string. The cached clsTurno for that day is then
		/// cleared, so the next getter call loads from the new key instead of returning a stale
		/// shift.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			ID = dsQry.Tables[0].Rows[0]["tcpr_pkey"].ToString();
			Apelido = dsQry.Tables[0].Rows[0]["tcpr_alia"].ToString().Trim();
			// The value comes from column tcpr_chave, while Salvar sends it as
			// @tcpr_chave_coletor.
			Chave_Coletor = dsQry.Tables[0].Rows[0]["tcpr_chave"].ToString();
			Inativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tcpr_inativo"]);
			if (!dsQry.Tables[0].Rows[0]["tcpr_valor_hora"].Equals(DBNull.Value))
				Valor_Hora = Convert.ToDouble(dsQry.Tables[0].Rows[0]["tcpr_valor_hora"]);
			else
				Valor_Hora = 0;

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

		public bool Carregar_Por_Chave_Coletor()
		{
			if (string.IsNullOrWhiteSpace(Chave_Coletor))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Chave_Coletor"));
			}

			EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsOperadores_Carregar_Por_Chave_Coletor");
			objSP.Adicionar_Parametro("@Chave", SqlDbType.VarChar, Chave_Coletor, false);
			try
			{
				myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
			}
			catch (Exception exc)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exc);
      }

			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}
			bool ret = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objSP.Retorno_DataSet.Dispose();
			objSP = null;
			return ret;
		}

		/// <summary>
		/// Static, so it uses the connection passed in rather than an instance's connection. The
		/// returned DataSet is not disposed here, and the caller owns it.
		/// </summary>
		public static DataSet Carregar_Todos(EVRANO.ConexaoSqlClient objConexao)
		{
			EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsOperadores_Carregar_Todos");
			objConexao.Carregar_Stored_Procedure(objSP);

			return objSP.Retorno_DataSet;
		}
	}
}
