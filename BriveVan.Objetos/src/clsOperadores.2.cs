/*
 * Maps one operator row of the Techinical_Production table onto an object with scalar fields,
 * seven shift references (Turno_Segunda through Turno_Domingo) and a clsFuncionario that shares
 * the operator's ID. Carregar and Carregar_Por_Chave_Coletor run a load procedure and pass the
 * first returned row to _Carregar_Campos. That method stores each shift only as a key string and
 * drops any cached clsTurno, so each Turno_ getter loads its shift on first read. Salvar counts
 * rows with the current ID to choose the insert or the update procedure, and takes a new ID from
 * the procedure's return value when none was set. Carregar_Todos returns all operators as a raw
 * DataSet.
 */
using CALTARIX;
using System;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// myConexao, mySessao and myCarregado are not declared here and come from ClasseBase; every
    /// database call in this class goes through myConexao.
    /// </summary>
    public class clsOperadores : ClasseBase
    {
        /// <summary>
        /// Lazily builds and loads the clsFuncionario whose ID equals this operator's ID. It is
        /// loaded only when nothing is cached and ID is not empty, and the cached object is
        /// returned on later reads.
        /// </summary>
        public clsFuncionario Funcionario
        {
            get 
            {                                
                if ((myFuncionario == null) && (this.ID != string.Empty))
                {
                    // With an open connection the employee shares it. Otherwise the employee is
                    // built from the connection string, loaded, and its own connection is closed
                    // so it is not left open after the read.
                    if(myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFuncionario = new clsFuncionario(mySessao, myConexao);
                        myFuncionario.ID = this.ID;
                        myFuncionario.Carregar();
                    }
                    else
                    {
                        myFuncionario = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myFuncionario.ID = this.ID;
                        myFuncionario.Carregar();
                        myFuncionario.Conexao.Fechar();
                    }                                                                           
                }
                return myFuncionario;
            }
            // Copies the employee's ID into this operator, so the operator's key follows the
            // employee that was assigned.
            set
            {
                myFuncionario = value;
                this.ID = myFuncionario.ID;
            }
        }
        public string ID { get; set; } = string.Empty;
        private clsFuncionario myFuncionario = null;
        public string Apelido { get; set; } = string.Empty;
        public string Chave_Coletor { get; set; } = string.Empty;
        public bool Inativo { get; set; } = false;
        public decimal Valor_Hora { get => myValor_Hora ; set => myValor_Hora = value; }
        /// <summary>
        /// Hides the backing field in the debugger so only Valor_Hora is shown.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myValor_Hora = 0;
        /// <summary>
        /// Loads the clsTurno named by myTcpr_seg_turn_fkey on the first read and caches it. It
        /// returns null while the key is empty. The cache is replaced by the setter and cleared by
        /// _Carregar_Campos. The open/closed connection branch works as it does in Funcionario.
        /// </summary>
        public clsTurno Turno_Segunda
        {
            get 
            {                                
                if ((myTurno_Segunda == null) && (myTcpr_seg_turn_fkey != string.Empty))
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
                // Assigning null clears the key as well. The key then becomes empty, so the getter
                // treats it as "no shift".
                myTcpr_seg_turn_fkey = myTurno_Segunda?.ID ?? string.Empty;
            }
        } 
        /// <summary>
        /// Shift key as read from column tcpr_seg_turn_fkey. An empty string means no shift, and
        /// Salvar sends that case as DBNull.
        /// </summary>
        private string myTcpr_seg_turn_fkey = string.Empty;
        private clsTurno myTurno_Segunda = null;
        /// <summary>
        /// Same lazy load, caching and null-key rules as Turno_Segunda, keyed on
        /// myTcpr_ter_turn_fkey.
        /// </summary>
        public clsTurno Turno_Terca
        {
            get 
            {                                
                if ((myTurno_Terca == null) && (myTcpr_ter_turn_fkey != string.Empty))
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
        private string myTcpr_ter_turn_fkey = string.Empty;
        private clsTurno myTurno_Terca = null;
        /// <summary>
        /// Same lazy load, caching and null-key rules as Turno_Segunda, keyed on
        /// myTcpr_qua_turn_fkey.
        /// </summary>
        public clsTurno Turno_Quarta
        {
            get 
            {                                
                if ((myTurno_Quarta == null) && (myTcpr_qua_turn_fkey != string.Empty))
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
        private string myTcpr_qua_turn_fkey = string.Empty;
        private clsTurno myTurno_Quarta = null;
        /// <summary>
        /// Same lazy load, caching and null-key rules as Turno_Segunda, keyed on
        /// myTcpr_qui_turn_fkey.
        /// </summary>
        public clsTurno Turno_Quinta
        {
            get 
            {                                
                if ((myTurno_Quinta == null) && (myTcpr_qui_turn_fkey != string.Empty))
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
        private string myTcpr_qui_turn_fkey = string.Empty;
        private clsTurno myTurno_Quinta = null;
        /// <summary>
        /// Same lazy load, caching and null-key rules as Turno_Segunda, keyed on
        /// myTcpr_sex_turn_fkey.
        /// </summary>
        public clsTurno Turno_Sexta
        {
            get 
            {                                
                if ((myTurno_Sexta == null) && (myTcpr_sex_turn_fkey != string.Empty))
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
        private string myTcpr_sex_turn_fkey = string.Empty;
        private clsTurno myTurno_Sexta = null;
        /// <summary>
        /// Same lazy load, caching and null-key rules as Turno_Segunda, keyed on
        /// myTcpr_sab_turn_fkey.
        /// </summary>
        public clsTurno Turno_Sabado
        {
            get 
            {                                
                if ((myTurno_Sabado == null) && (myTcpr_sab_turn_fkey != string.Empty))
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
        private string myTcpr_sab_turn_fkey = string.Empty;
        private clsTurno myTurno_Sabado = null;
        /// <summary>
        /// Same lazy load, caching and null-key rules as Turno_Segunda, keyed on
        /// myTcpr_dom_turn_fkey.
        /// </summary>
        public clsTurno Turno_Domingo
        {
            get 
            {                                
                if ((myTurno_Domingo == null) && (myTcpr_dom_turn_fkey != string.Empty))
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
        private string myTcpr_dom_turn_fkey = string.Empty;
        private clsTurno myTurno_Domingo = null;

        /// <summary>
        /// The three constructors pass the session, and optionally a connection string or an
        /// existing ConexaoSqlClient, straight to ClasseBase; no fields are set here.
        /// </summary>
        public clsOperadores(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsOperadores(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsOperadores(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        /// <summary>
        /// Inserts or updates this operator through a stored procedure. On an insert with a blank
        /// ID, it adopts the key that the procedure returns.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure SP;
            // Doubling single quotes keeps an ID containing ' inside the SQL literal. A null ID
            // concatenates as an empty literal. A count of 0 selects the insert procedure and any
            // other count selects the update procedure. For example, ID "" usually counts 0 and
            // inserts, while an ID already stored counts 1 and updates.
            if (Convert.ToInt16(myConexao.Pegar_Campo("SELECT COUNT(0) FROM Techinical_Production WHERE tcpr_pkey = '" + ID?.Replace("'", "''") + "'", null)) == 0)
            {
                SP = new Stored_Procedure("sp_clsOperadores_Salvar_Inserir");
            }
            else
            {
                SP = new Stored_Procedure("sp_clsOperadores_Salvar_Atualizar");
            }

            // ID is sent even when it is empty on an insert; the new key then comes back through
            // Retorno_Valor.
            SP.Adicionar_Parametro("@tcpr_pkey", SqlDbType.Char, ID, false);
            SP.Adicionar_Parametro("@tcpr_alia", SqlDbType.Char, Apelido, false);
            SP.Adicionar_Parametro("@tcpr_chave_coletor", SqlDbType.Char, Chave_Coletor, false);
            SP.Adicionar_Parametro("@tcpr_inativo", SqlDbType.Bit, Inativo, false);
            SP.Adicionar_Parametro("@tcpr_valor_hora", SqlDbType.Decimal, Valor_Hora, false);
            // Shifts in memory send their own ID. A key read by Carregar but never resolved
            // through the Turno_ getter is sent as stored, and an empty key is saved as DBNull.
            if (myTurno_Segunda != null)
                SP.Adicionar_Parametro("@tcpr_seg_turn_fkey", SqlDbType.Char, myTurno_Segunda.ID, false);
            else
                SP.Adicionar_Parametro("@tcpr_seg_turn_fkey", SqlDbType.Char, string.IsNullOrEmpty(myTcpr_seg_turn_fkey) ? (object)DBNull.Value : myTcpr_seg_turn_fkey, false);

            if (myTurno_Terca != null)
                SP.Adicionar_Parametro("@tcpr_ter_turn_fkey", SqlDbType.Char, myTurno_Terca.ID, false);
            else
                SP.Adicionar_Parametro("@tcpr_ter_turn_fkey", SqlDbType.Char, string.IsNullOrEmpty(myTcpr_ter_turn_fkey) ? (object)DBNull.Value : myTcpr_ter_turn_fkey, false);

            if (myTurno_Quarta != null)
                SP.Adicionar_Parametro("@tcpr_qua_turn_fkey", SqlDbType.Char, myTurno_Quarta.ID, false);
            else
                SP.Adicionar_Parametro("@tcpr_qua_turn_fkey", SqlDbType.Char, string.IsNullOrEmpty(myTcpr_qua_turn_fkey) ? (object)DBNull.Value : myTcpr_qua_turn_fkey, false);

            if (myTurno_Quinta != null)
                SP.Adicionar_Parametro("@tcpr_qui_turn_fkey", SqlDbType.Char, myTurno_Quinta.ID, false);
            else
                SP.Adicionar_Parametro("@tcpr_qui_turn_fkey", SqlDbType.Char, string.IsNullOrEmpty(myTcpr_qui_turn_fkey) ? (object)DBNull.Value : myTcpr_qui_turn_fkey, false);

            if (myTurno_Sexta != null)
                SP.Adicionar_Parametro("@tcpr_sex_turn_fkey", SqlDbType.Char, myTurno_Sexta.ID, false);
            else
                SP.Adicionar_Parametro("@tcpr_sex_turn_fkey", SqlDbType.Char, string.IsNullOrEmpty(myTcpr_sex_turn_fkey) ? (object)DBNull.Value : myTcpr_sex_turn_fkey, false);

            if (myTurno_Sabado != null)
                SP.Adicionar_Parametro("@tcpr_sab_turn_fkey", SqlDbType.Char, myTurno_Sabado.ID, false);
            else
                SP.Adicionar_Parametro("@tcpr_sab_turn_fkey", SqlDbType.Char, string.IsNullOrEmpty(myTcpr_sab_turn_fkey) ? (object)DBNull.Value : myTcpr_sab_turn_fkey, false);

            if (myTurno_Domingo != null)
                SP.Adicionar_Parametro("@tcpr_dom_turn_fkey", SqlDbType.Char, myTurno_Domingo.ID, false);
            else
                SP.Adicionar_Parametro("@tcpr_dom_turn_fkey", SqlDbType.Char, string.IsNullOrEmpty(myTcpr_dom_turn_fkey) ? (object)DBNull.Value : myTcpr_dom_turn_fkey, false);

            // Database errors are rethrown after passing through Erros.Traduzir_Erro, so callers
            // receive the translated exception rather than the raw one.
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Runs only after a successful execute. A blank ID is replaced by the procedure's
            // return value, e.g. Retorno_Valor 42 gives ID "42", and myCarregado marks the object
            // as loaded so it matches a freshly read row.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = SP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        /// <summary>
        /// Loads this operator by ID. It returns true when a row was found and false when none was,
        /// and on false every field keeps its previous value.
        /// </summary>
        public bool Carregar()
        {
            // A blank or whitespace-only ID is rejected with a translated
            // CampoNaoPreenchido_Exception before any database call is made.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure SP = new Stored_Procedure("sp_clsOperadores_Carregar_ID");

            SP.Adicionar_Parametro("@tcpr_pkey", SqlDbType.Char, ID, false);

            try
            {
                // Both the return value and the DataSet are requested; only the first table of the
                // DataSet is used below.
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.Return | ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first table is checked. With zero rows _Carregar_Campos is skipped, so its
            // row 0 access never runs on an empty table.
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }

            bool Retorno = (SP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The field values have already been copied into properties, so the DataSet is
            // disposed before returning.
            SP.Retorno_DataSet.Dispose();
            SP = null;
            return Retorno;
        }
        /// <summary>
        /// Copies row 0 of the first table into the properties. Callers call it only after checking
        /// that the table has at least one row, and any further rows are ignored.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["tcpr_pkey"].ToString();
            // Only Apelido is trimmed. ID and Chave_Coletor keep whatever trailing spaces the
            // columns return.
            Apelido = dsQry.Tables[0].Rows[0]["tcpr_alia"].ToString().Trim();
            // Chave_Coletor is read from column tcpr_chave.
            Chave_Coletor = dsQry.Tables[0].Rows[0]["tcpr_chave"].ToString();
            Inativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tcpr_inativo"]);

            // A DBNull hourly rate becomes 0, so a missing rate reads the same as a zero rate.
            if(!dsQry.Tables[0].Rows[0]["tcpr_valor_hora"].Equals(DBNull.Value)) 
                Valor_Hora = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["tcpr_valor_hora"]);
            else
                Valor_Hora = 0;

            // DBNull.ToString() yields an empty string, so a null shift column becomes an empty
            // key and the getter returns null. Each cached clsTurno is cleared next to its key so
            // the following read loads the shift for the new key instead of one left over from an
            // earlier row.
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
        /// Uses the same flow as Carregar but looks the operator up by Chave_Coletor, sent as
        /// VarChar. On a match, ID and every other field are overwritten from the returned row;
        /// when several rows come back, only the first is used.
        /// </summary>
        public bool Carregar_Por_Chave_Coletor()
        {
            // A blank collector key is rejected with a translated CampoNaoPreenchido_Exception
            // before any database call is made.
            if (string.IsNullOrWhiteSpace(Chave_Coletor))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Chave_Coletor"));
            }

            Stored_Procedure SP = new Stored_Procedure("sp_clsOperadores_Carregar_Por_Chave_Coletor");

            SP.Adicionar_Parametro("@Chave", SqlDbType.VarChar, Chave_Coletor, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.Return | ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // With zero rows the fields stay as they were and the method returns false.
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }

            bool Retorno = (SP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            SP.Retorno_DataSet.Dispose();
            SP = null;
            return Retorno;

        }
        /// <summary>
        /// Static lookup on the caller's connection, returning every operator row. Exceptions are
        /// not passed through Erros.Traduzir_Erro here. The DataSet is returned undisposed, so the
        /// caller owns it and must dispose it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure SP = new Stored_Procedure("sp_clsOperadores_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(SP);
            return SP.Retorno_DataSet;
        }
    }
}
