/*
 * Holds one sales calculation record and keeps it in the database through stored procedures: a
 * validated insert, a load by ID and a delete. The creation session, the alteration session and an
 * optional specific seller are each kept as a key string plus a cached object. Setting the object
 * also sets the key. Loading fields replaces the key and clears the cache, so the next read of the
 * property loads the object again. Inserir sets ID from the procedure's return value. Carregar and
 * Excluir require ID to be filled first.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos._Especifico.AZ
{
    public class clsApuracao_Vendas : ClasseBase
    {
        #region Atributos da Classe

        /// <summary>
        /// Key of the creating session, filled by _Carregar_Campos or by the Sessao_Criacao setter;
        /// an empty string means none, and the getter then returns null without querying.
        /// </summary>
        private string myAzavd_criacao_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;

        private string myAzavd_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;

        /// <summary>
        /// Seller key; an empty string means no specific seller, and Inserir then sends DBNull for
        /// it.
        /// </summary>
        private string myAzavd_especifico_sell_fkey = string.Empty;
        private clsVendedor myVendedor_Especifico = null;

        #endregion

        #region Propriedades

        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Set only by _Carregar_Campos, so it stays DateTime.MinValue on an object that was
        /// created or inserted but never loaded.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;

        public clsSessao Sessao_Criacao
        {
            get
            {
                // Loads only when nothing is cached and a key is known, so a cached session is
                // returned as is until _Carregar_Campos or the setter replaces it.
                if (mySessao_Criacao == null && myAzavd_criacao_sessa_id != string.Empty)
                {
                    // With the shared connection open, the session loads on that same connection.
                    // Otherwise it gets its own connection from the connection string and closes
                    // it right after Carregar, so no extra connection is left open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myAzavd_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myAzavd_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;

                // Clearing with null also empties the key, so the getter will not load the old
                // session again.
                if (value != null)
                    myAzavd_criacao_sessa_id = mySessao_Criacao.ID;
                else
                    myAzavd_criacao_sessa_id = string.Empty;
            }
        }

        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Same lazy pattern as Sessao_Criacao, driven by the alteration session key.
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null && myAzavd_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myAzavd_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myAzavd_alteracao_sessa_id;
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
                    myAzavd_alteracao_sessa_id = mySessao_Alteracao.ID;
                else
                    myAzavd_alteracao_sessa_id = string.Empty;
            }
        }

        /// <summary>
        /// Inserir treats DateTime.MinValue here, the default, as not filled and refuses to insert.
        /// </summary>
        public DateTime Periodo_Inicio { get; set; } = DateTime.MinValue;

        public DateTime Periodo_Fim { get; set; } = DateTime.MinValue;

        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Returns the raw key without loading the seller; an empty string when none is set.
        /// </summary>
        public string Vendedor_Especifico_ID
        {
            get { return myAzavd_especifico_sell_fkey; }
        }

        public clsVendedor Vendedor_Especifico
        {
            get
            {
                // IsNullOrWhiteSpace means a key of only blanks also counts as no seller, unlike
                // the session getters, which test only for the empty string.
                if (myVendedor_Especifico == null && !myAzavd_especifico_sell_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor_Especifico = new clsVendedor(mySessao, myConexao);
                        myVendedor_Especifico.ID = myAzavd_especifico_sell_fkey;
                        myVendedor_Especifico.Carregar();
                    }
                    else
                    {
                        myVendedor_Especifico = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_Especifico.ID = myAzavd_especifico_sell_fkey;
                        myVendedor_Especifico.Carregar();
                        myVendedor_Especifico.Conexao.Fechar();
                    }
                }

                return myVendedor_Especifico;
            }
            set
            {
                myVendedor_Especifico = value;

                if (value != null)
                    myAzavd_especifico_sell_fkey = myVendedor_Especifico.ID;
                else
                    myAzavd_especifico_sell_fkey = string.Empty;
            }
        }

        #endregion

        #region Construtor

        /// <summary>
        /// The three constructors pass the session, and optionally a connection string or an
        /// existing connection, straight to ClasseBase.
        /// </summary>
        public clsApuracao_Vendas(clsSessao objSessao) : base(objSessao)
        { }

        public clsApuracao_Vendas(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        public clsApuracao_Vendas(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }

        #endregion

        #region Métodos de Salvar

        private void Salvar()
        { }

        #endregion

        #region Métodos de Inserir

        public void Inserir()
        {
            // Both period bounds must differ from DateTime.MinValue before anything is sent;
            // Observacoes and the seller are optional.
            if (Periodo_Inicio == DateTime.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Periodo_Inicio"));
            }

            if (Periodo_Fim == DateTime.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Periodo_Fim"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_AZ_clsApuracao_Vendas_Inserir");

            // The procedure's return value arrives in @chave and becomes the new ID once execution
            // succeeds.
            sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);

            sp.Adicionar_Parametro("@azavd_periodo_inicio", SqlDbType.DateTime, Periodo_Inicio);
            sp.Adicionar_Parametro("@azavd_periodo_fim", SqlDbType.DateTime, Periodo_Fim);
            sp.Adicionar_Parametro("@azavd_observacoes", SqlDbType.VarChar, Observacoes);

            // This reads the lazy getter, so when only the key is set the seller is first loaded
            // from the database before the check.
            if (Vendedor_Especifico != null)
                sp.Adicionar_Parametro("@azavd_especifico_sell_fkey", SqlDbType.Char, Vendedor_Especifico_ID);
            else
                sp.Adicionar_Parametro("@azavd_especifico_sell_fkey", SqlDbType.Char, DBNull.Value);

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
                // Marking the object as loaded right after insert, although Data_Criacao and the
                // session fields are not read back until Carregar runs.
                ID = sp.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception erro)
            {
                // Database errors are rethrown through Erros.Traduzir_Erro, the same path as the
                // validation errors above.
                throw Erros.Traduzir_Erro(erro);
            }
        }

        #endregion

        #region Métodos de Carregar

        /// <summary>
        /// Returns true when a row was found and copied; false leaves every field as it was.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_AZ_clsApuracao_Vendas_Carregar_ID");

            sp.Adicionar_Parametro("@azavd_id", SqlDbType.Char, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Only the first row is used; if the procedure returned more rows, the extra ones are
            // ignored.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }

            bool bCarregado = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;

            sp.Retorno_DataSet.Dispose();
            sp = null;

            return bCarregado;
        }

        #region Métodos Auxiliares

        /// <summary>
        /// Copies row 0 into the properties. A DBNull in any date column makes Convert.ToDateTime
        /// throw. DBNull.ToString() gives an empty string, so a null seller or session key reads as
        /// "none".
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["azavd_id"].ToString();
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["azavd_data_criacao"]);

            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["azavd_data_alteracao"]);

            Periodo_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["azavd_periodo_inicio"]);
            Periodo_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["azavd_periodo_fim"]);
            Observacoes = dsQry.Tables[0].Rows[0]["azavd_observacoes"].ToString();

            myAzavd_criacao_sessa_id = dsQry.Tables[0].Rows[0]["azavd_criacao_sessa_id"].ToString();
            // Each key is replaced together with clearing its cached object, so the lazy getters
            // load the record matching the new key.
            mySessao_Criacao = null;

            myAzavd_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["azavd_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;

            myAzavd_especifico_sell_fkey = dsQry.Tables[0].Rows[0]["azavd_especifico_sell_fkey"].ToString();
            myVendedor_Especifico = null;
        }
        #endregion

        #endregion

        #region Métodos de Excluir

        public void Excluir()
        {
            // ID must be filled; it is then converted to an integer outside the try, so a
            // non-numeric ID throws FormatException untranslated before the procedure runs.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_AZ_clsApuracao_Vendas_Excluir");

            sp.Adicionar_Parametro("@azavd_id", SqlDbType.Int, Convert.ToInt32(ID));

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
        }

        #endregion

    }
}
