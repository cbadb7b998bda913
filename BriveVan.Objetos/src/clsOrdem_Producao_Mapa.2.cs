/*
 * Maps one Production_Order_Map row, linking a production order to a sequence number, an optional
 * programação and three free text tags, together with data on the last change. Integer keys use
 * int.MinValue to mean unset, and the related order, programação and change session are loaded
 * lazily from their keys on first read and cached. Salvar checks the required fields, inserts when
 * ID is unset and updates otherwise, while Carregar and Excluir work only on an object whose ID is
 * set. The change session and date are filled only by loading; Salvar does not send them.
 */
using System;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe para acesso a tabela Production_Order_Map
    /// </summary>
    [CALTARIX_TabelaMetadado("Production_Order_Map", "pomap_id", false)]
    public class clsOrdem_Producao_Mapa : BriveVan.Objetos.ClasseBaseV2<clsOrdem_Producao_Mapa>
    {
        #region Propriedades
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// int.MinValue stands for no order; Salvar refuses to run while the key has this value.
        /// </summary>
        private int myPomap_pror_id = int.MinValue; // INT

        private clsOrdem_Producao myOrdem_Producao = null;
        /// <summary>
        /// Ordem de Produção
        /// </summary>
        public clsOrdem_Producao Ordem_Producao
        {
            get
            {
                // Loads the order once, only when a real key exists; here the order is located by
                // its integer ID rather than a GUID key.
                if (myOrdem_Producao == null && myPomap_pror_id != int.MinValue)
                {

                    // Reuses an open connection; otherwise the order loads through its own
                    // connection built from the connection string, which is closed right after the
                    // load.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao);
                        myOrdem_Producao.ID = myPomap_pror_id;
                        myOrdem_Producao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao.ID = myPomap_pror_id;
                        myOrdem_Producao.Carregar();
                        myOrdem_Producao.Conexao.Fechar();
                    }
                }

                return myOrdem_Producao;
            }
            set
            {
                myOrdem_Producao = value;
                // Null resets the key to int.MinValue, after which Salvar stops with a missing
                // Ordem_Producao error.
                if (value != null) myPomap_pror_id = myOrdem_Producao.ID;
                else myPomap_pror_id = int.MinValue;
            }
        }
        /// <summary>
        /// ID da Ordem de Produção
        /// </summary>
        public int Ordem_Producao_ID { get => myPomap_pror_id; }

        /// <summary>
        /// Sequência
        /// </summary>
        public int Sequencia { get; set; } = int.MinValue;

        private int myPomap_prom_id = int.MinValue; // INT

        private clsOrdem_Producao_Programacao myOrdem_Producao_Programacao = null;
        /// <summary>
        /// Ordem de Produção Programação
        /// </summary>
        public clsOrdem_Producao_Programacao Ordem_Producao_Programacao
        {
            get
            {
                // Same lazy load and cache as Ordem_Producao, keyed by the integer programação ID.
                if (myOrdem_Producao_Programacao == null && myPomap_prom_id != int.MinValue)
                {

                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao);
                        myOrdem_Producao_Programacao.ID = myPomap_prom_id;
                        myOrdem_Producao_Programacao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao_Programacao.ID = myPomap_prom_id;
                        myOrdem_Producao_Programacao.Carregar();
                        myOrdem_Producao_Programacao.Conexao.Fechar();
                    }
                }

                return myOrdem_Producao_Programacao;
            }
            set
            {
                myOrdem_Producao_Programacao = value;
                if (value != null) myPomap_prom_id = myOrdem_Producao_Programacao.ID;
                else myPomap_prom_id = int.MinValue;
            }
        }
        /// <summary>
        /// ID da Ordem de Produção Programação
        /// </summary>
        public int Ordem_Producao_Programacao_ID { get => myPomap_prom_id; }

        /// <summary>
        /// Tag 01
        /// </summary>
        public string Tag_01 { get; set; } = string.Empty;

        /// <summary>
        /// Tag 02
        /// </summary>
        public string Tag_02 { get; set; } = string.Empty;

        /// <summary>
        /// Tag 03
        /// </summary>
        public string Tag_03 { get; set; } = string.Empty;

        /// <summary>
        /// Key of the session that last changed the row, read from pomap_alteracao_sessa_id on
        /// load; empty means no session is known.
        /// </summary>
        private string myPomap_alteracao_sessa_id = string.Empty; // GUID

        private clsSessao mySessao_Alteracao = null;
        /// <summary>
        /// Sessão de Alteração
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null && myPomap_alteracao_sessa_id != string.Empty)
                {

                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        // Unlike the other related objects, the session is built from myUsuario
                        // rather than from a session, and is located by its ID.
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myPomap_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myPomap_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }

                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                // Setting this only changes the cached object and key; Salvar does not send them,
                // so the change is not stored.
                if (value != null) myPomap_alteracao_sessa_id = mySessao_Alteracao.ID;
                else myPomap_alteracao_sessa_id = string.Empty;
            }
        }

        /// <summary>
        /// Data da alteração
        /// </summary>
        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;

        #endregion

        #region Construtores
        /// <summary>
        /// Each constructor passes the session and, where given, a connection string or existing
        /// connection to ClasseBaseV2; the lazy getters later reuse myConexao.
        /// </summary>
        public clsOrdem_Producao_Mapa(clsSessao objSessao) : base(objSessao) { }
        public clsOrdem_Producao_Mapa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsOrdem_Producao_Mapa(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos de Inserir/Atualizar os Campos
        /// <summary>
        /// Salva os dados no banco
        /// Caso ainda não exista, insere
        /// Caso já exista, atualiza
        /// </summary>
        /// 
        public void Salvar()
        {
            // Order and sequence are required for both insert and update, and are checked before
            // any procedure is built.
            if(myPomap_pror_id == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(
                        new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Ordem_Producao"));
            }

            if (Sequencia == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(
                        new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Sequencia"));
            }

            CALTARIX.Stored_Procedure objQuery;

            // Unset ID selects the insert procedure, which returns the new integer key in @chave
            // and is the only path that sends @pomap_pror_id; an update identifies the row by
            // @pomap_id and does not resend the order.
            if (ID == int.MinValue)
            {
                objQuery = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Mapa_Inserir");
                objQuery.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
                objQuery.Adicionar_Parametro("@pomap_pror_id",
                                             System.Data.SqlDbType.Int, myPomap_pror_id, false);
            }
            else
            {
                objQuery = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Mapa_Salvar_Atualizar");
                objQuery.Adicionar_Parametro("@pomap_id",
                                             System.Data.SqlDbType.Int, ID, false);
            }

            // The current session's ID is sent as @sessa_id on every save, whether inserting or
            // updating.
            objQuery.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);

            objQuery.Adicionar_Parametro("@pomap_sequencia",
                                         System.Data.SqlDbType.Int, Sequencia, false);

            // An unset programação is written as NULL rather than as int.MinValue.
            if (myPomap_prom_id != int.MinValue)
                objQuery.Adicionar_Parametro("@pomap_prom_id",
                                             System.Data.SqlDbType.Int, myPomap_prom_id, false);
            else
                objQuery.Adicionar_Parametro("@pomap_prom_id",
                                             System.Data.SqlDbType.Int, DBNull.Value, false);

            // Tags are sent as they are; their default is the empty string, so an unset tag is
            // stored as empty text, not NULL.
            objQuery.Adicionar_Parametro("@pomap_tag_01",
                                         System.Data.SqlDbType.VarChar, Tag_01, false);

            objQuery.Adicionar_Parametro("@pomap_tag_02",
                                         System.Data.SqlDbType.VarChar, Tag_02, false);

            objQuery.Adicionar_Parametro("@pomap_tag_03",
                                         System.Data.SqlDbType.VarChar, Tag_03, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objQuery);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Only after a successful insert is ID replaced with the returned key and the object
            // marked loaded; an update keeps the ID it had.
            if (ID == int.MinValue)
            {
                ID = Convert.ToInt32(objQuery.Retorno_Valor);
                myCarregado = true;
            }
        }

        #endregion

        #region Métodos de Carregar
        /// <summary>
        /// Carrega os dados do objeto a partir do banco de dados
        /// </summary>
        public bool Carregar()
        {
            // Carregar needs the ID; when the procedure finds no row it returns false and leaves
            // the fields untouched.
            if (ID == int.MinValue) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            CALTARIX.Stored_Procedure objQuery = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Mapa_Carregar_ID");

            objQuery.Adicionar_Parametro("@pomap_id", System.Data.SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objQuery, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Data_Set);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objQuery.Retorno_DataSet);
            }

            bool bCarregado = objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The dataset is released once its first row has been copied, since nothing else keeps
            // it.
            objQuery.Retorno_DataSet.Dispose();
            objQuery = null;

            return bCarregado;
        }

        /// <summary>
        /// Copies the first row of the first table into the object; the cached order, programação
        /// and session are cleared so their getters reload them with the new keys.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pomap_id"]);
            Sequencia = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pomap_sequencia"]);
            myPomap_pror_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pomap_pror_id"]);
            myOrdem_Producao = null;
            // A NULL programação column becomes int.MinValue again, the same unset value that
            // Salvar and the getter check for.
            if (!dsQry.Tables[0].Rows[0]["pomap_prom_id"].Equals(DBNull.Value))
                myPomap_prom_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pomap_prom_id"]);
            else
                myPomap_prom_id = int.MinValue;
            myOrdem_Producao_Programacao = null;
            Tag_01 = dsQry.Tables[0].Rows[0]["pomap_tag_01"].ToString();
            Tag_02 = dsQry.Tables[0].Rows[0]["pomap_tag_02"].ToString();
            Tag_03 = dsQry.Tables[0].Rows[0]["pomap_tag_03"].ToString();
            // A NULL session column gives an empty string, which the Sessao_Alteracao getter
            // treats as no session.
            myPomap_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["pomap_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;
            // Data_Alteracao can only be set here, so it stays DateTime.MinValue on an object that
            // was never loaded; Convert.ToDateTime cannot convert DBNull, so this column must not
            // be NULL.
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pomap_alteracao_data"]);
        }

        /// <summary>
        /// Excluir
        /// </summary>
        public void Excluir()
        {
            // Deletion needs the ID; after the row is deleted the object's fields, ID included,
            // are left unchanged, so a later Salvar would take the update path.
            if (ID == int.MinValue) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            CALTARIX.Stored_Procedure objQuery = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Mapa_Excluir");

            objQuery.Adicionar_Parametro("@pomap_id", System.Data.SqlDbType.Int, ID, false);
            
            try
            {
                myConexao.Executar_Stored_Procedure(objQuery);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        #endregion
    }
}
