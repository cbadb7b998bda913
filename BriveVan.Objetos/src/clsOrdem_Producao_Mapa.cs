/*
 * Holds one map entry that ties a production order, and optionally one of its programmings, to a
 * sequence number and three free text tags. Integer keys use int.MinValue to mean unset. Related
 * objects, including the session that last changed the row, are loaded lazily from those keys and
 * cached. Salvar needs an order and a sequence and inserts or updates depending on ID. Carregar
 * refills every field from the database, and Excluir deletes by ID.
 */
using System;

using System.Data;
using Microsoft.Data.SqlClient;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Binds the class to table Production_Order_Map with key column pomap_id.
    /// </summary>
    [CALTARIX_TabelaMetadado("Production_Order_Map", "pomap_id", false)]
    public class clsOrdem_Producao_Mapa : ClasseBaseV2<clsOrdem_Producao_Mapa>
    {
        /// <summary>
        /// int.MinValue means not saved yet; Salvar then inserts and fills it from the returned
        /// key, and Carregar and Excluir refuse to run.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// Gives the raw order key without the database load that Ordem_Producao may trigger.
        /// </summary>
        public int Ordem_Producao_ID
        {
            get
            {
                return myPomap_pror_id;
            }
        }

        private clsOrdem_Producao myOrdem_Producao;
        private int myPomap_pror_id = int.MinValue;

        public clsOrdem_Producao Ordem_Producao
        {
            get
            {
                // Loads at most once per cached value, by integer ID, reusing the open connection
                // or opening and then closing its own.
                if (myOrdem_Producao == null)
                {
                    if (myPomap_pror_id != int.MinValue)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                }

                return myOrdem_Producao;
            }
            set
            {
                myOrdem_Producao = value;
                if (value != null)
                {
                    myPomap_pror_id = myOrdem_Producao.ID;
                }
                else
                {
                    // int.MinValue clears the order, and Salvar then refuses to save.
                    myPomap_pror_id = int.MinValue;
                }
            }
        }

        /// <summary>
        /// Optional programming key; int.MinValue is saved as NULL and is what a NULL column reads
        /// back as.
        /// </summary>
        private int myPomap_prom_id = int.MinValue;

        public int Ordem_Producao_Programacao_ID
        {
            get
            {
                return myPomap_prom_id;
            }
        }

        private clsOrdem_Producao_Programacao myOrdem_Producao_Programacao;

        public clsOrdem_Producao_Programacao Ordem_Producao_Programacao
        {
            get
            {
                if (myOrdem_Producao_Programacao == null)
                {
                    if (myPomap_prom_id != int.MinValue)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                }

                return myOrdem_Producao_Programacao;
            }
            set
            {
                myOrdem_Producao_Programacao = value;
                if (value != null)
                {
                    myPomap_prom_id = myOrdem_Producao_Programacao.ID;
                }
                else
                {
                    myPomap_prom_id = int.MinValue;
                }
            }
        }

        /// <summary>
        /// Required: Salvar throws while it is still int.MinValue.
        /// </summary>
        public int Sequencia { get; set; } = int.MinValue;

        public string Tag_01 { get; set; } = string.Empty;
        public string Tag_02 { get; set; } = string.Empty;
        public string Tag_03 { get; set; } = string.Empty;

        /// <summary>
        /// Text ID of the session that last changed the row, filled only by _Carregar_Campos; empty
        /// means none, so Sessao_Alteracao returns null.
        /// </summary>
        private string myPomap_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao;

        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null)
                {
                    if (myPomap_alteracao_sessa_id != string.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            // Built with myUsuario instead of the current session, then loaded by
                            // the stored session ID.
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
                }

                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                if (value != null)
                {
                    myPomap_alteracao_sessa_id = mySessao_Alteracao.ID;
                }
                else
                {
                    myPomap_alteracao_sessa_id = string.Empty;
                }
            }
        }

        /// <summary>
        /// Only _Carregar_Campos sets this value; a new or just-inserted entry keeps
        /// DateTime.MinValue until it is loaded.
        /// </summary>
        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;

        #region "Construtor"
        public clsOrdem_Producao_Mapa(clsSessao objSessao)
            : base(objSessao)
        { }

        public clsOrdem_Producao_Mapa(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        public clsOrdem_Producao_Mapa(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
		{ }
        #endregion

        #region "Métodos"
        /// <summary>
        /// Checks the required order and sequence first, then inserts when ID is unset and updates
        /// otherwise, sending the current session, sequence, programming and tags in both cases.
        /// </summary>
        public void Salvar()
        {
            if (myPomap_pror_id == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Ordem_Producao"));
            }
            if (Sequencia == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Sequencia"));
            }

            Stored_Procedure oSP;
            if (ID == int.MinValue)
            {
                oSP = new Stored_Procedure("sp_clsOrdem_Producao_Mapa_Inserir");
                oSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // The order key is sent only on insert; the update call does not receive it, so
                // changing Ordem_Producao after the first save is not stored by this method.
                oSP.Adicionar_Parametro("@pomap_pror_id", SqlDbType.Int, myPomap_pror_id, false);
            }
            else
            {
                oSP = new Stored_Procedure("sp_clsOrdem_Producao_Mapa_Salvar_Atualizar");
                oSP.Adicionar_Parametro("@pomap_id", SqlDbType.Int, ID, false);
            }

            // Sends the session doing the save, which is separate from the stored change session
            // read back by Carregar.
            oSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
            oSP.Adicionar_Parametro("@pomap_sequencia", SqlDbType.Int, Sequencia, false);
            if (myPomap_prom_id != int.MinValue)
            {
                oSP.Adicionar_Parametro("@pomap_prom_id", SqlDbType.Int, myPomap_prom_id, false);
            }
            else
            {
                oSP.Adicionar_Parametro("@pomap_prom_id", SqlDbType.Int, DBNull.Value, false);
            }
            oSP.Adicionar_Parametro("@pomap_tag_01", SqlDbType.VarChar, Tag_01, false);
            oSP.Adicionar_Parametro("@pomap_tag_02", SqlDbType.VarChar, Tag_02, false);
            oSP.Adicionar_Parametro("@pomap_tag_03", SqlDbType.VarChar, Tag_03, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Only an insert returns a key; storing it means the next Salvar updates this same
            // row.
            if (ID == int.MinValue)
            {
                ID = Convert.ToInt32(oSP.Retorno_Valor);
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true and fills all fields when the row exists; when it does not, it returns
        /// false and leaves the fields unchanged.
        /// </summary>
        public Boolean Carregar()
        {
            if (ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure oSP = new Stored_Procedure("sp_clsOrdem_Producao_Mapa_Carregar_ID");
            oSP.Adicionar_Parametro("@pomap_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.SP_Retorna_DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }
            // The row count is captured before the DataSet is disposed.
            bool b = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            oSP.Retorno_DataSet.Dispose();
            oSP = null;
            return b;
        }

        /// <summary>
        /// Copies the first row into the fields and nulls every cache, so the lazy getters load
        /// objects matching the new keys.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pomap_id"]);
            Sequencia = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pomap_sequencia"]);
            myPomap_pror_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pomap_pror_id"]);
            myOrdem_Producao = null;
            // A NULL programming column is mapped back to int.MinValue; Convert.ToInt32 is only
            // used on a real value.
            if (!dsQry.Tables[0].Rows[0]["pomap_prom_id"].Equals(DBNull.Value))
            {
                myPomap_prom_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pomap_prom_id"]);
            }
            else
            {
                myPomap_prom_id = int.MinValue;
            }
            myOrdem_Producao_Programacao = null;
            Tag_01 = dsQry.Tables[0].Rows[0]["pomap_tag_01"].ToString();
            Tag_02 = dsQry.Tables[0].Rows[0]["pomap_tag_02"].ToString();
            Tag_03 = dsQry.Tables[0].Rows[0]["pomap_tag_03"].ToString();
            // A NULL session column becomes an empty string, so no change session is loaded.
            myPomap_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["pomap_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pomap_alteracao_data"]);
        }

        /// <summary>
        /// Deletes the row by ID only; the object keeps its ID and fields afterwards, so calling
        /// Salvar again would try an update of the deleted key.
        /// </summary>
        public void Excluir()
        {
            if (ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure oSP = new Stored_Procedure("sp_clsOrdem_Producao_Mapa_Excluir");
            oSP.Adicionar_Parametro("@pomap_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        #endregion
    }
}
