/*
 * Maps one database record to stored procedures and back. Carregar reads a row by ID and hands it
 * to _Carregar_Campos, which fills the properties and the raw key strings. Salvar writes those
 * values back, inserting when ID is blank and updating otherwise. Centro_Trabalho and the seven
 * Turno_* properties each pair a key string with a cached object: getters build and load the
 * object from the key on first access, and setters keep the key in step. Every load clears those
 * caches so stale related objects are never returned, and an insert stores the new key in ID so
 * the next Salvar updates.
 */
using System;

namespace BriveVan.Objetos
{
    /// <summary>
    /// mySessao, myConexao and myCarregado are not declared here, so they come from ClasseBase;
    /// Salvar and Carregar both run their procedures on myConexao.
    /// </summary>
    public class clsEquipamento : ClasseBase
    {
        #region Campos
        /// <summary>
        /// Codigo has a private setter and only _Carregar_Campos assigns it, so it stays unset on a
        /// new instance and after an insert until Carregar runs.
        /// </summary>
        public String Codigo { get; private set; }
        public String Nome { get; set; }
        public string Observacoes { get; set; }
        public double Custo_Hora { get; set; }
        public bool Inativo { get; set; }
        /// <summary>
        /// Saved as Int, but _Carregar_Campos reads it through Convert.ToInt16, so a stored value
        /// must fit in 16 bits to load.
        /// </summary>
        public int Tripulacao { get; set; }
        /// <summary>
        /// Starts empty so a new instance takes the insert path in Salvar; Carregar throws while it
        /// is blank or whitespace.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Key text behind Centro_Trabalho. Salvar sends this string, not the cached object, and an
        /// empty string means no related row.
        /// </summary>
        private String myOuqu_centr_id = String.Empty;
        private clsCentro_Trabalho myCentro_Trabalho = null;
        public clsCentro_Trabalho Centro_Trabalho
        {
            get
            {
                // Queries at most once per key: nothing runs while an object is cached or while
                // the key is empty. If Carregar finds no row, the object is still cached holding
                // only its ID and is returned as is.
                if (myCentro_Trabalho == null && !String.IsNullOrEmpty(myOuqu_centr_id))
                {
                    // With myConexao already open, the related object shares it and leaves it
                    // open. Otherwise it gets its own connection from the same connection string,
                    // and that connection is closed right after loading.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCentro_Trabalho = new clsCentro_Trabalho(mySessao, myConexao);
                        myCentro_Trabalho.ID = myOuqu_centr_id;
                        myCentro_Trabalho.Carregar();
                    }
                    else
                    {
                        myCentro_Trabalho = new clsCentro_Trabalho(mySessao, myConexao.String_Conexao);
                        myCentro_Trabalho.ID = myOuqu_centr_id;
                        myCentro_Trabalho.Carregar();
                        // Only the private connection made in this branch is closed; myConexao
                        // keeps whatever state it had.
                        myCentro_Trabalho.Conexao.Fechar();
                    }
                }
                return myCentro_Trabalho;
            }
            set
            {
                myCentro_Trabalho = value;
                // Assigning null empties the key, so the getter then returns null and Salvar sends
                // NULL. Assigning an object copies its ID at that moment; a later change to that
                // object's ID does not reach the key.
                myOuqu_centr_id = myCentro_Trabalho == null ? string.Empty : myCentro_Trabalho.ID;
            }
        }

