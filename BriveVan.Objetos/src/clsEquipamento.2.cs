/*
 * Maps one equipment row to an object that is read and written only through stored procedures on
 * the connection held by ClasseBase. Carregar runs the load procedure by ID and, when a row comes
 * back, _Carregar_Campos copies its columns into the properties. The work centre and the seven
 * weekday shifts are kept as bare keys, and any cached objects for them are cleared. The
 * Centro_Trabalho and Turno_* getters turn a key into a loaded object on first read, reusing the
 * open connection or opening one from its string. Salvar chooses insert or update by whether ID is
 * blank, and after an insert it takes the new key from the return parameter.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;

using Acesso;
using Atmos.Objetos;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Relies on ClasseBase for mySessao, myConexao and myCarregado; myCarregado is set true when
    /// fields are copied from a row and when an insert succeeds.
    /// </summary>
    public class clsEquipamento : ClasseBase
    {
        #region "Propriedades"

        /// <summary>
        /// A blank or whitespace ID means the record has no row yet, so Salvar inserts; Carregar
        /// refuses to run and throws the translated CampoNaoPreenchido_Exception.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Key of the work centre as read from the row or set through Centro_Trabalho. It becomes
        /// empty when the property is set to null, which the getter treats as no related record.
        /// </summary>
        string myOuqu_centr_id = string.Empty;
        /// <summary>
        /// Cached work centre. It stays null until Centro_Trabalho is read with a non-empty key,
        /// and _Carregar_Campos resets it so a reload does not keep an object for the old key.
        /// </summary>
        clsCentro_Trabalho myCentro_Trabalho = null;

        /// <summary>
        /// Each weekday has a key string and a cached shift object. The object stays null until its
        /// property is first read, and Salvar writes the object's ID when it exists, else the key.
        /// </summary>
        string myOuqu_seg_turn_fkey = string.Empty;
        clsTurno myTurno_Segunda = null;
        string myOuqu_ter_turn_fkey = string.Empty;
        clsTurno myTurno_Terca = null;
        string myOuqu_qua_turn_fkey = string.Empty;
        clsTurno myTurno_Quarta = null;
        string myOuqu_qui_turn_fkey = string.Empty;
        clsTurno myTurno_Quinta = null;
        string myOuqu_sex_turn_fkey = string.Empty;
        clsTurno myTurno_Sexta = null;
        string myOuqu_sab_turn_fkey = string.Empty;
        clsTurno myTurno_Sabado = null;
        string myOuqu_dom_turn_fkey = string.Empty;
        clsTurno myTurno_Domingo = null;

        /// <summary>
        /// Only _Carregar_Campos sets this, from the ouqu_code column, and Salvar never sends it.
        /// </summary>
        public string Codigo { get; private set; }

        public string Nome { get; set; }

        public string Observacoes { get; set; }

        /// <summary>
        /// Sent by Salvar as SqlDbType.Decimal and read back with Convert.ToDecimal.
        /// </summary>
        public decimal Custo_Hora { get; set; }

        public bool Inativo { get; set; }

        /// <summary>
        /// Lazy load: the first read with a non-empty key builds and loads the record, and every
        /// later read returns that cached object without a query.
        /// </summary>
        public clsCentro_Trabalho Centro_Trabalho
        {
            get
            {
                // Once an object is cached, including one given through the setter, the database
                // is not consulted again until _Carregar_Campos clears it.
                if (myCentro_Trabalho == null)
                {
                    // An empty key means no related record, so the getter returns null and runs no
                    // query.
                    if (myOuqu_centr_id != string.Empty)
                    {
                        // With the shared connection already open, the child reuses it and leaves
                        // it open. Otherwise the child gets its own connection from the connection
                        // string, and that connection is closed straight after loading.
                        if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            myCentro_Trabalho = new clsCentro_Trabalho(mySessao, myConexao);
                            myCentro_Trabalho.ID = myOuqu_centr_id;
                            // The bool that Carregar returns is not looked at here.
                            myCentro_Trabalho.Carregar();
                        }
                        else
                        {
                            myCentro_Trabalho = new clsCentro_Trabalho(mySessao, myConexao.String_Conexao);
                            myCentro_Trabalho.ID = myOuqu_centr_id;
                            myCentro_Trabalho.Carregar();
                            // Closes only the child's own connection; myConexao itself is not
                            // touched.
                            myCentro_Trabalho.Conexao.Fechar();
                        }
                    }
                }
                return myCentro_Trabalho;
            }
            set
            {
                myCentro_Trabalho = value;
                // Assigning null clears the key as well, which makes Salvar send DBNull for
                // @ouqu_centr_id; assigning a centre whose ID is "12" stores "12", which Salvar
                // sends as 12.
                myOuqu_centr_id = myCentro_Trabalho?.ID ?? string.Empty;
            }
        }

        /// <summary>
        /// Sent as SqlDbType.Int by Salvar, but read back by _Carregar_Campos through
        /// Convert.ToInt16.
        /// </summary>
        public int Tripulacao { get; set; }

        /// <summary>
        /// Uses the same lazy pattern as Centro_Trabalho, keyed by myOuqu_seg_turn_fkey and cached
        /// in myTurno_Segunda; each of the other six weekday properties repeats it with its own key
        /// and cache fields.
        /// </summary>
        public clsTurno Turno_Segunda
        {
            get
            {
                if (myTurno_Segunda == null)
                {
                    if (myOuqu_seg_turn_fkey != string.Empty)
                    {
                        // Open-connection branch: the shift shares myConexao, whose state is left
                        // as it was.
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
                            // Closes only the connection that this branch created for the shift.
                            myTurno_Segunda.Conexao.Fechar();
                        }
                    }
                }
                return myTurno_Segunda;
            }
            set
            {
                myTurno_Segunda = value;
                // Keeps the key in step with the assigned shift. Salvar sends the shift object's
                // ID when it exists, else this key.
                myOuqu_seg_turn_fkey = myTurno_Segunda?.ID ?? string.Empty;
            }
        }
        /// <summary>
        /// Same lazy load as Turno_Segunda, over myOuqu_ter_turn_fkey and myTurno_Terca.
        /// </summary>
        public clsTurno Turno_Terca
        {
            get
            {
                if (myTurno_Terca == null)
                {
                    if (myOuqu_ter_turn_fkey != string.Empty)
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
                }
                return myTurno_Terca;
            }
            set
            {
                myTurno_Terca = value;
                // Null clears the key, so Salvar then sends DBNull for @ouqu_ter_turn_fkey.
                myOuqu_ter_turn_fkey = myTurno_Terca?.ID ?? string.Empty;
            }
        }
        /// <summary>
        /// Same lazy load, over myOuqu_qua_turn_fkey and myTurno_Quarta.
        /// </summary>
        public clsTurno Turno_Quarta
        {
            get
            {
                if (myTurno_Quarta == null)
                {
                    if (myOuqu_qua_turn_fkey != string.Empty)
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
                }
                return myTurno_Quarta;
            }
            set
            {
                myTurno_Quarta = value;
                myOuqu_qua_turn_fkey = myTurno_Quarta?.ID ?? string.Empty;
            }
        }
        /// <summary>
        /// Same lazy load, over myOuqu_qui_turn_fkey and myTurno_Quinta.
        /// </summary>
        public clsTurno Turno_Quinta
        {
            get
            {
                if (myTurno_Quinta == null)
                {
                    if (myOuqu_qui_turn_fkey != string.Empty)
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
                }
                return myTurno_Quinta;
            }
            set
            {
                myTurno_Quinta = value;
                myOuqu_qui_turn_fkey = myTurno_Quinta?.ID ?? string.Empty;
            }
        }

        /// <summary>
        /// Same lazy load, over myOuqu_sex_turn_fkey and myTurno_Sexta.
        /// </summary>
        public clsTurno Turno_Sexta
        {
            get
            {
                if (myTurno_Sexta == null)
                {
                    if (myOuqu_sex_turn_fkey != string.Empty)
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
                }
                return myTurno_Sexta;
            }
            set
            {
                myTurno_Sexta = value;
                myOuqu_sex_turn_fkey = myTurno_Sexta?.ID ?? string.Empty;
            }
        }
        /// <summary>
        /// Same lazy load, over myOuqu_sab_turn_fkey and myTurno_Sabado.
        /// </summary>
        public clsTurno Turno_Sabado
        {
            get
            {
                if (myTurno_Sabado == null)
                {
                    if (myOuqu_sab_turn_fkey != string.Empty)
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
                }
                return myTurno_Sabado;
            }
            set
            {
                myTurno_Sabado = value;
                myOuqu_sab_turn_fkey = myTurno_Sabado?.ID ?? string.Empty;
            }
        }

        /// <summary>
        /// Same lazy load, over myOuqu_dom_turn_fkey and myTurno_Domingo.
        /// </summary>
        public clsTurno Turno_Domingo
        {
            get
            {
                if (myTurno_Domingo == null)
                {
                    if (myOuqu_dom_turn_fkey != string.Empty)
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
                }
                return myTurno_Domingo;
            }
            set
            {
                myTurno_Domingo = value;
                myOuqu_dom_turn_fkey = myTurno_Domingo?.ID ?? string.Empty;
            }
        }
        #endregion

        public clsEquipamento(clsSessao objSessao) : base(objSessao)
        { }

        public clsEquipamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        public clsEquipamento(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }

        /// <summary>
        /// Builds a single stored procedure call carrying every column except Codigo and runs it on
        /// myConexao. The procedure name and the key parameter depend on whether ID is blank.
        /// </summary>
        public void Salvar()
        {
            CALTARIX.Stored_Procedure stpSP;
            if (string.IsNullOrWhiteSpace(ID))
            {
                // Insert path: @chave is a six-character Char return parameter, and its value
                // becomes ID once the call succeeds.
                stpSP = new CALTARIX.Stored_Procedure("sp_clsEquipamento_Salvar_Inserir");
                stpSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Char, 6);
            }
            else
            {
                stpSP = new CALTARIX.Stored_Procedure("sp_clsEquipamento_Salvar_Atualizar");
                // Update path: the existing ID picks the row through @ouqu_pkey.
                stpSP.Adicionar_Parametro("@ouqu_pkey", System.Data.SqlDbType.Char, ID, false);
            }
            stpSP.Adicionar_Parametro("@ouqu_desc", System.Data.SqlDbType.VarChar, Nome, false);
            stpSP.Adicionar_Parametro("@ouqu_memo", System.Data.SqlDbType.VarChar, Observacoes, false);
            stpSP.Adicionar_Parametro("@ouqu_custo_hora", System.Data.SqlDbType.Decimal, Custo_Hora, false);
            // A blank key goes out as DBNull. Otherwise the key text is parsed with
            // Convert.ToInt16, so "7" becomes 7, and a key that is not a number throws
            // FormatException before any database call.
            if (!string.IsNullOrWhiteSpace(myOuqu_centr_id))
                stpSP.Adicionar_Parametro("@ouqu_centr_id", System.Data.SqlDbType.Int, System.Convert.ToInt16(myOuqu_centr_id), false);
            else
                stpSP.Adicionar_Parametro("@ouqu_centr_id", System.Data.SqlDbType.Int, System.DBNull.Value, false);
            stpSP.Adicionar_Parametro("@ouqu_inativo", System.Data.SqlDbType.Bit, Inativo, false);
            stpSP.Adicionar_Parametro("@ouqu_tripulacao", System.Data.SqlDbType.Int, Tripulacao, false);

            // A shift object's ID is sent when it exists. A shift that was loaded by key but never
            // read through its property still has a null object, so its stored key is sent.
            if (myTurno_Segunda != null || !string.IsNullOrEmpty(myOuqu_seg_turn_fkey))
                stpSP.Adicionar_Parametro("@ouqu_seg_turn_fkey", System.Data.SqlDbType.Char, myTurno_Segunda?.ID ?? myOuqu_seg_turn_fkey, false);
            else
                stpSP.Adicionar_Parametro("@ouqu_seg_turn_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false);

            // For example, a row loaded with a Tuesday key whose Turno_Terca was never read sends
            // that key. After Turno_Terca = null, both the object and the key are empty, so DBNull
            // is sent.
            if (myTurno_Terca != null || !string.IsNullOrEmpty(myOuqu_ter_turn_fkey))
                stpSP.Adicionar_Parametro("@ouqu_ter_turn_fkey", System.Data.SqlDbType.Char, myTurno_Terca?.ID ?? myOuqu_ter_turn_fkey, false);
            else
                stpSP.Adicionar_Parametro("@ouqu_ter_turn_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false);

            if (myTurno_Quarta != null || !string.IsNullOrEmpty(myOuqu_qua_turn_fkey))
                stpSP.Adicionar_Parametro("@ouqu_qua_turn_fkey", System.Data.SqlDbType.Char, myTurno_Quarta?.ID ?? myOuqu_qua_turn_fkey, false);
            else
                stpSP.Adicionar_Parametro("@ouqu_qua_turn_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false);

            if (myTurno_Quinta != null || !string.IsNullOrEmpty(myOuqu_qui_turn_fkey))
                stpSP.Adicionar_Parametro("@ouqu_qui_turn_fkey", System.Data.SqlDbType.Char, myTurno_Quinta?.ID ?? myOuqu_qui_turn_fkey, false);
            else
                stpSP.Adicionar_Parametro("@ouqu_qui_turn_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false);

            if (myTurno_Sexta != null || !string.IsNullOrEmpty(myOuqu_sex_turn_fkey))
                stpSP.Adicionar_Parametro("@ouqu_sex_turn_fkey", System.Data.SqlDbType.Char, myTurno_Sexta?.ID ?? myOuqu_sex_turn_fkey, false);
            else
                stpSP.Adicionar_Parametro("@ouqu_sex_turn_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false);

            if (myTurno_Sabado != null || !string.IsNullOrEmpty(myOuqu_sab_turn_fkey))
                stpSP.Adicionar_Parametro("@ouqu_sab_turn_fkey", System.Data.SqlDbType.Char, myTurno_Sabado?.ID ?? myOuqu_sab_turn_fkey, false);
            else
                stpSP.Adicionar_Parametro("@ouqu_sab_turn_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false);

            // All seven weekday parameters are added on every call, each holding either a key or
            // DBNull.
            if (myTurno_Domingo != null || !string.IsNullOrEmpty(myOuqu_dom_turn_fkey))
                stpSP.Adicionar_Parametro("@ouqu_dom_turn_fkey", System.Data.SqlDbType.Char, myTurno_Domingo?.ID ?? myOuqu_dom_turn_fkey, false);
            else
                stpSP.Adicionar_Parametro("@ouqu_dom_turn_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false);

            // Any failure is rethrown as whatever Erros.Traduzir_Erro returns, and the ID
            // assignment below never runs. A failed insert therefore leaves ID blank, and calling
            // Salvar again tries the insert again.
            try
            {
                myConexao.Executar_Stored_Procedure(stpSP);
            }
            catch (Exception fEx)
            {
                throw Erros.Traduzir_Erro(fEx);
            }

            // ID can still be blank here only on the insert path, so the return parameter is read
            // only then; an update leaves ID and myCarregado as they were.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = stpSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true when a row was found and copied in, and false when the procedure returned
        /// no rows; in the false case every property keeps its previous value.
        /// </summary>
        public bool Carregar()
        {
            // The key is checked before any database work, so no query runs without it.
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            CALTARIX.Stored_Procedure stpSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEquipamento_Carregar_ID");
            stpSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, ID, false);

            try
            {
                // Asks for a DataSet result, of which only the first table and its first row are
                // used.
                myConexao.Carregar_Stored_Procedure(stpSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception fErro)
            {
                throw Erros.Traduzir_Erro(fErro);
            }

            if (stpSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(stpSP.Retorno_DataSet);
            }

            bool Retorno = stpSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed after its row count is taken, so _Carregar_Campos must copy
            // values out rather than keep references to rows.
            stpSP.Retorno_DataSet.Dispose();
            stpSP = null;
            return Retorno;
        }

        /// <summary>
        /// Assumes Tables[0] has at least one row, which Carregar checks before calling it.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            // ID is rewritten from the row's ouqu_pkey, so afterwards it holds the key as the
            // database returns it.
            ID = dsQry.Tables[0].Rows[0]["ouqu_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["ouqu_code"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["ouqu_desc"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["ouqu_memo"].ToString();
            // Convert.ToDecimal, ToBoolean and ToInt16 throw on a DBNull column, whereas ToString
            // on DBNull yields an empty string.
            Custo_Hora = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ouqu_custo_hora"]);
            Inativo = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["ouqu_inativo"]);
            Tripulacao = System.Convert.ToInt16(dsQry.Tables[0].Rows[0]["ouqu_tripulacao"]);
            // A NULL ouqu_centr_id turns into an empty string through ToString, which the getter
            // treats as no work centre.
            myOuqu_centr_id = dsQry.Tables[0].Rows[0]["ouqu_centr_id"].ToString();
            // Clears the cached centre so that the next read of Centro_Trabalho loads the record
            // for the new key.
            myCentro_Trabalho = null;
            
            // Each weekday key is stored and its cached shift cleared, so the shift getters reload
            // lazily. NULL columns become empty keys, and for those the getters load nothing.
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
            myTurno_Domingo = null;
        }
    }
}
