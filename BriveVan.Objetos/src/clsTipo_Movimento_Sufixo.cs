/*
 * Maps one movement-type suffix row to an object and saves, loads and deletes it through stored
 * procedures on the connection inherited from ClasseBase. The row's key to its owning
 * clsTipo_Movimento is kept as a string field. The Tipo_Movimento property turns that key into a
 * loaded object on first read and caches it. Salvar inserts when ID is blank and then takes the
 * new ID from the procedure's return value; otherwise it updates. Carregar needs ID set first; it
 * fills the fields from the returned row and clears the cached owner so the next read follows the
 * new key.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsTipo_Movimento_Sufixo : ClasseBase
    {

        #region Propriedades Privadas

        /// <summary>
        /// Key of the owning movement type; Salvar sends this on insert, and it holds the link even
        /// while myTipo_Movimento is still null.
        /// </summary>
        private String myMttsf_moty_fkey = String.Empty;
        /// <summary>
        /// Cache filled lazily by the Tipo_Movimento getter; null means not loaded yet, not
        /// necessarily no owner.
        /// </summary>
        private clsTipo_Movimento myTipo_Movimento = null;

        #endregion

        #region Propriedades Publicas

        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                // Loads at most once per cached value: an existing object is returned as is, and a
                // blank key returns null without any database call.
                if (myTipo_Movimento == null && !this.myMttsf_moty_fkey.IsNullOrWhiteSpace())
                {
                    // When this object's connection is already open, the owner shares it and its
                    // lifetime stays with the caller; otherwise a separate connection is built
                    // from the same connection string and closed right after loading.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(this.mySessao, this.myConexao);
                        myTipo_Movimento.Pkey = myMttsf_moty_fkey;
                        // Carregar's boolean result is ignored here, so when no row matches, the
                        // cached object keeps only the Pkey set above.
                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento = new clsTipo_Movimento(this.mySessao, this.myConexao.String_Conexao);
                        myTipo_Movimento.Pkey = myMttsf_moty_fkey;
                        myTipo_Movimento.Carregar();
                        myTipo_Movimento.Conexao.Fechar();
                    }
                }
                return myTipo_Movimento;
            }
            set
            {
                myTipo_Movimento = value;
                // Setting the object also rewrites the key, so a later insert uses it; assigning
                // null clears both.
                if (value != null)
                    myMttsf_moty_fkey = myTipo_Movimento.Pkey;
                else
                    myMttsf_moty_fkey = String.Empty;
            }
        }

        public String ID { get; set; } = string.Empty;

        public String Descricao { get; set; } = string.Empty;

        public String Sufixo { get; set; } = string.Empty;

        public String Observacoes_01 { get; set; } = string.Empty;

        public String Observacoes_02 { get; set; } = string.Empty;

        public String Observacoes_03 { get; set; } = string.Empty;

        public String Observacoes_04 { get; set; } = string.Empty;
        #endregion

        /// <summary>
        /// The typed null cast makes the compiler pick the ClasseBase(clsSessao) overload.
        /// </summary>
        public clsTipo_Movimento_Sufixo() : base((clsSessao)null) { }
        public clsTipo_Movimento_Sufixo(clsSessao objSessao) : base(objSessao) { }
        public clsTipo_Movimento_Sufixo(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsTipo_Movimento_Sufixo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #region Métodos Publicos

        public void Salvar()
        {
            Stored_Procedure objSPC;
            // A blank ID means the row does not exist yet. The insert gets a return parameter for
            // the new key plus the owner key. The update identifies the row by ID and sends no
            // owner key, so Salvar on an existing row never changes its owner.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objSPC = new Stored_Procedure("sp_clsTipo_Movimento_Sufixo_Salvar_Inserir");

                objSPC.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
                objSPC.Adicionar_Parametro("@mttsf_moty_fkey", System.Data.SqlDbType.Char, this.myMttsf_moty_fkey, false);
            }
            else
            {
                objSPC = new Stored_Procedure("sp_clsTipo_Movimento_Sufixo_Salvar_Atualizar");
                objSPC.Adicionar_Parametro("@mttsf_id", System.Data.SqlDbType.VarChar, ID, false);
            }

            objSPC.Adicionar_Parametro("@mttsf_sufixo", System.Data.SqlDbType.VarChar, Sufixo, false);
            objSPC.Adicionar_Parametro("@mttsf_desc", System.Data.SqlDbType.VarChar, Descricao, false);
            objSPC.Adicionar_Parametro("@mttsf_memo_01", System.Data.SqlDbType.VarChar, Observacoes_01, false);
            objSPC.Adicionar_Parametro("@mttsf_memo_02", System.Data.SqlDbType.VarChar, Observacoes_02, false);
            objSPC.Adicionar_Parametro("@mttsf_memo_03", System.Data.SqlDbType.VarChar, Observacoes_03, false);
            objSPC.Adicionar_Parametro("@mttsf_memo_04", System.Data.SqlDbType.VarChar, Observacoes_04, false);

            // On failure ID and myCarregado stay unchanged, and the exception returned by
            // Erros.Traduzir_Erro for the error is thrown.
            try
            {
                this.myConexao.Executar_Stored_Procedure(objSPC);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Checked again after execution so only an insert adopts the return value; a return of
            // 42 sets ID to "42" and marks the object loaded, and a second Salvar then updates.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSPC.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        public Boolean Carregar()
        {
            // A blank or null ID raises a translated CampoNaoPreenchido_Exception before any
            // database call.
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSPC = new Stored_Procedure("sp_clsTipo_Movimento_Sufixo_Carregar_ID");
            objSPC.Adicionar_Parametro("@mttsf_id", System.Data.SqlDbType.Int, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSPC, ConexaoSqlClient.eTipo_Retorno_SP.SR_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // With no row the fields keep their current values and myCarregado is not set; the
            // returned false is the only sign of a miss.
            if (objSPC.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSPC.Retorno_DataSet);
            }
            bool lRetorno = (objSPC.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The DataSet can be disposed here because its values were already copied into the
            // fields.
            objSPC.Retorno_DataSet.Dispose();
            objSPC = null;
            return lRetorno;
        }

        /// <summary>
        /// Reads only the first row.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Each column is read with ToString, so a database null becomes an empty string rather
            // than throwing.
            this.myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["mttsf_id"].ToString();
            myTipo_Movimento = null; // force lazy loading to reload it when needed
            this.myMttsf_moty_fkey = dsQry.Tables[0].Rows[0]["mttsf_moty_fkey"].ToString();
            this.Sufixo = dsQry.Tables[0].Rows[0]["mttsf_sufixo"].ToString();
            this.Descricao = dsQry.Tables[0].Rows[0]["mttsf_desc"].ToString();
            this.Observacoes_01 = dsQry.Tables[0].Rows[0]["mttsf_memo_01"].ToString();
            this.Observacoes_02 = dsQry.Tables[0].Rows[0]["mttsf_memo_02"].ToString();
            this.Observacoes_03 = dsQry.Tables[0].Rows[0]["mttsf_memo_03"].ToString();
            this.Observacoes_04 = dsQry.Tables[0].Rows[0]["mttsf_memo_04"].ToString();
        }

        public void Excluir()
        {
            // Deletion needs an ID; the object's properties are left as they are afterwards.
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSPC = new Stored_Procedure("sp_clsTipo_Movimento_Sufixo_Excluir");
            objSPC.Adicionar_Parametro("@mttsf_id", System.Data.SqlDbType.Int, ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSPC);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
    }
}