        /// <summary>
        /// Key-plus-cache pair for Turno_Segunda, with the same rules as Centro_Trabalho; Salvar
        /// sends the key as Char rather than as a number.
        /// </summary>
        private string myOuqu_seg_turn_fkey = String.Empty;
        private clsTurno myTurno_Segunda = null;
        public clsTurno Turno_Segunda
        {
            get
            {
                // Same lazy load as Centro_Trabalho: shared connection when open, otherwise a
                // private one closed after Carregar.
                if (myTurno_Segunda == null && !string.IsNullOrEmpty(myOuqu_seg_turn_fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTurno_Segunda = new clsTurno(mySessao, myConexao);
                        myTurno_Segunda.ID = myOuqu_seg_turn_fkey;
                        myTurno_Segunda.Carregar();
                    }
                    else
                    {
                        myTurno_Segunda = new clsTurno(mySessao, myConexao.String_Conexao);
                        myTurno_Segunda.ID = myOuqu_seg_turn_fkey;
                        myTurno_Segunda.Carregar();
                        myTurno_Segunda.Conexao.Fechar();
                    }
                }
                return myTurno_Segunda;
            }
            set
            {
                myTurno_Segunda = value;
                // Clearing the shift with null leaves an empty key, which Salvar turns into NULL.
                myOuqu_seg_turn_fkey = myTurno_Segunda == null ? string.Empty : myTurno_Segunda.ID;
            }
        }
        /// <summary>
        /// Same key-plus-cache pair as Turno_Segunda, for Turno_Terca.
        /// </summary>
        private string myOuqu_ter_turn_fkey = String.Empty;
        private clsTurno myTurno_Terca = null;
        public clsTurno Turno_Terca
        {
            get
            {
                if (myTurno_Terca == null && !string.IsNullOrEmpty(myOuqu_ter_turn_fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTurno_Terca = new clsTurno(mySessao, myConexao);
                        myTurno_Terca.ID = myOuqu_ter_turn_fkey;
                        myTurno_Terca.Carregar();
                    }
                    else
                    {
                        myTurno_Terca = new clsTurno(mySessao, myConexao.String_Conexao);
                        myTurno_Terca.ID = myOuqu_ter_turn_fkey;
                        myTurno_Terca.Carregar();
                        myTurno_Terca.Conexao.Fechar();
                    }
                }
                return myTurno_Terca;
            }
            set
            {
                myTurno_Terca = value;
                myOuqu_ter_turn_fkey = myTurno_Terca == null ? string.Empty : myTurno_Terca.ID;
            }
        }
        /// <summary>
        /// Same key-plus-cache pair as Turno_Segunda, for Turno_Quarta.
        /// </summary>
        private string myOuqu_qua_turn_fkey = String.Empty;
        private clsTurno myTurno_Quarta = null;
        public clsTurno Turno_Quarta
        {
            get
            {
                if (myTurno_Quarta == null && !string.IsNullOrEmpty(myOuqu_qua_turn_fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTurno_Quarta = new clsTurno(mySessao, myConexao);
                        myTurno_Quarta.ID = myOuqu_qua_turn_fkey;
                        myTurno_Quarta.Carregar();
                    }
                    else
                    {
                        myTurno_Quarta = new clsTurno(mySessao, myConexao.String_Conexao);
                        myTurno_Quarta.ID = myOuqu_qua_turn_fkey;
                        myTurno_Quarta.Carregar();
                        myTurno_Quarta.Conexao.Fechar();
                    }
                }
                return myTurno_Quarta;
            }
            set
            {
                myTurno_Quarta = value;
                myOuqu_qua_turn_fkey = myTurno_Quarta == null ? string.Empty : myTurno_Quarta.ID;
            }
        }
        /// <summary>
        /// Same key-plus-cache pair as Turno_Segunda, for Turno_Quinta.
        /// </summary>
        private string myOuqu_qui_turn_fkey = String.Empty;
        private clsTurno myTurno_Quinta = null;
        public clsTurno Turno_Quinta
        {
            get
            {
                if (myTurno_Quinta == null && !string.IsNullOrEmpty(myOuqu_qui_turn_fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTurno_Quinta = new clsTurno(mySessao, myConexao);
                        myTurno_Quinta.ID = myOuqu_qui_turn_fkey;
                        myTurno_Quinta.Carregar();
                    }
                    else
                    {
                        myTurno_Quinta = new clsTurno(mySessao, myConexao.String_Conexao);
                        myTurno_Quinta.ID = myOuqu_qui_turn_fkey;
                        myTurno_Quinta.Carregar();
                        myTurno_Quinta.Conexao.Fechar();
                    }
                }
                return myTurno_Quinta;
            }
            set
            {
                myTurno_Quinta = value;
                myOuqu_qui_turn_fkey = myTurno_Quinta == null ? string.Empty : myTurno_Quinta.ID;
            }
        }
        /// <summary>
        /// Same key-plus-cache pair as Turno_Segunda, for Turno_Sexta.
        /// </summary>
        private string myOuqu_sex_turn_fkey = String.Empty;
        private clsTurno myTurno_Sexta = null;
        public clsTurno Turno_Sexta
        {
            get
            {
                if (myTurno_Sexta == null && !string.IsNullOrEmpty(myOuqu_sex_turn_fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTurno_Sexta = new clsTurno(mySessao, myConexao);
                        myTurno_Sexta.ID = myOuqu_sex_turn_fkey;
                        myTurno_Sexta.Carregar();
                    }
                    else
                    {
                        myTurno_Sexta = new clsTurno(mySessao, myConexao.String_Conexao);
                        myTurno_Sexta.ID = myOuqu_sex_turn_fkey;
                        myTurno_Sexta.Carregar();
                        myTurno_Sexta.Conexao.Fechar();
                    }
                }
                return myTurno_Sexta;
            }
            set
            {
                myTurno_Sexta = value;
                myOuqu_sex_turn_fkey = myTurno_Sexta == null ? string.Empty : myTurno_Sexta.ID;
            }
        }
        /// <summary>
        /// Same key-plus-cache pair as Turno_Segunda, for Turno_Sabado.
        /// </summary>
        private string myOuqu_sab_turn_fkey = String.Empty;
        private clsTurno myTurno_Sabado = null;
        public clsTurno Turno_Sabado
        {
            get
            {
                if (myTurno_Sabado == null && !string.IsNullOrEmpty(myOuqu_sab_turn_fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTurno_Sabado = new clsTurno(mySessao, myConexao);
                        myTurno_Sabado.ID = myOuqu_sab_turn_fkey;
                        myTurno_Sabado.Carregar();
                    }
                    else
                    {
                        myTurno_Sabado = new clsTurno(mySessao, myConexao.String_Conexao);
                        myTurno_Sabado.ID = myOuqu_sab_turn_fkey;
                        myTurno_Sabado.Carregar();
                        myTurno_Sabado.Conexao.Fechar();
                    }
                }
                return myTurno_Sabado;
            }
            set
            {
                myTurno_Sabado = value;
                myOuqu_sab_turn_fkey = myTurno_Sabado == null ? string.Empty : myTurno_Sabado.ID;
            }
        }
        /// <summary>
        /// Same key-plus-cache pair as Turno_Segunda, for Turno_Domingo.
        /// </summary>
        private string myOuqu_dom_turn_fkey = String.Empty;
        private clsTurno myTurno_Domingo = null;
        public clsTurno Turno_Domingo
        {
            get
            {
                if (myTurno_Domingo == null && !string.IsNullOrEmpty(myOuqu_dom_turn_fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTurno_Domingo = new clsTurno(mySessao, myConexao);
                        myTurno_Domingo.ID = myOuqu_dom_turn_fkey;
                        myTurno_Domingo.Carregar();
                    }
                    else
                    {
                        myTurno_Domingo = new clsTurno(mySessao, myConexao.String_Conexao);
                        myTurno_Domingo.ID = myOuqu_dom_turn_fkey;
                        myTurno_Domingo.Carregar();
                        myTurno_Domingo.Conexao.Fechar();
                    }
                }
                return myTurno_Domingo;
            }
            set
            {
                myTurno_Domingo = value;
                myOuqu_dom_turn_fkey = myTurno_Domingo == null ? string.Empty : myTurno_Domingo.ID;
            }
        }
        #endregion

