/*
 * Reads and writes one Contrato_Vigencia_Consumo row together with its item rows. Each reference
 * to another record is kept as a raw key plus a cached object that is loaded from the database the
 * first time its property is read. Salvar inserts or updates depending on whether ID still holds
 * Int32.MinValue. Carregar fills the fields and the Itens list from a two-table result, and
 * Excluir removes the items and then the record inside one transaction. Two helpers build SQL
 * directly: Marcar_Selecao stamps a batch of rows with one shared tag, and Associar_Fechamento
 * writes a closing key into this row.
 */
using System;
using System.Collections.Generic;

using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;
using CALTARIX.Std;

using System.Data;
using System.Data.SqlClient;

using EVRANO;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Every int key in this class uses Int32.MinValue as its "no value" marker, and every string
    /// session key uses the empty string. Salvar, Carregar, Excluir and the lazy getters all branch
    /// on these markers.
    /// </summary>
    [CALTARIX_TabelaMetadado("Contrato_Vigencia_Consumo", "cvcsm_id", false)]
    public class clsContrato_Vigencia_Consumo : ClasseBaseV2<clsContrato_Vigencia_Consumo>
    {
        #region "    M E M B R O S   I N T E R N O S    "

        /// <summary>
        /// Int32.MinValue means the object has not been saved or loaded yet. Salvar picks insert on
        /// that value, and Carregar, Excluir and Excluir_Itens refuse to run with it.
        /// </summary>
        public int ID { get; set; } = Int32.MinValue;

        /// <summary>
        /// Filled only from the database row in _Carregar_Campos; Salvar never sends the creation
        /// or change dates.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;

        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;

        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;

        public String Observacoes { get; set; } = String.Empty;

        /// <summary>
        /// Raw key of the linked Vigencia. The Vigencia setter and _Carregar_Campos keep it in step
        /// with the cached object, and Salvar sends it on insert only.
        /// </summary>
        private int myCvcsm_ctrvg_id           = Int32.MinValue;

        /// <summary>
        /// Retorna somente o ID (sem carregar o objeto completo).
        /// </summary>
        public int Vigencia_ID => myCvcsm_ctrvg_id;

        /// <summary>
        /// Cache for the Vigencia getter. A null value with a set key means the object has not been
        /// read yet.
        /// </summary>
        private clsContrato_Vigencia myVigencia = null;

        /// <summary>
        /// Retorna o objeto completo (carregado conforme necessidade).
        /// </summary>
        public clsContrato_Vigencia Vigencia
        {
            get
            {
                // Loads at most once. After the first read the cache is non-null, so later reads
                // return the same object until the setter or _Carregar_Campos clears it.
                if (myVigencia == null && myCvcsm_ctrvg_id != Int32.MinValue)
                {
                    // An open connection is reused, so the load runs alongside whatever is already
                    // using it. Otherwise a new object is built from the connection string, and
                    // its connection is closed right after Carregar.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVigencia      = new clsContrato_Vigencia(mySessao, myConexao);
                        myVigencia.ID   = myCvcsm_ctrvg_id;
                        myVigencia.Carregar();
                    }
                    else
                    {
                        myVigencia      = new clsContrato_Vigencia(mySessao, myConexao.String_Conexao);
                        myVigencia.ID   = myCvcsm_ctrvg_id;
                        myVigencia.Carregar();
                        myVigencia.Conexao.Fechar();
                    }
                }

                return myVigencia;

            }
            set
            {
                // Assigning an object also rewrites the raw key. Assigning null resets the key to
                // Int32.MinValue, so the getter will not try to load anything afterwards.
                myVigencia = value;
                if (value != null)
                    myCvcsm_ctrvg_id = myVigencia.ID;
                else
                    myCvcsm_ctrvg_id = Int32.MinValue;
            }
        }

        /// <summary>
        /// Optional key. Int32.MinValue here means no group: Salvar writes it as DBNull, and
        /// _Carregar_Campos turns a DBNull column back into Int32.MinValue.
        /// </summary>
        private int myCvcsm_cvgcs_id           = Int32.MinValue;

        /// <summary>
        /// Retorna somente o ID (sem carregar o objeto completo).
        /// </summary>
        public int Grupo_Consumivel_ID => myCvcsm_cvgcs_id;

        private clsContrato_Vigencia_Grupo_Consumivel myGrupo_Consumivel = null;

        /// <summary>
        /// Retorna o objeto completo (carregado conforme necessidade).
        /// </summary>
        public clsContrato_Vigencia_Grupo_Consumivel Grupo_Consumivel
        {
            get
            {
                // Same lazy pattern as Vigencia: the object is loaded only when the cache is empty
                // and a key is set.
                if (myGrupo_Consumivel == null && myCvcsm_cvgcs_id != Int32.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myGrupo_Consumivel      = new clsContrato_Vigencia_Grupo_Consumivel(mySessao, myConexao);
                        myGrupo_Consumivel.ID   = myCvcsm_cvgcs_id;
                        myGrupo_Consumivel.Carregar();
                    }
                    else
                    {
                        myGrupo_Consumivel      = new clsContrato_Vigencia_Grupo_Consumivel(mySessao, myConexao.String_Conexao);
                        myGrupo_Consumivel.ID   = myCvcsm_cvgcs_id;
                        myGrupo_Consumivel.Carregar();
                        myGrupo_Consumivel.Conexao.Fechar();
                    }
                }

                return myGrupo_Consumivel;

            }
            set
            {
                myGrupo_Consumivel = value;
                if (value != null)
                    myCvcsm_cvgcs_id = myGrupo_Consumivel.ID;
                else
                    myCvcsm_cvgcs_id = Int32.MinValue;
            }
        }

        /// <summary>
        /// Identificador da sessão com a qual foi criado o objeto.
        /// </summary>
        private string myCvcsm_criacao_sessa_id = String.Empty;
        private clsSessao mySessao_Criacao = null;
        public clsSessao Sessao_Criacao
        {
            get
            {
                // For sessions the empty string plays the role of Int32.MinValue. The loaded
                // clsSessao is built from myUsuario and the connection, in the same
                // open-or-temporary way as the other getters.
                if (mySessao_Criacao == null && myCvcsm_criacao_sessa_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myCvcsm_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myCvcsm_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                if (value != null)
                    myCvcsm_criacao_sessa_id = mySessao_Criacao.ID;
                else
                    myCvcsm_criacao_sessa_id = String.Empty;
            }
        }

        /// <summary>
        /// Identificador da sessão que fez a última alteração do objeto.
        /// </summary>
        private string myCvcsm_alteracao_sessa_id = String.Empty;
        private clsSessao mySessao_Alteracao = null;
        public clsSessao Sessao_Alteracao
        {
            get
            {
                // Same lazy load as Sessao_Criacao, keyed by the session that last changed the
                // row.
                if (mySessao_Alteracao == null && myCvcsm_alteracao_sessa_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myCvcsm_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myCvcsm_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }
                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                if (value != null)
                    myCvcsm_alteracao_sessa_id = mySessao_Alteracao.ID;
                else
                    myCvcsm_alteracao_sessa_id = String.Empty;
            }
        }

        /// <summary>
        /// Key of the linked Fechamento. It is set only by _Carregar_Campos (a null column becomes
        /// Int32.MinValue) or by the setter. Salvar does not send it; Associar_Fechamento writes it
        /// straight to the database row.
        /// </summary>
        private int myCvcsm_cvfch_id           = Int32.MinValue;

        /// <summary>
        /// Retorna somente o ID (sem carregar o objeto completo).
        /// </summary>
        public int Fechamento_Associado_ID => myCvcsm_cvfch_id;

        private clsContrato_Vigencia_Fechamento myFechamento_Associado = null;

        /// <summary>
        /// Retorna o objeto completo (carregado conforme necessidade).
        /// </summary>
        public clsContrato_Vigencia_Fechamento Fechamento_Associado
        {
            get
            {
                if (myFechamento_Associado == null && myCvcsm_cvfch_id != Int32.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFechamento_Associado      = new clsContrato_Vigencia_Fechamento(mySessao, myConexao);
                        myFechamento_Associado.ID   = myCvcsm_cvfch_id;
                        myFechamento_Associado.Carregar();
                    }
                    else
                    {
                        myFechamento_Associado      = new clsContrato_Vigencia_Fechamento(mySessao, myConexao.String_Conexao);
                        myFechamento_Associado.ID   = myCvcsm_cvfch_id;
                        myFechamento_Associado.Carregar();
                        myFechamento_Associado.Conexao.Fechar();
                    }
                }

                return myFechamento_Associado;

            }
            set
            {
                myFechamento_Associado = value;
                if (value != null)
                    myCvcsm_cvfch_id = myFechamento_Associado.ID;
                else
                    myCvcsm_cvfch_id = Int32.MinValue;
            }
        }

        /// <summary>
        /// Itens consumidos.
        /// </summary>
        public List<clsContrato_Vigencia_Consumo_Item> Itens { get; private set; } = new List<clsContrato_Vigencia_Consumo_Item>();

        #endregion

        #region "    C O N S T R U T O R E S    "

        public clsContrato_Vigencia_Consumo(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsContrato_Vigencia_Consumo(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsContrato_Vigencia_Consumo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region "    A C E S S O   A O   B A N C O   D E   D A D O S    "

        /// <summary>
        /// Gravar alterações.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;

            // Int32.MinValue selects insert. For example, a fresh object goes to the _Inserir
            // procedure with an output @chave, and after success ID takes that key, so a second
            // Salvar call goes to _Salvar_Atualizar with @cvcsm_id.
            if (ID == Int32.MinValue)
            {
                objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSP.Adicionar_Parametro("@cvcsm_ctrvg_id", SqlDbType.Int, myCvcsm_ctrvg_id);
                if (myCvcsm_cvgcs_id != Int32.MinValue)
                    objSP.Adicionar_Parametro("@cvcsm_cvgcs_id", SqlDbType.Int, myCvcsm_cvgcs_id);
                else
                    objSP.Adicionar_Parametro("@cvcsm_cvgcs_id", SqlDbType.Int, DBNull.Value);
            }
            else
            {
                // The update path sends only the ID plus the parameters added below. The Vigencia
                // and group keys are written on insert only.
                objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@cvcsm_id", SqlDbType.Int, ID);
            }
            
            // Both paths pass the current session's ID along with the emission date and notes.
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);

            objSP.Adicionar_Parametro("@cvcsm_emissao"            , SqlDbType.DateTime    , Data_Emissao);

            objSP.Adicionar_Parametro("@cvcsm_observacoes"        , SqlDbType.VarChar    , Observacoes);            

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                // On failure, callers receive the exception returned by Erros.Traduzir_Erro
                // instead of the original.
                throw Erros.Traduzir_Erro(ex);
            }

            // Checked again after execution. Only an insert takes the returned key and marks the
            // object as loaded; an update leaves ID and myCarregado as they were.
            if (ID == Int32.MinValue)
            {
                ID           = Convert.ToInt32(objSP.Retorno_Valor);
                myCarregado  = true;
            }
        }

        /// <summary>
        /// Carregar alterações.
        /// </summary>
        public bool Carregar()
        {
            // Loading without an ID is refused before any database call is made.
            if (ID == Int32.MinValue)
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Carregar_ID");
            objSP.Adicionar_Parametro("@cvcsm_id", SqlDbType.Char, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Tipo_Data_Set);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }


            // Zero rows means there is no record with this ID. The fields are left as they were
            // and the method returns false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno =  (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // All values have already been copied into fields and items by this point, so the
            // DataSet can be disposed.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }

        /// <summary>
        /// Carrega campos individualmente. Essa rotina pode ser usada quando for necessário fazer un SELECT * especializado fora dessa classe.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Reads only row 0 of table 0 as the record and every row of table 1 as item keys.
            // Each cached related object is set to null, so its getter reloads from the newly read
            // key.
            myCarregado                 = true;
            ID                          = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvcsm_id"]);
            myCvcsm_ctrvg_id            = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvcsm_ctrvg_id"]);
            myVigencia                  = null;
            // A null group column maps back to the Int32.MinValue marker rather than failing in
            // Convert.ToInt32.
            if (! dsQry.Tables[0].Rows[0]["cvcsm_cvgcs_id"].Equals(DBNull.Value))
                myCvcsm_cvgcs_id        = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvcsm_cvgcs_id"]);
            else
                myCvcsm_cvgcs_id        = Int32.MinValue;
            myGrupo_Consumivel          = null;
            // ToString on DBNull gives an empty string, so a null session column leaves that
            // session unset for the lazy getter.
            myCvcsm_criacao_sessa_id    = dsQry.Tables[0].Rows[0]["cvcsm_criacao_sessa_id"].ToString();
            mySessao_Criacao            = null;
            myCvcsm_alteracao_sessa_id  = dsQry.Tables[0].Rows[0]["cvcsm_alteracao_sessa_id"].ToString();
            mySessao_Alteracao          = null;
            // Convert.ToDateTime throws on DBNull, so these three date columns must hold values
            // for a load to succeed.
            Data_Criacao                = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cvcsm_criacao_data"]);
            Data_Alteracao              = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cvcsm_alteracao_data"]);
            Data_Emissao                = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cvcsm_emissao"]);
            
            Observacoes = dsQry.Tables[0].Rows[0]["cvcsm_observacoes"].ToString();
            
            if (! dsQry.Tables[0].Rows[0]["cvcsm_cvfch_id"].Equals(DBNull.Value))
                myCvcsm_cvfch_id            = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvcsm_cvfch_id"]);
            else
                myCvcsm_cvfch_id            = Int32.MinValue;
            
            myFechamento_Associado = null;

            // A fresh list replaces the old one, so loading twice does not duplicate items.
            Itens = new List<clsContrato_Vigencia_Consumo_Item>();
            foreach (DataRow dr in dsQry.Tables[1].Rows)
            {
                // Each item gets its own Carregar call on this object's connection, which means
                // one extra procedure call per row of table 1.
                clsContrato_Vigencia_Consumo_Item objItem = new clsContrato_Vigencia_Consumo_Item(mySessao, myConexao);
                objItem.ID = Convert.ToInt32(dr["cvcsi_id"]);
                objItem.Carregar();

                // Carrega o produto e a unidade de medida.
                var objProduto = objItem.Produto;
                var objSubUnidadeFator = objProduto.Unidade_Medida;

                Itens.Add(objItem);
            }
        }

        /// <summary>
        /// Excluir
        /// </summary>
        public void Excluir()
        {
            // Deleting without an ID is refused before the transaction is opened.
            if (ID == Int32.MinValue)
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Excluir");
            objSP.Adicionar_Parametro("@cvcsm_id" , SqlDbType.Int, ID);
            
            try
            {
                // The items are deleted before the record, both inside one transaction, so a
                // failure in either step rolls back both.
                myConexao.Transacao_Begin();
            
                Excluir_Itens();

                myConexao.Executar_Stored_Procedure(objSP);
                
                myConexao.Transacao_Commit(false);
            }
            catch (Exception ex)
            {
                myConexao.Transacao_Rollback();

                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Excluir
        /// </summary>
        public void Excluir_Itens()
        {
            // Removes every item row of this record in one procedure call. It opens no transaction
            // of its own, so when called directly it is not covered by the transaction in Excluir.
            if (ID == Int32.MinValue)
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Excluir_Itens");
            objSP.Adicionar_Parametro("@cvcsm_id" , SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Efetua a marcação dos consumos que foram selecionados no gride.
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="listCvcsm_ID"></param>
        /// <param name="TAG_Gerada"></param>
        public static void Marcar_Selecao(ConexaoSqlClient objConexao, List<string> listCvcsm_ID, out Guid TAG_Gerada)
        {
            // The transaction is opened before the try block, so an exception from Transacao_Begin
            // itself never reaches the rollback.
            objConexao.Transacao_Begin();

            // One new Guid is shared by every ID in the list, so all rows stamped in this call
            // carry the same cvcsm_tag_selecao value, which is handed back through TAG_Gerada.
            TAG_Gerada = Guid.NewGuid();

            try
            {
            // Each string goes through Int32.Parse before it enters the WHERE clause. A
            // non-numeric entry throws, the catch rolls back every update made so far, and the
            // original exception is rethrown untranslated. An empty list commits with no updates
            // and still returns a new tag.
            foreach (var objContaConsumo_ID in listCvcsm_ID)
            {
                SQLEdit objSQLEdit = new SQLEdit();
                objSQLEdit.Edit("Contrato_Vigencia_Consumo", $"WHERE cvcsm_id = {Int32.Parse(objContaConsumo_ID)}", SQLEdit.eType.Update);
                objSQLEdit.Fd("cvcsm_tag_selecao", TAG_Gerada.ToString(), SQLEdit.eSQLEdit_DataType.Char, 0);
                objSQLEdit.CreateSQL();

                objConexao.Executar_Sql(objSQLEdit.SQL);
            }

            objConexao.Transacao_Commit();
            }
            catch
            {
                objConexao.Transacao_Rollback();
                throw;
            }
        }

        /// <summary>
        /// Faz a associação com o fechamento gerado.
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="fechamento"></param>
        public void Associar_Fechamento(ConexaoSqlClient objConexao, clsContrato_Vigencia_Fechamento fechamento)
        {
            // Runs on the connection passed in, not on this object's own connection, and errors
            // are not translated. Only the database row changes: Fechamento_Associado_ID keeps its
            // old value until the next Carregar.
            SQLEdit objSQLEdit = new SQLEdit();
            objSQLEdit.Edit("Contrato_Vigencia_Consumo", $"WHERE cvcsm_id = {ID}", SQLEdit.eType.Update);
            objSQLEdit.Fd("cvcsm_cvfch_id", fechamento.ID, SQLEdit.eSQLEdit_DataType.Int, 0);
            objSQLEdit.CreateSQL();

            objConexao.Executar_Sql(objSQLEdit.SQL);
        }

        #endregion

    }
}
