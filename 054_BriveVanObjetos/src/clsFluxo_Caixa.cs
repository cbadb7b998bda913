/*
 * Keeps one cash-flow record in memory and moves it to and from the database through three stored
 * procedures. Inserir checks both period dates and creates the row. Carregar reads a row by ID
 * into the properties, and Excluir removes it. The creating and last-altering sessions are kept as
 * stored IDs and turned into clsSessao objects only when their properties are first read.
 * _Carregar_Campos refreshes those IDs and drops any cached session objects, so a reload never
 * returns sessions from the previous row.
 */
#region Instruções using

using System;
using System.Data;

using CALTARIX.Exceptions;

#endregion

namespace BriveVan.Objetos
{
    public class clsFluxo_Caixa : ClasseBase
    {
        /// <summary>
        /// Key of the creating session as read from the row. Empty means no session, and
        /// Sessao_Criacao queries the database only while this is non-empty and no object is
        /// cached.
        /// </summary>
        string myFlxcx_criacao_sessa_id = string.Empty;
        clsSessao mySessao_Criacao = null;

        string myFlxcx_alteracao_sessa_id = string.Empty;
        clsSessao mySessao_Alteracao = null;

        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Modo de visualização do fluxo de caixa
        /// </summary>
        public eModo Modo { get; set; } = eModo.Ambos;
        /// <summary>
        /// Data e hora da criação do objeto
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Data e hora da última alteração do objeto
        /// </summary>
        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Data de inicio do período de previsões
        /// </summary>
        public DateTime Periodo_Inicio { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Data de fim do período de previsões
        /// </summary>
        public DateTime Periodo_Fim { get; set; } = DateTime.MinValue;
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Sessão que criou o objeto
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Loads at most once: after the first read the cached object is returned until
                // _Carregar_Campos or the setter replaces it. The session is built with myUsuario,
                // not mySessao.
                if (mySessao_Criacao == null && myFlxcx_criacao_sessa_id != string.Empty)
                {
                    // An open shared connection is reused and left open. Otherwise the session
                    // gets its own connection from the connection string, and that connection is
                    // closed right after Carregar so the cached object keeps none open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myFlxcx_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myFlxcx_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
            set
            {
                // Keeps the object and the stored key in step; null clears the key so the getter
                // will not reload the old session.
                mySessao_Criacao = value;
                if (value != null)
                    myFlxcx_criacao_sessa_id = mySessao_Criacao.ID;
                else
                    myFlxcx_criacao_sessa_id = string.Empty;
            }
        }

        /// <summary>
        /// Última sessão a alterar o objeto
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
                // Same lazy load as Sessao_Criacao, driven by myFlxcx_alteracao_sessa_id.
                if (mySessao_Alteracao == null && myFlxcx_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myFlxcx_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myFlxcx_alteracao_sessa_id;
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
                    myFlxcx_alteracao_sessa_id = mySessao_Alteracao.ID;
                else
                    myFlxcx_alteracao_sessa_id = string.Empty;
            }
        }

        public clsFluxo_Caixa(clsSessao objSessao) : base(objSessao) { }
        public clsFluxo_Caixa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsFluxo_Caixa(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Inserir()
        {
            // DateTime.MinValue marks an unset date, so a period never assigned is rejected before
            // any database call; nothing checks that Periodo_Fim follows Periodo_Inicio.
            if (Periodo_Inicio == DateTime.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Periodo_Inicio"));
            }

            if (Periodo_Fim == DateTime.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Periodo_Fim"));
            }

            EVRANO.Stored_Procedure stpQuery = new EVRANO.Stored_Procedure("sp_clsFluxo_Caixa_Inserir");

            // @chave receives the procedure's return value, which becomes the new ID after
            // execution.
            stpQuery.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            // The session sent is the one given to the constructor, not Sessao_Criacao. Modo goes
            // as its enum number, for example Realizado as 2.
            stpQuery.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
            stpQuery.Adicionar_Parametro("@flxcx_modo", SqlDbType.Int, Convert.ToInt32(Modo), false);
            stpQuery.Adicionar_Parametro("@flxcx_periodo_inicio", SqlDbType.DateTime, Periodo_Inicio, false);
            stpQuery.Adicionar_Parametro("@flxcx_periodo_fim", SqlDbType.DateTime, Periodo_Fim, false);
            stpQuery.Adicionar_Parametro("@flxcx_observacoes", SqlDbType.VarChar, Observacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(stpQuery);
                // Only ID and the loaded flag change here; Data_Criacao, Data_Alteracao and the
                // session keys keep their old values until Carregar reads the row back.
                ID = stpQuery.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }
        }

        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure stpQuery = new EVRANO.Stored_Procedure("sp_clsFluxo_Caixa_Carregar_ID");
            // The ID goes as Char here, while Excluir sends it as Int.
            stpQuery.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(stpQuery,
                    EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Satisfaz);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }

            // When no row matches, the properties are left as they were and false is returned, so
            // callers must check the result.
            if (stpQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(stpQuery.Retorno_DataSet);
            }

            bool sReturn = stpQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;

            stpQuery.Retorno_DataSet.Dispose();
            stpQuery = null;

            return sReturn;
        }

        void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // Only the first row is read. ToString turns a database NULL into an empty string,
            // which the session getters treat as no session; the Convert calls throw on NULL
            // instead.
            ID = dsQry.Tables[0].Rows[0]["flxcx_id"].ToString();
            Modo = (eModo)Convert.ToInt32(dsQry.Tables[0].Rows[0]["flxcx_modo"]);
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["flxcx_data_criacao"]);
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["flxcx_data_alteracao"]);
            Periodo_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["flxcx_periodo_inicio"]);
            Periodo_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["flxcx_periodo_fim"]);
            Observacoes = dsQry.Tables[0].Rows[0]["flxcx_observacoes"].ToString();
            myFlxcx_criacao_sessa_id = dsQry.Tables[0].Rows[0]["flxcx_criacao_sessa_id"].ToString();
            // Clearing the cached sessions makes the next getter load the sessions of this row
            // rather than ones from a previous load.
            mySessao_Criacao = null;

            myFlxcx_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["flxcx_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;
        }

        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure stpQuery = new EVRANO.Stored_Procedure("sp_clsFluxo_Caixa_Excluir");
            // A non-numeric ID makes Convert.ToInt32 throw FormatException here, before the try,
            // so that error skips Erros.Traduzir_Erro. On success the properties, including ID,
            // are left unchanged.
            stpQuery.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Convert.ToInt32(ID), false);

            try
            {
                myConexao.Executar_Stored_Procedure(stpQuery);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }
        }

        /// <summary>
        /// Stored as its number in flxcx_modo and cast back in _Carregar_Campos, so renumbering
        /// these members would change how existing rows are read.
        /// </summary>
        public enum eModo
        {
            Ambos = 0,
            Previsto = 1,
            Realizado = 2
        }
    }
}