        /// <summary>
        /// Each constructor passes its arguments straight to the base: the session alone, the
        /// session with a connection string, or the session with an existing connection.
        /// </summary>
        public clsEquipamento(clsSessao objSessao) : base(objSessao) { }
        public clsEquipamento(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        /// <summary>
        /// With a connection that is already open, the lazy getters reuse it instead of opening
        /// their own.
        /// </summary>
        public clsEquipamento(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }


        /// <summary>
        /// Writes every field in one stored procedure call. Related objects are sent only as their
        /// key strings, so a related object does not need to be loaded to be saved.
        /// </summary>
        public void Salvar()
        {
            EVRANO.Stored_Procedure stpQry;
            // A blank or whitespace ID selects insert, and the insert procedure reports the new
            // key through the Char(6) return parameter @chave. A non-blank ID selects update,
            // which names the row through @ouqu_pkey.
            if (string.IsNullOrWhiteSpace(ID))
            {
                stpQry = new EVRANO.Stored_Procedure("sp_clsEquipamento_Salvar_Inserir");
                stpQry.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Char, 6);
            }
            else
            {
                stpQry = new EVRANO.Stored_Procedure("sp_clsEquipamento_Salvar_Atualizar");
                stpQry.Adicionar_Parametro("@ouqu_pkey", System.Data.SqlDbType.Char, ID, false);
            }

            stpQry.Adicionar_Parametro("@ouqu_desc", System.Data.SqlDbType.VarChar, Nome, false);
            stpQry.Adicionar_Parametro("@ouqu_memo", System.Data.SqlDbType.VarChar, Observacoes, false);
            stpQry.Adicionar_Parametro("@ouqu_custo_hora", System.Data.SqlDbType.Decimal, Custo_Hora, false);
            // The key text goes through Convert.ToInt16, so "12" is sent as 12. Text that is not a
            // number, or that is outside the Int16 range, throws here, before the try block, and
            // is not translated.
            if (!String.IsNullOrWhiteSpace(myOuqu_centr_id))
                stpQry.Adicionar_Parametro("@ouqu_centr_id", System.Data.SqlDbType.Int, Convert.ToInt16(myOuqu_centr_id), false);
            else
                stpQry.Adicionar_Parametro("@ouqu_centr_id", System.Data.SqlDbType.Int, DBNull.Value, false);
            stpQry.Adicionar_Parametro("@ouqu_inativo", System.Data.SqlDbType.Bit, Inativo, false);
            stpQry.Adicionar_Parametro("@ouqu_tripulacao", System.Data.SqlDbType.Int, Tripulacao, false);
            // A shift key that is empty or whitespace (the setter stores empty when cleared) goes
            // to the procedure as SQL NULL, so that weekday ends up with no shift.
            if (!String.IsNullOrWhiteSpace(myOuqu_seg_turn_fkey))
                stpQry.Adicionar_Parametro("@ouqu_seg_turn_fkey", System.Data.SqlDbType.Char, myOuqu_seg_turn_fkey, false);
            else
                stpQry.Adicionar_Parametro("@ouqu_seg_turn_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            if (!String.IsNullOrWhiteSpace(myOuqu_ter_turn_fkey))
                stpQry.Adicionar_Parametro("@ouqu_ter_turn_fkey", System.Data.SqlDbType.Char, myOuqu_ter_turn_fkey, false);
            else
                stpQry.Adicionar_Parametro("@ouqu_ter_turn_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            if (!String.IsNullOrWhiteSpace(myOuqu_qua_turn_fkey))
                stpQry.Adicionar_Parametro("@ouqu_qua_turn_fkey", System.Data.SqlDbType.Char, myOuqu_qua_turn_fkey, false);
            else
                stpQry.Adicionar_Parametro("@ouqu_qua_turn_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            if (!String.IsNullOrWhiteSpace(myOuqu_qui_turn_fkey))
                stpQry.Adicionar_Parametro("@ouqu_qui_turn_fkey", System.Data.SqlDbType.Char, myOuqu_qui_turn_fkey, false);
            else
                stpQry.Adicionar_Parametro("@ouqu_qui_turn_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            if (!String.IsNullOrWhiteSpace(myOuqu_sex_turn_fkey))
                stpQry.Adicionar_Parametro("@ouqu_sex_turn_fkey", System.Data.SqlDbType.Char, myOuqu_sex_turn_fkey, false);
            else
                stpQry.Adicionar_Parametro("@ouqu_sex_turn_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            if (!String.IsNullOrWhiteSpace(myOuqu_sab_turn_fkey))
                stpQry.Adicionar_Parametro("@ouqu_sab_turn_fkey", System.Data.SqlDbType.Char, myOuqu_sab_turn_fkey, false);
            else
                stpQry.Adicionar_Parametro("@ouqu_sab_turn_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            if (!String.IsNullOrWhiteSpace(myOuqu_dom_turn_fkey))
                stpQry.Adicionar_Parametro("@ouqu_dom_turn_fkey", System.Data.SqlDbType.Char, myOuqu_dom_turn_fkey, false);
            else
                stpQry.Adicionar_Parametro("@ouqu_dom_turn_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);


            // A failure in the procedure is rethrown as the translated error. ID is not changed,
            // so calling Salvar again takes the same insert or update path.
            try
            {
                myConexao.Executar_Stored_Procedure(stpQry);
            }
            catch (Exception Erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Erro);
            }

            // ID can still be blank here only on the insert path. The returned key becomes ID and
            // the instance is marked loaded, but Codigo and any values the procedure may have
            // computed are not read back.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = stpQry.Retorno_Valor.ToString();
                myCarregado = true;
            }

        }

        /// <summary>
        /// Fetches one row by ID and returns whether it exists. A missing row is reported as false
        /// rather than as an exception, and in that case the instance keeps its current values.
        /// </summary>
        public bool Carregar()
        {
            // Blank or whitespace ID is refused before any query runs, wrapped in the same
            // translated error as a database failure.
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure stpQry = new EVRANO.Stored_Procedure("sp_EVRANO_clsEquipamento_Carregar_ID");

            stpQry.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, ID, false);
            try
            {
                // Results come back as a DataSet; the first table's row count decides both whether
                // fields are copied and what the method returns.
                myConexao.Carregar_Stored_Procedure(stpQry, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception Erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Erro);
            }

            // With zero rows, nothing is overwritten, including the cached related objects.
            if (stpQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(stpQry.Retorno_DataSet);
            }

            // The count is read before the DataSet is disposed, because the DataSet is released
            // here and not used afterwards.
            bool bRet = stpQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            stpQry.Retorno_DataSet.Dispose();
            stpQry = null;

            return bRet;
        }


        /// <summary>
        /// Reads only row 0 of the first table, so any further rows are ignored. It marks the
        /// instance loaded before copying, and it is called only after Carregar has confirmed that
        /// a row exists.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;
            // String columns pass through ToString, so a NULL column becomes an empty string
            // rather than throwing.
            ID = dsQry.Tables[0].Rows[0]["ouqu_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["ouqu_code"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["ouqu_desc"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["ouqu_memo"].ToString();
            // Unlike the string columns, these conversions throw on a NULL column, so custo_hora,
            // inativo and tripulacao must hold values for the load to finish.
            Custo_Hora = Convert.ToDouble(dsQry.Tables[0].Rows[0]["ouqu_custo_hora"]);
            Inativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["ouqu_inativo"]);
            Tripulacao = Convert.ToInt16(dsQry.Tables[0].Rows[0]["ouqu_tripulacao"]);
            // A NULL key column arrives as an empty string, which the getter treats as no related
            // object and Salvar sends back as NULL.
            myOuqu_centr_id = dsQry.Tables[0].Rows[0]["ouqu_centr_id"].ToString();
            // Dropping the cached object makes the next Centro_Trabalho get reload from the key
            // just read, rather than return an object loaded for an earlier record.
            myCentro_Trabalho = null;

            // Each shift key is paired with clearing its cache, for the same reason as
            // Centro_Trabalho; changing one line of a pair without the other lets a getter return
            // an object for the wrong key.
            myOuqu_seg_turn_fkey = dsQry.Tables[0].Rows[0]["ouqu_seg_turn_fkey"].ToString();
            myTurno_Segunda = null;
            myOuqu_ter_turn_fkey = dsQry.Tables[0].Rows[0]["ouqu_ter_turn_fkey"].ToString();
            myTurno_Terca = null;
            myOuqu_qua_turn_fkey = dsQry.Tables[0].Rows[0]["ouqu_qua_turn_fkey"].ToString();
            myTurno_Quarta = null;
            myOuqu_qui_turn_fkey = dsQry.Tables[0].Rows[0]["ouqu_qui_turn_fkey"].ToString();
            myTurno_Quinta = null;
            myOuqu_sex_turn_fkey = dsQry.Tables[0].Rows[0]["ouqu_sex_turn_fkey"].ToString();
            myTurno_Sexta = null;
            myOuqu_sab_turn_fkey = dsQry.Tables[0].Rows[0]["ouqu_sab_turn_fkey"].ToString();
            myTurno_Sabado = null;
            myOuqu_dom_turn_fkey = dsQry.Tables[0].Rows[0]["ouqu_dom_turn_fkey"].ToString();
            // After this line, all eight related properties are unloaded and will query on their
            // next access if their key is not empty.
            myTurno_Domingo = null;
        }
    }
}
