/*
 * Holds one record stored in ouqu_* columns. Carregar reads it by ID through a stored procedure,
 * and Salvar writes it back through an insert or an update procedure, chosen by whether ID is
 * blank. The Centro_Trabalho link and the seven clsTurno links are each kept as a key string plus
 * a cached object. Carregar fills the keys and clears the caches, each getter loads its object on
 * first read, and each setter replaces object and key together. Salvar sends only the keys, never
 * the cached objects, so what is saved is whatever key Carregar or a setter last left behind.
 */
using CALTARIX;
using System;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsEquipamento : ClasseBase
    {
        #region VARIAVEIS
        /// <summary>
        /// Blank means the record is not yet stored: Salvar uses this to pick the insert procedure,
        /// then fills ID from the key the insert returns.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Filled only by _Carregar_Campos from ouqu_code; Salvar never sends it, so after an
        /// insert it stays unset until Carregar runs.
        /// </summary>
        public string Codigo { get; private set; }
        public string Nome { get; set; }
        public string Observacoes { get; set; }
        public decimal Custo_Hora { get; set; }
        public bool Inativo { get; set; }
        public int Tripulacao { get; set; }
        #endregion

        #region PROPRIEDADES
        public clsCentro_Trabalho Centro_Trabalho
        {
            // Loads only when nothing is cached and the key is not empty. A key read back as empty
            // (a NULL column) keeps returning null without running any query.
            get
            {
                if (myCentro_Trabalho == null && myOuqu_centr_id != string.Empty)
                {
                    // With this object's connection already open, the child reuses it. Otherwise
                    // the child opens its own from the same connection string and closes it right
                    // after loading, so the getter leaves no extra connection open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCentro_Trabalho = new clsCentro_Trabalho(mySessao, myConexao);
                        myCentro_Trabalho.ID = myOuqu_centr_id;
                        // If no row matches the key, Carregar returns false and the child is still
                        // cached with only its ID set. Later reads return that same object without
                        // querying again.
                        myCentro_Trabalho.Carregar();
                    }
                    else
                    {
                        myCentro_Trabalho = new clsCentro_Trabalho(mySessao, myConexao.String_Conexao);
                        myCentro_Trabalho.ID = myOuqu_centr_id;
                        myCentro_Trabalho.Carregar();
                        myCentro_Trabalho.Conexao.Fechar();
                    }
                }
                return myCentro_Trabalho;
            }
            set
            {
                // Keeps the key in step with the object: assigning null empties the key, so the
                // getter then returns null and Salvar writes NULL for this link.
                myCentro_Trabalho = value;
                myOuqu_centr_id = myCentro_Trabalho?.ID ?? string.Empty;
            }
        }
        /// <summary>
        /// Cache for Centro_Trabalho; null means either not yet loaded or no link.
        /// </summary>
        private clsCentro_Trabalho myCentro_Trabalho;
        /// <summary>
        /// Same lazy load as Centro_Trabalho, driven by myOuqu_seg_turn_fkey. The six clsTurno
        /// properties below repeat it, each with its own key and cache, so a change to the loading
        /// rule has to be made in all eight getters.
        /// </summary>
        public clsTurno Turno_Segunda
        {
            get
            {
                if (myTurno_Segunda == null && myOuqu_seg_turn_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                myOuqu_seg_turn_fkey = myTurno_Segunda?.ID ?? string.Empty;
            }
        }
        private clsTurno myTurno_Segunda;
        /// <summary>
        /// Driven by myOuqu_ter_turn_fkey and cached in myTurno_Terca.
        /// </summary>
        public clsTurno Turno_Terca
        {
            get
            {
                if (myTurno_Terca == null && myOuqu_ter_turn_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                myOuqu_ter_turn_fkey = myTurno_Terca?.ID ?? string.Empty;
            }
        }
        private clsTurno myTurno_Terca;
        /// <summary>
        /// Driven by myOuqu_qua_turn_fkey and cached in myTurno_Quarta.
        /// </summary>
        public clsTurno Turno_Quarta
        {
            get
            {
                if (myTurno_Quarta == null && myOuqu_qua_turn_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                myOuqu_qua_turn_fkey = myTurno_Quarta?.ID ?? string.Empty;
            }
        }
        private clsTurno myTurno_Quarta;
        /// <summary>
        /// Driven by myOuqu_qui_turn_fkey and cached in myTurno_Quinta.
        /// </summary>
        public clsTurno Turno_Quinta
        {
            get
            {
                if (myTurno_Quinta == null && myOuqu_qui_turn_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                myOuqu_qui_turn_fkey = myTurno_Quinta?.ID ?? string.Empty;
            }
        }
        private clsTurno myTurno_Quinta;
        /// <summary>
        /// Driven by myOuqu_sex_turn_fkey and cached in myTurno_Sexta.
        /// </summary>
        public clsTurno Turno_Sexta
        {
            get
            {
                if (myTurno_Sexta == null && myOuqu_sex_turn_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                myOuqu_sex_turn_fkey = myTurno_Sexta?.ID ?? string.Empty;
            }
        }
        private clsTurno myTurno_Sexta;
        /// <summary>
        /// Driven by myOuqu_sab_turn_fkey and cached in myTurno_Sabado.
        /// </summary>
        public clsTurno Turno_Sabado
        {
            get
            {
                if (myTurno_Sabado == null && myOuqu_sab_turn_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                myOuqu_sab_turn_fkey = myTurno_Sabado?.ID ?? string.Empty;
            }
        }
        private clsTurno myTurno_Sabado;
        /// <summary>
        /// Driven by myOuqu_dom_turn_fkey and cached in myTurno_Domingo.
        /// </summary>
        public clsTurno Turno_Domingo
        {
            get
            {
                if (myTurno_Domingo == null && myOuqu_dom_turn_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                myOuqu_dom_turn_fkey = myTurno_Domingo?.ID ?? string.Empty;
            }
        }
        private clsTurno myTurno_Domingo;
        #endregion

        #region VARIAVEIS
        /// <summary>
        /// Link keys as text, never null: they start empty, are filled from DataRow values (where
        /// DBNull turns into an empty string), and are emptied by the setters when given null. The
        /// empty string is the single "no link" value the getters test for.
        /// </summary>
        private string myOuqu_centr_id = string.Empty;
        private string myOuqu_seg_turn_fkey = string.Empty;
        private string myOuqu_ter_turn_fkey = string.Empty;
        private string myOuqu_qua_turn_fkey = string.Empty;
        private string myOuqu_qui_turn_fkey = string.Empty;
        private string myOuqu_sex_turn_fkey = string.Empty;
        private string myOuqu_sab_turn_fkey = string.Empty;
        private string myOuqu_dom_turn_fkey = string.Empty;
        #endregion

        #region CONTRUTORES
        public clsEquipamento() : base((clsSessao)null) { }
        public clsEquipamento(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsEquipamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Shares the caller's connection; while it is open, the getters load related records over
        /// it instead of opening their own.
        /// </summary>
        public clsEquipamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region METODOS PUBLICOS
        public void Salvar()
        {
            Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsEquipamento_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 6);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsEquipamento_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, ID, false);
            }

            objSP.Adicionar_Parametro("@ouqu_desc", SqlDbType.VarChar, Nome, false);
            objSP.Adicionar_Parametro("@ouqu_memo", SqlDbType.VarChar, Observacoes, false);
            objSP.Adicionar_Parametro("@ouqu_custo_hora", SqlDbType.Decimal, Custo_Hora, false);

            // An empty work-centre key is sent as DBNull, so the column is stored as NULL. A
            // non-empty key must be numeric text within Int16 range (for example "12" becomes 12);
            // otherwise Convert.ToInt16 throws before the procedure runs.
            if (!string.IsNullOrWhiteSpace(myOuqu_centr_id))
            {
                objSP.Adicionar_Parametro("@ouqu_centr_id", SqlDbType.Int, Convert.ToInt16(myOuqu_centr_id), false);
            }
            else
            {
                objSP.Adicionar_Parametro("@ouqu_centr_id", SqlDbType.Int, DBNull.Value, false);
            }

            objSP.Adicionar_Parametro("@ouqu_inativo", SqlDbType.Bit, Inativo, false);
            objSP.Adicionar_Parametro("@ouqu_tripulacao", SqlDbType.Int, Tripulacao, false);

            // Each clsTurno key follows the same rule: blank or whitespace is sent as NULL, and
            // anything else goes as Char text. A NULL read back by Carregar becomes an empty key,
            // so a cleared link stays cleared through a save-and-load round trip.
            if (!string.IsNullOrWhiteSpace(myOuqu_seg_turn_fkey))
            {
                objSP.Adicionar_Parametro("@ouqu_seg_turn_fkey", SqlDbType.Char, myOuqu_seg_turn_fkey, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@ouqu_seg_turn_fkey", SqlDbType.Char, DBNull.Value, false);
            }

            if (!string.IsNullOrWhiteSpace(myOuqu_ter_turn_fkey))
            {
                objSP.Adicionar_Parametro("@ouqu_ter_turn_fkey", SqlDbType.Char, myOuqu_ter_turn_fkey, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@ouqu_ter_turn_fkey", SqlDbType.Char, DBNull.Value, false);
            }

            if (!string.IsNullOrWhiteSpace(myOuqu_qua_turn_fkey))
            {
                objSP.Adicionar_Parametro("@ouqu_qua_turn_fkey", SqlDbType.Char, myOuqu_qua_turn_fkey, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@ouqu_qua_turn_fkey", SqlDbType.Char, DBNull.Value, false);
            }

            if (!string.IsNullOrWhiteSpace(myOuqu_qui_turn_fkey))
            {
                objSP.Adicionar_Parametro("@ouqu_qui_turn_fkey", SqlDbType.Char, myOuqu_qui_turn_fkey, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@ouqu_qui_turn_fkey", SqlDbType.Char, DBNull.Value, false);
            }

            if (!string.IsNullOrWhiteSpace(myOuqu_sex_turn_fkey))
            {
                objSP.Adicionar_Parametro("@ouqu_sex_turn_fkey", SqlDbType.Char, myOuqu_sex_turn_fkey, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@ouqu_sex_turn_fkey", SqlDbType.Char, DBNull.Value, false);
            }

            if (!string.IsNullOrWhiteSpace(myOuqu_sab_turn_fkey))
            {
                objSP.Adicionar_Parametro("@ouqu_sab_turn_fkey", SqlDbType.Char, myOuqu_sab_turn_fkey, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@ouqu_sab_turn_fkey", SqlDbType.Char, DBNull.Value, false);
            }

            if (!string.IsNullOrWhiteSpace(myOuqu_dom_turn_fkey))
            {
                objSP.Adicionar_Parametro("@ouqu_dom_turn_fkey", SqlDbType.Char, myOuqu_dom_turn_fkey, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@ouqu_dom_turn_fkey", SqlDbType.Char, DBNull.Value, false);
            }

            // Any failure is rethrown as the translated error. ID is left as it was, so after a
            // failed insert the next Salvar tries the insert again.
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            // ID is still blank here only on the insert path, since nothing above assigns it. Only
            // then is the returned key copied in, which makes the next Salvar an update. Codigo
            // and the cached links are not refreshed.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Loads by ID and returns whether a row was found. With no row, it returns false and
        /// leaves every field as it was; when several rows come back, only the first is read.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                // A blank ID fails before any database call.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var objSP = new Stored_Procedure("sp_EVRANO_clsEquipamento_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Data_Set);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            // Only the first table of the DataSet is consulted.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool existeEquipamento = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed once the count is taken, so _Carregar_Campos must already
            // have copied every value it needs.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return existeEquipamento;
        }
        #endregion

        #region METODOS PRIVADOS
        /// <summary>
        /// Copies the first row into the fields. ouqu_custo_hora, ouqu_inativo and ouqu_tripulacao
        /// pass through Convert, so a NULL in any of them throws, and ouqu_tripulacao must also fit
        /// in Int16. Text columns that are NULL become empty strings.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["ouqu_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["ouqu_code"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["ouqu_desc"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["ouqu_memo"].ToString();
            Custo_Hora = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ouqu_custo_hora"]);
            Inativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["ouqu_inativo"]);
            Tripulacao = Convert.ToInt16(dsQry.Tables[0].Rows[0]["ouqu_tripulacao"]);

            // Each key is replaced and its cached object dropped. Without the reset, a getter
            // would keep returning the object for the old key; the next read now loads the one
            // matching the new key.
            myOuqu_centr_id = dsQry.Tables[0].Rows[0]["ouqu_centr_id"].ToString();
            myCentro_Trabalho = null;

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
        #endregion
    }
}
