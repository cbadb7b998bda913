/*
 * Stores periods during which a tool is unavailable, each linked to a tool and to the session that
 * created it. The tool and the creating session are held as key strings and turned into objects
 * only on the first read of Ferramenta or Sessao_Criacao. Salvar inserts or updates a period, and
 * Carregar loads one period by ID. Carregar_Ferramentas_Indisponibilidade returns the raw rows of
 * every period for the assigned tool, and clsFerramenta reads the keys from them and loads each
 * period.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsFerramentas_Indisponibilidade : ClasseBase
    {
        #region "   Variaveis   "

        /// <summary>
        /// Cached tool. The Ferramenta setter fills it directly, or the getter fills it lazily from
        /// Ferramenta_ID.
        /// </summary>
        clsFerramenta myFerramenta;
        #endregion

        #region "   Propriedades   "

        /// <summary>
        /// Private key of the tool. The Ferramenta setter and _Carregar_Campos set it, and it is
        /// the value sent when listing periods.
        /// </summary>
        private string Ferramenta_ID { get; set; } = string.Empty;
        public clsFerramenta Ferramenta
        {
            get
            {
                // Loaded only when no tool is cached and a key is known. An open connection is
                // shared; otherwise the tool uses its own connection and closes it after loading.
                if (myFerramenta == null && Ferramenta_ID != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {

                        myFerramenta = new clsFerramenta(mySessao, myConexao);
                        myFerramenta.ID = Ferramenta_ID;
                        myFerramenta.Carregar();
                    }
                    else
                    {
                        myFerramenta = new clsFerramenta(mySessao, myConexao.String_Conexao);
                        myFerramenta.ID = Ferramenta_ID;
                        myFerramenta.Carregar();
                        myFerramenta.Conexao.Fechar();
                    }
                }
                return myFerramenta;
            }
            set
            {
                myFerramenta = value;
                // A null tool clears the key, so the getter then returns null without querying.
                Ferramenta_ID = myFerramenta?.ID ?? string.Empty;
            }
        }
        public string ID { get; set; } = string.Empty;
        public DateTime Data_Inicio { get; set; } = DateTime.MinValue;
        /// <summary>
        /// DateTime.MinValue means no end date. Salvar sends it as NULL, and a NULL from the
        /// database sets this property to MinValue.
        /// </summary>
        public DateTime Data_Fim { get; set; } = DateTime.MinValue;
        public string Observacao { get; set; } = string.Empty;
        public bool Bloqueio { get; set; }
        /// <summary>
        /// Session key read from frind_sessa_id. Empty means no creating session, and the getter
        /// then skips the query.
        /// </summary>
        private string Sessao_Criacao_ID { get; set; } = string.Empty;
        private clsSessao mySessao_Criacao = null;
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null && Sessao_Criacao_ID != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {

                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = Sessao_Criacao_ID;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = Sessao_Criacao_ID;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                // Kept in step with the assigned object in the same way as Ferramenta.
                Sessao_Criacao_ID = mySessao_Criacao?.ID ?? string.Empty;
            }
        }

        #endregion

        #region "   Construtores   "
        public clsFerramentas_Indisponibilidade(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsFerramentas_Indisponibilidade(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsFerramentas_Indisponibilidade(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region "   Métodos   "

        /// <summary>
        /// Cria ou atualiza um registro de ferramentas_Indisponibilidade no banco de dados
        /// </summary>
        public void Salvar()
        {
            // Pega SP
            CALTARIX.Stored_Procedure SP_Salvar;
            // An insert sends the tool, start date and creating session from the backing fields,
            // not the lazy getters. Ferramenta and Sessao_Criacao must therefore both be assigned
            // before a new period is saved.
            if (string.IsNullOrWhiteSpace(ID))
            {
                // insere
                SP_Salvar = new CALTARIX.Stored_Procedure("sp_clsFerramentas_Indisponibilidade_Salvar_Inserir");
                SP_Salvar.Adicionar_Parametro_Retorno("@chave");
                SP_Salvar.Adicionar_Parametro("@frind_ferra_id", SqlDbType.Int, myFerramenta.ID);
                SP_Salvar.Adicionar_Parametro("@frind_inicio", SqlDbType.DateTime, Data_Inicio);
                SP_Salvar.Adicionar_Parametro("@frind_sessa_id", SqlDbType.Int, mySessao_Criacao.ID);
            }
            else
            {
                // atualizar
                SP_Salvar = new CALTARIX.Stored_Procedure("sp_clsFerramentas_Indisponibilidade_Salvar_Atualizar");
                // An update sends only the key plus the end date, block flag and observation. The
                // start date, tool and creating session stay as stored.
                SP_Salvar.Adicionar_Parametro("@frind_id", SqlDbType.Int, ID);
            }
            // Adiciona Parametros
            if (Data_Fim != DateTime.MinValue)
            {
                SP_Salvar.Adicionar_Parametro("@frind_fim", SqlDbType.DateTime, Data_Fim);
            }
            else
            {
                SP_Salvar.Adicionar_Parametro("@frind_fim", SqlDbType.DateTime, DBNull.Value);
            }
            SP_Salvar.Adicionar_Parametro("@frind_gera_bloqueio", SqlDbType.Bit, Bloqueio);
            SP_Salvar.Adicionar_Parametro("@frind_observacoes", SqlDbType.VarChar, Observacao);
            // Executa SP
            try
            {
                myConexao.Executar_Stored_Procedure(SP_Salvar);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
            // Only an insert takes the returned key and marks the object loaded. After an update,
            // ID and the loaded flag keep their previous values.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = SP_Salvar.Retorno_Valor.ToString();
                // Registra que carregou
                myCarregado = true;
            }
        }
        /// <summary>
        /// Remove um registro de ferramentas_Indisponibilidade do banco de dados
        /// </summary>
        public void Excluir()
        {
            // Valida Campos
            if (string.IsNullOrWhiteSpace(ID))
            {
                // Excluir and Carregar both require a key before calling the database.
                throw (Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")));
            }
            // Pega SP
            CALTARIX.Stored_Procedure SP_Excluir = new CALTARIX.Stored_Procedure("sp_clsFerramentas_Indisponibilidade_Excluir");
            // Adiciona Parametros
            SP_Excluir.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
            // Executa SP
            try
            {
                myConexao.Executar_Stored_Procedure(SP_Excluir);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
        }
        /// <summary>
        /// Carrega registro de ferramentas_Indisponibilidade buscando pelo ID
        /// </summary>
        public bool Carregar()
        {
            // Valida Campos
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")));
            }
            // Cria SP
            CALTARIX.Stored_Procedure SP_Carregar = new CALTARIX.Stored_Procedure("sp_clsFerramentas_Indisponibilidade_Carregar_ID");

            // Adiciona Paramatros
            SP_Carregar.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
            // Carrega SP
            try
            {
                myConexao.Carregar_Stored_Procedure(SP_Carregar, ConexaoSqlClient.eTipo_Retorno_SP.SP_Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
            // No row leaves every property unchanged and makes Carregar return false.
            if (SP_Carregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Carrega campos
                _Carregar_Campos(SP_Carregar.Retorno_DataSet);
            }
            var objResultado = SP_Carregar.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once its values have been copied.
            SP_Carregar.Retorno_DataSet.Dispose();
            SP_Carregar = null;

            return objResultado;
        }

        public DataSet Carregar_Ferramentas_Indisponibilidade()
        {
            // Valida Campos
            if (string.IsNullOrWhiteSpace(myFerramenta?.ID))
            {
                throw (Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")));
            }
            // Cria SP
            CALTARIX.Stored_Procedure SP_Carregar = new CALTARIX.Stored_Procedure("sp_clsFerramentas_Indisponibilidade_Carregar");

            // Adiciona Paramatros
            SP_Carregar.Adicionar_Parametro("@frind_ferra_id", SqlDbType.Int, Ferramenta_ID);
            // Carrega SP
            try
            {
                myConexao.Carregar_Stored_Procedure(SP_Carregar, ConexaoSqlClient.eTipo_Retorno_SP.SP_Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
            // The DataSet is returned without being disposed, so the caller owns it.
            return SP_Carregar.Retorno_DataSet;
        }
        /// <summary>
        ///  Carrega campos
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            //Jogar os campos para as propriedades da classe
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["frind_id"].ToString();
            // The tool is kept as a key here and is loaded only when Ferramenta is read.
            Ferramenta_ID = dsQry.Tables[0].Rows[0]["frind_ferra_id"].ToString();
            Data_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["frind_inicio"]);
            // A NULL end date sets Data_Fim to MinValue.
            if (dsQry.Tables[0].Rows[0]["frind_fim"] != DBNull.Value)
            {
                Data_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["frind_fim"]);
            }
            else
            {
                Data_Fim = DateTime.MinValue;
            }
            Observacao = dsQry.Tables[0].Rows[0]["frind_observacoes"].ToString();
            // Bloqueio maps to frind_gera_bloqueio, the same column Salvar writes.
            Bloqueio = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["frind_gera_bloqueio"]);
            // Clearing the cached session makes Sessao_Criacao load the session for the key read
            // on the next line.
            mySessao_Criacao = null;
            Sessao_Criacao_ID = dsQry.Tables[0].Rows[0]["frind_sessa_id"].ToString();
        }
        #endregion
    }
}
